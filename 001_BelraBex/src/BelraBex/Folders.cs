using System.Collections;
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// Manages all the folders found in a 'participating' project
	/// </summary>
    /// 
    [GuidAttribute("B11757FB-4645-4604-9572-457B44B3D5B4")]
    [ClassInterface(ClassInterfaceType.None)]	
    public class Folders:CollectionBase, IMOIFolders
	{
		#region Public Methods and Functions
		
		/// <summary>
		/// Returns the info found at the given index
		/// </summary>
		/// <param name="index">A valid index</param>
		/// <returns>A Folder object</returns>
		public Folder Item(int index) 
		{ 
			// An index outside 0..Count-1 throws ArgumentOutOfRangeException from CollectionBase.
			return (Folder)List[index]; 
		}

        /// <summary>
		/// Returns the info found at the given index
		/// </summary>
        /// <param name="index">A valid index</param>
        /// <param name="folder">A valid Folder object</param>
        public void Item(int index, out Folder folder)
        {
            // Same range behavior as Item(int).
            folder = Item(index);
        }

		/// <summary>
		/// Adds folder files to the collection of folders.
		/// </summary>
		/// <param name="theFolder">Folder files</param>
		internal void Add(Folder theFolder) 
		{ 
			// No null or duplicate check; the same Folder can be added twice.
			List.Add(theFolder); 
		}

		/// <summary>
		/// Remove folder files to the collection of folders.
		/// </summary>
		/// <param name="index">File index</param>
		internal void Remove(int index) 
		{ 
			// Check to make sure there is an item at this index.
			if (index <= Count-1 && index >= 0)
				List.RemoveAt(index);
		}
		
		#endregion
	}
}
