using System;
using System.Collections.Generic;
using System.Linq;
using BelraBex;
using MineVio;
using OfficeAdapters.LogicClasses;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// Base for retrieving a document that may hold several layouts; subclasses decide how the
    /// layouts map to pages.
    /// </summary>
    internal abstract class RetrievalRSDocument : RetrievalManager
    {
        #region Member Variables
        /// <summary>
        /// The document instance which is calling this retrieval, we require this  because we need to know
        /// the layouts that are applicable
        /// </summary>
        protected RSDocumentInstance _documentInstance;

        /// <summary>
        /// If this report is to be displayed on a preexisting spreadsheet, this is the starting point
        /// </summary>
        protected PresentationInformation _startPosition;

        /// <summary>
        /// The display settings that we are using for this report
        /// </summary>
        protected DisplaySettings _displaySettings;

        /// <summary>
        /// Layouts that are set as inputs, these are different from those of the instance become the instance can
        /// be bound without inserting data, or it is limited
        /// </summary>
        protected List<LayoutInfo> _inputLayouts;

        /// <summary>
        /// The place in the spreadsheet that we have placed the report
        /// </summary>
        protected RSLocation _outputRSLocation;

        #region Office Helpers
        /// <summary>
        /// helper method for manipulating cells
        /// </summary>
        protected DisplayEVRELORData _displayHelper;

        /// <summary>
        /// This contains the logic we are using to decide if the next layout/page should be placed beneath the preceding
        /// page or at a set distance away
        /// </summary>
        protected DecisionPagePlacement _decidePagePlacement;

        #endregion Office Helpers

        #endregion Member Variables

        #region Abstract Methods
        /// <summary>
        /// The method that will determine how we find the information to retrieve based on the document definition
        /// </summary>
        /// <param name="startPosition">where we should begin the retrieve, based on some factor of the document/application
        /// state</param>
        protected abstract bool RetrieveMultiple(PresentationInformation startPosition, ref bool cancelled);

        /// <summary>
        /// Retrieves one layout (null when the document has none) at a placement, returning its
        /// pages through pagesRetrieved.
        /// </summary>
        protected abstract bool RetrieveSingleLayout(LayoutInfo layoutInfo, PresentationInformation currPlacement, bool afterPlacement, ref Pages pagesRetrieved, ref bool canceled);
        #endregion

        #region Public Methods
        internal RetrievalRSDocument() { }

        /// <summary>
        /// The decision handler for any RSDocument display tasks, most commonly this is instantiated in our constructor
        /// </summary>
        internal DecisionPagePlacement DecisionMaker
        {
            set
            {
                _decidePagePlacement = value;
            }
        }

        /// <summary>
        /// Creates an RS location object to handle the output and retrieves the layouts of the document
        /// </summary>
        /// <returns>True if we wish to continue with the display, false if we wish to stop the display</returns>
        internal override bool Retrieve()
        {
            bool cancelled = false;
            ExecuteStatusDialog statusDialog = null;
            Pages thePage = null;

            try
            {
                SetScreenUpdating(_documentInstance, false);
                if (_documentInstance.HasDisplayBeenCanceled())
                {
                    return false;
                }

                #region Set up public variables for results, etc
                _outputRSLocation = new RSLocation();
                _outputRSLocation.RSInstance = _documentInstance;
                _outputRSLocation.PresentationInfo = _startPosition;
                _outputRSLocation.DisplaySettings = _displaySettings;
                _outputRSLocation.LastUpdateTime = System.DateTime.Now.ToString();
                
                #endregion Set up public variables for results, etc

                statusDialog = _documentInstance.ExecuteStatusDialog;

                // if there are no layout options, then we've got one retrieval, if there are layout options we have
                // to bring in more than one set of information
                if (_documentInstance.LayoutOptions == null && _inputLayouts == null)
                {
                    // If there is no layout, we have no limits right now
                    if (RetrieveSingleLayout(null, _startPosition, false, ref thePage, ref cancelled))
                    {                        
                        // The result of adding the pages is returned, so a failed add stops the
                        // display even after a successful retrieval.
                        return _outputRSLocation.DisplayedPages.Add(thePage);
                    }
                    return false;
                }

                return RetrieveMultiple(_startPosition, ref cancelled);
            }
            catch (Exception e)
            {
                // A throw before the RS location is created would make this log call throw a null
                // reference from the catch.
                Logger.WriteLogEntry("Display", "Error",
                                    "OfficeAdapters.AdapterDisplay.RetrievalRSDocument",
                                    _outputRSLocation.Guid.ToString(),
                                    "Failed to retrieve the results:  " + e.ToString());
                return false;
            }
            finally
            {
                SetScreenUpdating(_documentInstance, true);
            }
        }
        #endregion Public Methods

        
        // These are the set variables
        #region Set Variables 
        

        internal RSDocumentInstance InputDocumentInstance
        {
            set { _documentInstance = value; }
        }



        internal PresentationInformation InputStartPosition
        {
            set { _startPosition = value; }
        }

        internal DisplaySettings InputDisplaySettings
        {
            set { _displaySettings = value; }
        }

        internal List<LayoutInfo> InputLayouts
        {
            set { _inputLayouts = value; }
        }

        #endregion
                
        // These are the get methods for the properties
        #region Get Methods
        internal RSLocation OutputRSLocation
        {
            get { return _outputRSLocation; }
        }
        #endregion
    }
}
