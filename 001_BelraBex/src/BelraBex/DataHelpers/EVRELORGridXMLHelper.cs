/*
 * Reads a grid report's XML through XPath and turns its layout, grid dimensions, prompts,
 * data-mart table and cube nodes into cached counts and AreaDisplay placements, which callers then
 * query by EnumLayoutType or EnumAxis. LoadXMLFromFile parses the document once, copies the
 * display settings and runs InitializeInformation. That method runs DetermineLayoutInfo first,
 * because DetermineGridSize adds the data area's start row and column to the retrieved counts. Two
 * NameValueCollection lookups are built along the way: XML reference IDs to object IDs and names,
 * and object IDs to header descriptions from LoadReportHeaders. RetrieveHeaderInfo chains the two.
 * Failures are mostly caught and reported as false, -1 or null instead of being thrown.
 */
using System;
using MozartAddIn.EVRELORWebServices;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using System.Collections.Specialized;

namespace BelraBex.DataHelpers
{
    // Description:  This class utilizes the data within the grid XML definition to
    // supply grid information to the report update mechanism, the report 
    // compatibility classes and the various UI classes.
    //
    internal class EVRELORGridXMLHelper
    {
        /// <summary>
        /// Selects which of the three AxisInformation objects GetAxisInformation returns.
        /// </summary>
        internal enum EnumAxis { PAGE_AXIS, ROW_AXIS, COLUMN_AXIS };

        /// <summary>
        /// Parsed only when null, so a second LoadXMLFromFile call re-evaluates the same document
        /// until UnloadXML clears this.
        /// </summary>
        private XPathDocument _xpathDoc;
        /// <summary>
        /// One navigator shared by every XPath query in the class; each query calls MoveToRoot
        /// first so its ".//" path searches from the document root.
        /// </summary>
        protected XPathNavigator _xmlNavigatorRoot;
        /// <summary>
        /// Holds the dmt node's defined_table_name attribute, or an empty string when the rit or
        /// dmt node is absent.
        /// </summary>
        private string _dataMartTableName;
        /// <summary>
        /// Holds the im node's msgt attribute, or an empty string when the im node is absent.
        /// </summary>
        private string _cubeName;
        /// <summary>
        /// Passed into every log entry; the Guid setter also copies it into _rip.
        /// </summary>
        protected string _instanceGuid;

        /// <summary>
        /// LoadXMLFromFile ORs the flattened presentation into this value, so a true set earlier
        /// through Flattened survives a load.
        /// </summary>
        protected bool _flattened;
        protected bool _displayForms;
        protected bool _hasPrompts;
        protected bool _pageHeadersOn;
        protected bool _pageHeadersCompact;

        protected GridLayoutOptions _layoutOptions;
        protected DisplaySettings _displaySettings;

        /// <summary>
        /// Both maps are keyed by the oi node's "id" attribute text and are rebuilt by
        /// SetupObjectIdentifierLookup.
        /// </summary>
        private NameValueCollection _referenceIDToName;
        private NameValueCollection _referenceIDToObjectID;

        /// <summary>
        /// These title counts, depths and start offsets are written by DetermineNewChartLayoutInfo.
        /// </summary>
        protected int _totalNumberOfRowTitles;
        protected int _totalNumberOfPageTitles;
        protected int _totalNumberOfColumnTitles;
        protected int _depthOfRowTitles;
        protected int _depthOfColumnTitles;

        /// <summary>
        /// The HasRowHeaders and HasColumnHeaders properties compute from the axis form counts, not
        /// from these fields.
        /// </summary>
        protected bool _hasRowHeaders;
        protected bool _hasColumnHeaders;
        protected bool _hasMetrics;

        /// <summary>
        /// Data area start plus the retrieved count, set by DetermineGridSize.
        /// </summary>
        protected int _numberOfRows;
        protected int _numberOfColumns;

        /// <summary>
        /// Map a title depth to the column (row titles) or row (column titles) where that depth
        /// starts; sized from DetermineCGBandingCount.
        /// </summary>
        protected int[] _arrRowTitles_DepthToColumn;
        protected int[] _arrColTitles_DepthToRow;

        protected int _startRowForColumnTitles;
        protected int _startColumnForColumnTitles;
        protected int _maxDepthOfColumnTitles;
        protected int _startRowForRowTitles;
        protected int _startColumnForRowTitles;

        protected int _startRowForRowHeaders;
        protected int _startRowForColumnHeaders;
        protected int _startColumnForColumnHeaders;
        protected int _startRowForPageHeaders;
        protected int _startColumnForPageHeaders;
        protected int _startRowForMetrics;
        protected int _startColumnForMetrics;

        /// <summary>
        /// Parsed from the gdp node's wmr and wmc attributes.
        /// </summary>
        protected int _countRowHeaders;
        protected int _countColHeaders;

        protected int _retrievedRowCount;
        protected int _retrievedColumnCount;

        /// <summary>
        /// True only when both the wmr and wmc counts are zero.
        /// </summary>
        protected bool _noData;
        /// <summary>
        /// Stays NOLAYOUT unless DetermineLayoutInfo finds a metric on an axis.
        /// </summary>
        protected EnumLayoutType _metricPosition;
        protected bool _metricWidthsDefined;

        /// <summary>
        /// Maps a trimmed metric alias to its raw width text.
        /// </summary>
        protected NameValueCollection _metricWidthsMap;
        /// <summary>
        /// One entry per column slot from DetermineCGBandingCount: either the 1-based title
        /// position of a custom group, or -1.
        /// </summary>
        protected ArrayList _customGroupArrayForColumnHeaders;
        protected ArrayList _customGroupArrayForRowHeaders;
        protected AxisInformation _pageAxisInfo;
        protected AxisInformation _rowAxisInfo;
        protected AxisInformation _columnAxisInfo;
        /// <summary>
        /// One placement per grid area; GetAreaDisplay hands these out and the Determine*Area
        /// methods fill them.
        /// </summary>
        protected AreaDisplay _pageDisplay;
        protected AreaDisplay _rowTitleDisplay;
        protected AreaDisplay _columnTitleDisplay;
        protected AreaDisplay _rowHeaderDisplay;
        protected AreaDisplay _columnHeaderDisplay;
        protected AreaDisplay _dataDisplay;
        protected XML_ReportInstanceProperties _rip;
        /// <summary>
        /// Object ID to header description; null until LoadReportHeaders runs.
        /// </summary>
        protected NameValueCollection _mapHeaderInfoByObjID;


        /// <summary>
        /// Starts with default layout options; LoadXMLFromFile replaces them from the display
        /// settings in any case.
        /// </summary>
        internal EVRELORGridXMLHelper()
        {
            _rip = new XML_ReportInstanceProperties();
            _hasPrompts = false;
            _metricPosition = EnumLayoutType.NOLAYOUT;
            _metricWidthsMap = new NameValueCollection();
            _displayForms = false;
            _layoutOptions = new GridLayoutOptions();
            _pageAxisInfo = new AxisInformation();
            _rowAxisInfo = new AxisInformation();
            _columnAxisInfo = new AxisInformation();
            _pageDisplay = new AreaDisplay();
            _rowTitleDisplay = new AreaDisplay();
            _columnTitleDisplay = new AreaDisplay();
            _rowHeaderDisplay = new AreaDisplay();
            _columnHeaderDisplay = new AreaDisplay();
            _dataDisplay = new AreaDisplay();
        }

        /// <summary>
        /// Keeps the caller's options only until LoadXMLFromFile, which rebuilds _layoutOptions
        /// from the display settings.
        /// </summary>
        internal EVRELORGridXMLHelper(GridLayoutOptions layoutOptions)
        {
            _rip = new XML_ReportInstanceProperties();
            _hasPrompts = false;
            _metricPosition = EnumLayoutType.NOLAYOUT;
            _metricWidthsMap = new NameValueCollection();
            _layoutOptions = layoutOptions;
            _displayForms = false;
            _pageAxisInfo = new AxisInformation();
            _rowAxisInfo = new AxisInformation();
            _columnAxisInfo = new AxisInformation();
            _pageDisplay = new AreaDisplay();
            _rowTitleDisplay = new AreaDisplay();
            _columnTitleDisplay = new AreaDisplay();
            _rowHeaderDisplay = new AreaDisplay();
            _columnHeaderDisplay = new AreaDisplay();
            _dataDisplay = new AreaDisplay();
        }

