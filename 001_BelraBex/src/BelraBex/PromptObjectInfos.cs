using System.Runtime.InteropServices;
using System.Collections;

namespace BelraBex
{
	// Summary:
	//     Contains a series of prompt objects.
	[GuidAttribute("89BEB84E-40C6-4e8b-AB73-363D44DDB649")]	
    [ClassInterface(ClassInterfaceType.None)]
    public class PromptObjectInfos : ArrayList, IMOIPromptObjectInfos
    {
        #region IMOIPromptObjectInfos Members

        // Summary:
        //     Adds another prompt object to the end of the array.
        //
        // Parameters:
        //   thePromptObjectInfo:
        //     The prompt object to add.
        public void Add(PromptObjectInfo thePromptObjectInfo)
        {
            base.Add(thePromptObjectInfo);
        }

        // Summary:
        //     Removes an element from the array.
        //
        // Parameters:
        //   index:
        //     The array index of the element to remove.
        public void Remove(int index)
        {
            // Out-of-range indexes, including any index on an empty list, are ignored silently
            // instead of throwing.
            if (index <= Count - 1 && index >= 0)
                RemoveAt(index);
        }

        // Summary:
        //     Returns a prompt object at the specific index.
        //
        // Parameters:
        //   index:
        //     Returns the prompt object at this index.
        public PromptObjectInfo Item(int index)
        {
            // Unlike Remove, a bad index throws ArgumentOutOfRangeException, and an element that
            // is not a PromptObjectInfo throws InvalidCastException.
            PromptObjectInfo pObj = (PromptObjectInfo)this[index];
            return pObj;
        }
        /// <summary>
        /// Out-parameter overload of Item for callers that take the result as a parameter; it
        /// throws in the same cases as Item.
        /// </summary>
        public void Item(int index, out PromptObjectInfo promptObjectInfo)
        {
            promptObjectInfo = Item(index);
        }
        #endregion
    }
}
