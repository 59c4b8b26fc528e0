/*
 * Keeps HistoryItem objects in a CollectionBase list, with an index getter offered both as a
 * return value and as an out parameter, plus internal add and bounds-checked remove.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// Summary description for HistoryItems.
	/// </summary>
	[Guid("F78956C6-0400-42d8-8B24-5554A142015E"), ClassInterface(ClassInterfaceType.None)]
	public class HistoryItems : CollectionBase, IMOIHistoryItems
	{
		public HistoryItem Item(int index)
		{
			return (HistoryItem)this.List[index];
		}

		public void Item(int index, out HistoryItem historyItem)
		{	
			historyItem = Item(index);
		}

		internal void Add(HistoryItem theHistoryListItem)
		{
			this.List.Add(theHistoryListItem);
		}

		internal void Remove(int index)
		{
			// An out-of-range index, including any index on an empty list where Count-1 is -1, is
			// silently ignored instead of throwing.
			if (index > Count-1 || index < 0) 
			{
			}
			else 
			{
				List.RemoveAt(index);
			}
		}
	}
}
