using System.Collections;

namespace BelraBex
{
    /// <summary>
    /// Typed wrapper over CollectionBase holding ObjectInstance items.
    /// </summary>
    internal class ObjectInstances : System.Collections.CollectionBase
    {
        internal void Add(ObjectInstance theObjectInstance)
        {
            List.Add(theObjectInstance);
        }

        /// <summary>
        /// An index out of range is ignored rather than throwing.
        /// </summary>
        internal void Remove(int index)
        {
            // Check to make sure there is a report at the specified index and then remove it.
            if (index <= Count - 1 && index >= 0)
            {
                List.RemoveAt(index);
            }
        }

        internal ObjectInstance Item(int index)
        {
            return ((ObjectInstance)List[index]);
        }
    }
}
