using System;
using System.Collections;
using System.Runtime.InteropServices;


namespace BelraBex
{
	/// <summary>
	/// MOI IMOIPromptAttributeAnswers
	/// </summary>
	[Guid("5FDC2BBB-1A73-4b9b-A478-A7A3E48BA247")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PromptAttributeAnswers : CollectionBase, IMOIPromptAttributeAnswers
	{
		/// <summary>
		/// Implement IMOIPromptAttributeAnswers :: Item
		/// <para>Returns item with specified index.</para>
		/// </summary>
		public PromptAttributeAnswer Item(int index) {return (PromptAttributeAnswer) List[index];}
		/// <summary>
		/// Implement IMOIPromptAttributeAnswers :: Item to use with VB objects
		/// </summary>
		public void Item(int index, out PromptAttributeAnswer promptAttributeAnswer) {promptAttributeAnswer=Item(index);}
		/// <summary>
		/// Implement IMOIPromptAttributeAnswers :: Add
		/// <para>Adds PromptAttribute to the list item collection.</para>
		/// </summary>
		public void Add(PromptAttributeAnswer thePromptAttributeAnswer) {List.Add(thePromptAttributeAnswer);}
		/// <summary>
        /// Implement IMOIPromptAttributeAnswers :: Remove
        /// <para>Removes item with specific index from the list item collection.</para>
        /// </summary>
		public void Remove(int index) { if(index<=Count-1 && index>=0)List.RemoveAt(index);	}

	}
}
