using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;
using StyleManagementTools;

namespace BelraBex
{
	/// <summary>
	/// An interface for accessing selectionProperties of a shortcut for a MOIReportPort (See Shortcut class).
	/// </summary>
	[GuidAttribute ( "288FCABB-097A-488c-B5CB-BCC6334ABFFC" )]
	public interface IMOIWordReportProperties
	{
		#region Properties

		/// <summary>
		/// Gets or sets the Paste Type information.
		/// </summary>
		EnumPasteType PasteType { get; set; }
		
		/// <summary>
		/// Gets or sets the Apply Border option.
		/// </summary>
		bool ApplyBorder { get; set; }
		
		/// <summary>
		/// Gets or sets the Apply Date/Time Formatting option.
		/// </summary>
		bool ApplyDateTimeFormatting { get; set; }
		
		/// <summary>
		/// Gets or sets the Apply Colunmn Widths option.
		/// </summary>
		EnumApplyColumnWidths ApplyColumnWidths { get; set; }
		
		/// <summary>
		/// Gets or sets Apply Row Heights option.
		/// </summary>
		EnumApplyRowHeights ApplyRowHeights { get; set; }
		
		/// <summary>
		/// Gets or sets Apply EVRELOR Chart Format option.
		/// </summary>
		bool ApplyEVRELORChartFormats { get; set; }
		
		/// <summary>
		/// Gets or sets Apply Outline Styles option.
		/// </summary>
		bool ApplyOutlineWebstyle { get; set; }
		
		/// <summary>
		/// Gets or sets the Authentication Mode.
		/// </summary>
		EnumMWSAuthMode AuthMode { get; set; }
		
		/// <summary>
		/// Gets or sets Auto Filter option.
		/// </summary>
		bool AutoFilter { get; set; }
		
		/// <summary>
		/// Gets or sets the Auto Fit Columns option.
		/// </summary>
		bool AutoFitColumns { get; set; }
		
		/// <summary>
		/// Gets or sets the Auto Fit Rows option.
		/// </summary>
		bool AutoFitRows { get; set; }
		
		/// <summary>
		/// Gets or sets the Auto Group option.
		/// </summary>
		bool AutoGroup { get; set; }
		
		/// <summary>
		/// Gets the Block Display Status information.
		/// </summary>
		string BlockDisplayStatus { get; }
		
		/// <summary>
		/// Gets the Block ID.
		/// </summary>
		int BlockID { get; }
		
		/// <summary>
		/// Gets or sets the Chart As Image option.
		/// </summary>
		bool ChartAsImage { get; set; }
		
		/// <summary>
		/// Gets or sets the Chart Create 2D option.
		/// </summary>
		bool ChartCreate2D { get; set; }
		
		/// <summary>
		/// Gets or sets the Chart Show DataTable option.
		/// </summary>
		bool ChartShowDataTable { get; set; }
		
		/// <summary>
		/// Gets or sets the Chart Show LegendKey option.
		/// </summary>
		bool ChartShowLegendKey { get; set; }
		
		/// <summary>
		/// Gets the Number of Columns.
		/// </summary>
		int Columns { get; }
		
		/// <summary>
		/// Gets or sets the CSV Auto Format option.
		/// </summary>
		EnumGridAutoFormat CSVAutoFormat { get; set; }
		
		/// <summary>
		/// Gets or sets the CSV Flatten option.
		/// </summary>
		bool CSVFlatten { get; set; }
		
		/// <summary>
		/// Gets or sets the maximum number of Display Columns.
		/// </summary>
		int DisplayColumns { get; set; }
		
		/// <summary>
		/// Gets or sets the maximum number of Display Rows.
		/// </summary>
		int DisplayRows { get; set; }		
			  
		/// <summary>
		/// Gets the Name of the Asset Map File, that is used by Flash to map asset images such as icons.
		/// </summary>
		string FlashAssetMapFileName { get; }
		
		/// <summary>
		/// Gets the Path to the root of the Control Files which will be used by Flash.
		/// </summary>
		string FlashControlPath { get; }
		
		/// <summary>
		/// Gets the Name of the Flash Data File, that the grid data is written to.
		/// </summary>
		string FlashDataFileName { get; }
		
