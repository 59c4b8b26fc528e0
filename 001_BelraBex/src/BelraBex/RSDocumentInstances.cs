using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// Collection which holds the RSDocumentInstance objects.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Guid("E4857506-306C-4390-9043-13E638C942A9")]
	public class RSDocumentInstances : CollectionBase
	{
		#region Public Methods

		/// <summary>
		/// Called to add a RSDocumentInstance to the collection
		/// </summary>
		/// <param name="theDocumentInstance">RSDocumentInstance to be added</param>
		public void Add(RSDocumentInstance theDocumentInstance)
		{
			List.Add(theDocumentInstance);
		}

		/// <summary>
		/// Called to remove the RSDocumentInstance in the collection at the specified index
		/// </summary>
		/// <param name="index">Zero based index of the reportinstance collection</param>
		public void Remove(int index)
		{
			// Indexes out of range are ignored silently, with no exception.
			if(index <= Count - 1 && index >= 0)
			{
				List.RemoveAt(index);
			}
		}

		/// <summary>
		/// Called to retrieve the report document at the specified index
		/// </summary>
		/// <param name="index">Zero based index of the report instance collection</param>
		/// <returns>RSDocumentInstance at the specified index</returns>
		public RSDocumentInstance Item(int index)
		{
			return(RSDocumentInstance)List[index];
		}

		/// <summary>
		/// Number of ObjectInstances in the collection
		/// </summary>
		public int ItemCount
		{
			get { return Count; }
		}
		#endregion
	}
}
