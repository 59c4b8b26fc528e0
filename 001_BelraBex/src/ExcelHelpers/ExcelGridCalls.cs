/*
 * Writes report grid data into an Excel worksheet and then dresses it: bulk cell values, styles,
 * merged spans, cell comments, hyperlinks, images, column widths and row outlines with subtotal
 * rows. Each instance holds a top-left anchor cell, its sheet, the calling workbook, two
 * formatting switches and a report tag for log entries. The two static fields, StylesMapping and
 * StyleDefinitions, are shared by every instance and by the static overloads, so they must be
 * filled before any style call. Most instance methods first call ValidateExcelObjects, which needs
 * Workbook to be set and falls back to cell A1 of the active sheet when no anchor was given. Style
 * and bulk value writes are marshalled through the execution status dialog's Invoke when that
 * dialog exists, and otherwise run directly through the static overloads. The outline methods all
 * read the same sequence of definition records from an Outline object, resetting its reader before
 * each pass.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;

using XmlProcessing;
using Constants = XmlProcessing.Constants;
using Outline = XmlProcessing.Outline;
using System.Web;
using BelraBex;
using MineVio;

#pragma warning disable CS0219

namespace ExcelHelpers
{
    /// <summary>
    /// Row and column arguments of the instance methods are relative to the anchor in _cell, and
    /// most methods return false after logging instead of throwing. The static overloads take the
    /// anchor as a parameter, so they can run on the dialog's thread without an instance.
    /// </summary>
    class ExcelGridCalls
    {
        /// <summary>
        /// NameValueCollection.Get returns null for a name that was never added, and when a name
        /// was added more than once it returns all of its values joined by commas. The
        /// workbook-style paths rely on a null result to detect a missing mapping.
        /// </summary>
        internal static NameValueCollection StylesMapping;//mapping of EVRELOR style names <first> to Excel style names <second>
        /// <summary>
        /// The property-by-property style paths read this. ApplyStyle(Range, string) and
        /// ApplyAutoGroup check it for null and return false, while the static Range overload uses
        /// it without a check and lets the outer catch turn the failure into false.
        /// </summary>
        internal static TalriVo.StyleDefinitions StyleDefinitions;//local copy of currently defined styles from EVRELOR SDK

        /// <summary>
        /// Indexing a Range with [row, column] is relative and 1-based, so _cell[1, 1] is the
        /// anchor itself. With the anchor at C5, _cell[2, 3] is E6. Every offset the methods below
        /// compute is turned into a cell this way.
        /// </summary>
        protected Range _cell;                          //top-left Range to apply property
        /// <summary>
        /// Set together with _cell by SetRelativeCell or by the fallback in ValidateExcelObjects.
        /// ApplyOutline writes its Outline.SummaryRow setting through this reference.
        /// </summary>
        protected Worksheet _sheet;                     //local copy of current sheet
        /// <summary>
        /// Only assigned through the write-only Workbook property. ValidateExcelObjects refuses to
        /// continue while it is null, and the web-style outline adds its temporary format sheet to
        /// it.
        /// </summary>
        protected Workbook _workbook;                   //local pointer to calling workbook to test properties in local function
        /// <summary>
        /// A single renderer is reused for every image; LoadImageAttachmentToCell overwrites its
        /// Cell and FileName before each Render call, so calls must not overlap.
        /// </summary>
        protected OfficeAdapters.AdapterDisplay.RenderImageToExcelCell _renderImageToCell;    //object to insert image into Excel cell
        /// <summary>
        /// True by default. When true, style names are translated through StylesMapping into named
        /// workbook styles; when false, the properties of the matching style definition are written
        /// one by one.
        /// </summary>
        protected bool _useStylesOfWorkbook;            //indicates styles to apply should be of the Excel workbook styles requires StyleMaps
        /// <summary>
        /// When false, the CellRangeInfo and Range overloads of ApplyStyle return true without
        /// touching the sheet, and ApplyAutoGroup groups rows without styling them.
        /// </summary>
        protected bool _useEVRELORFormats;                 //indicates styles and formats to apply if found in XML results should be of EVRELOR styles, otherwise they are ignored
        protected string _reportGuid;                   //hold report GUID of current report for tagging logging

        /// <summary>
        /// The formats switch is read from Kernel.ConfigOptions.FormatResults once, here, so a
        /// later change to that option only affects an existing instance through
        /// SetFormattingOptions. No anchor and no workbook are set, so Workbook must be assigned
        /// before any method that validates.
        /// </summary>
        internal ExcelGridCalls()
        {
            // A null anchor is the signal ValidateExcelObjects uses to pick A1 of the active
            // sheet.
            _cell = null;
            _sheet = null;
            _workbook = null;
            _renderImageToCell = new OfficeAdapters.AdapterDisplay.RenderImageToExcelCell();
            _useEVRELORFormats = Kernel.ConfigOptions.FormatResults;
            _useStylesOfWorkbook = true;
            _reportGuid = string.Empty;
        }
        //public
        internal Workbook Workbook
        {
            // Write-only; nothing in this class reads the workbook back except through _workbook.
            set { _workbook = value; }
        }
        internal string ReportGUID
        {
            // Only passed along to log entries so they can be grouped per report; the default is
            // an empty string.
            set { _reportGuid = value; }
        }
        /// <summary>
        /// Fixes the anchor used by all relative writes. Excel rows and columns start at 1, so a
        /// row or column of 0 makes the Cells lookup throw; the catch then logs and returns false.
        /// </summary>
        internal bool SetRelativeCell(Worksheet worksheet, int row, int column)
        {
            try
            {
                // _sheet is assigned before the lookup, so on failure the sheet is already
                // replaced while _cell keeps its old anchor.
                _sheet = worksheet;
                _cell = _sheet.Cells[row, column];
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                      "ExcelHelpers.ExcelGridCalls.SetRelativeCell",
                                      _reportGuid,ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns false only when no workbook was set or the fallback lookup throws. Its side
        /// effect matters: the first call without an anchor fixes _sheet and _cell to the active
        /// sheet's A1, and later calls keep that anchor even if another sheet becomes active.
        /// </summary>
        private bool ValidateExcelObjects()
        {
            try
            {
                if (_workbook == null)
                {
                    Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                         "ExcelHelpers.ExcelGridCalls.ValidateExcelObjects",
                                          _reportGuid, "Internal error: _workbook is null");
                    return false;
                }
                if (_cell == null)
                {
                    // The active sheet is cast to Worksheet; if the cast or the Cells lookup
                    // throws, the catch logs and returns false.
                    _sheet = (Excel.Worksheet)_workbook.ActiveSheet;
                    _cell = _sheet.Cells[1, 1];
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                    "ExcelHelpers.ExcelGridCalls.ValidateExcelObjects",
                    _reportGuid, ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Applies styles, merges and header comments from dcArray at an offset from the anchor. In
        /// optimized mode the array first condenses its style entries into a shorter list, and
        /// merges and comments are then applied from the full list only when NeedMergeOnly is set.
        /// The return value is false only for a null array or an exception; a single failed style
        /// does not change it. The finally block logs the timing even on the early null return,
        /// since that return sits inside the try.
        /// </summary>
        internal bool ApplyFormatting(int startRow, int startColumn, DisplayComponents.DC_Array dcArray)
        {
            CellRangeInfo cri = null;
            IEnumerator<CellRangeInfo> enumCRI = null;
            string strInfo = null;
            int row = 0, col = 0;
            Range cell = null, range = null, mergeRange = null;
            // The timing marker is started before the try so the finally can stop it on every
            // path.
            EventMarker evtMarker = new EventMarker(string.Format("Apply Formatting [row: {0}, col: {1}]",
                                    startRow, startColumn));
            evtMarker.StartNow();

            try
            {
                if (dcArray == null)
                    return false;

                // The condensed list from OptimizeFormat is used for styles only; merges and
                // comments still come from StylesInformation, because the condensed entries may
                // not carry the per-cell spans and comments.
                if (dcArray.OptimizeFormatting)
                {
                    List<CellRangeInfo> lstCRI;
                    dcArray.OptimizeFormat(out lstCRI);
                    IEnumerator<CellRangeInfo> enumList = lstCRI.GetEnumerator();
                    while (enumList.MoveNext())
                    {
                        cri = (CellRangeInfo)enumList.Current;
                        // This overload returns true at once when _useEVRELORFormats is false, so
                        // no styles are written in that case while the merge pass below still
                        // runs.
                        ApplyStyle(startRow, startColumn, cri);

                        row = startRow + cri.Row;
                        col = startColumn + cri.Column;
                    }
                    if (dcArray.NeedMergeOnly)
                    {
                        enumCRI = dcArray.StylesInformation.GetEnumerator();
                        while (enumCRI.MoveNext())
                        {
                            cri = (CellRangeInfo)enumCRI.Current;
                            // A span larger than one cell is resized from its top-left cell. With
                            // startRow 1, startColumn 1 and an entry at Row 2, Column 0 with
                            // RowSpan 3 and ColumnSpan 1, the block starts at _cell[3, 1] and
                            // covers three rows of one column.
                            if (cri.RowSpan > 1 || cri.ColumnSpan > 1)
                            {
                                row = startRow + cri.Row;
                                col = startColumn + cri.Column;
                                range = _cell[row, col];
                                // AddComment fails on a cell that already has a comment, so
                                // existing comments are cleared first; this keeps repeated
                                // formatting of the same grid from throwing.
                                if (Kernel.ConfigOptions.ShowHeaderDescriptions && cri.Comment != null)
                                {
                                    range.ClearComments();
                                    range.AddComment(cri.Comment);
                                }
                                mergeRange = range.Resize[cri.RowSpan, cri.ColumnSpan];
                                // MergeCells is set to cri.Merge rather than true, so a spanned
                                // entry whose Merge is false leaves that block unmerged.
                                mergeRange.MergeCells = cri.Merge;
                            }
                            else if (Kernel.ConfigOptions.ShowHeaderDescriptions && cri.Comment != null)
                            {
                                row = startRow + cri.Row;
                                col = startColumn + cri.Column;
                                cell = _cell[row, col];
                                cell.ClearComments();
                                cell.AddComment(cri.Comment);
                            }
                        }
                    }
                }
                else
                {
                    enumCRI = dcArray.StylesInformation.GetEnumerator();
                    while (enumCRI.MoveNext())
                    {
                        cri = (CellRangeInfo)enumCRI.Current;
                        // A failed style only fills strInfo; the loop goes on and the method still
                        // returns true.
                        if (!ApplyStyle(startRow, startColumn, cri))
                        {
                            strInfo = "Failed to set style of (" + startRow.ToString() + ", " + startColumn.ToString() + "): " + cri.Value;
                        }
                        row = startRow + cri.Row;
                        col = startColumn + cri.Column;
                        // In this mode the comment goes on the entry's top-left cell whatever its
                        // span, since no merging is done here.
                        if (Kernel.ConfigOptions.ShowHeaderDescriptions && cri.Comment != null)
                        {
                            cell = _cell[row, col];
                            cell.ClearComments();
                            cell.AddComment(cri.Comment);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR, 
                                    "ExcelHelpers.ExcelGridCalls.ApplyFormatting",
                                    _reportGuid, ex.Message);
                return false;
            }
            finally
            {
                // Stops the marker and writes a profile entry on success, failure and early return
                // alike.
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.ApplyFormatting",
                                      _reportGuid, evtMarker.ToString());
            }
        }

        /// <summary>
        /// Repeats the merge walk of ApplyFormatting without styles or comments. There is no
        /// ValidateExcelObjects call, so the anchor must already be set; with a null _cell the
        /// indexing throws and the catch returns false.
        /// </summary>
        internal bool ApplyMergingOnly(int startRow, int startColumn, DisplayComponents.DC_Array dcArray)
        {
            CellRangeInfo cri = null;
            IEnumerator<CellRangeInfo> enumCRI = null;
            int row = 0, col = 0;
            Range cell = null, range = null, mergeRange = null;
            EventMarker evtMarker = new EventMarker(string.Format("Apply Merging Only [row: {0}, col: {1}]",
                                    startRow, startColumn));
            evtMarker.StartNow();

            try
            {
                if (dcArray == null)
                    return false;
 
                enumCRI = dcArray.StylesInformation.GetEnumerator();
                while (enumCRI.MoveNext())
                {
                    cri = (CellRangeInfo)enumCRI.Current;
                    // Only spans larger than one cell are touched; single cells are skipped, so
                    // existing single-cell formatting is left alone.
                    if (cri.RowSpan > 1 || cri.ColumnSpan > 1)
                    {
                        row = startRow + cri.Row;
                        col = startColumn + cri.Column;
                        range = _cell[row, col];
                        mergeRange = range.Resize[cri.RowSpan, cri.ColumnSpan];
                        mergeRange.MergeCells = cri.Merge;
                    }
                }
                
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                    "ExcelHelpers.ExcelGridCalls.ApplyMergingOnly",
                                    _reportGuid, ex.Message);
                return false;
            }
            finally
            {
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.ApplyMergingOnly",
                                      _reportGuid, evtMarker.ToString());
            }
        }

        /// <summary>
        /// Validates the Excel objects, then runs the static overload either on the status dialog's
        /// thread or directly. There is no _useEVRELORFormats check here, so callers that pass
        /// through this overload directly always style. An exception from Invoke or from the bool
        /// cast is logged and gives false.
        /// </summary>
        internal bool ApplyStyle(int startRow, int startColumn, int numRowsInRange, int numColumnsInRange, bool merge, string styleName)
        {
            bool bOK = true;
            try
            {
                if (!ValidateExcelObjects())
                {
                    Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                        "ExcelHelpers.ExcelGridCalls.ApplyStyle",
                                        _reportGuid, "Excel objects were not set properly");
                    return false;
                }

                if (Kernel.ApplicationAssistant.ExecutionStatusDialog != null)
                {
                    ExecuteStatusDialog form = Kernel.ApplicationAssistant.ExecutionStatusDialog;
                    // The nine values are packed in the same order as the static overload's
                    // parameters, and the instance's _useStylesOfWorkbook and _reportGuid travel
                    // with them so the delegate needs no reference to this object.
                    object[] parameters = new object[] { _cell, startRow, startColumn, numRowsInRange, numColumnsInRange, merge,
                                                        styleName, _useStylesOfWorkbook, _reportGuid };
                    // Control.Invoke blocks until the delegate has run on the form's thread, so
                    // bOK holds that call's result.
                    bOK = (bool)form.Invoke(form.ExcelApplyStyleDelegate, parameters);
                    // Sleep(0) gives up the rest of the time slice after the cross-thread call.
                    System.Threading.Thread.Sleep(0);
                }
                else
                {
                    bOK = ApplyStyle(_cell, startRow, startColumn, numRowsInRange, numColumnsInRange, merge, 
                                     styleName, _useStylesOfWorkbook, _reportGuid);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                    "ExcelHelpers.ExcelGridCalls.ApplyStyle", _reportGuid, ex.Message);
                bOK = false;
            }
            return bOK;
        }

        /// <summary>
        /// Styles a block of numRowsInRange by numColumnsInRange cells starting at [startRow,
        /// startColumn] relative to cell. With useStyles the mapped workbook style is set on the
        /// whole block at once; otherwise, with merge, the style definition's properties are
        /// written once over the whole block; otherwise they are written cell by cell. A missing
        /// mapping for a non-empty name is logged but still returns true, an ApplicationException
        /// while setting the style returns false, and any other exception reaches the outer catch.
        /// </summary>
        internal static bool ApplyStyle(Microsoft.Office.Interop.Excel.Range cell, int startRow, int startColumn, 
                                        int numRowsInRange, int numColumnsInRange, 
                                        bool merge, string styleName,
                                        bool useStyles, string reportGuid)
        {
            Range cellRange = null, cellXRange = null;
            try
            {
                // cellRange is the block's top-left cell; the Resize below extends it only when
                // the block is larger than one cell.
                cellRange = cell[startRow, startColumn];
                if (useStyles)//use style of workbook
                {
                    if (numRowsInRange > 1 || numColumnsInRange > 1)
                    {
                        cellXRange = cellRange.Resize[numRowsInRange, numColumnsInRange];
                    }
                    else
                    {
                        cellXRange = cellRange;
                    }

                    try
                    {
                        // If StylesMapping itself is null this throws a NullReferenceException,
                        // which the inner ApplicationException catch does not take, so the outer
                        // catch logs it and returns false.
                        string strStyleName = ExcelGridCalls.StylesMapping.Get(styleName);
                        if (strStyleName == null)
                        {
                            // An empty style name without a mapping is skipped silently, which
                            // matches GetDefaultStyleName returning an empty name; a non-empty
                            // unmapped name is logged and the block keeps its current style.
                            if (styleName.Length > 0)
                            {
                                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                                    "ExcelHelpers.ExcelGridCalls.ApplyStyle",
                                                    reportGuid,
                                                     "Error occurred setting style name: " +
                                                     "Failed to get mapping for '" + styleName + "'");
                            }
                        }
                        else
                        {
                            cellXRange.Style = strStyleName;
                        }
                    }
                    catch (ApplicationException e)
                    {
                        Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                             "ExcelHelpers.ExcelGridCalls.ApplyStyle",
                                             reportGuid,
                                             "Error occurred setting style name: " + e.Message);
                        return false;
                    }
                }
                else if (merge)
                {
                    // In merge mode the block is treated as one unit, so the definition is written
                    // once across all its cells instead of per cell.
                    if (numRowsInRange > 1 || numColumnsInRange > 1)
                    {
                        cellXRange = cellRange.Resize[numRowsInRange, numColumnsInRange];
                    }
                    else
                    {
                        cellXRange = cellRange;
                    }
                    ExcelGridCalls calls = new ExcelGridCalls();
                    TalriVo.StyleDefinition styleDef = ExcelGridCalls.StyleDefinitions.Item(styleName);
                    TalriVo.StyleElementOptions seOptions = new TalriVo.StyleElementOptions();
                    // Options are loaded from configuration on each call, so a change to the style
                    // element options takes effect on the next style applied.
                    seOptions.LoadConfigOptions();
                    ApplyStyle(styleDef, cellXRange, seOptions);
                }
                else
                {
                    Range tmpRange = null;
                    // Per-cell branch: rows and columns run from 1 through the counts, relative to
                    // the top-left cell. A 2 by 3 block gives six cells, and for each the
                    // definition is looked up and the options reloaded; a count of 0 writes
                    // nothing. cellXRange stays null in this branch.
                    for (int row = 1; row <= numRowsInRange; row++)
                    {
                        for (int col = 1; col <= numColumnsInRange; col++)
                        {
                            tmpRange = cellRange[row, col];

                            TalriVo.StyleDefinition styleDef = ExcelGridCalls.StyleDefinitions.Item(styleName);
                            TalriVo.StyleElementOptions seOptions = new TalriVo.StyleElementOptions();
                            seOptions.LoadConfigOptions();
                            ApplyStyle(styleDef, tmpRange, seOptions);

                            Utils.NAR(tmpRange);
                            tmpRange = null;
                        }
                    }
                }

                // The range references are handed to Utils.NAR and the locals set to null; this
                // step runs only on the success path.
                if (cellRange != null)
                {
                    Utils.NAR(cellRange);
                    cellRange = null;
                }
                if (cellXRange != null)
                {
                    Utils.NAR(cellXRange);
                    cellXRange = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                    "ExcelHelpers.ExcelGridCalls.ApplyStyle", reportGuid, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets one cell to its mapped workbook style. It always goes through StylesMapping and
        /// checks neither _useStylesOfWorkbook nor _useEVRELORFormats, so it is only suited to
        /// callers that already chose the workbook-style mode.
        /// </summary>
        internal bool ApplyStyle(int row, int column, string styleName)
        {
            Range cellRange = null;
            try
            {
                if (!ValidateExcelObjects())
                {
                    Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                        "ExcelHelpers.ExcelGridCalls.ApplyStyle", _reportGuid,
                                        string.Format("Excel objects were not set properly [row: {0}, col: {1}, style: {2}",
                                                      row, column, styleName));
                    return false;
                }

                cellRange = _cell[row, column];
                // No null check on the mapping result; whatever Get returns is assigned to Style,
                // and a failure there lands in the catch with row, column and style in the log
                // text.
                string strStyle = ExcelGridCalls.StylesMapping.Get(styleName);
                cellRange.Style = strStyle;

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR, 
                                    "ExcelHelpers.ExcelGridCalls.ApplyStyle", _reportGuid,
                                    string.Format("Error applying style [row: {0}, col: {1}, style: {2}: {3}",
                                                      row, column, styleName, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Converts a style entry to sheet-relative numbers by adding the offset: an entry at Row
        /// 2, Column 3 with offsets 5 and 1 is styled from row 7, column 4, using the entry's own
        /// spans and merge flag.
        /// </summary>
        internal bool ApplyStyle(int offsetRow, int offsetColumn, CellRangeInfo cri)
        {
            // Checked before the null test, so with formats off even a null entry reports success.
            if (!_useEVRELORFormats)
                return true;

            if (cri == null)
            {
                return false;
            }
            return ApplyStyle(cri.Row + offsetRow, cri.Column + offsetColumn,
                              cri.RowSpan, cri.ColumnSpan, cri.Merge, cri.StyleName);
        }

        /// <summary>
        /// Styles an existing range by name, honouring both formatting switches. In workbook-style
        /// mode any failure, including an unmapped name, is swallowed and returns false; in
        /// property mode a null StyleDefinitions returns false and anything else returns true.
        /// </summary>
        internal bool ApplyStyle(Range range, string appliedStyle)
        {
            if (!_useEVRELORFormats)
                return true;

            string strStyle = string.Empty;
            if (_useStylesOfWorkbook)
            {
                try
                {
                    strStyle = StylesMapping.Get(appliedStyle);
                    range.Style = strStyle;
                }
                catch { return false; }
            }
            else
            {//set style properties proper
                // In property mode the given name is used as the definition key directly, with no
                // mapping.
                strStyle = appliedStyle;
                if (ExcelGridCalls.StyleDefinitions == null)
                    return false;
                TalriVo.StyleDefinition styleDef = ExcelGridCalls.StyleDefinitions.Item(strStyle);
                TalriVo.StyleElementOptions seOptions = new TalriVo.StyleElementOptions();
                seOptions.LoadConfigOptions();
                ApplyStyle(styleDef, range, seOptions);
            }

            return true;
        }

        /// <summary>
        /// Writes up to five groups of properties from a style definition onto a range: alignment,
        /// borders, font, number format and pattern. A group is written only when the definition
        /// marks it as defined and the options enable it. Each group has its own try, so a failure
        /// is logged and the following groups still run, and the method then returns true. styleDef
        /// and styleToApply are read outside those try blocks, so a null argument throws to the
        /// caller.
        /// </summary>
        internal static bool ApplyStyle(TalriVo.StyleDefinition styleDef, Range range, TalriVo.StyleElementOptions styleToApply)
        {
            //this can throw errors, we intentially leave them to throw up the call stack
            if (styleDef.ElementsDefined.AlignmentOption && styleToApply.AlignmentOption)
            {
                try
                {
                    // The definition's numbers are cast straight to the Excel alignment
                    // enumerations, so they must already hold Excel's own values.
                    range.HorizontalAlignment = (XlHAlign)styleDef.Alignment.Horizontal;
                    range.VerticalAlignment = (XlVAlign)styleDef.Alignment.Vertical;
                    range.WrapText = styleDef.Alignment.TextWrap;
                    //set direction and orientation
                    try
                    {
                        //record the current
                        Microsoft.Office.Interop.Excel.XlOrientation crntOrientaton = Excel.XlOrientation.xlHorizontal;
                        try
                        {
                            // Reading the current orientation first lets the switch below skip a
                            // write when the range already has the wanted direction. If the read
                            // fails the default xlHorizontal stays, so a horizontal definition
                            // then writes nothing.
                            crntOrientaton = (Excel.XlOrientation)range.Orientation;
                        }
                        catch (Exception exOrientation)
                        {
                            Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                "ExcelHelpers.ExcelGridCalls.ApplyStyle",
                                "Failed to get orientation: " + exOrientation.Message);
                        }

                        const int angle90pos = 90;
                        const int angle90neg = -90;
                        // Only exact -90 and 90 degrees are kept; any other value, such as 45, is
                        // treated as horizontal and written as 0.
                        switch (styleDef.Alignment.TextDirectionInDegrees)
                        {
                            case angle90neg:
                                if (crntOrientaton != Excel.XlOrientation.xlDownward)
                                    range.Orientation = angle90neg;
                                break;
                            case angle90pos:
                                if (crntOrientaton != Excel.XlOrientation.xlUpward)
                                    range.Orientation = angle90pos;
                                break;
                            default:
                                if (crntOrientaton != Excel.XlOrientation.xlHorizontal)
                                    range.Orientation = 0;
                                break;
                        }
                    }
                    catch (Exception exOrient)
                    {
                        Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                             "ExcelHelpers.ExcelGridCalls.ApplyStyle",
                                             "Failed incorrect orientation: " + exOrient.Message);
                    }
                }
                catch (Exception exAlignment)
                {
                    Logger.WriteLogEntry(Constants.REPORT_MISCELLANEOUS, Constants.LOG_ERROR,
                                         "ExcelHelpers.ExcelGridCalls.ApplyStyle", exAlignment.Message);
                }
            }
            if (styleDef.ElementsDefined.BorderOption && styleToApply.BorderOption)
            {
                try
                {
                    TalriVo.StyleBorder border = null;
                    Border excelBorder = null;
                    // The two arrays are parallel: borders[i] names the side asked of the
                    // definition and bordersIndex[i] is the matching Excel edge. Only the four
                    // outer edges are set, never inside lines.
                    string[] borders = { "Top", "Bottom", "Left", "Right" };
                    XlBordersIndex[] bordersIndex =
                    { 
                        XlBordersIndex.xlEdgeTop, XlBordersIndex.xlEdgeBottom, 
                        XlBordersIndex.xlEdgeLeft, XlBordersIndex.xlEdgeRight
                    };
                    for (int i = 0; i < borders.Length; i++)
                    {
                        border = styleDef.Border(borders[i]);
                        // A side with no border in the definition is left as it is on the sheet.
                        if (border != null)
                        {
                            excelBorder = range.Borders[bordersIndex[i]];
                            XlLineStyle xlLineStyle;
                            XlBorderWeight xlWeight;
                            bool bOK = StyleManagementTools.StyleMappingUtility.TranslateBorder_MSTRCodeToExcel(border.BorderLineCode,
                                                                                                        out xlLineStyle, out xlWeight);
                            // When the line code cannot be translated, the edge keeps its current
                            // style, weight and colour; colour is only written together with a
                            // valid style.
                            if (bOK)
                            {
                                excelBorder.LineStyle = xlLineStyle;
                                excelBorder.Weight = xlWeight;
                                excelBorder.Color = StyleManagementTools.StyleMappingUtility.AdjustColor(border.Color);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry(Constants.REPORT_MISCELLANEOUS, Constants.LOG_ERROR,
                                         "ExcelHelpers.ExcelGridCalls.ApplyStyle", e.Message);
                }
            }
            if (styleDef.ElementsDefined.FontOption && styleToApply.FontOption)
            {
                try
                {
                    range.Font.Name = styleDef.Font.FontName;
                    // A size of 0 or less is treated as unset, so the range keeps its current font
                    // size; the other font properties are always written.
                    if (styleDef.Font.Size > 0)
                        range.Font.Size = styleDef.Font.Size;
                    range.Font.Bold = styleDef.Font.Bold;
                    range.Font.Italic = styleDef.Font.Italic;
                    range.Font.Strikethrough = styleDef.Font.Strikeout;
                    range.Font.Underline = styleDef.Font.Underline;
                    range.Font.Color = StyleManagementTools.StyleMappingUtility.AdjustColor(styleDef.Font.Color);
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry(Constants.REPORT_MISCELLANEOUS, Constants.LOG_ERROR,
                                         "ExcelHelpers.ExcelGridCalls.ApplyStyle", e.Message);
                }
            }
            if (styleDef.ElementsDefined.NumberFormatOption && styleToApply.NumberFormatOption)
            {
                try
                {
                    // A range already formatted as text ("@") keeps that format when the
                    // definition's format is empty, so text cells are not switched back to
                    // General. In every other case the definition's format is written, even an
                    // empty one.
                    if (!(((dynamic)range.NumberFormat).ToString() == "@" &&
                          styleDef.NumberFormat.NumberFormat.Length == 0))
                    {
                        range.NumberFormat = styleDef.NumberFormat.NumberFormat;
                    }
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry(Constants.REPORT_MISCELLANEOUS, Constants.LOG_ERROR,
                                         "ExcelHelpers.ExcelGridCalls.ApplyStyle", e.Message);
                }
            }
            if (styleDef.ElementsDefined.PatternOption && styleToApply.PatternOption)
            {
                try
                {
                    XlPattern pattern;
                    StyleManagementTools.StyleMappingUtility.TranslatePattern_MSTRCodeToExcel(styleDef.Pattern.PatternStyle, out pattern);
                    // The pattern is set before the two colours, and the translator's return value
                    // is not checked, so the pattern variable holds whatever the translator wrote
                    // to it.
                    range.Interior.Pattern = pattern;
                    range.Interior.Color = StyleManagementTools.StyleMappingUtility.AdjustColor(styleDef.Pattern.FillColor);
                    range.Interior.PatternColor = StyleManagementTools.StyleMappingUtility.AdjustColor(styleDef.Pattern.PatternColor);
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry(Constants.REPORT_MISCELLANEOUS, Constants.LOG_ERROR,
                                         "ExcelHelpers.ExcelGridCalls.ApplyStyle", e.Message);
                }
            }

            return true;
        }

        /// <summary>
        /// Maps numeric pattern codes to Excel patterns. Code "4" gives Gray50 and "17" Gray75, and
        /// unknown codes fall back to solid.
        /// </summary>
        private void TranslateExcelPattern(string patternCode, ref XlPattern pattern)
        {
            // Every branch assigns pattern, so the value passed in by ref is never read. Matching
            // is on the exact string, so " 4" or "04" fall to the default.
            switch (patternCode)
            {
                case "1":
                    pattern = XlPattern.xlPatternSolid;
                    break;
                case "2":
                    pattern = XlPattern.xlPatternGray25;
                    break;
                case "3":
                    pattern = XlPattern.xlPatternGray16;
                    break;
                case "4":
                    pattern = XlPattern.xlPatternGray50;
                    break;
                case "5":
                    pattern = XlPattern.xlPatternLightHorizontal;
                    break;
                case "6":
                    pattern = XlPattern.xlPatternLightVertical;
                    break;
                case "7":
                    pattern = XlPattern.xlPatternLightDown;
                    break;
                case "8":
                    pattern = XlPattern.xlPatternLightUp;
                    break;
                case "9":
                    pattern = XlPattern.xlPatternChecker;
                    break;
                case "10":
                    pattern = XlPattern.xlPatternGray8;
                    break;
                case "11":
                    pattern = XlPattern.xlPatternHorizontal;
                    break;
                case "12":
                    pattern = XlPattern.xlPatternVertical;
                    break;
                case "13":
                    pattern = XlPattern.xlPatternDown;
                    break;
                case "14":
                    pattern = XlPattern.xlPatternUp;
                    break;
                case "15":
                    pattern = XlPattern.xlPatternGrid;
                    break;
                case "16":
                    pattern = XlPattern.xlPatternCrissCross;
                    break;
                case "17":
                    pattern = XlPattern.xlPatternGray75;
                    break;
                case "18":
                    pattern = XlPattern.xlPatternSemiGray75;
                    break;
                default:
                    pattern = XlPattern.xlPatternSolid;
                    break;
            }
        }

        /// <summary>
        /// Sets both line style and weight and returns true for the codes it knows. Code "0", code
        /// "2" and any unlisted code return false and leave the border untouched.
        /// </summary>
        private bool TranslateExcelBorderLineStyle(Border border, string lineCode)
        {
            switch (lineCode)
            {
                case "0":
                    break;
                case "1":
                    border.LineStyle = XlLineStyle.xlContinuous;
                    border.Weight = XlBorderWeight.xlThin;
                    return true;
                case "3":
                    border.LineStyle = XlLineStyle.xlDash;
                    border.Weight = XlBorderWeight.xlThin;
                    return true;
                case "4":
                    border.LineStyle = XlLineStyle.xlDot;
                    border.Weight = XlBorderWeight.xlThin;
                    return true;
                case "5":
                    border.LineStyle = XlLineStyle.xlContinuous;
                    border.Weight = XlBorderWeight.xlThick;
                    return true;
                case "6":
                    border.LineStyle = XlLineStyle.xlDouble;
                    border.Weight = XlBorderWeight.xlThick;
                    return true;
                case "7":
                    border.LineStyle = XlLineStyle.xlContinuous;
                    border.Weight = XlBorderWeight.xlHairline;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Overrides the constructor's defaults and affects only later calls. Note the parameter
        /// order: the workbook-style flag comes first, the formats flag second.
        /// </summary>
        internal void SetFormattingOptions(bool useStylesOfWorkbook, bool applyEVRELORFormat)
        {
            _useEVRELORFormats = applyEVRELORFormat;
            _useStylesOfWorkbook = useStylesOfWorkbook;
        }

        /// <summary>
        /// Writes the array's main values in one bulk call and then writes the long entries one
        /// cell at a time. A null array or a failed bulk write returns false, and in the failure
        /// case the long entries are not written.
        /// </summary>
        internal bool SetValueArray(int startRow, int startColumn, DisplayComponents.DC_Array dcArray)
        {
            if (dcArray == null)
            {
                return false;
            }
            try
            {
                bool bOk = SetValueArray(startRow, startColumn, dcArray.NumberOfRows, dcArray.NumberOfColumns, 
                                         dcArray.ValueArray);
                if (bOk)
                {
                    //now set the cells that are larger than 255 values at the end
                    Range cell = null;
                    CellRangeInfo cri = null;
                    int row = 0, col = 0;
                    // The long entries are written after the bulk write so they overwrite whatever
                    // the bulk array held at those positions. Reset is called first so the walk
                    // starts from the first entry even if the enumerator was used before.
                    IEnumerator<CellRangeInfo> enumOver255 = dcArray.Over255Enumerator;
                    enumOver255.Reset();
                    while (enumOver255.MoveNext())
                    {
                        cri = (CellRangeInfo)enumOver255.Current;
                        row = startRow + cri.Row;
                        col = startColumn + cri.Column;
                        // Same offset rule as the bulk write: the entry's Row and Column are added
                        // to startRow and startColumn and read relative to the anchor.
                        cell = _cell[row, col];
                        OfficeAdapters.AdapterDisplay.ExcelUIInterface.SetRangeValue2Localized(cell, cri.Value);
                    }
                    return true;
                }
                return bOk;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR, 
                                     "ExcelHelpers.ExcelGridCalls.SetValueArray",
                                     _reportGuid, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Validates the Excel objects, then writes the block on the dialog's thread via Invoke or
        /// directly through the static overload. Unlike the style path there is no Sleep(0) after
        /// the cross-thread call.
        /// </summary>
        internal bool SetValueArray(int startRow, int startColumn, 
                                    int numRows, int numColumns, object array)
        {
            bool bOK = true;
            try
            {
                if (!ValidateExcelObjects())
                {
                    Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR, 
                                        "ExcelHelpers.ExcelGridCalls.SetValueArray",
                                        _reportGuid, "Excel objects were not set properly");
                    return false;
                }

                if (Kernel.ApplicationAssistant.ExecutionStatusDialog != null)
                {
                    ExecuteStatusDialog form = Kernel.ApplicationAssistant.ExecutionStatusDialog;
                    // The six values follow the static overload's parameter order, with the anchor
                    // first.
                    object[] parameters = new object[] { _cell, startRow, startColumn, numRows, numColumns, array };
                    bOK = (bool)form.Invoke(form.ExcelSetValueArrayDelegate, parameters);
                }
                else
                {
                    bOK = SetValueArray(_cell, startRow, startColumn, numRows, numColumns, array);
                }

                return bOK;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.SetValueArray",
                                      _reportGuid, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes a rectangular array into a block of numRows by numColumns cells relative to cell.
        /// With the anchor at A1, startRow 3, startColumn 2, numRows 4 and numColumns 5 the block
        /// is B3:F6.
        /// </summary>
        internal static bool SetValueArray(Microsoft.Office.Interop.Excel.Range cell, int startRow, int startColumn, 
                              int numRows, int numColumns, object array)
        {
            Range cellRange = null, dataRange = null;
            try
            {
                // Positions and sizes below 1 are rejected before Excel is touched, since Cells
                // and Resize do not accept them.
                if (startRow <= 0 || startColumn <= 0 || numRows <= 0 || numColumns <= 0)
                    return false;

                cellRange = cell[startRow, startColumn];
                dataRange = cellRange.Resize[numRows, numColumns];
                OfficeAdapters.AdapterDisplay.ExcelUIInterface.SetRangeValue2Localized(dataRange, array);
                return true;
            }
            catch (Exception ex)
            {
                // This log entry carries no report tag because the static method has no access to
                // _reportGuid.
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                    "ExcelHelpers.ExcelGridCalls.SetValueArray", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Lays out an outline over rows already written from startRow and returns the number of
        /// rows it inserted; outlineInfo is returned by ref for the caller. One mode is chosen in
        /// this order: mixed subtotal positions, merge mode when the display is not in outline
        /// mode, web style when that setting is on and subtotals exist, and otherwise the plain
        /// outline. Each mode builds an Outline definition from the marker tree, sets where Excel
        /// puts summary rows, moves or inserts rows, then groups them. On an exception outlineInfo
        /// is set to null and 0 is returned.
        /// </summary>
        internal int ApplyOutline(int startRow, OutlineMarkerTree omt, DisplaySettings displaySettings,
                                  BelraBex.DataHelpers.EVRELORGridXMLHelper informer,
                                  int totalRowsFetched, bool refreshed,
                                  ref Outline outlineInfo)
        {
            // A null tree returns before the timing marker starts, so no profile entry is written
            // for it.
            if (omt == null)
                return 0;

            EventMarker evtMarker = new EventMarker(string.Format("Apply Outline [row: {0}, rows fetched: {1}]",
                                                    startRow, totalRowsFetched));
            evtMarker.StartNow();

            int rowsInserted = 0;
            // The number of row-header columns is used as the width when borders are cleared, so
            // only the header columns lose their vertical lines.
            int columnStart = informer.NumberOfRowHeaders;
            bool applyMergeOutlineMode = !displaySettings.OutlineMode;
            // Web style needs at least one subtotal row or subtotal child; without any, the plain
            // outline mode is used even when the setting is on.
            bool applyWebstyle = displaySettings.GridOutlineWebstyle &&
                                 (omt._listSubtotalRows.Count > 0 || omt._hasSubtotalChildren);
            // Type.Missing fills the optional COM arguments of Copy.
            object omnit = Type.Missing;
            Microsoft.Office.Interop.Excel.Worksheet copyFormatSheet = null;
            XmlProcessing.Outline currOutlineInfo = null;
            try
            {
                if (!ValidateExcelObjects())
                {
                    Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                         "ExcelHelpers.ExcelGridCalls.ApplyOutline",
                                         _reportGuid, "Excel objects were not set properly");
                    return 0;
                }

                // Mixed mode returns the count of header rows inserted by the data shifts;
                // grouping runs afterwards on the shifted rows.
                if (omt._subtotalPosition == XmlProcessing.Outline.EnumOutlinePosition.OUTLINE_POSITION_MIXED)
                {
                    outlineInfo = new Outline(XmlProcessing.Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_MIXED_SUBTOTALS);
                    outlineInfo.DataOffsetRow = startRow;
                    omt.EvaluateForMixed(ref outlineInfo);

                    // Summary rows are placed above their detail rows in every mode except merge
                    // mode with a bottom position.
                    _sheet.Outline.SummaryRow = XlSummaryRow.xlSummaryAbove;

                    rowsInserted = ApplyDataShiftsForMixedOutline(startRow, outlineInfo, informer);
                    ApplyAutoGroup(startRow, outlineInfo);
                }
                else if (applyMergeOutlineMode)
                {
                    outlineInfo = new Outline(XmlProcessing.Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_AUTO_GROUP_ONLY);
                    outlineInfo.DataOffsetRow = startRow;
                    omt.EvaluateForAutoGroup(ref outlineInfo);
                    if (outlineInfo.OutlinePosition == XmlProcessing.Outline.EnumOutlinePosition.OUTLINE_POSITION_BOTTOM)
                        _sheet.Outline.SummaryRow = XlSummaryRow.xlSummaryBelow;
                    else
                        _sheet.Outline.SummaryRow = XlSummaryRow.xlSummaryAbove;

                    // In merge mode rows are grouped only when subtotals exist, while row headers
                    // are merged either way.
                    if (outlineInfo.HasSubtotals)
                    {
                        ApplyAutoGroup(startRow, outlineInfo);
                    }

                    ApplyMergeRowHeaders(startRow, 1, ref outlineInfo);
                }
                else if (applyWebstyle)
                {
                    // On a refresh without EVRELOR formats, the user's existing cell formats are
                    // saved to a temporary sheet before rows are shifted. They are pasted back
                    // afterwards and the sheet is deleted in finally.
                    bool applyCoreFormatsOnly = (refreshed && !displaySettings.ApplyEVRELORFormats);
                    outlineInfo = new Outline(XmlProcessing.Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_WEB_STYLE);
                    outlineInfo.DataOffsetRow = startRow;
                    omt.EvaluateForWebOutline(ref outlineInfo);

                    _sheet.Outline.SummaryRow = XlSummaryRow.xlSummaryAbove;

                    if (applyCoreFormatsOnly)
                    {
                        try
                        {
                            // If the temporary sheet cannot be added, copyFormatSheet stays null
                            // and both the format save and the restore are skipped.
                            copyFormatSheet = ExcelHelpers.ExcelWorkbookCalls.AddWorksheet(_workbook,
                                                                                           "copyFormatSheet");
                        }
                        catch
                        {
                            copyFormatSheet = null;
                        }

                        if (copyFormatSheet != null)
                        {
                            // The saved block is NumberOfRetrievedRows by TotalColumns from the
                            // anchor; only formats are pasted, at A1 of the temporary sheet.
                            Range copyRange = _cell.Resize[informer.NumberOfRetrievedRows, informer.TotalColumns];
                            copyRange.Copy(omnit);
                            Range copyCell = copyFormatSheet.Cells[1, 1];
                            copyCell.PasteSpecial(XlPasteType.xlPasteFormats,
                                                  XlPasteSpecialOperation.xlPasteSpecialOperationAdd,
                                                  false, false);
                        }
                    }

                    // For positions other than top the subtotal cells are shifted into their rows
                    // and the header borders cleared; for the top position rows stay in place and
                    // only labels and styles are tidied.
                    if (outlineInfo.OutlinePosition != XmlProcessing.Outline.EnumOutlinePosition.OUTLINE_POSITION_TOP)
                    {
                        ApplyDataShiftsForWebstyleOutline(startRow, outlineInfo, informer);
                        ClearBordersForOutlineMode(startRow, 1, totalRowsFetched, columnStart);
                    }
                    else
                    {
                        ApplyCleanupForWebstyleOutline(startRow, outlineInfo, informer);
                    }

                    // The formats are restored onto the anchor before the row-span clearing and
                    // grouping, so those later steps act on the restored formats.
                    if (applyCoreFormatsOnly & copyFormatSheet != null)
                    {
                        try
                        {
                            Range copyRange = copyFormatSheet.Cells[1, 1];
                            copyRange = copyRange.Resize[informer.NumberOfRetrievedRows, informer.TotalColumns];
                            copyRange.Copy(omnit);
                            _cell.PasteSpecial(XlPasteType.xlPasteFormats,
                                                XlPasteSpecialOperation.xlPasteSpecialOperationAdd,
                                                false, false);
                        }
                        catch (Exception ex)
                        {
                            Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                                 "ExcelHelpers.ExcelGridCalls.ApplyOutline", _reportGuid,
                                                 "Failed to format on refresh: " + ex.Message);
                        }
                    }

                    ApplyClearRowSpanForWebstyleOutline(startRow, outlineInfo, informer);

                    ApplyAutoGroup(startRow, outlineInfo);
                }
                else
                {
                    // The plain mode evaluates the tree twice: outlineInfo holds the full
                    // definition and currOutlineInfo only the outermost level, which is used for
                    // refreshes with a bottom position.
                    currOutlineInfo = new Outline(XmlProcessing.Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_ORIGINAL);
                    int tmpRowsInserted = 0;
                    outlineInfo = new Outline(XmlProcessing.Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_ORIGINAL);
                    outlineInfo.DataOffsetRow = startRow;
                    omt.EvaluateForOutline(ref outlineInfo);
                    omt.EvaluateForOutlineOutermost(ref currOutlineInfo);


                    // The summary setting sits in its own try so a failure there is logged and the
                    // layout still goes on.
                    try { _sheet.Outline.SummaryRow = XlSummaryRow.xlSummaryAbove; }
                    catch (Exception eSummary)
                    {
                        Logger.WriteLogEntry(Constants.REPORT_MISCELLANEOUS, Constants.LOG_ERROR,
                                             "ExcelHelpers.ExcelGridCalls.ApplyOutline", eSummary.Message);
                    }

                    // On a refresh without report formats the existing rows are rearranged by
                    // ApplyCopyPaste, which pastes values and number formats only; otherwise
                    // ApplyInsertCopy inserts a new row per header.
                    if (refreshed && !displaySettings.ApplyEVRELORFormats)
                    {
                        if (outlineInfo.OutlinePosition == XmlProcessing.Outline.EnumOutlinePosition.OUTLINE_POSITION_BOTTOM)
                            rowsInserted = ApplyCopyPaste(startRow, currOutlineInfo, displaySettings.ApplyEVRELORFormats,
                                                          informer);
                        else
                            rowsInserted = ApplyCopyPaste(startRow, outlineInfo, displaySettings.ApplyEVRELORFormats,
                                                          informer);
                    }
                    else
                    {
                        rowsInserted = ApplyInsertCopy(startRow, outlineInfo, informer);
                    }
                    // The border clearing must cover the grid after insertion, so its height is
                    // the rows fetched plus the rows inserted; 20 rows fetched and 3 inserted give
                    // 23.
                    tmpRowsInserted = totalRowsFetched + rowsInserted;
                    if (outlineInfo.OutlinePosition != XmlProcessing.Outline.EnumOutlinePosition.OUTLINE_POSITION_TOP)
                    {
                        ClearBordersForOutlineMode(startRow, 1, tmpRowsInserted, columnStart);
                        ApplyClearRowSpanForWebstyleOutline(startRow, outlineInfo, informer);
                    }
                    else
                    {
                        ApplyCleanupForWebstyleOutline(startRow, outlineInfo, informer);
                    }

                    ApplyAutoGroup(startRow, outlineInfo);
                }

                return rowsInserted;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.ApplyOutline",
                                      _reportGuid, ex.Message);
                outlineInfo = null;
                return 0;
            }
            finally
            {
                // The temporary sheet is deleted here, so it is removed even when a step above
                // throws.
                if (copyFormatSheet != null)
                {
                    copyFormatSheet.Delete();
                }
                if (currOutlineInfo != null)
                {
                    // Both definitions are closed with the negation of SaveReportXML; the
                    // merge-mode helper has already closed outlineInfo in its own finally.
                    currOutlineInfo.CloseOutlineDefintionFile(!Kernel.ConfigOptions.SaveReportXML);
                }
                if (outlineInfo != null)
                {
                    outlineInfo.CloseOutlineDefintionFile(!Kernel.ConfigOptions.SaveReportXML);
                }
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.ApplyOutline",
                                      _reportGuid, evtMarker.ToString());
            }
        }
        /// <summary>
        /// Groups rows for each definition record that has groupRows above 0 and, when report
        /// formats are on, styles the grouped cells. With startRow 5 and a record at groupRow 2
        /// with groupRows 3, the block starts at _cell[7, col] and covers three rows. Rows.Group
        /// groups whole sheet rows, and the summary position set earlier by ApplyOutline decides
        /// where Excel puts the expand button.
        /// </summary>
        protected bool ApplyAutoGroup(int startRow, Outline outlineInfo)
        {
            Object missing = Type.Missing;

            int rowStart = startRow;

            Range range = null, group = null;
            EventMarker evtMarker = new EventMarker(string.Format("Apply Auto Group [row: {0}]",
                                                    startRow));
            evtMarker.StartNow();
            try
            {
                // The reader is reset first because an earlier pass over the same definition
                // leaves it at the end.
                outlineInfo.OutlineDefintionReaderReset();
                bool bOD = false;
                int rowFrom = 0, groupRow = 0, groupRows = 0, rowTo = 0, rowSpan = 0, col = 0,
                    expand = 1, shiftRow = 0, shiftCol = 0, pos = 0;
                string val = null, stylename = null;
                while (outlineInfo.GetNextOutlineDefinitionInfo(out bOD, out rowFrom, out groupRow, out groupRows,
                        out rowTo, out rowSpan, out col, out expand, out shiftRow, out shiftCol, out pos,
                        out val, out stylename))
                {
                    // Records with no group rows, such as plain header records, are skipped here.
                    if (groupRows > 0)
                    {
                        rowStart = startRow + groupRow;
                        range = _cell[rowStart, col];
                        group = range.Resize[groupRows, 1];
                        group.Rows.Group(missing, missing, missing, missing);

                        if (_useEVRELORFormats && stylename != null && stylename.Length > 0)
                        {
                            if (_useStylesOfWorkbook)
                            {//apply styles of workbook with mappings
                                // A style missing from the mapping ends the whole pass with false,
                                // so later records are left ungrouped.
                                string curStyle = StylesMapping.Get(stylename);
                                if (curStyle != null && curStyle.Length > 0)
                                {
                                    group.Style = curStyle;
                                }
                                else
                                {
                                    Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                                         "ExcelHelpers.ExcelGridCalls.ApplyAutoGroup",
                                                         _reportGuid,
                                                         string.Format("Style not found in style map: '{0}'",
                                                                        stylename));
                                    return false;
                                }
                            }
                            else
                            {//set style properties proper
                                // In property mode a null StyleDefinitions also stops the pass,
                                // after the current record has already been grouped.
                                if (ExcelGridCalls.StyleDefinitions == null)
                                {
                                    Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                                         "ExcelHelpers.ExcelGridCalls.ApplyAutoGroup",
                                                         _reportGuid, "StyleDefinitions is null");
                                    return false;
                                }
                                TalriVo.StyleDefinition styleDef = ExcelGridCalls.StyleDefinitions.Item(stylename);
                                TalriVo.StyleElementOptions seOptions = new TalriVo.StyleElementOptions();
                                seOptions.LoadConfigOptions();
                                ApplyStyle(styleDef, group, seOptions);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.ApplyAutoGroup", 
                                     _reportGuid, ex.Message);
                return false;
            }
            finally
            {
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                    "ExcelHelpers.ExcelGridCalls.ApplyAutoGroup",
                                     _reportGuid, evtMarker.ToString());
            }
        }
        /// <summary>
        /// Makes room for each header row and then blanks the copied cells that do not belong to
        /// it. Pass one inserts a copy of the row at startRow+rowFrom for every record with rowFrom
        /// of 0 or more; pass two clears cells around each header. The return value counts the
        /// inserted rows, but an exception returns 0 even after some were inserted.
        /// </summary>
        protected int ApplyInsertCopy(int startRow, Outline outlineInfo, 
                                      BelraBex.DataHelpers.EVRELORGridXMLHelper informer)
        {
            //uses the info retrieved from the file to do the row inserts and setting row spans
            Object missing = Type.Missing;

            int rowStart = startRow;
            int numColsInDataArray = informer.TotalColumns;
            
            Range range = null, rangeSrc = null, rangeDest = null;
            int numRowsInserted = 0;
            EventMarker evtMarker = new EventMarker(string.Format("Apply Insert Copy [row: {0}]",
                                                    startRow));
            evtMarker.StartNow();
            try
            {
                bool bOD = false;
                // addedColumns and several out values are filled by the reader but not needed in
                // this method.
                int addedColumns = informer.TotalColumns - informer.TotalColumnsInData,
                    rowFrom = 0, groupRow = 0, groupRows = 0, rowTo = 0, rowSpan = 0, col = 0,
                    expand = 1, shiftRow = 0, shiftCol = 0, pos = 0;
                string val = null, stylename = null;
                outlineInfo.OutlineDefintionReaderReset();
                while (outlineInfo.GetNextOutlineDefinitionInfo(out bOD, out rowFrom, out groupRow, out groupRows,
                            out rowTo, out rowSpan, out col, out expand, out shiftRow, out shiftCol, out pos,
                            out val, out stylename))
                {//outline processing happens for pairs of OD and subtotal...
                    if (rowFrom >= 0)
                    {//insert a row to accomodate OD row
                        rowStart = startRow + rowFrom;
                        range = _cell[rowStart, 1];
                        rangeDest = range.Resize[1, numColsInDataArray];
                        rangeSrc = _cell[rowStart, 1];
                        rangeSrc = rangeSrc.Resize[1, numColsInDataArray];
                        // Copying the row and then calling Insert on the same place inserts the
                        // copied cells, so the row is duplicated and the rows below move down by
                        // one.
                        rangeSrc.Copy(missing);
                        rangeDest.Insert(XlInsertShiftDirection.xlShiftDown, missing);
                        numRowsInserted++;
                        // The first col+expand-1 cells are blanked, the header columns up to the
                        // last one the record spans; with col 2 and expand 1 that is two cells.
                        int colBegin = col + expand - 1;
                        Range rangeStyle = rangeSrc.Resize[1, colBegin];
                        rangeStyle.ClearContents();
                    }
                }

                outlineInfo.OutlineDefintionReaderReset();
                while (outlineInfo.GetNextOutlineDefinitionInfo(out bOD, out rowFrom, out groupRow, out groupRows,
                            out rowTo, out rowSpan, out col, out expand, out shiftRow, out shiftCol, out pos,
                            out val, out stylename))
                {
                    if (rowFrom >= 0)
                    {
                        // Pass two works on the record's rowTo row. With 6 data columns, col 2 and
                        // expand 2, column 1 is cleared, nextColm is 4 and columns 4 to 6 are
                        // cleared, leaving only the header's own cells.
                        rowStart = startRow + rowTo - 1;
                        int firstColsToClear = col - 1;
                        if (firstColsToClear > 0)
                        {
                            range = _cell[rowStart, 1];
                            Range clrRange1 = range.Resize[1, firstColsToClear];
                            clrRange1.ClearContents();
                        }
                        int nextColm = col + expand;
                        int lastColsToClear = numColsInDataArray - nextColm + 1;
                        if (lastColsToClear > 0)
                        {
                            range = _cell[rowStart, nextColm];
                            Range clrRange2 = range.Resize[1, lastColsToClear];
                            clrRange2.ClearContents();
                        }
                        rowStart = rowStart + 1;
                        // The rowSpan-1 rows below the header are cleared only in the header's
                        // columns; with rowSpan 3 and expand 2 that is a 2 by 2 block.
                        int rowsForOD = rowSpan - 1;
                        if (rowsForOD > 0)
                        {
                            range = _cell[rowStart, col];
                            Range colRange1 = range.Resize[rowsForOD, expand];
                            colRange1.ClearContents();
                        }
                    }
                }

                return numRowsInserted;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.ApplyInsertCopy",
                                      _reportGuid, ex.Message);
                return 0;
            }
            finally
            {
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.ApplyInsertCopy",
                                      _reportGuid, evtMarker.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the outline on a refresh by copying and pasting rows already on the sheet
        /// instead of inserting new ones. Pass one pastes header blocks into their destination
        /// rows, counting rowODStart down from CountOD; pass two clears the cells around each
        /// header. The return value starts at CountOD, one less when there are subtotals, and is
        /// lowered further for single-row subtotal records.
        /// </summary>
        protected int ApplyCopyPaste(int startRow, Outline outlineInfo, bool applyFormats,
                                     BelraBex.DataHelpers.EVRELORGridXMLHelper informer)
        {
            Object missing = Type.Missing;

            int numColsInDataArray = informer.TotalColumns;
            int rowDataSetTotal = outlineInfo.CountOD;
            int subtotalCount = outlineInfo.CountSubtotals;
            if (subtotalCount > 0)
                rowDataSetTotal--;

            int rowStart = 0, colStart = 0,
                numRowsStillToInsert = 0;
            Range rangeCopySrc = null, tmpRange = null;
            int rowODStart = outlineInfo.CountOD;
            int rowDestination = 0;
            EventMarker evtMarker = new EventMarker(string.Format("Apply Copy Paste [row: {0}, apply formats{1}]",
                                                    startRow, applyFormats ? "true" : "false"));
            evtMarker.StartNow();
            try
            {

                bool bOD = false;
                int addedColumns = informer.TotalColumns - informer.TotalColumnsInData,
                    rowFrom = 0, groupRow = 0, groupRows = 0, rowTo = 0, rowSpan = 0, col = 0,
                    expand = 1, shiftRow = 0, shiftCol = 0, pos = 0;
                string val = null, stylename = null;
                // Every paste in this method uses this type, so with formats off the cell styling
                // already on the sheet is kept.
                XlPasteType pasteType = XlPasteType.xlPasteAll;
                // Without EVRELOR formats, only values and number formats are pasted, so existing
                // cell styling is kept.
                if (applyFormats == false)
                {
                    pasteType = XlPasteType.xlPasteValuesAndNumberFormats;
                }
                numRowsStillToInsert = 1;
                outlineInfo.OutlineDefintionReaderReset();
                // The condition reads a record before checking numRowsStillToInsert, which holds
                // the previous record's rowFrom; after a record with rowFrom of 0 or less is
                // handled, one more record is read and the loop ends without handling it.
                while (outlineInfo.GetNextOutlineDefinitionInfo(out bOD, out rowFrom, out groupRow, out groupRows,
                                                      out rowTo, out rowSpan, out col, out expand, out shiftRow,
                                                      out shiftCol, out pos, out val, out stylename) &&
                       numRowsStillToInsert > 0)
                {
                    numRowsStillToInsert = rowFrom;
                    colStart = 1;
                    // Only records with pos 1 are copied. Their block of rowSpan rows by all data
                    // columns, from startRow+rowFrom, goes to startRow+diff+rowODStart. With
                    // startRow 2, CountOD 3, rowFrom 4 and rowSpan 2, it is copied from 6 and
                    // pasted at 9.
                    if (pos == 1)
                    {// this OD belongs at the top of the outline
                        rowStart = startRow + rowFrom;
                        rangeCopySrc = _cell[rowStart, colStart];

                        int startColSrc = col + expand;
                        int endColSrc = numColsInDataArray - startColSrc;
                        Range rangeSrcCleanup = rangeCopySrc.Resize[rowSpan, numColsInDataArray];
                        rangeSrcCleanup.Copy(missing);

                        int diff = 0;
                        // For single-row records groupRow gives the offset; a subtotal record
                        // lowers it by one only while more than one subtotal remains, and counts
                        // down subtotalCount either way.
                        if (rowSpan > 1)
                            diff = rowFrom;
                        else
                        {
                            diff = groupRow;
                            if (bOD)
                            {
                                if(subtotalCount > 1)
                                {
                                    diff--;
                                    rowDataSetTotal--;
                                }
                                subtotalCount--;
                            }
                        }
                        rowDestination = startRow + diff + rowODStart;
                        tmpRange = _cell[rowDestination, colStart];
                        tmpRange.PasteSpecial(pasteType, XlPasteSpecialOperation.xlPasteSpecialOperationNone,
                                              false, false);
                    }
                    rowODStart--;
                    // For spanned records the header cells in the destination row are copied pos
                    // rows up; continuing the example with pos 1, the expand cells from row 9 go
                    // to row 8. rowDestination keeps its previous value when this record had pos
                    // other than 1.
                    if (rowSpan > 1)
                    {
                        int rndtotal = rowDestination - pos;
                        Range rangeSrc0 = _cell[rowDestination, col];
                        Range rangeSrc1 = rangeSrc0.Resize[1, expand];
                        rangeSrc1.Copy(missing);
                        Range rangeDest = _cell[rndtotal, col];
                        rangeDest.PasteSpecial(pasteType, XlPasteSpecialOperation.xlPasteSpecialOperationNone,
                                               false, false);
                    }
                }
                // Pass two restarts the header count so the same destinations are computed again
                // in the same order.
                rowODStart = outlineInfo.CountOD;
                outlineInfo.OutlineDefintionReaderReset();
                while (outlineInfo.GetNextOutlineDefinitionInfo(out bOD, out rowFrom, out groupRow, out groupRows,
                                                      out rowTo, out rowSpan, out col, out expand, out shiftRow,
                                                      out shiftCol, out pos, out val, out stylename))
                {
                    int curod = 0;
                    if (rowFrom >= 0)
                    {
                        // For a top position the header row is rowTo-1 below startRow, as in
                        // ApplyInsertCopy; otherwise it is the pasted destination, using rowFrom-1
                        // for spanned records and counting rowODStart down after each use.
                        if (outlineInfo.OutlinePosition == Outline.EnumOutlinePosition.OUTLINE_POSITION_TOP)
                        {
                            curod = startRow + rowTo - 1;
                        }
                        else
                        {
                            int diff = 0;
                            if (rowSpan > 1)
                                diff = rowFrom - 1;
                            else
                                diff = groupRow;
                            curod = startRow + diff + rowODStart--;
                        }

                        int firstColsToClear = col - 1;
                        if (firstColsToClear > 0)
                        {
                            tmpRange = _cell[curod, 1];
                            Range rangeClear1 = tmpRange.Resize[1, firstColsToClear];
                            rangeClear1.ClearContents();
                        }
                        int nextColm = col + expand;
                        int lastColsToClear = numColsInDataArray - nextColm + 1;
                        // Cells right of the header are cleared only for spanned records, so
                        // single-row subtotal records keep their values there.
                        if (lastColsToClear > 0 && rowSpan > 1)
                        {
                            tmpRange = _cell[curod, nextColm];
                            Range clrRange2 = tmpRange.Resize[1, lastColsToClear];
                            clrRange2.ClearContents();
                        }

                        int rowBeginData = curod + 1;
                        int numRows = rowSpan - 1;
                        if (numRows > 0)
                        {
                            tmpRange = _cell[rowBeginData, col];
                            Range tmpRangeMove = tmpRange.Resize[numRows, expand];
                            tmpRangeMove.ClearContents();
                        }
                    }
                }

                return rowDataSetTotal;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.ApplyCopyPaste",
                                      _reportGuid, ex.Message);
                return 0;
            }
            finally
            {
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.ApplyCopyPaste",
                                      _reportGuid, evtMarker.ToString());
            }
        }
        /// <summary>
        /// Moves the subtotal cells of each web-style record into the row where they are shown. For
        /// every record with rowFrom of 0 or more and non-zero shiftRow and shiftCol, the cells
        /// from column shiftCol to TotalColumns in row startRow+shiftRow are cut and inserted at
        /// row startRow+rowFrom. Then the row is styled, the label gets the total's name appended
        /// and the name cell is cleared.
        /// </summary>
        protected bool ApplyDataShiftsForWebstyleOutline(int startRow, Outline outlineInfo, 
                                                         BelraBex.DataHelpers.EVRELORGridXMLHelper informer)
        {
            //uses the info retrieved from the file to do the row inserts and setting row spans
            Object missing = Type.Missing;

            int rowStart = startRow, rowToInsert = startRow;
            int wsStartCol = 0,
                startCol = informer.TotalColumns,
                numColsToShift = 0;

            Range range = null, rangeClear = null, rangeCopySrc = null;
            EventMarker evtMarker = new EventMarker(string.Format("Apply Data Shifts for Web-style Outline [row: {0}]",
                                                    startRow));
            evtMarker.StartNow();
            try
            {
                bool bSubtotalRow = false;
                int addedColumns = informer.TotalColumns - informer.TotalColumnsInData,
                    rowFrom = 0, groupRow = 0, groupRows = 0, rowTo = 0, rowSpan = 0, col = 0,
                    expand = 1, shiftRow = 0, shiftCol = 0, pos = 0;
                string val = null, stylename = null;
                outlineInfo.OutlineDefintionReaderReset();
                while (outlineInfo.GetNextOutlineDefinitionInfo(out bSubtotalRow, out rowFrom, out groupRow, out groupRows,
                                out rowTo, out rowSpan, out col, out expand, out shiftRow, out shiftCol, out pos,
                                out val, out stylename))
                {
                    if (rowFrom >= 0 && shiftRow != 0 && shiftCol != 0)
                    {//shift cut and paste
                        rowStart = startRow + shiftRow;
                        wsStartCol = shiftCol;
                        // With TotalColumns 8 and shiftCol 3 the moved block is 6 cells wide,
                        // columns 3 to 8 relative to the anchor.
                        numColsToShift = startCol - wsStartCol + 1;
                        rowToInsert = startRow + rowFrom;
                        range = _cell[rowToInsert, shiftCol];
                        rangeClear = range.Resize[1, numColsToShift];
                        rangeCopySrc = this._cell[rowStart, wsStartCol];
                        rangeCopySrc = rangeCopySrc.Resize[1, numColsToShift];
                        rangeCopySrc.Cut(missing);
                        // Insert after Cut moves the cut cells into the inserted space, shifting
                        // the cells below down in those columns only.
                        rangeClear.Insert(XlInsertShiftDirection.xlShiftDown, missing);

                        string tmpStyle = stylename;
                        // The styled width is addedColumns-col+1 cells from col; with addedColumns
                        // 3 and col 2 that is 2 cells.
                        int colEnd = addedColumns - col + 1;
                        ApplyStyle(rowToInsert, col, 1, colEnd, false, tmpStyle);

                        string subtotalLabel, totalName;
                        Range rangeLabel;
                        try
                        {
                            rangeLabel = this._cell[rowToInsert, col];
                            // An empty label cell has a null Value2, so ToString throws and the
                            // label is treated as empty.
                            subtotalLabel = rangeLabel.Value2.ToString();
                        }
                        catch
                        {
                            subtotalLabel = string.Empty;
                            rangeLabel = this._cell[rowToInsert, col];
                        }

                        Range rangeTotalName = this._cell[rowToInsert, shiftCol];
                        // The total-name cell is read without that guard; if it is empty the
                        // exception ends the whole pass through the outer catch with false.
                        totalName = rangeTotalName.Value2.ToString();
                        string sumName = Utils.GetEVRELOROfficeString("MOZ_SUM_COMPARE_VALUE", new object[] { });
                        // The localized sum text marks a plain sum, which keeps the label as is;
                        // any other total name is appended in parentheses, so "East" with
                        // "Average" becomes "East (Average)".
                        if (!totalName.Equals(sumName))
                        {
                            subtotalLabel += string.Format(" ({0})", totalName);
                            if (rangeLabel != null)
                                rangeLabel.Value2 = subtotalLabel;
                        }
                        rangeTotalName.ClearContents();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.ApplyDataShiftsForWebstyleOutline",
                                      _reportGuid,
                                      "Error applying data shifts: " + ex.Message);
                return false;
            }
            finally
            {
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.ApplyDataShiftsForWebstyleOutline",
                                      _reportGuid, evtMarker.ToString());
            }
        }
        /// <summary>
        /// Handles web-style outlines whose subtotals already sit on top, so no cells are moved.
        /// For each record with rowFrom of 0 or more and a non-zero shiftCol it styles the row at
        /// startRow+rowFrom, adds the total's name to the label and clears the name cell. Here a
        /// plain sum is recognised by the literal "Total", not by the localized text used in the
        /// shifting pass.
        /// </summary>
        protected bool ApplyCleanupForWebstyleOutline(int startRow, Outline outlineInfo,
                                                      BelraBex.DataHelpers.EVRELORGridXMLHelper informer)
        {
            Object missing = Type.Missing;

            int rowStart = startRow, rowToClear = startRow;
            int startColEnd = 0,
                startCol = informer.TotalColumns,
                wsStartCol = 0,
                colToClear = 0;

            Range range = null, rangeClear = null;
            EventMarker evtMarker = new EventMarker(string.Format("Apply Cleanup for Web-style Outline [row: {0}]",
                                                    startRow));
            evtMarker.StartNow();
            try
            {
                bool bOD = false;
                int addedColumns = informer.TotalColumns - informer.TotalColumnsInData,
                    rowFrom = 0, groupRow = 0, groupRows = 0, rowTo = 0, rowSpan = 0, col = 0,
                    expand = 1, shiftRow = 0, shiftCol = 0, pos = 0;
                string val = null, stylename = null;
                outlineInfo.OutlineDefintionReaderReset();
                while (outlineInfo.GetNextOutlineDefinitionInfo(out bOD, out rowFrom, out groupRow, out groupRows,
                                out rowTo, out rowSpan, out col, out expand, out shiftRow, out shiftCol, out pos,
                                out val, out stylename))
                {
                    if (rowFrom >= 0 && shiftCol != 0)
                    {
                        rowToClear = startRow + shiftRow;
                        wsStartCol = shiftCol;
                        colToClear = startCol - wsStartCol + 1;
                        rowStart = startRow + rowFrom;
                        //insert style since autostyles could not process them
                        string tmpStyle = stylename;
                        startColEnd = addedColumns - col + 1;
                        // A failed style is logged and the label step still runs.
                        try
                        {
                            this.ApplyStyle(rowStart, col, 1, startColEnd, false, tmpStyle);
                        }
                        catch (Exception iex)
                        {
                            Logger.WriteLogEntry(Constants.REPORT_MISCELLANEOUS, Constants.LOG_ERROR,
                                                 "ExcelHelpers.ExcelGridCalls.ApplyCleanupForWebstyleOutline", 
                                                 iex.Message);
                        }
                        string subtotalLabel;
                        try
                        {
                            range = this._cell[rowStart, col];
                            subtotalLabel = range.Value2.ToString();
                        }
                        catch
                        {
                            range = this._cell[rowStart, col];
                            subtotalLabel = string.Empty;
                        }

                        rangeClear = this._cell[rowStart, shiftCol];
                        // As in the shifting pass, an empty name cell throws here and the outer
                        // catch ends the pass with false.
                        string totalName = rangeClear.Value2.ToString();
                        if (!totalName.Equals("Total"))
                        {
                            subtotalLabel += string.Format(" ({0})", totalName);
                            range.Value2 = subtotalLabel;
                        }

                        rangeClear.ClearContents();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.ApplyCleanupForWebStyleOutline",
                                      _reportGuid, ex.Message);
                return false;
            }
            finally
            {
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.ApplyCleanupForWebStyleOutline",
                                      _reportGuid, evtMarker.ToString());
            }
        }
        /// <summary>
        /// For each record with rowSpan above 1, clears the rowSpan-1 cells below startRow+groupRow
        /// in each of the expand columns from col. With groupRow 4, rowSpan 3, col 2 and expand 2,
        /// two cells are cleared in each of columns 2 and 3.
        /// </summary>
        protected bool ApplyClearRowSpanForWebstyleOutline(int startRow, Outline outlineInfo,
                                                           BelraBex.DataHelpers.EVRELORGridXMLHelper informer)
        {
            Object missing = Type.Missing;

            int rowStart = startRow;

            Range range = null, rangeClear = null;
            EventMarker evtMarker = new EventMarker(string.Format("Apply Clear Rowspan for Web-style Outline [row: {0}]",
                                                    startRow));
            evtMarker.StartNow();

            try
            {
                int numColsInDataArray = informer.TotalColumns;
                bool bODRows = false;
                int rowFrom = 0, groupRow = 0, groupRows = 0, rowTo = 0, rowSpan = 0, col = 0,
                    expand = 1, shiftRow = 0, shiftCol = 0, pos = 0;
                string value = null, stylename = null;
                outlineInfo.OutlineDefintionReaderReset();
                while (outlineInfo.GetNextOutlineDefinitionInfo(out bODRows, out rowFrom, out groupRow, out groupRows, 
                    out rowTo, out rowSpan, out col, out expand, out shiftRow, out shiftCol, out pos,
                    out value, out stylename))
                {//outline processing happens for pairs of OD and subtotal...
                    // groupRow is used for every record, including those skipped because their
                    // span is a single row.
                    rowStart = startRow + groupRow;
                    if (rowSpan > 1)
                    {//Clear the extra rows that were inadvertently added
                        for (int i = 0; i < expand; i++)
                        {
                            int aRow = rowStart;
                            int rowsToClear = rowSpan - 1;
                            int colStart = col + i;

                            range = _cell[aRow, colStart];
                            rangeClear = range.Resize[rowsToClear, 1];

                            rangeClear.ClearContents();
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.ApplyClearRowSpanForWebstyleOutline",
                                      _reportGuid, ex.Message);
                return false;
            }
            finally
            {
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.ApplyClearRowSpanForWebstyleOutline",
                                      _reportGuid, evtMarker.ToString());
            }
        }

        /// <summary>
        /// Builds a fresh merge-row-headers definition from the tree, starting at startRow, and
        /// merges with it. The inner result is ignored, so true only means no exception was thrown;
        /// outlineInfo is replaced through ref.
        /// </summary>
        internal bool ApplyMergeRowHeaders(int startRow, int startColumn,
                                           XmlProcessing.OutlineMarkerTree root,
                                           ref XmlProcessing.Outline outlineInfo)
        {
            try
            {
                if (!ValidateExcelObjects())
                {
                    Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                         "ExcelHelpers.ExcelGridCalls.ApplyMergeRowHeaders",
                                          _reportGuid,
                                          "Excel objects were not set up properly");
                    return false;
                }

                outlineInfo = new Outline(XmlProcessing.Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_MERGE_ROW_HEADERS);
                outlineInfo.DataOffsetRow = startRow;
                root.EvaluateForAutoGroup(ref outlineInfo);

                ApplyMergeRowHeaders(startRow, startColumn, ref outlineInfo);
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.ApplyMergeRowHeaders",
                                      _reportGuid,
                                      ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Merges each spanned row header vertically, one column at a time. With startRow 3, a
        /// record at rowTo 2 with rowSpan 4, col 1 and expand 2, two 4-row merges start at _cell[5,
        /// 1] and _cell[5, 2]. startColumn is only used in the log text.
        /// </summary>
        internal bool ApplyMergeRowHeaders(int startRow, int startColumn, 
                                           ref XmlProcessing.Outline outlineInfo)
        {
            // Returns before the timing marker, so no merge and no profile entry when the
            // definition has no merged rows.
            if (outlineInfo.MergedRows == false)
                return false;

            EventMarker evtMarker = new EventMarker(string.Format("Apply Merge Row Headers [row: {0}, col: {1}]",
                                                                  startRow, startColumn));
            evtMarker.StartNow();
            try
            {
                Range range = null, rangeMerge = null;
                int rowStart = 0;

                outlineInfo.OutlineDefintionReaderReset();
                bool bOD = false;
                int rowFrom = 0, groupRow = 0, groupRows = 0, rowTo = 0, rowSpan = 0, col = 0,
                    expand = 0, shiftRow = 0, shiftCol = 0, pos = 0;
                string valStr = null, stylename = null;
                while (outlineInfo.GetNextOutlineDefinitionInfo(out bOD, out rowFrom, out groupRow, out groupRows,
                                                                out rowTo, out rowSpan, out col, out expand,
                                                                out shiftRow, out shiftCol, out pos,
                                                                out valStr, out stylename))
                {
                    rowStart = startRow + rowTo;
                    if (rowSpan > 1)
                    {
                        for (int i = 0; i < expand; i++)
                        {
                            int column = col + i;
                            range = this._cell[rowStart, column];
                            rangeMerge = range.Resize[rowSpan, 1];
                            // Merging column by column keeps each header column separate instead
                            // of one block across all of them.
                            rangeMerge.MergeCells = outlineInfo.MergedRows;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.ApplyMergeRowHeaders",
                                      _reportGuid, ex.Message);
                return false;
            }
            finally
            {
                // The definition file is closed here, so the caller gets back an Outline whose
                // file is already closed.
                if (outlineInfo != null)
                {
                    outlineInfo.CloseOutlineDefintionFile(!Kernel.ConfigOptions.SaveReportXML);
                }
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.ApplyMergeRowHeaders",
                                      _reportGuid, evtMarker.ToString());
            }
        }
        /// <summary>
        /// Removes the left edge and inner vertical lines of a block relative to the anchor, which
        /// keeps row-header cells of outline rows from being split by lines. There is no try, so a
        /// failure reaches the caller's catch.
        /// </summary>
        protected bool ClearBordersForOutlineMode(int startRow, int startColumn,
                                                  int numRows, int numColumns)
        {
            Range range = _cell[startRow, startColumn], rangeClear = range.Resize[numRows, numColumns];
            rangeClear.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlLineStyleNone;
            rangeClear.Borders[Excel.XlBordersIndex.xlInsideVertical].LineStyle = XlLineStyle.xlLineStyleNone;
            return true;
        }

        /// <summary>
        /// Applies a mixed outline, where subtotal rows and header rows both appear. Records with
        /// shiftRow above 0 and groupRows above 0 get the same cut, insert, style and label steps
        /// as the web-style shifting; records with shiftRow of 0 or less get a new header row. The
        /// return value counts only the header rows inserted.
        /// </summary>
        protected int ApplyDataShiftsForMixedOutline(int startRow, Outline outlineInfo, 
                                                      BelraBex.DataHelpers.EVRELORGridXMLHelper informer)
        {
            //uses the info retrieved from the file to do the row inserts and setting row spans
            Object missing = Type.Missing;

            int rowStart = startRow, rowToInsert = startRow;
            int wsStartCol = 0,
                startCol = informer.TotalColumns,
                numColsToShift = 0;

            Range range = null, rangeClear = null, rangeCopySrc = null, rangeCut = null;
            int numRowsInserted = 0;
            int rowODInserted = 0;
            int rowBelow = startRow;
            int colsForOD = 0;
            int colsToCopy = 0;
            Range rangeODPaste = null, rangePasteDest = null,
                  rangeDataRow = null, rangeODRow = null, rangeODInsert = null;
            EventMarker evtMarker = new EventMarker(string.Format("Apply Data Shifts for Mixed Outline [row: {0}]",
                                                    startRow));
            evtMarker.StartNow();
            try
            {
                bool bOD = false;
                int addedColumns = informer.TotalColumns - informer.TotalColumnsInData,
                    rowFrom = 0, groupRow = 0, groupRows = 0, rowTo = 0, rowSpan = 0, col = 0,
                    expand = 1, shiftRow = 0, shiftCol = 0, pos = 0;
                string val = null, stylename = null;
                outlineInfo.OutlineDefintionReaderReset();
                while (outlineInfo.GetNextOutlineDefinitionInfo(out bOD, out rowFrom, out groupRow, out groupRows,
                                out rowTo, out rowSpan, out col, out expand, out shiftRow, out shiftCol, out pos,
                                out val, out stylename))
                {
                    if (rowFrom >= 0)
                    {
                        if (shiftRow > 0)
                        {//this is the subtotal row
                            if (groupRows > 0)
                            {//shift cut and paste
                                rowStart = startRow + shiftRow;
                                wsStartCol = shiftCol;
                                // Width of the moved block, counted as in the web-style pass:
                                // TotalColumns 8 and shiftCol 3 give 6 columns.
                                numColsToShift = startCol - wsStartCol + 1;
                                rowToInsert = startRow + rowFrom;
                                range = _cell[rowToInsert, shiftCol];
                                rangeClear = range.Resize[1, numColsToShift];
                                rangeCopySrc = _cell[rowStart, wsStartCol];
                                rangeCut = rangeCopySrc.Resize[1, numColsToShift];
                                rangeCut.Cut(missing);
                                rangeClear.Insert(XlInsertShiftDirection.xlShiftDown, missing);

                                string tmpStyle = stylename;
                                int colEnd = addedColumns - col + 1;
                                this.ApplyStyle(rowToInsert, col, 1, colEnd, false, tmpStyle);

                                Range rangeTotalName = _cell[rowToInsert, shiftCol];
                                Range rangeLabel = _cell[rowToInsert, col];
                                // Both cells are read without a guard, so an empty label or name
                                // cell throws and the catch ends the pass with 0.
                                string subtotalLabel = rangeLabel.Value2.ToString();
                                string totalName = rangeTotalName.Value2.ToString();
                                string sumName = Utils.GetEVRELOROfficeString("MOZ_SUM_COMPARE_VALUE", new object[] { });
                                if (!totalName.Equals(sumName))
                                {
                                    subtotalLabel += string.Format(" ({0})", totalName);
                                    rangeLabel.Value2 = subtotalLabel;
                                }
                                rangeTotalName.ClearContents();
                            }
                        }
                        else
                        {//this is the OD row: insert a row and copy the header cells from the data row below
                            rowToInsert = startRow + rowFrom;
                            rowODInserted = rowToInsert;
                            rangeODRow = _cell[rowToInsert, 1];
                            rangeODInsert = rangeODRow.Resize[1, informer.TotalColumns];
                            // The new row spans all TotalColumns so the whole grid below moves
                            // down, not just the header columns.
                            rangeODInsert.Insert(XlInsertShiftDirection.xlShiftDown, false);
                            numRowsInserted++;

                            colsForOD = expand;
                            // The first col+expand-1 cells are the header cells; with col 2 and
                            // expand 2 three cells are copied from the row below, pasted into the
                            // new row, then cleared below.
                            colsToCopy = col + colsForOD - 1;
                            rowBelow = rowToInsert + 1;
                            rangeDataRow = _cell[rowBelow, 1];
                            rangeCut = rangeDataRow.Resize[1, colsToCopy];
                            rangeCut.Copy(missing);
                            rangePasteDest = _cell[rowToInsert, 1];
                            rangeODPaste = rangePasteDest.Resize[1, colsToCopy];
                            rangeODPaste.PasteSpecial(XlPasteType.xlPasteAll,
                                                      XlPasteSpecialOperation.xlPasteSpecialOperationNone,
                                                      missing, missing);
                            // The style covers addedColumns cells of the new row and goes through
                            // the Range overload, so both formatting switches apply.
                            Range rangeStyle = rangePasteDest.Resize[1, addedColumns];
                            this.ApplyStyle(rangeStyle, stylename);
                            rangeCut.ClearContents();
                        }
                    }
                }

                return numRowsInserted;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.ApplyDataShiftsForMixedOutline",
                                      _reportGuid, ex.Message);
                return 0;
            }
            finally
            {
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.ApplyDataShiftsForMixedOutline",
                                      _reportGuid, evtMarker.ToString());
            }
        }

        /// <summary>
        /// Resolves the attachment through Kernel.RetrieveFileForAttachment and renders it into the
        /// cell. When rendering works, the shape's name is added to listShapes so the caller can
        /// find the picture later; otherwise the original file name, not the resolved path, is
        /// written as cell text. Both outcomes return true; only an exception returns false.
        /// </summary>
        internal bool LoadImageAttachmentToCell(Range cell, string fileName, 
                                                ref List<string> listShapes)
        {
            string fileToAttach = "<<nofile>>";
            try
            {
                fileToAttach = Kernel.RetrieveFileForAttachment(fileName);
                _renderImageToCell.Cell = cell;
                _renderImageToCell.FileName = fileToAttach;
                if (_renderImageToCell.Render())
                {//Picture works
                    listShapes.Add(_renderImageToCell.ImageShape.Name);
                }
                else
                {//attachment is not an image
                    cell.Value2 = fileName;
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.LoadImageAttachmentToCell",
                                      _reportGuid, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Places one image per entry from the array's image list, at the entry's offset from
        /// startRow and startColumn. A single failed image does not stop the loop, but a null array
        /// or an entry whose value is not a string throws and ends it with false.
        /// </summary>
        internal bool ApplyImages(int startRow, int startColumn,
                                  DisplayComponents.DC_Array dcArray,
                                  ref List<string> shapeNamesGenerated)
        {
            Range range = null;
            CellRangeInfo cri = null;
            IEnumerator<CellRangeInfo> enumCRI = null;
            int row = 0, col = 0;
            EventMarker evtMarker = new EventMarker(string.Format("ApplyImages [row: {0}, col: {1}]",
                                    startRow, startColumn));
            evtMarker.StartNow();
            try
            {
                if (!ValidateExcelObjects())
                {
                    Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                         "ExcelHelpers.ExcelGridCalls.ApplyImages",
                                          _reportGuid, "Excel objects were not set properly");
                    return false;
                }

                enumCRI = dcArray.ImageInformationEnumerator;
                while (enumCRI.MoveNext())
                {
                    cri = (CellRangeInfo)enumCRI.Current;
                    row = startRow + cri.Row;
                    col = startColumn + cri.Column;
                    range = _cell[row, col];
                    string filename = (string)cri.Value;
                    LoadImageAttachmentToCell(range, filename, ref shapeNamesGenerated);
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.ApplyImages",
                                      _reportGuid, ex.Message);
                return false;
            }
            finally
            {
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.ApplyImages",
                                       _reportGuid, evtMarker.ToString());
            }
        }

        /// <summary>
        /// Adds a hyperlink for every entry whose DataType is not -1, at its offset from the
        /// anchor. Email entries get the "mailto:" prefix so Excel opens a mail client; the cell
        /// shows cri.Value as its text, and the optional sub-address and tip are left out.
        /// </summary>
        internal bool AddHyperlinks(int startRow, int startColumn,
                                    DisplayComponents.DC_Array dcArray)
        {
            Range range = null;
            CellRangeInfo cri = null;
            int row = 0, col = 0;
            EventMarker evtMarker = new EventMarker(string.Format("Add Hyperlinks [row: {0}, col: {1}]",
                        startRow, startColumn));
            evtMarker.StartNow();
            try
            {
                if (!ValidateExcelObjects())
                {
                    Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                         "ExcelHelpers.ExcelGridCalls.AddHyperlinks",
                                          _reportGuid, "Excel objects were not set properly");
                    return false;
                }

                IEnumerator<CellRangeInfo> enumCRI = dcArray.HyperlinkEnumerator;
                string mailto = "mailto:";
                string strHyperlink = string.Empty;
                object missingValue = Type.Missing;
                while (enumCRI.MoveNext())
                {
                    cri = (CellRangeInfo)enumCRI.Current;
                    if (cri.DataType != -1)
                    {
                        row = startRow + cri.Row;
                        col = startColumn + cri.Column;
                        range = _cell[row, col];

                        if (cri.DataType == (int)XmlProcessing.EVRELORGridXML.EVRELORGridDataType.EVRELOR_GRID_DATA_EMAIL)
                        {
                            strHyperlink = mailto + cri.Hyperlink;
                        }
                        else
                        {
                            strHyperlink = cri.Hyperlink;
                        }
                        range.Worksheet.Hyperlinks.Add(range, strHyperlink, 
                                                       missingValue, missingValue, cri.Value);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.AddHyperlinks",
                                      _reportGuid, ex.Message);
                return false;
            }
            finally
            {
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.AddHyperlinks",
                                      _reportGuid, evtMarker.ToString());
            }
        }

        /// <summary>
        /// Writes single values to a named sheet, using each entry's Row and Column as absolute
        /// sheet coordinates rather than offsets from the anchor. A sheet name that does not exist
        /// makes the lookup throw, and the method returns false.
        /// </summary>
        internal bool ApplyValues(System.Collections.Generic.IEnumerator<CellRangeInfo> enumCRI, Microsoft.Office.Interop.Excel.Workbook wkbk, string sheetName)
        {
            EventMarker evtMarker = new EventMarker(string.Format("Apply Values [worksheet: {0}]",
                                                    sheetName));
            evtMarker.StartNow();
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet wks = (Microsoft.Office.Interop.Excel.Worksheet)wkbk.Worksheets[sheetName];
                // Reset is called so the entries are written from the first even if the enumerator
                // was used before.
                enumCRI.Reset();
                while (enumCRI.MoveNext())
                {
                    CellRangeInfo cri = (CellRangeInfo)enumCRI.Current;
                    int row = cri.Row;
                    int col = cri.Column;
                    Microsoft.Office.Interop.Excel.Range range = wks.Cells[row, col];
                    OfficeAdapters.AdapterDisplay.ExcelUIInterface.SetRangeValue2Localized(range, cri.Value);
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.ApplyValues",
                                      _reportGuid, ex.Message);
                return false;
            }
            finally
            {
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.ApplyValues",
                                      _reportGuid, evtMarker.ToString());
            }
        }

        /// <summary>
        /// Sets the width of each grid column from the array. A negative width leaves the column as
        /// it is. The width is scaled by the measured pixel width of "0" in the workbook's standard
        /// font times 0.0112; a measured 9.0 and a width of 100 give 100 × 0.1008 = 10.08. Setting
        /// ColumnWidth on any cell range applies to the whole sheet column.
        /// </summary>
        internal bool ApplyColumnWidths(int startRow, int startColumn, DisplayComponents.DC_Array dcArray)
        {
            int row = 0, col = 0;
            int colWidth;
            Range range = null, rangeEntire = null;
            EventMarker evtMarker = new EventMarker(string.Format("Apply Column Widths [row: {0}, col: {1}]",
                                                    startRow, startColumn));
            evtMarker.StartNow();
            try
            {
                if (!ValidateExcelObjects())
                {
                    Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                         "ExcelHelpers.ExcelGridCalls.ApplyColumnWidths",
                                          _reportGuid, "Excel objects were not set properly");
                    return false;
                }

                for (int i = 0; i < dcArray.NumberOfColumns; i++)
                {
                    colWidth = dcArray.GetColumnWidth(i);
                    row = startRow;
                    col = startColumn + i;
                    range = this._cell[row, col];
                    rangeEntire = range.Resize[dcArray.NumberOfRows, 1];
                    if (colWidth >= 0)
                    {
                        System.Drawing.Graphics g;
                        // A 1 by 1 bitmap only supplies a Graphics object for measuring text;
                        // nothing is drawn on it.
                        System.Drawing.Bitmap canvas = new System.Drawing.Bitmap(1, 1,
                            System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                        g = System.Drawing.Graphics.FromImage(canvas);
                        string fontName = string.Empty;
                        double fontSize = 0;

                        fontName = OfficeAdapters.AssistExcel.StandardFontName;
                        fontSize = OfficeAdapters.AssistExcel.StandardFontSize;
                        System.Single size = (float)fontSize;
                        System.Drawing.Font font = new System.Drawing.Font(fontName, size);
                        System.Drawing.SizeF bytes = g.MeasureString("0", font);
                        float pow = bytes.Width * 0.0112F;
                        double cw = colWidth * pow;
                        rangeEntire.ColumnWidth = cw;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.ApplyColumnWidths",
                                      _reportGuid, ex.Message);
                return false;
            }
            finally
            {
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.ApplyColumnWidths",
                                      _reportGuid, evtMarker.ToString());
            }
        }
        /// <summary>
        /// Sets the width of the one column the array marks as extra wide, using the same measure
        /// and scale as ApplyColumnWidths; a negative width leaves it unchanged.
        /// </summary>
        internal bool ApplyExtraColumnWidth(int startRow, int startColumn, DisplayComponents.DC_Array dcArray)
        {
            int row = 0, col = 0;
            int colWidth;
            Range range = null, rangeEntire = null;
            EventMarker evtMarker = new EventMarker(string.Format("Apply Extra Column Width [row: {0}, col: {1}]",
                                                    startRow, startColumn));
            evtMarker.StartNow();
            try
            {
                if (!ValidateExcelObjects())
                {
                    Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                         "ExcelHelpers.ExcelGridCalls.ApplyExtraColumnWidth",
                                          _reportGuid, "Excel objects were not set properly");
                    return false;
                }

                int extraColNum = dcArray.ExtraWidthColumnDefined;
                colWidth = dcArray.GetColumnWidth(extraColNum);
                row = startRow;
                col = startColumn + extraColNum;
                range = this._cell[row, col];
                rangeEntire = range.Resize[dcArray.NumberOfRows, 1];
                if (colWidth >= 0)
                {
                    System.Drawing.Graphics g;
                    System.Drawing.Bitmap canvas = new System.Drawing.Bitmap(1, 1,
                        System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    g = System.Drawing.Graphics.FromImage(canvas);
                    string fontName = string.Empty;
                    double fontSize = 0;

                    fontName = OfficeAdapters.AssistExcel.StandardFontName;
                    fontSize = OfficeAdapters.AssistExcel.StandardFontSize;
                    System.Single size = (float)fontSize;
                    System.Drawing.Font font = new System.Drawing.Font(fontName, size);
                    System.Drawing.SizeF bytes = g.MeasureString("0", font);
                    float pow = bytes.Width * 0.0112F;
                    double cw = colWidth * pow;
                    rangeEntire.ColumnWidth = cw;
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_ERROR,
                                     "ExcelHelpers.ExcelGridCalls.ApplyExtraColumnWidth",
                                      _reportGuid, ex.Message);
                return false;
            }
            finally
            {
                evtMarker.StopNow();
                Logger.WriteLogEntry(Constants.REPORT_DISPLAY, Constants.LOG_PROFILE,
                                      "ExcelHelpers.ExcelGridCalls.ApplyExtraColumnWidth",
                                      _reportGuid, evtMarker.ToString());
            }
        }

        /// <summary>
        /// An empty name with no mapping is skipped silently by the static ApplyStyle, so using
        /// this as a style name leaves cells with their current style.
        /// </summary>
        public static string GetDefaultStyleName()
        {
            return string.Empty;
        }
    }
}