		/// <summary>
		/// Gets the Path where the Flash Data File is to be written to. 
		/// </summary>
		string FlashDataPath { get; }
		
		/// <summary>
		/// Gets the Name of the Flash Definition File, that the Flash Layout definition is written to.
		/// </summary>
		string FlashDefinitionFileName { get; }
		
		/// <summary>
		/// Gets or sets he Path where the Flash Images should be written to.
		/// </summary>
		string FlashImagePath { get; set; }
		
		/// <summary>
		/// Gets or sets the Name of the Flash Localization File, that has traslated object definition.
		/// </summary>
		string FlashLocalizationFileName { get; set; }
		
		/// <summary>
		/// Gets the Name of the Flash SWF File to be used.
		/// </summary>
		string FlashSWFFileName { get; }
		
		/// <summary>
		/// Gets a value indicating whether Flash mode is allowed by the report.
		/// </summary>
		bool IsFlashModeAllowed { get; }
		
		/// <summary>
		/// Gets or sets a value indicating whether the result data set should be Formatted or the Default Web Style should be applied.
		/// </summary>
		bool IsFormatted { get; set; }
		
		/// <summary>
		/// Gets the Last Updated time stamp information.
		/// </summary>
		string LastUpdated { get; }
		
		/// <summary>
		/// Gets or sets a value indicating whether Layout Lock is applied.
		/// </summary>
		bool LockPersistence { get; set; }
				
		/// <summary>
		/// Gets or sets the Login ID for logging on to the Web Server.
		/// </summary>
		string LoginID { get; set; }
		
		/// <summary>
		/// Gets or sets the Outline Mode information.
		/// </summary>
		bool OutlineMode { get; set; }
		
		/// <summary>
		/// Gets or sets the Page Headers Compact On option.
		/// </summary>
		bool PageHeadersCompactOn { get; set; }
		
		/// <summary>
		/// Gets or sets the Page Headers on option.
		/// </summary>
		bool PageHeadersOn { get; set; }
		
		/// <summary>
		/// Gets the Name of the Page on which the Grid is written to.
		/// </summary>
		string PageName { get; }
		
		/// <summary>
		/// Gets or sets how the report should be presented.
		/// </summary>
		EnumPresentAs PresentAs { get; set; }

		/// <summary>
		/// Gets or sets the Project ID for the given shortcut.
		/// </summary>
		string Project { get; set; }
		
		/// <summary>
		/// Gets or sets the Project Source (Server/ODBC) for the given shortcut.
		/// </summary>
		string ProjectSource { get; set; }

		/// <summary>
		/// Gets or sets the Rank of the given shortcut.
		/// </summary>
		int Rank { get; set; }
				
		/// <summary>
		/// Gets the Report Display Status, which indicates if the report ran sucessfully or not.
		/// </summary>
		EnumDisplayStatus ReportDisplayStatus { get; }
		
		/// <summary>
		/// Gets the Report Path information.
		/// </summary>
		string ReportPath { get; }
		
		/// <summary>
		/// Gets the Name of the Report.
		/// </summary>
		string ReportName { get; }
		
		/// <summary>
		/// Gets the ID of the Report.
		/// </summary>
		string ReportID { get; }
		
		/// <summary>
		/// Gets the Number of Rows.
		/// </summary>
		int Rows { get; }

		/// <summary>
		/// Gets or sets the Server name information.
		/// </summary>
		string Server { get; set; }
		
		/// <summary>
		/// Gets or sets the Show Attribute Forms option.
		/// </summary>
		bool ShowAttributeForms { get; set; }
		
		/// <summary>
		/// Gets or sets the Show Header Descriptions option.
		/// </summary>
		bool ShowHeaderDescriptions { get; set; }
		
		/// <summary>
		/// Gets or sets the Style Sharing Mode option.
		/// </summary>
		EnumShareStyles StyleSharingMode { get; set; }
		
		/// <summary>
		/// Gets or sets the Style Bank name used for sharing styles.
		/// </summary>
		string StyleSharingName { get; set; }
		
		/// <summary>
		/// Gets or sets the flag indicating whether to trim whitespace on export
		/// </summary>
		bool TrimWhitespace { get; set; }

		#endregion
	}
}