        // Unloads the XML.
        internal void UnloadXML()
        {
            // Only the parsed document is dropped; the navigator and all computed values keep
            // their last state until the next load.
            _xpathDoc = null;
        }

        //  This method loads a grid information XML file for a grid-model report.
        //
        //  The fileName parameter is the name of a file containing grid information XML.
        //
        internal bool LoadXMLFromFile(string fileName, DisplaySettings displaySettings)
        {
            // When a document is already loaded, fileName is not read again and the cached
            // document is re-evaluated. Any exception, such as a missing file, bad XML or null
            // displaySettings, is logged and gives false; otherwise the result of
            // InitializeInformation is returned.
            try
            {
                if (_xpathDoc == null)
                    _xpathDoc = new XPathDocument(fileName);

                _xmlNavigatorRoot = _xpathDoc.CreateNavigator();

                _displaySettings = displaySettings;
                // Rebuilt from the settings, which discards options given to the constructor or
                // through LayoutOptions.
                _layoutOptions = new GridLayoutOptions(_displaySettings.LayoutOptions.EnumOption);
                _displayForms = displaySettings.GridShowForms;
                // OR keeps an earlier true; flattening can be switched on here but never switched
                // off.
                _flattened = _flattened || (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLATTENED);

                return InitializeInformation();
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error",
                    "BelraBex.DataHelpers.EVRELORGridXMLHelper.LoadXMLFromFile", _instanceGuid,
                    string.Format("Error loading XML file '{0}': {1}", fileName, ex.Message));
                return false;
            }
        }

        internal string Guid
        {
            get { return _instanceGuid; }
            // Copied into _rip so both objects carry the same instance id.
            set { _instanceGuid = value; _rip._instanceGuid = _instanceGuid; }
        }

        internal EnumLayoutType MetricPosition
        {
            get { return _metricPosition; }
        }

        internal bool HasRowHeaders
        {
            // True when the row axis has at least one form; a grid with titles but no forms
            // reports false.
            get { return _rowAxisInfo.CountForms > 0; }
        }

        internal bool HasColumnHeaders
        {
            get { return _columnAxisInfo.CountForms > 0; }
        }

        internal bool HasMetrics
        {
            get { return _hasMetrics; }
        }

        internal int TotalRows
        {
            get { return _numberOfRows; }
        }

        internal int TotalColumns
        {
            get { return _numberOfColumns; }
        }

        internal int TotalRowsInData
        {
            // This is the wmr count from the grid dimension node, not the rendered row total (see
            // TotalRows).
            get { return _countRowHeaders; }
        }

        internal int TotalColumnsInData
        {
            get { return _countColHeaders; }
        }

        internal bool OutlineMode
        {
            get { return _rip._outlineMode; }
        }

        internal bool HasPrompts
        {
            get { return _hasPrompts; }
        }

        internal int NumberOfRowHeaders
        {
            get { return _rowAxisInfo.CountTitles; }
        }

        internal bool OutlineModeFullExpand
        {
            get { return _rip._outlineModeFullExpand; }
        }

        internal int OutlineModeDefaultLevel
        {
            get { return _rip._outlineModeDefaultLevel; }
        }

        internal bool MergeCells
        {
            get { return _rip._mergeCells; }
        }


        internal bool BandingOption
        {
            get { return _rip._bandingOption; }
        }


        internal EnumShowLongNameStyle ShowLongNamesStyle
        {
            get { return _rip._showLongNamesStyle; }
        }


        internal int ExtraWidth
        {
            get { return _rip._extraWidth; }
        }


        internal int RowHeight
        {
            get { return _rip._rowHeight; }
        }


        internal bool MergeColumns
        {
            get { return _rip._mergeColumns; }
        }

        internal int NumberOfRetrievedRows
        {
            get { return _retrievedRowCount; }
        }


        internal int NumberOfRetrievedColumns
        {
            get { return _retrievedColumnCount; }
        }


        /// <summary>
        /// Gives the form count of an axis; any layout type other than the three title types yields
        /// -1.
        /// </summary>
        internal int TotalTitles(EnumLayoutType layoutType)
        {
            switch (layoutType)
            {
                case EnumLayoutType.COLUMNTITLES:
                    return _columnAxisInfo.CountForms;
                case EnumLayoutType.ROWTITLES:
                    return _rowAxisInfo.CountForms;
                case EnumLayoutType.PAGETITLES:
                    return _pageAxisInfo.CountForms;
            }
            return -1;
        }

        /// <summary>
        /// Column titles report their width and row titles their height, read straight from the
        /// backing fields; other types yield -1.
        /// </summary>
        internal int DepthOf(EnumLayoutType layoutType)
        {
            switch (layoutType)
            {
                case EnumLayoutType.COLUMNTITLES:
                    return _columnTitleDisplay._numberOfColumnsUsedForArea;
                case EnumLayoutType.ROWTITLES:
                    return _rowTitleDisplay._numberOfRowsUsedForArea;
            }
            return -1;
        }

        /// <summary>
        /// The layout types not listed here (such as PAGETITLES) yield -1, as in the three methods
        /// that follow.
        /// </summary>
        internal int NumberRowsFor(EnumLayoutType layoutType)
        {
            switch (layoutType)
            {
                case EnumLayoutType.COLUMNHEADERS:
                    return _columnHeaderDisplay.NumberOfRowsUsedForArea;
                case EnumLayoutType.ROWHEADERS:
                    return _rowHeaderDisplay.NumberOfRowsUsedForArea;
                case EnumLayoutType.COLUMNTITLES:
                    return _columnTitleDisplay.NumberOfRowsUsedForArea;
                case EnumLayoutType.ROWTITLES:
                    return _rowTitleDisplay.NumberOfRowsUsedForArea;
                case EnumLayoutType.PAGEHEADERS:
                    return _pageDisplay.NumberOfRowsUsedForArea;
                case EnumLayoutType.METRICS:
                    return _dataDisplay.NumberOfRowsUsedForArea;
            }
            return -1;
        }

        internal int NumberColumnsFor(EnumLayoutType layoutType)
        {
            switch (layoutType)
            {
                case EnumLayoutType.COLUMNHEADERS:
                    return _columnHeaderDisplay.NumberOfColumnsUsedForArea;
                case EnumLayoutType.COLUMNTITLES:
                    return _columnTitleDisplay.NumberOfColumnsUsedForArea;
                case EnumLayoutType.ROWTITLES:
                    return _rowTitleDisplay.NumberOfColumnsUsedForArea;
                case EnumLayoutType.ROWHEADERS:
                    return _rowHeaderDisplay.NumberOfColumnsUsedForArea;
                case EnumLayoutType.PAGEHEADERS:
                    return _pageDisplay.NumberOfColumnsUsedForArea;
                case EnumLayoutType.METRICS:
                    return _dataDisplay.NumberOfColumnsUsedForArea;
            }
            return -1;
        }

        internal int StartRowOf(EnumLayoutType layoutType)
        {
            switch (layoutType)
            {
                case EnumLayoutType.COLUMNHEADERS:
                    return _columnHeaderDisplay.StartRowOfArea;
                case EnumLayoutType.ROWHEADERS:
                    return _rowHeaderDisplay.StartRowOfArea;
                case EnumLayoutType.COLUMNTITLES:
                    return _columnTitleDisplay.StartRowOfArea;
                case EnumLayoutType.ROWTITLES:
                    return _rowTitleDisplay.StartRowOfArea;
                case EnumLayoutType.PAGEHEADERS:
                    return _pageDisplay.StartRowOfArea;
                case EnumLayoutType.METRICS:
                    return _dataDisplay.StartRowOfArea;
            }
            return -1;
        }

