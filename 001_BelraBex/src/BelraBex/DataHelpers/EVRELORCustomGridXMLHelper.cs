using System.Linq;


namespace BelraBex.DataHelpers
{
    /// <summary>
    /// Class to generate the XML for custom grid display, dependent on display options for each area of the grid.
    /// </summary>
    internal class EVRELORCustomGridXMLHelper : EVRELORGridXMLHelper
    {
        protected CustomGridDisplayOptions _customGridDisplay;

        protected GridLayoutOptions _originalLayoutOptions;

        #region constructors
        /// <summary>
        /// Internal, default constructor - does not fully initialize the class!
        /// </summary>
        internal EVRELORCustomGridXMLHelper() : base() { }

        /// <summary>
        /// The constructor may change the display options passed in: it turns titles off when both
        /// row and column headers are hidden, so the caller's object is modified.
        /// </summary>
        internal EVRELORCustomGridXMLHelper(CustomGridDisplayOptions customDisplay, GridLayoutOptions glo) : base(glo)
        {
            _customGridDisplay = customDisplay;
            _originalLayoutOptions = glo;

            // we want to not display titles by default - only if neither row nor column headers are displayed
            //
            if (!customDisplay.Show(EnumCustomGridDisplayElement.DISPLAY_ROWHEADERS) && !customDisplay.Show(EnumCustomGridDisplayElement.DISPLAY_COLUMNHEADERS))
            {
                customDisplay.SetOptions(EnumCustomGridDisplayElement.DISPLAY_TITLES, false);
            }
        }
        #endregion

        #region properties
        internal CustomGridDisplayOptions CustomOptions
        {
            get { return _customGridDisplay; }
        }
        #endregion

        #region override calls - inherited from EVRELORGridXMLHelper
        protected override bool InitializeInformation()
        {
            // Adjust header titile settings first
            //
            if (!_customGridDisplay.Show(EnumCustomGridDisplayElement.DISPLAY_TITLES))
            {
                // row and column titles are hidden
                _layoutOptions.SetVisibility(GridLayoutOptions.EnumTitleOptions.SHOW_COLUMNTITLES, false);
                // Titles are hidden before base.InitializeInformation runs so that the base sizes
                // its areas without them. The start positions set afterwards override what the
                // base produced.
                _layoutOptions.SetVisibility(GridLayoutOptions.EnumTitleOptions.SHOW_ROWTITLES, false);
            }
            else
            {
                // either row or column or none of them is displayed -- some titles need to be shown
                //
                if (!_customGridDisplay.Show(EnumCustomGridDisplayElement.DISPLAY_COLUMNHEADERS)) _layoutOptions.SetVisibility(GridLayoutOptions.EnumTitleOptions.SHOW_COLUMNTITLES, false);
                // Each title row or column is shown only if its header is shown, so a title never
                // appears without the header it labels.
                if (!_customGridDisplay.Show(EnumCustomGridDisplayElement.DISPLAY_ROWHEADERS)) _layoutOptions.SetVisibility(GridLayoutOptions.EnumTitleOptions.SHOW_ROWTITLES, false);
            }

            // intialize the contents
            // 
            base.InitializeInformation();

            bool isRowDisplayed = _customGridDisplay.Show(EnumCustomGridDisplayElement.DISPLAY_ROWHEADERS);
            bool isColumnDisplayed = _customGridDisplay.Show(EnumCustomGridDisplayElement.DISPLAY_COLUMNHEADERS);
            bool isPageAxisDisplayed = _customGridDisplay.Show(EnumCustomGridDisplayElement.DISPLAY_TITLES);
            bool isDataDisplayed = _customGridDisplay.Show(EnumCustomGridDisplayElement.DISPLAY_DATA);

            // Only titles, row headers and column headers are shown or hidden below; the data area
            // is always positioned, and isDataDisplayed is not read here.
            if (isPageAxisDisplayed == true)
            {
                // Page axis is displayed

                if (isRowDisplayed == false)
                {
                    // row axis is not displayed

                    _dataDisplay.StartColumnOfArea = _columnTitleDisplay.NumberOfColumnsUsedForArea;
                    // With row headers hidden, data and column headers start right after the
                    // column title columns, and the column titles move to column 0.
                    _columnHeaderDisplay.StartColumnOfArea = _columnTitleDisplay.NumberOfColumnsUsedForArea;
                    _columnTitleDisplay.StartColumnOfArea = 0;
                }
                if (isColumnDisplayed == false)
                {
                    // column axis is not displayed
                    _dataDisplay.StartRowOfArea = _rowTitleDisplay.NumberOfRowsUsedForArea;
                    // With column headers hidden, data and row headers start right after the row
                    // title rows, and the row titles move to row 0.
                    _rowHeaderDisplay.StartRowOfArea = _rowTitleDisplay.NumberOfRowsUsedForArea;
                    _rowTitleDisplay.StartRowOfArea = 0;
                }
            }
            else
            {
                // start with the default alignment - values get overridden in some cases below
                _columnHeaderDisplay.NumberOfRowsUsedForArea = _columnTitleDisplay.NumberOfRowsUsedForArea;
                _rowHeaderDisplay.NumberOfColumnsUsedForArea = _rowTitleDisplay.NumberOfColumnsUsedForArea;
                // Data starts below the column headers and right of the row headers. For example,
                // with title areas of 2 rows and 3 columns, data starts at row 2, column 3.
                _dataDisplay.StartRowOfArea = _columnHeaderDisplay.NumberOfRowsUsedForArea;
                _dataDisplay.StartColumnOfArea = _rowHeaderDisplay.NumberOfColumnsUsedForArea;
                _rowHeaderDisplay.StartRowOfArea = _columnHeaderDisplay.NumberOfRowsUsedForArea;
                _columnHeaderDisplay.StartColumnOfArea = _rowHeaderDisplay.NumberOfColumnsUsedForArea;

                // When page axis is not displayed  we need to shift starting positions to the left
                //
                if (!isRowDisplayed)
                {
                    // The backing fields are written directly here, while the lines next to it go
                    // through the StartColumnOfArea and StartRowOfArea properties.
                    _dataDisplay._startColumnOfArea = 0;
                    _columnHeaderDisplay.StartColumnOfArea = 0;  // had to reset since we want this area to start at 0 when row headers are not displayed
                    // A hidden row header must take up no columns, otherwise the data and column
                    // headers would leave a gap on the left.
                    _rowHeaderDisplay.NumberOfColumnsUsedForArea = 0;
                }
                if (!isColumnDisplayed)
                {
                    _dataDisplay._startRowOfArea = 0;
                    _rowHeaderDisplay.StartRowOfArea = 0; // had to reset since we want this area to start at 0 when column headers are not displayed
                    _columnHeaderDisplay.NumberOfRowsUsedForArea = 0;
                }
            }
            return true;
        }
        #endregion
    }
}
