using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// This class implements the PromptElementInfos interface which holds a collection of ElementInfo objects
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), GuidAttribute("0658D368-82E6-4a20-8627-D395D2BCEF6E")]	
	public class PromptElementInfos : System.Collections.CollectionBase, IMOIPromptElementInfos
	{
		/// <summary>
		/// The Item method is a property.  Property are not supported by non-vb languages
		/// in our interface so we had to create an assessor method.
		/// </summary>
		/// <param name="index">Index of element to return</param>    
		/// <returns>PromptElementInfo</returns>    
		public PromptElementInfo Item(int index)
		{
			// An index outside 0 to Count-1 throws ArgumentOutOfRangeException, and the cast
			// throws if the list holds another type.
			return (PromptElementInfo) List[index];
		}

		/// <summary>
		/// This out-parameter overload gives callers that expect an output argument the same
		/// lookup, with the same exceptions.
		/// </summary>
		public void Item(int index, out PromptElementInfo promptElementInfo)
		{
			promptElementInfo = this.Item(index);
		}
		
		public void Add(PromptElementInfo thePromptElementInfo)
		{
			List.Add(thePromptElementInfo);
		}
		
		public void Remove(int index)
		{
			// Check to see if there is anything there to remove
			if ((index <= Count - 1)&&(index >= 0))
			{
				List.RemoveAt(index);
			}
		}
	}
}
