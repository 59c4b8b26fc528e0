using System;

namespace BelraBex
{
	/// <summary>
	/// The settings of IMOIConfigOptions. Each is stored under its ConfigOptionNames key, with its
	/// ConfigOptionDefaults default until the settings are loaded.
	/// </summary>
	public partial class ConfigOptions : System.ComponentModel.Component, IMOIConfigOptions
	{
		#region IMOIConfigOptions properties
		/// <summary>Gets or sets the "Allow Blank Password" setting.</summary>
		public bool AllowBlankPassword { get { return GetValue(ConfigOptionNames.ALLOW_BLANK_PASSWORD, ConfigOptionDefaults.ALLOW_BLANK_PASSWORD); } set { SetValue(ConfigOptionNames.ALLOW_BLANK_PASSWORD, value); } }
		/// <summary>Gets or sets the "Apply Column Widths" setting.</summary>
		public EnumApplyColumnWidths ApplyColumnWidths { get { return GetValue(ConfigOptionNames.APPLY_COLUMN_WIDTHS, ConfigOptionDefaults.APPLY_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.APPLY_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Apply Date Time Formatting" setting.</summary>
		public bool ApplyDateTimeFormatting { get { return GetValue(ConfigOptionNames.APPLY_DATETIME_FORMATTING, ConfigOptionDefaults.APPLY_DATETIME_FORMATTING); } set { SetValue(ConfigOptionNames.APPLY_DATETIME_FORMATTING, value); } }
		/// <summary>Gets or sets the "Apply Row Heights" setting.</summary>
		public EnumApplyRowHeights ApplyRowHeights { get { return GetValue(ConfigOptionNames.APPLY_ROW_HEIGHTS, ConfigOptionDefaults.APPLY_ROW_HEIGHTS); } set { SetValue(ConfigOptionNames.APPLY_ROW_HEIGHTS, value); } }
		/// <summary>Gets or sets the "AutoFit Grid Column" setting.</summary>
		public bool AutoFitColumnsGrid { get { return GetValue(ConfigOptionNames.AUTOFIT_GRID_COLUMN, ConfigOptionDefaults.AUTOFIT_GRID_COLUMN); } set { SetValue(ConfigOptionNames.AUTOFIT_GRID_COLUMN, value); } }
		/// <summary>Gets or sets the "AutoFit Grid Row" setting.</summary>
		public bool AutoFitRowsGrid { get { return GetValue(ConfigOptionNames.AUTOFIT_GRID_ROW, ConfigOptionDefaults.AUTOFIT_GRID_ROW); } set { SetValue(ConfigOptionNames.AUTOFIT_GRID_ROW, value); } }
		/// <summary>Gets or sets the "AutoFilters" setting.</summary>
		public bool AutoFilters { get { return GetValue(ConfigOptionNames.AUTO_FILTERS, ConfigOptionDefaults.AUTO_FILTERS); } set { SetValue(ConfigOptionNames.AUTO_FILTERS, value); } }
		/// <summary>Gets or sets the "AutoGroup" setting.</summary>
		public bool AutoGroup { get { return GetValue(ConfigOptionNames.AUTO_GROUP, ConfigOptionDefaults.AUTO_GROUP); } set { SetValue(ConfigOptionNames.AUTO_GROUP, value); } }
		/// <summary>Gets or sets the "Auto History List" setting.</summary>
		public bool AutoHistoryList { get { return GetValue(ConfigOptionNames.AUTO_HISTORY_LIST, ConfigOptionDefaults.AUTO_HISTORY_LIST); } set { SetValue(ConfigOptionNames.AUTO_HISTORY_LIST, value); } }
		/// <summary>Gets or sets the "Automatic NT Authentication" setting.</summary>
		public bool AutoNTAuthentication { get { return GetValue(ConfigOptionNames.AUTO_NT_AUTHENTICATION, ConfigOptionDefaults.AUTO_NT_AUTHENTICATION); } set { SetValue(ConfigOptionNames.AUTO_NT_AUTHENTICATION, value); } }
		/// <summary>Gets or sets the "Apply Border" setting.</summary>
		public bool ApplyBorder { get { return GetValue(ConfigOptionNames.APPLY_BORDER, ConfigOptionDefaults.APPLY_BORDER); } set { SetValue(ConfigOptionNames.APPLY_BORDER, value); } }
		/// <summary>Gets or sets the "CSV AutoFormat" setting.</summary>
		public EnumGridAutoFormat CSVAutoFormat { get { return GetValue(ConfigOptionNames.CSV_AUTO_FORMAT, ConfigOptionDefaults.CSV_AUTO_FORMAT); } set { SetValue(ConfigOptionNames.CSV_AUTO_FORMAT, value); } }
		/// <summary>Gets or sets one component flag of the "CSV AutoFormat Components" setting.</summary>
		public bool CSVAutoFormatNumber { get { return GetFlag(ConfigOptionNames.CSV_AUTO_FORMAT_COMPONENTS, ConfigOptionDefaults.CSV_AUTO_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_NUMBER); } set { SetFlag(ConfigOptionNames.CSV_AUTO_FORMAT_COMPONENTS, ConfigOptionDefaults.CSV_AUTO_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_NUMBER, value); } }
		/// <summary>Gets or sets one component flag of the "CSV AutoFormat Components" setting.</summary>
		public bool CSVAutoFormatBorder { get { return GetFlag(ConfigOptionNames.CSV_AUTO_FORMAT_COMPONENTS, ConfigOptionDefaults.CSV_AUTO_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_BORDER); } set { SetFlag(ConfigOptionNames.CSV_AUTO_FORMAT_COMPONENTS, ConfigOptionDefaults.CSV_AUTO_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_BORDER, value); } }
		/// <summary>Gets or sets one component flag of the "CSV AutoFormat Components" setting.</summary>
		public bool CSVAutoFormatFont { get { return GetFlag(ConfigOptionNames.CSV_AUTO_FORMAT_COMPONENTS, ConfigOptionDefaults.CSV_AUTO_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_FONT); } set { SetFlag(ConfigOptionNames.CSV_AUTO_FORMAT_COMPONENTS, ConfigOptionDefaults.CSV_AUTO_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_FONT, value); } }
		/// <summary>Gets or sets one component flag of the "CSV AutoFormat Components" setting.</summary>
		public bool CSVAutoFormatPatterns { get { return GetFlag(ConfigOptionNames.CSV_AUTO_FORMAT_COMPONENTS, ConfigOptionDefaults.CSV_AUTO_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_PATTERNS); } set { SetFlag(ConfigOptionNames.CSV_AUTO_FORMAT_COMPONENTS, ConfigOptionDefaults.CSV_AUTO_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_PATTERNS, value); } }
		/// <summary>Gets or sets one component flag of the "CSV AutoFormat Components" setting.</summary>
		public bool CSVAutoFormatAlignment { get { return GetFlag(ConfigOptionNames.CSV_AUTO_FORMAT_COMPONENTS, ConfigOptionDefaults.CSV_AUTO_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_ALIGNMENT); } set { SetFlag(ConfigOptionNames.CSV_AUTO_FORMAT_COMPONENTS, ConfigOptionDefaults.CSV_AUTO_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_ALIGNMENT, value); } }
		/// <summary>Gets or sets one component flag of the "CSV AutoFormat Components" setting.</summary>
		public bool CSVAutoFormatWidthHeight { get { return GetFlag(ConfigOptionNames.CSV_AUTO_FORMAT_COMPONENTS, ConfigOptionDefaults.CSV_AUTO_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_WIDTH_HEIGHT); } set { SetFlag(ConfigOptionNames.CSV_AUTO_FORMAT_COMPONENTS, ConfigOptionDefaults.CSV_AUTO_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_WIDTH_HEIGHT, value); } }
		/// <summary>Gets or sets the "CSV Format On Refresh" setting.</summary>
		public bool CSVFormatOnRefresh { get { return GetValue(ConfigOptionNames.CSV_FORMAT_ON_REFRESH, ConfigOptionDefaults.CSV_FORMAT_ON_REFRESH); } set { SetValue(ConfigOptionNames.CSV_FORMAT_ON_REFRESH, value); } }
		/// <summary>Gets or sets the "CSV Flatten" setting.</summary>
		public bool CSVFlatten { get { return GetValue(ConfigOptionNames.CSV_FLATTEN, ConfigOptionDefaults.CSV_FLATTEN); } set { SetValue(ConfigOptionNames.CSV_FLATTEN, value); } }
		/// <summary>Gets or sets the "CSV Remove Extra Column" setting.</summary>
		public bool CSVRemoveExtraColumn { get { return GetValue(ConfigOptionNames.CSV_REMOVE_EXTRA_COLUMN, ConfigOptionDefaults.CSV_REMOVE_EXTRA_COLUMN); } set { SetValue(ConfigOptionNames.CSV_REMOVE_EXTRA_COLUMN, value); } }
		/// <summary>Gets or sets the "Default Date Format" setting.</summary>
		public string DefaultDateFormat { get { return GetValue(ConfigOptionNames.DEFAULT_DATE_FORMAT, ConfigOptionDefaults.DEFAULT_DATE_FORMAT); } set { SetValue(ConfigOptionNames.DEFAULT_DATE_FORMAT, value); } }
		/// <summary>Gets or sets the "Logging" setting.</summary>
		public bool EnableLogging { get { return GetValue(ConfigOptionNames.LOGGING, ConfigOptionDefaults.LOGGING); } set { SetValue(ConfigOptionNames.LOGGING, value); } }
		/// <summary>Gets or sets the "Event Late Binding" setting.</summary>
		public bool EventLateBinding { get { return GetValue(ConfigOptionNames.EVENT_LATE_BINDING, ConfigOptionDefaults.EVENT_LATE_BINDING); } set { SetValue(ConfigOptionNames.EVENT_LATE_BINDING, value); } }
		/// <summary>Gets or sets the "Excel Fetch Initial Rows" setting.</summary>
		public int ExcelFetchInitialRowSize { get { return GetValue(ConfigOptionNames.EXCEL_RESULT_INITIAL_FETCH_ROWS, ConfigOptionDefaults.EXCEL_RESULT_INITIAL_FETCH_ROWS); } set { SetValue(ConfigOptionNames.EXCEL_RESULT_INITIAL_FETCH_ROWS, value); } }
		/// <summary>Gets the smallest value allowed for ExcelFetchInitialRowSize.</summary>
		public int ExcelFetchInitialRowSizeMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for ExcelFetchInitialRowSize.</summary>
		public int ExcelFetchInitialRowSizeMaximum { get { return ExcelResultRowLimitMaximum; } }
		/// <summary>Gets or sets the "Excel Chart Fixed Size Unit" setting.</summary>
		public EnumScaleFixedSizeUnit ExcelChartFixedSizeUnit { get { return GetValue(ConfigOptionNames.EXCEL_CHART_FIXED_SIZE_UNIT, ConfigOptionDefaults.EXCEL_CHART_FIXED_SIZE_UNIT); } set { SetValue(ConfigOptionNames.EXCEL_CHART_FIXED_SIZE_UNIT, value); } }
		/// <summary>Gets or sets the "Excel Chart Height" setting.</summary>
		public float ExcelChartHeight { get { return GetValue(ConfigOptionNames.EXCEL_CHART_HEIGHT, ConfigOptionDefaults.EXCEL_CHART_HEIGHT); } set { SetValue(ConfigOptionNames.EXCEL_CHART_HEIGHT, value); } }
		/// <summary>Gets or sets the "Excel Chart Height Ratio" setting.</summary>
		public int ExcelChartHeightRatio { get { return GetValue(ConfigOptionNames.EXCEL_CHART_HEIGHT_RATIO, ConfigOptionDefaults.EXCEL_CHART_HEIGHT_RATIO); } set { SetValue(ConfigOptionNames.EXCEL_CHART_HEIGHT_RATIO, value); } }
		/// <summary>Gets or sets the "Excel Chart Lock Aspect Ratio" setting.</summary>
		public bool ExcelChartLockAspectRatio { get { return GetValue(ConfigOptionNames.EXCEL_CHART_LOCK_ASPECT_RATIO, ConfigOptionDefaults.EXCEL_CHART_LOCK_ASPECT_RATIO); } set { SetValue(ConfigOptionNames.EXCEL_CHART_LOCK_ASPECT_RATIO, value); } }
		/// <summary>Gets or sets the "Excel Chart Refresh Using Persisted Size" setting.</summary>
		public bool ExcelChartRefreshUsingPersistedSize { get { return GetValue(ConfigOptionNames.EXCEL_CHART_REFRESH_USING_PERSISTED_SIZE, ConfigOptionDefaults.EXCEL_CHART_REFRESH_USING_PERSISTED_SIZE); } set { SetValue(ConfigOptionNames.EXCEL_CHART_REFRESH_USING_PERSISTED_SIZE, value); } }
		/// <summary>Gets or sets the "Excel Chart Scale Option" setting.</summary>
		public EnumScaleDisplayOption ExcelChartScaleOption { get { return GetValue(ConfigOptionNames.EXCEL_CHART_SCALE_OPTION, ConfigOptionDefaults.EXCEL_CHART_SCALE_OPTION); } set { SetValue(ConfigOptionNames.EXCEL_CHART_SCALE_OPTION, value); } }
		/// <summary>Gets or sets the "Excel Chart Width" setting.</summary>
		public float ExcelChartWidth { get { return GetValue(ConfigOptionNames.EXCEL_CHART_WIDTH, ConfigOptionDefaults.EXCEL_CHART_WIDTH); } set { SetValue(ConfigOptionNames.EXCEL_CHART_WIDTH, value); } }
		/// <summary>Gets or sets the "Excel Chart Width Ratio" setting.</summary>
		public int ExcelChartWidthRatio { get { return GetValue(ConfigOptionNames.EXCEL_CHART_WIDTH_RATIO, ConfigOptionDefaults.EXCEL_CHART_WIDTH_RATIO); } set { SetValue(ConfigOptionNames.EXCEL_CHART_WIDTH_RATIO, value); } }
		/// <summary>Gets or sets the "Excel Single Result Placement" setting.</summary>
		public EnumResultPlacement ExcelPlacementFirstResult { get { return GetValue(ConfigOptionNames.EXCEL_SINGLE_RESULT_PLACEMENT, ConfigOptionDefaults.EXCEL_PLACEMENT_FIRST_RESULT); } set { SetValue(ConfigOptionNames.EXCEL_SINGLE_RESULT_PLACEMENT, value); } }
		/// <summary>Gets or sets the "Excel Multiple Result Placement" setting.</summary>
		public EnumResultPlacement ExcelPlacementSubsequentResults { get { return GetValue(ConfigOptionNames.EXCEL_MULTIPLE_RESULT_PLACEMENT, ConfigOptionDefaults.EXCEL_PLACEMENT_SUBSEQUENT_RESULTS); } set { SetValue(ConfigOptionNames.EXCEL_MULTIPLE_RESULT_PLACEMENT, value); } }
		/// <summary>Gets or sets the "Excel Page-by Report Placement" setting.</summary>
		public EnumResultPlacement ExcelPlacementPageByResult { get { return GetValue(ConfigOptionNames.EXCEL_PAGEBY_RESULT_PLACEMENT, ConfigOptionDefaults.EXCEL_PLACEMENT_PAGEBY_RESULT); } set { SetValue(ConfigOptionNames.EXCEL_PAGEBY_RESULT_PLACEMENT, value); } }
		/// <summary>Gets or sets the "Excel Vertical Layout" setting.</summary>
		public int ExcelPlacementVerticalLayout { get { return GetValue(ConfigOptionNames.EXCEL_VERTICAL_LAYOUT, ConfigOptionDefaults.EXCEL_VERTICAL_LAYOUT); } set { SetValue(ConfigOptionNames.EXCEL_VERTICAL_LAYOUT, value); } }
		/// <summary>Gets the largest value allowed for ExcelPlacementVerticalLayout.</summary>
		public int ExcelPlacementVerticalLayoutMaximum { get { return 100; } }
		/// <summary>Gets the smallest value allowed for ExcelPlacementVerticalLayout.</summary>
		public int ExcelPlacementVerticalLayoutMinimum { get { return 0; } }
		/// <summary>Gets or sets the "Excel Rows Below" setting.</summary>
		public int ExcelPlacementSubsequentBelowRows { get { return GetValue(ConfigOptionNames.EXCEL_ROWS_BELOW, ConfigOptionDefaults.EXCEL_PLACEMENT_SUBSEQUENT_BELOW_ROWS); } set { SetValue(ConfigOptionNames.EXCEL_ROWS_BELOW, value); } }
		/// <summary>Gets the smallest value allowed for ExcelPlacementSubsequentBelowRows.</summary>
		public int ExcelPlacementSubsequentBelowRowsMinimum { get { return 0; } }
		/// <summary>Gets the largest value allowed for ExcelPlacementSubsequentBelowRows.</summary>
		public int ExcelPlacementSubsequentBelowRowsMaximum { get { return 100; } }
		/// <summary>Gets or sets the "Excel Columns Right" setting.</summary>
		public int ExcelPlacementSubsequentRightColumns { get { return GetValue(ConfigOptionNames.EXCEL_COLUMNS_TO_RIGHT, ConfigOptionDefaults.EXCEL_PLACEMENT_SUBSEQUENT_RIGHT_COLUMNS); } set { SetValue(ConfigOptionNames.EXCEL_COLUMNS_TO_RIGHT, value); } }
		/// <summary>Gets the smallest value allowed for ExcelPlacementSubsequentRightColumns.</summary>
		public int ExcelPlacementSubsequentRightColumnsMinimum { get { return 0; } }
		/// <summary>Gets the largest value allowed for ExcelPlacementSubsequentRightColumns.</summary>
		public int ExcelPlacementSubsequentRightColumnsMaximum { get { return 100; } }
		/// <summary>Gets or sets the "Excel Result Row Limit" setting.</summary>
		public int ExcelResultRowLimit { get { return GetValue(ConfigOptionNames.EXCEL_RESULT_ROW_LIMIT, ConfigOptionDefaults.EXCEL_RESULT_ROW_LIMIT); } set { SetValue(ConfigOptionNames.EXCEL_RESULT_ROW_LIMIT, value); } }
		/// <summary>Gets the smallest value allowed for ExcelResultRowLimit.</summary>
		public int ExcelResultRowLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for ExcelResultRowLimit.</summary>
		public int ExcelResultRowLimitMaximum { get { return Utils.OfficeAppVersion >= 12 ? 1048576 : 65536; } }
		/// <summary>Gets or sets the "Excel Result Column Limit" setting.</summary>
		public int ExcelResultColumnLimit { get { return GetValue(ConfigOptionNames.EXCEL_RESULT_COLUMN_LIMIT, ConfigOptionDefaults.EXCEL_RESULT_COLUMN_LIMIT); } set { SetValue(ConfigOptionNames.EXCEL_RESULT_COLUMN_LIMIT, value); } }
		/// <summary>Gets the smallest value allowed for ExcelResultColumnLimit.</summary>
		public int ExcelResultColumnLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for ExcelResultColumnLimit.</summary>
		public int ExcelResultColumnLimitMaximum { get { return Utils.OfficeAppVersion >= 12 ? 16384 : 256; } }
		/// <summary>Gets or sets the "Excel Result Page Limit" setting.</summary>
		public int ExcelResultPageLimit { get { return GetValue(ConfigOptionNames.EXCEL_RESULT_PAGE_LIMIT, ConfigOptionDefaults.EXCEL_RESULT_PAGE_LIMIT); } set { SetValue(ConfigOptionNames.EXCEL_RESULT_PAGE_LIMIT, value); } }
		/// <summary>Gets the smallest value allowed for ExcelResultPageLimit.</summary>
		public int ExcelResultPageLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for ExcelResultPageLimit.</summary>
		public int ExcelResultPageLimitMaximum { get { return 1000; } }
		/// <summary>Gets or sets the "Excel Fetch Cells" setting.</summary>
		public int ExcelFetchCellSize { get { return GetValue(ConfigOptionNames.EXCEL_RESULT_FETCH_CELLS, ConfigOptionDefaults.EXCEL_RESULT_FETCH_CELLS); } set { SetValue(ConfigOptionNames.EXCEL_RESULT_FETCH_CELLS, value); } }
		/// <summary>Gets the smallest value allowed for ExcelFetchCellSize.</summary>
		public int ExcelFetchCellSizeMinimum { get { return 100; } }
		/// <summary>Gets the largest value allowed for ExcelFetchCellSize.</summary>
		public int ExcelFetchCellSizeMaximum { get { return 1000000; } }
		/// <summary>Gets or sets the "Excel Flash Display" setting.</summary>
		public EnumFlashDisplay ExcelFlashDisplay { get { return GetValue(ConfigOptionNames.EXCEL_FLASH_DISPLAY, ConfigOptionDefaults.EXCEL_FLASH_DISPLAY); } set { SetValue(ConfigOptionNames.EXCEL_FLASH_DISPLAY, value); } }
		/// <summary>Gets or sets the "Flash Other Retrieval" setting.</summary>
		public EnumFlashRetrieval FlashOtherFilesToRetrieve { get { return GetValue(ConfigOptionNames.FLASH_OTHER_CONTROL_RETRIEVAL, ConfigOptionDefaults.FLASH_OTHER_CONTROL_RETRIEVAL); } set { SetValue(ConfigOptionNames.FLASH_OTHER_CONTROL_RETRIEVAL, value); } }
		/// <summary>Gets or sets the "Excel Flash Height" setting.</summary>
		public int ExcelFlashHeight { get { return GetValue(ConfigOptionNames.EXCEL_FLASH_HEIGHT, ConfigOptionDefaults.EXCEL_FLASH_HEIGHT); } set { SetValue(ConfigOptionNames.EXCEL_FLASH_HEIGHT, value); } }
		/// <summary>Gets or sets the "Excel Flash Width" setting.</summary>
		public int ExcelFlashWidth { get { return GetValue(ConfigOptionNames.EXCEL_FLASH_WIDTH, ConfigOptionDefaults.EXCEL_FLASH_WIDTH); } set { SetValue(ConfigOptionNames.EXCEL_FLASH_WIDTH, value); } }
		/// <summary>Gets the smallest value allowed for ExcelFlashSizeLimit.</summary>
		public int ExcelFlashSizeLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for ExcelFlashSizeLimit.</summary>
		public int ExcelFlashSizeLimitMaximum { get { return 10000; } }
		/// <summary>Gets or sets the "Excel Format Locale" setting.</summary>
		public int ExcelFormatLocale { get { return GetValue(ConfigOptionNames.EXCEL_FORMAT_LOCALE, ConfigOptionDefaults.EXCEL_FORMAT_LOCALE); } set { SetValue(ConfigOptionNames.EXCEL_FORMAT_LOCALE, value); } }
		/// <summary>Gets or sets the "Excel Run Pre-Execute Macro" setting.</summary>
		public bool ExcelMacroRunPreExecute { get { return GetValue(ConfigOptionNames.EXCEL_MACRO_RUN_PRE_EXECUTE, ConfigOptionDefaults.EXCEL_MACRO_RUN_PRE_EXECUTE); } set { SetValue(ConfigOptionNames.EXCEL_MACRO_RUN_PRE_EXECUTE, value); } }
		/// <summary>Gets or sets the "Excel Pre-Execute Macro" setting.</summary>
		public string ExcelMacroPreExecute { get { return GetValue(ConfigOptionNames.EXCEL_MACRO_PRE_EXECUTE, ConfigOptionDefaults.EXCEL_MACRO_PRE_EXECUTE); } set { SetValue(ConfigOptionNames.EXCEL_MACRO_PRE_EXECUTE, value); } }
		/// <summary>Gets or sets the "Excel Run Pre-Display Macro" setting.</summary>
		public bool ExcelMacroRunPreDisplay { get { return GetValue(ConfigOptionNames.EXCEL_MACRO_RUN_PRE_DISPLAY, ConfigOptionDefaults.EXCEL_MACRO_RUN_PRE_DISPLAY); } set { SetValue(ConfigOptionNames.EXCEL_MACRO_RUN_PRE_DISPLAY, value); } }
		/// <summary>Gets or sets the "Excel Pre-Display Macro" setting.</summary>
		public string ExcelMacroPreDisplay { get { return GetValue(ConfigOptionNames.EXCEL_MACRO_PRE_DISPLAY, ConfigOptionDefaults.EXCEL_MACRO_PRE_DISPLAY); } set { SetValue(ConfigOptionNames.EXCEL_MACRO_PRE_DISPLAY, value); } }
		/// <summary>Gets or sets the "Excel Run Post-Display Macro" setting.</summary>
		public bool ExcelMacroRunPostDisplay { get { return GetValue(ConfigOptionNames.EXCEL_MACRO_RUN_POST_DISPLAY, ConfigOptionDefaults.EXCEL_MACRO_RUN_POST_DISPLAY); } set { SetValue(ConfigOptionNames.EXCEL_MACRO_RUN_POST_DISPLAY, value); } }
		/// <summary>Gets or sets the "Excel Post-Display Macro" setting.</summary>
		public string ExcelMacroPostDisplay { get { return GetValue(ConfigOptionNames.EXCEL_MACRO_POST_DISPLAY, ConfigOptionDefaults.EXCEL_MACRO_POST_DISPLAY); } set { SetValue(ConfigOptionNames.EXCEL_MACRO_POST_DISPLAY, value); } }
		/// <summary>Gets or sets the "Excel Run Pre-Execute Macro RS" setting.</summary>
		public bool ExcelMacroRunPreExecuteRS { get { return GetValue(ConfigOptionNames.EXCEL_MACRO_RUN_PRE_EXECUTE_RS, ConfigOptionDefaults.EXCEL_MACRO_RUN_PRE_EXECUTE_RS); } set { SetValue(ConfigOptionNames.EXCEL_MACRO_RUN_PRE_EXECUTE_RS, value); } }
		/// <summary>Gets or sets the "Excel Pre-Execute Macro RS" setting.</summary>
		public string ExcelMacroPreExecuteRS { get { return GetValue(ConfigOptionNames.EXCEL_MACRO_PRE_EXECUTE_RS, ConfigOptionDefaults.EXCEL_MACRO_PRE_EXECUTE_RS); } set { SetValue(ConfigOptionNames.EXCEL_MACRO_PRE_EXECUTE_RS, value); } }
		/// <summary>Gets or sets the "Excel Run Pre-Display Macro RS" setting.</summary>
		public bool ExcelMacroRunPreDisplayRS { get { return GetValue(ConfigOptionNames.EXCEL_MACRO_RUN_PRE_DISPLAY_RS, ConfigOptionDefaults.EXCEL_MACRO_RUN_PRE_DISPLAY_RS); } set { SetValue(ConfigOptionNames.EXCEL_MACRO_RUN_PRE_DISPLAY_RS, value); } }
		/// <summary>Gets or sets the "Excel Pre-Display Macro RS" setting.</summary>
		public string ExcelMacroPreDisplayRS { get { return GetValue(ConfigOptionNames.EXCEL_MACRO_PRE_DISPLAY_RS, ConfigOptionDefaults.EXCEL_MACRO_PRE_DISPLAY_RS); } set { SetValue(ConfigOptionNames.EXCEL_MACRO_PRE_DISPLAY_RS, value); } }
		/// <summary>Gets or sets the "Excel Run Post-Display Macro RS" setting.</summary>
		public bool ExcelMacroRunPostDisplayRS { get { return GetValue(ConfigOptionNames.EXCEL_MACRO_RUN_POST_DISPLAY_RS, ConfigOptionDefaults.EXCEL_MACRO_RUN_POST_DISPLAY_RS); } set { SetValue(ConfigOptionNames.EXCEL_MACRO_RUN_POST_DISPLAY_RS, value); } }
		/// <summary>Gets or sets the "Excel Post-Display Macro RS" setting.</summary>
		public string ExcelMacroPostDisplayRS { get { return GetValue(ConfigOptionNames.EXCEL_MACRO_POST_DISPLAY_RS, ConfigOptionDefaults.EXCEL_MACRO_POST_DISPLAY_RS); } set { SetValue(ConfigOptionNames.EXCEL_MACRO_POST_DISPLAY_RS, value); } }
		/// <summary>Gets or sets the "Excel Macro Cancel On Error Excel" setting.</summary>
		public bool ExcelMacroCancelOnError { get { return GetValue(ConfigOptionNames.EXCEL_MACRO_CANCEL_ON_ERROR, ConfigOptionDefaults.EXCEL_MACRO_CANCEL_ON_ERROR); } set { SetValue(ConfigOptionNames.EXCEL_MACRO_CANCEL_ON_ERROR, value); } }
		/// <summary>Gets or sets the "Excel Worksheet Name" setting.</summary>
		public EnumExcelSheetNaming ExcelSheetNaming { get { return GetValue(ConfigOptionNames.EXCEL_WORKSHEET_NAME, ConfigOptionDefaults.EXCEL_WORKSHEET_NAME); } set { SetValue(ConfigOptionNames.EXCEL_WORKSHEET_NAME, value); } }
		/// <summary>Gets or sets the "Explicit Locale" setting.</summary>
		public bool ExplicitLocale { get { return GetValue(ConfigOptionNames.EXPLICIT_LOCALE, ConfigOptionDefaults.EXPLICIT_LOCALE); } set { SetValue(ConfigOptionNames.EXPLICIT_LOCALE, value); } }
		/// <summary>Gets or sets the "Explicit Excel Format Locale" setting.</summary>
		public bool ExplicitExcelFormatLocale { get { return GetValue(ConfigOptionNames.EXPLICIT_EXCEL_FORMAT_LOCALE, ConfigOptionDefaults.EXPLICIT_EXCEL_FORMAT_LOCALE); } set { SetValue(ConfigOptionNames.EXPLICIT_EXCEL_FORMAT_LOCALE, value); } }
		/// <summary>Gets or sets the "Format Report Results" setting.</summary>
		public bool FormatResults { get { return GetValue(ConfigOptionNames.FORMAT_REPORT_RESULTS, ConfigOptionDefaults.FORMAT_REPORT_RESULTS); } set { SetValue(ConfigOptionNames.FORMAT_REPORT_RESULTS, value); } }
		/// <summary>Gets or sets the "Format On Refresh" setting.</summary>
		public bool FormatOnRefresh { get { return GetValue(ConfigOptionNames.FORMAT_ON_REFRESH, ConfigOptionDefaults.FORMAT_ON_REFRESH); } set { SetValue(ConfigOptionNames.FORMAT_ON_REFRESH, value); } }
		/// <summary>Gets or sets the "Flash Control Path" setting.</summary>
		public string FlashControlPath { get { return GetValue(ConfigOptionNames.FLASH_CONTROL_PATH, ConfigOptionDefaults.FLASH_CONTROL_PATH); } set { SetValue(ConfigOptionNames.FLASH_CONTROL_PATH, value); } }
		/// <summary>Gets or sets the "Flash Image Path" setting.</summary>
		public string FlashImagePath { get { return GetValue(ConfigOptionNames.FLASH_IMAGE_PATH, ConfigOptionDefaults.FLASH_IMAGE_PATH); } set { SetValue(ConfigOptionNames.FLASH_IMAGE_PATH, value); } }
		/// <summary>Gets or sets the "Flash Data Path" setting.</summary>
		public string FlashDataPath { get { return GetValue(ConfigOptionNames.FLASH_DATA_FILE_PATH, ConfigOptionDefaults.FLASH_DATA_FILE_PATH); } set { SetValue(ConfigOptionNames.FLASH_DATA_FILE_PATH, value); } }
		/// <summary>Gets or sets the "Save Flash Data" setting.</summary>
		public bool SaveFlashData { get { return GetValue(ConfigOptionNames.SAVE_FLASH_DATA_FILES, ConfigOptionDefaults.SAVE_FLASH_DATA_FILES); } set { SetValue(ConfigOptionNames.SAVE_FLASH_DATA_FILES, value); } }
		/// <summary>Gets or sets the "Trust Flash Path" setting.</summary>
		public bool FlashTrustFlashPath { get { return GetValue(ConfigOptionNames.FLASH_TRUST_FLASH_CONTROL_PATH, ConfigOptionDefaults.FLASH_TRUST_FLASH_CONTROL_PATH); } set { SetValue(ConfigOptionNames.FLASH_TRUST_FLASH_CONTROL_PATH, value); } }
		/// <summary>Gets or sets the "Trust Image Path" setting.</summary>
		public bool FlashTrustImagePath { get { return GetValue(ConfigOptionNames.FLASH_TRUST_IMAGE_PATH, ConfigOptionDefaults.FLASH_TRUST_IMAGE_PATH); } set { SetValue(ConfigOptionNames.FLASH_TRUST_IMAGE_PATH, value); } }
		/// <summary>Gets or sets the "Trust Data Path" setting.</summary>
		public bool FlashTrustDataPath { get { return GetValue(ConfigOptionNames.FLASH_TRUST_DATA_PATH, ConfigOptionDefaults.FLASH_TRUST_DATA_PATH); } set { SetValue(ConfigOptionNames.FLASH_TRUST_DATA_PATH, value); } }
		/// <summary>Gets or sets the "Full Web Services Errors" setting.</summary>
		public bool FullWebServicesErrors { get { return GetValue(ConfigOptionNames.FULL_WEB_SERVICES_ERRORS, ConfigOptionDefaults.FULL_WEB_SERVICES_ERRORS); } set { SetValue(ConfigOptionNames.FULL_WEB_SERVICES_ERRORS, value); } }
		/// <summary>Gets or sets the "Get Query String" setting.</summary>
		public bool GetQueryString { get { return GetValue(ConfigOptionNames.GET_QUERY_STRING, ConfigOptionDefaults.GET_QUERY_STRING); } set { SetValue(ConfigOptionNames.GET_QUERY_STRING, value); } }
		/// <summary>Gets or sets one component flag of the "Grid Format Components" setting.</summary>
		public bool GridFormatNumber { get { return GetFlag(ConfigOptionNames.GRID_FORMAT_COMPONENTS, ConfigOptionDefaults.GRID_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_NUMBER); } set { SetFlag(ConfigOptionNames.GRID_FORMAT_COMPONENTS, ConfigOptionDefaults.GRID_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_NUMBER, value); } }
		/// <summary>Gets or sets one component flag of the "Grid Format Components" setting.</summary>
		public bool GridFormatBorder { get { return GetFlag(ConfigOptionNames.GRID_FORMAT_COMPONENTS, ConfigOptionDefaults.GRID_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_BORDER); } set { SetFlag(ConfigOptionNames.GRID_FORMAT_COMPONENTS, ConfigOptionDefaults.GRID_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_BORDER, value); } }
		/// <summary>Gets or sets one component flag of the "Grid Format Components" setting.</summary>
		public bool GridFormatFont { get { return GetFlag(ConfigOptionNames.GRID_FORMAT_COMPONENTS, ConfigOptionDefaults.GRID_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_FONT); } set { SetFlag(ConfigOptionNames.GRID_FORMAT_COMPONENTS, ConfigOptionDefaults.GRID_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_FONT, value); } }
		/// <summary>Gets or sets one component flag of the "Grid Format Components" setting.</summary>
		public bool GridFormatPatterns { get { return GetFlag(ConfigOptionNames.GRID_FORMAT_COMPONENTS, ConfigOptionDefaults.GRID_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_PATTERNS); } set { SetFlag(ConfigOptionNames.GRID_FORMAT_COMPONENTS, ConfigOptionDefaults.GRID_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_PATTERNS, value); } }
		/// <summary>Gets or sets one component flag of the "Grid Format Components" setting.</summary>
		public bool GridFormatAlignment { get { return GetFlag(ConfigOptionNames.GRID_FORMAT_COMPONENTS, ConfigOptionDefaults.GRID_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_ALIGNMENT); } set { SetFlag(ConfigOptionNames.GRID_FORMAT_COMPONENTS, ConfigOptionDefaults.GRID_FORMAT_COMPONENTS, EnumGridFormatComponents.GRID_FORMAT_COMPONENT_ALIGNMENT, value); } }
		/// <summary>Gets or sets the "Grid Layout Definition" setting.</summary>
		public GridLayoutOptions.EnumGridReportHeaderOptions GridLayoutDefinition { get { return GetValue(ConfigOptionNames.GRID_LAYOUT_DEFINITION, ConfigOptionDefaults.GRID_LAYOUT_DEFINITION); } set { SetValue(ConfigOptionNames.GRID_LAYOUT_DEFINITION, value); } }
		/// <summary>Gets or sets the "Grid Show Data Only" setting.</summary>
		public bool GridOnly_ShowDataOnly { get { return GetValue(ConfigOptionNames.GRIDONLY_SHOWDATAONLY, ConfigOptionDefaults.GRIDONLY_SHOWDATAONLY); } set { SetValue(ConfigOptionNames.GRIDONLY_SHOWDATAONLY, value); } }
		/// <summary>Gets or sets the "Unread History List" setting.</summary>
		public bool HistoryListUnreadOnly { get { return GetValue(ConfigOptionNames.UNREAD_HISTORY_LIST, ConfigOptionDefaults.UNREAD_HISTORY_LIST); } set { SetValue(ConfigOptionNames.UNREAD_HISTORY_LIST, value); } }
		/// <summary>Gets or sets the "Incremental Data Fetch" setting.</summary>
		public EnumDataFetch IncrementalFetchMode { get { return GetValue(ConfigOptionNames.INCREMENTAL_DATA_FETCH, ConfigOptionDefaults.INCREMENTAL_DATA_FETCH); } set { SetValue(ConfigOptionNames.INCREMENTAL_DATA_FETCH, value); } }
		/// <summary>Gets or sets the "Incremental Data Fetch Refresh" setting.</summary>
		public EnumDataFetch IncrementalFetchRefreshMode { get { return GetValue(ConfigOptionNames.INCREMENTAL_DATA_FETCH_REFRESH, ConfigOptionDefaults.INCREMENTAL_DATA_FETCH_REFRESH); } set { SetValue(ConfigOptionNames.INCREMENTAL_DATA_FETCH_REFRESH, value); } }
		/// <summary>Gets or sets the "Keep Placeholder" setting.</summary>
		public bool KeepPlaceHolder { get { return GetValue(ConfigOptionNames.KEEP_PLACEHOLDER, ConfigOptionDefaults.KEEP_PLACEHOLDER); } set { SetValue(ConfigOptionNames.KEEP_PLACEHOLDER, value); } }
		/// <summary>Gets or sets the "List Required Prompts First" setting.</summary>
		public bool ListRequiredPromptsFirst { get { return GetValue(ConfigOptionNames.PROMPT_REQUIRED_FIRST, ConfigOptionDefaults.PROMPT_REQUIRED_FIRST); } set { SetValue(ConfigOptionNames.PROMPT_REQUIRED_FIRST, value); } }
		/// <summary>Gets or sets the "Load In Excel" setting.</summary>
		public bool LoadInExcel { get { return GetValue(ConfigOptionNames.LOAD_IN_EXCEL, ConfigOptionDefaults.LOAD_IN_EXCEL); } set { SetValue(ConfigOptionNames.LOAD_IN_EXCEL, value); } }
		/// <summary>Gets or sets the "Load In PowerPoint" setting.</summary>
		public bool LoadInPowerPoint { get { return GetValue(ConfigOptionNames.LOAD_IN_POWERPOINT, ConfigOptionDefaults.LOAD_IN_POWERPOINT); } set { SetValue(ConfigOptionNames.LOAD_IN_POWERPOINT, value); } }
		/// <summary>Gets or sets the "Load In Word" setting.</summary>
		public bool LoadInWord { get { return GetValue(ConfigOptionNames.LOAD_IN_WORD, ConfigOptionDefaults.LOAD_IN_WORD); } set { SetValue(ConfigOptionNames.LOAD_IN_WORD, value); } }
		/// <summary>Gets or sets the "Locale" setting.</summary>
		public string Locale { get { return GetValue(ConfigOptionNames.LOCALE, ConfigOptionDefaults.LOCALE); } set { SetValue(ConfigOptionNames.LOCALE, value); } }
		/// <summary>Gets or sets the "Lock Persistence" setting.</summary>
		public bool LockPersistence { get { return GetValue(ConfigOptionNames.LOCK_PERSISTENCE, ConfigOptionDefaults.LOCK_PERSISTENCE); } set { SetValue(ConfigOptionNames.LOCK_PERSISTENCE, value); } }
		/// <summary>Gets or sets the "Log File Path" setting.</summary>
		public string LogFileDirectory { get { return GetValue(ConfigOptionNames.LOG_FILE_PATH, System.IO.Path.GetTempPath()); } set { SetValue(ConfigOptionNames.LOG_FILE_PATH, value); } }
		/// <summary>Gets or sets the "Log To Screen" setting.</summary>
		public bool LogToScreen { get { return GetValue(ConfigOptionNames.LOG_TO_SCREEN, ConfigOptionDefaults.LOG_TO_SCREEN); } set { SetValue(ConfigOptionNames.LOG_TO_SCREEN, value); } }
		/// <summary>Gets or sets the "Maximum Concurrent Reports" setting.</summary>
		public int MaximumConcurrentReports { get { return GetValue(ConfigOptionNames.MAXIMUM_CONCURRENT_REPORTS, ConfigOptionDefaults.MAXIMUM_CONCURRENT_REPORTS); } set { SetValue(ConfigOptionNames.MAXIMUM_CONCURRENT_REPORTS, value); } }
		/// <summary>Gets the smallest value allowed for MaximumConcurrentReports.</summary>
		public int MaximumConcurrentReportsMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for MaximumConcurrentReports.</summary>
		public int MaximumConcurrentReportsMaximum { get { return 20; } }
		/// <summary>Gets or sets the "Message Display No Data" setting.</summary>
		public EnumDialogQuestionAnswers MessageDisplayNoData { get { return GetValue(ConfigOptionNames.MESSAGE_DISPLAY_NO_DATA, ConfigOptionDefaults.MESSAGE_DISPLAY_NO_DATA); } set { SetValue(ConfigOptionNames.MESSAGE_DISPLAY_NO_DATA, value); } }
		/// <summary>Gets or sets the "Message Persist Partial Report" setting.</summary>
		public EnumDialogQuestionAnswers MessagePersistPartialReport { get { return GetValue(ConfigOptionNames.MESSAGE_PERSIST_PARTIAL_REPORT, ConfigOptionDefaults.MESSAGE_PERSIST_PARTIAL_REPORT); } set { SetValue(ConfigOptionNames.MESSAGE_PERSIST_PARTIAL_REPORT, value); } }
		/// <summary>Gets or sets the "Message Display Page Over Limit" setting.</summary>
		public EnumDialogQuestionAnswers MessageDisplayPageOverLimit { get { return GetValue(ConfigOptionNames.MESSAGE_DISPLAY_PAGE_OVER_LIMIT, ConfigOptionDefaults.MESSAGE_DISPLAY_PAGE_OVER_LIMIT); } set { SetValue(ConfigOptionNames.MESSAGE_DISPLAY_PAGE_OVER_LIMIT, value); } }
		/// <summary>Gets or sets the "Message Display Result Over Limit" setting.</summary>
		public EnumDialogQuestionAnswers MessageDisplayResultOverLimit { get { return GetValue(ConfigOptionNames.MESSAGE_DISPLAY_RESULT_OVER_LIMIT, ConfigOptionDefaults.MESSAGE_DISPLAY_RESULT_OVER_LIMIT); } set { SetValue(ConfigOptionNames.MESSAGE_DISPLAY_RESULT_OVER_LIMIT, value); } }
		/// <summary>Gets or sets the "Message Recreate Missing Worksheet" setting.</summary>
		public EnumDialogQuestionAnswers MessageRecreateMissingWorksheet { get { return GetValue(ConfigOptionNames.MESSAGE_RECREATE_MISSING_WORKSHEET, ConfigOptionDefaults.MESSAGE_RECREATE_MISSING_WORKSHEET); } set { SetValue(ConfigOptionNames.MESSAGE_RECREATE_MISSING_WORKSHEET, value); } }
		/// <summary>Gets or sets the "Message Cancel All Prompt" setting.</summary>
		public EnumDialogQuestionAnswers MessageCancelAllPrompt { get { return GetValue(ConfigOptionNames.MESSAGE_CANCEL_ALL_PROMPT, ConfigOptionDefaults.MESSAGE_CANCEL_ALL_PROMPT); } set { SetValue(ConfigOptionNames.MESSAGE_CANCEL_ALL_PROMPT, value); } }
		/// <summary>Gets or sets the "Message Continue Delete" setting.</summary>
		public EnumDialogQuestionAnswers MessageContinueDelete { get { return GetValue(ConfigOptionNames.MESSAGE_CONTINUE_DELETE, ConfigOptionDefaults.MESSAGE_CONTINUE_DELETE); } set { SetValue(ConfigOptionNames.MESSAGE_CONTINUE_DELETE, value); } }
		/// <summary>Gets or sets the "Message Missing Flash Files" setting.</summary>
		public EnumDialogQuestionAnswers MessageWarningMissingFlashFiles { get { return GetValue(ConfigOptionNames.MESSAGE_MISSING_FLASH_FILES, ConfigOptionDefaults.MESSAGE_MISSING_FLASH_FILES); } set { SetValue(ConfigOptionNames.MESSAGE_MISSING_FLASH_FILES, value); } }
		/// <summary>Gets or sets the "Message Close Document For Pkg Util" setting.</summary>
		public EnumDialogQuestionAnswers MessageCloseDocumentForPackageUtility { get { return GetValue(ConfigOptionNames.MESSAGE_CLOSE_DOCUMENT_FOR_PKG_UTIL, ConfigOptionDefaults.MESSAGE_CLOSE_DOCUMENT_FOR_PKG_UTIL); } set { SetValue(ConfigOptionNames.MESSAGE_CLOSE_DOCUMENT_FOR_PKG_UTIL, value); } }
		/// <summary>Gets or sets the "Message Confirm Delete" setting.</summary>
		public EnumDialogQuestionAnswers MessageConfirmDeletion { get { return GetValue(ConfigOptionNames.MESSAGE_CONFIRM_OBJECT_DELETION, ConfigOptionDefaults.MESSAGE_CONFIRM_OBJECT_DELETION); } set { SetValue(ConfigOptionNames.MESSAGE_CONFIRM_OBJECT_DELETION, value); } }
		/// <summary>Gets or sets the "Multiple Outlines" setting.</summary>
		public bool MultipleOutlines { get { return GetValue(ConfigOptionNames.MULTIPLE_OUTLINES_PER_WORKSHEET, ConfigOptionDefaults.MULTIPLE_OUTLINES_PER_WORKSHEET); } set { SetValue(ConfigOptionNames.MULTIPLE_OUTLINES_PER_WORKSHEET, value); } }
		/// <summary>Gets or sets the "Office Chart AutoScale" setting.</summary>
		public EnumChartAutoScale OfficeChartAutoScale { get { return GetValue(ConfigOptionNames.OFFICE_CHART_AUTOSCALE, ConfigOptionDefaults.OFFICE_CHART_AUTOSCALE); } set { SetValue(ConfigOptionNames.OFFICE_CHART_AUTOSCALE, value); } }
		/// <summary>Gets or sets the "Office Chart Always Use Default Type" setting.</summary>
		public bool OfficeChartAlwaysUseDefaultType { get { return GetValue(ConfigOptionNames.OFFICE_CHART_ALWAYS_USE_DEFAULT_TYPE, ConfigOptionDefaults.OFFICE_CHART_ALWAYS_USE_DEFAULT_TYPE); } set { SetValue(ConfigOptionNames.OFFICE_CHART_ALWAYS_USE_DEFAULT_TYPE, value); } }
		/// <summary>Gets or sets the "Office Chart Create 2D" setting.</summary>
		public bool OfficeChartCreate2D { get { return GetValue(ConfigOptionNames.OFFICE_CHART_CREATE_2D, ConfigOptionDefaults.OFFICE_CHART_CREATE_2D); } set { SetValue(ConfigOptionNames.OFFICE_CHART_CREATE_2D, value); } }
		/// <summary>Gets or sets the "Office Chart Footnote In Title" setting.</summary>
		public bool OfficeChartFootnoteInTitle { get { return GetValue(ConfigOptionNames.OFFICE_CHART_FOOTNOTE_IN_TITLE, ConfigOptionDefaults.OFFICE_CHART_FOOTNOTE_IN_TITLE); } set { SetValue(ConfigOptionNames.OFFICE_CHART_FOOTNOTE_IN_TITLE, value); } }
		/// <summary>Gets or sets the "Office Chart Images Type" setting.</summary>
		public EnumChartImageType OfficeChartImagesType { get { return GetValue(ConfigOptionNames.OFFICE_CHART_IMAGES_TYPE, ConfigOptionDefaults.OFFICE_CHART_IMAGES_TYPE); } set { SetValue(ConfigOptionNames.OFFICE_CHART_IMAGES_TYPE, value); } }
		/// <summary>Gets or sets the "Office Chart Images" setting.</summary>
		public bool OfficeChartImages { get { return GetValue(ConfigOptionNames.OFFICE_CHART_IMAGES, ConfigOptionDefaults.OFFICE_CHART_IMAGES); } set { SetValue(ConfigOptionNames.OFFICE_CHART_IMAGES, value); } }
		/// <summary>Gets or sets the "Office Chart Show Data Table" setting.</summary>
		public bool OfficeChartShowDataTable { get { return GetValue(ConfigOptionNames.OFFICE_CHART_SHOW_DATA_TABLE, ConfigOptionDefaults.OFFICE_CHART_SHOW_DATA_TABLE); } set { SetValue(ConfigOptionNames.OFFICE_CHART_SHOW_DATA_TABLE, value); } }
		/// <summary>Gets or sets the "Office Chart Show Legend Key" setting.</summary>
		public bool OfficeChartShowLegendKey { get { return GetValue(ConfigOptionNames.OFFICE_CHART_SHOW_LEGEND_KEY, ConfigOptionDefaults.OFFICE_CHART_SHOW_LEGEND_KEY); } set { SetValue(ConfigOptionNames.OFFICE_CHART_SHOW_LEGEND_KEY, value); } }
		/// <summary>Gets or sets the "Office Chart Width" setting.</summary>
		public int OfficeChartWidth { get { return GetValue(ConfigOptionNames.OFFICE_CHART_WIDTH, ConfigOptionDefaults.OFFICE_CHART_WIDTH); } set { SetValue(ConfigOptionNames.OFFICE_CHART_WIDTH, value); } }
		/// <summary>Gets the smallest value allowed for OfficeChartWidth.</summary>
		public int OfficeChartWidthMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for OfficeChartWidth.</summary>
		public int OfficeChartWidthMaximum { get { return 256; } }
		/// <summary>Gets or sets the "Office Chart Height" setting.</summary>
		public int OfficeChartHeight { get { return GetValue(ConfigOptionNames.OFFICE_CHART_HEIGHT, ConfigOptionDefaults.OFFICE_CHART_HEIGHT); } set { SetValue(ConfigOptionNames.OFFICE_CHART_HEIGHT, value); } }
		/// <summary>Gets the smallest value allowed for OfficeChartHeight.</summary>
		public int OfficeChartHeightMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for OfficeChartHeight.</summary>
		public int OfficeChartHeightMaximum { get { return 1000; } }
		/// <summary>Gets or sets the "Office Chart Format On Refresh" setting.</summary>
		public bool OfficeChartRefreshFormatting { get { return GetValue(ConfigOptionNames.OFFICE_CHART_REFRESH_FORMATTING, ConfigOptionDefaults.OFFICE_CHART_REFRESH_FORMATTING); } set { SetValue(ConfigOptionNames.OFFICE_CHART_REFRESH_FORMATTING, value); } }
		/// <summary>Gets or sets the "Office Chart Type" setting.</summary>
		public EnumOfficeChartType OfficeChartType { get { return GetValue(ConfigOptionNames.OFFICE_CHART_TYPE, ConfigOptionDefaults.OFFICE_CHART_TYPE); } set { SetValue(ConfigOptionNames.OFFICE_CHART_TYPE, value); } }
		/// <summary>Gets or sets the "Office MUI Installed" setting.</summary>
		public bool OfficeMUIInstalled { get { return GetValue(ConfigOptionNames.OFFICE_MUI_INSTALLED, ConfigOptionDefaults.OFFICE_MUI_INSTALLED); } set { SetValue(ConfigOptionNames.OFFICE_MUI_INSTALLED, value); } }
		/// <summary>Gets or sets the "Display Page Header" setting.</summary>
		public bool PageHeaderDisplay { get { return GetValue(ConfigOptionNames.PAGE_HEADER_DISPLAY, ConfigOptionDefaults.PAGE_HEADER_DISPLAY); } set { SetValue(ConfigOptionNames.PAGE_HEADER_DISPLAY, value); } }
		/// <summary>Gets or sets the "Compact Page Header" setting.</summary>
		public bool PageHeaderCompactDisplay { get { return GetValue(ConfigOptionNames.PAGE_HEADER_COMPACT_DISPLAY, ConfigOptionDefaults.PAGE_HEADER_COMPACT_DISPLAY); } set { SetValue(ConfigOptionNames.PAGE_HEADER_COMPACT_DISPLAY, value); } }
		/// <summary>Gets or sets the "Page-by Page Selection" setting.</summary>
		public EnumPageBy PageSelection { get { return GetValue(ConfigOptionNames.PAGE_SELECTION, ConfigOptionDefaults.PAGE_SELECTION); } set { SetValue(ConfigOptionNames.PAGE_SELECTION, value); } }
		/// <summary>Gets or sets the "Page-by Refresh" setting.</summary>
		public EnumPageByRefresh PageRefresh { get { return GetValue(ConfigOptionNames.PAGE_REFRESH, ConfigOptionDefaults.PAGE_REFRESH); } set { SetValue(ConfigOptionNames.PAGE_REFRESH, value); } }
		/// <summary>Gets or sets the "Document Layouts" setting.</summary>
		public EnumRSLayoutOptions RSLayoutSelection { get { return GetValue(ConfigOptionNames.RSLAYOUT_SELECTION, ConfigOptionDefaults.RSLAYOUT_SELECTION); } set { SetValue(ConfigOptionNames.RSLAYOUT_SELECTION, value); } }
		/// <summary>Gets or sets the "Document Layouts Refresh" setting.</summary>
		public EnumRSLayoutRefreshOptions RSLayoutRefresh { get { return GetValue(ConfigOptionNames.RSLAYOUT_REFRESH, ConfigOptionDefaults.RSLAYOUT_REFRESH); } set { SetValue(ConfigOptionNames.RSLAYOUT_REFRESH, value); } }
		/// <summary>Gets or sets the "Document Group-by" setting.</summary>
		public EnumRSGroupingOptions RSGrouping { get { return GetValue(ConfigOptionNames.RSGROUPING, ConfigOptionDefaults.RSGROUPING); } set { SetValue(ConfigOptionNames.RSGROUPING, value); } }
		/// <summary>Gets or sets the "Document Chart Display" setting.</summary>
		public EnumRSChartDisplay RSChartDisplay { get { return GetValue(ConfigOptionNames.RSCHARTDISPLAY, ConfigOptionDefaults.RSCHARTDISPLAY); } set { SetValue(ConfigOptionNames.RSCHARTDISPLAY, value); } }
		/// <summary>Gets or sets the "Document Refresh Group By" setting.</summary>
		public EnumRSRefreshGroupBy RSRefreshGroupBy { get { return GetValue(ConfigOptionNames.RSREFRESHGROUPBY, ConfigOptionDefaults.RSREFRESHGORUPBY); } set { SetValue(ConfigOptionNames.RSREFRESHGROUPBY, value); } }
		/// <summary>Gets or sets the "Persist Layout" setting.</summary>
		public bool PersistLayout { get { return GetValue(ConfigOptionNames.PERSIST_LAYOUT, ConfigOptionDefaults.PERSIST_LAYOUT); } set { SetValue(ConfigOptionNames.PERSIST_LAYOUT, value); } }
		/// <summary>Gets or sets the "Persist Login ID" setting.</summary>
		public bool PersistLoginID { get { return GetValue(ConfigOptionNames.PERSIST_LOGIN_ID, ConfigOptionDefaults.PERSIST_LOGIN_ID); } set { SetValue(ConfigOptionNames.PERSIST_LOGIN_ID, value); } }
		/// <summary>Gets or sets the "Persist Smart Tag Login ID" setting.</summary>
		public bool PersistSmartTagLoginID { get { return GetValue(ConfigOptionNames.PERSIST_SMART_TAG_LOGIN_ID, ConfigOptionDefaults.PERSIST_SMART_TAG_LOGIN_ID); } set { SetValue(ConfigOptionNames.PERSIST_SMART_TAG_LOGIN_ID, value); } }
		/// <summary>Gets or sets the "PivotTable AutoFormat" setting.</summary>
		public EnumPivotTableAutoFormat PivotTableAutoFormat { get { return GetValue(ConfigOptionNames.PIVOTTABLE_AUTO_FORMAT, ConfigOptionDefaults.PIVOTTABLE_AUTO_FORMAT); } set { SetValue(ConfigOptionNames.PIVOTTABLE_AUTO_FORMAT, value); } }
		/// <summary>Gets or sets the "PivotTable Client Cursor" setting.</summary>
		public bool PivotTableClientCursor { get { return GetValue(ConfigOptionNames.PIVOTTABLE_CLIENT_CURSOR, ConfigOptionDefaults.PIVOTTABLE_CLIENT_CURSOR); } set { SetValue(ConfigOptionNames.PIVOTTABLE_CLIENT_CURSOR, value); } }
		/// <summary>Gets or sets the "PivotTable Layout" setting.</summary>
		public EnumPivotTableLayout PivotTableLayout { get { return GetValue(ConfigOptionNames.PIVOTTABLE_LAYOUT, ConfigOptionDefaults.PIVOTTABLE_LAYOUT); } set { SetValue(ConfigOptionNames.PIVOTTABLE_LAYOUT, value); } }
		/// <summary>Gets or sets the "PivotTable Show No Data" setting.</summary>
		public bool PivotTableShowItemWithNoData { get { return GetValue(ConfigOptionNames.PIVOTTABLE_SHOW_ITEM_WITH_NO_DATA, ConfigOptionDefaults.PIVOTTABLE_SHOW_ITEM_WITH_NO_DATA); } set { SetValue(ConfigOptionNames.PIVOTTABLE_SHOW_ITEM_WITH_NO_DATA, value); } }
		/// <summary>Gets or sets the "PowerPoint Chart Height" setting.</summary>
		public float PowerPointChartHeight { get { return GetValue(ConfigOptionNames.POWERPOINT_CHART_HEIGHT, ConfigOptionDefaults.POWERPOINT_CHART_HEIGHT); } set { SetValue(ConfigOptionNames.POWERPOINT_CHART_HEIGHT, value); } }
		/// <summary>Gets or sets the "PowerPoint Chart Width" setting.</summary>
		public float PowerPointChartWidth { get { return GetValue(ConfigOptionNames.POWERPOINT_CHART_WIDTH, ConfigOptionDefaults.POWERPOINT_CHART_WIDTH); } set { SetValue(ConfigOptionNames.POWERPOINT_CHART_WIDTH, value); } }
		/// <summary>Gets or sets the "PowerPoint Chart Fixed Size Unit" setting.</summary>
		public EnumScaleFixedSizeUnit PowerPointChartFixedSizeUnit { get { return GetValue(ConfigOptionNames.POWERPOINT_CHART_FIXED_SIZE_UNIT, ConfigOptionDefaults.POWERPOINT_CHART_FIXED_SIZE_UNIT); } set { SetValue(ConfigOptionNames.POWERPOINT_CHART_FIXED_SIZE_UNIT, value); } }
		/// <summary>Gets or sets the "PowerPoint Chart Scale Option" setting.</summary>
		public EnumScaleDisplayOption PowerPointChartScaleOption { get { return GetValue(ConfigOptionNames.POWERPOINT_CHART_SCALE_OPTION, ConfigOptionDefaults.POWERPOINT_CHART_SCALE_OPTION); } set { SetValue(ConfigOptionNames.POWERPOINT_CHART_SCALE_OPTION, value); } }
		/// <summary>Gets or sets the "PowerPoint Chart Width Ratio" setting.</summary>
		public int PowerPointChartWidthRatio { get { return GetValue(ConfigOptionNames.POWERPOINT_CHART_WIDTH_RATIO, ConfigOptionDefaults.POWERPOINT_CHART_WIDTH_RATIO); } set { SetValue(ConfigOptionNames.POWERPOINT_CHART_WIDTH_RATIO, value); } }
		/// <summary>Gets or sets the "PowerPoint Chart Height Ratio" setting.</summary>
		public int PowerPointChartHeightRatio { get { return GetValue(ConfigOptionNames.POWERPOINT_CHART_HEIGHT_RATIO, ConfigOptionDefaults.POWERPOINT_CHART_HEIGHT_RATIO); } set { SetValue(ConfigOptionNames.POWERPOINT_CHART_HEIGHT_RATIO, value); } }
		/// <summary>Gets or sets the "PowerPoint Chart Lock Aspect Ratio" setting.</summary>
		public bool PowerPointChartLockAspectRatio { get { return GetValue(ConfigOptionNames.POWERPOINT_CHART_LOCK_ASPECT_RATIO, ConfigOptionDefaults.POWERPOINT_CHART_LOCK_ASPECT_RATIO); } set { SetValue(ConfigOptionNames.POWERPOINT_CHART_LOCK_ASPECT_RATIO, value); } }
		/// <summary>Gets or sets the "PowerPoint Chart Not Exceed Slide" setting.</summary>
		public bool PowerPointChartNotExceedSlide { get { return GetValue(ConfigOptionNames.POWERPOINT_CHART_NOT_EXCEED_SLIDE, ConfigOptionDefaults.POWERPOINT_CHART_NOT_EXCEED_SLIDE); } set { SetValue(ConfigOptionNames.POWERPOINT_CHART_NOT_EXCEED_SLIDE, value); } }
		/// <summary>Gets or sets the "PowerPoint Chart Not Exceed Slide Percent" setting.</summary>
		public int PowerPointChartNotExceedSlidePercent { get { return GetValue(ConfigOptionNames.POWERPOINT_CHART_NOT_EXCEED_SLIDE_PERCENT, ConfigOptionDefaults.POWERPOINT_CHART_NOT_EXCEED_SLIDE_PERCENT); } set { SetValue(ConfigOptionNames.POWERPOINT_CHART_NOT_EXCEED_SLIDE_PERCENT, value); } }
		/// <summary>Gets or sets the "PowerPoint Chart Refresh Using Persisted Size" setting.</summary>
		public bool PowerPointChartRefreshUsingPersistedSize { get { return GetValue(ConfigOptionNames.POWERPOINT_CHART_REFRESH_USING_PERSISTED_SIZE, ConfigOptionDefaults.POWERPOINT_CHART_REFRESH_USING_PERSISTED_SIZE); } set { SetValue(ConfigOptionNames.POWERPOINT_CHART_REFRESH_USING_PERSISTED_SIZE, value); } }
		/// <summary>Gets or sets the "PowerPoint Non-Chart Graph Height" setting.</summary>
		public float PowerPointNonChartHeight { get { return GetValue(ConfigOptionNames.POWERPOINT_NON_CHART_HEIGHT, ConfigOptionDefaults.POWERPOINT_NON_CHART_HEIGHT); } set { SetValue(ConfigOptionNames.POWERPOINT_NON_CHART_HEIGHT, value); } }
		/// <summary>Gets or sets the "PowerPoint Non-Chart Width" setting.</summary>
		public float PowerPointNonChartWidth { get { return GetValue(ConfigOptionNames.POWERPOINT_NON_CHART_WIDTH, ConfigOptionDefaults.POWERPOINT_NON_CHART_WIDTH); } set { SetValue(ConfigOptionNames.POWERPOINT_NON_CHART_WIDTH, value); } }
		/// <summary>Gets or sets the "PowerPoint Non-Chart Fixed Size Unit" setting.</summary>
		public EnumScaleFixedSizeUnit PowerPointNonChartFixedSizeUnit { get { return GetValue(ConfigOptionNames.POWERPOINT_NON_CHART_FIXED_SIZE_UNIT, ConfigOptionDefaults.POWERPOINT_NON_CHART_FIXED_SIZE_UNIT); } set { SetValue(ConfigOptionNames.POWERPOINT_NON_CHART_FIXED_SIZE_UNIT, value); } }
		/// <summary>Gets or sets the "PowerPoint Non-Chart Scale Option" setting.</summary>
		public EnumScaleDisplayOption PowerPointNonChartScaleOption { get { return GetValue(ConfigOptionNames.POWERPOINT_NON_CHART_SCALE_OPTION, ConfigOptionDefaults.POWERPOINT_NON_CHART_SCALE_OPTION); } set { SetValue(ConfigOptionNames.POWERPOINT_NON_CHART_SCALE_OPTION, value); } }
		/// <summary>Gets or sets the "PowerPoint Non-Chart Width Ratio" setting.</summary>
		public int PowerPointNonChartWidthRatio { get { return GetValue(ConfigOptionNames.POWERPOINT_NON_CHART_WIDTH_RATIO, ConfigOptionDefaults.POWERPOINT_NON_CHART_WIDTH_RATIO); } set { SetValue(ConfigOptionNames.POWERPOINT_NON_CHART_WIDTH_RATIO, value); } }
		/// <summary>Gets or sets the "PowerPoint Non-Chart Height Ratio" setting.</summary>
		public int PowerPointNonChartHeightRatio { get { return GetValue(ConfigOptionNames.POWERPOINT_NON_CHART_HEIGHT_RATIO, ConfigOptionDefaults.POWERPOINT_NON_CHART_HEIGHT_RATIO); } set { SetValue(ConfigOptionNames.POWERPOINT_NON_CHART_HEIGHT_RATIO, value); } }
		/// <summary>Gets or sets the "PowerPoint Non-Chart Lock Aspect Ratio" setting.</summary>
		public bool PowerPointNonChartLockAspectRatio { get { return GetValue(ConfigOptionNames.POWERPOINT_NON_CHART_LOCK_ASPECT_RATIO, ConfigOptionDefaults.POWERPOINT_NON_CHART_LOCK_ASPECT_RATIO); } set { SetValue(ConfigOptionNames.POWERPOINT_NON_CHART_LOCK_ASPECT_RATIO, value); } }
		/// <summary>Gets or sets the "PowerPoint Non-Chart Not Exceed Slide" setting.</summary>
		public bool PowerPointNonChartNotExceedSlide { get { return GetValue(ConfigOptionNames.POWERPOINT_NON_CHART_NOT_EXCEED_SLIDE, ConfigOptionDefaults.POWERPOINT_NON_CHART_NOT_EXCEED_SLIDE); } set { SetValue(ConfigOptionNames.POWERPOINT_NON_CHART_NOT_EXCEED_SLIDE, value); } }
		/// <summary>Gets or sets the "PowerPoint Non-Chart Not Exceed Slide Percent" setting.</summary>
		public int PowerPointNonChartNotExceedSlidePercent { get { return GetValue(ConfigOptionNames.POWERPOINT_NON_CHART_NOT_EXCEED_SLIDE_PERCENT, ConfigOptionDefaults.POWERPOINT_NON_CHART_NOT_EXCEED_SLIDE_PERCENT); } set { SetValue(ConfigOptionNames.POWERPOINT_NON_CHART_NOT_EXCEED_SLIDE_PERCENT, value); } }
		/// <summary>Gets or sets the "PowerPoint Non-Chart Refresh Using Persisted Size" setting.</summary>
		public bool PowerPointNonChartRefreshUsingPersistedSize { get { return GetValue(ConfigOptionNames.POWERPOINT_NON_CHART_REFRESH_USING_PERSISTED_SIZE, ConfigOptionDefaults.POWERPOINT_NON_CHART_REFRESH_USING_PERSISTED_SIZE); } set { SetValue(ConfigOptionNames.POWERPOINT_NON_CHART_REFRESH_USING_PERSISTED_SIZE, value); } }
		/// <summary>Gets or sets the "PowerPoint Result Placement" setting.</summary>
		public EnumResultPlacement PowerPointPlacementResult { get { return GetValue(ConfigOptionNames.POWERPOINT_RESULT_PLACEMENT, ConfigOptionDefaults.POWERPOINT_PLACEMENT_RESULT); } set { SetValue(ConfigOptionNames.POWERPOINT_RESULT_PLACEMENT, value); } }
		/// <summary>Gets or sets the "PowerPoint Multiple Result Placement" setting.</summary>
		public EnumResultPlacement PowerPointMultiplePlacementResult { get { return GetValue(ConfigOptionNames.POWERPOINT_MULTIPLE_RESULT_PLACEMENT, ConfigOptionDefaults.POWERPOINT_PLACEMENT_MULTIPLE_RESULT); } set { SetValue(ConfigOptionNames.POWERPOINT_MULTIPLE_RESULT_PLACEMENT, value); } }
		/// <summary>Gets or sets the "PowerPoint Result Row Limit" setting.</summary>
		public int PowerPointResultRowLimit { get { return GetValue(ConfigOptionNames.POWERPOINT_RESULT_ROW_LIMIT, ConfigOptionDefaults.POWERPOINT_RESULT_ROW_LIMIT); } set { SetValue(ConfigOptionNames.POWERPOINT_RESULT_ROW_LIMIT, value); } }
		/// <summary>Gets the smallest value allowed for PowerPointResultRowLimit.</summary>
		public int PowerPointResultRowLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for PowerPointResultRowLimit.</summary>
		public int PowerPointResultRowLimitMaximum { get { return 1048576; } }
		/// <summary>Gets or sets the "PowerPoint Result Column Limit" setting.</summary>
		public int PowerPointResultColumnLimit { get { return GetValue(ConfigOptionNames.POWERPOINT_RESULT_COLUMN_LIMIT, ConfigOptionDefaults.POWERPOINT_RESULT_COLUMN_LIMIT); } set { SetValue(ConfigOptionNames.POWERPOINT_RESULT_COLUMN_LIMIT, value); } }
		/// <summary>Gets the smallest value allowed for PowerPointResultColumnLimit.</summary>
		public int PowerPointResultColumnLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for PowerPointResultColumnLimit.</summary>
		public int PowerPointResultColumnLimitMaximum { get { return 16384; } }
		/// <summary>Gets or sets the "PowerPoint Result Page Limit" setting.</summary>
		public int PowerPointResultPageLimit { get { return GetValue(ConfigOptionNames.POWERPOINT_RESULT_PAGE_LIMIT, ConfigOptionDefaults.POWERPOINT_RESULT_PAGE_LIMIT); } set { SetValue(ConfigOptionNames.POWERPOINT_RESULT_PAGE_LIMIT, value); } }
		/// <summary>Gets the smallest value allowed for PowerPointResultPageLimit.</summary>
		public int PowerPointResultPageLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for PowerPointResultPageLimit.</summary>
		public int PowerPointResultPageLimitMaximum { get { return 1000; } }
		/// <summary>Gets or sets the "PowerPoint Display Row Limit" setting.</summary>
		public int PowerPointDisplayRowLimit { get { return GetValue(ConfigOptionNames.POWERPOINT_DISPLAY_ROW_LIMIT, ConfigOptionDefaults.POWERPOINT_DISPLAY_ROW_LIMIT); } set { SetValue(ConfigOptionNames.POWERPOINT_DISPLAY_ROW_LIMIT, value); } }
		/// <summary>Gets the smallest value allowed for PowerPointDisplayRowLimit.</summary>
		public int PowerPointDisplayRowLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for PowerPointDisplayRowLimit.</summary>
		public int PowerPointDisplayRowLimitMaximum { get { return 1048576; } }
		/// <summary>Gets or sets the "PowerPoint Display Column Limit" setting.</summary>
		public int PowerPointDisplayColumnLimit { get { return GetValue(ConfigOptionNames.POWERPOINT_DISPLAY_COLUMN_LIMIT, ConfigOptionDefaults.POWERPOINT_DISPLAY_COLUMN_LIMIT); } set { SetValue(ConfigOptionNames.POWERPOINT_DISPLAY_COLUMN_LIMIT, value); } }
		/// <summary>Gets the smallest value allowed for PowerPointDisplayColumnLimit.</summary>
		public int PowerPointDisplayColumnLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for PowerPointDisplayColumnLimit.</summary>
		public int PowerPointDisplayColumnLimitMaximum { get { return 16384; } }
		/// <summary>Gets or sets the "PowerPoint Flash Height" setting.</summary>
		public int PowerPointFlashHeight { get { return GetValue(ConfigOptionNames.POWERPOINT_FLASH_HEIGHT, ConfigOptionDefaults.POWERPOINT_FLASH_HEIGHT); } set { SetValue(ConfigOptionNames.POWERPOINT_FLASH_HEIGHT, value); } }
		/// <summary>Gets or sets the "PowerPoint Flash Width" setting.</summary>
		public int PowerPointFlashWidth { get { return GetValue(ConfigOptionNames.POWERPOINT_FLASH_WIDTH, ConfigOptionDefaults.POWERPOINT_FLASH_WIDTH); } set { SetValue(ConfigOptionNames.POWERPOINT_FLASH_WIDTH, value); } }
		/// <summary>Gets the smallest value allowed for PowerPointFlashSizeLimit.</summary>
		public int PowerPointFlashSizeLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for PowerPointFlashSizeLimit.</summary>
		public int PowerPointFlashSizeLimitMaximum { get { return 10000; } }
		/// <summary>Gets or sets the "PowerPoint Grid Paste Type" setting.</summary>
		public EnumPasteType PowerPointGridPasteType { get { return GetValue(ConfigOptionNames.POWERPOINT_GRID_PASTE_TYPE, ConfigOptionDefaults.POWERPOINT_GRID_PASTE_TYPE); } set { SetValue(ConfigOptionNames.POWERPOINT_GRID_PASTE_TYPE, value); } }
		/// <summary>Gets or sets the "PowerPoint Position Horizontal From" setting.</summary>
		public EnumReferencePosition PowerPointPositionHorizontalFrom { get { return GetValue(ConfigOptionNames.POWERPOINT_POSITION_HORIZONTAL_FROM, ConfigOptionDefaults.POWERPOINT_POSITION_HORIZONTAL_FROM); } set { SetValue(ConfigOptionNames.POWERPOINT_POSITION_HORIZONTAL_FROM, value); } }
		/// <summary>Gets or sets the "PowerPoint Position Horizontal Offset" setting.</summary>
		public float PowerPointPositionHorizontalOffset { get { return GetValue(ConfigOptionNames.POWERPOINT_POSITION_HORIZONTAL_OFFSET, ConfigOptionDefaults.POWERPOINT_POSITION_HORIZONTAL_OFFSET); } set { SetValue(ConfigOptionNames.POWERPOINT_POSITION_HORIZONTAL_OFFSET, value); } }
		/// <summary>Gets or sets the "PowerPoint Position Horizontal Offset Size Unit" setting.</summary>
		public EnumScaleFixedSizeUnit PowerPointPositionHorizontalOffsetSizeUnit { get { return GetValue(ConfigOptionNames.POWERPOINT_POSITION_HORIZONTAL_OFFSET_SIZE_UNIT, ConfigOptionDefaults.POWERPOINT_POSITION_HORIZONTAL_OFFSET_SIZE_UNIT); } set { SetValue(ConfigOptionNames.POWERPOINT_POSITION_HORIZONTAL_OFFSET_SIZE_UNIT, value); } }
		/// <summary>Gets or sets the "PowerPoint Position Vertical From" setting.</summary>
		public EnumReferencePosition PowerPointPositionVerticalFrom { get { return GetValue(ConfigOptionNames.POWERPOINT_POSITION_VERTICAL_FROM, ConfigOptionDefaults.POWERPOINT_POSITION_VERTICAL_FROM); } set { SetValue(ConfigOptionNames.POWERPOINT_POSITION_VERTICAL_FROM, value); } }
		/// <summary>Gets or sets the "PowerPoint Position Vertical Offset" setting.</summary>
		public float PowerPointPositionVerticalOffset { get { return GetValue(ConfigOptionNames.POWERPOINT_POSITION_VERTICAL_OFFSET, ConfigOptionDefaults.POWERPOINT_POSITION_VERTICAL_OFFSET); } set { SetValue(ConfigOptionNames.POWERPOINT_POSITION_VERTICAL_OFFSET, value); } }
		/// <summary>Gets or sets the "PowerPoint Position Vertical Offset Size Unit" setting.</summary>
		public EnumScaleFixedSizeUnit PowerPointPositionVerticalOffsetSizeUnit { get { return GetValue(ConfigOptionNames.POWERPOINT_POSITION_VERTICAL_OFFSET_SIZE_UNIT, ConfigOptionDefaults.POWERPOINT_POSITION_VERTICAL_OFFSET_SIZE_UNIT); } set { SetValue(ConfigOptionNames.POWERPOINT_POSITION_VERTICAL_OFFSET_SIZE_UNIT, value); } }
		/// <summary>Gets or sets the "PowerPoint Position Refresh Using Persisted Location" setting.</summary>
		public bool PowerPointPositionRefreshUsingPersistedLocation { get { return GetValue(ConfigOptionNames.POWERPOINT_POSITION_REFRESH_USING_PERSISTED_LOCATION, ConfigOptionDefaults.POWERPOINT_POSITION_REFRESH_USING_PERSISTED_LOCATION); } set { SetValue(ConfigOptionNames.POWERPOINT_POSITION_REFRESH_USING_PERSISTED_LOCATION, value); } }
		/// <summary>Gets or sets the "PowerPoint Position Center On Slide" setting.</summary>
		public bool PowerPointPositionCenterOnSlide { get { return GetValue(ConfigOptionNames.POWERPOINT_POSITION_CENTER_ON_SLIDE, ConfigOptionDefaults.POWERPOINT_POSITION_CENTER_ON_SLIDE); } set { SetValue(ConfigOptionNames.POWERPOINT_POSITION_CENTER_ON_SLIDE, value); } }
		/// <summary>Gets or sets the "PowerPoint Run Pre-Execute Macro" setting.</summary>
		public bool PowerPointMacroRunPreExecute { get { return GetValue(ConfigOptionNames.POWERPOINT_MACRO_RUN_PRE_EXECUTE, ConfigOptionDefaults.POWERPOINT_MACRO_RUN_PRE_EXECUTE); } set { SetValue(ConfigOptionNames.POWERPOINT_MACRO_RUN_PRE_EXECUTE, value); } }
		/// <summary>Gets or sets the "PowerPoint Pre-Execute Macro" setting.</summary>
		public string PowerPointMacroPreExecute { get { return GetValue(ConfigOptionNames.POWERPOINT_MACRO_PRE_EXECUTE, ConfigOptionDefaults.POWERPOINT_MACRO_PRE_EXECUTE); } set { SetValue(ConfigOptionNames.POWERPOINT_MACRO_PRE_EXECUTE, value); } }
		/// <summary>Gets or sets the "PowerPoint Run Pre-Display Macro" setting.</summary>
		public bool PowerPointMacroRunPreDisplay { get { return GetValue(ConfigOptionNames.POWERPOINT_MACRO_RUN_PRE_DISPLAY, ConfigOptionDefaults.POWERPOINT_MACRO_RUN_PRE_DISPLAY); } set { SetValue(ConfigOptionNames.POWERPOINT_MACRO_RUN_PRE_DISPLAY, value); } }
		/// <summary>Gets or sets the "PowerPoint Pre-Display Macro" setting.</summary>
		public string PowerPointMacroPreDisplay { get { return GetValue(ConfigOptionNames.POWERPOINT_MACRO_PRE_DISPLAY, ConfigOptionDefaults.POWERPOINT_MACRO_PRE_DISPLAY); } set { SetValue(ConfigOptionNames.POWERPOINT_MACRO_PRE_DISPLAY, value); } }
		/// <summary>Gets or sets the "PowerPoint Run Post-Display Macro" setting.</summary>
		public bool PowerPointMacroRunPostDisplay { get { return GetValue(ConfigOptionNames.POWERPOINT_MACRO_RUN_POST_DISPLAY, ConfigOptionDefaults.POWERPOINT_MACRO_RUN_POST_DISPLAY); } set { SetValue(ConfigOptionNames.POWERPOINT_MACRO_RUN_POST_DISPLAY, value); } }
		/// <summary>Gets or sets the "PowerPoint Post-Display Macro" setting.</summary>
		public string PowerPointMacroPostDisplay { get { return GetValue(ConfigOptionNames.POWERPOINT_MACRO_POST_DISPLAY, ConfigOptionDefaults.POWERPOINT_MACRO_POST_DISPLAY); } set { SetValue(ConfigOptionNames.POWERPOINT_MACRO_POST_DISPLAY, value); } }
		/// <summary>Gets or sets the "PowerPoint Run Pre-Execute Macro RS" setting.</summary>
		public bool PowerPointMacroRunPreExecuteRS { get { return GetValue(ConfigOptionNames.POWERPOINT_MACRO_RUN_PRE_EXECUTE_RS, ConfigOptionDefaults.POWERPOINT_MACRO_RUN_PRE_EXECUTE_RS); } set { SetValue(ConfigOptionNames.POWERPOINT_MACRO_RUN_PRE_EXECUTE_RS, value); } }
		/// <summary>Gets or sets the "PowerPoint Pre-Execute Macro RS" setting.</summary>
		public string PowerPointMacroPreExecuteRS { get { return GetValue(ConfigOptionNames.POWERPOINT_MACRO_PRE_EXECUTE_RS, ConfigOptionDefaults.POWERPOINT_MACRO_PRE_EXECUTE_RS); } set { SetValue(ConfigOptionNames.POWERPOINT_MACRO_PRE_EXECUTE_RS, value); } }
		/// <summary>Gets or sets the "PowerPoint Run Pre-Display Macro RS" setting.</summary>
		public bool PowerPointMacroRunPreDisplayRS { get { return GetValue(ConfigOptionNames.POWERPOINT_MACRO_RUN_PRE_DISPLAY_RS, ConfigOptionDefaults.POWERPOINT_MACRO_RUN_PRE_DISPLAY_RS); } set { SetValue(ConfigOptionNames.POWERPOINT_MACRO_RUN_PRE_DISPLAY_RS, value); } }
		/// <summary>Gets or sets the "PowerPoint Pre-Display Macro RS" setting.</summary>
		public string PowerPointMacroPreDisplayRS { get { return GetValue(ConfigOptionNames.POWERPOINT_MACRO_PRE_DISPLAY_RS, ConfigOptionDefaults.POWERPOINT_MACRO_PRE_DISPLAY_RS); } set { SetValue(ConfigOptionNames.POWERPOINT_MACRO_PRE_DISPLAY_RS, value); } }
		/// <summary>Gets or sets the "PowerPoint Run Post-Display Macro RS" setting.</summary>
		public bool PowerPointMacroRunPostDisplayRS { get { return GetValue(ConfigOptionNames.POWERPOINT_MACRO_RUN_POST_DISPLAY_RS, ConfigOptionDefaults.POWERPOINT_MACRO_RUN_POST_DISPLAY_RS); } set { SetValue(ConfigOptionNames.POWERPOINT_MACRO_RUN_POST_DISPLAY_RS, value); } }
		/// <summary>Gets or sets the "PowerPoint Post-Display Macro RS" setting.</summary>
		public string PowerPointMacroPostDisplayRS { get { return GetValue(ConfigOptionNames.POWERPOINT_MACRO_POST_DISPLAY_RS, ConfigOptionDefaults.POWERPOINT_MACRO_POST_DISPLAY_RS); } set { SetValue(ConfigOptionNames.POWERPOINT_MACRO_POST_DISPLAY_RS, value); } }
		/// <summary>Gets or sets the "PowerPoint Macro Cancel On Error PowerPoint" setting.</summary>
		public bool PowerPointMacroCancelOnError { get { return GetValue(ConfigOptionNames.POWERPOINT_MACRO_CANCEL_ON_ERROR, ConfigOptionDefaults.POWERPOINT_MACRO_CANCEL_ON_ERROR); } set { SetValue(ConfigOptionNames.POWERPOINT_MACRO_CANCEL_ON_ERROR, value); } }
		/// <summary>Gets or sets the "Default Presentation" setting.</summary>
		public EnumPresentAs PresentationType { get { return GetValue(ConfigOptionNames.DEFAULT_PRESENTATION, ConfigOptionDefaults.DEFAULT_PRESENTATION); } set { SetValue(ConfigOptionNames.DEFAULT_PRESENTATION, value); } }
		/// <summary>Gets the product name shown to the user (a customized name when one is set).</summary>
		public string ProductName { get { return Utils.ProductName; } }
		/// <summary>Gets or sets the "Prompt Element Fetch" setting.</summary>
		public int PromptElementFetchSize { get { return GetValue(ConfigOptionNames.PROMPT_ELEMENT_FETCH_SIZE, ConfigOptionDefaults.PROMPT_ELEMENT_FETCH_SIZE); } set { SetValue(ConfigOptionNames.PROMPT_ELEMENT_FETCH_SIZE, value); } }
		/// <summary>Gets the smallest value allowed for PromptElementFetchSize.</summary>
		public int PromptElementFetchSizeMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for PromptElementFetchSize.</summary>
		public int PromptElementFetchSizeMaximum { get { return 10000; } }
		/// <summary>Gets or sets the "Prompt Rename Message" setting.</summary>
		public bool PromptRenameMessageAllowed { get { return GetValue(ConfigOptionNames.PROMPT_RENAME_MESSAGE, ConfigOptionDefaults.PROMPT_RENAME_MESSAGE); } set { SetValue(ConfigOptionNames.PROMPT_RENAME_MESSAGE, value); } }
		/// <summary>Gets or sets the "Reuse Prompt Answers" setting.</summary>
		public bool PromptReuseAnswers { get { return GetValue(ConfigOptionNames.REUSE_PROMPT, ConfigOptionDefaults.REUSE_PROMPT); } set { SetValue(ConfigOptionNames.REUSE_PROMPT, value); } }
		/// <summary>Gets or sets the "Share Prompt Answers" setting.</summary>
		public bool PromptShareAnswers { get { return GetValue(ConfigOptionNames.SHARE_PROMPT, ConfigOptionDefaults.SHARE_PROMPT); } set { SetValue(ConfigOptionNames.SHARE_PROMPT, value); } }
		/// <summary>Gets or sets the "Use Default Prompt Answers" setting.</summary>
		public bool PromptUseDefault { get { return GetValue(ConfigOptionNames.USE_DEFAULT_PROMPT, ConfigOptionDefaults.USE_DEFAULT_PROMPT); } set { SetValue(ConfigOptionNames.USE_DEFAULT_PROMPT, value); } }
		/// <summary>Gets or sets the "Proxy Address" setting.</summary>
		public string ProxyAddress { get { return GetValue(ConfigOptionNames.PROXY_ADDRESS, ConfigOptionDefaults.PROXY_ADDRESS); } set { SetValue(ConfigOptionNames.PROXY_ADDRESS, value); } }
		/// <summary>Gets or sets the "Proxy Bypass Local" setting.</summary>
		public bool ProxyBypassLocal { get { return GetValue(ConfigOptionNames.PROXY_BYPASS_LOCAL, ConfigOptionDefaults.PROXY_BYPASS_LOCAL); } set { SetValue(ConfigOptionNames.PROXY_BYPASS_LOCAL, value); } }
		/// <summary>Gets or sets the "Proxy Port" setting.</summary>
		public int ProxyPort { get { return GetValue(ConfigOptionNames.PROXY_PORT, ConfigOptionDefaults.PROXY_PORT); } set { SetValue(ConfigOptionNames.PROXY_PORT, value); } }
		/// <summary>Gets or sets the "Proxy Use Default" setting.</summary>
		public bool ProxyUseDefault { get { return GetValue(ConfigOptionNames.PROXY_USE_DEFAULT, ConfigOptionDefaults.PROXY_USE_DEFAULT); } set { SetValue(ConfigOptionNames.PROXY_USE_DEFAULT, value); } }
		/// <summary>Gets or sets the "Proxy Use Proxy" setting.</summary>
		public bool ProxyUseProxy { get { return GetValue(ConfigOptionNames.PROXY_USE_PROXY, ConfigOptionDefaults.PROXY_USE_PROXY); } set { SetValue(ConfigOptionNames.PROXY_USE_PROXY, value); } }
		/// <summary>Gets or sets the "Quiet Mode" setting.</summary>
		public bool QuietMode { get { return GetValue(ConfigOptionNames.QUIET_MODE, ConfigOptionDefaults.QUIET_MODE); } set { SetValue(ConfigOptionNames.QUIET_MODE, value); } }
		/// <summary>Gets or sets the "Reconnect Session" setting.</summary>
		public bool ReconnectSession { get { return GetValue(ConfigOptionNames.RECONNECT_SESSION, ConfigOptionDefaults.RECONNECT_SESSION); } set { SetValue(ConfigOptionNames.RECONNECT_SESSION, value); } }
		/// <summary>Gets or sets the "Refresh On Open" setting.</summary>
		public bool RefreshOnOpen { get { return GetValue(ConfigOptionNames.REFRESH_ON_OPEN, ConfigOptionDefaults.REFRESH_ON_OPEN); } set { SetValue(ConfigOptionNames.REFRESH_ON_OPEN, value); } }
		/// <summary>Gets or sets the "Refresh On Open Prompt" setting.</summary>
		public bool RefreshOnOpenPrompt { get { return GetValue(ConfigOptionNames.REFRESH_ON_OPEN_PROMPT, ConfigOptionDefaults.REFRESH_ON_OPEN_PROMPT); } set { SetValue(ConfigOptionNames.REFRESH_ON_OPEN_PROMPT, value); } }
		/// <summary>Gets or sets the "Display Report Details" setting.</summary>
		public bool ReportDetailsDisplay { get { return GetValue(ConfigOptionNames.REPORT_DETAILS_DISPLAY, ConfigOptionDefaults.REPORT_DETAILS_DISPLAY); } set { SetValue(ConfigOptionNames.REPORT_DETAILS_DISPLAY, value); } }
		/// <summary>Gets or sets the "Display Report Details as Comments" setting.</summary>
		public bool ReportDetailsComments { get { return GetValue(ConfigOptionNames.REPORT_DETAILS_COMMENTS, ConfigOptionDefaults.REPORT_DETAILS_COMMENTS); } set { SetValue(ConfigOptionNames.REPORT_DETAILS_COMMENTS, value); } }
		/// <summary>Gets or sets the "Document Use OOXML" setting.</summary>
		public bool RSUseOOXML { get { return GetValue(ConfigOptionNames.RS_DOCUMENT_USE_OOXML, ConfigOptionDefaults.RS_DOCUMENT_USE_OOXML); } set { SetValue(ConfigOptionNames.RS_DOCUMENT_USE_OOXML, value); } }
		/// <summary>Gets or sets the "Save Report XML" setting.</summary>
		public bool SaveReportXML { get { return GetValue(ConfigOptionNames.SAVE_REPORT_XML, ConfigOptionDefaults.SAVE_REPORT_XML); } set { SetValue(ConfigOptionNames.SAVE_REPORT_XML, value); } }
		/// <summary>Gets or sets the "Save Report XML Path" setting.</summary>
		public string SaveReportXMLPath { get { return GetValue(ConfigOptionNames.SAVE_REPORT_XML_PATH, ConfigOptionDefaults.SAVE_REPORT_XML_PATH); } set { SetValue(ConfigOptionNames.SAVE_REPORT_XML_PATH, value); } }
		/// <summary>Gets or sets the "Search Objects Limit" setting.</summary>
		public int SearchObjectsLimit { get { return GetValue(ConfigOptionNames.SEARCH_OBJECTS_LIMIT, ConfigOptionDefaults.SEARCH_OBJECTS_LIMIT); } set { SetValue(ConfigOptionNames.SEARCH_OBJECTS_LIMIT, value); } }
		/// <summary>Gets the smallest value allowed for SearchObjectsLimit.</summary>
		public int SearchObjectsLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for SearchObjectsLimit.</summary>
		public int SearchObjectsLimitMaximum { get { return 10000; } }
		/// <summary>Gets or sets the "Search Objects Fetch" setting.</summary>
		public int SearchObjectsFetchSize { get { return GetValue(ConfigOptionNames.SEARCH_OBJECTS_FETCH_SIZE, ConfigOptionDefaults.SEARCH_OBJECTS_FETCH_SIZE); } set { SetValue(ConfigOptionNames.SEARCH_OBJECTS_FETCH_SIZE, value); } }
		/// <summary>Gets the smallest value allowed for SearchObjectsFetchSize.</summary>
		public int SearchObjectsFetchSizeMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for SearchObjectsFetchSize.</summary>
		public int SearchObjectsFetchSizeMaximum { get { return 10000; } }
		/// <summary>Gets or sets the "Server Time Zone" setting.</summary>
		public bool ServerTimeZone { get { return GetValue(ConfigOptionNames.SERVER_TIME_ZONE, ConfigOptionDefaults.SERVER_TIME_ZONE); } set { SetValue(ConfigOptionNames.SERVER_TIME_ZONE, value); } }
		/// <summary>Gets or sets the "Show Attribute Form Headers" setting.</summary>
		public bool ShowAttributeFormHeaders { get { return GetValue(ConfigOptionNames.SHOW_ATTRIBUTE_FORM_HEADERS, ConfigOptionDefaults.SHOW_ATTRIBUTE_FORM_HEADERS); } set { SetValue(ConfigOptionNames.SHOW_ATTRIBUTE_FORM_HEADERS, value); } }
		/// <summary>Gets or sets the "Show Create Objects" setting.</summary>
		public bool ShowCreateObjects { get { return GetValue(ConfigOptionNames.SHOW_CREATE_OBJECTS, ConfigOptionDefaults.SHOW_CREATE_OBJECTS); } set { SetValue(ConfigOptionNames.SHOW_CREATE_OBJECTS, value); } }
		/// <summary>Gets or sets the "Show Header Descriptions" setting.</summary>
		public bool ShowHeaderDescriptions { get { return GetValue(ConfigOptionNames.SHOW_HEADER_DESCRIPTIONS, ConfigOptionDefaults.SHOW_HEADER_DESCRIPTIONS); } set { SetValue(ConfigOptionNames.SHOW_HEADER_DESCRIPTIONS, value); } }
		/// <summary>Gets or sets the "Show Loaded Projects Before Login" setting.</summary>
		public bool ShowLoadedProjectsBeforeLogin { get { return GetValue(ConfigOptionNames.SHOW_LOADED_PROJECTS_BEFORE_LOGIN, ConfigOptionDefaults.SHOW_LOADED_PROJECTS_BEFORE_LOGIN); } set { SetValue(ConfigOptionNames.SHOW_LOADED_PROJECTS_BEFORE_LOGIN, value); } }
		/// <summary>Gets or sets the "Show Projects From All Servers" setting.</summary>
		public bool ShowProjectsFromAllServers { get { return GetValue(ConfigOptionNames.SHOW_PROJECTS_FROM_ALL_SERVERS, ConfigOptionDefaults.SHOW_PROJECTS_FROM_ALL_SERVERS); } set { SetValue(ConfigOptionNames.SHOW_PROJECTS_FROM_ALL_SERVERS, value); } }
		/// <summary>Gets or sets the "Style Sharing Mode" setting.</summary>
		public StyleManagementTools.EnumShareStyles StyleSharingMode { get { return GetValue(ConfigOptionNames.STYLE_SHARING_MODE, ConfigOptionDefaults.STYLE_SHARING_MODE); } set { SetValue(ConfigOptionNames.STYLE_SHARING_MODE, value); } }
		/// <summary>Gets or sets the "Style Sharing Group Name" setting.</summary>
		public string StyleSharingGroupName { get { return GetValue(ConfigOptionNames.STYLE_SHARING_GROUP_NAME, ConfigOptionDefaults.STYLE_SHARING_GROUP_NAME); } set { SetValue(ConfigOptionNames.STYLE_SHARING_GROUP_NAME, value); } }
		/// <summary>Gets or sets the "Trim Whitespace" setting.</summary>
		public bool TrimWhitespace { get { return GetValue(ConfigOptionNames.TRIM_WHITESPACE, ConfigOptionDefaults.TRIM_WHITESPACE); } set { SetValue(ConfigOptionNames.TRIM_WHITESPACE, value); } }
		/// <summary>Gets or sets the "Use Project Name" setting.</summary>
		public bool UseProjectNameToConnect { get { return GetValue(ConfigOptionNames.USE_PROJECT_NAME, ConfigOptionDefaults.USE_PROJECT_NAME); } set { SetValue(ConfigOptionNames.USE_PROJECT_NAME, value); } }
		/// <summary>Gets or sets the "Use PS Name" setting.</summary>
		public bool UseProjectSourceNameToConnect { get { return GetValue(ConfigOptionNames.USE_PROJECT_SOURCE_NAME, ConfigOptionDefaults.USE_PROJECT_SOURCE_NAME); } set { SetValue(ConfigOptionNames.USE_PROJECT_SOURCE_NAME, value); } }
		/// <summary>Gets or sets the "Use Styles" setting.</summary>
		public bool UseStyles { get { return GetValue(ConfigOptionNames.USE_STYLES, ConfigOptionDefaults.USE_STYLES); } set { SetValue(ConfigOptionNames.USE_STYLES, value); } }
		/// <summary>Gets or sets the "Web Outline Style" setting.</summary>
		public bool WebOutlineStyle { get { return GetValue(ConfigOptionNames.WEB_OUTLINE_STYLE, ConfigOptionDefaults.WEB_OUTLINE_STYLE); } set { SetValue(ConfigOptionNames.WEB_OUTLINE_STYLE, value); } }
		/// <summary>Gets or sets the "Web Prompt Style" setting.</summary>
		public bool WebPromptStyle { get { return GetValue(ConfigOptionNames.WEB_PROMPT_STYLE, ConfigOptionDefaults.WEB_PROMPT_STYLE); } set { SetValue(ConfigOptionNames.WEB_PROMPT_STYLE, value); } }
		/// <summary>Gets or sets the "Web Services Execute Timeout" setting.</summary>
		public int WebServicesExecuteTimeout { get { return GetValue(ConfigOptionNames.WEB_SERVICES_EXECUTE_TIMEOUT, ConfigOptionDefaults.WEB_SERVICES_EXECUTE_TIMEOUT); } set { SetValue(ConfigOptionNames.WEB_SERVICES_EXECUTE_TIMEOUT, value); } }
		/// <summary>Gets the smallest value allowed for WebServicesExecuteTimeout.</summary>
		public int WebServicesExecuteTimeoutMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for WebServicesExecuteTimeout.</summary>
		public int WebServicesExecuteTimeoutMaximum { get { return 1440; } }
		/// <summary>Gets or sets the "Web Services Browse Timeout" setting.</summary>
		public int WebServicesBrowseTimeout { get { return GetValue(ConfigOptionNames.WEB_SERVICES_BROWSE_TIMEOUT, ConfigOptionDefaults.WEB_SERVICES_BROWSE_TIMEOUT); } set { SetValue(ConfigOptionNames.WEB_SERVICES_BROWSE_TIMEOUT, value); } }
		/// <summary>Gets the smallest value allowed for WebServicesBrowseTimeout.</summary>
		public int WebServicesBrowseTimeoutMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for WebServicesBrowseTimeout.</summary>
		public int WebServicesBrowseTimeoutMaximum { get { return 1440; } }
		/// <summary>Gets or sets the "Web Services Result Polling Timer" setting.</summary>
		public int WebServicesResultPollingTimer { get { return GetValue(ConfigOptionNames.WEB_SERVICES_RESULT_POLLING_TIMER, ConfigOptionDefaults.WEB_SERVICES_RESULT_POLLING_TIMER); } set { SetValue(ConfigOptionNames.WEB_SERVICES_RESULT_POLLING_TIMER, value); } }
		/// <summary>Gets the smallest value allowed for WebServicesResultPollingTimer.</summary>
		public int WebServicesResultPollingTimerMinimum { get { return 100; } }
		/// <summary>Gets the largest value allowed for WebServicesResultPollingTimer.</summary>
		public int WebServicesResultPollingTimerMaximum { get { return 5000; } }
		/// <summary>Gets or sets the "MozartAddIn.EVRELORWebServices.mstrws" setting.</summary>
		public string WebServicesURL { get { return GetValue(ConfigOptionNames.WEB_SERVICES_URL, ConfigOptionDefaults.WEB_SERVICES_URL); } set { SetValue(ConfigOptionNames.WEB_SERVICES_URL, value); } }
		/// <summary>Gets or sets the "Web URL" setting.</summary>
		public string WebURL { get { return GetValue(ConfigOptionNames.WEB_URL, ConfigOptionDefaults.WEB_URL); } set { SetValue(ConfigOptionNames.WEB_URL, value); } }
		/// <summary>Gets or sets the "Word Grid Paste Type" setting.</summary>
		public EnumPasteType WordGridPasteType { get { return GetValue(ConfigOptionNames.WORD_GRID_PASTE_TYPE, ConfigOptionDefaults.WORD_GRID_PASTE_TYPE); } set { SetValue(ConfigOptionNames.WORD_GRID_PASTE_TYPE, value); } }
		/// <summary>Gets or sets the "Word Result Row Limit" setting.</summary>
		public int WordResultRowLimit { get { return GetValue(ConfigOptionNames.WORD_RESULT_ROW_LIMIT, ConfigOptionDefaults.WORD_RESULT_ROW_LIMIT); } set { SetValue(ConfigOptionNames.WORD_RESULT_ROW_LIMIT, value); } }
		/// <summary>Gets the smallest value allowed for WordResultRowLimit.</summary>
		public int WordResultRowLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for WordResultRowLimit.</summary>
		public int WordResultRowLimitMaximum { get { return 1048576; } }
		/// <summary>Gets or sets the "Word Result Column Limit" setting.</summary>
		public int WordResultColumnLimit { get { return GetValue(ConfigOptionNames.WORD_RESULT_COLUMN_LIMIT, ConfigOptionDefaults.WORD_RESULT_COLUMN_LIMIT); } set { SetValue(ConfigOptionNames.WORD_RESULT_COLUMN_LIMIT, value); } }
		/// <summary>Gets the smallest value allowed for WordResultColumnLimit.</summary>
		public int WordResultColumnLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for WordResultColumnLimit.</summary>
		public int WordResultColumnLimitMaximum { get { return 16384; } }
		/// <summary>Gets or sets the "Word Result Page Limit" setting.</summary>
		public int WordResultPageLimit { get { return GetValue(ConfigOptionNames.WORD_RESULT_PAGE_LIMIT, ConfigOptionDefaults.WORD_RESULT_PAGE_LIMIT); } set { SetValue(ConfigOptionNames.WORD_RESULT_PAGE_LIMIT, value); } }
		/// <summary>Gets the smallest value allowed for WordResultPageLimit.</summary>
		public int WordResultPageLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for WordResultPageLimit.</summary>
		public int WordResultPageLimitMaximum { get { return 1000; } }
		/// <summary>Gets or sets the "Word Display Rows" setting.</summary>
		public int WordDisplayRow { get { return GetValue(ConfigOptionNames.WORD_DISPLAY_ROW, ConfigOptionDefaults.WORD_DISPLAY_ROW); } set { SetValue(ConfigOptionNames.WORD_DISPLAY_ROW, value); } }
		/// <summary>Gets the smallest value allowed for WordDisplayRow.</summary>
		public int WordDisplayRowMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for WordDisplayRow.</summary>
		public int WordDisplayRowMaximum { get { return 1048576; } }
		/// <summary>Gets or sets the "Word Display Columns" setting.</summary>
		public int WordDisplayColumn { get { return GetValue(ConfigOptionNames.WORD_DISPLAY_COLUMN, ConfigOptionDefaults.WORD_DISPLAY_COLUMN); } set { SetValue(ConfigOptionNames.WORD_DISPLAY_COLUMN, value); } }
		/// <summary>Gets the smallest value allowed for WordDisplayColumn.</summary>
		public int WordDisplayColumnMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for WordDisplayColumn.</summary>
		public int WordDisplayColumnMaximum { get { return 16384; } }
		/// <summary>Gets or sets the "Word Flash Height" setting.</summary>
		public int WordFlashHeight { get { return GetValue(ConfigOptionNames.WORD_FLASH_HEIGHT, ConfigOptionDefaults.WORD_FLASH_HEIGHT); } set { SetValue(ConfigOptionNames.WORD_FLASH_HEIGHT, value); } }
		/// <summary>Gets or sets the "Word Flash Width" setting.</summary>
		public int WordFlashWidth { get { return GetValue(ConfigOptionNames.WORD_FLASH_WIDTH, ConfigOptionDefaults.WORD_FLASH_WIDTH); } set { SetValue(ConfigOptionNames.WORD_FLASH_WIDTH, value); } }
		/// <summary>Gets the smallest value allowed for WordFlashSizeLimit.</summary>
		public int WordFlashSizeLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest value allowed for WordFlashSizeLimit.</summary>
		public int WordFlashSizeLimitMaximum { get { return 10000; } }
		/// <summary>Gets or sets the "Word Chart Height" setting.</summary>
		public float WordChartHeight { get { return GetValue(ConfigOptionNames.WORD_CHART_HEIGHT, ConfigOptionDefaults.WORD_CHART_HEIGHT); } set { SetValue(ConfigOptionNames.WORD_CHART_HEIGHT, value); } }
		/// <summary>Gets or sets the "Word Chart Width" setting.</summary>
		public float WordChartWidth { get { return GetValue(ConfigOptionNames.WORD_CHART_WIDTH, ConfigOptionDefaults.WORD_CHART_WIDTH); } set { SetValue(ConfigOptionNames.WORD_CHART_WIDTH, value); } }
		/// <summary>Gets or sets the "Word Chart Fixed Size Unit" setting.</summary>
		public EnumScaleFixedSizeUnit WordChartFixedSizeUnit { get { return GetValue(ConfigOptionNames.WORD_CHART_FIXED_SIZE_UNIT, ConfigOptionDefaults.WORD_CHART_FIXED_SIZE_UNIT); } set { SetValue(ConfigOptionNames.WORD_CHART_FIXED_SIZE_UNIT, value); } }
		/// <summary>Gets or sets the "Word Chart Scale Option" setting.</summary>
		public EnumScaleDisplayOption WordChartScaleOption { get { return GetValue(ConfigOptionNames.WORD_CHART_SCALE_OPTION, ConfigOptionDefaults.WORD_CHART_SCALE_OPTION); } set { SetValue(ConfigOptionNames.WORD_CHART_SCALE_OPTION, value); } }
		/// <summary>Gets or sets the "Word Chart Width Ratio" setting.</summary>
		public int WordChartWidthRatio { get { return GetValue(ConfigOptionNames.WORD_CHART_WIDTH_RATIO, ConfigOptionDefaults.WORD_CHART_WIDTH_RATIO); } set { SetValue(ConfigOptionNames.WORD_CHART_WIDTH_RATIO, value); } }
		/// <summary>Gets or sets the "Word Chart Height Ratio" setting.</summary>
		public int WordChartHeightRatio { get { return GetValue(ConfigOptionNames.WORD_CHART_HEIGHT_RATIO, ConfigOptionDefaults.WORD_CHART_HEIGHT_RATIO); } set { SetValue(ConfigOptionNames.WORD_CHART_HEIGHT_RATIO, value); } }
		/// <summary>Gets or sets the "Word Chart Lock Aspect Ratio" setting.</summary>
		public bool WordChartLockAspectRatio { get { return GetValue(ConfigOptionNames.WORD_CHART_LOCK_ASPECT_RATIO, ConfigOptionDefaults.WORD_CHART_LOCK_ASPECT_RATIO); } set { SetValue(ConfigOptionNames.WORD_CHART_LOCK_ASPECT_RATIO, value); } }
		/// <summary>Gets or sets the "Word Chart Not Exceed Page" setting.</summary>
		public bool WordChartNotExceedPage { get { return GetValue(ConfigOptionNames.WORD_CHART_NOT_EXCEED_PAGE, ConfigOptionDefaults.WORD_CHART_NOT_EXCEED_PAGE); } set { SetValue(ConfigOptionNames.WORD_CHART_NOT_EXCEED_PAGE, value); } }
		/// <summary>Gets or sets the "Word Chart Not Exceed Page Percent" setting.</summary>
		public int WordChartNotExceedPagePercent { get { return GetValue(ConfigOptionNames.WORD_CHART_NOT_EXCEED_PAGE_PERCENT, ConfigOptionDefaults.WORD_CHART_NOT_EXCEED_PAGE_PERCENT); } set { SetValue(ConfigOptionNames.WORD_CHART_NOT_EXCEED_PAGE_PERCENT, value); } }
		/// <summary>Gets or sets the "Word Chart Refresh Using Persisted Size" setting.</summary>
		public bool WordChartRefreshUsingPersistedSize { get { return GetValue(ConfigOptionNames.WORD_CHART_REFRESH_USING_PERSISTED_SIZE, ConfigOptionDefaults.WORD_CHART_REFRESH_USING_PERSISTED_SIZE); } set { SetValue(ConfigOptionNames.WORD_CHART_REFRESH_USING_PERSISTED_SIZE, value); } }
		/// <summary>Gets or sets the "Word Non-Chart Height" setting.</summary>
		public float WordNonChartHeight { get { return GetValue(ConfigOptionNames.WORD_NON_CHART_HEIGHT, ConfigOptionDefaults.WORD_NON_CHART_HEIGHT); } set { SetValue(ConfigOptionNames.WORD_NON_CHART_HEIGHT, value); } }
		/// <summary>Gets or sets the "Word Non-Chart Width" setting.</summary>
		public float WordNonChartWidth { get { return GetValue(ConfigOptionNames.WORD_NON_CHART_WIDTH, ConfigOptionDefaults.WORD_NON_CHART_WIDTH); } set { SetValue(ConfigOptionNames.WORD_NON_CHART_WIDTH, value); } }
		/// <summary>Gets or sets the "Word Non-Chart Fixed Size Unit" setting.</summary>
		public EnumScaleFixedSizeUnit WordNonChartFixedSizeUnit { get { return GetValue(ConfigOptionNames.WORD_NON_CHART_FIXED_SIZE_UNIT, ConfigOptionDefaults.WORD_NON_CHART_FIXED_SIZE_UNIT); } set { SetValue(ConfigOptionNames.WORD_NON_CHART_FIXED_SIZE_UNIT, value); } }
		/// <summary>Gets or sets the "Word Non-Chart Scale Option" setting.</summary>
		public EnumScaleDisplayOption WordNonChartScaleOption { get { return GetValue(ConfigOptionNames.WORD_NON_CHART_SCALE_OPTION, ConfigOptionDefaults.WORD_NON_CHART_SCALE_OPTION); } set { SetValue(ConfigOptionNames.WORD_NON_CHART_SCALE_OPTION, value); } }
		/// <summary>Gets or sets the "Word Non-Chart Width Ratio" setting.</summary>
		public int WordNonChartWidthRatio { get { return GetValue(ConfigOptionNames.WORD_NON_CHART_WIDTH_RATIO, ConfigOptionDefaults.WORD_NON_CHART_WIDTH_RATIO); } set { SetValue(ConfigOptionNames.WORD_NON_CHART_WIDTH_RATIO, value); } }
		/// <summary>Gets or sets the "Word Non-Chart Height Ratio" setting.</summary>
		public int WordNonChartHeightRatio { get { return GetValue(ConfigOptionNames.WORD_NON_CHART_HEIGHT_RATIO, ConfigOptionDefaults.WORD_NON_CHART_HEIGHT_RATIO); } set { SetValue(ConfigOptionNames.WORD_NON_CHART_HEIGHT_RATIO, value); } }
		/// <summary>Gets or sets the "Word Non-Chart Lock Aspect Ratio" setting.</summary>
		public bool WordNonChartLockAspectRatio { get { return GetValue(ConfigOptionNames.WORD_NON_CHART_LOCK_ASPECT_RATIO, ConfigOptionDefaults.WORD_NON_CHART_LOCK_ASPECT_RATIO); } set { SetValue(ConfigOptionNames.WORD_NON_CHART_LOCK_ASPECT_RATIO, value); } }
		/// <summary>Gets or sets the "Word Non-Chart Not Exceed Page" setting.</summary>
		public bool WordNonChartNotExceedPage { get { return GetValue(ConfigOptionNames.WORD_NON_CHART_NOT_EXCEED_PAGE, ConfigOptionDefaults.WORD_NON_CHART_NOT_EXCEED_PAGE); } set { SetValue(ConfigOptionNames.WORD_NON_CHART_NOT_EXCEED_PAGE, value); } }
		/// <summary>Gets or sets the "Word Non-Chart Not Exceed Page Percent" setting.</summary>
		public int WordNonChartNotExceedPagePercent { get { return GetValue(ConfigOptionNames.WORD_NON_CHART_NOT_EXCEED_PAGE_PERCENT, ConfigOptionDefaults.WORD_NON_CHART_NOT_EXCEED_PAGE_PERCENT); } set { SetValue(ConfigOptionNames.WORD_NON_CHART_NOT_EXCEED_PAGE_PERCENT, value); } }
		/// <summary>Gets or sets the "Word Non-Chart Refresh Using Persisted Size" setting.</summary>
		public bool WordNonChartRefreshUsingPersistedSize { get { return GetValue(ConfigOptionNames.WORD_NON_CHART_REFRESH_USING_PERSISTED_SIZE, ConfigOptionDefaults.WORD_NON_CHART_REFRESH_USING_PERSISTED_SIZE); } set { SetValue(ConfigOptionNames.WORD_NON_CHART_REFRESH_USING_PERSISTED_SIZE, value); } }
		/// <summary>Gets or sets the "Word Run Pre-Execute Macro" setting.</summary>
		public bool WordMacroRunPreExecute { get { return GetValue(ConfigOptionNames.WORD_MACRO_RUN_PRE_EXECUTE, ConfigOptionDefaults.WORD_MACRO_RUN_PRE_EXECUTE); } set { SetValue(ConfigOptionNames.WORD_MACRO_RUN_PRE_EXECUTE, value); } }
		/// <summary>Gets or sets the "Word Pre-Execute Macro" setting.</summary>
		public string WordMacroPreExecute { get { return GetValue(ConfigOptionNames.WORD_MACRO_PRE_EXECUTE, ConfigOptionDefaults.WORD_MACRO_PRE_EXECUTE); } set { SetValue(ConfigOptionNames.WORD_MACRO_PRE_EXECUTE, value); } }
		/// <summary>Gets or sets the "Word Run Pre-Display Macro" setting.</summary>
		public bool WordMacroRunPreDisplay { get { return GetValue(ConfigOptionNames.WORD_MACRO_RUN_PRE_DISPLAY, ConfigOptionDefaults.WORD_MACRO_RUN_PRE_DISPLAY); } set { SetValue(ConfigOptionNames.WORD_MACRO_RUN_PRE_DISPLAY, value); } }
		/// <summary>Gets or sets the "Word Pre-Display Macro" setting.</summary>
		public string WordMacroPreDisplay { get { return GetValue(ConfigOptionNames.WORD_MACRO_PRE_DISPLAY, ConfigOptionDefaults.WORD_MACRO_PRE_DISPLAY); } set { SetValue(ConfigOptionNames.WORD_MACRO_PRE_DISPLAY, value); } }
		/// <summary>Gets or sets the "Word Run Post-Display Macro" setting.</summary>
		public bool WordMacroRunPostDisplay { get { return GetValue(ConfigOptionNames.WORD_MACRO_RUN_POST_DISPLAY, ConfigOptionDefaults.WORD_MACRO_RUN_POST_DISPLAY); } set { SetValue(ConfigOptionNames.WORD_MACRO_RUN_POST_DISPLAY, value); } }
		/// <summary>Gets or sets the "Word Post-Display Macro" setting.</summary>
		public string WordMacroPostDisplay { get { return GetValue(ConfigOptionNames.WORD_MACRO_POST_DISPLAY, ConfigOptionDefaults.WORD_MACRO_POST_DISPLAY); } set { SetValue(ConfigOptionNames.WORD_MACRO_POST_DISPLAY, value); } }
		/// <summary>Gets or sets the "Word Run Pre-Execute Macro RS" setting.</summary>
		public bool WordMacroRunPreExecuteRS { get { return GetValue(ConfigOptionNames.WORD_MACRO_RUN_PRE_EXECUTE_RS, ConfigOptionDefaults.WORD_MACRO_RUN_PRE_EXECUTE_RS); } set { SetValue(ConfigOptionNames.WORD_MACRO_RUN_PRE_EXECUTE_RS, value); } }
		/// <summary>Gets or sets the "Word Pre-Execute Macro RS" setting.</summary>
		public string WordMacroPreExecuteRS { get { return GetValue(ConfigOptionNames.WORD_MACRO_PRE_EXECUTE_RS, ConfigOptionDefaults.WORD_MACRO_PRE_EXECUTE_RS); } set { SetValue(ConfigOptionNames.WORD_MACRO_PRE_EXECUTE_RS, value); } }
		/// <summary>Gets or sets the "Word Run Pre-Display Macro RS" setting.</summary>
		public bool WordMacroRunPreDisplayRS { get { return GetValue(ConfigOptionNames.WORD_MACRO_RUN_PRE_DISPLAY_RS, ConfigOptionDefaults.WORD_MACRO_RUN_PRE_DISPLAY_RS); } set { SetValue(ConfigOptionNames.WORD_MACRO_RUN_PRE_DISPLAY_RS, value); } }
		/// <summary>Gets or sets the "Word Pre-Display Macro RS" setting.</summary>
		public string WordMacroPreDisplayRS { get { return GetValue(ConfigOptionNames.WORD_MACRO_PRE_DISPLAY_RS, ConfigOptionDefaults.WORD_MACRO_PRE_DISPLAY_RS); } set { SetValue(ConfigOptionNames.WORD_MACRO_PRE_DISPLAY_RS, value); } }
		/// <summary>Gets or sets the "Word Run Post-Display Macro RS" setting.</summary>
		public bool WordMacroRunPostDisplayRS { get { return GetValue(ConfigOptionNames.WORD_MACRO_RUN_POST_DISPLAY_RS, ConfigOptionDefaults.WORD_MACRO_RUN_POST_DISPLAY_RS); } set { SetValue(ConfigOptionNames.WORD_MACRO_RUN_POST_DISPLAY_RS, value); } }
		/// <summary>Gets or sets the "Word Post-Display Macro RS" setting.</summary>
		public string WordMacroPostDisplayRS { get { return GetValue(ConfigOptionNames.WORD_MACRO_POST_DISPLAY_RS, ConfigOptionDefaults.WORD_MACRO_POST_DISPLAY_RS); } set { SetValue(ConfigOptionNames.WORD_MACRO_POST_DISPLAY_RS, value); } }
		/// <summary>Gets or sets the "Word Macro Cancel On Error Word" setting.</summary>
		public bool WordMacroCancelOnError { get { return GetValue(ConfigOptionNames.WORD_MACRO_CANCEL_ON_ERROR, ConfigOptionDefaults.WORD_MACRO_CANCEL_ON_ERROR); } set { SetValue(ConfigOptionNames.WORD_MACRO_CANCEL_ON_ERROR, value); } }
		/// <summary>Gets the smallest chart scale ratio, in percent.</summary>
		public decimal ScaleRatioLimitMinimum { get { return 10; } }
		/// <summary>Gets the largest chart scale ratio, in percent.</summary>
		public decimal ScaleRatioLimitMaximum { get { return 500; } }
		/// <summary>Gets the smallest fixed chart size, in inches.</summary>
		public decimal ScaleInchLimitMinimum { get { return 0.01M; } }
		/// <summary>Gets the largest fixed chart size, in inches.</summary>
		public decimal ScaleInchLimitMaximum { get { return 104.17M; } }
		/// <summary>Gets the smallest fixed chart size, in centimeters.</summary>
		public decimal ScaleCentimeterLimitMinimum { get { return 0.03M; } }
		/// <summary>Gets the largest fixed chart size, in centimeters.</summary>
		public decimal ScaleCentimeterLimitMaximum { get { return 264.58M; } }
		/// <summary>Gets the smallest fixed chart size, in points.</summary>
		public decimal ScalePointLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest fixed chart size, in points.</summary>
		public decimal ScalePointLimitMaximum { get { return 7500; } }
		/// <summary>Gets the smallest fixed chart size, in pixels.</summary>
		public decimal ScalePixelLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest fixed chart size, in pixels.</summary>
		public decimal ScalePixelLimitMaximum { get { return 10000; } }
		/// <summary>Gets the smallest fixed chart size, in cells.</summary>
		public decimal ScaleCellLimitMinimum { get { return 1; } }
		/// <summary>Gets the largest fixed chart size, in cells.</summary>
		public decimal ScaleCellLimitMaximum { get { return 500; } }
		#endregion
	}
}
