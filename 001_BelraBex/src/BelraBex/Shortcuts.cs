using System;
using System.Runtime.InteropServices;
using System.Collections;

using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	#region Shortcuts
	/// <summary>
	/// Collection of Shortcuts.
	/// </summary>
	[Guid("E03675CD-E915-47ba-83CE-16690CB194F4"),
		ClassInterfaceAttribute(ClassInterfaceType.None)]	
	public class Shortcuts: System.Collections.CollectionBase, IMOIShortcuts
	{
		#region Instance Methods
		//returns the item at the supplied index
		public Shortcut Item(int index)
		{
			// An index outside 0..Count-1 or a non-Shortcut entry throws.
			return (Shortcut)(List[index]);
		}

		//returns the item at the supplied index in an out parameter
		public void Item(int index, out Shortcut shortcut)
		{
			shortcut = Item(index);
		}

		//adds the supplied Shortcut to the list
		internal void Add(Shortcut theShortcut)
		{
			// Only assembly code can add or remove entries; COM callers can only read.
			List.Add(theShortcut);
		}

		//removes the item at the supplied index
		internal void Remove(int index)
		{
			// An index outside range is ignored without error.
			if ((index<=(Count-1))&& (index>=0))
			{
				List.RemoveAt(index);
			}
		}
		#endregion
	}
	#endregion
}
