/*
 * Keeps ReportInstance objects in a CollectionBase list with add, index removal and typed lookup.
 * Item casts and throws on a bad index.
 */
namespace BelraBex
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [
        ClassInterface(ClassInterfaceType.None), 
        Guid("69E7C87E-DB6A-492C-841F-4F6054CB56BC")
    ]
    public class ReportInstances: CollectionBase
    {
        public void Add (ReportInstance theReportInstance)
        {
            List.Add(theReportInstance);
        }

        public void Remove(int index)
        {
            // Out-of-range indexes are ignored. For example, with three items, Remove(3) and
            // Remove(-1) do nothing.
            if (index > Count - 1 || index < 0)
                return;
            else
                List.RemoveAt(index);
        }

        public ReportInstance Item(int index)
        {
            return (ReportInstance) List[index];
        }

        public int ItemCount
        {
            get { return Count; } 
        }
    }
}