        internal int StartColumnOf(EnumLayoutType layoutType)
        {
            switch (layoutType)
            {
                case EnumLayoutType.COLUMNHEADERS:
                    return _columnHeaderDisplay.StartColumnOfArea;
                case EnumLayoutType.COLUMNTITLES:
                    return _columnTitleDisplay.StartColumnOfArea;
                case EnumLayoutType.ROWTITLES:
                    return _rowTitleDisplay.StartColumnOfArea;
                case EnumLayoutType.ROWHEADERS:
                    return _rowHeaderDisplay.StartColumnOfArea;
                case EnumLayoutType.PAGEHEADERS:
                    return _pageDisplay.StartColumnOfArea;
                case EnumLayoutType.METRICS:
                    return _dataDisplay.StartColumnOfArea;
            }
            return -1;
        }

        internal int MaxDepthOfRows()
        {
            // One more than the title count, e.g. three row titles give 4.
            return _rowAxisInfo.CountTitles + 1;
        }


        internal int MaxDepthOfColumns()
        {
            return _columnAxisInfo.CountTitles + 1;
        }


        /// <summary>
        /// Passes depth straight to the row axis; any exception from it is logged and -1 is
        /// returned.
        /// </summary>
        internal int GetRowTitleDepthToColumn(int depth)
        {
            int position;

            try
            {
                int temp = depth - 1;
                position = _rowAxisInfo.GetAxisPositionAt(depth);
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error",
                    "BelraBex.DataHelpers.EVRELORGridXMLHelper.GetRowTitleDepthToColumn", _instanceGuid,
                    "Failed to retrieve column position.:  " + ex.Message);
                return -1;
            }

