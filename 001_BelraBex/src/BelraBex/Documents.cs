/*
 * Holds Document definitions in a CollectionBase list and can run them all together.
 * ExecuteAndDisplayObjects copies every document, in list order, into one ObjectInfos set. It then
 * passes that set to the application assistant in a single call, so each presentation option
 * applies to all documents alike.
 */
using System.Collections;
using System.Runtime.InteropServices;

using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    /// <summary>
    /// Supports a collection of BelraBex.Document Instances.
    /// </summary>
    [GuidAttribute("54087649-4A4E-4585-8478-FF3BFB80A1AA"),
    ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class Documents : System.Collections.CollectionBase, IMOIDocuments
    {
        //Constructor
        public Documents()
        {
        }

        public Document Item(int index)
        {
            return (Document)List[index];
        }

        /// <summary>
        /// Returns the same element as Item(index) through an out parameter; a bad index throws
        /// here too.
        /// </summary>
        public void Item(int index, out Document document)
        {
            document = this.Item(index);
        }

        /// <summary>
        /// Add element to the end
        /// </summary>
        /// <param name="theDocument"></param>
        public void Add(Document theDocument)
        {
            List.Add(theDocument);
        }

        /// <summary>
        /// Remove the specified element in array
        /// </summary>
        /// <param name="index"></param>
        public void Remove(int index)
        {
            if ((index <= Count -1) & (index >= 0))
            {
                List.RemoveAt(index) ;
            }

            return;
        }

        /// <summary>
        /// The firstInGroup-style flags are not passed here; noCache and rePrompt go through
        /// unchanged for all documents.
        /// </summary>
        public void ExecuteAndDisplayObjects(ReportingElement prevLocation, EnumPresentAs presentAs, bool toHistory, bool noCache, bool rePrompt)
        {
            ObjectInfos objects = new ObjectInfos();
            for(int idx = 0; idx < this.Count; idx++)
            {
                objects.Add(this.Item(idx));
            }
            Kernel.ApplicationAssistant.ExecuteAndDisplayObjects(objects, prevLocation, presentAs, toHistory, noCache, rePrompt);
        }
    }
}
