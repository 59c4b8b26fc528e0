/*
 * Renders a report's result XML into an Excel worksheet as a formatted grid. The caller first
 * fills in the Excel application, workbook, sheet, cell and report location through the
 * properties. AddReportXMLFile then loads the XML through a helper from CreateXMLHelper and
 * resolves the sheet and anchor cell in SetupExcelObjects. It either writes a one-cell message for
 * data-mart or cube reports, or clears the area and writes page headers, row headers and data
 * through RestructuredRowDisplay. Each later call appends a fetched block below the last, using
 * _appendXML and _OffsetStartRow. CompleteRendering runs last and adds outline or merging, column
 * headers, titles, the named range, autofilter, sizes and border, then restores Excel state.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

using BelraBex;
using BelraBex.DataHelpers;

using DisplayComponents;
using XmlProcessing;
using ExcelHelpers;
using TalriVo;
using StyleManagementTools;

using MozartAddIn.EVRELORWebServices;
using Office = Microsoft.Office.Core;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;

namespace OfficeAdapters.AdapterDisplay
{
	/// <summary>
	/// Holds all Excel rendering state for one report between AddReportXMLFile and
	/// CompleteRendering. Initialize, ResetWriter and ClearOutlineMode each reset only part of that
	/// state, so reusing an instance for another report needs the resets that match what was
	/// rendered before. Members this class uses but does not declare, such as _isEmbedded, _refresh
	/// and SetScreenUpdating, come from the Render base class.
	/// </summary>
	internal class RenderReportXMLToExcelGrid : Render
	{
		#region Protected Members
		
		/// <summary>
		/// Outline tree that _gridProcessor.EvaluateRowHeaders fills through a ref argument;
		/// CompleteForRestructured uses it to apply grouping or merged row headers, and null there
		/// means neither is done.
		/// </summary>
		protected OutlineMarkerTree _rootOutline;

		/// <summary>
		/// Outline tree used instead of _rootOutline when the root's subtotal position is
		/// OUTLINE_POSITION_MIXED and outline or auto-group rendering applies; it is also filled by
		/// EvaluateRowHeaders through a ref argument.
		/// </summary>
		protected OutlineMarkerTree _mixedOutline;
		
		/// <summary>
		/// When set, CompleteForRestructured writes the chosen outline tree's debug XML before
		/// applying it.
		/// </summary>
		protected bool _dumpToFile;
		/// <summary>
		/// Passed unchanged to EvaluateRowHeaders for each block; it is exposed through
		/// SeperateFetchInformation.
		/// </summary>
		protected bool _seperateFetchInformation;
		protected string _lastXMLFile;

		protected BelraBex.ReportLocation _reportLoc;		
		/// <summary>
		/// _totalRows and _totalColumns are the size CompleteRendering gives _rangeOfResults, at
		/// least 1 each; the data-mart and cube paths set both to 1, and ResetWriter sets both back
		/// to 0.
		/// </summary>
		protected int _totalRows;
		protected int _totalColumns;		
		/// <summary>
		/// Number of sheet rows PageInfo wrote above the grid. The base row in CompleteRendering,
		/// the styles anchor, GetRangeOfData and the row-height step all add it so the grid sits
		/// below those rows.
		/// </summary>
		protected int _numberOfRowsForPageHeader;		
		/// <summary>
		/// Counts blocks that reached the rendering step in AddReportXMLFile. At 0 the block is
		/// treated as the first and the area is cleared and page headers written; above 0 the block
		/// is appended. ResetWriter sets it back to 0.
		/// </summary>
		protected int _appendXML;
		protected bool _columnWidthsDefined;
		protected EVRELORGridXMLHelper _gridXMLHelper = null;
		/// <summary>
		/// Row offset from _cell where the next block starts. The first block resets it to 0,
		/// PageInfo adds the page header rows, each block adds its retrieved rows, and
		/// CompleteRendering adds rows inserted by the outline step.
		/// </summary>
		protected int _OffsetStartRow; 
		protected int _OffsetStartColumn;		
		protected bool _flattened;
		protected bool _displayForms;
		protected bool _autoFilter;
		protected bool _applyTitles;
		/// <summary>
		/// Added into _totalRows in CompleteRendering; Initialize and ResetWriter set it to 0.
		/// </summary>
		protected int _addedRowsForOutlineMode;		
		
		/// <summary>
		/// Used by MergeAutoGroupRowHeaders: the entry at index depth-1 lists header rows for that
		/// depth, and its last element is the row of the latest header at that depth.
		/// </summary>
		protected	List<List<Int32>>		_headerRows;
		/// <summary>
		/// Its count bounds the deepest level MergeAutoGroupRowHeaders walks.
		/// </summary>
		protected List<Int32>				_lastRowHeaders; 
		/// <summary>
		/// Sheet rows that hold subtotals. RestructuredRowDisplay appends to it,
		/// CompleteForRestructured may replace it with the outline's positions, and
		/// ClearOutlineMode empties it.
		/// </summary>
		protected List<Int32>				_subtotalRows;
		protected int _subtotalColumnsCount = 0;
		
		protected DisplaySettings _displaySettings;

		//flags
		protected bool _emptyResult;

		/// <summary>
		/// Handed to _gridProcessor.EvaluateReportHeaders for each block.
		/// </summary>
		protected MWSReportHeader[] _reportHeaders = null;

		/// <summary>
		/// Names of image shapes added by ApplyImages and LoadImageAttachmentToCell, kept across
		/// blocks and exposed through ShapesRendered.
		/// </summary>
		protected List<string> _shapeNames;

		/// <summary>
		/// Set through AvoidProcess. When true, AddReportXMLFile returns right after
		/// SetupExcelObjects and CompleteRendering returns at once, so no grid is written.
		/// </summary>
		protected bool _doNotProcessGrid;
		/// <summary>
		/// Together with ApplyEVRELORFormats, it makes SetupExcelObjects activate the sheet and
		/// extend the style lookup key.
		/// </summary>
		protected bool _newFormatting;

		//Excel stuff
		protected Excel.Application _app;
		protected Excel.Workbook _workbook;
		protected Excel.Worksheet _worksheet;
		/// <summary>
		/// Anchor cell resolved by SetupExcelObjects from _cellName. Most grid positions in this
		/// class are 1-based offsets read through _cell[row, column] or added to _cell.Row and
		/// _cell.Column.
		/// </summary>
		protected Excel.Range _cell;
		/// <summary>
		/// Range covering the rendered report. PrepareArea sizes it to the helper's totals and
		/// CompleteRendering resizes it to _totalRows by _totalColumns; the named range, autofit,
		/// border and outline levels all work on it.
		/// </summary>
		protected Excel.Range _rangeOfResults = null;
		/// <summary>
		/// Built as ReportName[ReportID] by the third constructor; SetupExcelObjects adds "F" for a
		/// flattened first block.
		/// </summary>
		protected string _uniqueStylesLookup; 	//used for mapping styles
		protected string _sheetName;
		protected string _cellName;

		/// <summary>
		/// Workbook name bound to _rangeOfResults. When empty, CompleteRendering creates a new
		/// unique name and stores it here; otherwise the existing name is pointed at the new range.
		/// </summary>
		protected string _namedRange;

		protected const int EXCEL_ROWLIMIT_2003 = 65536;		
		protected const int EXCEL_ROWLIMIT_2007 = 1048576;	//1,048,576
		protected const int EXCEL_COLUMNLIMIT_2003 = 256;	
		protected const int EXCEL_COLUMNLIMIT_2007 = 16384;	//16,384
		/// <summary>
		/// Row and column limits read from configuration by Initialize; PrepareArea and
		/// GetDisplayableLimitsForExcel compare the grid's extent against them.
		/// </summary>
		protected int _excelRowLimit;
		protected int _excelColumnLimit;		
		protected int _numberOfDisplayableColumns;
		protected int _numberOfDisplayableRows;
		/// <summary>
		/// When above 1, AddReportXMLFile turns screen updating back on in its finally block;
		/// otherwise it stays off until CompleteRendering's finally.
		/// </summary>
		protected int _numberOfFetches;
		protected RenderImageToExcelCell _renderImageToCell;		
		/// <summary>
		/// Sheet visibility saved by SetupExcelObjects before it forces the sheet visible. It is
		/// written back on failure in AddReportXMLFile and in CompleteRendering's finally, and it
		/// decides whether CompleteRendering selects _cell.
		/// </summary>
		protected Excel.XlSheetVisibility _priorVisibility;
		/// <summary>
		/// Start, size and status of each rendered section, filled by CompleteRendering and read
		/// through RenderedArea.
		/// </summary>
		protected GridRenderingInfo	_renderedArea;
		/// <summary>
		/// Cells whose text is over 255 characters, gathered from each DC_Array's list and from
		/// InsertFormValue; callers read it through Over255Enumerator.
		/// </summary>
		protected List<CellRangeInfo>	_over255List;	

		/// <summary>
		/// Page-by selection for this rendering. CompleteRendering uses its elements to name the
		/// range, and SetupExcelObjects appends it to the style key.
		/// </summary>
		protected PageSpecification _pageSpecAppend;			

		/// <summary>
		/// _gridProcessor, _gridCalls and _stylesManager are created anew by each
		/// RestructuredRowDisplay call. CompleteRendering uses the ones from the last call, so at
		/// least one block must have been rendered before it runs.
		/// </summary>
		protected GridLayoutInformation _gridProcessor;
		protected ExcelGridCalls _gridCalls;
		protected StylesManager _stylesManager;
		#endregion

		#region Internal Constructors
		/// <summary>
		/// Initialize runs first so that the configuration defaults are in place before the
		/// settings are stored.
		/// </summary>
		internal RenderReportXMLToExcelGrid(BelraBex.DisplaySettings displaySettings)
		{
			Initialize();
			_displaySettings = displaySettings;
		}

		/// <summary>
		/// Only Initialize runs here, so _displaySettings stays null until the DisplaySettings
		/// property is set, and the rendering methods read it.
		/// </summary>
		internal RenderReportXMLToExcelGrid(ReportInstance reportInstance)
		{ 
			this.Initialize();
			BelraBex.GridLayoutOptions gridLayoutOptions = new GridLayoutOptions(BelraBex.Kernel.ConfigOptions.GridLayoutDefinition);
		}

		/// <summary>
		/// The style lookup key joins name and ID, so a report named Sales with ID 42 gives
		/// "Sales[42]".
		/// </summary>
		internal RenderReportXMLToExcelGrid(ReportInstance reportInstance, DisplaySettings displaySettings)
		{ 
			this.Initialize();
			_displaySettings = displaySettings;

			EnumPresentAs presentAs = displaySettings.PresentAs;
			_uniqueStylesLookup = reportInstance.ReportName + "[" + reportInstance.ReportID + "]";
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Sets defaults for a fresh renderer: limits come from configuration, the displayable rows
		/// and columns start at those full limits, titles and new formatting are on, and
		/// collections are empty. It returns true in every case.
		/// </summary>
		protected bool Initialize()
		{
			_excelRowLimit = BelraBex.Kernel.ConfigOptions.ExcelResultRowLimitMaximum;		
			_excelColumnLimit = BelraBex.Kernel.ConfigOptions.ExcelResultColumnLimitMaximum;				

			_doNotProcessGrid = false;
							
			_app = null;
			_workbook = null;
			_totalRows = 0;
			_totalColumns = 0;
			_appendXML = 0;
			_applyTitles = true;
			_addedRowsForOutlineMode = 0;
			_columnWidthsDefined = false;
			_flattened = false;
			_autoFilter = false;
			_displayForms = 	BelraBex.Kernel.ConfigOptions.ShowAttributeFormHeaders;
			_numberOfDisplayableRows = _excelRowLimit;
			_numberOfDisplayableColumns = _excelColumnLimit;
			_newFormatting = true;
			_refresh = false;
			
			_headerRows = new List < List < Int32 >>();
			_subtotalRows = new List<Int32>();
			_lastRowHeaders = new List<Int32>();

			_shapeNames = new List<string>();
			
			_renderImageToCell = new RenderImageToExcelCell();
			
			_rootOutline = null;

			_mixedOutline = null;
			
			_seperateFetchInformation = false;
			_over255List = new List<CellRangeInfo>();

			_pageSpecAppend = null;

			_renderedArea = new GridRenderingInfo();

			_namedRange = string.Empty;


			return true;
		}

		internal bool SeperateFetchInformation
		{
			get { return _seperateFetchInformation; }
			set { _seperateFetchInformation = value; }
		}

		/// <summary>
		/// Clears counters so that the next AddReportXMLFile treats its data as a first block. When
		/// embedded and asked to, it closes the current workbook and adds a new one; if that fails
		/// _workbook becomes null. When not embedded, _workbook is dropped so SetupExcelObjects
		/// picks up the active workbook again. It returns true in every case.
		/// </summary>
		internal bool ResetWriter(bool createWorksheet)
		{
			object opt = Type.Missing;
			_totalRows = 0;
			_totalColumns = 0;
			_addedRowsForOutlineMode = 0;
			_appendXML = 0;
			_columnWidthsDefined = false;

			//check embedded scenario...

			if (this._isEmbedded)
			{
				if (createWorksheet)
				{
					try
					{
						if ( _workbook != null )
							Utils.CloseWorkbook(_workbook);								 
						// Type.Missing lets Workbooks.Add use its default template.
						_workbook = _app.Workbooks.Add(opt);
						_workbook.Activate();
					}
					catch
					{
						// not much we can do: (
						_workbook = null;
					}
				}
			}
			else
			{
				_workbook = null;
			}

			return true;
		}

		/// <summary>
		/// Drops all outline state collected for row headers and subtotals so a later rendering
		/// starts without groups.
		/// </summary>
		internal void ClearOutlineMode()
		{

			_headerRows.Clear();
			_subtotalRows.Clear();
			_subtotalColumnsCount = 0;
			_lastRowHeaders.Clear();
		
			_rootOutline = null;
			_mixedOutline = null;
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Loads one XML block and writes it to the sheet. It returns false when setup or rendering
		/// throws, and true otherwise, including on cancel, on skip and for data-mart or cube
		/// messages.
		/// </summary>
		internal virtual bool AddReportXMLFile(string xmlFileName, bool isRefreshing, bool setVisibility)
		{
			EventMarker marker =  new EventMarker("Load XML");
			marker.StartNow();
			// The helper is recreated on every call, so anything carried from earlier blocks lives
			// only in this class's fields, such as _OffsetStartRow and _appendXML.
			_gridXMLHelper = CreateXMLHelper(_displaySettings);

			_gridXMLHelper.Guid = _reportLoc.Guid;
			_gridXMLHelper.Flattened = _flattened;
			_gridXMLHelper.DisplayAttributeForms = _displayForms;
			_gridXMLHelper.LoadXMLFromFile(xmlFileName, _displaySettings);
			_lastXMLFile = xmlFileName;
			marker.StopNow();
			BelraBex.Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.AddReportXMLFromFile", _reportLoc.ReportInstance.Guid, marker.ToString());
		

			// Screen updating goes off before any cell is written; the finally block turns it back
			// on only when more than one fetch is expected, leaving the single-fetch case to
			// CompleteRendering.
			this.SetExcelUpdating(false);

			try
			{
				// only for autofit the rows for the implicit cases				
				if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_IMPLICIT || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_IMPLICIT)
				{
					// The outline mode found in the XML is copied into the settings only on a
					// first, non-flattened load where outline mode is not already on.
					if (!isRefreshing && !_displaySettings.OutlineMode && !_flattened)
					{ 
						_displaySettings.OutlineMode = _gridXMLHelper.OutlineMode;
					}
				}
				
				// SetupExcelObjects must run before anything else because it sets _worksheet and
				// _cell, which every later step writes through.
				if ( !SetupExcelObjects(setVisibility) )
					return false;

				if (_doNotProcessGrid) // either an unsafe report, chart or a 1 cell grid... format settings are already applied, so do nothing
					return true;

				if (this._reportLoc.ReportInstance.HasDisplayBeenCanceled())
				{
					return true;
				}

				//if it is implicit and it is a DataMart Report, do a special case print
				if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_IMPLICIT || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_IMPLICIT || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
				{
					//check if it is a datamart report
					if (this._reportLoc.ReportInstance.Report.SubType == EnumMWSObjSubType.MWSSubTypeReportDatamart)
					{
						// Data-mart reports get a one-cell message in place of the grid;
						// _appendXML and _OffsetStartRow are left as they were.
						if (!WriteDataMartData())
							return false;
						return true;
					}
					
				}

				if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_IMPLICIT || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_IMPLICIT || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
				{
					//check if it is a cube report
					if (this._reportLoc.ReportInstance.Report.SubType == EnumMWSObjSubType.MWSSubTypeReportCube)
					{
						if (!WriteCubeData())
							return false;
						return true;
					}

				}
                
				if (_appendXML > 0)//fetching scenario, append the new results to the existing table/area
				{
					// fetched results are not created like this
					_OffsetStartColumn = 0;
					// For an appended block only the column offset resets; the row offset carried
					// from earlier blocks places the new rows below them.
					RestructuredRowDisplay(xmlFileName);
				}
				else
				{
					// A first block starts at the anchor. PrepareArea clears the target range and
					// stops the render when the grid would pass Excel's limits, and PageInfo then
					// pushes _OffsetStartRow below the page headers.
					_OffsetStartColumn = 0;
					_OffsetStartRow = 0;
					
															
					if (!PrepareArea())
						return false;
                
                    // check if we need to see the page headers...
                    if (_displaySettings.PageHeadersOn)
                    {
                        PageInfo(_gridXMLHelper.GridNavigator);
                    }

					RestructuredRowDisplay(xmlFileName);

				}

				// Example: with the page headers starting at offset 0, two of them leave
				// _OffsetStartRow at 2; after a block of 100 retrieved rows it is 102, so the next
				// fetch starts 102 rows below the anchor.
				_OffsetStartRow += _gridXMLHelper.NumberOfRetrievedRows;
				_appendXML++;

				return true;
				

			}
			catch (Exception exp)
			{
				// The error path puts the sheet back to its saved visibility before returning
				// false.
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.AddReportXMLFromFile", _reportLoc.ReportInstance.Guid, exp.Message);
				if (_worksheet != null) _worksheet.Visible = _priorVisibility;
				return false;
			}
			finally
			{
				// only change to executing/excel mode if fetched more than once
				if (_numberOfFetches > 1)
                    this.SetExcelUpdating(true);
			}
		}

		/// <summary>
		/// Finishes a rendering after the last block. It applies outline or merging, writes column
		/// headers and titles, names the range, then sets autofilter, column widths, row heights,
		/// outline level and border. Its finally block restores Excel state and removes temporary
		/// data. Cancel checks return true early. It returns false when a required step fails.
		/// </summary>
		internal virtual bool CompleteRendering()
		{
			DC_Array titleDCArray = null;
			DC_Array colHeadersDCArray = null;

			if ( _doNotProcessGrid ) return true; // took care in prepare for display/add xml file


			EventMarker docMarker = new EventMarker("Complete Rendering");
			docMarker.StartNow();
			EVRELORCustomGridXMLHelper customGridHelper = null;

			if (_gridXMLHelper is EVRELORCustomGridXMLHelper)
			{
				docMarker.Name = "Complete Rendering [Custom]";
				customGridHelper = (EVRELORCustomGridXMLHelper)_gridXMLHelper;				
			}

			// Grids that are not custom show all three parts; a custom grid reads each one from
			// its display options.
			bool hasRowHeaders = true, hasColumnHeaders = true, hasTitles = true;
			if (customGridHelper != null) //its a custom grid
			{
					hasRowHeaders = customGridHelper.CustomOptions.Show(EnumCustomGridDisplayElement.DISPLAY_ROWHEADERS);
					hasColumnHeaders = customGridHelper.CustomOptions.Show(EnumCustomGridDisplayElement.DISPLAY_COLUMNHEADERS);
					hasTitles = customGridHelper.CustomOptions.Show(EnumCustomGridDisplayElement.DISPLAY_TITLES);
			}

			// data mart and cube reports only show a message, nothing else to render
			if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_IMPLICIT || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_IMPLICIT || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
			{
				// Data-mart and cube reports return before screen updating is turned off, so
				// nothing needs restoring.
				if (_reportLoc.ReportInstance.Report.SubType == EnumMWSObjSubType.MWSSubTypeReportDatamart || _reportLoc.ReportInstance.Report.SubType == EnumMWSObjSubType.MWSSubTypeReportCube)
				{
					return true;
				}
			}

			// create local excel only objects

			object missing = Type.Missing;

			bool success = true;						// assume beginning success

            BelraBex.DataHelpers.EVRELORGridXMLHelper gridInfo = _gridProcessor.GridXMLInformer;

			bool useFormatting = _displaySettings.ApplyEVRELORFormats;
			bool columnWidthsTitleDefined = false;
			bool columnWidthsColDefined = false;
						
			// begin doing work
			
			if (_reportLoc.ReportInstance.HasDisplayBeenCanceled())
			{
				return true;
			}

			//Set the starting cell		
			
			int startRow = gridInfo.StartRowOf(EnumLayoutType.COLUMNHEADERS) + 1;
			int startColumn = gridInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS) + 1;

			// Titles are written from the top-left of the base cell, above the column headers.
			int starterRow = 1;	//titles begin at row one: configurable--- i move one down for addin version position
			int starterColumn = 1;  //this is the beginning
			
			SetExcelUpdating(false);

            EventMarker otherMarker = new EventMarker("Complete Rendering, SetRelativeCell");
            otherMarker.StartNow();
            // The base cell is the anchor moved below the page header rows, so headers and titles
            // land under them.
            int basedRow = this._cell.Row + _numberOfRowsForPageHeader;
            int basedColumn = this._cell.Column;
            _gridCalls.SetRelativeCell(this._worksheet, basedRow, basedColumn);
            otherMarker.StopNow();
            Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", this._reportLoc.ReportInstance.Guid, otherMarker.ToString());

			try
			{
				try
				{                
					int RowsAdded = 0;
					// Outline or merging runs first, and any rows it inserts are added to
					// _OffsetStartRow before the totals are computed.
					success = CompleteForRestructured(ref RowsAdded);
					_OffsetStartRow += RowsAdded;

					if (!success)
						return false;

					if (this._reportLoc.ReportInstance.HasDisplayBeenCanceled())
					{
						return true;
					}


					if (this._reportLoc.ReportInstance.HasDisplayBeenCanceled())
					{
						return true;
					}

					// real rows... count titles &  headers!
					// ignore exact totals for "optimization" of the range
					_totalRows = _OffsetStartRow + gridInfo.StartRowOf(EnumLayoutType.ROWHEADERS) + _addedRowsForOutlineMode; //row headers has correct rows...height of titles
					_totalColumns = gridInfo.StartColumnOf(EnumLayoutType.METRICS) + gridInfo.NumberOfRetrievedColumns; //this is the actual width

					if (_totalRows == 0) _totalRows = 1;
					if (_totalColumns == 0) _totalColumns = 1;

					// The resize keeps the top-left corner that PrepareArea or the data-mart and
					// cube paths gave the range.
					_rangeOfResults = _rangeOfResults.get_Resize(_totalRows, _totalColumns);


					if (gridInfo.GridNavigator != null)
					{
						// in new model, titles are rendered along with headers!

						if (gridInfo.HasColumnHeaders)
						{
							otherMarker.Name = "Complete Rendering, EvaluateColumnHeaders";
							otherMarker.StartNow();

							_gridProcessor.EvaluateColumnHeaders(out colHeadersDCArray);
							otherMarker.StopNow();
							Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());

							#region Shared by column headers and titles
							// The widths flag is kept for the column-width step after autofilter;
							// the merge flag limits the formatting pass to merging.
							columnWidthsColDefined = colHeadersDCArray.ColumnWidthsDefined;
							colHeadersDCArray.OptimizeFormatting = true;						
							colHeadersDCArray.NeedMergeOnly = gridInfo.MergeColumns;				//flags that we need to merge ONLY						
							
							//nothing above row header
							{
								if ( hasColumnHeaders)
								{
									otherMarker.Name = "Complete Rendering, SetValueArray";
									otherMarker.StartNow();
									_gridCalls.SetValueArray(startRow, startColumn, colHeadersDCArray);
									otherMarker.StopNow();
									Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());

									if (useFormatting)
									{
										otherMarker.Name = "Complete Rendering, ApplyFormatting";
										otherMarker.StartNow();
										_gridCalls.ApplyFormatting(startRow, startColumn, colHeadersDCArray);
										otherMarker.StopNow();
										Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());
									}
									else
									{
										otherMarker.Name = "Complete Rendering, ApplyMergingOnly";
										otherMarker.StartNow();
										_gridCalls.ApplyMergingOnly(startRow, startColumn, colHeadersDCArray);
										otherMarker.StopNow();
										Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());
									}

									otherMarker.Name = "Complete Rendering, AddHyperlinks";
									otherMarker.StartNow();						
									_gridCalls.AddHyperlinks(startRow, startColumn, colHeadersDCArray);
									otherMarker.StopNow();
									Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());

									otherMarker.Name = "Complete Rendering, ApplyImages";
									otherMarker.StartNow();
									_gridCalls.ApplyImages(startRow, startColumn, colHeadersDCArray, ref this._shapeNames);
									otherMarker.StopNow();
									Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());
								

									otherMarker.Name = "Complete Rendering, AdjustOver255List";
									otherMarker.StartNow();
									// Long-text positions are shifted by the same start row and
									// column before being added to the shared list.
									colHeadersDCArray.AdjustOver255List(startRow, startColumn);
									otherMarker.StopNow();
									Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());

									_over255List.AddRange(colHeadersDCArray.Over255List);
								}
							}
							#endregion Shared by column headers and titles
							
							#region columns positions
							if ( hasColumnHeaders )
							{
								_renderedArea.SetStartRow(EnumGridSections.COLUMNHEADERS_AREA,startRow);
								_renderedArea.SetStartColumn(EnumGridSections.COLUMNHEADERS_AREA, startColumn);
											
								_renderedArea.SetNumberOfColumns(EnumGridSections.COLUMNHEADERS_AREA, colHeadersDCArray.NumberOfColumns);
								_renderedArea.SetNumberOfRows(EnumGridSections.COLUMNHEADERS_AREA, colHeadersDCArray.NumberOfRows);
							}
							#endregion columns positions

							// new status even if no column headers... to get total info right
							_renderedArea.SetStatus(EnumGridSections.COLUMNHEADERS_AREA, EnumRangeStatus.SET);	
						}

					}
					
					
					// Titles 
					if (_reportLoc.ReportInstance.HasDisplayBeenCanceled())
					{
						return true;
					}

					otherMarker.Name = "Complete Rendering, EvaluateTitles";
					otherMarker.StartNow();
					// Titles are evaluated even when they are not written, because the
					// column-width step reads titleDCArray.
					_gridProcessor.EvaluateTitles(out titleDCArray);
					otherMarker.StopNow();
					Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());

					// success is still true at this point; the check keeps titles out if an
					// earlier step failed.
					if (hasTitles && _applyTitles && success)
					{
						if (gridInfo.LayoutNavigator != null)
						{
							#region Titles
							columnWidthsTitleDefined = titleDCArray.ColumnWidthsDefined;

							otherMarker.Name = "Complete Rendering, SetValueArray";
							otherMarker.StartNow();
							_gridCalls.SetValueArray(starterRow, starterColumn, titleDCArray);
							otherMarker.StopNow();
							Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());

							otherMarker.Name = "Complete Rendering, ApplyFormatting";
							otherMarker.StartNow();
							_gridCalls.ApplyFormatting(starterRow, starterColumn, titleDCArray);
							otherMarker.StopNow();
							Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());

							otherMarker.Name = "Complete Rendering, AddHyperlinks";
							otherMarker.StartNow();		
							_gridCalls.AddHyperlinks(starterRow, starterColumn, titleDCArray);
							otherMarker.StopNow();
							Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());

							otherMarker.Name = "Complete Rendering, ApplyImages";
							otherMarker.StartNow();
							_gridCalls.ApplyImages(starterRow, starterColumn, titleDCArray, ref this._shapeNames);
							otherMarker.StopNow();
							Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());
						

							otherMarker.Name = "Complete Rendering, AdjustOver255List";
							otherMarker.StartNow();
							titleDCArray.AdjustOver255List(starterRow, starterColumn);
							otherMarker.StopNow();
							Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());
							_over255List.AddRange(titleDCArray.Over255List);

							#endregion

							#region Log "title" position
							_renderedArea.SetStartRow(EnumGridSections.TITLE_AREA,starterRow);
							_renderedArea.SetStartColumn(EnumGridSections.TITLE_AREA, starterColumn);
														
							_renderedArea.SetNumberOfColumns(EnumGridSections.TITLE_AREA, titleDCArray.NumberOfColumns);
							_renderedArea.SetNumberOfRows(EnumGridSections.TITLE_AREA, titleDCArray.NumberOfRows);
							
							_renderedArea.SetStatus(EnumGridSections.TITLE_AREA,EnumRangeStatus.SET);	
							

							#endregion Log "title" postiion
						} // if (gridInfo.LayoutNavigator != null)
					}

							
					#region Row Header, data starting position
					// rows are "painted" after rows header....
					_renderedArea.SetStartRow(EnumGridSections.ROWHEADERS_AREA,gridInfo.StartRowOf(EnumLayoutType.METRICS) + 1);			//right postion after headers				
					_renderedArea.SetStartColumn(EnumGridSections.ROWHEADERS_AREA, 1);		//start with the titles...
									
					_renderedArea.SetNumberOfColumns(EnumGridSections.ROWHEADERS_AREA, gridInfo.NumberColumnsFor(EnumLayoutType.ROWHEADERS) ); 
					_renderedArea.SetNumberOfRows(EnumGridSections.ROWHEADERS_AREA, gridInfo.NumberOfRetrievedRows);

					_renderedArea.SetStatus(EnumGridSections.ROWHEADERS_AREA,EnumRangeStatus.SET);	

							
							
					#region Those "estimates" are no REALLY not needed
							
					// rows are "painted" after rows header....
					_renderedArea.SetStartRow(EnumGridSections.DATA_AREA,gridInfo.StartRowOf(EnumLayoutType.METRICS) + 1);			//right postion after headers				
					_renderedArea.SetStartColumn(EnumGridSections.DATA_AREA, gridInfo.StartColumnOf(EnumLayoutType.METRICS) + 1);
												
					// The data width comes from the column headers array, and is 0 when no column
					// headers were evaluated.
					int actualNumberOfColumnsFetched = 0;								
					if ( colHeadersDCArray != null )
						actualNumberOfColumnsFetched = colHeadersDCArray.NumberOfColumns;

					_renderedArea.SetNumberOfColumns(EnumGridSections.DATA_AREA,  actualNumberOfColumnsFetched);
					_renderedArea.SetNumberOfRows(EnumGridSections.DATA_AREA, gridInfo.NumberOfRetrievedRows);
					
					_renderedArea.SetStatus(EnumGridSections.DATA_AREA,EnumRangeStatus.SET);	
					#endregion Those "estimates" are no REALLY not needed

					#endregion

							
					try
					{
						// Create a new named range if one doesn't exist
						otherMarker.Name = "Complete Rendering, Named Range";
						otherMarker.StartNow();

						// An existing name is pointed at the new range. Otherwise a name is built
						// from the page-by elements, or from the report name, and made unique in
						// the workbook; an empty result means no name is added. Failures here are
						// only logged and do not change success.
						if( this._namedRange.Length > 0 ) 
						{					
							otherMarker.Name = "Complete Rendering, Named Range '" + this._namedRange + "'";
					        Excel.Name namedExcelRange = Utils.FindNamedRange(_workbook, this._namedRange);
	                        if (namedExcelRange != null)
							    namedExcelRange.RefersTo = this._rangeOfResults;
						}
						else 
						{
							string pageBy = string.Empty;
							if ( this._pageSpecAppend !=	null ) 
							{
								pageBy = Utils.ConstructRangeName(
									                                BelraBex.Kernel.ConfigOptions.ExcelSheetNaming,
									                                _pageSpecAppend.ElementList(),
									                                _reportLoc.ReportInstance.Name
									                             );
							}
							else 
							{
								pageBy = _reportLoc.ReportInstance.Name;
							}

							this._namedRange = Utils.DetermineNewRangeName( _workbook, pageBy );							
						        EventMarker markerAdd = new EventMarker( "Complete Rendering, Add Named Range '" + this._namedRange + "'" );
						        markerAdd.StartNow();
						        if( this._namedRange.Length > 0 )
							        _workbook.Names.Add( this._namedRange, _rangeOfResults, missing, missing, missing, missing, missing, missing, missing, missing, missing );
						        markerAdd.StopNow();
						        Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, markerAdd.ToString());
						}
								
							
						otherMarker.StopNow();
						Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());
					}

					catch (Exception exp)
					{
						Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, exp.Message);
					}

					if (this._reportLoc.ReportInstance.HasDisplayBeenCanceled())
					{
						return true;
					}
				} // end try	
				catch (Exception exp)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, "Failed to render data to grid: " + exp.Message);
					return false;
				}

				#region AutoFilter		
				
				otherMarker.Name = "Complete Rendering, ApplyAutoFilter";
				otherMarker.StartNow();
				// A failed autofilter sets success to false, but the width and height steps still
				// run before success is checked.
				if (!ApplyAutoFilter() && success)
					success = false;			
				otherMarker.StopNow();
				Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());
				#endregion AutoFilter
						
				// Call ApplyColumnWidths here
				otherMarker.Name = "Complete Rendering, Apply Column Widths";
				otherMarker.StartNow();
				try
				{
					#region Excel widths			
				
					// When widths are defined and APPLY_DEFINED_COLUMN_WIDTH is set, the range may
					// autofit first and then the defined widths are applied over it. When widths
					// are defined and AUTOFIT is set, or none are defined and GridAutoFitColumns
					// is on, the range only autofits. Otherwise widths are left as they are. Each
					// autofit is preceded by turning off text wrap on the whole range.
					bool hasOneColumnWidthSpecified = columnWidthsColDefined || columnWidthsTitleDefined;

					if (hasOneColumnWidthSpecified && _displaySettings.ApplyColumnWidths == EnumApplyColumnWidths.APPLY_DEFINED_COLUMN_WIDTH)
					{
							
						if (_displaySettings.GridAutoFitColumns)
						{
							_rangeOfResults.WrapText = false;
							_rangeOfResults.Columns.AutoFit();
						}					
							
						// colums widths defined from "columnheaders" -- col widths, col spans, etc
						if (columnWidthsColDefined && _displaySettings.ApplyColumnWidths
	                            == EnumApplyColumnWidths.APPLY_DEFINED_COLUMN_WIDTH)
						{
							_gridCalls.ApplyColumnWidths(startRow, startColumn, colHeadersDCArray);																		
						}

						// When the title widths are not applied, a non-negative
						// ExtraWidthColumnDefined still widens the title's last merged column,
						// after autofitting again when that is enabled.
						if (columnWidthsTitleDefined && titleDCArray.ColumnWidthsDefined && _displaySettings.ApplyColumnWidths
	                            == EnumApplyColumnWidths.APPLY_DEFINED_COLUMN_WIDTH)
						{
							_gridCalls.ApplyColumnWidths(starterRow, starterColumn, titleDCArray);						
						}
						else if (titleDCArray.ExtraWidthColumnDefined >= 0)//we still need to check if the LAST MERGED column in the title has additional spacing...
						{
							//auto fit needs to be called again...
							if (_displaySettings.GridAutoFitColumns)
							{

								_rangeOfResults.WrapText = false;
								_rangeOfResults.Columns.AutoFit();
							}
							_gridCalls.ApplyExtraColumnWidth(starterRow, starterColumn, titleDCArray);
						}

					}
	                else if (hasOneColumnWidthSpecified && _displaySettings.ApplyColumnWidths
	                        == EnumApplyColumnWidths.AUTOFIT_COLUMN_WIDTHS ||
	                         !hasOneColumnWidthSpecified && _displaySettings.GridAutoFitColumns)                        
					{
						_rangeOfResults.WrapText = false;
						_rangeOfResults.Columns.AutoFit();

					} // not specific defined column width and user wants autofit on HEADERS

					otherMarker.StopNow();
					Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());			
					#endregion

					#region Export row height
					// this is not the same than former pixel height +1...			
					otherMarker.Name = "Complete Rendering, Apply Row Heights";
					otherMarker.StartNow();

					// A RowHeight of -1 means the XML defines no row height.
					bool exportRowHeight = gridInfo.RowHeight != -1;
	                if (exportRowHeight && _displaySettings.ApplyRowHeights == EnumApplyRowHeights.APPLY_DEFINED_ROW_HEIGHT)
	                {
						// auto fit the page headers

						Excel.Range sampleRange = _cell[1, 1];
						// Example: 20 total rows with 15 data rows leave 5 header rows, plus 2
						// page header rows gives 7; 8 total columns with 6 data columns gives 2.
						// That block of header rows is autofitted.
						int numRowsToResize = gridInfo.TotalRows - gridInfo.TotalRowsInData;
						numRowsToResize += this._numberOfRowsForPageHeader;
						int numColumnsToResize =  gridInfo.TotalColumns - gridInfo.TotalColumnsInData;

						sampleRange = sampleRange.get_Resize(numRowsToResize, numColumnsToResize);
						sampleRange.Rows.AutoFit();


						// Data rows start one row below the row header offset plus page headers;
						// for offset 3 and 2 page header rows that is row 6, and with 15 data rows
						// eRows is 14, so rows 6 to 20 get the fixed height converted from pixels
						// to points.
						int oRow = (gridInfo.StartRowOf(EnumLayoutType.ROWHEADERS) + this._numberOfRowsForPageHeader) +1;
						int oColumn = 1;
						int eRows = gridInfo.TotalRowsInData-1;
						int eColumns = gridInfo.TotalColumnsInData;
						int bRow = _cell.Row;
						Excel.Range oCell = _cell[oRow, oColumn];
						Excel.Range eTotalsCell = _cell[oRow + eRows, oColumn + eColumns];
						Excel.Range oColRange = ((Excel.Worksheet)_cell.Worksheet).Range[oCell, eTotalsCell];
						oColRange.RowHeight = Utils.PixelsToPoints(gridInfo.RowHeight);
	                }
	                else if (exportRowHeight && _displaySettings.ApplyRowHeights == EnumApplyRowHeights.AUTOFIT_ROW_HEIGHTS ||
	                        !exportRowHeight && _displaySettings.GridAutoFitRows)                        
	                {
						_rangeOfResults.Rows.AutoFit();
					}

					otherMarker.StopNow();
					Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());
					#endregion
				}
				catch (Exception exp)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, "Failed to auto fit area: " + exp.Message);
					success = false;
				}

				if (this._reportLoc.ReportInstance.HasDisplayBeenCanceled())
				{
					return true;
				}

				// Outline levels and border are skipped once any earlier step has failed.
				if (!success)
					return false;

				otherMarker.Name = "Complete Rendering, Outline Mode";
				otherMarker.StartNow();				
				#region export outline
				// Unless the outline is fully expanded, groups collapse to the default level,
				// raised to 1 when it is lower.
				if (_displaySettings.OutlineMode || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_OUTLINE_MODE || _displaySettings.AutoGroup)
				{					
					if (!_gridXMLHelper.OutlineModeFullExpand)
					{
						int expandLevel = _gridXMLHelper.OutlineModeDefaultLevel;
						if (expandLevel < 1) expandLevel = 1;
						_rangeOfResults.Worksheet.Outline.ShowLevels(expandLevel, missing);
					}
				}		
				#endregion
				otherMarker.StopNow();
				Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());				

				#region Apply Border
				otherMarker.Name = "Complete Rendering, Apply Border";
				otherMarker.StartNow();
				try
				{
					// The border and the report-name range name are applied only after full
					// success. A failed border sets success to false, but an error from naming is
					// caught outside and leaves success true.
					if (_displaySettings.ApplyBorder && success)
					{
						try
						{
							_rangeOfResults.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, missing);
						}
						catch (Exception exp)
						{
							Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, "Failed to apply border to report: " + exp.Message);
							success = false;
						}


	                    // ValidExcelRangeName can return an empty string, and then no name is set.
	                    string validRangeName = Utils.ValidExcelRangeName(_reportLoc.ReportInstance.Name);
						if (validRangeName.Length > 0)
							_rangeOfResults.Name = validRangeName;
					}
				}
				catch (Exception exp)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, "Failed to apply border to report: " + exp.Message);
					success = true; //true for this, did not erred
				}

				#endregion
				otherMarker.StopNow();
				Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());				
			}
			catch (Exception exp)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, exp.Message);
				success = false;
			}
			finally
			{
				otherMarker.Name = "Complete Rendering, Set Excel Updating";
				otherMarker.StartNow();
				SetExcelUpdating(true);
				otherMarker.StopNow();
				Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());

				otherMarker.Name = "Complete Rendering, Set Worksheet Visibility";
				otherMarker.StartNow();
				if (_worksheet != null)
					_worksheet.Visible = _priorVisibility;
				otherMarker.StopNow();
				Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());

				otherMarker.Name = "Complete Rendering, Select Cell";
				otherMarker.StartNow();
				if (_priorVisibility == Excel.XlSheetVisibility.xlSheetVisible && _cell != null)
				{
					otherMarker.Name = "Complete Rendering, Selecting Cell";
					try
					{
						_cell.Select();
					}
					catch { }
				}
				otherMarker.StopNow();
				Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());

				otherMarker.Name = "Complete Rendering, Garbage Collection (optional)";
				otherMarker.StartNow();
				Utils.GarbageCollection();
				otherMarker.StopNow();
				Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());

				otherMarker.Name = "Cleanup Outline Marker Trees";
				otherMarker.StartNow();
				if (_rootOutline != null)
					_rootOutline.Cleanup();
				if (_mixedOutline != null)
					_mixedOutline.Cleanup();
				if (!BelraBex.Kernel.ConfigOptions.SaveReportXML)
					Utils.DeleteFile(_reportLoc.ReportInstance.ResultXMLFile);
				otherMarker.StopNow();
				Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, otherMarker.ToString());

				docMarker.StopNow();
				Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteRendering", _reportLoc.ReportInstance.Guid, docMarker.ToString());
			}

			return success;
		}

		

		/// <summary>
		/// Turns Excel redrawing off or on around bulk writes. Turning it on is skipped for chart
		/// modes. When embedded, ScreenUpdating is left alone for chart-as-image chart modes and
		/// bitmap pasting. When not embedded, the base class's SetScreenUpdating is used for the
		/// report's object instance. Errors are only logged.
		/// </summary>
		protected void SetExcelUpdating(bool enable)
		{			
			try
			{				
				if ( enable )
				{
					// override flag because chart always doesnt need it...if screen updating is false...
					if ( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART || _displaySettings.PresentAs== EnumPresentAs.PRESENTAS_CHART_IMPLICIT)
						return;
				}

				if (this._isEmbedded)
				{
					//cannot have sceen updating false when doing copy... its fine if we are doing a chart...
                    if ((_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART
                        || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT
                        || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART
                        || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
                             && _displaySettings.ChartAsImage
                    || BelraBex.Kernel.ConfigOptions.WordGridPasteType == EnumPasteType.PASTE_BITMAP)
					{
						// screen updating stays as it is while copying images or pasting bitmaps
					}
					else
					{
						_app.ScreenUpdating = enable;
					}
				}
				else
				{
					//this is much faster aproach in Word					
					this.SetScreenUpdating(_reportLoc.ObjectInstance, enable);						
				}


			}
			catch (Exception exp)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.SetExcelUpdating", _reportLoc.ReportInstance.Guid, "Failed to set screen updating: " + exp.Message);
			}
		}

		/// <summary>
		/// Returns in rangeOfData the area from the anchor sized to the helper's total rows and
		/// columns. Example: 20 rows with 2 page header rows included gives 22 rows. It returns
		/// false when the sheet name cannot be found or the resize throws.
		/// </summary>
		internal bool GetRangeOfData(ref Excel.Range rangeOfData, bool includePageHeaders)
		{
			Excel.Worksheet worksheet = null;
			object missing = Type.Missing;

			try
			{
				worksheet = _workbook.Worksheets[_sheetName];
			}
			catch (Exception exp)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.GetRangeOfData", _reportLoc.ReportInstance.Guid, "Could not find sheet '" + _sheetName + "':  " + exp.ToString());
				return false;
			}

			try
			{
				int totalRows = _gridXMLHelper.TotalRows;

				if (includePageHeaders)
					totalRows += _numberOfRowsForPageHeader;


				int totalColumns = _gridXMLHelper.TotalColumns;		


				rangeOfData = _cell.get_Resize(totalRows, totalColumns);


			}
			catch (Exception exp)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.GetRangeOfData", _reportLoc.ReportInstance.Guid, "Failed to get range:  " + exp.ToString());
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the outputs to the configured limits and returns false, after logging a warning,
		/// when the helper's grid is larger than either limit.
		/// </summary>
		internal bool GetDisplayableLimitsForExcel(ref int numRows, ref int numColumns)
		{
						
			numRows = _excelRowLimit	;
			numColumns = _excelColumnLimit;


			if (_gridXMLHelper.TotalRows > _excelRowLimit || _gridXMLHelper.TotalColumns > _excelColumnLimit)
			{				
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.GetDisplayableLimitsForExcel", this._reportLoc.ReportInstance.Guid, Utils.GetEVRELOROfficeString("MOZ_WARNING_EXCELLIMITSEXCEEDED", this._reportLoc.ReportInstance.ReportName));
				return false;
			}


			Excel.Range cell = this.StartingCellObject;
			int StartingRow = cell.Row;			
			int StartingColumn = cell.Column;

			if (_gridXMLHelper.TotalRows > _excelRowLimit)
				_numberOfDisplayableRows = _excelRowLimit - StartingRow;

			if (_gridXMLHelper.TotalColumns > _excelColumnLimit)
				_numberOfDisplayableColumns = _excelColumnLimit - StartingColumn;

			return true;
		}
		#endregion


		internal bool AvoidProcess
		{
			set { _doNotProcessGrid = value; }
		}
		internal Excel.Application Application
		{
			get { return _app; }
			set { _app = value; }
		}

		internal Excel.Workbook Workbook
		{
			get { return _workbook; }
			set { _workbook = value; }
		}
		
		internal Excel.Worksheet Worksheet
		{
			get { return _worksheet; }
			set { _worksheet = value; }		
		}

		internal string SheetName
		{
			get { return _sheetName; }
			set { _sheetName = value; }		
		}
		
		internal string CellName
		{
			get { return _cellName; }
			set { _cellName = value; }		
		}

		internal MWSReportHeader[] ReportHeaders
		{
			get { return _reportHeaders; }
			set { _reportHeaders = value; }
		}

		internal int TotalRows
		{
			get { return _totalRows; }
		}

		internal void AddNumberOfRows(int num)
		{
			_totalRows += num;
		}

		internal BelraBex.ReportLocation ReportLoc
		{
			get { return _reportLoc; }
			set { _reportLoc = value; }
		}

		internal string LastXMLFile
		{
			get { return _lastXMLFile; }
		}

		internal int TotalColumns
		{
			get { return _totalColumns; }
		}

		internal string UniqueStylesLookup
		{
			get { return _uniqueStylesLookup; }
		}

		internal bool Flattened
		{
			get { return _flattened; }
			set { _flattened = value; }
		}

		internal bool EmptyResults
		{
			get { return _emptyResult; }
			set { _emptyResult = value; }
		}

		internal bool DisplayAttributeForms
		{
			get { return _displayForms; }
			set { _displayForms = value; }
		}

		internal bool AutoFilters
		{
			get { return _autoFilter; }
			set { _autoFilter = value; }
		}

		internal BelraBex.DisplaySettings DisplaySettings
		{
			get { return _displaySettings; }
			set { _displaySettings = value; }
		}

		internal int DisplayableRows
		{
			get { return _numberOfDisplayableRows; }
			set { _numberOfDisplayableRows = value; }
		}

		internal int DisplayableColumns
		{
			get { return _numberOfDisplayableColumns; }
			set { _numberOfDisplayableColumns = value; }		
		}

		internal EVRELORGridXMLHelper GridInformation
		{
			get { return _gridXMLHelper; }
		}

		/// <summary>
		/// Write-only; it does nothing when no worksheet has been resolved yet.
		/// </summary>
		internal Excel.XlSheetVisibility Visible
		{
			set {
				if (_worksheet != null)
                    _worksheet.Visible = value;
            }
		}

		// in  cases of embedded excel, we need to set active cell
		internal Excel.Range StartingCellObject
		{ 
			get { return _cell; }
		}

		internal bool ApplyTitles
		{
			set { _applyTitles = value; }
		}
		
		internal bool NewFormatting
		{
			set { _newFormatting = value; }
		}

		internal List<Int32> SubtotalRows
		{
			get { return _subtotalRows; }
		}

		internal Int32 SubtotalColumnsCount
		{
			get { return _subtotalColumnsCount; }
		}

		internal Int32 NumberOfRowsForPageHeader 
		{ 
			get { return _numberOfRowsForPageHeader;} 
		}

		
		internal int NumberOfFetches
		{
			get {return _numberOfFetches;}
			set {_numberOfFetches = value;}
		}

		internal GridRenderingInfo RenderedArea
		{
			get {return _renderedArea;}
		}
		internal string NamedRange
		{
			get { return this._namedRange; }
			set { this._namedRange = value; }
		}
		#region Internal Methods - Handling protected members
		/// <summary>
		/// Resolves the Excel objects the render writes through. It fails when both the application
		/// and the workbook are null. A missing workbook is taken from the active one, or a new one
		/// is added. The sheet is found by name, "Sheet1" when none is set, or added. The anchor
		/// cell defaults to "A1".
		/// </summary>
		protected bool SetupExcelObjects(bool setVisibility)
		{
			object missing = Type.Missing;

			try
			{
				if ( _app == null && _workbook == null )
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.SetupExcelObjects", _reportLoc.ReportInstance.Guid, "Application and workbook are null");
					return false;
				}

				if (_workbook == null)
				{
					if (_app != null)
						_workbook = _app.ActiveWorkbook;

					// A failed Workbooks.Add is only logged, so _workbook can still be null when
					// the sheet lookup below runs, and that throws into the outer catch.
					if (_workbook == null)
					{
						try
						{
							_workbook = _app.Workbooks.Add(missing);
						}
						catch(Exception exp)
						{
							Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.SetupExcelObjects", _reportLoc.ReportInstance.Guid, "Add workbook failed: " + exp.ToString());
						}
					}
				}

				// In skip mode the sheet, cell and formatting steps do not run, and
				// AddReportXMLFile returns right after this.
				if ( _doNotProcessGrid ) return true; // we do not stop the process...


				if (_sheetName == null || _sheetName.Length == 0)
				{
					_sheetName = "Sheet1";
				}

				try
				{
					// The Worksheets indexer throws for an unknown name, and the catch adds a
					// sheet with that name.
					_worksheet = _workbook.Worksheets[_sheetName];
				}
				catch
				{
					_worksheet = ExcelWorkbookCalls.AddWorksheet(_workbook, _sheetName);
				}

				
				
				if (_worksheet == null)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.SetupExcelObjects", _reportLoc.ReportInstance.Guid, "Worksheet is null");
					return false;
				}

				// Without setVisibility, _priorVisibility keeps whatever value it held before, and
				// CompleteRendering still writes it back.
				if (setVisibility)
				{
					_priorVisibility = _worksheet.Visible;
					_worksheet.Visible = Excel.XlSheetVisibility.xlSheetVisible;
				}

				
				if (_cellName == null || _cellName.Length == 0)
				{
					_cellName = "A1";
				}

                try
                {
                    _cell = ((Excel.Worksheet)_worksheet).Range[_cellName, missing];
                }
                catch (Exception exp)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.SetupExcelObjects", _reportLoc.ReportInstance.Guid, "Cell get range: " + exp.ToString());
                    return false;
                }

				if ( _displaySettings.ApplyEVRELORFormats && _newFormatting )
				{
					_worksheet.Activate();

					if (_flattened && _appendXML == 0)
					{						
						_uniqueStylesLookup += "F";
					}

					string totalUniqueStylesLookup = _uniqueStylesLookup;
					if (_pageSpecAppend != null) totalUniqueStylesLookup += _pageSpecAppend.ToString();           
				}

                try
                {
                    // Existing row outlines are removed unless configuration allows several
                    // outlines; errors here are ignored.
                    if (!BelraBex.Kernel.ConfigOptions.MultipleOutlines )
				        _worksheet.Rows.ClearOutline();
                }
                catch { }
				return true;
			}
			catch (Exception exp)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.SetupExcelObjects", _reportLoc.ReportInstance.Guid, "Miscellaneous error: " + exp.ToString());
				// Any other failure turns off formatting in the shared display settings, which
				// then also affects later renders that use them.
				_displaySettings.ApplyEVRELORFormats = false;
				return false;
			}


		}

		/// <summary>
		/// Merges the row header cells of each group from its header row down to endRow, from the
		/// deepest depth up to depthVal. Example: depthVal 2 and four depths give subCategory 4, 3,
		/// then 2. With a last header row of 10 and endRow 14, cells in rows 11 to 15 of that
		/// column are merged. It stops at the first failure and does nothing for flattened grids.
		/// </summary>
		protected void MergeAutoGroupRowHeaders(int depthVal, int endRow)
		{
		
			if ( _flattened ) return;

			object missing = Type.Missing;
			Excel.Range rangeObject = null;
			int depthVal2 = depthVal - 1;
			bool maxMergeColumnFound = false;

			try
			{
				for (int i = (_lastRowHeaders.Count - 1); i >= depthVal2 && !maxMergeColumnFound; i--)
				{					
					int subCategory = depthVal + (i - depthVal2);
					int column2 = _gridXMLHelper.GetRowTitleDepthToColumn(subCategory);
					List<Int32> headerRows = _headerRows[subCategory - 1];
					int row1 = headerRows[headerRows.Count - 1] ;
										
					try
					{
						Excel.Range cell1 = (Excel.Range)_cell[(row1 + 1), (column2 + 1)];
						
						rangeObject = cell1.get_Resize((endRow - row1 + 1), 1);
						rangeObject.MergeCells = true;
					}
					catch (Exception exp)
					{
						Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.MergeAutoGroupRowHeaders", _reportLoc.ReportInstance.Guid, "Failed to get range:  " + exp.ToString());
						return;
					}
				}
			}
			catch (Exception exp)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.MergeAutoGroupRowHeaders", _reportLoc.ReportInstance.Guid, exp.Message);
			}
		}

        /// <summary>
        /// Writes page headers above the grid and counts the rows used. In compact mode all values
        /// are joined with ", " into one cell. In classic mode each header gets its own row, with
        /// its title in the first column and its value in the next. Cells are set to text format
        /// "@" first, so Excel stores the strings as written.
        /// </summary>
        protected bool PageInfo(System.Xml.XPath.XPathNavigator gridNode)
        {
            System.Xml.XPath.XPathNavigator phe;
            System.Xml.XPath.XPathNavigator ph, n, phed;
            Excel.Range phCell;

            Int32 startRow = _gridXMLHelper.StartRowOf(EnumLayoutType.PAGEHEADERS);
            Int32 startColumn = _gridXMLHelper.StartColumnOf(EnumLayoutType.PAGEHEADERS);
            phe = gridNode.SelectSingleNode(".//phs");
            XPathNodeIterator nodes = phe.Select(".//ph");
            string textValue;

            _numberOfRowsForPageHeader = 0;
            // With no page headers, the count stays 0 and _OffsetStartRow is unchanged.
            if (nodes.Count == 0) return true;
			
			// compact page headers: all in one cell
			if ( this._displaySettings.PageHeadersCompactOn )
			{
				string compactPageHeaders = string.Empty; 
				int count = 0;
				while (nodes.MoveNext())
				{
					if ( count++ > 0 ) compactPageHeaders += ", ";
					phed = nodes.Current;
					n = phed.SelectSingleNode(XMLHelper.GetSearchAttribute("h", "cet", "1"));
					// The value is the node selected by XMLHelper.GetSearchAttribute("h", "cet",
					// "1"), the same lookup the classic branch and the string overload use.
					compactPageHeaders += n.Value;
				}
				startRow++;
				phCell = _cell[startRow, startColumn + 1];
				{
				phCell.NumberFormat = "@";
				phCell.Value2 = compactPageHeaders;	
				}
				this._numberOfRowsForPageHeader = 1;
			}
			else 
			{// classic

				while (nodes.MoveNext())
				{
					startRow++;
					phed = nodes.Current;
					ph = phed.SelectSingleNode(".//t");
					textValue = ph.Value;

					phCell = _cell[startRow, startColumn + 1];
					phCell.NumberFormat = "@";
					phCell.Value2 = textValue;

					n = phed.SelectSingleNode(XMLHelper.GetSearchAttribute("h", "cet", "1"));
					textValue = n.Value;

					phCell = _cell[startRow, startColumn + 2];
					phCell.NumberFormat = "@";
					phCell.Value2 = textValue;

					this._numberOfRowsForPageHeader++;
				}
			}

            // Example: page headers starting at offset 0 with three classic headers fill rows 1 to
            // 3 and add 3 to _OffsetStartRow; compact mode fills row 1 and adds 1.
            _OffsetStartRow += startRow;

            return true;
        }

        /// <summary>
        /// Returns the page header values joined with ", " and writes no cells. It also sets
        /// _numberOfRowsForPageHeader to 0, which the rendering steps that read that count then
        /// see.
        /// </summary>
        internal string PageInfo()
        {
            System.Xml.XPath.XPathNavigator phe;
            System.Xml.XPath.XPathNavigator ph, n, phed;

            System.Xml.XPath.XPathNavigator gridNode = _gridXMLHelper.GridNavigator;
            Int32 startRow = _gridXMLHelper.StartRowOf(EnumLayoutType.PAGEHEADERS);
            Int32 startColumn = _gridXMLHelper.StartColumnOf(EnumLayoutType.PAGEHEADERS);
            phe = gridNode.SelectSingleNode(".//phs");
            XPathNodeIterator nodes = phe.Select(".//ph");
            string textValue = string.Empty;

            _numberOfRowsForPageHeader = 0;
            if (nodes.Count == 0) return string.Empty;
            
            int count = 0;
            while (nodes.MoveNext())
            {
                phed = nodes.Current;
                if (count > 0) textValue += ", ";
                n = phed.SelectSingleNode(XMLHelper.GetSearchAttribute("h", "cet", "1"));
                textValue += n.Value;
                count++;
            }
            
            return textValue;
        }

        /// <summary>
        /// Checks that the grid fits below the anchor and clears the area it will fill. Example: an
        /// anchor in row 5 with 100 rows reaches row 104, which must not pass the row limit. A
        /// minimized window or hidden sheet is shown for the duration, then put back in finally.
        /// When the named sheet cannot be found, it falls back to the current sheet and cell.
        /// </summary>
        protected bool PrepareArea()
        {


            //select beginning and all way to diagonal
            object missing = Type.Missing;
            bool success = false;
			
            Excel.Range cell = null;
            Excel.Worksheet worksheet = null;
            Excel.Range range;
            bool needNew = true;
			bool restoreMinimized = false;

			Excel.XlSheetVisibility visibility = Excel.XlSheetVisibility.xlSheetVisible;

			Excel.Application oApp = this._workbook.Application;


            try
            {
                if (_sheetName.Length > 0)
                {
                    try
                    {
                        worksheet = _workbook.Worksheets[_sheetName];
                    }
                    catch
                    {
                        worksheet = this._worksheet;
                        cell = this._cell;
                        needNew = false;
					}

                    if (needNew)
                        cell = ((Excel.Worksheet)worksheet).Range[_cellName, missing];
                }
                else
                {
                    cell = _cell;
                    worksheet = _worksheet;
                }

                int startingRow     = this._cell.Row;
                int startingColumn  = this._cell.Column;


                int totalRows       = (startingRow -1)+ _gridXMLHelper.TotalRows;
                int totalColumns    = (startingColumn -1) + _gridXMLHelper.TotalColumns;

				if (totalRows > _excelRowLimit || totalColumns > _excelColumnLimit)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.PrepareArea", this._reportLoc.ReportInstance.Guid, Utils.GetEVRELOROfficeString("MOZ_WARNING_EXCELLIMITSEXCEEDED", this._reportLoc.ReportInstance.ReportName));
					return false;
				}

				#region Save original excel's state to restore it
				if (oApp.ActiveWindow != null && oApp.ActiveWindow.WindowState == Excel.XlWindowState.xlMinimized)
				{
					restoreMinimized = true;
					oApp.ActiveWindow.WindowState = Excel.XlWindowState.xlNormal;
				}

				// A visibility value of 0 or very hidden is remembered so the finally block can
				// hide the sheet again.
				if ( (int)worksheet.Visible == 0 ||  worksheet.Visible == Excel.XlSheetVisibility.xlSheetVeryHidden )
				{
					visibility = worksheet.Visible;
					worksheet.Visible = Excel.XlSheetVisibility.xlSheetVisible;

				}				
				#endregion Save original excel's state to restore it

				//range is used to setup of resilience and finalize with autofilters
				_rangeOfResults = _cell.get_Resize(this._gridXMLHelper.TotalRows,this._gridXMLHelper.TotalColumns);
                range = cell.get_Resize(this._gridXMLHelper.TotalRows, this._gridXMLHelper.TotalColumns);
		
				// Unmerging before clearing lets the new grid merge cells freely; a failure is
				// only logged.
				try
				{
					range.UnMerge();
				}
				catch(Exception exp)
				{
					Logger.WriteLogEntry("Miscellaneous","Error",  "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.PrepareArea", exp.Message );
				}

				// With report formatting on, formats are cleared as well as values; otherwise
				// existing formatting is kept and only contents are removed.
				if ( _displaySettings.ApplyEVRELORFormats )
				{					
					range.Clear();
				}
				
				else 
				{
					range.ClearContents();					
				}

				success = true;
            }
            catch (Exception exp)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.PrepareArea", _reportLoc.ReportInstance.Guid, exp.Message);
                success = false;
            }
			finally{
                // The saved visibility is always written back; for a sheet that was visible it
                // stays visible.
                if (worksheet != null)
                    worksheet.Visible = visibility;

				if (restoreMinimized)
				{
					oApp.ActiveWindow.WindowState = Excel.XlWindowState.xlMinimized;
				}

			}
			return success;
        }

		/// <summary>
		/// Sets text format "@" for each listed type code, following the case comments, so Excel
		/// does not convert those values; any other code leaves the format unchanged. Errors are
		/// logged only.
		/// </summary>
		protected void ApplyNumberFormat(string type, Excel.Range range)
		{
			try
			{
				switch (type)
				{
				case "1":	// string
					range.NumberFormat = "@";
					break;
				case "3":	// big decimal
					range.NumberFormat = "@";
					break;				
				case "8":	// date
					range.NumberFormat = "@";
					break;
				case "9":	// time
					range.NumberFormat = "@";
					break;
				case "11":	// timestamp
					range.NumberFormat = "@";
					break;
				} // switch (type)

			}
			catch (Exception exp)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.ApplyNumberFormat", _reportLoc.ReportInstance.Guid, exp.Message);
			}
		}
		#endregion

		#region DataMart Methods
		/// <summary>
		/// Replaces the grid with a one-cell message naming the data-mart table, so the result
		/// range and totals become one cell by one cell.
		/// </summary>
		protected bool WriteDataMartData()
		{
			try
			{
				string dataMartTableName = _gridXMLHelper.DataMartTableName;
				string displayMessage = Utils.GetEVRELOROfficeString("MOZ_DATA_MART_RESULT", dataMartTableName);
				_cell.Value2 = displayMessage;

				_rangeOfResults = _cell;
				_rangeOfResults.Columns.AutoFit();

				_totalRows = 1;
				_totalColumns = 1;
			}
			catch (Exception exp)
			{
				Logger.WriteLogEntry("Execution", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.WriteDataMartData", _reportLoc.ReportInstance.Guid, exp.Message);
				return false;
			}
			return true;
		}
		#endregion

		#region Cube Methods
		/// <summary>
		/// Same as the data-mart path, but the one-cell message names the cube.
		/// </summary>
		protected bool WriteCubeData()
		{
			try
			{
				string cubeName = _gridXMLHelper.CubeName;
				string displayMessage = Utils.GetEVRELOROfficeString("MOZ_CUBE_RESULT", cubeName);
				_cell.Value2 = displayMessage;

				_rangeOfResults = _cell;
				_rangeOfResults.Columns.AutoFit();

				_totalRows = 1;
				_totalColumns = 1;
			}
			catch (Exception exp)
			{
				Logger.WriteLogEntry("Execution", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.WriteCubeData", _reportLoc.ReportInstance.Guid, exp.Message);
				return false;
			}

			return true;
		}
		#endregion

		#region grid inserting
		/// <summary>
		/// Places the attachment image into the cell. On success the shape name is recorded and the
		/// cell text cleared; when the render fails, the original file name is written instead. It
		/// returns false only when an exception occurs, and the log then shows the placeholder if
		/// the file was never retrieved.
		/// </summary>
		internal bool LoadImageAttachmentToCell(Excel.Range cell, string fileName)
		{
			string localFile = "<<nofile>>";
			
			try
			{
				localFile = BelraBex.Kernel.RetrieveFileForAttachment(fileName);
				this._renderImageToCell.Cell = cell;
				this._renderImageToCell.FileName = localFile;
				if (this._renderImageToCell.Render())
				{
					this._shapeNames.Add(this._renderImageToCell.ImageShape.Name);
					cell.Value2 = string.Empty;
				}
				else {
					// revert to just printing the filename if the image fails
					cell.Value2 = fileName;
				}
				return true;
			}
			catch (Exception exp)
			{
				Logger.WriteLogEntry("Execution", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.LoadImageAttachmentToCell", _reportLoc.ReportInstance.Guid, "File '" + localFile + "' not found:  " + exp.Message);
				return false;
			}
		}
		internal List<string> ShapesRendered
		{
			get { return this._shapeNames;}
		}
		/// <summary>
		/// Writes one formatted value into a cell according to its "sm" display mode. Empty text,
		/// or a missing mode, returns true without writing. A mode that is not a number throws in
		/// Int32.Parse and the method returns false.
		/// </summary>
		internal bool InsertFormValue(XmlNode formattedValue, Excel.Range cell)
		{
			try
			{
				object missing = Type.Missing;
				string value = formattedValue.InnerText;

				XmlNode displayMode;
				displayMode = formattedValue.Attributes.GetNamedItem("sm");

				// Trimming changes only the value written; the hyperlink branches below still read
				// the untrimmed InnerText.
				if (formattedValue.InnerText.Length > 0)
				{
					if (this._displaySettings.TrimWhitespace)
					{
						string noSpace = value.Trim();
						value = noSpace;
					}
				}
				else
				{
					return true;
				}
				if (displayMode == null)
				{
					return true;
				}

				int displayType = Int32.Parse(displayMode.InnerText);
				// A leading apostrophe makes Excel keep the value as text and not turn it into a
				// number or formula.
				string excelEscapeFormula = "'";
				switch (displayType)
				{
					case 3:	// BIG DECIMAL, string incomes... do not convert to number
					case 11:// keep as text
						cell.Value2 = excelEscapeFormula + value;
						break;
					case 1://string
					case 8://date
					case 9://time
					
						// With date and time formatting on, these values are not written here at
						// all.
						if (this._displaySettings.ApplyDateTimeFormatting)
						{
							break;
						}
						cell.Value2 = excelEscapeFormula + value;
						break;
					case 2: // boolean ... come as 0/1
						break;
					default:
                        ExcelUIInterface.SetRangeValue2Localized(cell, value);
						break;
				}
				if (formattedValue.InnerText.Length > 0)
				{
					// Mode 6 becomes a mailto link, modes 7 and 5 are parsed as anchor tags, and
					// mode 4 loads an image. For other modes, text over 255 characters is recorded
					// for later handling.
					if (displayMode.InnerText == "6")
					{
                        cell.Worksheet.Hyperlinks.Add(cell, "mailto:" + formattedValue.InnerText, missing, missing, formattedValue.InnerText);
					}
					else if (displayMode.InnerText == "7") //hyperlink attribute forms as hyperlinks in excel cells
					{
						string href, display;
						if (GetHyperlink(formattedValue.InnerText, out href, out display))
						{
                            cell.Worksheet.Hyperlinks.Add(cell, href, missing, missing, display);
						}
						else if (display.Length > 0)
						{
							cell.Value2 = display;
						}
					}
					else if (displayMode.InnerText == "5") //url attribute forms as hyperlinks in excel cells
					{
						string href, display;
						if (GetHyperlink(formattedValue.InnerText, out href, out display))
						{
                            cell.Worksheet.Hyperlinks.Add(cell, href, missing, missing, display);
						}
						else if (display.Length > 0)
						{
							// Long display text of a link that could not be parsed is recorded for
							// later handling, just like long plain values.
							if (display.Length > 255)
							{
								CellRangeInfo info = new CellRangeInfo();
								info.Row = cell.Row;
								info.Column = cell.Column;
								info.Value = display;
								_over255List.Add(info);
							}

							cell.Value2 = display; //not an hyperlink after all...

						}
					}
					else if (displayMode.InnerText == "4") //file location forms as embedded images
					{
						LoadImageAttachmentToCell(cell, value);
					}
					else if (value.Length > 255)
					{
						CellRangeInfo info = new CellRangeInfo();
						info.Row = cell.Row;
						info.Column = cell.Column;
						info.Value = value;
						_over255List.Add(info);
					}
				}
			}
			catch (Exception exp)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.InsertFormValue", _reportLoc.ReportInstance.Guid, exp.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Parses a string that starts with "&lt;a " and ends with "&lt;/a&gt;", ignoring case. The
		/// display text is what lies between the first "&gt;" and the closing tag. A quoted href
		/// gives the text between its quotes; an unquoted one runs to the first space before
		/// "&gt;", or to "&gt;" itself. Example: &lt;A HREF="page1"&gt;Go&lt;/A&gt; gives href
		/// page1 and display Go. It returns false when there is no href, but display may still be
		/// set for the caller's fallback.
		/// </summary>
		protected bool GetHyperlink(string hyperlink, out string href, out string display)
		{
			string lowerLink = hyperlink.ToLower();
			href = string.Empty;
			display = string.Empty;
			int firstTagIndex = -1;
			if ((firstTagIndex = lowerLink.IndexOf("<a ")) == 0)
			{
				int displayIndex;
				int endTagBeginIndex = -1;
				if ((endTagBeginIndex = lowerLink.LastIndexOf("</a>")) == (lowerLink.Length - "</a>".Length))
				{
					displayIndex = hyperlink.IndexOf(">");
					if (displayIndex > 0 && displayIndex < endTagBeginIndex)
					{
						display = hyperlink.Substring(displayIndex + 1, endTagBeginIndex - (displayIndex + 1));
					}
					else
						return false;

					int firstQuoteIndex = -1, secondQuoteIndex = -1;
					// The index must be above 0 because the tag itself starts at 0, so any href
					// lies further in.
					if ((firstQuoteIndex = lowerLink.IndexOf("href=\"", firstTagIndex)) > 0)
					{
						if ((secondQuoteIndex = hyperlink.IndexOf("\"", (firstQuoteIndex + "href=\"".Length))) > 0)
						{
							href = hyperlink.Substring(firstQuoteIndex + "href=\"".Length, secondQuoteIndex - (firstQuoteIndex + "href=\"".Length));
							return true;
						}
					}
					else if ((firstQuoteIndex = lowerLink.IndexOf("href=", firstTagIndex)) > 0)
					{
						secondQuoteIndex = hyperlink.IndexOf(" ", firstQuoteIndex + "href=".Length);

						if (secondQuoteIndex > 0 && secondQuoteIndex < displayIndex)
						{
							href = hyperlink.Substring(firstQuoteIndex + "href=".Length, secondQuoteIndex - (firstQuoteIndex + "href=".Length));
							return true;
						}
						href = hyperlink.Substring(firstQuoteIndex + "href=".Length, displayIndex - (firstQuoteIndex + "href=".Length));
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Maps the codes "1" to "8" each to one fixed character; any other input, null included,
		/// is returned unchanged.
		/// </summary>
		protected static string GetQuickSymbol(string quickSymbol)
		{

			switch (quickSymbol)
			{
				case "1":
					return "l";
				case "2":
					return "n";
				case "3":
					return "t";
				case "4":
					return "u";
				case "5":
					return "S";
				case "6":
					return "]";
				case "7":
					return "|";
				case "8":
					return "z";
			}

			return quickSymbol;
		}

		/// <summary>
		/// Does nothing and returns true unless autofilter is requested. Any existing filter on the
		/// sheet is turned off first, since a worksheet holds only one autofilter. The filter then
		/// covers the area from the named anchor cell sized to the helper's totals, with drop-downs
		/// visible.
		/// </summary>
		protected bool ApplyAutoFilter()
		{
			object missing = Type.Missing;

			if (!_autoFilter)
				return true;

			try
			{

				Excel.Worksheet worksheet = _workbook.Worksheets[_sheetName];
				Excel.Range cell1 = ((Excel.Worksheet)worksheet).Range[_cellName, missing];

				if (worksheet.AutoFilterMode)
				{					
					worksheet.AutoFilterMode = false;
				}

				Excel.Range range = cell1.get_Resize(this._gridXMLHelper.TotalRows, this._gridXMLHelper.TotalColumns);
				range.AutoFilter(1, missing, Excel.XlAutoFilterOperator.xlAnd, missing, true);
			}
			catch (Exception exp)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.ApplyAutoFilter", _reportLoc.ReportInstance.Guid, exp.Message);
				return false;
			}

			return true;

		}
		#endregion

        #region Restructured grid -- restructured...
		/// <summary>
		/// Applies grouping or merged row headers using the trees from EvaluateRowHeaders.
		/// Auto-group counts only for grids that are not custom and have a root tree whose subtotal
		/// position is not NONE. With outline or auto-group, the root tree is applied unless its
		/// position is MIXED, in which case the mixed tree is. Otherwise row headers are merged for
		/// non-mixed trees. Only the outline calls set rowsAdded.
		/// </summary>
		protected bool CompleteForRestructured(ref int rowsAdded)
		{
			
			EventMarker marker = new EventMarker("Complete Rendering (restructured)");
            marker.StartNow();
            try
			{
				Outline				outline = null;

				bool outlineModeRequested = _displaySettings.OutlineMode || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_OUTLINE_MODE;
				bool isAutoGroup = _displaySettings.AutoGroup && !(_gridXMLHelper is EVRELORCustomGridXMLHelper);
				if (isAutoGroup && _rootOutline != null)
				{
					isAutoGroup = _rootOutline._subtotalPosition != Outline.EnumOutlinePosition.OUTLINE_POSITION_NONE;
				}
				else
					isAutoGroup = false;
				bool h2TExists  = (outlineModeRequested || isAutoGroup) && _rootOutline != null;

				int startColumn = _gridXMLHelper.StartColumnOf(EnumLayoutType.METRICS) + 1;
				int startRow = _gridXMLHelper.StartRowOf(EnumLayoutType.METRICS) + 1;

				// The helper information is evaluated on the root tree whenever one exists; the
				// mixed branch restarts helpRow at 1 for the header row.
				int helpRow = 0;
				if (_rootOutline != null)
				{
					_rootOutline.EvaluateHelperInformation(ref helpRow);					
				}

				if (h2TExists )
				{
					if ( _rootOutline != null && _rootOutline._subtotalPosition != Outline.EnumOutlinePosition.OUTLINE_POSITION_MIXED)
					{
						// default behaviour
						
						if ( this._dumpToFile)
							_rootOutline.WriteDebugXML();					
						
						rowsAdded = _gridCalls.ApplyOutline(
							startRow,												
							_rootOutline, 
							_displaySettings, 
							_gridXMLHelper, 
							this._OffsetStartRow, 
							this._refresh, 
							ref outline);  
						if ( outline != null )
							_subtotalRows = outline.SubtotalPositions;

					}
					else 
					{						
						helpRow = 1; //header row....
						_mixedOutline.EvaluateHelperInformationForMixed(ref helpRow);
						if ( this._dumpToFile)
							_mixedOutline.WriteDebugXML();											
						rowsAdded = _gridCalls.ApplyOutline(startRow,										
                                        _mixedOutline,						
						    _displaySettings, 
						    _gridXMLHelper, 
						    this._OffsetStartRow, this._refresh, ref outline);						
						_subtotalRows = outline.SubtotalPositions;
					}
				}
				else //no outline mode	- Default AutoGroup	... titles are applied on merged cells...
				{
                    if (_rootOutline != null && _rootOutline._subtotalPosition != Outline.EnumOutlinePosition.OUTLINE_POSITION_MIXED)
					{
						if ( this._dumpToFile)
							_rootOutline.WriteDebugXML();
						bool success = _gridCalls.ApplyMergeRowHeaders(startRow, startColumn, _rootOutline, ref outline);						
					
						if (!success)
						{
                            // A failed merge turns off formatting in the shared settings and makes
                            // CompleteRendering stop.
                            _displaySettings.ApplyEVRELORFormats = false; //recover from errors
							return false;
						}

						_subtotalRows = outline.SubtotalPositions;
					}
				}

				return true;
			}
			catch (Exception exp)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteForRestructured", _reportLoc.ReportInstance.Guid, exp.Message);
				return false;
			}
            finally
            {
				marker.StopNow();
				Logger.WriteLogEntry("Display", "Profile",  "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.CompleteForRestructured", this._reportLoc.ReportInstance.Guid, marker.ToString());
            }

		}
		/// <summary>
		/// Writes one block's row headers and data. It builds a fresh layout processor, grid-calls
		/// object and styles manager, loads the XML, evaluates report headers and styles, then
		/// evaluates row headers, which also fills the outline trees. Next it writes row headers
		/// and data with values, formatting, hyperlinks, images and long-text tracking, and records
		/// subtotal rows. Any exception is logged and returns false.
		/// </summary>
		protected bool RestructuredRowDisplay(string xmlFileName)
		{			
			object missing = Type.Missing;

			_stylesManager = new StylesManager();	
			_gridProcessor = new GridLayoutInformation();
			_gridProcessor.GridXMLInformer = _gridXMLHelper;
			_gridProcessor.DisplaySettings = _displaySettings;
			_gridProcessor.OptionFlattened = _flattened || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLATTENED;

            List<EventMarker> markers = new List<EventMarker>();
			EventMarker marker = null;
				
			DC_Array dcArrayRows = null;
			DC_Array dcArrayData = null;

            System.Collections.Specialized.NameValueCollection mappingNames;		    


			ExcelWorkbookCalls		workbookCalls = new ExcelWorkbookCalls();
			_gridCalls = new ExcelGridCalls();

            _gridCalls.ReportGUID = this._reportLoc.ReportInstance.Guid;
			_gridCalls.SetFormattingOptions(BelraBex.Kernel.ConfigOptions.UseStyles, _displaySettings.ApplyEVRELORFormats);

			bool useFormatting = _displaySettings.ApplyEVRELORFormats;
			
			try
			{					
				workbookCalls.Workbook = this._workbook;
				_gridCalls.Workbook = this._workbook;				

				List<Int32> subtotalPositions;

                // The base cell moves down by _OffsetStartRow, so an appended block lands below
                // the rows already written.
                int startingRow = _cell.Row + this._OffsetStartRow;
                int startingColumn = _cell.Column + this._OffsetStartColumn;

				_gridCalls.SetRelativeCell(this._worksheet, startingRow, startingColumn);

				#region Load Content
					marker  = new EventMarker("Load XML");		
					marker.Start = DateTime.UtcNow;
					marker.StartNow();
					_gridProcessor.OptionShowAttributeForms = _displaySettings.GridShowForms;
					
					_gridProcessor.LoadXMLFromFile(xmlFileName);
					// get the size of the grid and prepare the place			
					_gridProcessor.EvaluateReportHeaders(_reportHeaders);

					marker.StopNow();
					markers.Add(marker);
				#endregion Load Content
				
				#region Evaluate Styles
					marker = new EventMarker("Evaluate Styles");		
					marker.StartNow();	

					//EvaluateStyles
					if (BelraBex.Kernel.ConfigOptions.UseStyles && useFormatting)
					{
                        StyleDefinitions styles;
                        GridLayoutInformation.EvaluateStyles(_gridXMLHelper.GridNavigator, _gridXMLHelper.FormatNavigator, out styles);
						
						// Styles refer to the cell just below the page headers in column 1, passed
						// as an A1 address.
						int private_row = _numberOfRowsForPageHeader + 1;
						int private_column = 1;

						Excel.Range referringSheetRange = (Excel.Range)_cell[private_row, private_column];
                        string referringSheetRangeName;

                        referringSheetRangeName = referringSheetRange.get_Address(missing, missing, Excel.XlReferenceStyle.xlA1, missing, missing);
						_stylesManager.SetExcelConnection(this._workbook, this._worksheet.Name, referringSheetRangeName);
						_stylesManager.SharingOption = this._displaySettings.StyleSharingMode;
						
                        string sharingStylesName;

						
						// The sharing name is worked out once and saved into the display settings,
						// so later blocks reuse it; report-level sharing first cleans up that
						// report's earlier styles.
						if ( this._displaySettings.StyleSharingName == null || this._displaySettings.StyleSharingName.Length == 0)
						{
							sharingStylesName = Utils.GetEVRELOROfficeString("MOZ_SHARINGSTYLES_NAMING");
							switch (this._displaySettings.StyleSharingMode)
							{
								case StyleManagementTools.EnumShareStyles.STYLE_SHARING_REPORT:
									_stylesManager.CleanUpStyles(_reportLoc.Name);
									sharingStylesName += _reportLoc.Name;
									break;							
								case StyleManagementTools.EnumShareStyles.STYLE_SHARING_WORKBOOK:
                                    sharingStylesName += Utils.GetEVRELOROfficeString("MOZ_SHARINGSTYLES_ALL");      //for the whole excel page --- i dont need any cleanup

									break;
								case StyleManagementTools.EnumShareStyles.STYLE_SHARING_GROUP:
									sharingStylesName += BelraBex.Kernel.ConfigOptions.StyleSharingGroupName;
									break;
							}
							this._displaySettings.StyleSharingName = sharingStylesName;
						}
						else
						{
							sharingStylesName = this._displaySettings.StyleSharingName;
						}


						_stylesManager.CreateMapping(styles, sharingStylesName, out mappingNames);		
					

						// These are static, so every ExcelGridCalls instance shares them. Without
						// styles only StyleDefinitions is reset, and StylesMapping keeps its
						// earlier value.
						ExcelGridCalls.StylesMapping = mappingNames;
                        ExcelGridCalls.StyleDefinitions = styles;
					}
                    else
                    {
                        ExcelGridCalls.StyleDefinitions = new StyleDefinitions();
                    }

					marker.StopNow();
					markers.Add(marker);
				#endregion Evaluate Styles
				
				#region Evaluate Row Headers
					marker = new EventMarker("Evaluate Row Headers");
					marker.StartNow();
					int private_startRow = 1;														//titles are applied in the "CompleteNow routine"
					// private_startColumn holds the metrics start row plus 1 and is passed in the
					// row position of the calls below, while private_startRow, which is 1, is
					// passed as the column. Row headers therefore start on the first data row in
					// column 1.
					int private_startColumn = _gridXMLHelper.StartRowOf(EnumLayoutType.METRICS) + 1;
						
					
					#region Evaluate Rows
					_gridProcessor.EvaluateRowHeaders(
						_OffsetStartRow,
						_OffsetStartColumn,
						_numberOfRowsForPageHeader,
						this._seperateFetchInformation,
						out dcArrayRows,
						out dcArrayData,
						out subtotalPositions,
						ref this._rootOutline,
						ref this._mixedOutline);						

					#endregion Evaluate Rows

					marker.StopNow();
					markers.Add(marker);
					
				#endregion Evaluate Row Headers

				#region Print Row Headers; if PrintColumnHeaders -> + print also column headers
				marker = new EventMarker("Display Row Headers");
				marker.StartNow();	

				bool hasRowHeaders = true;
				bool hasData = true;
				if (_gridProcessor.GridXMLInformer is EVRELORCustomGridXMLHelper)
				{
					EVRELORCustomGridXMLHelper custom = (EVRELORCustomGridXMLHelper)_gridProcessor.GridXMLInformer;
					hasRowHeaders = custom.CustomOptions.Show(EnumCustomGridDisplayElement.DISPLAY_ROWHEADERS);
					hasData = custom.CustomOptions.Show(EnumCustomGridDisplayElement.DISPLAY_DATA);
					// A custom grid that hides row headers drops the root outline, so
					// CompleteForRestructured does no grouping or merging.
					if (!hasRowHeaders)
						_rootOutline = null;
				}

				if (hasRowHeaders)
				{
					if ( dcArrayRows != null && !dcArrayRows.IsEmpty() )
					{						
						// Banded grids switch off formatting optimization for row headers.
						dcArrayRows.OptimizeFormatting = !this._gridXMLHelper.BandingOption;
						dcArrayRows.NeedMergeOnly = false;					
                        _gridCalls.SetValueArray(private_startColumn, private_startRow, dcArrayRows);

                        if (useFormatting)
                        {
                            _gridCalls.ApplyFormatting(private_startColumn, private_startRow, dcArrayRows);

                        }

                        _gridCalls.AddHyperlinks(private_startColumn, private_startRow, dcArrayRows);

						_gridCalls.ApplyImages(private_startColumn, private_startRow, dcArrayRows, ref this._shapeNames);

						dcArrayRows.AdjustOver255List(private_startColumn, private_startRow);
						_over255List.AddRange(dcArrayRows.Over255List);						
					}					
				}
				marker.StopNow();
				markers.Add(marker);
				#endregion Print Row Headers

                #region Print Data
					marker = new EventMarker("Display Data");
					marker.StartNow();	

	                int startColumnForData  = _gridXMLHelper.StartColumnOf(EnumLayoutType.METRICS) + 1;
	                int startRowForData     = _gridXMLHelper.StartRowOf(EnumLayoutType.METRICS) + 1;

					if ( hasData && dcArrayData != null && !dcArrayData.IsEmpty() )
					{
						dcArrayData.OptimizeFormatting = true;
                        _gridCalls.SetValueArray(startRowForData, startColumnForData, dcArrayData);
                         
						if (useFormatting)
						{
                            _gridCalls.ApplyFormatting(startRowForData, startColumnForData, dcArrayData);
						}
						
                        _gridCalls.AddHyperlinks(startRowForData, startColumnForData, dcArrayData);

						_gridCalls.ApplyImages(startRowForData, startColumnForData, dcArrayData, ref this._shapeNames);

                        dcArrayData.AdjustOver255List(startRowForData, startColumnForData);
						_over255List.AddRange(dcArrayData.Over255List);						
					}
					marker.StopNow();
					markers.Add(marker);

				#endregion Print Data

                // Subtotal positions are relative to the data start; for data starting at row 4,
                // position 10 is recorded as row 14.
                foreach (int subtotalPosition in subtotalPositions)
				{
					int resultRow = startRowForData + subtotalPosition;
					this._subtotalRows.Add(resultRow);
				}

				string timeInfo = "Display time for report '" + _reportLoc.ReportInstance.Name + "': ";
				EventMarker markerToHandle = null;
				IEnumerator<EventMarker> markerEnumerator = markers.GetEnumerator();
				while (markerEnumerator.MoveNext())
				{
					markerToHandle = markerEnumerator.Current;
					timeInfo += markerToHandle.ToString() + ", ";
				}
				// The timing text joins every marker with ", " and drops the final separator.
				Logger.WriteLogEntry("Display", "Profile", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.RestructuredRowDisplay", this._reportLoc.ReportInstance.Guid, timeInfo.Substring(0, timeInfo.Length - ", ".Length));
                startingRow = _cell.Row;
			}
			catch (Exception exp)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.RestructuredRowDisplay", this._reportLoc.ReportInstance.Guid , exp.Message);
				return false;
			}
			return true;
				
		}		

        /// <summary>
        /// Chooses the XML helper for the display mode. All chart and pivot-chart modes get the
        /// chart helper. Data-only implicit grids get a custom helper with titles, row headers and
        /// column headers hidden, which the rendering methods check through CustomOptions. Every
        /// other case gets the plain grid helper.
        /// </summary>
        internal static EVRELORGridXMLHelper CreateXMLHelper(DisplaySettings displaySettings)
        {
            if (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART
                    || displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT
                    || displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART
                    || displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT
                    || displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTCHART
                    || displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
            {
                return new EVRELORChartXMLHelper();
            }

            EVRELORGridXMLHelper gridXMLHelper = null;

            if (displaySettings.GridOnly_ShowDataOnly)
            {
                if (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_IMPLICIT ||
                    
                    displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_IMPLICIT)
                {
                    CustomGridDisplayOptions options = new CustomGridDisplayOptions();
                    
                    options.SetOptions(EnumCustomGridDisplayElement.DISPLAY_TITLES, false);
                    options.SetOptions(EnumCustomGridDisplayElement.DISPLAY_ROWHEADERS, false);
                    options.SetOptions(EnumCustomGridDisplayElement.DISPLAY_COLUMNHEADERS, false);
                    gridXMLHelper = new EVRELORCustomGridXMLHelper(options, displaySettings.LayoutOptions);
                }
                else
                {
                    gridXMLHelper = new EVRELORGridXMLHelper(displaySettings.LayoutOptions);
                }
            }
            else
            {
                gridXMLHelper = new EVRELORGridXMLHelper(displaySettings.LayoutOptions);
            }

            return gridXMLHelper;
        }
        #endregion restructured

        #region OVER255 methods
        internal IEnumerator<CellRangeInfo> Over255Enumerator
        {
            get
            {
                // The enumerator is over the live list, so adding entries while it is in use makes
                // the next MoveNext throw.
                return _over255List.GetEnumerator();
            }
        }
        #endregion

		internal PageSpecification PageSpecAppend
		{
			set { _pageSpecAppend = value; }			
		}
	}
}
