/*
 * Typed, COM-visible list of PromptAttributeInfo built on CollectionBase, with public reads and
 * adds and removes limited to this assembly.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace BelraBex
{
	[Guid("E6207BC6-8E01-4188-8FE6-2105526CE07D"), ClassInterface(ClassInterfaceType.None)]
	public class PromptAttributeInfos : CollectionBase, IMOIPromptAttributeInfos
	{
		/// <summary>
		/// The cast assumes only PromptAttributeInfo items are stored, which Add enforces; an
		/// out-of-range index throws from the underlying list.
		/// </summary>
		public PromptAttributeInfo Item(int index)
		{
			return (PromptAttributeInfo) List[index];			
		}

		public void Item(int index, out PromptAttributeInfo promptAttributeInfo)
		{
			promptAttributeInfo = Item(index);
		}

		internal void Add(PromptAttributeInfo thePromptAttributeInfo)
		{
			this.List.Add(thePromptAttributeInfo);
		}

		/// <summary>
		/// Out-of-range indices are ignored rather than thrown; with Count 3, an index of 3 or -1
		/// does nothing.
		/// </summary>
		internal void Remove(int index)
		{
			if ((index <= (Count - 1)) & (index >= 0))
			{
				List.RemoveAt(index);
			}
		}

	}
}
