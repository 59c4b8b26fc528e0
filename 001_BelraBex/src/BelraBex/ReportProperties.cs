/*
 * Holds an editable snapshot of one report block's settings for a property grid, and exposes it to
 * COM through IMOIReportProperties. PopulateReportProperties copies values into private fields
 * from a BlockLocation's ReportingElement, its project source, the block's geometry and its flash
 * information. The grid then edits those fields through properties whose localized names,
 * categories and order come from attributes. CheckValidSelection undoes presentation picks that
 * are not allowed. DetermineReportClearRequired and DisplayClearReportWarning let a caller decide
 * whether the layout must be rebuilt. SaveReportProperties writes the fields back and rebuilds the
 * flash variable string. PopulateReportProperties must run first, because the other methods read
 * the element it stores.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace BelraBex
{
	/// <summary>
	/// ReportProperties class.
	/// </summary>
	[Guid("5C024983-1101-4645-B6BF-FFFF40BD5295")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[TypeConverter(typeof(PropertySorter))]
	public class ReportProperties: GlobalizedObject, IMOIReportProperties
	{
		// ReportName
		private string _reportName;

		// ReportID
		private string _reportID;

		// PageName
		private string _pageName;

		// BlockID
		private int _blockID;
		
		// ReportPath
		private string _reportPath;

		// Rows
		private int _row;

		// Columns
		private int _column;

		// DisplayRows
		protected int _displayRows = -1;

		// DisplayColumns
		protected int _displayColumns = -1;

		// PresentAs
		private EnumPresentAs _presentAs = default(EnumPresentAs);

		// Formatted
		private bool _formatted = true;
		
		// LastUpdated
		private string _lastUpdated = string.Empty;

		// IsFlashModeAllowed
		private bool _isFlashModeAllowed = false;

		// IsCustomFlashAllowed
		private bool _isCustomFlashAllowed = false;

		// Selected Visualization Style
		private VisualizationProperties _selectedVisualization = default(VisualizationProperties);

		// RSLayoutRefresh
		private EnumRSLayoutRefreshOptions _rsDocumentLayoutRefreshSelection = default(EnumRSLayoutRefreshOptions);

		// RSGroupByRefresh
		private EnumRSRefreshGroupBy _rsDocumentGroupByRefreshSelection = default(EnumRSRefreshGroupBy);

		// RSChartDisplay
		private EnumRSChartDisplay _rsDocumentChartDisplaySelection = default(EnumRSChartDisplay);

		/// <summary>
		/// Loaded from, and saved to, the element's display settings only when the element is an
		/// RSLocation. For any other element it keeps its false default.
		/// </summary>
		private bool _rsUseOOXML;

		// GridHeaderOption
		private GridLayoutOptions.EnumGridReportHeaderOptions _gridReportHeaderOption = default(GridLayoutOptions.EnumGridReportHeaderOptions);

		// WebOutlineStyle
		private bool _applyOutlineWebstyle = false;

		// TrimWhitespace
		private bool _trimWhitespace = false;

		// ShowDataOnly
		private bool _showDataOnlyForGrids = false;

		// ShowAttributeForms
		private bool _showAttributeForms = false;

		// ShowHeaderDescriptions
		private bool _showHeaderDescriptions = false;

		// Autofit Columns
		private bool _autoFitColumns = false;

		// Autofit Rows
		private bool _autoFitRows = false;

		// ApplyHeights
		private EnumApplyRowHeights _applyRowHeights = default(EnumApplyRowHeights);

		// Apply Widths
		private EnumApplyColumnWidths _applyColumnWidths = default(EnumApplyColumnWidths);

		// Autofilter
		private bool _autoFilter = false;

		// OutlineMode
		private bool _outlineMode = false;

		// AutoGroup
		private bool _autoGroup = false;

		// ApplyBorder
		private bool _applyBorder = false;

		// ApplyDateTimeFormatting
		private bool _applyDateTimeFormatting = false;

		// Style Sharing Mode
		private StyleManagementTools.EnumShareStyles _styleSharingMode = default(StyleManagementTools.EnumShareStyles);

		// Style Sharing Name
		private string _styleSharingName;

		// Grid Autoformat
		private EnumGridAutoFormat _csvAutoFormat = default(EnumGridAutoFormat);

		// Grid Flatten
		private bool _csvFlatten = false;

		// CSV Grid Remove Extra Column
		private bool _csvRemoveExtraColumn = false;

		// EVRELOR Style Chart Format
		private bool _applyEVRELORChartFormats;

		// Default Display As Image
		private bool _chartAsImage = false;

		// ChartImage Type
		private EnumChartImageType _chartImageType = default(EnumChartImageType);

		// Chart Create 2D
		private bool _chartCreate2D = false;

		// Chart Additional Options
		protected bool _chartDisplayFootnoteInTitle = false;

		/// <summary>
		/// Copied from DisplaySettings.ChartShowDataTable by PopulateReportProperties and written
		/// back unchanged by SaveReportProperties. It is protected, so derived property classes can
		/// read it directly.
		/// </summary>
		protected bool _chartShowDataTable = false;

		/// <summary>
		/// Round-trips like the data table flag, from and to DisplaySettings.ChartShowLegendKey.
		/// </summary>
		protected bool _chartShowLegendKey = false;

		// PageSelection
		protected EnumPageByRefresh _pageSelection = default(EnumPageByRefresh);

		// Lock Persistence
		private bool _lockPersistence = false;

		// Rank
		private int _rank = 0;

		// Block Display Status
		private string _blockDisplayStatus;
		
		// Report Display Status
		private EnumDisplayStatus _reportDisplayStatus = default(EnumDisplayStatus);

		// PageHeaders
		private bool _pageHeadersOn = false;

		// Compact PageHeaders
		private bool _pageHeadersCompactOn = false;

		// ProjectSource
		private string _projectSource;

		// Project
		private string _project;

		// ProjectID
		private string _projectID;

		// Server
		private string _server;

		// LoginID
		private string _loginID;

		// Authentication Mode
		private MozartAddIn.EVRELORWebServices.EnumMWSAuthMode _authMode = default(MozartAddIn.EVRELORWebServices.EnumMWSAuthMode);

		// Flash Control Folder
		private string _flashControlPath;

		// Flash Image Data Folder
		private string _flashImagePath;

		// Flash Data Folder
		private string _flashDataPath;

		// Flash Control File Name
		private string _flashSWFFileName;

		// Flash DefinitionData File Name
		private string _flashDefinitionDataFileName;

		// Flash Data File Name
		private string _flashDataFileName;

		// Flash Definition File Name
		private string _flashDefinitionFileName;

		// Flash Assetmap File Name
		private string _flashAssetMapFileName;

		//Flash Localization File Name
		private string _flashLocalizationFileName;

		// Flash Date Localization File Name
		private string _flashDateLocalizationFileName;

		// Flash ExtraInfoFileName
		private string _flashExtraInfoFileName;

		//Visualization list
		private string _visualizationList;

		// FlashArgs String
		private string _flashVars;

		// Report ReportingElement
		private ReportingElement _reportingElement = null;


		// List of Visualizations
		internal static VisualizationProperties[] _ListofVisualizations = null;

		/// <summary>
		/// CheckValidSelection method.
		/// </summary>
		public void CheckValidSelection(PropertyValueChangedEventArgs e)
		{
			// If the presentation would not work for the report, then tell the user and set it back to the old value
			if(e.ChangedItem.Label == Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_PRESENT_AS"))
			{
				// By the time this runs, the grid has already stored the user's pick in _presentAs
				// through the PresentAs setter. The check therefore inspects the new value. If the
				// value is rejected, it is replaced with the presentation still held in the
				// element's display settings, which SaveReportProperties has not yet changed.
				if((_presentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH || _presentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT))
				{
					// _isCustomFlashAllowed comes from the report's or document's
					// IsCustomFlashEnabled during PopulateReportProperties. If nothing has set it,
					// it is false, and every custom flash pick is undone here.
					if(!_isCustomFlashAllowed)
					{
						// The error text is built from a localized resource key with the report
						// name as its argument, so ReportingElement must already be set when this
						// runs.
						Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_INVALID_PRESENT_AS_CUSTOM_FLASH", ReportingElement.Name));
						// The code returns to the element's stored value rather than a fixed
						// default, so the block keeps whatever presentation it had before the
						// edit.
						this._presentAs = ReportingElement.DisplaySettings.PresentAs;
					}
				}
				// Plain flash is checked against _isFlashModeAllowed. PopulateReportProperties
				// sets that flag only in its RSLocation branch, so for an ordinary report it keeps
				// its false default and a flash pick is undone, unless something has set
				// IsFlashModeAllowed.
				if((_presentAs == EnumPresentAs.PRESENTAS_FLASH || _presentAs == EnumPresentAs.PRESENTAS_FLASH_IMPLICIT))
				{
					if(!_isFlashModeAllowed)
					{
						// This message also names the report, which again needs ReportingElement.
						Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_INVALID_PRESENT_AS_FLASH", ReportingElement.Name));
						this._presentAs = ReportingElement.DisplaySettings.PresentAs;
					}
				}
				// Implicit presentations cannot be chosen freely; one is kept only when it equals
				// what the element already stores. Example: if the stored value is PRESENTAS_GRID
				// and the user selects PRESENTAS_CHART_IMPLICIT, the error is shown and the value
				// returns to PRESENTAS_GRID. Re-selecting an implicit value that is already stored
				// passes silently.
				if(_presentAs == EnumPresentAs.PRESENTAS_GRID_IMPLICIT
					|| _presentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT
					|| _presentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT
					|| _presentAs == EnumPresentAs.PRESENTAS_IMPLICIT)
				{
					if(_presentAs != ReportingElement.DisplaySettings.PresentAs)
					{
						// Unlike the two flash errors, this message takes no report-name argument.
						Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_INVALID_PRESENT_AS_OTHER_IMPLICIT"));
						this._presentAs = ReportingElement.DisplaySettings.PresentAs;
					}
				}
			}
			
		}


		#region Report Properties

		/// <summary>
		/// Name property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_NAME", Description = "MOZ_REPORT_PROPERTIES_REPORT_NAME_DESC", Category = "MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_REPORT_NAME_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(101)]
		public string ReportName
		{
			// Read-only in the grid. PopulateReportProperties fills it from the element's Name,
			// and SaveReportProperties never writes it back, so calling the setter changes only
			// this snapshot.
			get
			{
				return _reportName;				
			}
			set
			{
				_reportName = value;
			}
		}

		/// <summary>
		/// ReportID property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_REPORT_ID", Description = "MOZ_REPORT_PROPERTIES_REPORT_ID_DESC", Category = "MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_REPORT_ID_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(102)]
		public string ReportID
		{
			// Filled from the element's ObjectID. Like the other read-only report fields, it is
			// not saved back.
			get
			{
				return _reportID;
			}
			set
			{
				_reportID = value;
			}
		}

		/// <summary>
		/// ReportingElement property
		/// </summary>
		[Browsable(true)]
		internal ReportingElement ReportingElement
		{
			// Returns null until PopulateReportProperties stores the block's element.
			// CheckValidSelection and IsReportRSDocument rely on it being set.
			get
			{
				return _reportingElement;
			}
		}

		/// <summary>
		/// PageName property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_PAGE", Description = "MOZ_REPORT_PROPERTIES_PAGE_NAME_DESC", Category = "MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_PAGE_NAME_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(107)]
		public string PageName
		{
			// Filled from blockLocation.Page.Name(), a method call, not from a property of the
			// element.
			get
			{
				return _pageName;
			}
			set
			{
				_pageName = value;
			}
		}

		/// <summary>
		/// BlockID property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_BLOCK", Description = "MOZ_REPORT_PROPERTIES_BLOCK_ID_DESC", Category = "MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_BLOCK_ID_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(108)]
		public int BlockID
		{
			// Holds the block's PositionID, read when the properties are populated.
			get
			{
				return _blockID;
			}
			set
			{
				_blockID = value;
			}
		}

		/// <summary>
		/// ReportPath property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_REPORT_PATH", Description = "MOZ_REPORT_PROPERTIES_REPORT_PATH_DESC", Category = "MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_REPORT_PATH_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(103)]
		public string ReportPath
		{
			// Filled from ObjectInstance.Path of the element.
			get
			{
				return _reportPath;
			}
			set
			{
				_reportPath = value;
			}
		}

		/// <summary>
		/// Rows property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_ROWS", Description = "MOZ_REPORT_PROPERTIES_ROWS_DESC", Category = "MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_ROWS_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(111)]
		public int Rows
		{
			// Holds the row count of the block's presentation area
			// (DisplayPlacement.AreaOfPresentation). This differs from the fetch size that
			// BlockDisplayStatus is built from.
			get
			{
				return _row;
			}
			set
			{
				_row = value;
			}
		}

		/// <summary>
		/// Columns property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_COLUMNS", Description = "MOZ_REPORT_PROPERTIES_COLUMNS_DESC", Category = "MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_COLUMNS_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(110)]
		public int Columns
		{
			// Holds the column count of the same presentation area, not the fetched column count.
			get
			{
				return _column;
			}
			set
			{
				_column = value;
			}
		}

				/// <summary>
		/// Rank property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_RANK", Description = "MOZ_REPORT_PROPERTIES_RANK_DESC", Category = "MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_RANK_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[PropertyOrder(104)]
		public int Rank
		{
			// Unlike the read-only report fields, Rank is editable and SaveReportProperties writes
			// it to reportingElement.Rank.
			get
			{
				return _rank;
			}
			set
			{
				_rank = value;
			}
		}

		#endregion

		#region Display properties

		/// <summary>
		/// DisplayRows property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_DISPLAYROWS", Description = "MOZ_REPORT_PROPERTIES_DISPLAYROWS_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_DISPLAYROWS_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(310)]
		public int DisplayRows
		{
			// Starts at -1. Neither PopulateReportProperties nor SaveReportProperties touches it,
			// so it stays -1 unless a caller or derived class sets it.
			get
			{
				return _displayRows;
			}
			set
			{
				_displayRows = value;
			}
		}

		/// <summary>
		/// DisplayColumns property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_DISPLAYCOLUMNS", Description = "MOZ_REPORT_PROPERTIES_DISPLAYCOLUMNS_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_DISPLAYCOLUMNS_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(309)]
		public int DisplayColumns
		{
			// Also starts at -1 and is left alone by populate and save, the same as DisplayRows.
			get
			{
				return _displayColumns;
			}
			set
			{
				_displayColumns = value;
			}
		}

		/// <summary>
		/// PresentAs property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_PRESENT_AS", Description = "MOZ_REPORT_PROPERTIES_PRESENT_AS_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_PRESENT_AS_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(301)]
		public EnumPresentAs PresentAs
		{
			// DetermineReportClearRequired compares this value with the element's stored
			// presentation to decide whether the layout changed.
			get
			{
				return _presentAs;
			}
			// There is no validation here. The grid writes through this setter, and
			// CheckValidSelection or SaveReportProperties corrects disallowed values afterwards.
			set
			{
				_presentAs = value;
			}
		}

		/// <summary>
		/// IsFormatted property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_FORMATTED", Description = "MOZ_REPORT_PROPERTIES_FORMATTED_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_FORMATTED_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(302)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool IsFormatted
		{
			// Loaded from DisplaySettings.ApplyEVRELORFormats. SaveReportProperties may force it
			// to false for chart presentations shown as an image.
			get
			{
				return _formatted;
			}
			set
			{
				_formatted = value;
			}
		}

		/// <summary>
		/// LastUpdated property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_LAST_UPDATE", Description = "MOZ_REPORT_PROPERTIES_LAST_UPDATE_DESC", Category = "MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_LAST_UPDATE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(113)]
		public string LastUpdated
		{
			// Defaults to an empty string rather than null. It is filled from the element's
			// LastUpdateTime and is not saved back.
			get
			{
				return _lastUpdated;
			}
			set
			{
				_lastUpdated = value;
			}
		}

		/// <summary>
		/// ApplyOutlineWebstyle property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_WEB_OUTLINE_STYLE", Description = "MOZ_REPORT_PROPERTIES_WEB_OUTLINE_STYLE_DESC2", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_WEB_OUTLINE_STYLE_DESC2")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(320)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool ApplyOutlineWebstyle
		{
			// Maps to DisplaySettings.GridOutlineWebstyle in both populate and save.
			get
			{
				return _applyOutlineWebstyle;
			}
			set
			{
				_applyOutlineWebstyle = value;
			}
		}

		/// <summary>
		/// Editable flag with no summary. It is copied from DisplaySettings.TrimWhitespace on
		/// populate and written back to the same setting on save.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_TRIM_WHITESPACE", Description = "MOZ_REPORT_PROPERTIES_TRIM_WHITESPACE_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_TRIM_WHITESPACE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(317)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool TrimWhitespace
		{
			get
			{
				return _trimWhitespace;
			}
			set
			{
				_trimWhitespace = value;
			}
		}

		/// <summary>
		/// PageSelection property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_PAGE_SELECTION", Description = "MOZ_REPORT_PROPERTIES_PAGE_SELECTION_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_PAGE_SELECTION_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(313)]
		[TypeConverter("BelraBex.PageSelectionRefreshEnumConverter")]
		public EnumPageByRefresh PageSelection
		{
			// Loaded from, and saved to, DisplaySettings.PageSelection. Its converter handles how
			// the enum is shown in the grid.
			get
			{
				return _pageSelection;
			}
			set
			{
				_pageSelection = value;
			}
		}

		/// <summary>
		/// ShowDataOnly property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_SHOWDATA_ONLY", Description = "MOZ_REPORT_PROPERTIES_SHOWDATA_ONLY_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_SHOWDATA_ONLY_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(319)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool ShowDataOnly
		{
			// Its backing field maps to DisplaySettings.GridOnly_ShowDataOnly.
			get
			{
				return _showDataOnlyForGrids;
			}
			set
			{
				_showDataOnlyForGrids = value;
			}
		}

		/// <summary>
		/// ShowAttributeForms property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_SHOW_ATTR_FORMS", Description = "MOZ_REPORT_PROPERTIES_SHOW_ATTR_FORMS_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_SHOW_ATTR_FORMS_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(314)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool ShowAttributeForms
		{
			// Maps to DisplaySettings.GridShowForms. A change here makes
			// DetermineReportClearRequired return true.
			get
			{
				return _showAttributeForms;
			}
			set
			{
				_showAttributeForms = value;
			}
		}

		/// <summary>
		/// ShowHeaderDescriptions property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_SHOW_HEADER_DESCS", Description = "MOZ_REPORT_PROPERTIES_SHOW_HEADER_DESCS_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_SHOW_HEADER_DESCS_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(315)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool ShowHeaderDescriptions
		{
			// Maps to DisplaySettings.GridShowHeaderDescriptions in both directions.
			get
			{
				return _showHeaderDescriptions;
			}
			set
			{
				_showHeaderDescriptions = value;
			}
		}

		/// <summary>
		/// ApplyColumnWidths property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_APPLY_COLUMN_WIDTHS", Description = "MOZ_REPORT_PROPERTIES_APPLY_COLUMN_WIDTHS_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_APPLY_COLUMN_WIDTHS_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(308)]
		[TypeConverter("BelraBex.ApplyColumnWidthsEnumConverter")]
		public EnumApplyColumnWidths ApplyColumnWidths
		{
			// The enum value is stored as is to DisplaySettings.ApplyColumnWidths.
			get
			{
				return _applyColumnWidths;
			}
			set
			{
				_applyColumnWidths = value;
			}
		}

		/// <summary>
		/// ApplyRowHeights property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_APPLY_ROW_HEIGHTS", Description = "MOZ_REPORT_PROPERTIES_APPLY_ROW_HEIGHTS_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_APPLY_ROW_HEIGHTS_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(308)]
		[TypeConverter("BelraBex.ApplyRowHeightsEnumConverter")]
		public EnumApplyRowHeights ApplyRowHeights
		{
			// The enum value is stored as is to DisplaySettings.ApplyRowHeights.
			get
			{
				return _applyRowHeights;
			}
			set
			{
				_applyRowHeights = value;
			}
		}

		/// <summary>
		/// AutoFitColumns property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_AUTO_FIT_COLUMN", Description = "MOZ_REPORT_PROPERTIES_AUTO_FIT_COLUMNS_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_AUTO_FIT_COLUMNS_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(306)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool AutoFitColumns
		{
			// Maps to DisplaySettings.GridAutoFitColumns. Changing it does not, by itself, make
			// DetermineReportClearRequired ask for a clear.
			get
			{
				return _autoFitColumns;
			}
			set
			{
				_autoFitColumns = value;
			}
		}

		/// <summary>
		/// AutoFitRows property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_AUTO_FIT_ROW", Description = "MOZ_REPORT_PROPERTIES_AUTO_FIT_ROWS_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_AUTO_FIT_ROWS_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(307)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool AutoFitRows
		{
			// Maps to DisplaySettings.GridAutoFitRows.
			get
			{
				return _autoFitRows;
			}
			set
			{
				_autoFitRows = value;
			}
		}

		/// <summary>
		/// AutoFilter property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_AUTO_FILTER", Description = "MOZ_REPORT_PROPERTIES_AUTO_FILTER_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_AUTO_FILTER_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(305)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool AutoFilter
		{
			// Round-trips through DisplaySettings.AutoFilter.
			get
			{
				return _autoFilter;
			}
			set
			{
				_autoFilter = value;
			}
		}

		/// <summary>
		/// OutlineMode property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_OUTLINE_MODE", Description = "MOZ_REPORT_PROPERTIES_OUTLINE_MODE_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_OUTLINE_MODE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(320)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool OutlineMode
		{
			// SaveReportProperties may clear this flag, or switch an outline-mode presentation to
			// grid, depending on how it and PresentAs changed.
			get
			{
				return _outlineMode;
			}
			set
			{
				_outlineMode = value;
			}
		}

		/// <summary>
		/// AutoGroup property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_AUTO_GROUP", Description = "MOZ_REPORT_PROPERTIES_AUTO_GROUP_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_AUTO_GROUP_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(319)]
		[TypeConverter("BelraBex.BoolConverter")]

		public bool AutoGroup
		{
			// Round-trips through DisplaySettings.AutoGroup.
			get
			{
				return _autoGroup;
			}
			set
			{
				_autoGroup = value;
			}
		}
        
		/// <summary>
		/// ApplyBorder property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_APPLY_BORDER", Description = "MOZ_REPORT_PROPERTIES_APPLY_BORDER_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_APPLY_BORDER_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(304)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool ApplyBorder
		{
			// Round-trips through DisplaySettings.ApplyBorder.
			get
			{
				return _applyBorder;
			}
			set
			{
				_applyBorder = value;
			}
		}

		/// <summary>
		/// Editable flag with no summary, copied from and saved to
		/// DisplaySettings.ApplyDateTimeFormatting.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_APPLY_DATE_TIME_FORMATTING", Description = "MOZ_REPORT_PROPERTIES_APPLY_DATE_TIME_FORMATTING_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_APPLY_DATE_TIME_FORMATTING_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(305)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool ApplyDateTimeFormatting
		{
			get
			{
				return _applyDateTimeFormatting;
			}
			set
			{
				_applyDateTimeFormatting = value;
			}
		}

		/// <summary>
		/// StyleSharingMode property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_STYLE_SHARING_MODE", Description = "MOZ_REPORT_PROPERTIES_STYLE_SHARING_MODE_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_STYLE_SHARING_MODE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(316)]
		[TypeConverter("BelraBex.StyleSharingEnumConverter")]
		public StyleManagementTools.EnumShareStyles StyleSharingMode
		{
			// Saved together with StyleSharingName, so the mode and name are written as a pair.
			get
			{
				return _styleSharingMode;
			}
			set
			{
				_styleSharingMode = value;
			}
		}

		/// <summary>
		/// StyleSharingName property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_STYLE_SHARING_NAME", Description = "MOZ_REPORT_PROPERTIES_STYLE_SHARING_NAME_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_STYLE_SHARING_NAME_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(317)]
		public string StyleSharingName
		{
			// Holds whatever name the display settings carried at populate time, and is written
			// back unchanged unless edited.
			get
			{
				return _styleSharingName;
			}
			set
			{
				_styleSharingName = value;
			}
		}

		/// <summary>
		/// CSVAutoFormat property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_GRID_AUTOFORMAT", Description = "MOZ_REPORT_INFO_COL_GRID_AUTOFORMAT_DESC", Category = "MOZ_REPORT_PROPERTIES_QUICK_GRID_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_INFO_COL_GRID_AUTOFORMAT_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_QUICK_GRID_CATEGORY")]
		[PropertyOrder(501)]
		[TypeConverter("BelraBex.GridAutoFormatEnumConverter")]
		public EnumGridAutoFormat CSVAutoFormat
		{
			// Maps to DisplaySettings.GridAutoFormat, although it is shown in the quick grid
			// category.
			get
			{
				return _csvAutoFormat;
			}
			set
			{
				_csvAutoFormat = value;
			}
		}

		/// <summary>
		/// CSVFlatten property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_GRID_FLATTEN", Description = "MOZ_REPORT_INFO_COL_GRID_FLATTEN_DESC", Category = "MOZ_REPORT_PROPERTIES_QUICK_GRID_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_INFO_COL_GRID_FLATTEN_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_QUICK_GRID_CATEGORY")]
		[PropertyOrder(502)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool CSVFlatten
		{
			// Maps to DisplaySettings.FlattenQuickGrid.
			get
			{
				return _csvFlatten;
			}
			set
			{
				_csvFlatten = value;
			}
		}

		/// <summary>
		/// CSVRemoveExtraColumn property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_QUICK_GRID_REMOVE_EXTRA_COLUMN", Description = "MOZ_REPORT_INFO_COL_QUICK_GRID_REMOVE_EXTRA_COLUMN_DESC", Category = "MOZ_REPORT_PROPERTIES_QUICK_GRID_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_INFO_COL_QUICK_GRID_REMOVE_EXTRA_COLUMN_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_QUICK_GRID_CATEGORY")]
		[PropertyOrder(503)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool CSVRemoveExtraColumn
		{
			// Maps to DisplaySettings.RemoveExtraColumnQuickGrid.
			get
			{
				return _csvRemoveExtraColumn;
			}
			set
			{
				_csvRemoveExtraColumn = value;
			}
		}

		/// <summary>
		/// LockPersistence property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_LOCK", Description = "MOZ_REPORT_PROPERTIES_LOCK_DESC", Category = "MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_LOCK_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[PropertyOrder(114)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool LockPersistence
		{
			// Round-trips through DisplaySettings.LockPersistence.
			get
			{
				return _lockPersistence;
			}
			set
			{
				_lockPersistence = value;
			}
        }

		/// <summary>
		/// IsFlashModeAllowed property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_FLASH_ALLOWED", Description = "MOZ_REPORT_PROPERTIES_FLASH_ALLOWED_DESC", Category = "MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_FLASH_ALLOWED_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(105)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool IsFlashModeAllowed
		{
			// Read-only in the grid. It is loaded only for RSLocation elements, from the
			// document's IsFlashEnabled, and is used as the permission for flash presentations.
			get
			{
				return _isFlashModeAllowed;
			}
			set
			{
				_isFlashModeAllowed = value;
			}
		}

		/// <summary>
		/// IsCustomFlashAllowed property
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_CUSTOM_FLASH_ALLOWED", Description = "MOZ_REPORT_PROPERTIES_CUSTOM_FLASH_ALLOWED_DESC", Category = "MOZ_REPORT_PROPERTIES_VISUALIZATION_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_CUSTOM_FLASH_ALLOWED_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_VISUALIZATION_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(701)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool IsCustomFlashAllowed
		{
			// Loaded from the report's or document's IsCustomFlashEnabled. It gates custom flash
			// presentations, the visualization list request and the visualization save.
			get
			{
				return _isCustomFlashAllowed;
			}
			set
			{
				_isCustomFlashAllowed = value;
			}
		}

		/// <summary>
		/// SelectedVisualization property
		/// </summary>
		[Browsable(true)]
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_SELECTED_VISUALIZATION", Description = "MOZ_REPORT_PROPERTIES_SELECTED_VISUALIZATION_DESC", Category = "MOZ_REPORT_PROPERTIES_VISUALIZATION_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_SELECTED_VISUALIZATION_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_VISUALIZATION_CATEGORY")]
		[PropertyOrder(702)]
		[TypeConverter(typeof(VisualizationConverter))]
		public VisualizationProperties SelectedVisualization
		{
			// PopulateReportProperties creates a fresh instance holding the current display and
			// style names. SaveReportProperties reads its DisplayName when custom flash is
			// allowed, so it must hold an object then.
			get
			{
				return _selectedVisualization;
			}
			set
			{
				_selectedVisualization = value;
			}
		}

		/// <summary>
		/// RSDocumentLayoutRefreshSelection property.
		/// </summary>
		[Browsable(true)]
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_RSLAYOUT_REFRESH", Description = "MOZ_REPORT_PROPERTIES_RSLAYOUT_REFRESH_DESC", Category = "MOZ_REPORT_PROPERTIES_RSDOCUMENT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_RSLAYOUT_REFRESH_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_RSDOCUMENT_CATEGORY")]
		[PropertyOrder(1002)]
		[TypeConverter("BelraBex.RSLayoutRefreshEnumConverter")]
		public EnumRSLayoutRefreshOptions RSDocumentLayoutRefreshSelection
		{
			// RS document only: loaded from and saved to
			// rsLocation.DisplaySettings.RSLayoutRefresh.
			get
			{
				return _rsDocumentLayoutRefreshSelection;
			}
			set
			{
				_rsDocumentLayoutRefreshSelection = value;
			}
		}

		/// <summary>
		/// RSDocumentGroupByRefreshSelection property.
		/// </summary>
		[Browsable(true)]
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_RSGROUPBY_REFRESH", Description = "MOZ_REPORT_PROPERTIES_RSGROUPBY_REFRESH_DESC", Category = "MOZ_REPORT_PROPERTIES_RSDOCUMENT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_RSGROUPBY_REFRESH_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_RSDOCUMENT_CATEGORY")]
		[PropertyOrder(1003)]
		[TypeConverter("BelraBex.RSRefreshGroupByEnumConverter")]
		public EnumRSRefreshGroupBy RSDocumentGroupByRefreshSelection
		{
			// RS document only: maps to RSRefreshGroupBy in both populate and save.
			get
			{
				return _rsDocumentGroupByRefreshSelection;
			}
			set
			{
				_rsDocumentGroupByRefreshSelection = value;
			}
		}

		/// <summary>
		/// RSDocumentChartDisplay property.
		/// </summary>
		[Browsable(true)]
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_RSCHART_DISPLAY", Description = "MOZ_REPORT_PROPERTIES_RSCHART_DISPLAY_DESC", Category = "MOZ_REPORT_PROPERTIES_RSDOCUMENT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_RSCHART_DISPLAY_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_RSDOCUMENT_CATEGORY")]
		[PropertyOrder(1004)]
		[TypeConverter("BelraBex.RSChartDisplayEnumConverter")]
		public EnumRSChartDisplay RSDocumentChartDisplay
		{
			// RS document only: maps to RSChartDisplay in both populate and save.
			get
			{
				return _rsDocumentChartDisplaySelection;
			}
			set
			{
				_rsDocumentChartDisplaySelection = value;
			}
		}

		/// <summary>
		/// Undocumented flag that is loaded and saved only when the element is an RSLocation. For
		/// other elements it keeps false.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_RS_USE_OOXML", Description = "MOZ_REPORT_PROPERTIES_RS_USE_OOXML_DESC", Category = "MOZ_REPORT_PROPERTIES_RSDOCUMENT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_RS_USE_OOXML_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DOCUMENT_CATEGORY")]
		[PropertyOrder(1005)]
		public bool RSUseOOXML
		{
			// Plain pass-through to the field, with no conversion.
			get { return _rsUseOOXML; }
			set { _rsUseOOXML = value; }
		}

		/// <summary>
		/// GridReportHeaderOption property.
		/// </summary>
		[Browsable(true)]
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_GRIDHEADER_OPTION", Description = "MOZ_REPORT_PROPERTIES_GRIDHEADER_OPTION_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_GRIDHEADER_OPTION_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(401)]
		[TypeConverter("BelraBex.GridHeaderEnumConverter")]
		public GridLayoutOptions.EnumGridReportHeaderOptions GridReportHeaderOption
		{
			// Read from, and written to, DisplaySettings.GridLayoutDefinition.EnumOption, so
			// GridLayoutDefinition must exist on the element's settings.
			get
			{
				return _gridReportHeaderOption;
			}
			set
			{
				_gridReportHeaderOption = value;
			}
		}

		/// <summary>
		/// TalriVoChartFormat property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_CHART_APPLY_FORMATS", Description = "MOZ_REPORT_PROPERTIES_CHART_FORMAT_DESC", Category = "MOZ_REPORT_PROPERTIES_CHART_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_CHART_FORMAT_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_CHART_CATEGORY")]
		[PropertyOrder(402)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool ApplyEVRELORChartFormats
		{
			// Round-trips through DisplaySettings.ApplyEVRELORChartFormats.
			get
			{
				return _applyEVRELORChartFormats;
			}
			set
			{
				_applyEVRELORChartFormats = value;
			}
		}

		/// <summary>
		/// ChartAsImage property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_CHART_DISPLAY_AS_IMAGE", Description = "MOZ_REPORT_PROPERTIES_CHART_DISPLAY_AS_IMAGE_DESC", Category = "MOZ_REPORT_PROPERTIES_CHART_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_CHART_DISPLAY_AS_IMAGE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_CHART_CATEGORY")]
		[PropertyOrder(403)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool ChartAsImage
		{
			// One of the four values that DetermineReportClearRequired compares. For chart
			// presentations it also turns off formatting when saved.
			get
			{
				return _chartAsImage;
			}
			set
			{
				_chartAsImage = value;
			}
		}

		/// <summary>
		/// ChartCreate2D property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_CHART_CREATE_2D", Description = "MOZ_REPORT_PROPERTIES_CHART_CREATE_2D_DESC", Category = "MOZ_REPORT_PROPERTIES_CHART_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_CHART_CREATE_2D_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_CHART_CATEGORY")]
		[PropertyOrder(408)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool ChartCreate2D
		{
			// Also compared by DetermineReportClearRequired, so toggling it asks for the report to
			// be cleared.
			get
			{
				return _chartCreate2D;
			}
			set
			{
				_chartCreate2D = value;
			}
		}

		/// <summary>
		/// ChartDisplayFootnoteInTitle property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_CHART_DISPLAY_FOOTNOTE", Description = "MOZ_REPORT_PROPERTIES_CHART_DISPLAY_FOOTNOTE_DESC", Category = "MOZ_REPORT_PROPERTIES_CHART_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_CHART_DISPLAY_FOOTNOTE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_CHART_CATEGORY")]
		[PropertyOrder(405)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool ChartDisplayFootnoteInTitle
		{
			// Round-trips through DisplaySettings.ChartDisplayFootnoteInTitle.
			get
			{
				return _chartDisplayFootnoteInTitle;
			}
			set
			{
				_chartDisplayFootnoteInTitle = value;
			}
		}

		/// <summary>
		/// ChartShowDataTable property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_CHART_SHOW_DATA_TABLE", Description = "MOZ_REPORT_PROPERTIES_CHART_SHOW_DATA_TABLE_DESC", Category = "MOZ_REPORT_PROPERTIES_CHART_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_CHART_SHOW_DATA_TABLE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_CHART_CATEGORY")]
		[PropertyOrder(406)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool ChartShowDataTable
		{
			get
			{
				return _chartShowDataTable;
			}
			set
			{
				_chartShowDataTable = value;
			}
		}

		/// <summary>
		/// ChartShowLegendKey property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_CHART_SHOW_LEGEND_KEY", Description = "MOZ_REPORT_PROPERTIES_CHART_SHOW_LEGEND_KEY_DESC", Category = "MOZ_REPORT_PROPERTIES_CHART_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_CHART_SHOW_LEGEND_KEY_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_CHART_CATEGORY")]
		[PropertyOrder(407)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool ChartShowLegendKey
		{
			get
			{
				return _chartShowLegendKey;
			}
			set
			{
				_chartShowLegendKey = value;
			}
		}

		/// <summary>
		/// PageHeadersOn property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_PAGE_HEADERS_ON", Description = "MOZ_REPORT_PROPERTIES_PAGE_HEADERS_ON_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_PAGE_HEADERS_ON_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(311)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool PageHeadersOn
		{
			// Round-trips through DisplaySettings.PageHeadersOn.
			get
			{
				return _pageHeadersOn;
			}
			set
			{
				_pageHeadersOn = value;
			}
		}

		/// <summary>
		/// PageHeadersCompactOn property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COMPACT_PAGE_HEADERS_ON", Description = "MOZ_REPORT_PROPERTIES_COMPACT_PAGE_HEADERS_ON_DESC", Category = "MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_COMPACT_PAGE_HEADERS_ON_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY")]
		[PropertyOrder(312)]
		[TypeConverter("BelraBex.BoolConverter")]
		public bool PageHeadersCompactOn
		{
			// Saved separately from PageHeadersOn, with no check tying the two flags together.
			get
			{
				return _pageHeadersCompactOn;
			}
			set
			{
				_pageHeadersCompactOn = value;
			}
		}

		/// <summary>
		/// Read-only text built by PopulateReportProperties from the block's start position, fetch
		/// size and page totals. It stays null if no block was present.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_BLOCK_DISPLAY_STATUS", Description = "MOZ_REPORT_PROPERTIES_BLOCK_DISPLAY_STATUS_DESC", Category = "MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_BLOCK_DISPLAY_STATUS_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(109)]
		public string BlockDisplayStatus
		{
			get
			{
				return _blockDisplayStatus;
			}
			set
			{
				_blockDisplayStatus = value;
			}
		}

		/// <summary>
		/// Read-only status loaded from the element's DisplayStatus and not saved back.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_DISPLAY_STATUS", Description = "MOZ_REPORT_PROPERTIES_REPORT_DISPLAY_STATUS_DESC", Category = "MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_REPORT_DISPLAY_STATUS_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_REPORT_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(112)]
		public EnumDisplayStatus ReportDisplayStatus
		{
			get
			{
				return _reportDisplayStatus;
			}
			set
			{
				_reportDisplayStatus = value;
			}
		}

		#endregion

		#region Connection Group

		/// <summary>
		/// ProjectSource property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_PROJECT_SOURCE", Description = "MOZ_REPORT_PROPERTIES_PROJECT_SOURCE_DESC", Category = "MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_PROJECT_SOURCE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
		[PropertyOrder(202)]
		public string ProjectSource
		{
			// Connection values edited here are written straight into the element's
			// ObjectInstance.Project and its ProjectSource by SaveReportProperties.
			get
			{
				return _projectSource;
			}
			set
			{
				_projectSource = value;
			}
		}

		/// <summary>
		/// Project property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_PROJECT", Description = "MOZ_REPORT_PROPERTIES_PROJECT_DESC", Category = "MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_PROJECT_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
		[PropertyOrder(203)]
		public string Project
		{
			// Saved to ObjectInstance.Project.ProjectName.
			get
			{
				return _project;
			}
			set
			{
				_project = value;
			}
		}

		/// <summary>
		/// ProjectID property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_PROJECT_ID", Description = "MOZ_REPORT_PROPERTIES_PROJECT_ID_DESC", Category = "MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_PROJECT_ID_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
		[PropertyOrder(204)]
		public string ProjectID
		{
			// Saved to ObjectInstance.Project.ProjectID.
			get
			{
				return _projectID;
			}
			set
			{
				_projectID = value;
			}
		}

		/// <summary>
		/// Server property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_SERVER", Description = "MOZ_REPORT_PROPERTIES_SERVER_DESC", Category = "MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_SERVER_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
		[PropertyOrder(201)]
		public string Server
		{
			// Saved to ProjectSource.ServerName.
			get
			{
				return _server;
			}
			set
			{
				_server = value;
			}
		}

		/// <summary>
		/// LoginID property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_LOGIN_ID", Description = "MOZ_REPORT_PROPERTIES_LOGIN_ID_DESC", Category = "MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_LOGIN_ID_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
		[PropertyOrder(205)]
		public string LoginID
		{
			// Empty when the configuration does not persist login IDs. In that case
			// SaveReportProperties does not write it back.
			get
			{
				return _loginID;
			}
			set
			{
				_loginID = value;
			}
		}

		/// <summary>
		/// AuthMode property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_AUTH_MODE", Description = "MOZ_REPORT_PROPERTIES_AUTH_MODE_DESC", Category = "MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_AUTH_MODE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
		[PropertyOrder(206)]
		[TypeConverter("BelraBex.AuthModeEnumConverter")]
		public MozartAddIn.EVRELORWebServices.EnumMWSAuthMode AuthMode
		{
			// Saved to ProjectSource.AuthenticationMode whatever the PersistLoginID setting is.
			get
			{
				return _authMode;
			}
			set
			{
				_authMode = value;
			}
		}

		#endregion

		#region Flash Group

		/// <summary>
		/// FlashControlPath property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_FLASH_CONTROL_PATH", Description = "MOZ_REPORT_PROPERTIES_FLASH_CONTROL_PATH_DESC", Category = "MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_FLASH_CONTROL_PATH_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[PropertyOrder(603)]
		public string FlashControlPath
		{
			// The folder that SaveReportProperties combines with the SWF file name and both
			// localization file names.
			get
			{
				return _flashControlPath;
			}
			set
			{
				_flashControlPath = value;
			}
		}

		/// <summary>
		/// FlashImagePath property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_FLASH_IMAGE_PATH", Description = "MOZ_REPORT_PROPERTIES_FLASH_IMAGE_PATH_DESC", Category = "MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_FLASH_IMAGE_PATH_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[PropertyOrder(605)]
		public string FlashImagePath
		{
			// Saved back to the flash information, but not used when the flash variable string is
			// built.
			get
			{
				return _flashImagePath;
			}
			set
			{
				_flashImagePath = value;
			}
		}

		/// <summary>
		/// FlashDataPath property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_FLASH_DATA_PATH", Description = "MOZ_REPORT_PROPERTIES_FLASH_DATA_PATH_DESC", Category = "MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_FLASH_DATA_PATH_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[PropertyOrder(604)]
		public string FlashDataPath
		{
			// The folder that SaveReportProperties combines with the data, definition data, report
			// definition, asset map and extra info file names.
			get
			{
				return _flashDataPath;
			}
			set
			{
				_flashDataPath = value;
			}
		}

		/// <summary>
		/// FlashSWFFileName property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_FLASH_SWF_FILENAME", Description = "MOZ_REPORT_PROPERTIES_FLASH_SWF_FILENAME_DESC", Category = "MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_FLASH_SWF_FILENAME_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[PropertyOrder(606)]
		public string FlashSWFFileName
		{
			// Combined with FlashControlPath to form the control path passed to the flash variable
			// string.
			get
			{
				return _flashSWFFileName;
			}
			set
			{
				_flashSWFFileName = value;
			}
		}

		/// <summary>
		/// Flash Vars property.
		/// </summary>
		[Browsable(false)]
		public string FlashVars
		{
			// Holds the FlashVars value copied at populate time. SaveReportProperties writes the
			// new string into the flash information, not into this field, so the getter shows the
			// old value until the properties are populated again.
			get { return _flashVars; }
		}

		/// <summary>
		/// FlashDefintionDataFileName property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_FLASH_DEFN_DATA_FILENAME", Description = "MOZ_REPORT_PROPERTIES_FLASH_DEFN_DATA_FILENAME_DESC", Category = "MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_FLASH_DEFN_DATA_FILENAME_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(613)]
		public string FlashDefintionDataFileName
		{
			// Read-only in the grid. It is filled from the flash information and used under
			// FlashDataPath.
			get
			{
				return _flashDefinitionDataFileName;
			}
			set
			{
				_flashDefinitionDataFileName = value;
			}
		}

		/// <summary>
		/// FlashDataFileName property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_FLASH_DATA_FILENAME", Description = "MOZ_REPORT_PROPERTIES_FLASH_DATA_FILENAME_DESC", Category = "MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_FLASH_DATA_FILENAME_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(610)]
		public string FlashDataFileName
		{
			// Used by both the custom flash and the plain flash variable strings.
			get
			{
				return _flashDataFileName;
			}
			set
			{
				_flashDataFileName = value;
			}
		}

		/// <summary>
		/// FlashDefinitionFileName property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_FLASH_DEFN_FILENAME", Description = "MOZ_REPORT_PROPERTIES_FLASH_DEFN_FILENAME_DESC", Category = "MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_FLASH_DEFN_FILENAME_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(612)]
		public string FlashDefinitionFileName
		{
			// Filled from the flash information's FlashReportDefinitionFileName.
			get
			{
				return _flashDefinitionFileName;
			}
			set
			{
				_flashDefinitionFileName = value;
			}
		}

		/// <summary>
		/// FlashAssetMapFileName property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_FLASH_ASSET_MAP_FILENAME", Description = "MOZ_REPORT_PROPERTIES_FLASH_ASSET_MAP_FILENAME_DESC", Category = "MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_FLASH_ASSET_MAP_FILENAME_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(609)]
		public string FlashAssetMapFileName
		{
			// Combined with FlashDataPath when building plain flash variables.
			get
			{
				return _flashAssetMapFileName;
			}
			set
			{
				_flashAssetMapFileName = value;
			}
		}

		/// <summary>
		/// FlashLocalizationFileName property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_FLASH_LOCALIZATION_FILENAME", Description = "MOZ_REPORT_PROPERTIES_FLASH_LOCALIZATION_FILENAME_DESC", Category = "MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_FLASH_LOCALIZATION_FILENAME_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[ReadOnly(false)]
		[PropertyOrder(608)]
		public string FlashLocalizationFileName
		{
			// Editable, unlike the other file names, and combined with FlashControlPath rather
			// than the data folder.
			get
			{
				return _flashLocalizationFileName;
			}
			set
			{
				_flashLocalizationFileName = value;
			}
		}

		/// <summary>
		/// FlashDateLocalizationFileName property.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_FLASH_DATE_LOCALIZATION_FILENAME", Description = "MOZ_REPORT_PROPERTIES_FLASH_DATE_LOCALIZATION_FILENAME_DESC", Category = "MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_FLASH_DATE_LOCALIZATION_FILENAME_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[ReadOnly(false)]
		[PropertyOrder(607)]
		public string FlashDateLocalizationFileName
		{
			// Editable and also resolved under FlashControlPath.
			get
			{
				return _flashDateLocalizationFileName;
			}
			set
			{
				_flashDateLocalizationFileName = value;
			}
		}

		/// <summary>
		/// FlashExtraInfoFileName property
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_FLASH_EXTRA_INFO_FILENAME", Description = "MOZ_REPORT_PROPERTIES_FLASH_EXTRA_INFO_FILENAME_DESC", Category = "MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_FLASH_EXTRA_INFO_FILENAME_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_FLASH_CATEGORY")]
		[ReadOnly(true)]
		[PropertyOrder(611)]
		public string FlashExtraInfoFileName
		{
			// Resolved under FlashDataPath and passed as the last argument of the flash variable
			// string.
			get
			{
				return _flashExtraInfoFileName;
			}
			set
			{
				_flashExtraInfoFileName = value;
			}
		}

		#endregion

		#region Public / Internal Methods

		/// <summary>
		/// PopulateReportProperties method.
		/// </summary>
		/// <param name="blockLocation"></param>
		internal virtual void PopulateReportProperties(OfficeAdapters.BlockLocation blockLocation)
		{
			// The element is stored first because every following read, and the later calls that
			// use ReportingElement or _reportingElement, go through it.
			_reportingElement = blockLocation.ReportElement;
			_reportName = _reportingElement.Name;
			_reportID = _reportingElement.ObjectID;
			_rank = _reportingElement.Rank;
			_pageName = blockLocation.Page.Name();
			_blockID = blockLocation.Block.PositionID;
			_reportPath = _reportingElement.ObjectInstance.Path;
			// This snapshot is what the grid edits. CheckValidSelection and SaveReportProperties
			// compare against the element's own value, not this field.
			_presentAs = _reportingElement.DisplaySettings.PresentAs;
			_formatted = _reportingElement.DisplaySettings.ApplyEVRELORFormats;
			_lastUpdated = _reportingElement.LastUpdateTime;
			// These lookups walk ObjectInstance.Project and its ProjectSource.
			// SaveReportProperties writes the same chain back.
			_projectSource = _reportingElement.ObjectInstance.Project.ProjectSource.ProjectSourceName;
			_project = _reportingElement.ObjectInstance.Project.ProjectName;
			_projectID = _reportingElement.ObjectInstance.Project.ProjectID;
			_server = _reportingElement.ObjectInstance.Project.ProjectSource.ServerName;
			_pageSelection = _reportingElement.DisplaySettings.PageSelection;

			// When login IDs are not persisted, the grid shows an empty ID. SaveReportProperties
			// then skips LoginID, so the blank never overwrites the element's value.
			if(Kernel.ConfigOptions.PersistLoginID)
				_loginID = _reportingElement.ObjectInstance.Project.ProjectSource.LoginID;
			else
				_loginID = string.Empty;

			_authMode = _reportingElement.ObjectInstance.Project.ProjectSource.AuthenticationMode;
			_applyEVRELORChartFormats = _reportingElement.DisplaySettings.ApplyEVRELORChartFormats;

			// _chartImageType has no grid property. It is loaded here and saved unchanged, so it
			// round-trips without being edited.
			_chartAsImage = _reportingElement.DisplaySettings.ChartAsImage;
			_chartImageType = _reportingElement.DisplaySettings.ChartImageType;
			_chartCreate2D = _reportingElement.DisplaySettings.ChartCreate2D;
			_chartDisplayFootnoteInTitle = _reportingElement.DisplaySettings.ChartDisplayFootnoteInTitle;
			_chartShowDataTable = _reportingElement.DisplaySettings.ChartShowDataTable;
			_chartShowLegendKey = _reportingElement.DisplaySettings.ChartShowLegendKey;
			// Several grid names differ from the setting names: ShowAttributeForms maps to
			// GridShowForms, ApplyOutlineWebstyle to GridOutlineWebstyle, and ShowDataOnly to
			// GridOnly_ShowDataOnly.
			_showAttributeForms = _reportingElement.DisplaySettings.GridShowForms;
			_applyOutlineWebstyle = _reportingElement.DisplaySettings.GridOutlineWebstyle;
			_trimWhitespace = _reportingElement.DisplaySettings.TrimWhitespace;
			_showDataOnlyForGrids = _reportingElement.DisplaySettings.GridOnly_ShowDataOnly;
			_showHeaderDescriptions = _reportingElement.DisplaySettings.GridShowHeaderDescriptions;
			_autoFitColumns = _reportingElement.DisplaySettings.GridAutoFitColumns;
			_autoFitRows = _reportingElement.DisplaySettings.GridAutoFitRows;
			_applyRowHeights = _reportingElement.DisplaySettings.ApplyRowHeights;
			_applyColumnWidths = _reportingElement.DisplaySettings.ApplyColumnWidths;
			_lockPersistence = _reportingElement.DisplaySettings.LockPersistence;
			_autoFilter = _reportingElement.DisplaySettings.AutoFilter;
			_applyBorder = _reportingElement.DisplaySettings.ApplyBorder;
			_applyDateTimeFormatting = _reportingElement.DisplaySettings.ApplyDateTimeFormatting;
			_styleSharingMode = _reportingElement.DisplaySettings.StyleSharingMode;
			_styleSharingName = _reportingElement.DisplaySettings.StyleSharingName;
			_outlineMode = _reportingElement.DisplaySettings.OutlineMode;
			_autoGroup = _reportingElement.DisplaySettings.AutoGroup;

			// These quick grid values are shown under the CSV-named properties.
			_csvAutoFormat = _reportingElement.DisplaySettings.GridAutoFormat;
			_csvFlatten = _reportingElement.DisplaySettings.FlattenQuickGrid;
			_csvRemoveExtraColumn = _reportingElement.DisplaySettings.RemoveExtraColumnQuickGrid;
			_pageHeadersOn = _reportingElement.DisplaySettings.PageHeadersOn;
			_pageHeadersCompactOn = _reportingElement.DisplaySettings.PageHeadersCompactOn;
			// Loaded for display only; SaveReportProperties does not write it.
			_reportDisplayStatus = _reportingElement.DisplayStatus;
			_gridReportHeaderOption = _reportingElement.DisplaySettings.GridLayoutDefinition.EnumOption;

			// Rows and Columns take the presentation area size, not TotalFetchSize, which the
			// status text below uses.
			_row = blockLocation.Block.DisplayPlacement.AreaOfPresentation.Rows;
			_column = blockLocation.Block.DisplayPlacement.AreaOfPresentation.Columns;

			FlashInformation flashInfo;

			// Set the Blocks Display Status
			if(blockLocation.Block != null)
			{	
				int blockStartRow = blockLocation.Block.StartRow;
				int blockStartColumn = blockLocation.Block.StartColumn;
				int blockTotalRows = blockLocation.Block.TotalFetchSize.Rows;
				int blockTotalColumns = blockLocation.Block.TotalFetchSize.Columns;
				int totalPageRows = blockLocation.Page.TotalRows;
				int totalPageColumns = blockLocation.Page.TotalColumns;
				// The last row shown is start + fetched rows - 1. Example: start row 1 with 50
				// fetched rows gives end row 50.
				int blockEndRow = blockStartRow + blockTotalRows - 1;
				int blockEndColumn = blockStartColumn + blockTotalColumns - 1;
				// The default of 1.0 stays when the page total is zero. That avoids dividing by
				// zero and reports the block as covering 100%.
				double pageDisplayedRows = 1.0;
				double pageDisplayedColumns = 1.0;

				if(totalPageRows > 0)
				{
					// The ratio uses the end row, not the fetched count, so it tells how far into
					// the page the block reaches. Example: end row 50 on a 200-row page gives
					// 0.25, which the "p0" format shows as 25% with no decimals.
					pageDisplayedRows = (double)blockEndRow / (double)totalPageRows;
				}

				if(totalPageColumns > 0)
				{
					pageDisplayedColumns = (double)blockEndColumn / (double)totalPageColumns;
				}

				// The "n0" format groups digits with no decimals. All eight values fill the
				// localized template: rows first, then columns, each as start, end, page total and
				// percentage.
				_blockDisplayStatus = Utils.GetEVRELOROfficeString("MOZ_PAGE_DETAILS_INFORMATION", 
					blockStartRow.ToString("n0"),
					blockEndRow.ToString("n0"), 
					totalPageRows.ToString("n0"), 
					pageDisplayedRows.ToString("p0"), 
					blockStartColumn.ToString("n0"),
					blockEndColumn.ToString("n0"),
					totalPageColumns.ToString("n0"),
					pageDisplayedColumns.ToString("p0"));
			}

			// Get the Flash Information
			flashInfo = null;
			// RS document elements take their flash and visualization data from the RS document
			// instance. Any other element's ObjectInstance is cast to ReportInstance, which throws
			// InvalidCastException if it is some other type.
			if(_reportingElement is RSLocation)
			{
				RSLocation rsLocation = (RSLocation)_reportingElement;
				flashInfo = rsLocation.RSInstance.FlashInformation;
				// Plain flash permission is loaded only in this branch.
				_isFlashModeAllowed = rsLocation.RSInstance.Document.IsFlashEnabled;
                _isCustomFlashAllowed = rsLocation.RSInstance.Document.IsCustomFlashEnabled;
                _visualizationList = rsLocation.RSInstance.Document.VisualizationList;

				// A new VisualizationProperties is created on every populate, so grid edits do not
				// touch the instance's stored names until SaveReportProperties copies them.
				_selectedVisualization = new VisualizationProperties();
				_selectedVisualization.DisplayName = rsLocation.RSInstance.SelectedVisualizationDisplayName;
				_selectedVisualization.StyleName = rsLocation.RSInstance.SelectedVisualization;

				// The server is asked for the list only when custom flash is enabled. Otherwise
				// the static list keeps whatever an earlier call stored.
				if (_isCustomFlashAllowed)
				{
					UpdateVisualizationList(rsLocation.RSInstance.Document, rsLocation.RSInstance.Project);
				}

				// These RS-only options come from the RSLocation's display settings.
				_rsDocumentGroupByRefreshSelection = rsLocation.DisplaySettings.RSRefreshGroupBy;
				_rsDocumentChartDisplaySelection = rsLocation.DisplaySettings.RSChartDisplay;
				_rsDocumentLayoutRefreshSelection = rsLocation.DisplaySettings.RSLayoutRefresh;

                _rsUseOOXML = _reportingElement.DisplaySettings.RSUseOOXML;
            }
			else
			{
				ReportInstance reportInstance = (ReportInstance)_reportingElement.ObjectInstance;
				flashInfo = reportInstance.FlashInformation;
				// This branch loads only the custom flash permission, so _isFlashModeAllowed keeps
				// its prior value for reports.
				_isCustomFlashAllowed = reportInstance.Report.IsCustomFlashEnabled;
                _visualizationList = reportInstance.Report.VisualizationList;

				_selectedVisualization = new VisualizationProperties();
				_selectedVisualization.DisplayName = reportInstance.SelectedVisualizationDisplayName;
				_selectedVisualization.StyleName = reportInstance.SelectedVisualization;

				if (_isCustomFlashAllowed)
				{
					UpdateVisualizationList(reportInstance.Report, reportInstance.Project);
				}
			}

			// Without flash information, the flash paths and names stay null. SaveReportProperties
			// then treats each name as empty when building flash variables.
			if(flashInfo != null)
			{
				_flashControlPath = flashInfo.FlashControlPath;
				_flashImagePath = flashInfo.FlashImagePath;
				_flashDataPath = flashInfo.FlashDataPath;
				_flashDefinitionDataFileName = flashInfo.FlashDefinitionDataFileName;
				_flashDataFileName = flashInfo.FlashDataFileName;
				_flashDefinitionFileName = flashInfo.FlashReportDefinitionFileName;
				_flashSWFFileName = flashInfo.FlashSWFFileName;
				_flashAssetMapFileName = flashInfo.FlashAssetMapFileName;
				_flashLocalizationFileName = flashInfo.FlashLocalizationFileName;
				_flashDateLocalizationFileName = flashInfo.FlashDateLocalizationFileName;
				_flashExtraInfoFileName = flashInfo.FlashExtraInfoFileName;
				// The stored FlashVars is a copy and is not refreshed by SaveReportProperties.
				_flashVars = flashInfo.FlashVars;
			}
		}

		/// <summary>
		/// UpdateVisualization List method.
		/// </summary>
		/// <param name="objectInfo">Report or RSDocument ObjectInfo</param>
		/// <param name="project">Project</param>
		internal void UpdateVisualizationList(ObjectInfo objectInfo, Project project)
		{
			Project currentProject = null;

			// Looks up the live project among the kernel's project sources. If the sources are
			// null or no match is found, nothing is requested and _ListofVisualizations keeps its
			// earlier contents.
			if (Kernel.ProjectSources != null)
			{
				currentProject = Kernel.ProjectSources.FindProject(project);

				if (currentProject != null)
				{	
					// Points the object at the matched project, so later use of the object goes
					// through that project instance. Objects that are neither a Report nor an
					// RSDocument are left unchanged.
					if (objectInfo is Report)
						((Report)objectInfo).Project = currentProject;
					else if (objectInfo is RSDocument)
						((RSDocument)objectInfo).Project = currentProject;
				}
			}

			if (currentProject != null)
			{
				// The request is nested arrays of length one: one group holding one property set
				// named Visualization, which holds one property named VisualizationList.
				MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet[] objInfoPropertySets =
					new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet[1];
				MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet objInfoPropertySet =
					new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet();
				MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty objInfoProperty =
					new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();
				MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty objInfoProperty2 =
					new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();
				MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty objInfoProperty3 =
					new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();

				objInfoPropertySet.PropertySetName = "Visualization";
				objInfoPropertySet.Properties = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty[1];
				objInfoProperty.PropertyName = "VisualizationList";
				objInfoPropertySet.Properties[0] = objInfoProperty;

				objInfoPropertySets[0] = objInfoPropertySet;

				MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup[] objInfoPropertySetGroups =
					new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup[1];
				MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup objInfoPropertySetGroup =
					new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup();

				// The object is identified to the server by its ID, type and subtype, taken from
				// the passed ObjectInfo.
				objInfoPropertySetGroup.ObjID = objectInfo.ObjectID;
				objInfoPropertySetGroup.ObjType = objectInfo.Type;
				objInfoPropertySetGroup.ObjSubType = objectInfo.SubType;
				objInfoPropertySetGroup.PropertySets = objInfoPropertySets;

				objInfoPropertySetGroups[0] = objInfoPropertySetGroup;

				// The third argument is passed as null; the reply mirrors the group structure of
				// the request.
				MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup[] returnObjInfoPropertySetGroups =
					Kernel.GetObjectProperties(currentProject, objInfoPropertySetGroups, null);

				// Only the outer array is checked. The indexing below assumes the reply holds the
				// single property set and property that were asked for.
				if (returnObjInfoPropertySetGroups != null &&
					returnObjInfoPropertySetGroups.Length > 0)
				{
					string visualizationsResult = returnObjInfoPropertySetGroups[0].PropertySets[0].Properties[0].PropertyValue;

					// The value is a comma-separated list of style names. Example: "styleA,styleB"
					// yields two entries. Names are not trimmed, so a space after a comma stays
					// part of the next name.
					string[] visualizationsArray = visualizationsResult.Split(',');

					// The static array is replaced as a whole, so every ReportProperties instance
					// sees the new list.
					_ListofVisualizations = new VisualizationProperties[visualizationsArray.Length];
					for (int i = 0; i < visualizationsArray.Length; i++)
					{
						VisualizationProperties visualizationproperties = new VisualizationProperties();
						visualizationproperties.StyleName = visualizationsArray[i];
						// Each display name is looked up from the matched project by style name.
						visualizationproperties.DisplayName = currentProject.GetVisualizationDisplayName(visualizationsArray[i]);
						_ListofVisualizations[i] = visualizationproperties;
					}
				}
			}
		}

		/// <summary>
		/// SaveReportProperties method.
		/// </summary>
		/// <param name="reportingElement"></param>
		/// <param name="presentInfo"></param>
		internal virtual void SaveReportProperties(ReportingElement reportingElement, OfficeAdapters.AdapterDisplay.PresentationInformation presentInfo)
		{	
			// This reads the element's stored presentation before the value is overwritten further
			// down. If the block was in outline mode with OutlineMode on and the user picked
			// another presentation, the outline flag is cleared so that false is stored.
			if (reportingElement.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_OUTLINE_MODE
				&& reportingElement.DisplaySettings.PresentAs != _presentAs
				&& reportingElement.DisplaySettings.OutlineMode)
			{
				_outlineMode = false;
			}
			// A chart shown as an image is saved unformatted. Example: chart, image on, formatted
			// on, saves ApplyEVRELORFormats as false.
			if(_presentAs == EnumPresentAs.PRESENTAS_CHART || _presentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT)
			{
				if(_chartAsImage)
				{
					_formatted = false;
				}
			}

			//Unless it's a csv grid, if we use the existing csv object instance, then we will not know the layout ir get the results properly.
			if(_presentAs != reportingElement.DisplaySettings.PresentAs 
				&& _presentAs != EnumPresentAs.PRESENTAS_CSV_GRID
				&& _presentAs != EnumPresentAs.PRESENTAS_PIVOTCHART
				&& _presentAs != EnumPresentAs.PRESENTAS_PIVOTTABLE
				&& _presentAs != EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART
				&& reportingElement.ObjectInstance.DataRepresentation == EnumMOIExecutionType.MOICsv)
			{
				// Example: a block stored as grid with CSV data that is changed to chart is
				// switched to XML execution. Changing to CSV grid or any pivot presentation keeps
				// CSV.
				reportingElement.ObjectInstance.DataRepresentation = EnumMOIExecutionType.MOIXml;
			}

			// Repeats CheckValidSelection's permission test, but silently. This also covers values
			// set through the properties or COM without a grid event.
			if(_presentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH || _presentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)
			{
				if(!_isCustomFlashAllowed)
				{
					_presentAs = reportingElement.DisplaySettings.PresentAs;
				}
			}
			if(_presentAs == EnumPresentAs.PRESENTAS_FLASH || _presentAs == EnumPresentAs.PRESENTAS_FLASH_IMPLICIT)
			{
				if(!_isFlashModeAllowed)
				{
					_presentAs = reportingElement.DisplaySettings.PresentAs;
				}
			}
			
			// From here each editable field is written back. Read-only values such as name, ID,
			// path, page, block and rows are not.
			reportingElement.Rank = _rank;
			reportingElement.DisplaySettings.PresentAs = _presentAs;
			reportingElement.DisplaySettings.ApplyEVRELORFormats = _formatted;

			// Connection values overwrite the element's project and project source fields
			// directly.
			reportingElement.ObjectInstance.Project.ProjectSource.ProjectSourceName = _projectSource;
			reportingElement.ObjectInstance.Project.ProjectName = _project;
			reportingElement.ObjectInstance.Project.ProjectID = _projectID;
			reportingElement.ObjectInstance.Project.ProjectSource.ServerName = _server;

			reportingElement.ObjectInstance.Project.ProjectSource.AuthenticationMode = _authMode;
			// Written only when login IDs are persisted, matching the blank that
			// PopulateReportProperties shows otherwise.
			if(Kernel.ConfigOptions.PersistLoginID)
				reportingElement.ObjectInstance.Project.ProjectSource.LoginID = _loginID;

			reportingElement.DisplaySettings.ApplyEVRELORChartFormats = _applyEVRELORChartFormats;
			reportingElement.DisplaySettings.ChartAsImage = _chartAsImage;
			// The chart image type round-trips here even though the grid has no property for it.
			reportingElement.DisplaySettings.ChartImageType = _chartImageType;
			reportingElement.DisplaySettings.ChartCreate2D = _chartCreate2D;
			reportingElement.DisplaySettings.ChartDisplayFootnoteInTitle = _chartDisplayFootnoteInTitle;
			reportingElement.DisplaySettings.ChartShowDataTable = _chartShowDataTable;
			reportingElement.DisplaySettings.ChartShowLegendKey = _chartShowLegendKey;
			reportingElement.DisplaySettings.GridShowForms = _showAttributeForms;
			reportingElement.DisplaySettings.GridOutlineWebstyle = _applyOutlineWebstyle;
			reportingElement.DisplaySettings.TrimWhitespace = _trimWhitespace;
			reportingElement.DisplaySettings.GridOnly_ShowDataOnly = _showDataOnlyForGrids;
			reportingElement.DisplaySettings.GridShowHeaderDescriptions = _showHeaderDescriptions;
			reportingElement.DisplaySettings.ApplyColumnWidths = _applyColumnWidths;
			reportingElement.DisplaySettings.GridAutoFitColumns = _autoFitColumns;
			reportingElement.DisplaySettings.GridAutoFitRows = _autoFitRows;
			reportingElement.DisplaySettings.ApplyRowHeights = _applyRowHeights;
			reportingElement.DisplaySettings.LockPersistence = _lockPersistence;
			reportingElement.DisplaySettings.AutoFilter = _autoFilter;
			reportingElement.DisplaySettings.ApplyBorder = _applyBorder;
			reportingElement.DisplaySettings.ApplyDateTimeFormatting = _applyDateTimeFormatting;
			reportingElement.DisplaySettings.StyleSharingMode = _styleSharingMode;
			reportingElement.DisplaySettings.StyleSharingName = _styleSharingName;
			reportingElement.DisplaySettings.AutoGroup = _autoGroup;

			// The quick grid values are written back under their DisplaySettings names.
			reportingElement.DisplaySettings.GridAutoFormat = _csvAutoFormat;
			reportingElement.DisplaySettings.FlattenQuickGrid = _csvFlatten;
			reportingElement.DisplaySettings.RemoveExtraColumnQuickGrid = _csvRemoveExtraColumn;
			reportingElement.DisplaySettings.PageHeadersOn = _pageHeadersOn;
			reportingElement.DisplaySettings.PageHeadersCompactOn = _pageHeadersCompactOn;
			reportingElement.DisplaySettings.GridLayoutDefinition.EnumOption = _gridReportHeaderOption;
			reportingElement.DisplaySettings.PageSelection = _pageSelection;

			// At this point PresentAs already holds _presentAs, so the switch to grid happens only
			// when the new presentation is outline mode, _outlineMode is false, and the stored
			// flag is still true. Example: stored outline with the flag on, the user unchecks
			// OutlineMode and keeps outline, and it is saved as grid with the flag off. If the
			// user picked chart instead, the earlier step cleared the flag and this test fails.
			if(!_outlineMode && _outlineMode != reportingElement.DisplaySettings.OutlineMode 
				&& reportingElement.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_OUTLINE_MODE)
			{
				//if it was in outline mode, and turn off, change it to grid, otherwise EVRELOR will treat outline as previous
				//outline option should be persisted instead if in EVRELOR mode.
				reportingElement.DisplaySettings.PresentAs = EnumPresentAs.PRESENTAS_GRID;
			}
			// Written after the check above, because that check needs the old stored flag.
			reportingElement.DisplaySettings.OutlineMode = _outlineMode;
			
			// The RS document options are written only for RSLocation elements, the same ones they
			// were loaded from.
			if(reportingElement is RSLocation)
			{
				RSLocation rsLocation = (RSLocation)reportingElement;
				rsLocation.DisplaySettings.RSLayoutRefresh = _rsDocumentLayoutRefreshSelection;
				rsLocation.DisplaySettings.RSChartDisplay = _rsDocumentChartDisplaySelection;
				rsLocation.DisplaySettings.RSRefreshGroupBy = _rsDocumentGroupByRefreshSelection;
                rsLocation.DisplaySettings.RSUseOOXML = _rsUseOOXML;
            }
			// Flash information comes from the object instance. For an RSLocation it is cast to
			// RSDocumentInstance, otherwise to ReportInstance, as in populate.
			FlashInformation flashInfo = null;
			
			if(reportingElement is RSLocation)
			{
				flashInfo = ((RSDocumentInstance)reportingElement.ObjectInstance).FlashInformation;
			}
			else
			{
				flashInfo = ((ReportInstance)reportingElement.ObjectInstance).FlashInformation;
			}

			// Custom flash needs only the data file. Example: the data folder combined with the
			// data file name, after passing through ValidWindowsFileName, becomes the one path
			// given to GetCustomFlashVarsString. An empty or null name passes an empty string.
			if(_presentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH || _presentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)
			{
				string flashVarsDataFile = string.Empty;
				if(_flashDataFileName != null && _flashDataFileName.Length > 0)
				{
					flashVarsDataFile = System.IO.Path.Combine(_flashDataPath, Utils.ValidWindowsFileName(_flashDataFileName));
				}
				flashInfo.FlashVars = Utils.GetCustomFlashVarsString(flashVarsDataFile);
			}
			else if(_presentAs == EnumPresentAs.PRESENTAS_FLASH || _presentAs == EnumPresentAs.PRESENTAS_FLASH_IMPLICIT)
			{
				// Each slot stays an empty string unless its file name is set.
				string flashVarsControlPathAndFile = string.Empty;
				string flashVarsDefinitionDataFile = string.Empty;
				string flashVarsDataFile = string.Empty;
				string flashVarsReportDefinitionFile = string.Empty;
				string flashVarsAssetMapFile = string.Empty;
				string flashVarsLocalizationFile = string.Empty;
				string flashVarsDateLocalizationFile = string.Empty;
				string flashVarsExtraInfoFile = string.Empty;
				// Privileges are taken from the flash information itself, not from this object.
				string flashPrivs = flashInfo.GetFlashPrivs();
				
				// The SWF and both localization files resolve under the control folder; the data,
				// definition, asset map and extra info files resolve under the data folder.
				if(_flashSWFFileName != null && _flashSWFFileName.Length > 0)
				{
					flashVarsControlPathAndFile = System.IO.Path.Combine(_flashControlPath, Utils.ValidWindowsFileName(_flashSWFFileName));
				}

				if(_flashDefinitionDataFileName != null && _flashDefinitionDataFileName.Length > 0)
				{
					flashVarsDefinitionDataFile= System.IO.Path.Combine(_flashDataPath, Utils.ValidWindowsFileName(_flashDefinitionDataFileName));
				}

				if(_flashDataFileName != null && _flashDataFileName.Length > 0)
				{
					flashVarsDataFile = System.IO.Path.Combine(_flashDataPath, Utils.ValidWindowsFileName(_flashDataFileName));
				}

				if(_flashDefinitionFileName != null && _flashDefinitionFileName.Length > 0)
				{
					flashVarsReportDefinitionFile = System.IO.Path.Combine(_flashDataPath, Utils.ValidWindowsFileName(_flashDefinitionFileName));
				}

				if(_flashAssetMapFileName != null && _flashAssetMapFileName.Length > 0)
				{
					flashVarsAssetMapFile = System.IO.Path.Combine(_flashDataPath, Utils.ValidWindowsFileName(_flashAssetMapFileName));
				}

				if(_flashLocalizationFileName != null && _flashLocalizationFileName.Length > 0)
				{
					flashVarsLocalizationFile = System.IO.Path.Combine(_flashControlPath, Utils.ValidWindowsFileName(_flashLocalizationFileName));
				}

				if(_flashDateLocalizationFileName != null && _flashDateLocalizationFileName.Length > 0)
				{
					flashVarsDateLocalizationFile = System.IO.Path.Combine(_flashControlPath, Utils.ValidWindowsFileName(_flashDateLocalizationFileName));
				}

				if(_flashExtraInfoFileName != null && _flashExtraInfoFileName.Length > 0)
				{
					flashVarsExtraInfoFile = System.IO.Path.Combine(_flashDataPath, Utils.ValidWindowsFileName(_flashExtraInfoFileName));
				}

				// The argument order differs from the order the locals are declared in: definition
				// data, report definition, data, asset map, localization, date localization,
				// control, privileges, extra info. Keep this order when changing either side.
				flashInfo.FlashVars = Utils.GetFlashVarsString(
					flashVarsDefinitionDataFile,
					flashVarsReportDefinitionFile,
					flashVarsDataFile,
					flashVarsAssetMapFile,
					flashVarsLocalizationFile,
					flashVarsDateLocalizationFile,
					flashVarsControlPathAndFile,
					flashPrivs,
					flashVarsExtraInfoFile);
			}

			// The visualization is written back only when custom flash is allowed. This step uses
			// _reportingElement, stored by PopulateReportProperties, rather than the parameter, so
			// populate must have run on the same element.
			if (_isCustomFlashAllowed)
			{
				if(_reportingElement is RSLocation)
				{
					RSLocation rsLocation = (RSLocation)_reportingElement;
					
					// Only display names are compared. A changed StyleName with an unchanged
					// display name is not written.
					if (_selectedVisualization.DisplayName != rsLocation.RSInstance.SelectedVisualizationDisplayName)
					{
						rsLocation.RSInstance.SelectedVisualizationDisplayName = _selectedVisualization.DisplayName;
						rsLocation.RSInstance.SelectedVisualization = _selectedVisualization.StyleName;
					}
				}
				else
				{
					ReportInstance rptInstance = (ReportInstance)_reportingElement.ObjectInstance;
					
					if (_selectedVisualization.DisplayName != rptInstance.SelectedVisualizationDisplayName)
					{
						rptInstance.SelectedVisualizationDisplayName = _selectedVisualization.DisplayName;
						rptInstance.SelectedVisualization = _selectedVisualization.StyleName;
					}
				}
			}

			// The folders and SWF name are saved for every presentation, after the variable string
			// is built. The other file names are not written back to the flash information.
			flashInfo.FlashControlPath = _flashControlPath;
			flashInfo.FlashImagePath = _flashImagePath;
			flashInfo.FlashDataPath = _flashDataPath;
			flashInfo.FlashSWFFileName = _flashSWFFileName;
		}

		/// <summary>
		/// DisplayClearReportWarning method.
		/// </summary>
		internal bool DisplayClearReportWarning()
		{
			// Returns true only when the user answers Yes. Any other result of the Yes/No question
			// gives false.
			if(Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_WARNING_PROPERTY_CHANGE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// DetermineReportClearRequired method.
		/// </summary>
		/// <param name="blockLocation"></param>
		internal virtual bool DetermineReportClearRequired(OfficeAdapters.BlockLocation blockLocation)
		{
			// Presentation or options that change the report layout were modified
			if(this.PresentAs != blockLocation.ReportElement.DisplaySettings.PresentAs
				|| this.ShowAttributeForms != blockLocation.ReportElement.DisplaySettings.GridShowForms
				|| this.ChartCreate2D != blockLocation.ReportElement.DisplaySettings.ChartCreate2D
				|| this.ChartAsImage != blockLocation.ReportElement.DisplaySettings.ChartAsImage)
			{
				// Any one of the four differences is enough. Call this before
				// SaveReportProperties, which copies these values into the same settings and would
				// make them match.
				return true;
			}
			
			// Returns false when all four match, for example when only Rank or AutoFitColumns
			// changed.
			return false;
		}

		/// <summary>
		/// IsReportRSDocument method.
		/// </summary>
		internal bool IsReportRSDocument()
		{
			RSLocation rsLocation = null;
			// GetRSLocation fills its out parameter, and a non-null result makes this return true.
			// It requires _reportingElement, so PopulateReportProperties must have run.
			_reportingElement.GetRSLocation(out rsLocation);
			if(rsLocation != null)
				return true;

			return false;
		}

		/// <summary>
		/// ConvertFixedSizeUnit method.
		/// </summary>
		/// <param name="oldSizeUnit"></param>
		/// <param name="newSizeUnit"></param>
		/// <param name="widthValue"></param>
		/// <param name="heightValue"></param>
		internal void ConvertFixedSizeUnit(EnumScaleFixedSizeUnit oldSizeUnit, 
			EnumScaleFixedSizeUnit newSizeUnit,
			ref decimal widthValue,
			ref decimal heightValue)
		{
			// Width is converted with true and height with false, so the helper can treat the two
			// axes differently. Both values are replaced in place through ref.
			widthValue = Utils.ConvertFixedUnits( oldSizeUnit, newSizeUnit, widthValue, true);
			heightValue = Utils.ConvertFixedUnits( oldSizeUnit, newSizeUnit, heightValue, false);
		}

		#endregion
	}
}
