/*
 * Holds the Excel placement and chart-sizing settings of one report as an editable snapshot for a
 * property grid, exposed to COM through IMOIExcelReportProperties. PopulateReportProperties fills
 * the private fields from the block's PresentationExcel placement and from the report element's
 * ExcelDisplaySettings. The grid properties then read and change only those fields.
 * SaveReportProperties copies the sheet, cell, range name and graph settings back. The chart name,
 * position, size and data location are read in but are not written back by this class.
 * DetermineReportClearRequired compares the stored sheet and cell with the block's current
 * placement.
 */
using System;
using System.Runtime.InteropServices;

using OfficeAdapters;
using OfficeAdapters.AdapterDisplay;

namespace BelraBex
{
    /// <summary>
    /// This class defines the properties for Excel reports
    /// </summary>
    [Guid("D2B2AEFE-FA83-4806-9924-2068D65E53DA")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ExcelReportProperties : ReportProperties, IMOIExcelReportProperties
    {
        #region constructor

        /// <summary>
        /// COM needs a public parameterless constructor to create the class; every field keeps its
        /// default until PopulateReportProperties runs.
        /// </summary>
        public ExcelReportProperties()
        {
        }
        #endregion

        #region Excel Specific display strings

        /// <summary>
        /// Where the report is shown in the workbook; SaveReportProperties writes these back, and
        /// DetermineReportClearRequired compares the first two with the current placement.
        /// </summary>
        string _worksheetName;
        string _cell;
        string _rangeName;

        /// <summary>
        /// Chart location and geometry copied from PresentationExcel. Only _chartName starts as an
        /// empty string, so the others are null or zero until populated.
        /// </summary>
        string _chartName = string.Empty;
        string _chartDataSheetName;
        string _chartDataCell;
        double _chartTopPosition;
        double _chartLeftPosition;
        double _chartHeight;
        double _chartWidth;

        /// <summary>
        /// The scaling mode and the fixed width and height, measured in _graphFixedSizeUnit;
        /// AdjustFixedSizeUnitValue converts the two sizes when that unit changes.
        /// </summary>
        EnumScaleDisplayOption _graphDisplayOption;
        float _graphFixedHeight;
        float _graphFixedWidth;
        EnumScaleFixedSizeUnit _graphFixedSizeUnit;

        /// <summary>
        /// Percent-style ratios kept equal by AdjustRatioValue while _graphLockAspectRatio is true.
        /// </summary>
        int _graphHeightRatio;
        int _graphWidthRatio;

        /// <summary>
        /// Flags stored in ExcelDisplaySettings and written back unchanged by SaveReportProperties.
        /// </summary>
        bool _graphLockAspectRatio;
        bool _graphRefreshUsingPersistedSize;

        #endregion

        #region Methods
        /// <summary>
        /// Call this after _graphFixedSizeUnit already holds the new unit, passing the unit it had
        /// before; if the unit has not been updated yet, the old and new units are the same. The
        /// float sizes go through decimal, and Convert.ToDecimal(float) keeps at most seven
        /// significant digits and throws OverflowException for NaN, infinity or values outside the
        /// decimal range. The converted results are then narrowed back to float.
        /// </summary>
        internal void AdjustFixedSizeUnitValue(EnumScaleFixedSizeUnit oldSizeUnit)
        {
            decimal decimalFixedWidth = System.Convert.ToDecimal(_graphFixedWidth);
            decimal decimalFixedHeight = System.Convert.ToDecimal(_graphFixedHeight);
            // ConvertFixedSizeUnit changes the width and height in place through ref, from
            // oldSizeUnit to the current unit.
            ConvertFixedSizeUnit(oldSizeUnit, _graphFixedSizeUnit, ref decimalFixedWidth, ref decimalFixedHeight);
            _graphFixedWidth = (float)decimalFixedWidth;
            _graphFixedHeight = (float)decimalFixedHeight;
        }

        /// <summary>
        /// Only acts while the aspect ratio is locked. For example, locked with newValue 150 sets
        /// both ratios to 150. When unlocked it does nothing, so the caller's own assignment to one
        /// ratio is the only change.
        /// </summary>
        internal void AdjustRatioValue(int newValue)
        {
            if(_graphLockAspectRatio)
            {
                _graphWidthRatio = _graphHeightRatio = newValue;
            }
        }

        /// <summary>
        /// Runs the base population first, then overwrites every Excel field, so calling it again
        /// discards unsaved grid edits.
        /// </summary>
        internal override void PopulateReportProperties(BlockLocation blockLocation)
        {
            base.PopulateReportProperties(blockLocation);

            // The cast throws InvalidCastException if the block's placement is not a
            // PresentationExcel. Note that this reads Block.DisplayPlacement, while
            // DetermineReportClearRequired reads blockLocation.PresentationInformation.
            PresentationExcel pi = (PresentationExcel)blockLocation.Block.DisplayPlacement;

            _worksheetName = pi.DisplaySheetName;
            _cell = pi.DisplayCellName;
            _rangeName = pi.NamedRange;

            // The chart fields are filled here only; the grid shows them read-only, and the save
            // below does not copy them back.
            _chartDataSheetName = pi.DataSheetName;
            _chartDataCell = pi.DataCellName;
            _chartTopPosition = pi.ChartTop;
            _chartLeftPosition = pi.ChartLeft;
            _chartHeight = pi.ChartHeight;
            _chartWidth = pi.ChartWidth;
            _chartName = pi.ChartName;

            // All sizing values come from the report element's ExcelDisplaySettings, not from the
            // placement object, and SaveReportProperties writes them to the same place.
            _graphDisplayOption = blockLocation.ReportElement.DisplaySettings.ExcelDisplaySettings.GraphDisplayOption;
            _graphFixedWidth = blockLocation.ReportElement.DisplaySettings.ExcelDisplaySettings.GraphFixedWidth;
            _graphFixedHeight = blockLocation.ReportElement.DisplaySettings.ExcelDisplaySettings.GraphFixedHeight;
            _graphFixedSizeUnit = blockLocation.ReportElement.DisplaySettings.ExcelDisplaySettings.GraphFixedSizeUnit;

            _graphWidthRatio = blockLocation.ReportElement.DisplaySettings.ExcelDisplaySettings.GraphWidthRatio;
            _graphHeightRatio = blockLocation.ReportElement.DisplaySettings.ExcelDisplaySettings.GraphHeightRatio;

            _graphLockAspectRatio = blockLocation.ReportElement.DisplaySettings.ExcelDisplaySettings.GraphLockAspectRatio;
            _graphRefreshUsingPersistedSize = blockLocation.ReportElement.DisplaySettings.ExcelDisplaySettings.GraphRefreshUsingPersistedSize;
        }

        /// <summary>
        /// Writes the placement fields to presentInfo first, then runs the base save, then copies
        /// the graph settings into the element's display settings.
        /// </summary>
        internal override void SaveReportProperties(ReportingElement reportingElement, PresentationInformation presentInfo)
        {
            // Throws InvalidCastException if presentInfo is not a PresentationExcel.
            PresentationExcel pi = (PresentationExcel)presentInfo;

            pi.DisplaySheetName = _worksheetName;
            pi.DisplayCellName = _cell;
            // The new range name is not assigned directly. Utils.UpdateRangeName gets the edited
            // name, the name currently stored and the active workbook, and its result becomes
            // NamedRange. The cast requires the current Office UI interface to be an
            // ExcelUIInterface.
            pi.NamedRange = Utils.UpdateRangeName(_rangeName, pi.NamedRange, ((ExcelUIInterface)Kernel.ApplicationAssistant.OfficeUIInterface).ActiveWorkbook);

            base.SaveReportProperties(reportingElement, presentInfo);

            // Mirrors the reads in PopulateReportProperties field for field, so a populate
            // followed by a save with no edits leaves these settings unchanged.
            reportingElement.DisplaySettings.ExcelDisplaySettings.GraphDisplayOption = _graphDisplayOption;
            reportingElement.DisplaySettings.ExcelDisplaySettings.GraphFixedWidth = _graphFixedWidth;
            reportingElement.DisplaySettings.ExcelDisplaySettings.GraphFixedHeight = _graphFixedHeight;
            reportingElement.DisplaySettings.ExcelDisplaySettings.GraphFixedSizeUnit = _graphFixedSizeUnit;

            reportingElement.DisplaySettings.ExcelDisplaySettings.GraphWidthRatio = _graphWidthRatio;
            reportingElement.DisplaySettings.ExcelDisplaySettings.GraphHeightRatio = _graphHeightRatio;

            reportingElement.DisplaySettings.ExcelDisplaySettings.GraphLockAspectRatio = _graphLockAspectRatio;
            reportingElement.DisplaySettings.ExcelDisplaySettings.GraphRefreshUsingPersistedSize = _graphRefreshUsingPersistedSize;
        }
        #endregion

        #region Properties (Grid) Common

        /// <summary>
        /// Changing this value makes DetermineReportClearRequired return true against the old
        /// placement. The Globalized attributes name resource keys, and PropertyOrder sets the grid
        /// position.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_EXCEL_SHEET", Description = "MOZ_REPORT_PROPERTIES_WORKSHEET_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORKSHEET_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [PropertyOrder(701)]
        public string WorksheetName
        {
            // property to get/ set the worksheet name 
            get
            {
                return _worksheetName;
            }
            set
            {
                _worksheetName = value;
            }
        }

        /// <summary>
        /// Cell address used as the report's anchor. A change from the stored placement also makes
        /// DetermineReportClearRequired return true.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_EXCEL_CELL", Description = "MOZ_REPORT_PROPERTIES_CELL_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_CELL_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [PropertyOrder(702)]
        public string Cell
        {
            // property to get/ set the cell in  which the report would be displayed 
            get
            {
                return _cell;
            }
            set
            {
                _cell = value;
            }
        }

        /// <summary>
        /// ReadOnly(true) only stops editing in the grid; code can still use the setter, but the
        /// value is never saved back from here.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_EXCEL_CHART_RESIDENCY", Description = "MOZ_REPORT_PROPERTIES_CHART_RESIDENCY_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_CHART_RESIDENCY_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [System.ComponentModel.ReadOnly(true)]
        [PropertyOrder(703)]
        public string ChartDataSheetName
        {
            // property to get/ set the sheet name in which the chart data was inserted
            get
            {
                return _chartDataSheetName;
            }
            set
            {
                _chartDataSheetName = value;
            }
        }

        /// <summary>
        /// Read-only in the grid like the chart sheet name, and never written back by
        /// SaveReportProperties.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_EXCEL_CHART_RESIDENCY_CELL", Description = "MOZ_REPORT_PROPERTIES_CHART_RESIDENCY_CELL_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_CHART_RESIDENCY_CELL_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [System.ComponentModel.ReadOnly(true)]
        [PropertyOrder(704)]
        public string ChartDataCell
        {
            // property to get/ set the cell in which the chart data was inserted
            get
            {
                return _chartDataCell;
            }
            set
            {
                _chartDataCell = value;
            }
        }

        /// <summary>
        /// PropertyOrder 401 and the chart category place this apart from the Excel fields numbered
        /// 701 and up.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_CHART_NAME", Description = "MOZ_REPORT_PROPERTIES_CHART_NAME_DESC", Category = "MOZ_REPORT_PROPERTIES_CHART_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_CHART_NAME_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_CHART_CATEGORY")]
        [System.ComponentModel.ReadOnly(true)]
        [PropertyOrder(401)]
        public string ChartName
        {
            get
            {
                return _chartName;
            }
            set
            {
                _chartName = value;
            }
        }

        /// <summary>
        /// The PropertyOrder values 705 to 708 show height, width, top and left in that order,
        /// which differs from the order of declaration.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_EXCEL_CHART_TOP_POSITION", Description = "MOZ_REPORT_PROPERTIES_CHART_TOP_POSITION_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_CHART_TOP_POSITION_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [System.ComponentModel.ReadOnly(true)]
        [PropertyOrder(707)]
        public double ChartTopPosition
        {
            // property to get/ set the top point of the chart being displayed on the worksheet
            get
            {
                return _chartTopPosition;
            }
            set
            {
                _chartTopPosition = value;
            }
        }

        /// <summary>
        /// Read-only in the grid and filled from PresentationExcel.ChartLeft.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_EXCEL_CHART_LEFT_POSITION", Description = "MOZ_REPORT_PROPERTIES_CHART_LEFT_POSITION_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_CHART_LEFT_POSITION_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [System.ComponentModel.ReadOnly(true)]
        [PropertyOrder(708)]
        public double ChartLeftPosition
        {
            get
            {
                return _chartLeftPosition;
            }
            set
            {
                _chartLeftPosition = value;
            }
        }

        /// <summary>
        /// Read-only in the grid; this is the placement's chart height, separate from
        /// GraphFixedHeight.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_EXCEL_CHART_HEIGHT", Description = "MOZ_REPORT_PROPERTIES_CHART_HEIGHT_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_CHART_HEIGHT_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [System.ComponentModel.ReadOnly(true)]
        [PropertyOrder(705)]
        public double ChartHeight
        {
            get
            {
                return _chartHeight;
            }
            set
            {
                _chartHeight = value;
            }
        }

        /// <summary>
        /// Read-only in the grid; this is the placement's chart width, separate from
        /// GraphFixedWidth.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_EXCEL_CHART_WIDTH", Description = "MOZ_REPORT_PROPERTIES_CHART_WIDTH_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_CHART_WIDTH_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [System.ComponentModel.ReadOnly(true)]
        [PropertyOrder(706)]
        public double ChartWidth
        {
            get
            {
                return _chartWidth;
            }
            set
            {
                _chartWidth = value;
            }
        }

        
        #endregion

        #region Sizing Properties
        /// <summary>
        /// The converter is named by a string, so a wrong type name is only found when it is
        /// resolved at run time.
        /// </summary>
        [System.ComponentModel.TypeConverter("BelraBex.DisplayOptionEnumConverter")]
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_DISPLAY_OPTION", Description = "MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_DISPLAY_OPTION_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_DISPLAY_OPTION_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [PropertyOrder(709)]
        public EnumScaleDisplayOption GraphDisplayOption
        {
            get
            {
                return _graphDisplayOption;
            }
            set
            {
                _graphDisplayOption = value;
            }
        }

        /// <summary>
        /// Measured in GraphFixedSizeUnit, and stored as float in ExcelDisplaySettings.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_WIDTH", Description = "MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_WIDTH_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_WIDTH_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [PropertyOrder(710)]
        public float GraphFixedWidth
        {
            get
            {
                return _graphFixedWidth;
            }
            set
            {
                _graphFixedWidth = value;
            }
        }

        /// <summary>
        /// Measured in GraphFixedSizeUnit; AdjustFixedSizeUnitValue rescales it together with the
        /// width.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_HEIGHT", Description = "MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_HEIGHT_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_HEIGHT_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [PropertyOrder(711)]
        public float GraphFixedHeight
        {
            get
            {
                return _graphFixedHeight;
            }
            set
            {
                _graphFixedHeight = value;
            }
        }

        /// <summary>
        /// The setter only stores the new unit and does not rescale the sizes; the caller must pass
        /// the previous unit to AdjustFixedSizeUnitValue to convert them.
        /// </summary>
        [System.ComponentModel.TypeConverter("BelraBex.FixedSizeUnitEnumConverter")]
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_SIZE_UNIT", Description = "MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_SIZE_UNIT_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_SIZE_UNIT_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [PropertyOrder(712)]
        public EnumScaleFixedSizeUnit GraphFixedSizeUnit
        {
            get
            {
                return _graphFixedSizeUnit;
            }
            set
            {
                _graphFixedSizeUnit = value;
            }
        }

        /// <summary>
        /// Setting this does not change GraphWidthRatio even when the aspect ratio is locked; only
        /// AdjustRatioValue keeps the two equal.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_HEIGHT_RATIO", Description = "MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_HEIGHT_RATIO_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_HEIGHT_RATIO_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [PropertyOrder(713)]
        public int GraphHeightRatio
        {
            get
            {
                return _graphHeightRatio;
            }
            set
            {
                _graphHeightRatio = value;
            }
        }

        /// <summary>
        /// Not synchronised by its own setter; see AdjustRatioValue.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_WIDTH_RATIO", Description = "MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_WIDTH_RATIO_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_WIDTH_RATIO_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [PropertyOrder(714)]
        public int GraphWidthRatio
        {
            get
            {
                return _graphWidthRatio;
            }
            set
            {
                _graphWidthRatio = value;
            }
        }

        /// <summary>
        /// Turning the lock on does not equalise ratios that already differ; it only affects later
        /// calls to AdjustRatioValue.
        /// </summary>
        [System.ComponentModel.TypeConverter("BelraBex.BoolConverter")]
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_LOCK_ASPECT_RATIO", Description = "MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_LOCK_ASPECT_RATIO_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_LOCK_ASPECT_RATIO_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [PropertyOrder(715)]
        public bool GraphLockAspectRatio
        {
            get
            {
                return _graphLockAspectRatio;
            }
            set
            {
                _graphLockAspectRatio = value;
            }
        }

        /// <summary>
        /// Stored and saved as given; nothing in this class reads it.
        /// </summary>
        [System.ComponentModel.TypeConverter("BelraBex.BoolConverter")]
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_REFRESH_USING_PERSISTED_SIZE", Description = "MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [PropertyOrder(716)]
        public bool GraphRefreshUsingPersistedSize
        {
            get
            {
                return _graphRefreshUsingPersistedSize;
            }
            set
            {
                _graphRefreshUsingPersistedSize = value;
            }
        }
        #endregion

        #region Properties (Grid) Universal

        /// <summary>
        /// The edited value passes through Utils.UpdateRangeName on save, so the stored NamedRange
        /// can differ from what was entered here.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_EXCEL_RANGE_NAME", Description = "MOZ_REPORT_PROPERTIES_EXCEL_RANGE_NAME_DESC", Category = "MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_EXCEL_RANGE_NAME_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY")]
        [PropertyOrder(717)]
        public string RangeName
        {
            // property to get/ set the range name
            get
            {
                return _rangeName;
            }
            set
            {
                _rangeName = value;
            }
        }

        #endregion

        /// <summary>
        /// adding the clear all as a precaution to ensure that we clean out reports when they are moved
        /// </summary>
        internal override bool DetermineReportClearRequired(BlockLocation blockLocation)
        {
            // Throws InvalidCastException if the block's presentation information is not a
            // PresentationExcel.
            PresentationExcel pi = (PresentationExcel)blockLocation.PresentationInformation;

            // The string comparison is ordinal and case-sensitive, so a stored "b2" against a
            // current "B2" counts as moved. Two null values count as equal. The cell is checked
            // before the sheet.
            if (_cell != pi.DisplayCellName)
            {
                return true;
            }
            else if (_worksheetName != pi.DisplaySheetName)
            {
                return true;
            }
            else
            {
                // Reached only when both the sheet and the cell match, so the base class decides
                // whether its own settings need a clear.
                return base.DetermineReportClearRequired(blockLocation); ;
            }
        }
    }
}
