using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// Summary description for RSDocuments.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Guid("CC09FCAE-2289-4572-9392-B5B0BAE5968E")]
	public class RSDocuments : CollectionBase, IMOIRSDocuments
	{
        #region Constructor

        public RSDocuments()
            : base()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Retrieve the RSDocument instance at index position in the collection.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public RSDocument Item(int index)
        {
            return (RSDocument)List[index];
        }

        /// <summary>
        /// Retrieve the RSDocument instance at index position in the collection. Returned result is returned in an out parameter which
        /// is more convenient with scripting environments
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public void Item(int index, out RSDocument document)
        {
            document = Item(index);
        }

        /// <summary>
        /// Adds a RSDocument.
        /// </summary>
        /// <param name="theDocument"></param>
        public void Add(RSDocument theDocument)
        {
            List.Add(theDocument);
        }

        /// <summary>
        /// Remove a RSDocument instance.
        /// </summary>
        /// <param name="index"></param>
        public void Remove(int index)
        {
            // Indexes out of range are ignored silently, with no exception, unlike Item, which
            // throws.
            if (index <= Count - 1 && index >= 0)
            {
                List.RemoveAt(index);
            }
        }

        /// <summary>
        /// Executes all the RSDocument obejcts at once by doing a multithreaded batch execute and then handles the presentation
        /// of each result instance. If the user must answer prompts on an instance in the collection, a Prompt dialog will be
        /// displayed.  The Prompt dialog will be cascaded (moved down and to the right) to avoid over-writing each dialog and
        /// thus confusing the user. Each instance must be stepped thru the UI so they cannot all re-prompt themselves beneath
        /// this caller or the caller stops while waiting for each instance to answer the prompts.
        /// <para></para><br></br>
        /// Please note that this displays/presents and returns one Location for the last instance that completed processing to
        /// make it available for further presentation by the caller.  To retrieve all results, iterate through the
        /// collection calling GetResult around the Application.WorkAssistant's IReference property value for each item in the
        /// ObjectInfos collection.
        /// </summary>
        /// <param name="prevLocation">IReference indicating where the object should be presented, if no Location
        /// is passed in, a IReference in document body flow is used, returned ReportLocation will be passed in (async
        /// results stay where they were put until the user moves them).</param>
        /// <param name="presentAs">PresentAs enum</param>
        /// <param name="toHistory">True to saveinHistory, else false</param>
        /// <param name="noCache">True if this report should not execute result from cache</param>
        /// <param name="rePrompt">True if this report should be forced to re-prompt</param>

        public void ExecuteAndDisplayObjects(ReportingElement prevLocation, EnumPresentAs presentAs, bool toHistory, bool noCache, bool rePrompt)
        {
            // Items are added in collection order, which is the order passed to the batch
            // execution.
            ObjectInfos infos = new ObjectInfos();

            for (int i = 0; i < Count; i++)
            {
                infos.Add(Item(i));
            }

            // The returned location is discarded. Callers that need the results must fetch them
            // from the application assistant.
            Kernel.ApplicationAssistant.ExecuteAndDisplayObjects(infos, prevLocation, presentAs, toHistory, noCache, rePrompt);
        }
        #endregion
    }
}