            return position;

        }


        /// <summary>
        /// Same as the row version, using the column axis.
        /// </summary>
        internal int GetColumnTitleDepthToRow(int depth)
        {
            int position;

            try
            {
                position = _columnAxisInfo.GetAxisPositionAt(depth);
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error",
                    "BelraBex.DataHelpers.EVRELORGridXMLHelper.GetColumnTitleDepthToRow", _instanceGuid,
                    "Failed to retrieve row position:  " + ex.Message);
                return -1;
            }

            return position;
        }


        /// <summary>
        /// Any failure from the axis lookup is treated as a header one column wide.
        /// </summary>
        internal int GetRowHeaderColumnCount(int rowHeaderIndex)
        {
            try
            {
                return _rowAxisInfo.GetSubtitleCountAt(rowHeaderIndex);
            }
            catch
            {
                return 1;
            }
        }

        internal int TotalRowHeadersIncludingForms()
        {
            return _rowAxisInfo.CountForms;
        }


        /// <summary>
        /// Only COLUMNTITLES is answered (with the column form count); everything else yields -1.
        /// </summary>
        internal int MaxDepthOf(EnumLayoutType layoutType)
        {
            switch (layoutType)
            {
                case EnumLayoutType.COLUMNTITLES:
                    return _columnAxisInfo.CountForms;
            }
            return -1;
        }


        /// <summary>
        /// Returns a clone so the caller can move it without disturbing the shared root navigator.
        /// The document must hold this node; when it is absent SelectSingleNode gives null and
        /// Clone raises NullReferenceException.
        /// </summary>
        internal XPathNavigator FormatNavigator
        {
            get
            {
                const string xpathFormatting = ".//rit//vw//gr//fmts";

                _xmlNavigatorRoot.MoveToRoot();
                XPathNavigator retNav = _xmlNavigatorRoot.SelectSingleNode(xpathFormatting);
                return retNav.Clone();
            }
        }


        /// <summary>
        /// Same pattern as FormatNavigator, positioned on the gr node.
        /// </summary>
        internal XPathNavigator GridNavigator
        {
            get
            {
                const string xpathRITVW = ".//rit//vw//gr";

                _xmlNavigatorRoot.MoveToRoot();
                XPathNavigator navigator = _xmlNavigatorRoot.SelectSingleNode(xpathRITVW);
                return navigator.Clone();
            }
        }


        /// <summary>
        /// Same pattern, positioned on the layout node that InitializeInformation also reads.
        /// </summary>
        internal XPathNavigator LayoutNavigator
        {
            get
            {
                const string xpathLayout = ".//rit//vw//gr//ly";

                _xmlNavigatorRoot.MoveToRoot();
                XPathNavigator retNav = _xmlNavigatorRoot.SelectSingleNode(xpathLayout);
                return retNav.Clone();
            }
        }


        /// <summary>
        /// Set before LoadXMLFromFile to force a flattened layout, because the load only ORs into
        /// this flag.
        /// </summary>
        internal bool Flattened
        {
            get { return _flattened; }
            set { _flattened = value; }
        }

        internal bool DisplayAttributeForms
        {
            get { return _displayForms; }
            set { _displayForms = value; }
        }


        /// <summary>
        /// Read by DeterminePageArea during loading, so it must be set before LoadXMLFromFile to
        /// take effect.
        /// </summary>
        internal bool PageHeadersOn
        {
            get { return _pageHeadersOn; }
            set { _pageHeadersOn = value; }
        }


        internal bool PageHeadersCompact
        {
            get { return _pageHeadersCompact; }
            set { _pageHeadersCompact = value; }
        }


        /// <summary>
        /// LoadXMLFromFile overwrites this value, so a value set here before loading is lost.
        /// </summary>
        internal GridLayoutOptions LayoutOptions
        {
            get { return _layoutOptions; }
            set { _layoutOptions = value; }
        }
        //  Description:  This method calls the various other methods within this class to
        //  load vital grid information.
        //
        protected virtual bool InitializeInformation()
        {
            // Steps are chained with &&, so after the first failure the later && steps (grid size,
            // identifier lookup, _rip.LoadXML) are skipped. The prompt, data-mart and cube
            // assignments still run. Layout must come before grid size because DetermineGridSize
            // adds the data area start computed there. Any exception is logged and gives false.
            const string xpathLayout = ".//rit//vw//gr//ly";
            const string xpathGridDim = ".//rit//vw//vws//gdp";
            const string xpathPrompt = ".//rit//rsl";
            const string xpathRIT = ".//rit";
            const string xpathDMTE = ".//dmt";
            const string xpathIM = ".//im";

            bool returnValue = true;

            try
            {
                // The root node for all xpaths is absolute not relative.
                _xmlNavigatorRoot.MoveToRoot();
                XPathNavigator layoutNav = _xmlNavigatorRoot.SelectSingleNode(xpathLayout);
                if (layoutNav != null)
                {
                    // Each step gets its own clone, so a step that moves its navigator does not
                    // affect the next one.
                    returnValue = returnValue && DetermineLayoutInfo(layoutNav.Clone());
                    returnValue = returnValue && DetermineMetricColumnWidthInformation(layoutNav.Clone());
                }

                _xmlNavigatorRoot.MoveToRoot();
                XPathNavigator gridDimNav = _xmlNavigatorRoot.SelectSingleNode(xpathGridDim);
                // A missing gdp node leaves the grid counts at their earlier values without
                // failing.
                if (gridDimNav != null)
                {
                    returnValue = returnValue && DetermineGridSize(gridDimNav.Clone());
                }

                _xmlNavigatorRoot.MoveToRoot();
                returnValue = returnValue && SetupObjectIdentifierLookup(_xmlNavigatorRoot.Clone());

                _xmlNavigatorRoot.MoveToRoot();
                XPathNodeIterator itrPrompts = _xmlNavigatorRoot.Select(xpathPrompt);
                // Any rsl node under rit marks the report as prompted.
                _hasPrompts = (itrPrompts.Count > 0);

                _xmlNavigatorRoot.MoveToRoot();
                XPathNavigator ritNavigator = _xmlNavigatorRoot.SelectSingleNode(xpathRIT);
                if (ritNavigator == null)
                {
                    _dataMartTableName = string.Empty;
                }
                else
                {
                    // Runs only if every earlier step succeeded.
                    returnValue = returnValue && _rip.LoadXML(ritNavigator.Clone());

                    XPathNavigator dmt = ritNavigator.SelectSingleNode(xpathDMTE);
                    if (dmt == null)
                    {
                        _dataMartTableName = string.Empty;
                    }
                    else
                    {
                        // GetAttribute returns an empty string for a missing attribute, so an
                        // empty name means either the node or the attribute is absent.
                        _dataMartTableName = dmt.GetAttribute("defined_table_name", string.Empty);
                    }
                }

                _xmlNavigatorRoot.MoveToRoot();
                XPathNavigator imNavigator = _xmlNavigatorRoot.SelectSingleNode(xpathIM);
                if (imNavigator == null)
                {
                    _cubeName = string.Empty;
                }
                else
                {
                    _cubeName = imNavigator.GetAttribute("msgt", string.Empty);
                }

                //  Log warning if no XML
                bool gridNull = ((layoutNav == null) && (gridDimNav == null));
                // Only logs a warning; the return value is not changed by an empty report.
                bool dataUnavailable = (_dataMartTableName.Length == 0) && (_cubeName.Length == 0);
                if (gridNull && dataUnavailable)
                {
                    Logger.WriteLogEntry("Display", "Warning",
                        "BelraBex.DataHelpers.EVRELORGridXMLHelper.InitializeInformation", _instanceGuid,
                        @"Report XML does not contain grid, data mart, or cube information");
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error",
                    "BelraBex.DataHelpers.EVRELORGridXMLHelper.InitializeInformation", _instanceGuid,
                    ex.Message);
                returnValue = false;
            }

            return returnValue;
        }

        //  Associates the aphanumeric titles with a reference ID that is incorporated into the grid XML.
        //  This information is used to see if a particular title has changed.  An example is
        //  grid drilling where by the grid on the report may be changed that is on the second grid
        //  page or subsequent pages so we have to go back to EVRELOR to retrieve this new grid.
        //
        protected bool SetupObjectIdentifierLookup(XPathNavigator msiRoot)
        {
            // Builds the two reference-ID maps from every oi node under an in node anywhere in the
            // document. Both maps are replaced on each call.
            XPathNavigator oiNav = null;
            XPathNodeIterator nodeOIIterator = null;
            string xmlRefID = null;   //  XML reference id that we will look up
            string objID = null;
            string objName = null;
            const string xpathOI = ".//in/oi"; //  Identifier information on all elements of the grid

            try
            {
                _referenceIDToName = new NameValueCollection();
                _referenceIDToObjectID = new NameValueCollection();


                nodeOIIterator = msiRoot.Select(xpathOI);
                while (nodeOIIterator.MoveNext())
                {
                    oiNav = nodeOIIterator.Current;
                    xmlRefID = oiNav.GetAttribute("id", string.Empty);
                    if (string.IsNullOrEmpty(xmlRefID))
                    {
                        Logger.WriteLogEntry("Display", "Error",
                            "BelraBex.DataHelpers.EVRELORGridXMLHelper.SetupObjectIdentifierLookup",
                            _instanceGuid, "XML attribute 'id' missing or empty");
                        // A missing id aborts the whole lookup with false, leaving the maps
                        // holding only the nodes read so far.
                        return false;
                    }
                    objName = oiNav.GetAttribute("n", string.Empty);
                    // odid is preferred and did is the fallback; when both are missing an empty
                    // object ID is stored.
                    objID = oiNav.GetAttribute("odid", string.Empty);
                    if (string.IsNullOrEmpty(objID))
                        objID = oiNav.GetAttribute("did", string.Empty);

                    // NameValueCollection.Add appends rather than replacing, so a repeated id
                    // makes Get return the values joined by commas.
                    _referenceIDToObjectID.Add(xmlRefID, objID);
                    _referenceIDToName.Add(xmlRefID, objName);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error",
                    "BelraBex.DataHelpers.EVRELORGridXMLHelper.SetupObjectIdentifierLookup", _instanceGuid,
                    ex.Message);
                return false;
            }
        }

        internal string DataMartTableName
        {
            get { return _dataMartTableName; }
        }

        internal string CubeName
        {
            get { return _cubeName; }
        }


        internal void GetObjectID(int xmlID, out string objID, out string objName)
        {
            // These defaults survive only when the maps were never built, because then the null
            // map raises an exception that is logged here.
            objID = string.Empty;
            objName = string.Empty;

            try
            {
                // The key is the decimal text of xmlID, e.g. 7 looks up "7". An id not in the map
                // makes Get return null, so both outputs become null.
                objName = _referenceIDToName.Get(xmlID.ToString());
                objID = _referenceIDToObjectID.Get(xmlID.ToString());
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error",
                    "BelraBex.DataHelpers.EVRELORGridXMLHelper.GetObjectID", ex.Message);
            }
        }

        //
        //  Description:  This method utilizes the xml provided by an xml grid view
        //  to determine the size of the grid presented by CallaVia.  It
        //  further allocates the variables needed by the eventual UI to determine
        //  how to display the information.
        //
        protected bool DetermineGridSize(XPathNavigator gdpNavigator)
        {
            // A null navigator leaves every value untouched and counts as success. A missing wmr
            // or wmc attribute makes Int32.Parse fail; that exception reaches
            // InitializeInformation, which logs it and returns false.
            object missing = Type.Missing;

            try
            {
                if (gdpNavigator == null)
                {
                    return true;
                }

                string rowCount = gdpNavigator.GetAttribute("wmr", string.Empty);
                string colCount = gdpNavigator.GetAttribute("wmc", string.Empty);

                _countRowHeaders = Int32.Parse(rowCount);
                _countColHeaders = Int32.Parse(colCount);

                _noData = (_countRowHeaders == 0 && _countColHeaders == 0);

                _retrievedRowCount = _countRowHeaders;
                _retrievedColumnCount = _countColHeaders;

                // These overwrite only the header dimensions along the data direction; the other
                // dimensions set by DetermineLayoutInfo stay as they were.
                _columnHeaderDisplay.NumberOfColumnsUsedForArea = _countColHeaders;
                _rowHeaderDisplay.NumberOfRowsUsedForArea = _countRowHeaders;

                // Example: the data area starts at row 3 and wmr is 10, so _numberOfRows becomes
                // 13.
                _numberOfColumns = (_dataDisplay.StartColumnOfArea + _retrievedColumnCount);
                _numberOfRows = (_dataDisplay.StartRowOfArea + _retrievedRowCount);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }


        /// <summary>
        /// Counts the column slots a run of title nodes needs and records which slots belong to
        /// custom groups. It walks a clone, so the caller's iterator is not advanced. A title with
        /// tp "3" takes one slot per stl descendant; any other title takes one. Example: three
        /// titles where only the second has tp "3" and two stl nodes give 4, with the list [-1, 2,
        /// 2, -1].
        /// </summary>
        private int DetermineCGBandingCount(XPathNodeIterator itTitleNodes, out ArrayList customGroupList)
        {
            XPathNavigator fNavigator;
            XPathNodeIterator ictr;

            int totalColumns = 0;
            XPathNodeIterator itrFNodes;

            string subTotalValue;

            itrFNodes = itTitleNodes.Clone();

            customGroupList = new ArrayList();

            int currentPos = 0;

            while (itrFNodes.MoveNext())
            {
                currentPos = currentPos + 1;
                fNavigator = itrFNodes.Current;

                subTotalValue = fNavigator.GetAttribute("tp", string.Empty);
                if (subTotalValue != string.Empty)
                {
                    if (subTotalValue == "3")
                    {
                        ictr = fNavigator.Select(".//stl");
                        // Together with the increment below this adds the stl count, so a tp "3"
                        // title with no stl nodes adds nothing.
                        totalColumns = totalColumns + (ictr.Count - 1);
                        for (int i = 0; i < ictr.Count; i++)
                            customGroupList.Add(currentPos);
                    }
                    else
                        customGroupList.Add(-1);
                }
                else
                    customGroupList.Add(-1);

                totalColumns++;                                    //  Every element has a row
            }

            return totalColumns;
        }



        /// <summary>
        /// Returns false with pseudoDepth -1 when the axis lookup throws; otherwise any
        /// non-negative depth marks the position as a custom group.
        /// </summary>
        internal bool IsRowHeaderCustomGroup(int colPosition, out int pseudoDepth)
        {
            pseudoDepth = -1;
            try
            {
                pseudoDepth = _rowAxisInfo.GetCustomGroupDepth(colPosition);
                return (pseudoDepth >= 0);
            }
            catch
            {
                return false;
            }

        }


        /// <summary>
        /// Same as IsRowHeaderCustomGroup, using the column axis.
        /// </summary>
        internal bool IsColumnHeaderCustomGroup(int rowPosition, out int pseudoDepth)
        {
            pseudoDepth = -1;
            try
            {
                pseudoDepth = _columnAxisInfo.GetCustomGroupDepth(rowPosition);
                return (pseudoDepth >= 0);
            }
            catch
            {
                return false;
            }
        }

        //  
        //  Description:  This method determines the layout information of the grid presented
        //  within the CallaVia report.  This is a vital logic component.
        //
        private void DetermineNewChartLayoutInfo(XPathNavigator layoutNodeNav, XPathNavigator viewNodeNav)
        {
            // Makes one pass each over the row titles (rt) and the column titles (cts). For every
            // title it records, at the title's dpt index, the running sum of spn values before it.
            // Then it derives the start rows and columns of every area from the totals. Any
            // exception is shown through Utils.DisplayEVRELOROfficeError, and fields assigned
            // before the failure keep their new values.
            XPathNavigator titleNodeNav, subTotalNav;
            XPathNodeIterator itrTitleNodes, itrSubTotal;
            int depth = 0;
            int span = 0;
            string subTotalValue;
            bool customGroupForColumnHeader = false;

            try
            {
                //  In this scenario there is dimensional information up in the page axis

                XPathNavigator pageInformationNavigator = layoutNodeNav.SelectSingleNode(".//pts");
                itrTitleNodes = pageInformationNavigator.Select(".//t");
                // The page count is fixed at 1 whatever the pts node contains.
                _totalNumberOfPageTitles = 1;

                XPathNavigator rowInformationNavigator = layoutNodeNav.SelectSingleNode(".//rt");
                itrTitleNodes = rowInformationNavigator.Select(".//t");
                // Determine the row layout.
                int customGroupDepthCount = DetermineCGBandingCount(itrTitleNodes, out _customGroupArrayForRowHeaders);
                // One slot per depth, from the custom-group banding count plus one; a dpt value
                // beyond that raises IndexOutOfRangeException.
                _arrRowTitles_DepthToColumn = new int[customGroupDepthCount + 1];
                int customGroupStart = 0;

                _totalNumberOfRowTitles = 0;
                // Depth is 1 when any title exists and rises to 2 as soon as one title has stl
                // children.
                _depthOfRowTitles = (itrTitleNodes.Count > 0) ? 1 : 0;
                customGroupForColumnHeader = false;

                // Process the rows.
                while (itrTitleNodes.MoveNext())
                {
                    titleNodeNav = itrTitleNodes.Current;
                    subTotalValue = titleNodeNav.GetAttribute("tp", string.Empty);
                    if (subTotalValue != string.Empty)
                    {
                        //  If the subtotal(tp) is 1 then we know that either Metrics or Form data
                        //  are in the titles (.//t) instead of attribute name information
                        if (subTotalValue == "1")
                            _hasMetrics = true;

                        customGroupForColumnHeader = (subTotalValue == "3");
                    }

                    itrSubTotal = titleNodeNav.Select(".//stl");
                    if (itrSubTotal.Count > 0)
                    {
                        _depthOfRowTitles = 2;
                    }

                    // Number of spaces this element uses across.
                    span = Int32.Parse(titleNodeNav.GetAttribute("spn", string.Empty));
                    // Depth of this element.
                    depth = Int32.Parse(titleNodeNav.GetAttribute("dpt", string.Empty));
                    // Example: titles (spn 1, dpt 0) then (spn 2, dpt 1, tp "3", two stl) give the
                    // entries 0, 1, 2, 3 for depths 0 to 3.
                    _arrRowTitles_DepthToColumn[depth] = customGroupStart;


                    // A custom group also claims the following depths, one per stl child, each
                    // starting one column further right.
                    if (customGroupForColumnHeader)
                    {
                        int customGroupDepth = depth + 1;
                        int startColumn = 1;
                        while (itrSubTotal.MoveNext())
                        {
                            _arrRowTitles_DepthToColumn[customGroupDepth++] = customGroupStart + startColumn;
                            startColumn++;
                        }
                    }

                    _totalNumberOfRowTitles += span;
                    customGroupStart += span;

                }

                // Determine the Column Layout
                titleNodeNav = layoutNodeNav.SelectSingleNode(".//cts");
                itrTitleNodes = titleNodeNav.Select(".//t");

                customGroupDepthCount = DetermineCGBandingCount(itrTitleNodes, out _customGroupArrayForColumnHeaders);
                _maxDepthOfColumnTitles = customGroupDepthCount;
                _arrColTitles_DepthToRow = new int[customGroupDepthCount + 1];
                customGroupStart = 0;
                _totalNumberOfColumnTitles = 0;
                _depthOfColumnTitles = (itrTitleNodes.Count > 0) ? 1 : 0;
                customGroupForColumnHeader = false;

                // Now process the columns.
                while (itrTitleNodes.MoveNext())
                {
                    titleNodeNav = itrTitleNodes.Current;

                    subTotalValue = titleNodeNav.GetAttribute("tp", string.Empty);
                    if (subTotalValue != string.Empty)
                    {
                        //  If the subtotal(tp) is 1 then we know that either Metrics or Form data
                        //  are in the titles (.//t) instead of attribute name information
                        if (subTotalValue == "1")
                            _hasMetrics = true;

                        customGroupForColumnHeader = (subTotalValue == "3");
                    }
                    itrSubTotal = titleNodeNav.Select(".//stl");
                    if (itrSubTotal.Count > 0)
                    {
                        _depthOfColumnTitles = 2;
                    }

                    // Number of spaces this element uses across.
                    span = Int32.Parse(titleNodeNav.GetAttribute("spn", string.Empty));
                    // Depth of this element.
                    depth = Int32.Parse(titleNodeNav.GetAttribute("dpt", string.Empty));
                    // Same depth-to-offset mapping as the row pass, with offsets counted as rows.
                    _arrColTitles_DepthToRow[depth] = customGroupStart;


                    if (customGroupForColumnHeader)
                    {
                        int customGroupDepth = depth + 1;
                        int startRow = 1;
                        while (itrSubTotal.MoveNext())
                        {
                            _arrColTitles_DepthToRow[customGroupDepth++] = customGroupStart + startRow;
                            startRow++;
                        }
                    }

                    _totalNumberOfColumnTitles += span;
                    customGroupStart += span;
                }

                // Re-adjust the depth of the titles.
                if (_flattened == false && _displayForms == false)
                {
                    // Without flattening or form display the row titles take no depth and the
                    // column titles take at most one.
                    _depthOfRowTitles = 0;
                    _depthOfColumnTitles = (_depthOfColumnTitles > 0) ? 1 : 0;
                }

                // Check for column headers.
                _hasColumnHeaders = (_totalNumberOfColumnTitles > 0);

                // Check for row headers.
                _hasRowHeaders = (_totalNumberOfRowTitles > 0);

                // Determine start rows and columns.
                _startRowForRowTitles = _totalNumberOfColumnTitles;
                _startColumnForRowTitles = 0;
                _startRowForColumnTitles = 0;

                _startRowForRowHeaders = _startRowForRowTitles;
                _startRowForColumnHeaders = 0;
                _startRowForPageHeaders = 0;
                _startColumnForPageHeaders = 0;

                // Example: three row titles and a column title depth of 1 give a start column of
                // 2, so the column headers start at column 3.
                if (_totalNumberOfRowTitles == 1)
                {
                    _startColumnForColumnTitles = 0;
                }
                else
                    _startColumnForColumnTitles = (_totalNumberOfRowTitles > 0) ? _totalNumberOfRowTitles - _depthOfColumnTitles : 0;

                _startColumnForColumnHeaders = _startColumnForColumnTitles + _depthOfColumnTitles;
                if (Flattened == false)
                    _startRowForMetrics = _startRowForRowTitles + _depthOfRowTitles;
                else
                    _startRowForMetrics = 1;

                bool testColumnTitles = (!_hasColumnHeaders) && (_startColumnForColumnHeaders == 0);
                // When there are no column headers and they would start at column 0, metrics shift
                // one column right.
                _startColumnForMetrics = (testColumnTitles) ? _startColumnForColumnHeaders + 1 : _startColumnForColumnHeaders;

                if (_flattened)
                {
                    _startRowForColumnTitles = 0;       //  columns zero size
                    _startRowForRowTitles = 0;          //  metric titles zero size
                    _startRowForRowHeaders = 1;         //  attribute column shifted down one row
                    _startRowForColumnHeaders = 0;      //  columns zero size
                    _startColumnForRowTitles = 0;
                    // Flattening forces form display on, and later layout computations in this
                    // object read that flag.
                    _displayForms = true;
                }
            }
            catch (Exception ex)
            {
                Utils.DisplayEVRELOROfficeError(ex.Message);
            }
        }



        //  This method obtains the information on the header objects.
        //
        protected bool DetermineMetricColumnWidthInformation(XPathNavigator layoutNodeNav)
        {
            // Reads the alias and width of each template_metric under mts into _metricWidthsMap.
            // The map is not cleared first, so a reload appends. A repeated alias then yields both
            // values joined by a comma, which GetMetricColumnWidth cannot convert. Any outer
            // exception gives false.
            const string xpathTemplateMetric = ".//mts/template_metric";
            const string xpathMetricAliasValue = ".//alias";
            const string xpathMetricWidth = ".//width";

            try
            {
                _metricWidthsDefined = false;
                XPathNodeIterator itTemplateMetricNodes = layoutNodeNav.Select(xpathTemplateMetric);
                while (itTemplateMetricNodes.MoveNext())
                {
                    XPathNavigator tmNavigator = itTemplateMetricNodes.Current;
                    try
                    {
                        XPathNavigator aliasValueNav = tmNavigator.SelectSingleNode(xpathMetricAliasValue);
                        XPathNavigator metricWidthNav = tmNavigator.SelectSingleNode(xpathMetricWidth);
                        // A template_metric missing either child makes Value throw here; the inner
                        // catch skips just that entry.
                        string aliasValue = aliasValueNav.Value.Trim();
                        string sMetricWidth = metricWidthNav.Value;
                        _metricWidthsMap.Add(aliasValue, sMetricWidth);
                        _metricWidthsDefined = true;
                    }
                    catch { }
                }
                return true;

            }
            catch { return false; }
        }


        //  This method retrieves the metric column width
        //  
        internal bool GetMetricColumnWidth(string metricName, out int columnWidth)
        {
            // Returns false when no widths were loaded, when metricName is null, or when the
            // stored text is not a whole number. An alias that is absent makes the indexer return
            // null, which Convert.ToInt32 turns into 0, so the result is true with a width of 0.
            columnWidth = -1;
            try
            {
                if (_metricWidthsMap.Count == 0)
                    return false;
                string lclMetricName = metricName.Trim();
                string strColumnWidth = _metricWidthsMap[lclMetricName];
                columnWidth = Convert.ToInt32(strColumnWidth);
                return true;
            }
            catch { return false; }
        }


        internal bool MetricWidthsDefined
        {
            get { return _metricWidthsDefined; }
        }

        //  This method obtains the layout information contained within the XML dealing with
        //  sizing and where particular elements within the grid are located.
        //
        protected bool DetermineLayoutInfo(XPathNavigator layoutNodeNav)
        {
            // Evaluates the page, row and column axes, then sizes the areas in dependency order.
            // Page and title areas come first, because the row header, column header and data
            // areas are computed from the title areas. Any exception is logged and gives false.
            try
            {
                XPathNavigator pageInformationNavigator = layoutNodeNav.SelectSingleNode(".//pts");
                _pageAxisInfo.EvaluateAxis(pageInformationNavigator);
                XPathNavigator rowInformationNavigator = layoutNodeNav.SelectSingleNode(".//rt");
                _rowAxisInfo.EvaluateAxis(rowInformationNavigator);
                XPathNavigator columnInformationNavigator = layoutNodeNav.SelectSingleNode(".//cts");
                _columnAxisInfo.EvaluateAxis(columnInformationNavigator);

                // The grid has metrics when any of the three axes reports one.
                _hasMetrics = _rowAxisInfo._hasMetric || _columnAxisInfo._hasMetric || _pageAxisInfo._hasMetric;

                DeterminePageArea(_pageAxisInfo, ref _pageDisplay);

                DetermineRowTitlesArea(_rowAxisInfo, _columnAxisInfo, _pageAxisInfo, _layoutOptions,
                                                    ref _rowTitleDisplay);

                DetermineColumnTitlesArea(_rowAxisInfo, _columnAxisInfo, _pageAxisInfo, _layoutOptions,
                                                       ref _columnTitleDisplay);
                // Row headers, column headers and data all read the title areas computed above, so
                // these calls must stay after them.
                DetermineRowHeadersArea(_rowTitleDisplay, _columnTitleDisplay, _layoutOptions, ref _rowHeaderDisplay);

                DetermineColumnHeadersArea(_rowTitleDisplay, _columnTitleDisplay, _layoutOptions,
                                                        ref _columnHeaderDisplay);

                DetermineDataArea(_rowTitleDisplay, _columnTitleDisplay, _layoutOptions, ref _dataDisplay);

                // Row beats column beats page when more than one axis reports a metric.
                if (_rowAxisInfo._hasMetric)
                    _metricPosition = EnumLayoutType.ROWTITLES;
                else if (_columnAxisInfo._hasMetric)
                    _metricPosition = EnumLayoutType.COLUMNTITLES;
                else if (_pageAxisInfo._hasMetric)
                    _metricPosition = EnumLayoutType.PAGETITLES;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error",
                    "BelraBex.DataHelpers.EVRELORGridXMLHelper.DetermineLayoutInfo", _instanceGuid, e.Message);
                return false;
            }

            return true;
        }



        /// <summary>
        /// With no row titles only the start row is set, below all column forms. In flattened mode
        /// the titles take one row across all row forms at the origin. Otherwise they take two rows
        /// when forms are shown, unless the only title is the metric. EXTRAROW and BOTH place them
        /// below the column title band; EXTRACOLUMN and POSITION overlap its last rows. Example: 3
        /// column forms and 2 rows give start row 1.
        /// </summary>
        protected bool DetermineRowTitlesArea(AxisInformation rowAI, AxisInformation colAI, AxisInformation pageAI,
                                              GridLayoutOptions gridOptions, ref AreaDisplay rowDisplay)
        {
            if (rowDisplay == null)
                rowDisplay = new AreaDisplay();
            if (rowAI.CountTitles == 0)
            {
                rowDisplay.StartRowOfArea = colAI.CountForms;
                return true;
            }

            if (_flattened)
            {
                rowDisplay.NumberOfColumnsUsedForArea = rowAI.CountForms;
                rowDisplay.NumberOfRowsUsedForArea = 1;
                rowDisplay.StartRowOfArea = 0;
                rowDisplay.StartColumnOfArea = 0;
                return true;
            }

            bool bForceHorizontalMetrics = rowAI.CountTitles == 1 && rowAI.MetricOnAxis;
            if (_displayForms && !bForceHorizontalMetrics)
                rowDisplay.NumberOfRowsUsedForArea = 2;
            else

                rowDisplay.NumberOfRowsUsedForArea = 1;

            if (gridOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRAROW
                || gridOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.BOTH)
            {
                rowDisplay.StartRowOfArea = colAI.CountForms;
                rowDisplay.StartColumnOfArea = 0;
            }
            else if (gridOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRACOLUMN
                    || gridOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.POSITION)
            {
                if (colAI._countForms < rowDisplay.NumberOfRowsUsedForArea)
                    rowDisplay.StartRowOfArea = 0;
                else
                    rowDisplay.StartRowOfArea = colAI.CountForms - rowDisplay.NumberOfRowsUsedForArea;

                rowDisplay.StartColumnOfArea = 0;
            }

            // Hiding the metric label when the metric is the last title drops one column, e.g. 3
            // forms become 2.
            if (rowAI.MetricIsLast && !_layoutOptions.GetShowTitles(GridLayoutOptions.EnumTitleOptions.SHOW_METRICLABEL))
                rowDisplay._numberOfColumnsUsedForArea = rowAI.CountForms - 1;
            else
                rowDisplay.NumberOfColumnsUsedForArea = rowAI.CountForms;

            return true;
        }

        /// <summary>
        /// Sized only when page headers are on and the page axis has titles; otherwise the area is
        /// left as it was. Compact mode uses a single cell, and the full mode uses one row per page
        /// title in one column.
        /// </summary>
        protected bool DeterminePageArea(AxisInformation pageAI, ref AreaDisplay pageDisplay)
        {
            if (PageHeadersOn && pageAI.CountTitles > 0)
            {
                if (PageHeadersCompact)
                {
                    pageDisplay.NumberOfRowsUsedForArea = 1;
                    pageDisplay.NumberOfColumnsUsedForArea = 1;
                }
                else
                {
                    pageDisplay.NumberOfRowsUsedForArea = pageAI.CountTitles;
                    pageDisplay.NumberOfColumnsUsedForArea = 1;
                }
            }
            return true;
        }


        /// <summary>
        /// With no column titles the area is left as it was. Flattened mode gives one row of zero
        /// width, starting right of the row forms. Otherwise the area has one row per column form
        /// (one fewer when a trailing metric's label is hidden) and is two columns wide when forms
        /// are shown, unless the only title is the metric.
        /// </summary>
        protected bool DetermineColumnTitlesArea(AxisInformation rowAI, AxisInformation colAI, AxisInformation pageAI,
                                                 GridLayoutOptions layoutOptions, ref AreaDisplay columnTitlesDisplay)
        {
            if (columnTitlesDisplay == null)
                columnTitlesDisplay = new AreaDisplay();

            if (colAI.CountTitles == 0)
                return true;

            if (_flattened)
            {
                columnTitlesDisplay.StartColumnOfArea = rowAI.CountForms;
                columnTitlesDisplay.StartRowOfArea = 0;
                columnTitlesDisplay.NumberOfRowsUsedForArea = 1;
                columnTitlesDisplay.NumberOfColumnsUsedForArea = 0;
                return true;
            }

            if (colAI.MetricIsLast && !_layoutOptions.GetShowTitles(GridLayoutOptions.EnumTitleOptions.SHOW_METRICLABEL))
                columnTitlesDisplay.NumberOfRowsUsedForArea = colAI.CountForms - 1;
            else
                columnTitlesDisplay.NumberOfRowsUsedForArea = colAI.CountForms;

            bool bForceHorizontalMetrics = colAI.CountTitles == 1 && colAI.MetricOnAxis;

            if (_displayForms && !bForceHorizontalMetrics)
                columnTitlesDisplay.NumberOfColumnsUsedForArea = 2;
            else
                columnTitlesDisplay.NumberOfColumnsUsedForArea = 1;

            columnTitlesDisplay.StartRowOfArea = 0;
            // EXTRAROW and POSITION overlap the right end of the row-title band, e.g. 3 row forms
            // and a width of 2 give start column 1. EXTRACOLUMN and BOTH start right after all row
            // forms.
            if (layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRAROW
                || layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.POSITION)
            {
                if (rowAI.CountForms > columnTitlesDisplay.NumberOfColumnsUsedForArea)
                    columnTitlesDisplay.StartColumnOfArea = rowAI.CountForms - columnTitlesDisplay.NumberOfColumnsUsedForArea;
                else
                    columnTitlesDisplay.StartColumnOfArea = 0;
            }
            else if (layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRACOLUMN
                    || layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.BOTH)
            {
                columnTitlesDisplay.StartColumnOfArea = rowAI.CountForms;
            }

            return true;
        }


        protected bool DetermineRowHeadersArea(AreaDisplay rowTitles, AreaDisplay columnTitles,
                                               GridLayoutOptions layoutOptions, ref AreaDisplay rowHeaders)
        {
            // Unlike its sibling methods this one does not replace a null rowHeaders, so the
            // caller must pass an existing instance. Row headers always start in column 0, below
            // the row titles when those are shown and otherwise below the column title rows.
            rowHeaders.StartColumnOfArea = 0;
            if (layoutOptions.GetShowTitles(GridLayoutOptions.EnumTitleOptions.SHOW_ROWTITLES))
                rowHeaders.StartRowOfArea = rowTitles.StartRowOfArea + rowTitles.NumberOfRowsUsedForArea;
            else
                rowHeaders.StartRowOfArea = columnTitles.NumberOfRowsUsedForArea;

            if (_layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRACOLUMN
                || _layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.BOTH)
            {
                // Example: row titles 3 wide and column titles 2 wide give 5 columns under
                // EXTRACOLUMN or BOTH, and 3 under the other options.
                rowHeaders.NumberOfColumnsUsedForArea = rowTitles.NumberOfColumnsUsedForArea +
                                                        columnTitles.NumberOfColumnsUsedForArea;
            }
            else
            {
                rowHeaders.NumberOfColumnsUsedForArea = rowTitles.NumberOfColumnsUsedForArea;
            }

            return true;
        }

        protected bool DetermineColumnHeadersArea(AreaDisplay rowTitles, AreaDisplay columnTitles,
                                                  GridLayoutOptions layoutOptions, ref AreaDisplay columnHeaders)
        {
            if (columnHeaders == null)
                columnHeaders = new AreaDisplay();

            // Column headers always start in row 0; only their start column and height vary.
            columnHeaders.StartRowOfArea = 0;
            if (_flattened)
            {
                columnHeaders.StartColumnOfArea = rowTitles.NumberOfColumnsUsedForArea;
            }
            else if (_layoutOptions.GetShowTitles(GridLayoutOptions.EnumTitleOptions.SHOW_COLUMNTITLES))
                columnHeaders.StartColumnOfArea = columnTitles.StartColumnOfArea +
                                                  columnTitles.NumberOfColumnsUsedForArea;
            else
                columnHeaders.StartColumnOfArea = rowTitles.NumberOfColumnsUsedForArea;

            if (_flattened)
            {
                columnHeaders.NumberOfRowsUsedForArea = 1;
            }
            else if (_layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRAROW
                || _layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.BOTH)
            {
                // Example: column titles with 2 rows and row titles with 1 row give 3 under
                // EXTRAROW or BOTH; the other options take the larger, 2.
                columnHeaders.NumberOfRowsUsedForArea = columnTitles._numberOfRowsUsedForArea +
                                                        rowTitles.NumberOfRowsUsedForArea;
            }
            else
            {
                //  Determine inverse areas and take the larger of the two
                if (rowTitles.NumberOfRowsUsedForArea > columnTitles.NumberOfRowsUsedForArea)
                    columnHeaders.NumberOfRowsUsedForArea = rowTitles.NumberOfRowsUsedForArea;
                else
                    columnHeaders.NumberOfRowsUsedForArea = columnTitles.NumberOfRowsUsedForArea;
            }

            return true;
        }

        protected bool DetermineDataArea(AreaDisplay rowTitles, AreaDisplay columnTitles, GridLayoutOptions layoutOptions,
                                 ref AreaDisplay data)
        {
            // Picks the top-left cell of the metric values from the two title areas, one rule per
            // overlap resolution.
            if (data == null)
                data = new AreaDisplay();

            // flattened includes a row-title, and an added column
            if (_flattened)
            {
                data.StartRowOfArea = rowTitles.StartRowOfArea + rowTitles.NumberOfRowsUsedForArea;
                data.StartColumnOfArea = rowTitles.NumberOfColumnsUsedForArea;
                return true;
            }

            // BOTH stacks the data below the row titles and right of the column titles, falling
            // back to the other area when one of them has zero size.
            if (layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.BOTH)
            {
                if (rowTitles.NumberOfRowsUsedForArea == 0)
                    data.StartRowOfArea = columnTitles.StartRowOfArea + columnTitles.NumberOfRowsUsedForArea;
                else
                    data.StartRowOfArea = rowTitles.StartRowOfArea + rowTitles.NumberOfRowsUsedForArea;

                if (columnTitles.NumberOfColumnsUsedForArea == 0)
                    data.StartColumnOfArea = rowTitles.StartColumnOfArea + rowTitles.NumberOfColumnsUsedForArea;
                else
                    data.StartColumnOfArea = columnTitles.StartColumnOfArea + columnTitles.NumberOfColumnsUsedForArea;
            }
            else if (layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.POSITION)
            {
                // POSITION starts the data at the larger height and the larger width, e.g. row
                // titles 2 rows high and column titles 3 rows high give start row 3.
                if (rowTitles._numberOfRowsUsedForArea > columnTitles._numberOfRowsUsedForArea)
                    data.StartRowOfArea = rowTitles.NumberOfRowsUsedForArea;
                else
                    data.StartRowOfArea = columnTitles.NumberOfRowsUsedForArea;

                if (columnTitles.NumberOfColumnsUsedForArea > rowTitles.NumberOfColumnsUsedForArea)
                    data.StartColumnOfArea = columnTitles.NumberOfColumnsUsedForArea;
                else
                    data.StartColumnOfArea = rowTitles.NumberOfColumnsUsedForArea;
            }
            else if (_layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRAROW)
            {
                // EXTRAROW adds the two title heights when row titles are shown, e.g. 2 + 1 gives
                // start row 3.
                if (layoutOptions.GetShowTitles(GridLayoutOptions.EnumTitleOptions.SHOW_ROWTITLES))
                    data.StartRowOfArea = columnTitles.NumberOfRowsUsedForArea + rowTitles.NumberOfRowsUsedForArea;
                else
                    data.StartRowOfArea = columnTitles.NumberOfRowsUsedForArea;

                if (layoutOptions.GetShowTitles(GridLayoutOptions.EnumTitleOptions.SHOW_COLUMNTITLES)
                    && columnTitles.NumberOfColumnsUsedForArea > rowTitles.NumberOfColumnsUsedForArea)
                    data.StartColumnOfArea = columnTitles.NumberOfColumnsUsedForArea;
                else
                    data.StartColumnOfArea = rowTitles.NumberOfColumnsUsedForArea;
            }
            else
            {
                // EXTRACOLUMN, and any other value, starts the data right of both title widths
                // added together; the start row is the taller of the two areas only when row
                // titles are shown and are taller.
                if (layoutOptions.GetShowTitles(GridLayoutOptions.EnumTitleOptions.SHOW_ROWTITLES)
                    && rowTitles.NumberOfRowsUsedForArea > columnTitles.NumberOfRowsUsedForArea)
                    data.StartRowOfArea = rowTitles.NumberOfRowsUsedForArea;
                else
                    data.StartRowOfArea = columnTitles.NumberOfRowsUsedForArea;

                data.StartColumnOfArea = rowTitles.NumberOfColumnsUsedForArea + columnTitles.NumberOfColumnsUsedForArea;
            }

            return true;
        }

        internal bool LoadReportHeaders(MWSReportHeader[] mwsRptHdrs)
        {
            MWSReportHeader currentHeader = null;

            // Rebuilt on every call, so earlier descriptions are discarded.
            _mapHeaderInfoByObjID = new NameValueCollection();

            for (int i = 0; i < mwsRptHdrs.Length; i++)
            {
                currentHeader = mwsRptHdrs[i];
                XmlDocument hdrDoc = new XmlDocument();

                try
                {
                    // One malformed header aborts the load with false, leaving the map holding
                    // only the headers before it.
                    hdrDoc.LoadXml(currentHeader.HdrXML);
                }
                catch (Exception ex)
                {
                    Logger.WriteLogEntry("Display", "Error",
                        "OfficeAdapters.AdapterDisplay.EVRELORGridXMLHelper.LoadReportHeaders", _instanceGuid,
                        "Failure to load report header XML: " + ex.Message);
                    return false;
                }

                XmlNode documentRoot = hdrDoc.DocumentElement;
                // Only the first in/oi node of each header is read, and a header without one is
                // skipped.
                XmlNode oiNode = documentRoot.SelectSingleNode(".//in/oi");

                if (oiNode != null)
                {
                    XmlNode n = oiNode.Attributes.GetNamedItem("des");
                    // Keyed by the header's HdrID; an empty or missing des attribute adds nothing,
                    // and a repeated HdrID appends a second value.
                    if (n != null && n.InnerText.Length > 0)
                        _mapHeaderInfoByObjID.Add(currentHeader.HdrID, n.InnerText);
                }
            }
            return true;
        }

        internal string RetrieveHeaderInfo(int xmlID)
        {
            // Resolves an XML reference ID to its object ID through GetObjectID, then to a
            // description through GetHeaderInfo; an ID missing from the reference map gives null.
            string objectID;
            string objectName;
            string description = null;

            GetObjectID(xmlID, out objectID, out objectName);
            if (objectID != null)
            {
                description = GetHeaderInfo(objectID);
            }
            return description;
        }

        internal string GetHeaderInfo(string objID)
        {
            try
            {
                // Null means LoadReportHeaders has not run; an object ID without a description
                // also yields null through the indexer.
                if (_mapHeaderInfoByObjID == null)
                {
                    return null;
                }
                return _mapHeaderInfoByObjID[objID];
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Returns the live area object rather than a copy, so a caller's changes alter this
        /// helper's layout; unknown types yield null.
        /// </summary>
        internal AreaDisplay GetAreaDisplay(EnumLayoutType layoutType)
        {
            switch (layoutType)
            {
                case EnumLayoutType.COLUMNTITLES:
                    return _columnTitleDisplay;
                case EnumLayoutType.COLUMNHEADERS:
                    return _columnHeaderDisplay;
                case EnumLayoutType.METRICS:
                    return _dataDisplay;
                case EnumLayoutType.PAGEHEADERS:
                    return _pageDisplay;
                case EnumLayoutType.ROWHEADERS:
                    return _rowHeaderDisplay;
                case EnumLayoutType.ROWTITLES:
                    return _rowTitleDisplay;
            }
            return null;
        }

        /// <summary>
        /// Returns the shared axis object itself; an unknown enum value yields null.
        /// </summary>
        internal AxisInformation GetAxisInformation(EnumAxis axis)
        {
            switch (axis)
            {
                case EnumAxis.COLUMN_AXIS:
                    return _columnAxisInfo;
                case EnumAxis.PAGE_AXIS:
                    return _pageAxisInfo;
                case EnumAxis.ROW_AXIS:
                    return _rowAxisInfo;
            }
            return null;
        }

    }
}
