using System;
using System.Collections;
using BelraBex;

namespace OfficeAdapters
{
	/// <summary>
	/// This is a clipboard created to store cut and copied objects from the MSTRO folder
	/// browse tree. This must be used because the onCut() event for browse controls in
	/// Excel does not provide necessary information such as object ID when it is triggered.
	/// Also, the onPaste() event Paste Special button only works when an actual copy and
	/// paste operation has occurred. To do the required filtering on objects, we are
	/// doing our own paste.
	/// 
	/// Content will remain on the clipboard forever until new objects are copied or cut.
	/// </summary>
	internal class MozartClipboard : System.Collections.DictionaryBase 
	{
		// Various states of the MozartClipboard
		private EnumMozartClipboardStatus _status;
		/// <summary>
		/// Reflects only the last AssignObjects call; the status is set before the add loop, so it
		/// is updated even if adding fails.
		/// </summary>
		internal EnumMozartClipboardStatus Status { get { return _status; } }

		/// <summary>
		/// Constructor
		/// </summary>
		internal MozartClipboard()
		{ }

		/// <summary>
		/// Assigns objects to the clipboard, each keyed by its object ID.
		/// </summary>
		internal void AssignObjects(ObjectInfo[] objectInfos, bool copy)
		{
			try
			{
				if (copy)
				{ _status = EnumMozartClipboardStatus.BEING_COPIED; }
				else
				{ _status = EnumMozartClipboardStatus.BEING_CUT; }

				// Clear the clipboard
				this.Clear();

				// Assign
				for (int i=0; i<objectInfos.Length; i++)
				{
					// A duplicate ObjectID makes Add throw, so the clipboard keeps only the
					// objects added before the duplicate while still reporting the new status. A
					// null array throws after the clear and leaves the clipboard empty.
					this.Dictionary.Add(objectInfos[i].ObjectID, objectInfos[i]);
				}
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLogLevel.Miscellaneous, EnumLogLevel.Error, "OfficeAdapters.MozartClipboard.AssignObjects", e.Message);
			}
		}

		/// <summary>
		/// Get the objects contained in the clipboard as an array.
		/// </summary>
		internal ObjectInfo[] GetObjects()
		{
			IEnumerator enumerator = this.Dictionary.Values.GetEnumerator();
			// The array is sized to the count before filling; if enumeration fails, the slots not
			// yet filled stay null.
			ObjectInfo[] objectInfos = new ObjectInfo[this.Dictionary.Count];
			try
			{
				int i=0;
				while (enumerator.MoveNext())
				{
					objectInfos[i++] = (ObjectInfo)enumerator.Current;
				}
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLogLevel.Miscellaneous, EnumLogLevel.Error, "OfficeAdapters.MozartClipboard.GetObjects", string.Format("Error getting object from clipboard: {0}", e.Message));
			}
			return objectInfos;
		}

		/// <summary>
		/// Returns true if an object's object ID exists in the clipboard.
		/// </summary>
		internal bool OnClipboard(ObjectInfo objectInfo)
		{
			// A null objectInfo throws here because this method has no catch.
			return this.Dictionary.Contains(objectInfo.ObjectID);
		}

		/// <summary>
		/// Returns true if the clipboard has any content on it.
		/// </summary>
		/// <returns></returns>
		internal bool HasContent()
		{
			return this.Dictionary.Count > 0;
		}
	}
}
