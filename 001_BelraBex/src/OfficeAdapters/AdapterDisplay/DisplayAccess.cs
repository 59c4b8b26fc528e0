using System.Windows.Forms;

using BelraBex;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// Summary description for Access Data Display
    ///     Presently only limits the displayed rows and columns; the other display operations are not supported.
    /// </summary>
    internal class DisplayAccess : DisplayEVRELORData
    {
        #region Constructors

        /// <summary>
        /// Most basic constructor for data access.
        /// </summary>

        internal DisplayAccess() : base()
        {
        }
        #endregion

        #region DisplayEVRELORData overrides

        /// <summary>
        /// Access version of the Clear Method.
        ///     Clearing is not supported for Access.
        /// </summary>
        /// <param name="reportLoc">The spot that the data would be inserted.</param>
        /// <param name="clearAll">Indicates whether or not all content would be cleared.</param>
        /// <returns>Always false.</returns>
        internal override bool Clear(ReportLocation reportLoc, bool clearAll)
        {         

            // Returns false to tell the caller that clearing is not supported, whatever clearAll
            // is set to.
            return false;

        }    //***** END Clear ******
        #endregion

        /// <summary>
        /// Access version of DetermineRowsColumnsLimit.  This determines how much of the resulting data
        /// to show.  Access uses its own configured row and column limits.
        /// </summary>
        /// <param name="rowLimit">The max numer of rows to display.</param>
        /// <param name="colLimit">The max numer of columns to display.</param>
        internal override void DetermineRowsColumnsLimit(out int rowLimit, out int colLimit)               
        {
            // Caps the row count at the configured row limit. If the result has fewer rows than
            // the limit, the actual count is used, so 40 rows under a limit of 100 gives 40, and
            // 250 rows gives 100. The cast to int is needed because this expression is not already
            // an int.
            rowLimit = (int)(this._numberOfRows > BelraBex.ConfigOptions.AccessResultRowLimit ? BelraBex.ConfigOptions.AccessResultRowLimit : this._numberOfRows);
            // Caps the column count the same way, using the configured column limit. For example,
            // 12 columns under a limit of 8 gives 8. Neither count is bounded below, so a zero or
            // negative count passes straight through.
            colLimit = (int)(this._numberOfColumns > BelraBex.ConfigOptions.AccessResultColumnLimit ? BelraBex.ConfigOptions.AccessResultColumnLimit : this._numberOfColumns);
        }
        
        /// <summary>
        /// Preparing the application for insertion of returned data is not supported for Access.
        /// </summary>
        /// <param name="guid">A globally unique identifier for the job that will return data.</param>
        /// <returns>Always false.</returns>
        internal override bool PrepareApplicationForData(string guid)
        {                 

            // Returns false so the caller knows nothing was prepared for the job identified by
            // guid.
            return false;

        }    //***** END PrepareApplicationForData ******

        #region DisplayEVRELORData Non-Public Method Overrides

        /// <summary>
        /// Preparing the display area is not supported for Access.
        /// </summary>
        /// <param name="pi">PresentationInformation containing data that will or will not be used to display the returned result.</param>
        /// <param name="guid">The globally unique identifier for job that will return data.</param>
        /// <returns>Always false.</returns>
        protected override bool PrepareDisplayArea(PresentationInformation pi, string guid)
        {
            // Returns false without reading pi or guid, so the display area is never reported as
            // ready.
            return false;
        }

        /// <summary>
        /// Validating the position of the returned data is not supported for Access.
        /// </summary>
        /// <param name="pi">PresentationInformation containing data that will or will not be used to display the returned result.</param>  
        /// <param name="guid">The globally unique identifier for job that will return data.</param>
        /// <returns>Always false.</returns>
        protected override bool ValidateLocation(PresentationInformation pi, string guid)
        {
            // Returns false, so a location is never accepted for this adapter.
            return false;

        }    //***** ValidateLocation ******

        /// <summary>
        /// Extracting application information is not supported for Access.
        /// </summary>
        /// <param name="appAssist">Interface proxy to the application object.</param>
        /// <returns>Always false.</returns>
        protected override bool ExtractApplicationInformation(ApplicationAssistant appAssist)
        {
            // Returns false without touching appAssist, so no application details are ever taken
            // from it.
            return false;

        }    //*** END ExtractApplicationInformation ******
        #endregion
    }
}
