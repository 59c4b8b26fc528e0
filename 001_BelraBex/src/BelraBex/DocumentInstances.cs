/*
 * Typed list of DocumentInstance objects kept on CollectionBase. Remove ignores indexes outside 0
 * to Count-1, while Item casts the stored entry and throws for an out-of-range index.
 */
namespace BelraBex
{
    /// <summary>
    /// Supports a collection of BelraBex.DocumentInstance Instance
    /// </summary>
    internal class DocumentInstances : System.Collections.CollectionBase
    {
        internal void Add(DocumentInstance theDocumentInstance)
        {
            List.Add(theDocumentInstance);
        }

        internal void Remove(int index)
        {
            if((index <= Count -1) & (index >= 0))
            {
                List.RemoveAt(index) ;
            }

            return;
        }

        internal DocumentInstance Item(int index)
        {
            return(DocumentInstance) List[index];
        }
    }
}
