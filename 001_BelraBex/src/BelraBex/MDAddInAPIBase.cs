 namespace BelraBex
{
	using System.Runtime.InteropServices;
	using System.ComponentModel;

	/// <summary>
	/// Specifies the chart types for a chart presentation
	/// </summary>
	[
		TypeConverter(typeof(ChartTypeEnumConverter))
	]
	[
		Guid("1515C170-EB6D-3F6D-9B70-873DA662C5F0")
	]
	public enum EnumOfficeChartType
	{
		/// <summary>
		/// NONE sits at -1 so that the real chart kinds start at 0 and keep counting by one. Adding
		/// a member in the middle shifts every value after it.
		/// </summary>
		OFFICE_CHART_NONE		= -1,
		/// <summary>
		/// The members after COLUMN take no explicit value, so BAR is 1, LINE is 2 and STOCK ends
		/// at 18. Each value depends on its place in the list.
		/// </summary>
		OFFICE_CHART_COLUMN = 0,
		OFFICE_CHART_BAR,
		OFFICE_CHART_LINE,
		OFFICE_CHART_PIE,
		OFFICE_CHART_AREA,
		OFFICE_CHART_3D_COLUMN,
		OFFICE_CHART_3D_LINE,
		OFFICE_CHART_3D_PIE,
		OFFICE_CHART_3D_AREA,
		OFFICE_CHART_DOUGHNUT,
		OFFICE_CHART_RADAR,
		OFFICE_CHART_SURFACE,
		OFFICE_CHART_3D_SURFACE,
		OFFICE_CHART_3D_CYLINDER,
		OFFICE_CHART_3D_CONE,
		OFFICE_CHART_3D_PYRAMID,
		OFFICE_CHART_BUBBLE,
		OFFICE_CHART_SCATTER,
		OFFICE_CHART_STOCK,
	}

	/// <summary>
	/// Specifies which pages of a report are retrieved
	/// </summary>
	[
		Guid("A5A2A9D0-4495-4c0a-89C0-7D721E90DCD7")
	]
	public enum EnumPageBy
	{
		/// <summary>
		/// The values here start at 1, so 0 is not a defined page choice. ALL is 2 and LIST is 3.
		/// </summary>
		PAGE_SELECTION_DEFAULT	= 1,
		PAGE_SELECTION_ALL		= PAGE_SELECTION_DEFAULT + 1,
		PAGE_SELECTION_LIST		= PAGE_SELECTION_ALL + 1
	}

	/// <summary>
	/// Specifies which pages of a report are refreshed
	/// </summary>
	[
		Guid("66533F91-E79A-48ee-AC24-DD79319B5556")
	]
	public enum EnumPageByRefresh
	{
		/// <summary>
		/// Refresh values begin at 4 rather than 1. That way CURRENT, LIST and ALL (4, 5, 6) never
		/// equal a value of EnumPageBy (1 to 3).
		/// </summary>
		REFRESH_CURRENT	= 4,
		REFRESH_LIST	= REFRESH_CURRENT + 1,
		REFRESH_ALL		= REFRESH_LIST + 1
	}

	/// <summary>
	/// The paste type
	/// </summary> 
	[
		TypeConverter(typeof(PasteEnumConverter))
	]
	[
		Guid("F3EB0C7F-7626-37F8-A844-6FCF70FEFE79")
	]
	public enum EnumPasteType
	{
		/// <summary>
		/// Each value is the one before plus one, so OLE_OBJECT is 1 and ENHANCED_METAFILE is 4.
		/// Reordering the members changes the numbers that the converter and COM callers see.
		/// </summary>
		PASTE_OLE_OBJECT		= 1,
		PASTE_PICTURE			= PASTE_OLE_OBJECT + 1,
		PASTE_BITMAP			= PASTE_PICTURE + 1,
		PASTE_ENHANCED_METAFILE	= PASTE_BITMAP + 1,
	}

	/// <summary>
	/// The present type
	/// </summary> 
	[
		TypeConverter(typeof(PresentEnumConverter))
	]
	[
		Guid("0F474023-BF63-38D9-8634-378B4F8B5AC7")
	]
	public enum EnumPresentAs
	{
		/// <summary>
		/// The chain starts at GRID = 0, so CHART is 1 and CUSTOM_FLASH_IMPLICIT ends at 17. New
		/// modes belong at the end, because inserting one renumbers every later mode.
		/// </summary>
		PRESENTAS_GRID       		  = 0,
		PRESENTAS_CHART      		  = PRESENTAS_GRID       + 1,
		PRESENTAS_FLATTENED  		  = PRESENTAS_CHART      + 1,
		PRESENTAS_IMPLICIT   		  = PRESENTAS_FLATTENED  + 1,
		PRESENTAS_PIVOTTABLE 		  = PRESENTAS_IMPLICIT   + 1,
		PRESENTAS_PIVOTCHART 		  = PRESENTAS_PIVOTTABLE + 1,
		PRESENTAS_GRID_IMPLICIT		  = PRESENTAS_PIVOTCHART + 1,
		PRESENTAS_CHART_IMPLICIT	  = PRESENTAS_GRID_IMPLICIT + 1,
		PRESENTAS_OUTLINE_MODE		  = PRESENTAS_CHART_IMPLICIT + 1,
		PRESENTAS_GRID_CHART		  = PRESENTAS_OUTLINE_MODE + 1,
		PRESENTAS_GRID_CHART_IMPLICIT = PRESENTAS_GRID_CHART + 1,
		PRESENTAS_PIVOTTABLE_PIVOTCHART = PRESENTAS_GRID_CHART_IMPLICIT + 1,
        PRESENTAS_CSV_GRID = PRESENTAS_PIVOTTABLE_PIVOTCHART + 1,
        PRESENTAS_FLASH = PRESENTAS_CSV_GRID + 1,
        PRESENTAS_FLASH_IMPLICIT = PRESENTAS_FLASH + 1,
        PRESENTAS_PDF = PRESENTAS_FLASH_IMPLICIT + 1,
        PRESENTAS_CUSTOM_FLASH = PRESENTAS_PDF + 1,
        PRESENTAS_CUSTOM_FLASH_IMPLICIT = PRESENTAS_CUSTOM_FLASH + 1,
		/// <summary>
		/// The default display type offered in the options is the implicit one, and a location
		/// whose display mode was never set holds 0, the grid.
		/// </summary>
		PRESENTAS_DEFAULT = PRESENTAS_IMPLICIT,
		PRESENTAS_UNKNOWN = PRESENTAS_GRID,
		/// <summary>
		/// Export and delivery formats (MozartDialog.GetPresentAsIcon picks their icons); they follow
		/// the display modes so that no mode is renumbered.
		/// </summary>
		Word = PRESENTAS_CUSTOM_FLASH_IMPLICIT + 1,
		Excel = Word + 1,
		WebPrompts = Excel + 1,
		WebReport = WebPrompts + 1,
		WebBrowser = WebReport + 1,
		EmailField = WebBrowser + 1,
		Text = EmailField + 1,
		HTML = Text + 1,
		XML = HTML + 1,
		PDF = XML + 1,
		CSV = PDF + 1,
		Data = CSV + 1,
		PocketExcel = Data + 1,
		PocketWord = PocketExcel + 1,
		Excel2007 = PocketWord + 1,
		Word2007 = Excel2007 + 1,
		MHT = Word2007 + 1
	}

	/// <summary>
	/// Defines the process flow states
	/// </summary>
	[
		Guid("C75AD125-883B-4aae-9178-FD061C6BA79A")
	]
	public enum EnumProcessStatus
	{
		/// <summary>
		/// These states are numbered in chain order from 0, so CANCEL_REQUESTED is 14 and
		/// DISPLAY_STOPPED_COMPLETED is 16. The numbers follow list order, not the order a run
		/// passes through the states.
		/// </summary>
		WAITING_TO_SUBMIT_TO_MWS	= 0,
		SUBMITTING_TO_MWS			= WAITING_TO_SUBMIT_TO_MWS + 1,
		ERROR_SUBMITTING_TO_MWS		= SUBMITTING_TO_MWS + 1,
		EXECUTING					= ERROR_SUBMITTING_TO_MWS + 1,
		PROMPT_ANSWER_REQUIRED		= EXECUTING + 1,
		EXECUTION_COMPLETE			= PROMPT_ANSWER_REQUIRED + 1,
		ERROR_DURING_EXECUTION		= EXECUTION_COMPLETE + 1,
		CANCEL_DURING_EXECUTION		= ERROR_DURING_EXECUTION + 1,
		DISPLAYING					= CANCEL_DURING_EXECUTION + 1,
		DISPLAY_COMPLETE			= DISPLAYING + 1,
		ERROR_DURING_DISPLAY		= DISPLAY_COMPLETE + 1,
		CANCEL_DURING_DISPLAY		= ERROR_DURING_DISPLAY + 1,
		CONNECTION_ERROR			= CANCEL_DURING_DISPLAY + 1,
		SUBMITTED_TO_HISTORY_LIST	= CONNECTION_ERROR + 1,
        CANCEL_REQUESTED            = SUBMITTED_TO_HISTORY_LIST + 1,
        DISPLAY_STOPPED             = CANCEL_REQUESTED + 1,
        DISPLAY_STOPPED_COMPLETED   = DISPLAY_STOPPED + 1
	}

	/// <summary>
	/// Pivot table autoformat 
	/// </summary>
	[
		Guid("8BA3C095-E4A9-4b80-A822-7AA2CF11528C")
	]
	public enum EnumPivotTableAutoFormat
	{
		/// <summary>
		/// REPORT_1 to REPORT_10 take 1 to 10 and TABLE_1 to TABLE_10 take 11 to 20. CLASSIC is 21
		/// and NONE is 22, so NONE is the highest value, not 0.
		/// </summary>
		PIVOTTABLE_AUTOFORMAT_REPORT_1		= 1,
		PIVOTTABLE_AUTOFORMAT_REPORT_2		= PIVOTTABLE_AUTOFORMAT_REPORT_1 + 1,
		PIVOTTABLE_AUTOFORMAT_REPORT_3		= PIVOTTABLE_AUTOFORMAT_REPORT_2 + 1,
		PIVOTTABLE_AUTOFORMAT_REPORT_4		= PIVOTTABLE_AUTOFORMAT_REPORT_3 + 1,
		PIVOTTABLE_AUTOFORMAT_REPORT_5		= PIVOTTABLE_AUTOFORMAT_REPORT_4 + 1,
		PIVOTTABLE_AUTOFORMAT_REPORT_6		= PIVOTTABLE_AUTOFORMAT_REPORT_5 + 1,
		PIVOTTABLE_AUTOFORMAT_REPORT_7		= PIVOTTABLE_AUTOFORMAT_REPORT_6 + 1,
		PIVOTTABLE_AUTOFORMAT_REPORT_8		= PIVOTTABLE_AUTOFORMAT_REPORT_7 + 1,
		PIVOTTABLE_AUTOFORMAT_REPORT_9		= PIVOTTABLE_AUTOFORMAT_REPORT_8 + 1,
		PIVOTTABLE_AUTOFORMAT_REPORT_10		= PIVOTTABLE_AUTOFORMAT_REPORT_9 + 1,
		PIVOTTABLE_AUTOFORMAT_TABLE_1		= PIVOTTABLE_AUTOFORMAT_REPORT_10 + 1,
		PIVOTTABLE_AUTOFORMAT_TABLE_2		= PIVOTTABLE_AUTOFORMAT_TABLE_1 + 1,
		PIVOTTABLE_AUTOFORMAT_TABLE_3		= PIVOTTABLE_AUTOFORMAT_TABLE_2 + 1,
		PIVOTTABLE_AUTOFORMAT_TABLE_4		= PIVOTTABLE_AUTOFORMAT_TABLE_3 + 1,
		PIVOTTABLE_AUTOFORMAT_TABLE_5		= PIVOTTABLE_AUTOFORMAT_TABLE_4 + 1,
		PIVOTTABLE_AUTOFORMAT_TABLE_6		= PIVOTTABLE_AUTOFORMAT_TABLE_5 + 1,
		PIVOTTABLE_AUTOFORMAT_TABLE_7		= PIVOTTABLE_AUTOFORMAT_TABLE_6 + 1,
		PIVOTTABLE_AUTOFORMAT_TABLE_8		= PIVOTTABLE_AUTOFORMAT_TABLE_7 + 1,
		PIVOTTABLE_AUTOFORMAT_TABLE_9		= PIVOTTABLE_AUTOFORMAT_TABLE_8 + 1,
		PIVOTTABLE_AUTOFORMAT_TABLE_10		= PIVOTTABLE_AUTOFORMAT_TABLE_9 + 1,
		PIVOTTABLE_AUTOFORMAT_CLASSIC		= PIVOTTABLE_AUTOFORMAT_TABLE_10 + 1,
		PIVOTTABLE_AUTOFORMAT_NONE			= PIVOTTABLE_AUTOFORMAT_CLASSIC + 1,
	}

	/// <summary>
	/// Pivot table fields layout
	/// </summary>
	[
		Guid("F122CFC0-1605-404f-9B9F-23EA407599E7")
	]
	public enum EnumPivotTableLayout
	{
		/// <summary>
		/// The values are set explicitly from 1, so reordering these members does not change their
		/// numbers.
		/// </summary>
		PIVOTTABLE_LAYOUT_EMPTY		= 1,
		PIVOTTABLE_LAYOUT_REPORT	= 2,
		PIVOTTABLE_LAYOUT_COMPACT	= 3
	}

	/// <summary>
	/// Specifies how a report results will be displayed
	/// </summary>
	[
		Guid("2156F57D-44BF-4ac8-8BA8-0725B9ED5219")
	]
	public enum EnumScaleDisplayOption
	{
		/// <summary>
		/// FIXED_SIZE is 0 and PROPORTIONAL is 1.
		/// </summary>
		SCALE_FIXED_SIZE	= 0,
		SCALE_PROPORTIONAL	= SCALE_FIXED_SIZE + 1,
	}

	/// <summary>
	/// Specifies the units used when scaling the report result to a fixed size.
	/// </summary>
	[
		Guid("ED8D2196-23FA-445c-9661-B7474E56A920")
	]
	public enum EnumScaleFixedSizeUnit
	{
		/// <summary>
		/// Units start at 1, so PIXEL is 1 and EXCELCELL is 5.
		/// </summary>
		FIXED_SIZE_PIXEL	= 1,
		FIXED_SIZE_POINT	= FIXED_SIZE_PIXEL + 1,
		FIXED_SIZE_INCH		= FIXED_SIZE_POINT + 1,
		FIXED_SIZE_CENTIMETER	= FIXED_SIZE_INCH + 1,
		FIXED_SIZE_EXCELCELL	= FIXED_SIZE_CENTIMETER + 1
	}

	/// <summary>
	/// Specifies the reference position
	/// </summary>
	[
		Guid("711CC2DF-E48C-4339-8B09-DB11217A83EA")
	]
	public enum EnumReferencePosition
	{
		/// <summary>
		/// Positions run from TOP_LEFT = 1 to BOTTOM_RIGHT = 5.
		/// </summary>
		REFERENCE_POSITION_TOP_LEFT		 = 1,
		REFERENCE_POSITION_TOP_RIGHT	 = REFERENCE_POSITION_TOP_LEFT     + 1,
		REFERENCE_POSITION_CENTER		 = REFERENCE_POSITION_TOP_RIGHT    + 1,
		REFERENCE_POSITION_BOTTOM_LEFT	 = REFERENCE_POSITION_CENTER	   + 1,
		REFERENCE_POSITION_BOTTOM_RIGHT	 = REFERENCE_POSITION_BOTTOM_LEFT  + 1
	}

	/// <summary>
	/// Specifies where report definition results will be displayed
	/// </summary>
	[
		Guid("0455DE1B-A05B-3BEB-83E2-DF45F11B3047")
	]
	public enum EnumResultPlacement
	{
		/// <summary>
		/// Spreadsheet, slide and document placements share one sequence and are mixed together.
		/// WORD_DOCUMENT_END ends at 18, so a value alone gives no grouping by host.
		/// </summary>
		PLACEMENT_CURRENT_LOCATION	= 1,
		PLACEMENT_EXCEL_NEW_SHEET	= PLACEMENT_CURRENT_LOCATION	+ 1,
		PLACEMENT_EXCEL_PROMPTED	= PLACEMENT_EXCEL_NEW_SHEET	+ 1,
		PLACEMENT_EXCEL_BELOW_PREVIOUS	= PLACEMENT_EXCEL_PROMPTED	+ 1,
		PLACEMENT_EXCEL_RIGHT_OF_PREVIOUS	= PLACEMENT_EXCEL_BELOW_PREVIOUS	+ 1,
		PLACEMENT_POWERPOINT_SLIDE_BEGIN_PRESENTATION	= PLACEMENT_EXCEL_RIGHT_OF_PREVIOUS	+ 1,
		PLACEMENT_POWERPOINT_SLIDE_END_PRESENTATION	= PLACEMENT_POWERPOINT_SLIDE_BEGIN_PRESENTATION	+ 1,
		PLACEMENT_POWERPOINT_SLIDE_BEFORE_CURRENT	= PLACEMENT_POWERPOINT_SLIDE_END_PRESENTATION	+ 1,
		PLACEMENT_POWERPOINT_SLIDE_AFTER_CURRENT	= PLACEMENT_POWERPOINT_SLIDE_BEFORE_CURRENT	+ 1,
		PLACEMENT_EXCEL_PAGE_PER_WORKSHEET	= PLACEMENT_POWERPOINT_SLIDE_AFTER_CURRENT	+ 1,
		PLACEMENT_EXCEL_VERTICAL_LAYOUT	= PLACEMENT_EXCEL_PAGE_PER_WORKSHEET	+ 1,
		PLACEMENT_POWERPOINT_SAME_SLIDE	= PLACEMENT_EXCEL_VERTICAL_LAYOUT	+ 1,
		PLACEMENT_POWERPOINT_NEW_SLIDE	= PLACEMENT_POWERPOINT_SAME_SLIDE	+ 1,
		PLACEMENT_EXCEL_PAGE_PROMPT	= PLACEMENT_POWERPOINT_NEW_SLIDE	+ 1,
		PLACEMENT_WORD_NEW_PAGE	= PLACEMENT_EXCEL_PAGE_PROMPT	+ 1,
		PLACEMENT_WORD_NEW_PARAGRAPH	= PLACEMENT_WORD_NEW_PAGE	+ 1,
		PLACEMENT_WORD_DOCUMENT_START	= PLACEMENT_WORD_NEW_PARAGRAPH	+ 1,
		PLACEMENT_WORD_DOCUMENT_END	= PLACEMENT_WORD_DOCUMENT_START	+ 1
	}

	/// <summary>
	/// Configuration settings for which layouts of a document are retrieved.
	/// </summary>
	[
		Guid("87E1BCA5-C1A4-4c88-B2E5-54BD164546F8")
	]
	public enum EnumRSLayoutOptions
	{
		/// <summary>
		/// This mirrors the numbering of EnumPageBy (1 to 3) for document layouts.
		/// </summary>
		RSLAYOUT_SELECTION_DEFAULT	= 1,
		RSLAYOUT_SELECTION_ALL	= RSLAYOUT_SELECTION_DEFAULT + 1,
		RSLAYOUT_SELECTION_LIST	= RSLAYOUT_SELECTION_ALL + 1
	}

	/// <summary>
	/// Configuration settings for how layouts are refreshed within documents.
	/// </summary>
	[
		Guid("E28EBFC3-89F7-4b02-BF18-B1835DECD514")
	]
	public enum EnumRSLayoutRefreshOptions
	{
		/// <summary>
		/// Unlike EnumPageByRefresh, these members reuse the same names but start at 1. The two
		/// enums therefore cannot be told apart by value.
		/// </summary>
		REFRESH_CURRENT	= 1,
		REFRESH_LIST	= REFRESH_CURRENT + 1,
		REFRESH_ALL		= REFRESH_LIST + 1
	}

	/// <summary>
	/// Possible way to group reports run through a document (group results per worksheet)
	/// </summary>
	[
		Guid("B88EA2CD-08C2-4a3c-86AB-639AA3E3CAAE")
	]
	public enum EnumRSGroupingOptions
	{
		RSGROUPING_ONEPERSHEET	= 1,
		RSGROUPING_ALLPERSHEET	= RSGROUPING_ONEPERSHEET + 1
	}

	/// <summary>
	/// Selectively refresh reports/layouts in a Document.
	/// </summary>
	[
		Guid("F921534E-9CB6-41ed-8FD8-6909C66F8AF2")
	]
	public enum EnumRSRefreshGroupBy
	{
		/// <summary>
		/// The values are explicit: REFRESHCURRENT is 1 and RETRIEVEALL is 2.
		/// </summary>
		RSGROUPBY_REFRESHCURRENT	= 1,
		RSGROUPBY_RETRIEVEALL		= 2
	}

	/// <summary>
	/// Display modes for RW objects.
	/// </summary>
	[
		Guid("3B35CF1A-A6CA-45cc-8C44-0B46072A61EF")
	]
	public enum EnumRWViewModes
	{
		/// <summary>
		/// The values are powers of two, which leaves room to combine modes as bit flags. The enum
		/// is not marked with the Flags attribute.
		/// </summary>
		VIEW_MODE_STATIC		= 1,
		VIEW_MODE_INTERACTIVE	= 2,
		VIEW_MODE_EDITABLE		= 4,
        VIEW_MODE_FLASH         = 8
	}

	/// <summary>
	/// Specifies how the server will handle promptable XML-based report definitions
	/// </summary>
	[
		Guid("5E42799E-D70B-4717-ADA4-BC6D3A1CC3A5")
	]
	public enum EnumPromptAnswerReuse
	{
		/// <summary>
		/// The chain starts at 1, so LIST is 1 and DEFAULT_AND_CLOSE is 3.
		/// </summary>
		PromptAnswerReuseList			 = 1,
		PromptAnswerReuseDefault		 = PromptAnswerReuseList + 1,
		PromptAnswerReuseDefaultAndClose = PromptAnswerReuseDefault + 1
	}

	/// <summary>
	/// Initial layout view of a report that uses PRESENTAS_CHART
	/// </summary>
	[
		Guid("2C97E8AF-A3A4-47ac-8854-B4D8CE9D7323")
	]
	public enum EnumRSChartDisplay
	{
		/// <summary>
		/// The chain starts at 1, so ASIMAGE is 1 and ASDEFINED is 3.
		/// </summary>
		RSCHARTDISPLAY_ASIMAGE		= 1,
		RSCHARTDISPLAY_ASLIVE		= RSCHARTDISPLAY_ASIMAGE	+ 1,
		RSCHARTDISPLAY_ASDEFINED	= RSCHARTDISPLAY_ASLIVE		+ 1
	}
}
