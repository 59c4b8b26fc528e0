/*
 * Reads the chart settings of a report's XML view into one EVRELORChart object, on top of the grid
 * reading that the EVRELORGridXMLHelper base class provides. InitializeInformation runs the steps
 * in a fixed order: grid layout and metric column widths, then chart properties, then grid size,
 * object identifiers, prompts and finally the rit node. ReadChartPropertiesFromXML walks the gp
 * nodes under gpp. Each carries an object id (goid), an attribute id (gaid), a value (v) and
 * sometimes a series index (gsid), and the method dispatches on the id pair to the converters
 * below. Those converters turn RRGGBB colours, comma-separated lists, bit flags and numeric codes
 * into Excel interop enums and integers, and the setters among them write into the shared _chart
 * instance. An exception on one gp node is logged with its ids and that node is skipped, so a
 * partly malformed view still yields a partly filled chart.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.XPath;
using Microsoft.Office.Interop.Excel;

namespace BelraBex.DataHelpers
{
    internal class EVRELORChartXMLHelper : EVRELORGridXMLHelper
    {
        /// <summary>
        /// The single chart model this helper fills. The constructor assigns it,
        /// ReadChartPropertiesFromXML and its helpers change it in place, and the Chart property
        /// returns this same reference, so callers see every change made while reading.
        /// </summary>
        private EVRELORChart _chart = null;

        /// <summary>
        /// Transition types of a gradient (third field of the GRADIENT_TYPE value): linear along
        /// columns or rows, or radiating from a path, the centre or a box. The radiating ones are
        /// 14 and above, the types whose two colours DefineGradientInfo reads in reverse order.
        /// </summary>
        internal enum EnumGradientTransitionType
        {
            TYPE_COLUMN = 0,
            TYPE_ROW = 1,
            TYPE_PATH = 14,
            TYPE_CENTER = 15,
            TYPE_BOX = 16
        }

        /// <summary>
        /// Builds the base grid helper first and then the empty chart model. The parsing code below
        /// can then dereference _chart without null checks, even though the field initializer sets
        /// it to null.
        /// </summary>
        internal EVRELORChartXMLHelper()
            : base()
        {
            _chart = new EVRELORChart();
        }

        /// <summary>
        /// Exposes the chart model. It is meaningful only after InitializeInformation has run,
        /// because reading the XML is what fills it.
        /// </summary>
        internal EVRELORChart Chart { get { return _chart;} }

        /// <summary>
        /// Entry point that reads the whole view. The grid and the chart steps share one root
        /// navigator, and the method reports false if any step folded into retVal fails or if any
        /// step throws. The steps joined with &amp;&amp; are skipped once an earlier one returns
        /// false. ReadChartPropertiesFromXML, DetermineChartProperties and the prompt count are not
        /// joined this way, so they still run after a failed grid step.
        /// </summary>
        protected override bool InitializeInformation()
        {
            // The layout node that DetermineLayoutInfo and DetermineMetricColumnWidthInformation
            // read. The double slashes make every level a descendant search, so intermediate
            // elements between rit, vw, gr and ly are tolerated.
            String gridNavigatorStr = ".//rit//vw//gr//ly"; // which serves as the view
            String gridDefNavigatorStr = ".//rit//vw//vws//gdp"; // which serves as the view
            String ritNavigatorStr = ".//rit";
            string gridPromptNavStr = ".//rit//rsl";
            // Unlike the other paths, this one uses a single slash before vw, so vw must be a
            // direct child of rit. ReadChartPropertiesFromXML then searches below this node for
            // both the gpp properties and the column headers.
            string chartNavigatorStr = ".//rit/vw"; 

            // Starts as true and is ANDed with each grid step. The first false result both fixes
            // the return value and short-circuits the later && steps.
            bool retVal = true;
            try
            {
                // Every query here is relative ('.//'), so it resolves from the navigator's
                // current position. Moving back to the root before each query anchors every path
                // at the document root, whatever earlier calls did to _xmlNavigatorRoot.
                _xmlNavigatorRoot.MoveToRoot();

                // SelectSingleNode returns null when the path is absent. The Clone call below then
                // throws a NullReferenceException, which the catch turns into a logged failure and
                // a false result.
                XPathNavigator gridNavigator = _xmlNavigatorRoot.SelectSingleNode(gridNavigatorStr);
                // Each callee receives its own clone, so it can move its navigator freely without
                // disturbing gridNavigator, which the next line clones again from the same ly
                // node.
                retVal = retVal && DetermineLayoutInfo(gridNavigator.Clone());
                retVal = retVal && DetermineMetricColumnWidthInformation(gridNavigator.Clone());

                _xmlNavigatorRoot.MoveToRoot();
                XPathNavigator chartNavigator = _xmlNavigatorRoot.SelectSingleNode(chartNavigatorStr);

                // Its outcome is not part of retVal. The method catches and logs its own errors,
                // so a chart with unreadable properties does not by itself make
                // InitializeInformation return false.
                ReadChartPropertiesFromXML(chartNavigator.Clone());
                // Runs only after every gp node has been read, so the chart model derives its
                // settings from the complete set of values rather than from a partial one.
                _chart.DetermineChartProperties();

                _xmlNavigatorRoot.MoveToRoot();
                XPathNavigator gridDefNavigator = _xmlNavigatorRoot.SelectSingleNode(gridDefNavigatorStr);
                // Grid size is determined only after the chart properties have been read. This is
                // why ReadChartPropertiesFromXML has to guess PlotBy when the sbc attribute is
                // absent instead of using the grid's dimensions.
                retVal = retVal && DetermineGridSize(gridDefNavigator.Clone());

                _xmlNavigatorRoot.MoveToRoot();
                // Gets the root itself, cloned, rather than a sub-node, because
                // SetupObjectIdentifierLookup searches the whole document.
                retVal = retVal && SetupObjectIdentifierLookup(_xmlNavigatorRoot.Clone());// picks up object names and form names

                _xmlNavigatorRoot.MoveToRoot();
                // Select returns an iterator over every rsl node under rit. Its Count is enough to
                // set the prompt flag, and the nodes themselves are not read here.
                XPathNodeIterator gridPromptNavIteratorRoot = _xmlNavigatorRoot.Select(gridPromptNavStr);

                // Set on every run that gets this far, even when an earlier && step already made
                // retVal false, so the flag reflects the document and not the grid parse result.
                _hasPrompts = (gridPromptNavIteratorRoot.Count > 0);     // this is used to indicate whether the report has prompts or not.

                _xmlNavigatorRoot.MoveToRoot(); //get the RIT node
                XPathNavigator ritNavigator = _xmlNavigatorRoot.SelectSingleNode(ritNavigatorStr);
                
                // LoadXML runs last and only if all earlier && steps succeeded. A missing rit node
                // throws at Clone and ends in the catch with false.
                retVal = retVal && _rip.LoadXML(ritNavigator.Clone());
            }
            catch (Exception ex)
            {
                // Any exception from any step lands here. The message is logged under this
                // instance's guid and false is returned, even if retVal was still true when the
                // exception occurred.
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.EVRELORChartXMLHelper.InitializeInformation", _instanceGuid,
                    ex.Message);
                return false;
            }
            return retVal;
        }

        /// <summary>
        /// Fills _chart from the gpp node under the view. It first records subtotal columns, then
        /// reads the chart-wide attributes on gpp, then dispatches each gp child by goid and gaid.
        /// A missing or malformed required attribute on gpp ends the method through the outer
        /// catch. A bad gp child is logged and skipped by the inner catch. Values that set a flag
        /// treat anything but the one literal they test ("false" or "0") as true.
        /// </summary>
        private void ReadChartPropertiesFromXML(XPathNavigator viewNav) 
        {
            XPathNavigator gpPropertiesNav;
            String gAttributestr;
            EVRELORLineFormat evrelorLineFormat;

            // Declared outside the loop so the per-node catch can put both ids into its log line.
            int nGraphObjectId = 0;
            int nGraphAttribute = 0;

            // Shared by every axis range node in the loop. DecideAutoScale assigns them only for
            // codes it knows, so an unknown code leaves the flags from the previous range node, or
            // true/true if none came before.
            bool bIsPrimaryAutoScale = true;
            bool bIsSecondaryAutoScale = true;
            // Every path that reads this value assigns it first in the inner switch on the same
            // attribute ids, so the initial NONE value is not read by the trendline code.
            EnumEVRELORTrendlineType enumTrendlineType = EnumEVRELORTrendlineType.TRENDLINE_TYPE_NONE;

            // All decimal parsing goes through en-US, so values such as "1.5" or "100" parse the
            // same whatever the culture of the machine running the add-in.
            CultureInfo ci = new CultureInfo("en-US");
            // Separator for the comma-lists used by axis ranges and major units, for example
            // "c,100,0" or "0,25".
            char[] symbols = new char[] { ',' };

            // Runs before the gpp check and outside this method's try, so subtotal columns are
            // collected even for views without chart attributes. It has its own try and reports
            // errors itself.
            CheckSubtotalColumns(viewNav);

            try
            {
                // The first gpp found anywhere under vws. Its attributes hold the chart-wide
                // settings and its gp descendants hold the per-object settings.
                gpPropertiesNav = viewNav.SelectSingleNode(".//vws//gpp");
                //retrieve only when the "gpp" node exists in the xml.
                //just avoid a crash.
                if (gpPropertiesNav == null)
                {
                    // With no gpp the method stops here. Only the subtotal columns and this flag
                    // are set, and every other chart property keeps the value EVRELORChart gives
                    // it.
                    _chart.HasChartAttribute = false;
                    return;
                }
                else
                    _chart.HasChartAttribute = true;

                // Copied from the display settings before any parsing, so the value is in place
                // even if a later parse throws.
                _chart.Create2DChartIfSecondaryAxis = _displaySettings.ChartCreate2D;

                gAttributestr = gpPropertiesNav.GetAttribute("gat", string.Empty);
                // gat and git are required. GetAttribute returns an empty string when an attribute
                // is absent, Int32.Parse then throws a FormatException, and the outer catch
                // abandons everything that follows, including the whole gp loop.
                _chart.GraphMajorType = Int32.Parse(gAttributestr, ci);

                gAttributestr = gpPropertiesNav.GetAttribute("git", string.Empty);
                _chart.GraphMinorType = Int32.Parse(gAttributestr, ci);

                gAttributestr = gpPropertiesNav.GetAttribute("gh", string.Empty);
                // gh and gw are optional. When they are absent, OriginalChartHeight and
                // OriginalChartWidth keep their defaults.
                if (!string.IsNullOrEmpty(gAttributestr))
                    _chart.OriginalChartHeight = Int32.Parse(gAttributestr, ci);

                gAttributestr = gpPropertiesNav.GetAttribute("gw", string.Empty);
                if (!string.IsNullOrEmpty(gAttributestr))
                    _chart.OriginalChartWidth = Int32.Parse(gAttributestr, ci);

                //Drawing on X or Y
                int iSBC = -1; //unknown
                // Three outcomes: sbc absent gives -1 and plots by columns, 0 plots by rows, and
                // any other number plots by columns. A non-numeric sbc throws and ends the method
                // through the outer catch.
                gAttributestr = gpPropertiesNav.GetAttribute("sbc", string.Empty);

                if (!string.IsNullOrEmpty(gAttributestr))
                    iSBC = Int32.Parse(gAttributestr, ci);
                //1 means it is auto, but we don't know the dimensionality of the template population,
                //which we learn by knowing the primary element of the grid by the time we have learnt about it, the
                //call to DteremineGridSize is yet to come.
                //We know at this point that the primary element is 'metrics', so we assume this to be the best guess
                //bcos, the template shall be arranged in the best way
                if (iSBC == -1) //undetermined
                    _chart.PlotBy = XlRowCol.xlColumns;
                else if (iSBC == 0)//x-axis, or columns
                    _chart.PlotBy = XlRowCol.xlRows;
                else
                    _chart.PlotBy = XlRowCol.xlColumns;

                //'Display Subtotal?
                String strAttr = gpPropertiesNav.GetAttribute("ist", string.Empty);

                // ist is required. Zero hides subtotals and any other number shows them, while an
                // absent or non-numeric value throws and ends the method before the gp loop runs.
                if (Int32.Parse(strAttr, ci) == 0)
                {
                    _chart.DisplaySubtotal = false;
                }
                else
                {
                    _chart.DisplaySubtotal = true;
                }

                // Descendant search, so gp nodes nested at any depth under any gpp below vws are
                // visited in document order. That order matters because several attributes depend
                // on an earlier one having created an object.
                XPathNodeIterator gpNavIterator = viewNav.Select(".//vws//gpp//gp");
                // The flag is true only when there are no gp nodes at all. Any gp node, even one
                // whose ids match no case below, makes it false.
                if (gpNavIterator.Count == 0)
                    _chart.DisplayAsChart = true; //if chart still not created, do
                else
                    _chart.DisplayAsChart = false;

                XPathNavigator gpNavigator;

                //The same set of properties is repeated for each series, if present.
                //These parameters are the objectId, operationId, val and subtotal index, so if an operationId has any of these
                //parameters repeated for as many times as the number of series to which it applies, 
                //we can choose to ignore all but the first time for that operation id.
                //Currently, it is assumed that the operation id occurs only the first time, as is the case now
                int nIndex = 0; 
                // Each pass handles one gp node independently. Later nodes overwrite values set by
                // earlier ones for the same property, and per-series nodes grow the series lists
                // as they go.
                while (gpNavIterator.MoveNext())
                {
                    EVRELORSeriesFormat evrelorSeriesFormat = null;
                    int seriesIndex;
                    // Per-node guard. A parse failure or bad index on one gp node is logged with
                    // its goid and gaid, and the loop moves on to the next node.
                    try
                    {
                        gpNavigator = gpNavIterator.Current;

                        gAttributestr = gpNavigator.GetAttribute("goid", string.Empty);
                        // goid and gaid are required on every gp node. An absent one throws here
                        // and the whole node is skipped.
                        nGraphObjectId = Int32.Parse(gAttributestr, ci);
                        gAttributestr = gpNavigator.GetAttribute("gaid", string.Empty);
                        nGraphAttribute = Int32.Parse(gAttributestr, ci);

                        // The raw value, left as a string because its meaning depends on the
                        // attribute: text, "true"/"false", "0"/"1", a code, an RRGGBB colour or a
                        // comma-list. An absent v arrives as an empty string.
                        String gAttrVal = gpNavigator.GetAttribute("v", string.Empty);

                        // Object ids with no case here fall through the switch and are ignored
                        // without a log entry. The same holds for attribute ids that an object's
                        // inner switch does not list.
                        switch (nGraphObjectId)
                        {
                            // The chart title handles the most attributes: label text,
                            // transparency, bounding box, background, pattern, fill, font,
                            // gradient and frame line. Each attribute id matches at most one case.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_CHART_TITLE:
                                switch (nGraphAttribute)
                                {
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL: //title string??  this apparently can exist as an attribute
                                        _chart.GraphTitle = gAttrVal;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TRANSPARENT_BACKGROUND_COLOR:
                                        // Only the exact lower-case string "false" clears the
                                        // flag. "False", "0" or an empty value all set it to true.
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasChartTitleTransparentBackgroundColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasChartTitleTransparentBackgroundColor = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BOUNDING_BOX:
                                        // The bounding box is on for every value except the exact
                                        // string "0", so "1", "2" or "false" all turn it on.
                                        if (gAttrVal == "0")
                                        {
                                            _chart.HasChartTitleBoundingBox = false;
                                        }
                                        else
                                        {
                                            _chart.HasChartTitleBoundingBox = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BACKGROUND_COLOR:
                                        // ConvertToExcelColor reverses the three byte pairs and
                                        // the hex parse gives the integer. For example "FF8000"
                                        // becomes "0080FF", which is 33023. A value shorter than
                                        // six characters throws, and this node is skipped.
                                        _chart.ChartTitleBackgroundColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE:
                                        // Pattern type "0" is ignored and leaves any existing
                                        // pattern format alone. Any other value creates the format
                                        // if needed and passes the raw string to SetPatternType.
                                        if (gAttrVal != "0")
                                        {
                                            if (_chart.ChartTitlePatternFormat == null)
                                                _chart.ChartTitlePatternFormat = new EVRELORPatternFormat();
                                            _chart.ChartTitlePatternFormat.SetPatternType(gAttrVal);
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR:
                                        // A fill colour also creates the pattern format on its
                                        // own, so a title with a fill colour but pattern type "0"
                                        // still ends up with a non-null ChartTitlePatternFormat.
                                        if (_chart.ChartTitlePatternFormat == null)
                                            _chart.ChartTitlePatternFormat = new EVRELORPatternFormat();
                                        _chart.ChartTitlePatternFormat.BackColor =
                                            Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_COLOR:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_ALIGNMENT:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_NAME:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_STYLE:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_SIZE:
                                        // All five font attributes share one handler that switches
                                        // on the attribute id again and writes only the matching
                                        // field of TitleFont.
                                        SetFont(nGraphAttribute, gAttrVal, _chart.TitleFont);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE_EX:
                                        // Compares against the decimal string of the gradient
                                        // pattern value. A match replaces any earlier gradient
                                        // format with a fresh one, and other values change
                                        // nothing, including a gradient created earlier.
                                        if (gAttrVal == ((int)EnumEVRELORPatternType.PATTERN_TYPE_GRADIENT_VAL).ToString())
                                            _chart.ChartTitleGradientFormat = new EVRELORGradientFormat();
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRADIENT_TYPE:
                                        // Gradient details are applied only if a PATTERN_TYPE_EX
                                        // node with the gradient value came earlier in document
                                        // order. If this node comes first, its value is dropped.
                                        if (_chart.ChartTitleGradientFormat != null)
                                            DefineGradientInfo(_chart.ChartTitleGradientFormat, gAttrVal);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_COLOR:
                                        _chart.ChartTitleFrameLineColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_PATTERN:
                                        // The pattern code goes through GetLinePattern, so 0 is
                                        // continuous, 1 to 15 map to dash and dot styles, and
                                        // other numbers fall back to continuous.
                                        _chart.ChartTitleFrameLinePattern = GetLinePattern(Int32.Parse(gAttrVal, ci));
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_WIDTH:
                                        // The width is bucketed by hundreds: under 100 gives a
                                        // hairline, under 200 thin, under 300 medium, and anything
                                        // else thick.
                                        _chart.ChartTitleFrameLineWeight = GetFrameLineBorderWeight(Int32.Parse(gAttrVal, ci));
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREAT_FRAME_LINE_COLOR_AS_TRANSPARENT:
                                        // Same rule as the other transparency flags: only "false"
                                        // makes the frame line colour opaque.
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasChartTitleTransparentFrameLineColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasChartTitleTransparentFrameLineColor = true;
                                        }
                                        break;
                                }
                                break;

                            // The subtitle takes only its label text and font. Pattern, colour,
                            // frame and gradient attributes for this object are ignored.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_CHART_SUBTITLE:
                                switch (nGraphAttribute)
                                {
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL: //title string??  this apparently can exist as an attribute
                                        _chart.GraphSubtitle = gAttrVal;
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_COLOR:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_ALIGNMENT:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_NAME:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_STYLE:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_SIZE:
                                        SetFont(nGraphAttribute, gAttrVal, _chart.SubtitleFont);
                                        break;
                                }
                                break;

                            // The footnote is handled like the subtitle: label text and the five
                            // font attributes, with every other attribute ignored.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_CHART_FOOTNOTE:
                                switch (nGraphAttribute)
                                {
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL: //title string??  this apparently can exist as an attribute
                                        _chart.GraphFootnote = gAttrVal;
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_COLOR:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_ALIGNMENT:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_NAME:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_STYLE:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_SIZE:
                                        SetFont(nGraphAttribute, gAttrVal, _chart.FootnoteFont);
                                        break;
                                }
                                break;
                            // AXIS1 title values go to the Primary axis properties. Unlike the
                            // chart title, its font is not set inside the inner switch but by the
                            // SetFont call after it.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS1_TITLE:
                                switch (nGraphAttribute)
                                {
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL: //title string??  this apparently can exist as an attribute
                                        _chart.PrimaryAxisTitle = gAttrVal;
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TRANSPARENT_BACKGROUND_COLOR:
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasPrimaryAxisTransparentBackgroundColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasPrimaryAxisTransparentBackgroundColor = true;
                                        }
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BOUNDING_BOX:
                                        if (gAttrVal == "0")
                                        {
                                            _chart.HasPrimaryAxisBoundingBox = false;
                                        }
                                        else
                                        {
                                            _chart.HasPrimaryAxisBoundingBox = true;
                                        }
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BACKGROUND_COLOR:
                                        _chart.PrimaryAxisBackgroundColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE_EX:
                                        if (gAttrVal == ((int)EnumEVRELORPatternType.PATTERN_TYPE_GRADIENT_VAL).ToString())
                                            _chart.PrimaryAxisTitleGradientFormat = new EVRELORGradientFormat();
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRADIENT_TYPE:
                                        // Relies on a gradient-valued PATTERN_TYPE_EX node for
                                        // this object having come earlier. Without one,
                                        // PrimaryAxisTitleGradientFormat stays null and the
                                        // gradient string is dropped.
                                        if (_chart.PrimaryAxisTitleGradientFormat != null)
                                            DefineGradientInfo(_chart.PrimaryAxisTitleGradientFormat, gAttrVal);
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE:
                                        if (gAttrVal != "0")
                                        {
                                            if (_chart.PrimaryAxisTitlePatternFormat == null)
                                                _chart.PrimaryAxisTitlePatternFormat = new EVRELORPatternFormat();
                                            _chart.PrimaryAxisTitlePatternFormat.SetPatternType(gAttrVal);
                                        }
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR:
                                        if (_chart.PrimaryAxisTitlePatternFormat == null)
                                            _chart.PrimaryAxisTitlePatternFormat = new EVRELORPatternFormat();
                                        _chart.PrimaryAxisTitlePatternFormat.BackColor =
                                            Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;
                                }
                                // Called for every attribute of this object, including ones
                                // already handled above. SetFont acts only on the five font ids
                                // and does nothing for any other attribute.
                                SetFont(nGraphAttribute, gAttrVal, _chart.PrimaryAxisTitleFont);
                                break;
                            // AXIS2 title values go to the Category axis properties. It handles
                            // the same attributes as the AXIS1 title, with its font set after the
                            // switch.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS2_TITLE:
                                switch (nGraphAttribute)
                                {
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL: //title string??  this apparently can exist as an attribute
                                        _chart.CategoryAxisTitle = gAttrVal;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TRANSPARENT_BACKGROUND_COLOR:
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasCategoryAxisTransparentBackgroundColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasCategoryAxisTransparentBackgroundColor = true;
                                        }
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BACKGROUND_COLOR:
                                        _chart.CategoryAxisBackgroundColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BOUNDING_BOX:
                                        if (gAttrVal == "0")
                                        {
                                            _chart.HasCategoryAxisBoundingBox = false;
                                        }
                                        else
                                        {
                                            _chart.HasCategoryAxisBoundingBox = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE_EX:
                                        if (gAttrVal == ((int)EnumEVRELORPatternType.PATTERN_TYPE_GRADIENT_VAL).ToString())
                                            _chart.CategoryAxisTitleGradientFormat = new EVRELORGradientFormat();
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRADIENT_TYPE:
                                        if (_chart.CategoryAxisTitleGradientFormat != null)
                                            DefineGradientInfo(_chart.CategoryAxisTitleGradientFormat, gAttrVal);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE:
                                        if (gAttrVal != "0")
                                        {
                                            if (_chart.CategoryAxisTitlePatternFormat == null)
                                                _chart.CategoryAxisTitlePatternFormat = new EVRELORPatternFormat();
                                            _chart.CategoryAxisTitlePatternFormat.SetPatternType(gAttrVal);
                                        }
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR:
                                        if (_chart.CategoryAxisTitlePatternFormat == null)
                                            _chart.CategoryAxisTitlePatternFormat = new EVRELORPatternFormat();
                                        _chart.CategoryAxisTitlePatternFormat.BackColor =
                                            Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;
                                }
                                SetFont(nGraphAttribute, gAttrVal, _chart.CategoryAxisTitleFont);
                                break;
                            // AXIS3 title values go to the Secondary axis properties, with the
                            // same attribute set and the font handled after the switch.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS3_TITLE:
                                switch (nGraphAttribute)
                                {
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL: //title string??  this apparently can exist as an attribute
                                        _chart.SecondaryAxisTitle = gAttrVal;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TRANSPARENT_BACKGROUND_COLOR:
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasSecondaryAxisTransparentBackgroundColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasSecondaryAxisTransparentBackgroundColor = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BACKGROUND_COLOR:
                                        _chart.SecondaryAxisBackgroundColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BOUNDING_BOX:
                                        if (gAttrVal == "0")
                                        {
                                            _chart.HasSecondaryAxisBoundingBox = false;
                                        }
                                        else
                                        {
                                            _chart.HasSecondaryAxisBoundingBox = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE_EX:
                                        if (gAttrVal == ((int)EnumEVRELORPatternType.PATTERN_TYPE_GRADIENT_VAL).ToString())
                                            _chart.SecondaryAxisTitleGradientFormat = new EVRELORGradientFormat();
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRADIENT_TYPE:
                                        if (_chart.SecondaryAxisTitleGradientFormat != null)
                                            DefineGradientInfo(_chart.SecondaryAxisTitleGradientFormat, gAttrVal);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE:
                                        if (gAttrVal != "0")
                                        {
                                            if (_chart.SecondaryAxisTitlePatternFormat == null)
                                                _chart.SecondaryAxisTitlePatternFormat = new EVRELORPatternFormat();
                                            _chart.SecondaryAxisTitlePatternFormat.SetPatternType(gAttrVal);
                                        }
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR:
                                        if (_chart.SecondaryAxisTitlePatternFormat == null)
                                            _chart.SecondaryAxisTitlePatternFormat = new EVRELORPatternFormat();
                                        _chart.SecondaryAxisTitlePatternFormat.BackColor =
                                            Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;
                                }
                                SetFont(nGraphAttribute, gAttrVal, _chart.SecondaryAxisTitleFont);
                                break;

                            // The 3D axis title has its own label and font, but its transparency,
                            // background, bounding box and gradient go to the same Category axis
                            // fields as the AXIS2 title. Whichever of the two nodes comes later
                            // wins.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS3D_TITLE:
                                switch (nGraphAttribute)
                                {
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL: //title string??  this apparently can exist as an attribute
                                        _chart.CategoryAxis3DTitle = gAttrVal;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TRANSPARENT_BACKGROUND_COLOR:
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasCategoryAxisTransparentBackgroundColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasCategoryAxisTransparentBackgroundColor = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BACKGROUND_COLOR:
                                        _chart.CategoryAxisBackgroundColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BOUNDING_BOX:
                                        if (gAttrVal == "0")
                                        {
                                            _chart.HasCategoryAxisBoundingBox = false;
                                        }
                                        else
                                        {
                                            _chart.HasCategoryAxisBoundingBox = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE_EX:
                                        if (gAttrVal == ((int)EnumEVRELORPatternType.PATTERN_TYPE_GRADIENT_VAL).ToString())
                                            _chart.CategoryAxisTitleGradientFormat = new EVRELORGradientFormat();
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRADIENT_TYPE:
                                        // Shares CategoryAxisTitleGradientFormat with the AXIS2
                                        // title, so a gradient created by a PATTERN_TYPE_EX node
                                        // of either object is the one filled here.
                                        if (_chart.CategoryAxisTitleGradientFormat != null)
                                            DefineGradientInfo(_chart.CategoryAxisTitleGradientFormat, gAttrVal);
                                        break;
                                }
                                SetFont(nGraphAttribute, gAttrVal, _chart.CategoryAxis3DTitleFont);
                                break;
                            // Only the label and the font are used for this object. SetFont runs
                            // for every attribute and ignores the non-font ones.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_SERIES_AXIS_TITLE: //AXIS3D???
                                if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL)
                                    _chart.SeriesAxisTitle = gAttrVal;
                                SetFont(nGraphAttribute, gAttrVal, _chart.SeriesAxisTitleFont);
                                break;

                            // Per-series line settings. gsid is required, so an absent or
                            // non-numeric gsid throws and skips the node. The attribute is then
                            // applied to the chosen format by SetLineFormatProperty.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_LINE:
                                gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                seriesIndex = Int32.Parse(gAttributestr, ci);
                                // At or past the end of the list, one new format is appended and
                                // used, otherwise the existing entry is updated. The appended
                                // entry sits at position Count, which equals seriesIndex only when
                                // gsid values first appear in the order 0, 1, 2. A negative gsid
                                // throws in the indexer and is logged.
                                if (seriesIndex >= _chart.LineSeriesFormat.Count)
                                {
                                    evrelorLineFormat = new EVRELORLineFormat();
                                    _chart.LineSeriesFormat.Add(evrelorLineFormat);
                                }
                                else
                                {
                                    evrelorLineFormat = _chart.LineSeriesFormat[seriesIndex];                                    
                                } 
                                // Besides changing this series' format, marker and line-style
                                // attributes also overwrite the chart-wide MarkerStyle,
                                // LineShowLines and LineShowMarkers inside SetLineFormatProperty.
                                SetLineFormatProperty(nGraphAttribute, gAttrVal, evrelorLineFormat);
                                break;

                            // One data-series node can touch three parallel lists indexed by gsid.
                            // Every attribute goes to SeriesBorderLineFormat. Marker attributes
                            // also go to LineSeriesFormat. Transparency, pattern, fill, highlight
                            // and gradient attributes go to the Series list. Each list grows
                            // independently by the same append-or-update rule.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_DATA_SERIES:
                                gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                seriesIndex = Int32.Parse(gAttributestr, ci);

                                if (seriesIndex >= _chart.SeriesBorderLineFormat.Count)
                                {
                                    evrelorLineFormat = new EVRELORLineFormat();
                                    _chart.SeriesBorderLineFormat.Add(evrelorLineFormat);
                                }
                                else
                                {
                                    evrelorLineFormat = _chart.SeriesBorderLineFormat[seriesIndex];
                                }

                                // Every attribute is passed to the border format.
                                // SetLineFormatProperty ignores ids it does not handle, so only
                                // frame line, marker, line-style and transparency ids change it.
                                SetLineFormatProperty(nGraphAttribute, gAttrVal, evrelorLineFormat);
                                // This look-up, or append, of the line-series format runs for
                                // every data-series attribute, so LineSeriesFormat can gain an
                                // entry even when the attribute turns out not to be a marker.
                                if (seriesIndex >= _chart.LineSeriesFormat.Count)
                                {
                                    evrelorLineFormat = new EVRELORLineFormat();
                                    _chart.LineSeriesFormat.Add(evrelorLineFormat);
                                }
                                else
                                {
                                    evrelorLineFormat = _chart.LineSeriesFormat[seriesIndex];
                                }
                                // Marker shape is stored on the line-series format as well as on
                                // the border format above, so a line chart and a bordered series
                                // both pick up the same marker.
                                if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_MARKER_STYLE ||
                                    nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_MARKER_STYLE_EX)
                                    SetLineFormatProperty(nGraphAttribute, gAttrVal, evrelorLineFormat);

                                // Stores the same-colour-as-frame-line setting as the series'
                                // IsColorTransparent flag, true only for the exact string "true".
                                // New series are appended with this flag already set.
                                if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_USE_SAME_COLOR_AS_FRAME_LINE)
                                {
                                    if (seriesIndex >= _chart.Series.Count)
                                    {
                                        evrelorSeriesFormat = new EVRELORSeriesFormat();
                                        evrelorSeriesFormat.IsColorTransparent = (gAttrVal == "true") ? true : false;
                                        _chart.Series.Add(evrelorSeriesFormat);
                                    }
                                    else
                                        _chart.Series[seriesIndex].IsColorTransparent = (gAttrVal == "true") ? true : false;
                                }

                                // Pattern and fill for a series share one block. The pattern
                                // format is created on demand, so a fill colour without a pattern
                                // type still produces one.
                                if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE ||
                                    nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR)
                                {
                                    if (seriesIndex >= _chart.Series.Count)
                                    {
                                        evrelorSeriesFormat = new EVRELORSeriesFormat();
                                        evrelorSeriesFormat.PatternFormat = new EVRELORPatternFormat();
                                        if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE)
                                            evrelorSeriesFormat.PatternFormat.SetPatternType(gAttrVal);
                                        else
                                            evrelorSeriesFormat.PatternFormat.BackColor = 
                                                Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        _chart.Series.Add(evrelorSeriesFormat);
                                    }
                                    else
                                    {
                                        // An existing series may have been created by another
                                        // attribute without a pattern format, so one is created
                                        // here before SetPatternType or BackColor is used.
                                        if(_chart.Series[seriesIndex].PatternFormat ==null)
                                            _chart.Series[seriesIndex].PatternFormat = new EVRELORPatternFormat();

                                        if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE)
                                            _chart.Series[seriesIndex].PatternFormat.SetPatternType(gAttrVal);
                                        else
                                            _chart.Series[seriesIndex].PatternFormat.BackColor =
                                                Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                    }
                                }

                                // The highlight style is stored as a raw integer. Convert.ToInt32
                                // turns a null into 0 and throws on an empty or non-numeric
                                // string, which skips the node.
                                if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_HIGHLIGHT_STYLE)
                                {
                                    if (seriesIndex >= _chart.Series.Count)
                                    {
                                        evrelorSeriesFormat = new EVRELORSeriesFormat();
                                        evrelorSeriesFormat.EmphasisType = Convert.ToInt32(gAttrVal);
                                        _chart.Series.Add(evrelorSeriesFormat);
                                    }
                                    else
                                        _chart.Series[seriesIndex].EmphasisType = Convert.ToInt32(gAttrVal);
                                }

                                // A gradient-valued PATTERN_TYPE_EX gives the series a fresh
                                // gradient format, replacing any earlier one. Any other value
                                // changes nothing.
                                if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE_EX)
                                {
                                    if (gAttrVal == ((int)EnumEVRELORPatternType.PATTERN_TYPE_GRADIENT_VAL).ToString())
                                    {
                                        if (seriesIndex >= _chart.Series.Count)
                                        {
                                            evrelorSeriesFormat = new EVRELORSeriesFormat();
                                            _chart.Series.Add(evrelorSeriesFormat);
                                        }                                        
                                        // Assigned through the indexer after the optional append,
                                        // so it relies on seriesIndex naming an existing entry.
                                        // When an append put the entry at a lower position, the
                                        // indexer throws and the node is logged and skipped.
                                        _chart.Series[seriesIndex].GradientFormat = new EVRELORGradientFormat();
                                    }
                                }

                                if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRADIENT_TYPE)
                                {
                                    // Indexes Series directly, without the append step, so a
                                    // gradient-type node for a series not yet in the list throws
                                    // and is logged. The gradient string is applied only when an
                                    // earlier gradient PATTERN_TYPE_EX node created the format.
                                    if (_chart.Series[seriesIndex].GradientFormat != null)
                                        DefineGradientInfo(_chart.Series[seriesIndex].GradientFormat, gAttrVal);
                                }

                                break;

                            // Value-label attributes for one series go into
                            // evrelorSeriesFormat.DataLabel. The series is created if needed, then
                            // the label properties and the label font are set from the same
                            // attribute.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_DATA_SERIES_VALUE_LABEL:
                                gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                seriesIndex = Int32.Parse(gAttributestr, ci);

                                if (seriesIndex >= _chart.Series.Count)
                                {
                                    evrelorSeriesFormat = new EVRELORSeriesFormat();
                                    _chart.Series.Add(evrelorSeriesFormat);
                                }
                                else
                                    evrelorSeriesFormat = _chart.Series[seriesIndex];

                                SetLabelProperty(nGraphAttribute, gAttrVal, evrelorSeriesFormat.DataLabel);
                                SetFont(nGraphAttribute, gAttrVal, evrelorSeriesFormat.DataLabel.LabelFont);
                                break;

                            // Name-label attributes go into evrelorSeriesFormat.ValueLabel, by the
                            // same append-or-update rule as the value-label case above.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_DATA_SERIES_NAME_LABEL:
                                gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                seriesIndex = Int32.Parse(gAttributestr, ci);

                                if (seriesIndex >= _chart.Series.Count)
                                {
                                    evrelorSeriesFormat = new EVRELORSeriesFormat();
                                    _chart.Series.Add(evrelorSeriesFormat);
                                }
                                else
                                    evrelorSeriesFormat = _chart.Series[seriesIndex];

                                SetLabelProperty(nGraphAttribute, gAttrVal, evrelorSeriesFormat.ValueLabel);
                                SetFont(nGraphAttribute, gAttrVal, evrelorSeriesFormat.ValueLabel.LabelFont);
                                break;

                            // Legend label: pattern type and fill colour go to
                            // LegendTextPatternFormat, created on demand, and every other
                            // attribute goes to SetFont for LegendMarkerFont, which ignores
                            // non-font ids.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_LEGEND_LABEL:
                                if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE ||
                                    nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR)
                                {
                                    if (_chart.LegendTextPatternFormat == null)
                                        _chart.LegendTextPatternFormat = new EVRELORPatternFormat();

                                    if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE)
                                        _chart.LegendTextPatternFormat.SetPatternType(gAttrVal);
                                    else
                                        _chart.LegendTextPatternFormat.BackColor =
                                            Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                                else
                                    SetFont(nGraphAttribute, gAttrVal, _chart.LegendMarkerFont);
                                break;

                            // Data labels: rotation through GetLabelsRotation, pattern and fill
                            // through DateLabelsPatternFormat created on demand, and everything
                            // else to SetFont for DataLabelFont.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_DATA_LABEL:
                                if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL_ROTATION)
                                    _chart.DataLabelsRotation = GetLabelsRotation(gAttrVal);
                                else if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE ||
                                        nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR)
                                {
                                    if (_chart.DateLabelsPatternFormat == null)
                                        _chart.DateLabelsPatternFormat = new EVRELORPatternFormat();

                                    if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE)
                                        _chart.DateLabelsPatternFormat.SetPatternType(gAttrVal);
                                    else
                                        _chart.DateLabelsPatternFormat.BackColor =
                                            Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                                else
                                    SetFont(nGraphAttribute, gAttrVal, _chart.DataLabelFont);
                                break;
                            // Category axis labels: rotation, bounding box ("0" off, anything else
                            // on), pattern and fill in CategoryAxisPatternFormat, and every other
                            // attribute to SetFont for CategoryAxisFont.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_CATEGORY_AXIS_LABEL:
                                if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL_ROTATION)
                                    _chart.CategoryAxisLabelRotation = GetLabelsRotation(gAttrVal);
                                else if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BOUNDING_BOX)
                                {
                                    if (gAttrVal == "0")
                                    {
                                        _chart.HasCategoryAxisLabelsBoundingBox = false;
                                    }
                                    else
                                    {
                                        _chart.HasCategoryAxisLabelsBoundingBox = true;
                                    }
                                }
                                else if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE ||
                                        nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR)
                                {
                                    if (_chart.CategoryAxisPatternFormat == null)
                                        _chart.CategoryAxisPatternFormat = new EVRELORPatternFormat();

                                    if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE)
                                        _chart.CategoryAxisPatternFormat.SetPatternType(gAttrVal);
                                    else
                                        _chart.CategoryAxisPatternFormat.BackColor =
                                            Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                                else
                                    SetFont(nGraphAttribute, gAttrVal, _chart.CategoryAxisFont);
                                break;

                            // The value-axis label of AXIS3 takes only rotation and font, both
                            // stored on the ValueX axis properties.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_VALUE_AXIS_LABEL_AXIS3:
                                if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL_ROTATION)
                                    _chart.ValueXAxisLabelRotation = GetLabelsRotation(gAttrVal);
                                else
                                    SetFont(nGraphAttribute, gAttrVal, _chart.ValueXAxisFont);
                                break;

                            // AXIS1 labels go to the Primary axis with the same four-way split as
                            // the category axis labels: rotation, bounding box, pattern or fill,
                            // and font.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS1_LABEL:
                                if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL_ROTATION)
                                    _chart.PrimaryAxisLabelRotation = GetLabelsRotation(gAttrVal);
                                else if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BOUNDING_BOX)
                                {
                                    if (gAttrVal == "0")
                                    {
                                        _chart.HasPrimaryAxisLabelsBoundingBox = false;
                                    }
                                    else
                                    {
                                        _chart.HasPrimaryAxisLabelsBoundingBox = true;
                                    }
                                }
                                else if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE ||
                                        nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR)
                                {
                                    if (_chart.PrimaryAxisPatternFormat == null)
                                        _chart.PrimaryAxisPatternFormat = new EVRELORPatternFormat();

                                    if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE)
                                        _chart.PrimaryAxisPatternFormat.SetPatternType(gAttrVal);
                                    else
                                        _chart.PrimaryAxisPatternFormat.BackColor =
                                            Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                                else
                                    SetFont(nGraphAttribute, gAttrVal, _chart.PrimaryAxisFont);
                                break;

                            // AXIS3_LABEL_AXIS2 labels go to the Secondary axis with the same
                            // four-way split.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS3_LABEL_AXIS2:
                                if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL_ROTATION)
                                    _chart.SecondaryAxisLabelRotation = GetLabelsRotation(gAttrVal);
                                else if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BOUNDING_BOX)
                                {
                                    if (gAttrVal == "0")
                                    {
                                        _chart.HasSecondaryAxisLabelsBoundingBox = false;
                                    }
                                    else
                                    {
                                        _chart.HasSecondaryAxisLabelsBoundingBox = true;
                                    }
                                }
                                else if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE ||
                                        nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR)
                                {
                                    if (_chart.SecondaryAxisPatternFormat == null)
                                        _chart.SecondaryAxisPatternFormat = new EVRELORPatternFormat();

                                    if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE)
                                        _chart.SecondaryAxisPatternFormat.SetPatternType(gAttrVal);
                                    else
                                        _chart.SecondaryAxisPatternFormat.BackColor =
                                            Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                                else
                                    SetFont(nGraphAttribute, gAttrVal, _chart.SecondaryAxisFont);
                                break;

                            // These three 3D and 2D label variants only carry fonts, and each
                            // writes into the same font object as its matching axis label above,
                            // so the later node wins.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS1_LABEL_AXIS3D:
                                SetFont(nGraphAttribute, gAttrVal, _chart.PrimaryAxisFont);
                                break;

                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS3_LABEL_AXIS2D:
                                SetFont(nGraphAttribute, gAttrVal, _chart.SecondaryAxisFont);
                                break;

                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS2_LABEL_AXIS3D:
                                SetFont(nGraphAttribute, gAttrVal, _chart.CategoryAxisFont);
                                break;

                            // Series-axis labels in 3D charts: rotation, pattern or fill in
                            // SeriesAxisPatternFormat, and every other attribute to SetFont for
                            // SeriesAxisFont.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_SERIES_LABEL_AXIS3D:
                                if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL_ROTATION)
                                    _chart.SeriesAxisLabelRotation = GetLabelsRotation(gAttrVal);
                                else if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE ||
                                        nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR)
                                {
                                    if (_chart.SeriesAxisPatternFormat == null)
                                        _chart.SeriesAxisPatternFormat = new EVRELORPatternFormat();

                                    if (nGraphAttribute == (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE)
                                        _chart.SeriesAxisPatternFormat.SetPatternType(gAttrVal);
                                    else
                                        _chart.SeriesAxisPatternFormat.BackColor =
                                            Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                                else
                                    SetFont(nGraphAttribute, gAttrVal, _chart.SeriesAxisFont);
                                break;

                            // Axis lines and gridlines have fixed line-format objects on the
                            // chart, so no series index is involved. Each case hands the attribute
                            // to SetLineFormatProperty, which acts only on frame line, marker,
                            // line-style and transparency ids.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS2_AXIS_LINE:
                                SetLineFormatProperty(nGraphAttribute, gAttrVal, _chart.CategoryAxisBodyLineFormat);
                                break;

                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS2_MAJOR_GRIDLINE:
                                SetLineFormatProperty(nGraphAttribute, gAttrVal, _chart.CategoryAxisMajorLineFormat);
                                break;

                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS2_MINOR_GRIDLINE:
                                SetLineFormatProperty(nGraphAttribute, gAttrVal, _chart.CategoryAxisMinorLineFormat);
                                break;

                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS3_AXIS_LINE:
                                SetLineFormatProperty(nGraphAttribute, gAttrVal, _chart.ValueXAxisBodyLineFormat);
                                break;

                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS3_MAJOR_GRIDLINE:
                                SetLineFormatProperty(nGraphAttribute, gAttrVal, _chart.ValueXAxisMajorLineFormat);
                                break;

                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS3_MINOR_GRIDLINE:
                                SetLineFormatProperty(nGraphAttribute, gAttrVal, _chart.ValueXAxisMinorLineFormat);
                                break;

                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS1_AXIS_LINE:
                                SetLineFormatProperty(nGraphAttribute, gAttrVal, _chart.PrimaryAxisBodyLineFormat);
                                break;

                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS1_MAJOR_GRIDLINE:
                                SetLineFormatProperty(nGraphAttribute, gAttrVal, _chart.PrimaryAxisMajorLineFormat);
                                break;

                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS1_MINOR_GRIDLINE:
                                SetLineFormatProperty(nGraphAttribute, gAttrVal, _chart.PrimaryAxisMinorLineFormat);
                                break;

                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS3_MAJOR_GRIDLINE_AXIS2:
                                SetLineFormatProperty(nGraphAttribute, gAttrVal, _chart.SecondaryAxisMajorLineFormat);
                                break;

                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_AXIS3_MINOR_GRIDLINE_AXIS2:
                                SetLineFormatProperty(nGraphAttribute, gAttrVal, _chart.SecondaryAxisMinorLineFormat);
                                break;

                            // The trendline label font is kept per series. A new series gets its
                            // font set before it is appended, and an existing one is updated
                            // through the indexer.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_TRENDLINE_LABEL:
                                gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                seriesIndex = Int32.Parse(gAttributestr, ci);

                                if (seriesIndex >= _chart.Series.Count)
                                {
                                    evrelorSeriesFormat = new EVRELORSeriesFormat();
                                    SetFont(nGraphAttribute, gAttrVal, evrelorSeriesFormat.TrendlineTextFont);
                                    _chart.Series.Add(evrelorSeriesFormat);
                                }
                                else
                                    SetFont(nGraphAttribute, gAttrVal, _chart.Series[seriesIndex].TrendlineTextFont);
                                break;

                            // Five trendline object ids share one handler. Each attribute goes
                            // first to SetFont on SeriesAxisFont, which acts only on font ids, and
                            // then to the per-series TrendlineLineFormat, selected by gsid with
                            // the usual append-or-update rule.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_TREND_LINE_LINE_COLOR:
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_TREND_LINE_UPPER_CONFIDENCE_BAND:
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_TREND_LINE_LOWER_CONFIDENCE_BAND:
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_TREND_LINE_ERROR_BAR:
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_TREND_LINE_SAME_AS_DATA_SERIES:
                                SetFont(nGraphAttribute, gAttrVal, _chart.SeriesAxisFont);
                                gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                seriesIndex = Int32.Parse(gAttributestr, ci);

                                if (seriesIndex >= _chart.Series.Count)
                                {
                                    evrelorSeriesFormat = new EVRELORSeriesFormat();
                                    SetLineFormatProperty(nGraphAttribute, gAttrVal, evrelorSeriesFormat.TrendlineLineFormat);
                                    _chart.Series.Add(evrelorSeriesFormat);
                                }
                                else
                                    SetLineFormatProperty(nGraphAttribute, gAttrVal, _chart.Series[seriesIndex].TrendlineLineFormat);
                                break;

                            // Chart-wide settings that are not tied to one drawn object: data
                            // label and legend switches, axis ranges and units, trendline fitting,
                            // gridline masks, 3D and pie geometry. The few that are per series
                            // read gsid inside their own case.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_GRAPH_ATTRIBUTE:
                                switch (nGraphAttribute)
                                {
                                    // Both the pie-with-lines and show-data-labels ids drive the
                                    // same HasDataLabels flag. Whichever node comes later decides
                                    // it, and only "false" turns labels off.
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PIE_WITH_LINES:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_SHOW_DATA_LABELS:
                                        if (gAttrVal == "false")
                                            _chart.HasDataLabels = false;
                                        else
                                            _chart.HasDataLabels = true;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL_POSITION:
                                        // Stored as a raw integer without validation.
                                        // Convert.ToInt32 throws on an empty or non-numeric value,
                                        // which skips the node.
                                        _chart.DataLabelsPosition = Convert.ToInt32(gAttrVal);
                                        break;
                                    
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_3DCHART_LABEL_VALUE_LABEL_NAMES_PERCENT:
                                        // The value is a bit mask. SetPieLabelsDisplay only ever
                                        // turns its three pie label flags on, so flags set by an
                                        // earlier node survive a later one.
                                        SetPieLabelsDisplay(gAttrVal);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LEGEND_FORMAT:
                                        // Only the exact "false" hides the legend, so "0" still
                                        // shows it.
                                        if (gAttrVal == "false")
                                            _chart.HasLegend = false;
                                        else
                                            _chart.HasLegend = true;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LEGEND_FRAME:
                                        // Here the test is against "0" rather than "false":
                                        // "false" turns the legend frame on.
                                        if (gAttrVal == "0")
                                            _chart.HasLegendFrame = false;
                                        else
                                            _chart.HasLegendFrame = true;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LEGEND_POSITION:
                                        // Codes 1, 2 and 3 map to right, left and bottom. Any
                                        // other number leaves LegendPosition unchanged, and a
                                        // non-numeric value throws and skips the node.
                                        switch (Int32.Parse(gAttrVal, ci))
                                        {
                                            case 1:
                                                _chart.LegendPosition = XlLegendPosition.xlLegendPositionRight;
                                                break;
                                            case 2:
                                                _chart.LegendPosition = XlLegendPosition.xlLegendPositionLeft;
                                                break;
                                            case 3:
                                                _chart.LegendPosition = XlLegendPosition.xlLegendPositionBottom;
                                                break;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LEGEND_COLOR:
                                        // Legend colours form a list indexed by gsid. An index at
                                        // or past the end appends the converted colour, otherwise
                                        // the entry at that index is replaced. For example, gsid 0
                                        // with "00FF00" appends 0x00FF00 = 65280, because the byte
                                        // reversal leaves that value unchanged.
                                        gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                        seriesIndex = Int32.Parse(gAttributestr, ci);
                                        if (seriesIndex >= _chart.LegendColor.Count)
                                            _chart.LegendColor.Add(Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier));
                                        else
                                            _chart.LegendColor[seriesIndex] = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_SHOW_TITLE:
                                        if (gAttrVal == "false")
                                            _chart.HasTitle = false;
                                        else
                                            _chart.HasTitle = true;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_SHOW_SUBTITLE:
                                        if (gAttrVal == "false")
                                            _chart.HasSubtitle = false;
                                        else
                                            _chart.HasSubtitle = true;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_SHOW_FOOTNOTE:
                                        if (gAttrVal == "false")
                                            _chart.HasFootnote = false;
                                        else
                                            _chart.HasFootnote = true;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AUTO_SCALE_FONT:
                                        // The test is inverted compared with the show flags: "1"
                                        // turns automatic font scaling off, and every other value,
                                        // including "0" and "true", turns it on.
                                        if (gAttrVal == "1")
                                            _chart.AutoScaleFont = false;
                                        else
                                            _chart.AutoScaleFont = true;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PIE_LEADER_LINES:
                                        if (gAttrVal == "false")
                                            _chart.PieShowLeaderLines = false;
                                        else
                                            _chart.PieShowLeaderLines = true;
                                        break;

                                    // Marks one series, chosen by gsid, as plotted on the
                                    // secondary axis when the value is exactly "true".
                                    // HasSecondaryAxisInformation is set whatever the value, so
                                    // even an all-"false" set of nodes records that the
                                    // information was present.
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_SERIES_ON_SECONDARY_AXIS:
                                        int iSecondaryAxisSeries = 0;
                                        gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                        iSecondaryAxisSeries = Int32.Parse(gAttributestr, ci);
                                        if (iSecondaryAxisSeries >= _chart.Series.Count)
                                        {
                                            evrelorSeriesFormat = new EVRELORSeriesFormat();
                                            evrelorSeriesFormat.IsOnSecondaryAxis = (gAttrVal == "true") ? true : false;
                                            _chart.Series.Add(evrelorSeriesFormat);
                                        }
                                        else
                                            _chart.Series[iSecondaryAxisSeries].IsOnSecondaryAxis = (gAttrVal == "true") ? true : false;
                                        _chart.HasSecondaryAxisInformation = true;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS1_RANGE:
                                        // Ranges arrive as "autoCode,max,min". DecideAutoScale
                                        // turns field 0 into two auto flags, then field 2 becomes
                                        // the minimum and field 1 the maximum. For "c,100,0" the
                                        // axis gets max 100 and min 0. With fewer than three
                                        // fields the indexer throws after the auto flags were
                                        // stored, and the node is skipped.
                                        String[] strAxis1RangeArray = new String[3];

                                        //split string to get constituent values
                                        strAxis1RangeArray = gAttrVal.Split(symbols);

                                        // The flags are passed by ref and are shared with the
                                        // AXIS2 and AXIS3 range cases. An unknown code keeps
                                        // whatever the previous range node left in them.
                                        DecideAutoScale(strAxis1RangeArray[0], ref bIsPrimaryAutoScale, ref bIsSecondaryAutoScale);
                                        _chart.PrimaryAxisMaxScaleAuto = bIsPrimaryAutoScale;
                                        _chart.PrimaryAxisMinScaleAuto = bIsSecondaryAutoScale;
                                        _chart.PrimaryAxisMinScale = Double.Parse(strAxis1RangeArray[2], ci);
                                        _chart.PrimaryAxisMaxScale = Double.Parse(strAxis1RangeArray[1], ci);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS1_MAJOR_UNIT:
                                        // Major units arrive as "autoCode,unit". For "0,25" the
                                        // unit is 25 and automatic, for "1,25" it is 25 and fixed,
                                        // and any other code counts as automatic. The unit is
                                        // stored even when automatic.
                                        String[] strAxis1MajorUnitArray = gAttrVal.Split(symbols);
                                        _chart.PrimaryAxisMajorUnitAuto = DecideIsAuto(strAxis1MajorUnitArray[0]);
                                        _chart.PrimaryAxisMajorUnit = Double.Parse(strAxis1MajorUnitArray[1], ci);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS1_LOG_SCALE:
                                        // Only the exact "true" selects a logarithmic scale, and
                                        // every other value resets it to linear.
                                        if (gAttrVal == "true")
                                            _chart.PrimaryAxisScaleType = XlScaleType.xlScaleLogarithmic;
                                        else
                                            _chart.PrimaryAxisScaleType = XlScaleType.xlScaleLinear;
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS1_REVERSE:
                                        if (gAttrVal == "true")
                                            _chart.PrimaryAxisReversePlotOrder = true;
                                        else
                                            _chart.PrimaryAxisReversePlotOrder = false;
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS1_SHOW_TITLE_OF_AXIS:
                                        if (gAttrVal == "true")
                                            _chart.HasPrimaryAxisTitle = true;
                                        else
                                            _chart.HasPrimaryAxisTitle = false;
                                        break;
                                    // AXIS3 values go to the Secondary axis properties, using the
                                    // same "autoCode,max,min" layout and the same shared auto
                                    // flags as AXIS1.
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS3_RANGE:
                                        String[] strAxis2RangeArray;

                                        strAxis2RangeArray = new String[3];
                                        //split string to get constituent values
                                        strAxis2RangeArray = gAttrVal.Split(symbols);

                                        DecideAutoScale(strAxis2RangeArray[0], ref bIsPrimaryAutoScale, ref bIsSecondaryAutoScale);
                                        _chart.SecondaryAxisMaxScaleAuto = bIsPrimaryAutoScale;
                                        _chart.SecondaryAxisMinScaleAuto = bIsSecondaryAutoScale;
                                        _chart.SecondaryAxisMinScale = Double.Parse(strAxis2RangeArray[2], ci);
                                        _chart.SecondaryAxisMaxScale = Double.Parse(strAxis2RangeArray[1], ci);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS3_MAJOR_UNIT:
                                        String[] strAxis3MajorUnitArray = gAttrVal.Split(symbols);
                                        _chart.SecondaryAxisMajorUnitAuto = DecideIsAuto(strAxis3MajorUnitArray[0]);
                                        _chart.SecondaryAxisMajorUnit = Double.Parse(strAxis3MajorUnitArray[1], ci);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS3_LOG_SCALE:
                                        if (gAttrVal == "true")
                                            _chart.SecondaryAxisScaleType = XlScaleType.xlScaleLogarithmic;
                                        else
                                            _chart.SecondaryAxisScaleType = XlScaleType.xlScaleLinear;
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS3_REVERSE:
                                        if (gAttrVal == "true")
                                            _chart.SecondaryAxisReversePlotOrder = true;
                                        else
                                            _chart.SecondaryAxisReversePlotOrder = false;
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS3_SHOW_TITLE_OF_AXIS:
                                        if (gAttrVal == "true")
                                            _chart.HasSecondaryAxisTitle = true;
                                        else
                                            _chart.HasSecondaryAxisTitle = false;
                                        break;

                                    // AXIS2 values go to the ValueX axis properties. Unlike AXIS1
                                    // and AXIS3, the maximum is parsed before the minimum, so a
                                    // two-field value still sets the maximum before field 2
                                    // throws.
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS2_RANGE:
                                        String[] strAxis3RangeArray = new String[3];

                                        strAxis3RangeArray = gAttrVal.Split(symbols);

                                        DecideAutoScale(strAxis3RangeArray[0], ref bIsPrimaryAutoScale, ref bIsSecondaryAutoScale);
                                        _chart.ValueXAxisMaxScaleAuto = bIsPrimaryAutoScale;
                                        _chart.ValueXAxisMinScaleAuto = bIsSecondaryAutoScale;
                                        _chart.ValueXAxisMaxScale = Double.Parse(strAxis3RangeArray[1], ci);
                                        _chart.ValueXAxisMinScale = Double.Parse(strAxis3RangeArray[2], ci);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS2_MAJOR_UNIT:
                                        String[] strAxis2MajorUnitArray = gAttrVal.Split(symbols);
                                        _chart.ValueXAxisMajorUnitAuto = DecideIsAuto(strAxis2MajorUnitArray[0]);
                                        _chart.ValueXAxisMajorUnit = Double.Parse(strAxis2MajorUnitArray[1], ci);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS2_LOG_SCALE:
                                        if (gAttrVal == "true")
                                            _chart.ValueXAxisScaleType = XlScaleType.xlScaleLogarithmic;
                                        else
                                            _chart.ValueXAxisScaleType = XlScaleType.xlScaleLinear;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS2_REVERSE:
                                        if (gAttrVal == "true")
                                            _chart.ValueXAxisReversePlotOrder = true;
                                        else
                                            _chart.ValueXAxisReversePlotOrder = false;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_AXIS2_SHOW_TITLE_OF_AXIS:
                                        if (gAttrVal == "true")
                                            _chart.HasValueXAxisTitle = true;
                                        else
                                            _chart.HasValueXAxisTitle = false;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_VALUE_FITTING_TYPE_EXPONENTIAL:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_VALUE_FITTING_TYPE_POLYNOMIAL:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_VALUE_FITTING_TYPE_LINEAR:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_VALUE_FITTING_TYPE_LOGARITHMIC:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_VALUE_FITTING_TYPE_MOVING_AVERAGE:
                                        // Each fitting type has its own attribute id, and only a
                                        // "true" value selects it. A "false" node leaves the
                                        // series' current trendline type alone, so the last "true"
                                        // type in document order is the one kept.
                                        if (gAttrVal == "true")
                                        {
                                            switch (nGraphAttribute)
                                            {
                                                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_VALUE_FITTING_TYPE_EXPONENTIAL:
                                                    enumTrendlineType = EnumEVRELORTrendlineType.TRENDLINE_TYPE_EXPONENTIAL;
                                                    break;
                                                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_VALUE_FITTING_TYPE_POLYNOMIAL:
                                                    enumTrendlineType = EnumEVRELORTrendlineType.TRENDLINE_TYPE_POLYNOMIAL;
                                                    break;
                                                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_VALUE_FITTING_TYPE_LINEAR:
                                                    enumTrendlineType = EnumEVRELORTrendlineType.TRENDLINE_TYPE_LINEAR;
                                                    break;
                                                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_VALUE_FITTING_TYPE_LOGARITHMIC:
                                                    enumTrendlineType = EnumEVRELORTrendlineType.TRENDLINE_TYPE_LOGARITHMIC;
                                                    break;
                                                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_VALUE_FITTING_TYPE_MOVING_AVERAGE:
                                                    enumTrendlineType = EnumEVRELORTrendlineType.TRENDLINE_TYPE_MOVING_AVERAGE;
                                                    break;
                                            }

                                            // gsid is read only after the type is known, and the
                                            // type is stored on the series by the usual
                                            // append-or-update rule.
                                            gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                            seriesIndex = Int32.Parse(gAttributestr, ci);

                                            if (seriesIndex >= _chart.Series.Count)
                                            {
                                                evrelorSeriesFormat = new EVRELORSeriesFormat();
                                                evrelorSeriesFormat.TrendlineType = enumTrendlineType;
                                                _chart.Series.Add(evrelorSeriesFormat);
                                            }
                                            else
                                                _chart.Series[seriesIndex].TrendlineType = enumTrendlineType;
                                        }
                                        break;

                                    // The polynomial order is stored per series as given, without
                                    // range checks. gsid is required here.
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_VALUE_FITTING_ORDER:
                                        gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                        seriesIndex = Int32.Parse(gAttributestr, ci);

                                        if (seriesIndex >= _chart.Series.Count)
                                        {
                                            evrelorSeriesFormat = new EVRELORSeriesFormat();
                                            evrelorSeriesFormat.TrendlineOrder = Int32.Parse(gAttrVal, ci);
                                            _chart.Series.Add(evrelorSeriesFormat);
                                        }
                                        else
                                            _chart.Series[seriesIndex].TrendlineOrder = Int32.Parse(gAttrVal, ci);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_VALUE_FITTING_SAMPLE_POINT:
                                        gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);

                                        // This is the only trendline attribute where gsid is
                                        // optional: an absent or empty gsid applies the
                                        // moving-average period to series 0.
                                        if (gAttributestr != null && gAttributestr.Length > 0)
                                            seriesIndex = Int32.Parse(gAttributestr, ci);
                                        else
                                            seriesIndex = 0;

                                        if (seriesIndex >= _chart.Series.Count)
                                        {
                                            evrelorSeriesFormat = new EVRELORSeriesFormat();
                                            evrelorSeriesFormat.TrendlinePeriod = Int32.Parse(gAttrVal, ci);
                                            _chart.Series.Add(evrelorSeriesFormat);
                                        }
                                        else
                                            _chart.Series[seriesIndex].TrendlinePeriod = Int32.Parse(gAttrVal, ci);
                                            break;

                                    // Same colour as the data series, stored per series as true
                                    // only for the exact "true".
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_SAME_AS_DATA_SERIES:
                                        gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                        seriesIndex = Int32.Parse(gAttributestr, ci);

                                        if (seriesIndex >= _chart.Series.Count)
                                        {
                                            evrelorSeriesFormat = new EVRELORSeriesFormat();
                                            evrelorSeriesFormat.TrendlineSameColorAsSeries = (gAttrVal == "true") ? true : false;
                                            _chart.Series.Add(evrelorSeriesFormat);
                                        }
                                        else
                                            _chart.Series[seriesIndex].TrendlineSameColorAsSeries = (gAttrVal == "true") ? true : false;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_SHOW_COEFFICIENT:
                                        gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                        seriesIndex = Int32.Parse(gAttributestr, ci);

                                        if (seriesIndex >= _chart.Series.Count)
                                        {
                                            evrelorSeriesFormat = new EVRELORSeriesFormat();
                                            evrelorSeriesFormat.TrendlineShowCoefficient = (gAttrVal == "true") ? true : false;
                                            _chart.Series.Add(evrelorSeriesFormat);
                                        }
                                        else
                                            _chart.Series[seriesIndex].TrendlineShowCoefficient = (gAttrVal == "true") ? true : false;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREND_LINE_SHOW_RELATIONSHIP:
                                        gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                        seriesIndex = Int32.Parse(gAttributestr, ci);

                                        if (seriesIndex >= _chart.Series.Count)
                                        {
                                            evrelorSeriesFormat = new EVRELORSeriesFormat();
                                            evrelorSeriesFormat.TrendlineShowEquation = (gAttrVal == "true") ? true : false;
                                            _chart.Series.Add(evrelorSeriesFormat);
                                        }
                                        else
                                            _chart.Series[seriesIndex].TrendlineShowEquation = (gAttrVal == "true") ? true : false;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_CATEGORY_SCALE_TICK_FREQ:
                                        // Values below 1 are raised to 1, so "0" or "-3" both give
                                        // a tick every category, and "4" stays 4.
                                        _chart.CategoryScaleFreq = Int32.Parse(gAttrVal, ci);
                                        if (_chart.CategoryScaleFreq < 1)
                                            _chart.CategoryScaleFreq = 1;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRIDLINE_FORMAT_CATEGORY_AXIS:
                                        // The four gridline attributes share one bit-mask decoder
                                        // and differ only in which axis object receives the flags.
                                        SetGridLineProperties(gAttrVal, _chart.CategoryGridline);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRIDLINE_FORMAT_VALUE_AXIS2:
                                        SetGridLineProperties(gAttrVal, _chart.ValueXGridline);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRIDLINE_FORMAT_VALUE_AXIS1:
                                        SetGridLineProperties(gAttrVal, _chart.PrimaryGridline);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRIDLINE_FORMAT_VALUE_AXIS3:
                                        SetGridLineProperties(gAttrVal, _chart.SecondaryGridline);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LINE_STYLE:
                                        // With a gsid the style goes to that series' line format,
                                        // and SetLineFormatProperty then also copies its flags to
                                        // the chart-wide ones. Without a gsid only the chart-wide
                                        // LineShowLines and LineShowMarkers change.
                                        gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                        if (!string.IsNullOrEmpty(gAttributestr))
                                        {
                                            seriesIndex = Int32.Parse(gAttributestr, ci);
                                            if (seriesIndex >= _chart.LineSeriesFormat.Count)
                                            {
                                                evrelorLineFormat = new EVRELORLineFormat();
                                                _chart.LineSeriesFormat.Add(evrelorLineFormat);
                                            }
                                            else
                                            {
                                                evrelorLineFormat = _chart.LineSeriesFormat[seriesIndex];
                                            }                                            
                                            SetLineFormatProperty(nGraphAttribute, gAttrVal, evrelorLineFormat);
                                        }
                                        else
                                        {
                                            // "1" is markers only, "2" lines only and "3" both.
                                            // Any other value leaves both chart-wide flags as they
                                            // were.
                                            if (gAttrVal == "1")
                                            {
                                                _chart.LineShowLines = false;
                                                _chart.LineShowMarkers = true;
                                            }
                                            else if (gAttrVal == "2")
                                            {
                                                _chart.LineShowLines = true;
                                                _chart.LineShowMarkers = false;
                                            }
                                            else if (gAttrVal == "3")
                                            {
                                                _chart.LineShowLines = true;
                                                _chart.LineShowMarkers = true;
                                            }
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_MARKER_STYLE:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_MARKER_STYLE_EX: //'could be certain format for new line graphs
                                        // Chart-wide marker shape. Per-series marker nodes handled
                                        // in SetLineFormatProperty write the same MarkerStyle
                                        // field, so the last marker node in document order sets
                                        // it.
                                        _chart.MarkerStyle = GetMarkerShape(gAttrVal);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_DEPTH_PROPERTY:
                                        // "0" means a flat chart and every other string, including
                                        // an empty one, means 3D. HasDepth is kept equal to Is3D
                                        // after either branch.
                                        switch (gAttrVal)
                                        {
                                            case "0":
                                                _chart.Is3D = false;
                                                break;
                                            default:
                                                _chart.Is3D = true;
                                                break;
                                        }
                                        _chart.HasDepth = _chart.Is3D;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_VIEW_ANGLE:
                                        // The view angle is recognised and deliberately consumed
                                        // here, so it cannot reach any other handler.
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_CHART_ROTATION:
                                        // Rotation and depth of 3D charts are stored as given
                                        // integers, without range checks.
                                        _chart.Chart3DDirection = Int32.Parse(gAttrVal,ci);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_CHART_DEPTH:
                                        _chart.Chart3DDepth = Int32.Parse(gAttrVal, ci);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_SHOW_SIGNS_ON_LINE:
                                        // Turns on series data labels whatever the value. Each
                                        // series' ShowLabel is true only for the exact "true", so
                                        // a node with "false" still enables the chart-level flag
                                        // while hiding that one series' labels.
                                        _chart.HasSeriesDataLabels = true;
                                        int iDataLabel = 0;
                                        gAttributestr = gpNavigator.GetAttribute("gsid", string.Empty);
                                        iDataLabel = Int32.Parse(gAttributestr,ci);
                                        if (iDataLabel >= _chart.Series.Count)
                                        {
                                            evrelorSeriesFormat = new EVRELORSeriesFormat();
                                            evrelorSeriesFormat.ShowLabel = (gAttrVal == "true") ? true : false;
                                            _chart.Series.Add(evrelorSeriesFormat);
                                        }
                                        else
                                            _chart.Series[iDataLabel].ShowLabel = (gAttrVal == "true") ? true : false;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PIE_HEIGHT_PERCENT:
                                        // The pie height is stored as a plain integer percentage,
                                        // without range checks.
                                        _chart.PieHeightPercent = Int32.Parse(gAttrVal,ci);
                                        break;

                                    // Grow/shrink size of outer ring in doughnut only
                                    // Pie explosion in all other pie charts:
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PIE_FIRST_RING_SIZE_PERCENT:
                                        // No elevation for values <= 0.
                                        if (Int32.Parse(gAttrVal,ci) > 0)
                                            _chart.PieExplosion = Int32.Parse(gAttrVal,ci);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_3D_CHART_PIE_POSITION:
                                        // The elevation is stored as 80 minus the incoming value,
                                        // with no clamping. For example 0 gives 80, 30 gives 50
                                        // and 100 gives -20.
                                        int nPieElevation = Int32.Parse(gAttrVal,ci);

                                        nPieElevation *= -1;
                                        nPieElevation += 80;
                                        _chart.PieElevation = nPieElevation;
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PIE_TILT:
                                        // Tilt is on only for the exact "true".
                                        _chart.PieShowTilt = (gAttrVal == "true")?true:false;
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_3DCHART_VALUE_LABEL_POSITION:
                                        // Codes "0" and "6" place pie values at the inside end,
                                        // and every other string, including an empty one, places
                                        // them at the outside end. The label position below uses
                                        // the same rule.
                                        _chart.PieValuePosition = (XlDataLabelPosition)((gAttrVal == "0" || gAttrVal == "6") ? XlDataLabelPosition.xlLabelPositionInsideEnd : XlDataLabelPosition.xlLabelPositionOutsideEnd);
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_3DCHART_LABEL_POSITION:
                                        _chart.PieDataLabelPosition = (XlDataLabelPosition)((gAttrVal == "0" || gAttrVal == "6") ? XlDataLabelPosition.xlLabelPositionInsideEnd : XlDataLabelPosition.xlLabelPositionOutsideEnd);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PIE_ROTATION:
                                        // Converts the incoming angle to a value congruent to 90
                                        // minus the angle modulo 360. 0 gives 90, 90 gives 0, 180
                                        // gives 270 and 359 gives 91, so inputs from 0 to 359 stay
                                        // within 0 to 359.
                                        int nPieRotation = Int32.Parse(gAttrVal,ci);

                                        if (nPieRotation <= 90)
                                            _chart.PieRotation = 90 - nPieRotation;
                                        else
                                            _chart.PieRotation = 450 - nPieRotation;
                                        break;
                                }
                                break;

                            // Plot area: transparency flags, background, pattern, fill, frame line
                            // colour, pattern and width, and gradient, each stored on its own
                            // PlotArea property.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_PLOT_AREA:
                                switch (nGraphAttribute)
                                {
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TRANSPARENT_BACKGROUND_COLOR:
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasPlotAreaTransparentBackgroundColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasPlotAreaTransparentBackgroundColor = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREAT_FRAME_LINE_COLOR_AS_TRANSPARENT:
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasPlotAreaTransparentFrameLineColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasPlotAreaTransparentFrameLineColor = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BACKGROUND_COLOR:
                                        _chart.PlotAreaBackgroundColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE:
                                        if (gAttrVal != "0")
                                        {
                                            // Unlike the other objects, a non-zero pattern type
                                            // here always replaces the plot area pattern format
                                            // with a new one. A fill colour read from an earlier
                                            // node is therefore lost, and the fill must come after
                                            // the pattern type to be kept.
                                            _chart.PlotAreaPatternFormat = new EVRELORPatternFormat();
                                            _chart.PlotAreaPatternFormat.SetPatternType(gAttrVal);
                                        }
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR:
                                        if (_chart.PlotAreaPatternFormat == null)
                                            _chart.PlotAreaPatternFormat = new EVRELORPatternFormat();
                                        _chart.PlotAreaPatternFormat.BackColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_COLOR:
                                        _chart.PlotAreaFrameLineColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_PATTERN:
                                        _chart.PlotAreaFrameLinePattern = GetLinePattern(Int32.Parse(gAttrVal, ci));
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_WIDTH:
                                        _chart.PlotAreaFrameLineWeight = GetFrameLineBorderWeight(Int32.Parse(gAttrVal, ci));
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE_EX:
                                        if (gAttrVal == ((int)EnumEVRELORPatternType.PATTERN_TYPE_GRADIENT_VAL).ToString())
                                            _chart.PlotAreaGradientFormat = new EVRELORGradientFormat();
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRADIENT_TYPE:
                                        if (_chart.PlotAreaGradientFormat != null)
                                            DefineGradientInfo(_chart.PlotAreaGradientFormat,gAttrVal);
                                        break;
                                }
                                break;

                            // Chart area: the same attribute set as the plot area, except that an
                            // existing pattern format is reused rather than replaced when the
                            // pattern type arrives.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_CHART_AREA:
                                switch (nGraphAttribute)
                                {
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TRANSPARENT_BACKGROUND_COLOR:
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasChartAreaTransparentBackgroundColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasChartAreaTransparentBackgroundColor = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREAT_FRAME_LINE_COLOR_AS_TRANSPARENT:
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasChartAreaTransparentFrameLineColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasChartAreaTransparentFrameLineColor = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BACKGROUND_COLOR:
                                        _chart.ChartAreaBackgroundColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE_EX:
                                        if (gAttrVal == ((int)EnumEVRELORPatternType.PATTERN_TYPE_GRADIENT_VAL).ToString())
                                            _chart.ChartAreaGradientFormat = new EVRELORGradientFormat();
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRADIENT_TYPE:
                                        if (_chart.ChartAreaGradientFormat != null)
                                            DefineGradientInfo(_chart.ChartAreaGradientFormat, gAttrVal);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE:
                                        if (gAttrVal != "0")
                                        {
                                            if (_chart.ChartAreaPatternFormat == null)
                                                _chart.ChartAreaPatternFormat = new EVRELORPatternFormat();
                                            _chart.ChartAreaPatternFormat.SetPatternType(gAttrVal);
                                        }
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR:
                                        if (_chart.ChartAreaPatternFormat == null)
                                            _chart.ChartAreaPatternFormat = new EVRELORPatternFormat();
                                        _chart.ChartAreaPatternFormat.BackColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_COLOR:
                                        _chart.ChartAreaFrameLineColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_PATTERN:
                                        _chart.ChartAreaFrameLinePattern = GetLinePattern(Int32.Parse(gAttrVal, ci));
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_WIDTH:
                                        _chart.ChartAreaFrameLineWeight = GetFrameLineBorderWeight(Int32.Parse(gAttrVal, ci));
                                        break;
                                }
                                break;

                            // The floor handles transparency, background, frame line and gradient.
                            // It has no pattern or fill cases, so those attributes are ignored for
                            // this object.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_WALL_FLOOR:
                                switch (nGraphAttribute)
                                {
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TRANSPARENT_BACKGROUND_COLOR:
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasFloorTransparentBackgroundColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasFloorTransparentBackgroundColor = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREAT_FRAME_LINE_COLOR_AS_TRANSPARENT:
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasFloorTransparentFrameLineColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasFloorTransparentFrameLineColor = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BACKGROUND_COLOR:
                                        _chart.FloorBackgroundColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_COLOR:
                                        _chart.FloorFrameLineColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_PATTERN:
                                        _chart.FloorFrameLinePattern = GetLinePattern(Int32.Parse(gAttrVal, ci));
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_WIDTH:
                                        _chart.FloorFrameLineWeight = GetFrameLineBorderWeight(Int32.Parse(gAttrVal, ci));
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE_EX:
                                        if (gAttrVal == ((int)EnumEVRELORPatternType.PATTERN_TYPE_GRADIENT_VAL).ToString())
                                            _chart.FloorGradientFormat = new EVRELORGradientFormat();
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRADIENT_TYPE:
                                        if (_chart.FloorGradientFormat != null)
                                            DefineGradientInfo(_chart.FloorGradientFormat, gAttrVal);
                                        break;
                                }
                                break;

                            // The 2D wall writes to the LeftWall properties, with the same
                            // attributes as the floor and likewise no pattern or fill.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_WALL_2D:
                                switch (nGraphAttribute)
                                {
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TRANSPARENT_BACKGROUND_COLOR:
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasLeftWallTransparentBackgroundColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasLeftWallTransparentBackgroundColor = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREAT_FRAME_LINE_COLOR_AS_TRANSPARENT:
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasLeftWallTransparentFrameLineColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasLeftWallTransparentFrameLineColor = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BACKGROUND_COLOR:
                                        _chart.LeftWallBackgroundColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_COLOR:
                                        _chart.LeftWallFrameLineColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_PATTERN:
                                        _chart.LeftWallFrameLinePattern = GetLinePattern(Int32.Parse(gAttrVal, ci));
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_WIDTH:
                                        _chart.LeftWallFrameLineWeight = GetFrameLineBorderWeight(Int32.Parse(gAttrVal, ci));
                                        break;                                    
                                    
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE_EX:
                                        if (gAttrVal == ((int)EnumEVRELORPatternType.PATTERN_TYPE_GRADIENT_VAL).ToString())
                                            _chart.LeftWallGradientFormat = new EVRELORGradientFormat();
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRADIENT_TYPE:
                                        if (_chart.LeftWallGradientFormat != null)
                                            DefineGradientInfo(_chart.LeftWallGradientFormat, gAttrVal);
                                        break;
                                }
                                break;

                            // The legend area combines the full set: transparency, background,
                            // pattern, fill, frame line and gradient, with the pattern format
                            // reused once created.
                            case (int)EnumEVRELORChartObject.EVRELOR_CHART_OBJECT_ID_LEGEND_AREA:
                                switch (nGraphAttribute)
                                {
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TRANSPARENT_BACKGROUND_COLOR:
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasLegendTransparentBackgroundColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasLegendTransparentBackgroundColor = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREAT_FRAME_LINE_COLOR_AS_TRANSPARENT:
                                        if (gAttrVal == "false")
                                        {
                                            _chart.HasLegendTransparentFrameLineColor = false;
                                        }
                                        else
                                        {
                                            _chart.HasLegendTransparentFrameLineColor = true;
                                        }
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BACKGROUND_COLOR:
                                        _chart.LegendBackgroundColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE:
                                        if (gAttrVal != "0")
                                        {
                                            if (_chart.LegendAreaPatternFormat == null)
                                                _chart.LegendAreaPatternFormat = new EVRELORPatternFormat();
                                            _chart.LegendAreaPatternFormat.SetPatternType(gAttrVal);
                                        }
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR:
                                        if (_chart.LegendAreaPatternFormat == null)
                                            _chart.LegendAreaPatternFormat = new EVRELORPatternFormat();
                                        _chart.LegendAreaPatternFormat.BackColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;

                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_COLOR:
                                        _chart.LegendFrameLineColor = Int32.Parse(ConvertToExcelColor(gAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_PATTERN:
                                        _chart.LegendFrameLinePattern = GetLinePattern(Int32.Parse(gAttrVal, ci));
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_WIDTH:
                                        _chart.LegendFrameLineWeight = GetFrameLineBorderWeight(Int32.Parse(gAttrVal, ci));
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE_EX:
                                        if (gAttrVal == ((int)EnumEVRELORPatternType.PATTERN_TYPE_GRADIENT_VAL).ToString())
                                            _chart.LegendAreaGradientFormat = new EVRELORGradientFormat();
                                        break;
                                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRADIENT_TYPE:
                                        if (_chart.LegendAreaGradientFormat != null)
                                            DefineGradientInfo(_chart.LegendAreaGradientFormat, gAttrVal);
                                        break;
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The ids are the ones parsed for the failing node, or the values left
                        // from an earlier node if goid or gaid could not be parsed.
                        Logger.WriteLogEntry("Display", "Error", "BelraBex.DataHelpers.EVRELORChartXMLHelper.ReadChartPropertiesFromXML", _instanceGuid,
                            "Error occurred processing GOID: " + nGraphObjectId + " GAID: " + nGraphAttribute + " " + ex.Message);
                    }
                    // A running count of visited gp nodes, incremented after the per-node catch so
                    // failing nodes are counted too.
                    ++nIndex;
                } //while
            }
            catch (Exception ex)
            {
                // Reached only for errors outside the per-node try, such as a missing gat, git or
                // ist. Chart properties read before the failure stay set and the rest keep their
                // defaults.
                Logger.WriteLogEntry("Display", "Error", "BelraBex.DataHelpers.EVRELORChartXMLHelper.ReadChartPropertiesFromXML", _instanceGuid,
                    ex.Message);
            }
        }

        /// <summary>
        /// Applies one line-related attribute to a line format: marker shape, line style,
        /// transparency, and frame line colour, pattern or width. Other attribute ids pass through
        /// without effect, which lets callers forward every attribute here. Marker and line-style
        /// values are also copied to the chart-wide fields. Parse errors are logged here and not
        /// rethrown.
        /// </summary>
        private void SetLineFormatProperty(int graphAttribute, string graphAttributeValue, EVRELORLineFormat lineFormat)
        {
            try
            {
                switch (graphAttribute)
                {
                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_MARKER_STYLE: //markers are of different shapes: unknown? this can be of different shapes
                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_MARKER_STYLE_EX:
                        lineFormat.MarkerStyle = GetMarkerShape(graphAttributeValue);
                        // The chart-wide marker follows the most recent marker attribute seen for
                        // any series or label, so with several series it holds the last one's
                        // shape.
                        _chart.MarkerStyle = lineFormat.MarkerStyle;
                        break;

                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LINE_STYLE:
                        // The codes match the chart-wide LINE_STYLE case: "1" markers only, "2"
                        // lines only, "3" both. Other values leave this format's flags unchanged.
                        if (graphAttributeValue == "1")
                        {
                            lineFormat.ShowLines = false;
                            lineFormat.ShowMarkers = true;
                        }
                        else if (graphAttributeValue == "2")
                        {
                            lineFormat.ShowLines = true;
                            lineFormat.ShowMarkers = false;
                        }
                        else if (graphAttributeValue == "3")
                        {
                            lineFormat.ShowLines = true;
                            lineFormat.ShowMarkers = true;
                        }
                        // Copied even when the value was not 1, 2 or 3, so an unknown code still
                        // pushes this format's current flags up to the chart.
                        _chart.LineShowLines = lineFormat.ShowLines;
                        _chart.LineShowMarkers = lineFormat.ShowMarkers;
                        break;

                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TREAT_FRAME_LINE_COLOR_AS_TRANSPARENT:
                        // Only the exact "false" makes the line colour opaque, and every other
                        // value marks it transparent.
                        if (graphAttributeValue == "false")
                        {
                            lineFormat.HasTransparentColor = false;
                        }
                        else
                        {
                            lineFormat.HasTransparentColor = true;
                        }
                        break;

                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_COLOR:
                        lineFormat.LineColor = Int32.Parse(ConvertToExcelColor(graphAttributeValue), System.Globalization.NumberStyles.AllowHexSpecifier);
                        break;
                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_PATTERN:
                        // Culture is fixed to en-US, as in ReadChartPropertiesFromXML, and the
                        // result goes through the same line-pattern and border-weight tables used
                        // for frames.
                        lineFormat.LineStyle = GetLinePattern(Int32.Parse(graphAttributeValue, new CultureInfo("en-US")));
                        break;
                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FRAME_LINE_WIDTH:
                        lineFormat.LineWeight = GetFrameLineBorderWeight(Int32.Parse(graphAttributeValue, new CultureInfo("en-US")));
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged under this helper's instance guid. The line format keeps
                // whatever was set before the failure.
                Logger.WriteLogEntry("Display", "Error", "BelraBex.DataHelpers.EVRELORChartXMLHelper.SetLineFormatProperty", _instanceGuid,
                    ex.Message);
            }
        }

        /// <summary>
        /// Maps the report's marker shape code to the closest Excel marker. Several shape variants
        /// collapse into one Excel style, and unknown codes become a circle.
        /// </summary>
        private XlMarkerStyle GetMarkerShape(string markerValue)
        {
            XlMarkerStyle chartMarkerStyle = XlMarkerStyle.xlMarkerStyleNone;

            // Convert.ToInt32 turns a null into 0 and throws on empty or non-numeric text. The
            // method has no try of its own, so the exception reaches the caller's handler.
            switch ((EnumEVRELORMarkerShape)(Convert.ToInt32(markerValue)))
            {
                case EnumEVRELORMarkerShape.MARKER_SHAPE_RECECTANGLE:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_SQUARE:
                    chartMarkerStyle = XlMarkerStyle.xlMarkerStyleSquare;
                    break;

                case EnumEVRELORMarkerShape.MARKER_SHAPE_PLAIN_X:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_FAT_X:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_BOXEDX:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_SLIM_X:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_SLIM_BOX_X:
                    chartMarkerStyle = XlMarkerStyle.xlMarkerStyleX;
                    break;

                case EnumEVRELORMarkerShape.MARKER_SHAPE_PLUS:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_FAT_PLUS:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_PIRATE_PLUS:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_BOXED_PLUS:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_SLIM_PLUS:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_SLIM_BOX_PLUS:
                    chartMarkerStyle = XlMarkerStyle.xlMarkerStylePlus;
                    break;

                case EnumEVRELORMarkerShape.MARKER_SHAPE_CIRCLE:
                    chartMarkerStyle = XlMarkerStyle.xlMarkerStyleCircle;
                    break;

                case EnumEVRELORMarkerShape.MARKER_SHAPE_DIAMOND:
                    chartMarkerStyle = XlMarkerStyle.xlMarkerStyleDiamond;
                    break;

                case EnumEVRELORMarkerShape.MARKER_SHAPE_ISTRI1:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_ISTRI2:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_ISTRI3:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_ISTRI4:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_RTRI1:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_RTRI2:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_RTRI3:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_RTRI4:
                    chartMarkerStyle = XlMarkerStyle.xlMarkerStyleTriangle;
                    break;

                case EnumEVRELORMarkerShape.MARKER_SHAPE_STAR:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_STAR_SKEWED:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_STAR_90:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_STAR5:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_STAR6:
                case EnumEVRELORMarkerShape.MARKER_SHAPE_STAR8:
                    chartMarkerStyle = XlMarkerStyle.xlMarkerStyleStar;
                    break;

                case EnumEVRELORMarkerShape.MARKER_SHAPE_NO_MARKER:
                    chartMarkerStyle = XlMarkerStyle.xlMarkerStyleNone;
                    break;

                // Any number with no case above, including codes outside the enum, is drawn as a
                // circle rather than with no marker. No marker is chosen only for
                // MARKER_SHAPE_NO_MARKER.
                default:
                    chartMarkerStyle = XlMarkerStyle.xlMarkerStyleCircle;
                    break;
            }

            return chartMarkerStyle;
        }

        /// <summary>
        /// Maps pattern codes 0 to 15 to the five Excel line styles. Several codes share a style,
        /// for example 1, 5, 7, 14 and 15 all give a dash.
        /// </summary>
        private XlLineStyle GetLinePattern(int linePattern)
        {
            switch (linePattern)
            {
                case 0:
                    return XlLineStyle.xlContinuous;
                case 1:
                    return XlLineStyle.xlDash;
                case 2:
                    return XlLineStyle.xlDot;
                case 3:
                    return XlLineStyle.xlDashDot;
                case 4:
                    return XlLineStyle.xlDashDotDot;
                case 5:
                    return XlLineStyle.xlDash;
                case 6:
                    return XlLineStyle.xlDot;
                case 7:
                    return XlLineStyle.xlDash;
                case 8:
                    return XlLineStyle.xlDot;
                case 9:
                    return XlLineStyle.xlDot;
                case 10:
                    return XlLineStyle.xlDashDot;
                case 11:
                    return XlLineStyle.xlDashDotDot;
                case 12:
                    return XlLineStyle.xlDashDot;
                case 13:
                    return XlLineStyle.xlDashDotDot;
                case 14:
                    return XlLineStyle.xlDash;
                case 15:
                    return XlLineStyle.xlDash;
                // Negative numbers and anything above 15 are drawn as a continuous line.
                default:
                    return XlLineStyle.xlContinuous;
            }
        }

        /// <summary>
        /// Buckets a raw width into 1 to 4 by hundreds. Negative values and 0 to 99 give 1, 100 to
        /// 199 give 2, 200 to 299 give 3, and 300 or more give 4. For example 150 gives 2.
        /// </summary>
        private int GetFrameLineWidth(int lineWidth)
        {
            if (lineWidth < 100)
            {
                return 1;
            }
            else if (lineWidth < 200)
            {
                return 2;
            }
            else if (lineWidth < 300)
            {
                return 3;
            }
            else
            {
                return 4;
            }
        }

        /// <summary>
        /// Turns the width bucket into an Excel border weight: 1 hairline, 2 thin, 3 medium, 4
        /// thick. 150 therefore becomes xlThin.
        /// </summary>
        private XlBorderWeight GetFrameLineBorderWeight(int lineWidth)
        {
            int lineWidthInt = GetFrameLineWidth(lineWidth);

            if (lineWidthInt == 1)
            {
                return XlBorderWeight.xlHairline;
            }
            else if (lineWidthInt == 2)
            {
                return XlBorderWeight.xlThin;
            }
            else if (lineWidthInt == 3)
            {
                return XlBorderWeight.xlMedium;
            }
            else 
            {
                return XlBorderWeight.xlThick;
            }
        }

        /// <summary>
        /// Writes one font attribute into the given font object and ignores every other attribute
        /// id. This is why many callers pass all attributes here unconditionally. A parse failure
        /// is logged and leaves the font as it was.
        /// </summary>
        private void SetFont(int graphAttribute, String graphAttrVal, EVRELORChartFont font)
        {
            int fontalignmentVal;
            int fontstyleval;
            CultureInfo ci = new CultureInfo("en-US");

            try
            {
                switch (graphAttribute)
                {
                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_NAME:
                        font.FontName = graphAttrVal;
                        break;
                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_SIZE:
                        font.FontSize = Int32.Parse(graphAttrVal, ci);
                        break;
                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_STYLE:
                        // The style is a bit mask tested against FontStyleConstants. Each of
                        // italic, bold and underline is assigned on every call, so a later style
                        // node clears flags that an earlier one set.
                        fontstyleval = Int32.Parse(graphAttrVal, ci);

                        //Italic
                        if ((fontstyleval & FontStyleConstants.FONT_ITALIC) != 0)
                        {
                            font.FontItalic = true;
                        }
                        else
                        {
                            font.FontItalic = false;
                        }

                        //Boold
                        if ((fontstyleval & FontStyleConstants.FONT_BOLD) != 0)
                        {
                            font.FontBold = true;
                        }
                        else
                        {
                            font.FontBold = false;
                        }

                        //Underline
                        if ((fontstyleval & FontStyleConstants.FONT_UNDERLINE) != 0)
                        {
                            font.FontUnderline = true;
                        }
                        else
                        {
                            font.FontUnderline = false;
                        }

                        break;
                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_ALIGNMENT:
                        // Alignment 0 is left, 1 centre and 2 right, and any other number falls
                        // back to centre. A non-numeric value throws and the catch leaves the
                        // alignment unchanged.
                        fontalignmentVal = Int32.Parse(graphAttrVal);
                        if (fontalignmentVal == 0)
                        {
                            font.FontAlignment = XlHAlign.xlHAlignLeft;
                        }
                        else if (fontalignmentVal == 1)
                        {
                            font.FontAlignment = XlHAlign.xlHAlignCenter;
                        }
                        else if (fontalignmentVal == 2)
                        {
                            font.FontAlignment = XlHAlign.xlHAlignRight;
                        }
                        else
                        {
                            font.FontAlignment = XlHAlign.xlHAlignCenter;
                        }
                        break;

                    case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_COLOR:
                        // Same byte reversal as every other colour, so "FF0000" becomes 0x0000FF =
                        // 255.
                        font.FontColor = Int32.Parse(ConvertToExcelColor(graphAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error", "BelraBex.DataHelpers.EVRELORChartXMLHelper.SetFont", _instanceGuid,
                    ex.Message);
            }
        }

        /// <summary>
        /// Applies one attribute to a series label: font fields through SetFont, transparency,
        /// bounding box, rotation, background, pattern and fill, and gradient, then forwards the
        /// same attribute to the label's line format. It has no try, so a failure propagates to the
        /// per-node catch in ReadChartPropertiesFromXML.
        /// </summary>
        private void SetLabelProperty(int nGraphAttrib, String graphAttrVal, EVRELORLabelFormat label)
        {
            switch (nGraphAttrib)
            {
                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_COLOR:
                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_ALIGNMENT:
                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_NAME:
                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_STYLE:
                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FONT_SIZE:
                    // The label font is also set a second time by the caller right after this
                    // method returns, with the same value.
                    SetFont(nGraphAttrib, graphAttrVal, label.LabelFont);
                    break;
                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_TRANSPARENT_BACKGROUND_COLOR:
                    if (graphAttrVal == "false")
                    {
                        label.IsColorTransparent = false;
                    }
                    else
                    {
                        label.IsColorTransparent = true;
                    }
                    break;

                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BOUNDING_BOX:
                    if (graphAttrVal == "0")
                    {
                        label.HasBoundingBox = false;
                    }
                    else
                    {
                        label.HasBoundingBox = true;
                    }
                    break;

                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_LABEL_ROTATION:
                    label.Rotation = GetLabelsRotation(graphAttrVal);
                    break;

                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE_EX:
                    if (graphAttrVal == ((int)EnumEVRELORPatternType.PATTERN_TYPE_GRADIENT_VAL).ToString())
                        label.GradientFormat = new EVRELORGradientFormat();
                    break;

                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_BACKGROUND_COLOR:
                    label.BackgroundColor = Int32.Parse(ConvertToExcelColor(graphAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                    break;

                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_GRADIENT_TYPE:
                    if (label.GradientFormat != null)
                        DefineGradientInfo(label.GradientFormat, graphAttrVal);
                    break;

                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_PATTERN_TYPE:
                    if (graphAttrVal != "0")
                    {
                        if (label.PatternFormat == null)
                            label.PatternFormat = new EVRELORPatternFormat();
                        label.PatternFormat.SetPatternType(graphAttrVal);
                    }
                    break;
                case (int)EnumEVRELORChartProperties.EVRELOR_CHART_DOCID_FILL_COLOR:
                    if (label.PatternFormat == null)
                        label.PatternFormat = new EVRELORPatternFormat();
                    label.PatternFormat.BackColor = Int32.Parse(ConvertToExcelColor(graphAttrVal), System.Globalization.NumberStyles.AllowHexSpecifier);
                    break;
            }

            // Runs for every attribute after the switch, so frame line attributes reach
            // label.LineFormat. Marker and line-style ids on a label also change the chart-wide
            // marker and line flags through SetLineFormatProperty.
            SetLineFormatProperty(nGraphAttrib, graphAttrVal, label.LineFormat);
        }

        /// <summary>
        /// Reads the auto flag of a major-unit pair: 0 is automatic, 1 is fixed, and any other
        /// number is treated as automatic. Non-numeric text throws to the caller.
        /// </summary>
        private bool DecideIsAuto(string isAutoStr)
        {
            int val = int.Parse(isAutoStr, new CultureInfo(@"en-US"));
            if (val == 0)
                return true;
            else if (val == 1)
                return false;

            // This should never happen
            return true;
        }	

        /// <summary>
        /// Maps a range's auto code to separate max and min auto flags. Codes not listed leave both
        /// ref arguments as the caller passed them, which is why the caller's flags carry over
        /// between range nodes.
        /// </summary>
        private void DecideAutoScale(string isAutoStr, ref bool maxScaleAuto, ref bool minScaleAuto)
        {
            // The code mapping: IS_AUTO_SCALE gives both automatic, IS_NOT_AUTO_SCALE gives
            // neither, IS_AUTO_SCALE_MINIMUM gives max automatic and min fixed, and
            // IS_AUTO_SCALE_MAXIMUM gives max fixed and min automatic.
            switch (Convert.ToInt32(isAutoStr))
            {
                case (int)EVRELOR_IS_AUTO_SCALE_GRAPH_ATTRIB_VAL.EVRELOR_IS_AUTO_SCALE:
                    maxScaleAuto = true;
                    minScaleAuto = true;
                    break;
                case (int)EVRELOR_IS_AUTO_SCALE_GRAPH_ATTRIB_VAL.EVRELOR_IS_NOT_AUTO_SCALE:
                    maxScaleAuto = false;
                    minScaleAuto = false;
                    break;
                case (int)EVRELOR_IS_AUTO_SCALE_GRAPH_ATTRIB_VAL.EVRELOR_IS_AUTO_SCALE_MINIMUM:
                    maxScaleAuto = true;
                    minScaleAuto = false;
                    break;
                case (int)EVRELOR_IS_AUTO_SCALE_GRAPH_ATTRIB_VAL.EVRELOR_IS_AUTO_SCALE_MAXIMUM:
                    maxScaleAuto = false;
                    minScaleAuto = true;
                    break;
            }
        }

        /// <summary>
        /// Reorders an RRGGBB hex string into BBGGRR so that the hex parse yields Excel's colour
        /// integer, which keeps red in the low byte. Only the first six characters are read, and a
        /// shorter string throws ArgumentOutOfRangeException.
        /// </summary>
        private String ConvertToExcelColor(String color)
        {
            String excelColor = "";

            // Worked example for "FF8000": characters 4 to 5 give "00", 2 to 3 give "80" and 0 to
            // 1 give "FF", so the result is "0080FF", which parses to 33023.
            excelColor += color.Substring(4, 2);
            excelColor += color.Substring(2, 2);
            excelColor += color.Substring(0, 2);

            return excelColor;
        }

        /// <summary>
        /// Decodes the pie label mask into three chart flags: value, data and percentage. Flags are
        /// only ever set to true here and never cleared, and a parse failure is logged with no flag
        /// changed.
        /// </summary>
        private void SetPieLabelsDisplay(string xmlValue)
        {
            try
            {
                int piePercentProperties = Convert.ToInt32(xmlValue);
                EnumEVRELORPieChartLabels pieChartLabels = (EnumEVRELORPieChartLabels)piePercentProperties;

                // Each test requires all bits of the enum member to be present, so a mask holding
                // only some bits of a multi-bit member would not turn that flag on.
                if ((pieChartLabels
                    & EnumEVRELORPieChartLabels.PIE_CHART_LABEL_VALUE)
                    == EnumEVRELORPieChartLabels.PIE_CHART_LABEL_VALUE)
                {
                    _chart.PieShowValueLabels = true;
                }                    
                if ((pieChartLabels
                    & EnumEVRELORPieChartLabels.PIE_CHART_LABEL_DATA)
                    == EnumEVRELORPieChartLabels.PIE_CHART_LABEL_DATA)
                {
                    _chart.PieShowDataLabels = true;
                }                    
                if ((pieChartLabels
                    & EnumEVRELORPieChartLabels.PIE_CHART_LABEL_PERCENTAGE)
                    == EnumEVRELORPieChartLabels.PIE_CHART_LABEL_PERCENTAGE)
                {
                    _chart.PieShowPercentageLabel = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error", "BelraBex.DataHelpers.EVRELORChartXMLHelper.SetPieLabelsDisplay", _instanceGuid,
                    ex.Message);
            }
        }

        /// <summary>
        /// Decodes one gridline mask into four independent switches: axis base line, axis labels,
        /// major gridline and minor gridline. Each switch is assigned on every call, so a value
        /// with only the major-gridline bit set turns the other three off.
        /// </summary>
        private void SetGridLineProperties(string attrStr, AxisGridLine gridlineObject)
        {
            try
            {
                CultureInfo ci = new CultureInfo(@"en-US");
                // Parsed in en-US. A non-numeric value is logged and leaves all four switches of
                // the axis object as they were.
                int gridTypeValue = int.Parse(attrStr, ci);

                if ((gridTypeValue & (int)EnumEVRELORGridLine.SHOW_AXIS_BASE_LINE) != 0)
                {
                    gridlineObject.ShowAxisLine = true;
                }
                else
                {
                    gridlineObject.ShowAxisLine = false;
                }

                if ((gridTypeValue & (int)EnumEVRELORGridLine.SHOW_AXIS_LABELS) != 0)
                {
                    gridlineObject.ShowAxisLabels = true;
                }
                else
                {
                    gridlineObject.ShowAxisLabels = false;
                }

                if ((gridTypeValue & (int)EnumEVRELORGridLine.SHOW_AXIS_MAJOR_GRIDLINE) != 0)
                {
                    gridlineObject.ShowAxisMajorGridline = true;
                }
                else
                {
                    gridlineObject.ShowAxisMajorGridline = false;
                }

                if ((gridTypeValue & (int)EnumEVRELORGridLine.SHOW_AXIS_MINOR_GRIDLINE) != 0)
                {
                    gridlineObject.ShowAxisMinorGridline = true;
                }
                else
                {
                    gridlineObject.ShowAxisMinorGridline = false;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error", "BelraBex.DataHelpers.EVRELORChartXMLHelper.SetGridLineProperties", _instanceGuid,
                    ex.Message);
            }
        }

        /// <summary>
        /// Maps the report's rotation code to degrees: 90, -90, 45 or -45, and 0 for anything else.
        /// Parse failures are logged and also yield 0, so callers always receive a usable angle.
        /// </summary>
        private int GetLabelsRotation(string graphAttributeValue)
        {            
            int rotationValue = 0;
            try 
	        {	        
		        // Convert.ToInt32 turns a null into 0, which falls to the default branch unless it
		        // equals one of the rotation codes. An empty string throws and is caught below.
		        switch (Convert.ToInt32(graphAttributeValue))
		        {
			        case (int)EnumEVRELORChartLabelRotation.EVRELOR_CHART_ROTATION_ANGLE_90:
                        rotationValue = 90;
				        break;
                    case (int)EnumEVRELORChartLabelRotation.EVRELOR_CHART_ROTATION_ANGLE_NEG_90:
                        rotationValue = -90;
				        break;
			        case (int)EnumEVRELORChartLabelRotation.EVRELOR_CHART_ROTATION_ANGLE_45:
                        rotationValue = 45;
				        break;
                    case (int)EnumEVRELORChartLabelRotation.EVRELOR_CHART_ROTATION_ANGLE_NEG_45:
                        rotationValue = -45;
				        break;
			        default:
                        rotationValue = 0;
				        break;
		        }
	        }
	        catch (Exception ex)
	        {
                Logger.WriteLogEntry("Display", "Error", "BelraBex.DataHelpers.EVRELORChartXMLHelper.SetDataLabelsRotation", _instanceGuid,
                    ex.Message);
	        }

            return rotationValue;
        }

        /// <summary>
        /// Collects the 1-based column numbers of the data columns that sit under summary headers,
        /// for the chart to treat specially. The list is null until the first header with tl = 1 is
        /// found. A summary header without csp creates the list but adds nothing to it, so an empty
        /// non-null list means such headers exist without spans.
        /// </summary>
        private void CheckSubtotalColumns(XPathNavigator viewNav)
        {
            // Reset before searching, so a later read never keeps columns from an earlier one. It
            // stays null when no summary header is found or when an error occurs before the first
            // one.
            _chart.SubtotalColumns = null;
            try
            {
                XPathNodeIterator headersIterator, headerIterator;
                XPathNavigator headersNavigator, headerNavigator;

                string strAttr;
                int nAttrVal;

                CultureInfo ci = new CultureInfo("en-US");

                // Visits every h under every ch under chs in the view's grid, in document order,
                // so the same column can be added more than once when headers overlap.
                headersIterator = viewNav.Select(".//gr//chs//ch");   // look for column headers

                while (headersIterator.MoveNext())
                {
                    headersNavigator = headersIterator.Current;
                    headerIterator = headersNavigator.Select(".//h");

                    while (headerIterator.MoveNext())
                    {
                        headerNavigator = headerIterator.Current;
                        strAttr = headerNavigator.GetAttribute("tl", string.Empty);             //tl="1" if it's a summary column
                        if (!string.IsNullOrEmpty(strAttr))
                        {
                            nAttrVal = Int32.Parse(strAttr, ci);

                            if (nAttrVal == 1)
                            {
                                if (_chart.SubtotalColumns == null)
                                    _chart.SubtotalColumns = new List<int>();

                                string strOrdinal = headerNavigator.GetAttribute("o", string.Empty);//ordinal

                                strAttr = headerNavigator.GetAttribute("csp", string.Empty);//column span (overload)
                                // csp is the number of data columns the summary header covers.
                                // Without it nothing is added for this header, even though the
                                // list now exists.
                                if (!string.IsNullOrEmpty(strAttr))
                                {
                                    int columnSpacing = Int32.Parse(strAttr, ci);
                                    
                                    // Each covered column is the header's ordinal plus the offset,
                                    // plus the first metrics column plus one. For example o = 2,
                                    // csp = 3 and a metrics start of 4 add 7, 8 and 9. An absent o
                                    // with csp present throws here and ends the whole scan.
                                    for (int nCntr = 0; nCntr < columnSpacing; nCntr++) //add the data columns to the list
                                        _chart.SubtotalColumns.Add(nCntr + Int32.Parse(strOrdinal, ci) + StartColumnOf(EnumLayoutType.METRICS) + 1);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other helpers, this one reports failures through
                // Utils.DisplayEVRELOROfficeError rather than the log. Columns added before the
                // failure stay in the list.
                Utils.DisplayEVRELOROfficeError(ex.Message);
            }
        }

        /// <summary>
        /// Fills a gradient format from "colour0,colour1,type,angle,xOffset,yOffset". Types below
        /// 14 take colour0 as start and colour1 as end, and types 14 and above swap them. For
        /// "FF0000,0000FF,15,0,50,50" the end colour is 255 and the start colour 16711680.
        /// </summary>
        private void DefineGradientInfo(EVRELORGradientFormat gradientFormat, string graphAttrVal) 
        {
            try
            {
                if (gradientFormat != null)
                {
                    // Fewer than six fields make an index throw. Fields assigned before that
                    // point, such as the type and angle, remain on the format, and both colours
                    // keep their earlier values.
                    String[] graphAttributeArray = graphAttrVal.Split(new char[] { ',' }); //split string to get constituent values
                    gradientFormat.TransitionType = Convert.ToInt32(graphAttributeArray[2]);
                    gradientFormat.TransitionAngle = Convert.ToInt32(graphAttributeArray[3]);
                    gradientFormat.XOffset = Convert.ToInt32(graphAttributeArray[4]);
                    gradientFormat.YOffset = Convert.ToInt32(graphAttributeArray[5]);
                    // 14 is the lowest of the radiating types in EnumGradientTransitionType.
                    // Column and row gradients keep the colour order of the string, and path,
                    // centre and box gradients reverse it.
                    if (gradientFormat.TransitionType < 14)
                    {
                        gradientFormat.StartColor = Int32.Parse(ConvertToExcelColor(graphAttributeArray[0]), System.Globalization.NumberStyles.AllowHexSpecifier);
                        gradientFormat.EndColor = Int32.Parse(ConvertToExcelColor(graphAttributeArray[1]), System.Globalization.NumberStyles.AllowHexSpecifier);
                    }
                    else
                    {
                        gradientFormat.EndColor = Int32.Parse(ConvertToExcelColor(graphAttributeArray[0]), System.Globalization.NumberStyles.AllowHexSpecifier);
                        gradientFormat.StartColor = Int32.Parse(ConvertToExcelColor(graphAttributeArray[1]), System.Globalization.NumberStyles.AllowHexSpecifier);
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry does not include the instance guid the other helpers pass. The
                // gradient format keeps whatever fields were set before the failure.
                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.DataHelpers.EVRELORChartXMLHelper.DefineGradientInfoDefineGradientInfo", ex.Message);
            }
        }

    }
}
