/*
 * Typed, COM-visible list of PromptQualifierInfo built on CollectionBase, with public reads and
 * adds and removes limited to this assembly.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace BelraBex
{
	[Guid("C869F029-2F58-4759-A42E-6827F1BF44C1"), ClassInterface(ClassInterfaceType.None)]
	public class PromptQualifierInfos : CollectionBase, IMOIPromptQualifierInfos
	{
		#region Implementation of worker functions


		public PromptQualifierInfo Item(int index)
		{
			return (PromptQualifierInfo) List[index];			
		}

		/// <summary>
		/// Out-parameter overload that returns the same object as Item(index).
		/// </summary>
		public void Item(int index, out PromptQualifierInfo promptQualifierInfo)
		{
			promptQualifierInfo = Item(index);
		}

		internal void Add(PromptQualifierInfo thePromptQualifierInfo)
		{
			this.List.Add(thePromptQualifierInfo);
		}

		/// <summary>
		/// Only indices 0 to Count-1 are removed, and any other value is silently ignored.
		/// </summary>
		internal void Remove(int index)
		{
			if ((index <= (Count - 1)) & (index >= 0))
			{
				List.RemoveAt(index);
			}
		}
		#endregion
	}
}
