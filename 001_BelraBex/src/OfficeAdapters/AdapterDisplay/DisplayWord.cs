using Excel = Microsoft.Office.Interop.Excel;
using BelraBex;
using BelraBex.DataHelpers;
using System;
using System.Collections;
using System.Reflection;
using System.Diagnostics;

namespace OfficeAdapters.AdapterDisplay
{
	/// <summary>
	/// This EVRELOR Office adapter provides capability for use with Word reports.
	/// </summary>
	internal partial class DisplayWord : DisplayEVRELORData
	{
		#region Private Fields
		/// <summary>
		/// Word application core member variable.
		/// </summary>
		private Microsoft.Office.Interop.Word.Application _app;
		/// <summary>
		/// Microsoft Excel application core member variable.
		/// </summary>
		private ExcelUIInterface _excelUIInterface;
		/// <summary>
		/// This is the Word document that will be used to place EVRELOR data when a Scan object created for this report.
		/// </summary>
		private Microsoft.Office.Interop.Word.Document _activeDoc = null;
		/// <summary>
		/// ID of the Excel process.
		/// </summary>
		private int _processID;
		/// <summary>
		/// ZOrder member variable which is used for preserving.
		/// </summary>
		private int _zorder;
		/// <summary>
		/// BackColorRGB member variable which is used for preserving.
		/// </summary>
		private int _fillBackColorRGB; 
		/// <summary>
		/// ForeColorRGB member variable which is used for preserving.
		/// </summary>
		private int _fillForeColorRGB;
		/// <summary>
		/// GradientVariant member variable which is used for preserving.
		/// </summary>
		private int _fillGradientVariant;
		/// <summary>
		/// GradientDegree member variable which is used for preserving.
		/// </summary>
		private float _fillGradientDegree;
		/// <summary>
		/// TextureName member variable which is used for preserving.
		/// </summary>
		private string _fillTextureName;
		/// <summary>
		/// Transparency member variable which is used for preserving.
		/// </summary>
		private float _fillTransparency;
		/// <summary>
		/// Pattern member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoPatternType _fillPattern;
		/// <summary>
		/// TextureType member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoTextureType _fillTextureType;
		/// <summary>
		/// PresetTexture member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoPresetTexture _fillPresetTexture;
		/// <summary>
		/// PresetGradientType member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoPresetGradientType _fillPresetGradientType;
		/// <summary>
		/// Visible member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoTriState _fillVisible;
		/// <summary>
		/// GradientColorType member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoGradientColorType _fillGradientColorType;
		/// <summary>
		/// GradientStyle member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoGradientStyle _fillGradientStyle;
		/// <summary>
		/// Brightnesss member variable which is used for preserving.
		/// </summary>
		private float _pictureFormatBrightness;
		/// <summary>
		/// Contrast member variable which is used for preserving.
		/// </summary>
		private float _pictureFormatContrast;
		/// <summary>
		/// CropBottom member variable which is used for preserving.
		/// </summary>
		private float _pictureFormatCropBottom;
		/// <summary>
		/// CropLeft member variable which is used for preserving.
		/// </summary>
		private float _pictureFormatCropLeft;
		/// <summary>
		/// CropRight member variable which is used for preserving.
		/// </summary>
		private float _pictureFormatCropRight;
		/// <summary>
		/// CropTop member variable which is used for preserving.
		/// </summary>
		private float _pictureFormatCropTop;
		/// <summary>
		/// TransparencyColor member variable which is used for preserving.
		/// </summary>
		private int _pictureFormatTransparencyColor;
		/// <summary>
		/// ColorType member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoPictureColorType _pictureFormatColorType;
		/// <summary>
		/// TransparentBackground member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoTriState _pictureFormatTransparentBackground;
		/// <summary>
		/// BackColorRGB member variable which is used for preserving.
		/// </summary>
		private int _lineBackColorRGB;
		/// <summary>
		/// ForeColorRGB member variable which is used for preserving.
		/// </summary>
		private int _lineForeColorRGB;
		/// <summary>
		/// Transparency member variable which is used for preserving.
		/// </summary>
		private float _lineTransparency;
		/// <summary>
		/// Weight member variable which is used for preserving.
		/// </summary>
		private float _lineWeight;
		/// <summary>
		/// DashStyle member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoLineDashStyle _lineDashStyle;
		/// <summary>
		/// Pattern member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoPatternType _linePattern;
		/// <summary>
		/// Visible member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoTriState _lineVisible;
		/// <summary>
		/// Style member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoLineStyle _lineStyle;
		/// <summary>
		/// InsetPen member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoTriState _lineInsetPen;
		/// <summary>
		/// AllowOverlap member variable which is used for preserving.
		/// </summary>
		private int _wrapFormatAllowOverlap;
		/// <summary>
		/// DistanceBottom member variable which is used for preserving.
		/// </summary>
		private float _wrapFormatDistanceBottom;
		/// <summary>
		/// DistanceLeft member variable which is used for preserving.
		/// </summary>
		private float _wrapFormatDistanceLeft;
		/// <summary>
		/// DistanceRight member variable which is used for preserving.
		/// </summary>
		private float _wrapFormatDistanceRight;
		/// <summary>
		/// DistanceTop member variable which is used for preserving.
		/// </summary>
		private float _wrapFormatDistanceTop;
		/// <summary>
		/// Side member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Interop.Word.WdWrapSideType _wrapFormatSide;
		/// <summary>
		/// Type member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Interop.Word.WdWrapType _wrapFormatType;
		/// <summary>
		/// LockAspectRatio member variable which is used for preserving.
		/// </summary>
		private Microsoft.Office.Core.MsoTriState _lockAspectRatio;
		#endregion
		#region Constructors
		/// <summary>
		/// This constructor initializes member variables.
		/// </summary>
		internal DisplayWord()
		{
			_applyFormats = true;
			_excelApp = null;
            _excelUIInterface = null;
			_processID = 0;
		}
		#endregion
		#region Public Methods
        /// <summary>
        /// The DisplayGrid_IDR method is called if the presentation scope is set to Report.
        /// </summary>
        /// <param name="grid">Class holding the information for the EVRELOR grid to display and its location.</param>
        /// <param name="displaySettings">Class holding presentation settings for the EVRELOR grid.</param>
        /// <param name="pi">Presentation information.</param>
        /// <returns>True if method succeeds, False if it fails and logs the error.</returns>
        protected override bool DisplayGrid_IDR(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, PresentationInformation pi)
        {
            object missing = Type.Missing;
            PresentationWord presentWord = ValidateLocation_internal(pi, grid.ReportLoc.ReportInstance.Guid);
            if (presentWord == null)
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.DisplayGrid_IDR", grid.ReportLoc.ReportInstance.Guid, "Failed to caste presentInfo to presentWord");
                return false;
            }

            if (!ShowGrid(grid, displaySettings, presentWord))
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.DisplayGrid_IDR", grid.ReportLoc.ReportInstance.Guid, "Failed to Show grid");
                return false;
            }
            return true;
        }
        /// <summary>
        /// The method ShowGrid copies in different ways for word. It does the copy and it also resets the values that are copied.
        /// </summary>
		/// <param name="grid">Class holding the information for the EVRELOR grid to display and its location.</param>
		/// <param name="displaySettings">Class holding presentation settings for the EVRELOR grid.</param>
		/// <param name="presentWord">Presentation information.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.</returns>
		private bool ShowGrid(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, PresentationWord presentWord)
		{
			Excel.Workbook workbook = null;
			EnumPasteType pasteType;
			object wordPasteType;
			object linkToSource = false;
			object pLink = System.Reflection.Missing.Value;
			object selected = true;
			int numRowsInsertedByDetails = 0;

			try
			{
                try
                {
                    grid.Application.ActiveWindow.DisplayGridlines = false;
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_MISCELLANEOUS, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowGrid", e.Message);
                }
				
				//write the report details into the spreadsheet if report details are toggled on and they are not in comments.
				if (displaySettings.ReportDetailsOn)
				{
					// Details are written into the sheet unless they go to comments. An OLE paste
					// always gets them in the sheet, because comments do not travel with the
					// embedded object.
					if ((!displaySettings.ReportDetailsInComments)||displaySettings.WordDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT)	//turned off comments and details if a text paste option is selected
					{
						RenderDetailsToGrid renderDetails = new RenderDetailsToGrid();
						renderDetails.AllTop = true;
						renderDetails.Application = grid.Application;
						renderDetails.InputReportingElement = grid.ReportLoc;
						renderDetails.InputXMLFile = grid.LastXMLFile;	//tq1030, need to get the actual number of max rows in grid.							
						renderDetails.Workbook = grid.Workbook;
						// When the workbook is reused for an OLE paste, details are re-rendered at
						// the persisted sheet and cell. The grid start moves down by the stored
						// details height.
						if ((grid.ReuseWorkbook)&&(displaySettings.WordDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT))
						{
							renderDetails.Refresh = true;
							renderDetails.SheetName = presentWord.PresentationExcel.DisplaySheetName;
							renderDetails.CellName = presentWord.PresentationExcel.DisplayCellName;
							renderDetails.Render(displaySettings.ReportDetailLayout, this._currentBlock, true);
							grid.CellName = presentWord.PresentationExcel.DisplayCellName;
							grid.AddNumberOfRows(this._currentBlock.Block.AreaOfDetails.Rows);
						}
						else
						{
							// Otherwise the details are inserted above the grid. The inserted row
							// count is recorded as the block's details area, one column wide, so
							// later refreshes can offset by it.
							numRowsInsertedByDetails = 0;
							renderDetails.RenderInsert(grid.Worksheet, grid.CellName, displaySettings.ReportDetailLayout, this._currentBlock, ref numRowsInsertedByDetails);
							_currentBlock.Block.AreaOfDetails.Rows = numRowsInsertedByDetails;
							_currentBlock.Block.AreaOfDetails.Columns = 1;
							grid.AddNumberOfRows(numRowsInsertedByDetails);
						}
					}
				}
				workbook = grid.Workbook;
				//set display limits before placing on report.
				_numberOfDisplayableRows = Kernel.ConfigOptions.WordDisplayRow;
				_numberOfDisplayableColumns = Kernel.ConfigOptions.WordDisplayColumn;

				//Depending on the option in displaySettings we will just copy the data.

				pasteType = displaySettings.WordDisplaySettings.PasteType;
				wordPasteType = WordGridPasteType(pasteType);
				float widthPoints, heightPoints;
				if (!this.PlaceGridToClipboard(grid, pasteType, grid.ReportLoc.ReportInstance.Guid, out widthPoints, out heightPoints))
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowGrid", grid.ReportLoc.ReportInstance.Guid, "Failed to copy to clipboard");
					return false;	//exception already logged at deeper level.
				}

				// The clipboard size becomes the stored size on first display. On refresh it is
				// used only when the persisted-size option is set; otherwise the previous size is
				// kept for Paste.
				if ((!_refresh) || displaySettings.WordDisplaySettings.NonGraphRefreshUsingPersistedSize)
				{
					presentWord.PrimaryWidth = widthPoints;
					presentWord.PrimaryHeight = heightPoints;
				}

				// On refresh the old shape's formatting is captured before it is deleted. Its
				// anchor is selected first so the paste below lands where the old shape was.
				if (_refresh)
				{
					//Check the information of deleted shape.
					string reportname = "Report Name = " + grid.ReportLoc.Name;
					
					string shapeinfo = "presentWord.ResultsShape.Name = " + presentWord.ResultsShape.Name;
					shapeinfo += "presentWord.ResultsShapeName = " + presentWord.ResultsShapeName;
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_PERSISTENCE, EnumLoggerLevel.LOGGER_LEVEL_DEBUG, "OfficeAdapters.AdapterDisplay.ShowGrid", "SHOW GRID:  " + shapeinfo + ", " + reportname);
					//find the delegate range for where to insert the shape
					presentWord.ResultsShape = FindShape(presentWord.ResultsShapeName);
					GetShapeInfo(presentWord.ResultsShape, grid.ReportLoc.ReportInstance.Guid);
					presentWord.ResultsShape.Anchor.Select();	//selecting the anchor first may also avoid similar PP issues.
					//find the delegate to shape, delete it
					presentWord.ResultsShape.Delete();
					presentWord.ResultsShape = null;
				}
				if (!Paste(grid.Workbook, displaySettings, ref presentWord, linkToSource, wordPasteType, true, false, grid.ReportLoc.ReportInstance.Guid))	//widthPoints/heightPoints is not used for gird for now.
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowGrid", grid.ReportLoc.ReportInstance.Guid, "Failed to paste object into Word");
					return false;
				}
				
				// Position, size and name are re-read from the pasted shape so the next refresh
				// finds and replaces it.
				presentWord.ResultsShapeName = presentWord.ResultsShape.Name;
                presentWord.PrimaryTop = presentWord.ResultsShape.Top;
                presentWord.PrimaryLeft = presentWord.ResultsShape.Left;
                presentWord.PrimaryHeight = presentWord.ResultsShape.Height;
                presentWord.PrimaryWidth = presentWord.ResultsShape.Width;
				
				_app.ActiveWindow.View.FullScreen = false; //this is not setting back to false
				
				presentWord.AreaOfPresentation.Rows = grid.TotalRows;
				presentWord.AreaOfPresentation.Columns = grid.TotalColumns;
			
				// Pasting into Word OLE results in limited rows/columns
				// (When limits reached, add remaining rows/columns to workbook, otherwise truncated to Kernel limits)
				if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
				{
					bool adjusted = AdjustValues(presentWord, true, grid, numRowsInsertedByDetails);
				}

				// For OLE pastes the render workbook is closed only after AdjustValues.
				// AdjustValues opens the embedded copy separately, not this one.
				if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
				{
					Utils.CloseWorkbook(grid.Workbook);
				}
				return true;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowGrid", grid.ReportLoc.ReportInstance.Guid, e.Message);
				return false;
			}
		}
		/// <summary>
		/// The method ShowCSVGrid copies in different ways for word. It does the copy and it also resets the values that are copied.
		/// </summary>
		/// <param name="grid">Class holding the information for the EVRELOR grid to display and its location.</param>
		/// <param name="reportLoc">Class holding the information for the EVRELOR grid to display and its location.</param>
		/// <param name="presentWord">Presentation information.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.</returns>
		private bool ShowCSVGrid(RenderCSVToExcelGrid grid, ReportLocation reportLoc, PresentationWord presentWord)
		{
			Excel.Workbook workbook = null;
			EnumPasteType pasteType;
			object wordPasteType;
			object linkToSource = false;
			object pLink = System.Reflection.Missing.Value;
			object selected = true;
			
			try
			{
				workbook = grid.Workbook;
                // Results over the configured Word row or column limits stop here, before any
                // rendering.
                if (!CheckLimits(reportLoc, Kernel.ConfigOptions.WordResultRowLimit, Kernel.ConfigOptions.WordResultColumnLimit))
                {
                    return false;
                }
				try
				{
					grid.Application.ActiveWindow.DisplayGridlines = false;
				}
				catch(Exception e)
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_MISCELLANEOUS,EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowCSVGrid",e.Message);
				}
				
				DisplaySettings displaySettings = reportLoc.DisplaySettings;	
				//write the report details into the spreadsheet if report details are toggled on and they are not in comments.
				if (displaySettings.ReportDetailsOn)
				{
					// Same rule as for grids: details go in the sheet unless they are in comments,
					// and always for OLE pastes.
					if ((!displaySettings.ReportDetailsInComments) || displaySettings.WordDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT)
					{
                        RenderDetailsToGrid renderDetails = new RenderDetailsToGrid();
                        int numRowsInsertedByDetails = 0;
						renderDetails.AllTop = true;
						renderDetails.Application = grid.Application;
						renderDetails.InputReportingElement = reportLoc;
						renderDetails.InputXMLFile = grid.LastXMLFile;	//tq1030, need to get the actual number of max rows in grid.							
						renderDetails.Workbook = grid.Workbook;
						if ((grid.ReuseWorkbook) && (displaySettings.WordDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT))
						{
							renderDetails.Refresh = true;
							renderDetails.SheetName = presentWord.PresentationExcel.DisplaySheetName;
							renderDetails.CellName = presentWord.PresentationExcel.DisplayCellName;
							renderDetails.Render(displaySettings.ReportDetailLayout, this._currentBlock, true);
							grid.CellName = presentWord.PresentationExcel.DisplayCellName;
							grid.AddNumberOfRows(this._currentBlock.Block.AreaOfDetails.Rows);
						}
						else
						{
							// The count is reset before RenderInsert, which adds to it by the
							// number of detail rows inserted.
							numRowsInsertedByDetails = 0;
							renderDetails.RenderInsert(grid.Worksheet, grid.CellName, displaySettings.ReportDetailLayout, this._currentBlock, ref numRowsInsertedByDetails); //will increment int by number of rows of details inserted
							_currentBlock.Block.AreaOfDetails.Rows = numRowsInsertedByDetails;
							_currentBlock.Block.AreaOfDetails.Columns = 1;
							grid.AddNumberOfRows(numRowsInsertedByDetails);
						}
					}
				}

				_numberOfDisplayableRows = Kernel.ConfigOptions.WordDisplayRow;
				_numberOfDisplayableColumns = Kernel.ConfigOptions.WordDisplayColumn;

				
				//Depending on the option in displaySettings we will just copy the data.
				pasteType = reportLoc.DisplaySettings.WordDisplaySettings.PasteType;
				wordPasteType = WordGridPasteType(pasteType);

                float widthPoints, heightPoints;
				if (!this.PlaceCSVGridToClipboard(grid, pasteType, reportLoc.ReportInstance.Guid, out widthPoints, out heightPoints))
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowCSVGrid", grid.ReportLoc.ReportInstance.Guid, "Failed to copy to clipboard.");
					return false;	//exception already logged at deeper level.
				}

                if ((!_refresh) || displaySettings.WordDisplaySettings.NonGraphRefreshUsingPersistedSize)
                {
                    presentWord.PrimaryWidth = widthPoints;
                    presentWord.PrimaryHeight = heightPoints;
                }
				
				// On refresh the existing shape is used directly, without a lookup by name, before
				// capturing its format and deleting it.
				if (_refresh)
				{
					GetShapeInfo(presentWord.ResultsShape, reportLoc.ReportInstance.Guid);
					presentWord.ResultsShape.Anchor.Select();
					presentWord.ResultsShape.Delete();
					presentWord.ResultsShape = null;
				}
				
				if (!Paste(grid.Workbook, displaySettings, ref presentWord, linkToSource, wordPasteType, true, false, reportLoc.ReportInstance.Guid)) //widthPoints/heightPoints is not used for gird for now.
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowCSVGrid", reportLoc.ReportInstance.Guid, "Failed to paste object into Word");
					return false;
				}				

				// The workbook is closed here before the shape values are read. Nothing after this
				// point reads the workbook.
				if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
				{
					Utils.CloseWorkbook(grid.Workbook);
				}

				presentWord.ResultsShapeName = presentWord.ResultsShape.Name;
                presentWord.PrimaryTop = presentWord.ResultsShape.Top;
                presentWord.PrimaryLeft = presentWord.ResultsShape.Left;
                presentWord.PrimaryHeight = presentWord.ResultsShape.Height;
                presentWord.PrimaryWidth = presentWord.ResultsShape.Width;
				
				_app.ActiveWindow.View.FullScreen = false; //this is not setting back to false
				
				presentWord.AreaOfPresentation.Rows = grid.TotalRows;
				presentWord.AreaOfPresentation.Columns = grid.TotalColumns;			

				return true;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowCSVGrid", reportLoc.ReportInstance.Guid, e.Message);
				return false;
			}
		}
        /// <summary>
        /// The method ShowPivotTable copies in different ways for excel. It does the copy and it also resets the values that are copied.
        /// </summary>
        /// <param name="pivot">Class holding the information for the EVRELOR grid to display and its location.</param>
        /// <param name="reportLoc">Class holding the information for the EVRELOR grid to display and its location.</param>
        /// <param name="presentWord">Presentation information.</param>
        /// <returns>True if method succeeds, False if it fails and logs the error.</returns>
		private bool ShowPivotTable(RenderCSVADOToPivot pivot, ReportLocation reportLoc, PresentationWord presentWord)
		{
			Excel.Workbook workbook = null;
			EnumPasteType pasteType;
			object wordPasteType;
			object linkToSource = false;
			object pLink = System.Reflection.Missing.Value;
			object selected = true;

			try
			{
				workbook = pivot.Workbook;

                if (!CheckLimits(reportLoc, Kernel.ConfigOptions.WordResultRowLimit, Kernel.ConfigOptions.WordResultColumnLimit))
                {
                    return false;
                }

                // Gridlines are hidden only on first display. A refresh reuses the window state
                // already set.
                if (!_refresh)
                {
                    pivot.Workbook.Application.ActiveWindow.DisplayGridlines = false;
                }

				// A cancelled display counts as success, so callers do not log it as a failure.
				if (reportLoc.ReportInstance.HasDisplayBeenCanceled())
				{
					return true; //do not continue
				}

				if (reportLoc.DisplaySettings.ReportDetailsOn)
				{
					if ((!reportLoc.DisplaySettings.ReportDetailsInComments) || reportLoc.DisplaySettings.WordDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT)
					{
						WriteDetails(reportLoc, pivot);
					}
				}

				//set display limits before placing on report.
				_numberOfDisplayableRows = Kernel.ConfigOptions.WordDisplayRow;
				_numberOfDisplayableColumns = Kernel.ConfigOptions.WordDisplayColumn;
				
				//Depending on the option in displaySettings we will just copy the data.
				pasteType = reportLoc.DisplaySettings.WordDisplaySettings.PasteType;
				wordPasteType = WordGridPasteType(pasteType);
				float widthPoints, heightPoints;
				if (!this.PlacePivotTableToClipboard(pivot, pasteType, reportLoc.ReportInstance.Guid, out widthPoints, out heightPoints))
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowPivotTable", pivot.InputInstance.Guid, "Failed to copy to clipboard");
					return false;
				}

                if ((!_refresh) || reportLoc.DisplaySettings.WordDisplaySettings.NonGraphRefreshUsingPersistedSize)
                {
                    presentWord.PrimaryWidth = widthPoints;
                    presentWord.PrimaryHeight = heightPoints;
                }

				if (_refresh)
				{
					GetShapeInfo(presentWord.ResultsShape, reportLoc.ReportInstance.Guid);
					presentWord.ResultsShape.Anchor.Select();	//selecting the anchor first may also avoid similar PP/WORD issues.
					presentWord.ResultsShape.Delete();
					presentWord.ResultsShape = null;
				}
				
				if (!Paste(pivot.Workbook, reportLoc.DisplaySettings, ref presentWord, linkToSource, wordPasteType, true, false, reportLoc.ReportInstance.Guid)) //widthPoints/heightPoints is not used for pivot for now.
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowPivotTable", pivot.InputInstance.Guid, "Failed to paste object into Word");	
					return false;
				}				
				
				presentWord.ResultsShapeName = presentWord.ResultsShape.Name;
                presentWord.PrimaryTop = presentWord.ResultsShape.Top;
                presentWord.PrimaryLeft = presentWord.ResultsShape.Left;
                presentWord.PrimaryHeight = presentWord.ResultsShape.Height;
                presentWord.PrimaryWidth = presentWord.ResultsShape.Width;

				_app.ActiveWindow.View.FullScreen = false; //this is not setting back to false

				presentWord.AreaOfPresentation.Rows = pivot.TotalRowsOfPivotTable;
				presentWord.AreaOfPresentation.Columns = pivot.TotalColumnsOfPivotTable;

				if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
				{
					Utils.CloseWorkbook(pivot.Workbook);
				}

				return true;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowPivotTable", pivot.InputInstance.Guid, e.Message);
				return false;
			}
			
		}
        /// <summary>
        /// The DisplayChart_IDR method displays the chart for a document report whose presentation scope is set to 'Report'.
        /// </summary>
        /// <param name="grid">Class holding the information for the EVRELOR grid to display and its location.</param>
        /// <param name="displaySettings">Class holding presentation settings for the EVRELOR grid.</param>
        /// <param name="pi">Presentation information.</param>
        /// <returns>True if the method succeeds, False if it fails and logs the error.</returns>
        protected override bool DisplayChart_IDR(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, PresentationInformation pi)
        {
            PresentationWord presentWord = ValidateLocation_internal(pi, grid.ReportLoc.ReportInstance.Guid);
            if (presentWord == null)
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.DisplayChart_IDR", grid.ReportLoc.ReportInstance.Guid, "Failed to cast presentInfo to presentWord");
                return false;
            }

            if (!ShowChart(grid, displaySettings, presentWord))
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.DisplayChart_IDR", grid.ReportLoc.ReportInstance.Guid, "Failed to show chart");
                return false;
            }
            return true;
        }
		/// <summary>
		/// The SetupImage method places a chart or graph on the defined location on the Word document.
		/// </summary>
		/// <param name="displaySettings">Object encapsulating properties for presenting data per user design.</param>
		/// <param name="grid">An RenderReportXMLToExcelGrid object encapsulating data for placement onto a document.</param>
		/// <param name="presentWord">Object encapsulating properties for presenting data per user design.</param>
		/// <param name="guid">Grid guid.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.</returns>
		private bool SetUpImage(DisplaySettings displaySettings, RenderReportXMLToExcelGrid grid, PresentationWord presentWord, string guid)
		{
			Microsoft.Office.Interop.Word.Shape graphResult = null;
			object linkgraph = false;
			object saveChoice = true;
			object pos1;
			object pos2;
			object left;
			object top;
			object missing = System.Reflection.Missing.Value;

			try
			{
				
				// On refresh the picture goes back to the stored position. On first display it is
				// placed 50 points from the top-left corner.
				if (_refresh)
				{
					pos1 = presentWord.PrimaryTop;
					pos2 = presentWord.PrimaryLeft;
				}
				else
				{
					pos1 = 50f;//giving the position slightly down from the top in case it is the first graph
					pos2 = 50f;
				}

				float widthPoints=0, heightPoints=0;
				// On refresh without the persisted-size option the stored shape size is kept.
				// Otherwise the size is recomputed from the chart settings.
				if (_refresh && (!displaySettings.WordDisplaySettings.GraphRefreshUsingPersistedSize))
				{
					widthPoints = presentWord.PrimaryWidth;	//persist
					heightPoints = presentWord.PrimaryHeight;
				}
				else
				{
					this.GetSizeFromGraphImage(grid, displaySettings, out widthPoints, out heightPoints);
				}
				// The page limit is applied before adding the picture, so the inserted shape
				// already fits.
				CheckNotExceedPage(displaySettings, true, ref widthPoints, ref heightPoints); //if enabled, reduce the size of graph is too big.
				// The variables named left and top carry the width and height. AddPicture takes
				// left, top, width, height in that order, so the position comes from pos2 and
				// pos1.
				left = widthPoints;
				top = heightPoints;

				
				Microsoft.Office.Interop.Word.Document activeDoc = _app.ActiveDocument;
				Microsoft.Office.Interop.Word.Shapes shapes = activeDoc.Shapes;
                object range = _app.Selection.Range;

				//find out where to place the graph within document.
				string filename = grid.ReportLoc.ReportInstance.ResultImageAttachment;
				// The picture is embedded, not linked, and saved with the document. This is why
				// the image file can be deleted right after.
				graphResult = shapes.AddPicture(filename, ref linkgraph, ref saveChoice, ref pos2, ref pos1, ref left, ref top, ref range);
				Utils.DeleteFile(filename);
				
				// The aspect ratio is locked only when scaling is proportional and the lock option
				// is on. Fixed sizes can be stretched freely.
				graphResult.LockAspectRatio = (displaySettings.WordDisplaySettings.GraphDisplayOption==EnumScaleDisplayOption.SCALE_PROPORTIONAL && displaySettings.WordDisplaySettings.GraphLockAspectRatio) ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse;

				presentWord.ResultsShape = graphResult;
				presentWord.PrimaryTop = graphResult.Top;
				presentWord.PrimaryLeft = graphResult.Left;
				presentWord.PrimaryWidth = graphResult.Width;
				presentWord.PrimaryHeight = graphResult.Height;


				return true;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.SetUpImage", guid, "Failed to set up image: " + e.Message);
				return false;
			}
		}
		/// <summary>
		/// The GetSizeFromGraphImage calculates the graph width and height based on the graph image size and the display's scaling option and scaling values.
		/// </summary>
		/// <param name="grid">An RenderReportXMLToExcelGrid object encapsulating data for placement onto a document.</param>
		/// <param name="displaySettings">Object encapsulating properties for presenting data per user design.</param>
		/// <param name="widthPoints">Out parameter that holds the scaled image width in points.</param>
		/// <param name="heightPoints">Out parameter that holds the scaled image height in points.</param>
		protected void GetSizeFromGraphImage(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, out float widthPoints, out float heightPoints)
		{
            //get original graph size from the chart.
            float oriWidthPoints = 0;
            float oriHeightPoints = 0;
            EVRELORChartXMLHelper chartHelper = grid.GridInformation as EVRELORChartXMLHelper;
            // Grids without chart XML always use the fixed graph size, whatever the display option
            // is.
            if (chartHelper == null)    //actual graph report
            {
                widthPoints = Utils.OtherUnitsToPointsWidth(displaySettings.WordDisplaySettings.GraphFixedSizeUnit, displaySettings.WordDisplaySettings.GraphFixedWidth);
                heightPoints = Utils.OtherUnitsToPointsHeight(displaySettings.WordDisplaySettings.GraphFixedSizeUnit, displaySettings.WordDisplaySettings.GraphFixedHeight);
                return;	//Don't need to calculate when choosing FIXED, actual graph report
            }
            else
            {
                // Chart sizes are stored in pixels and converted to points before scaling.
                oriWidthPoints = Utils.PixelsToPoints(chartHelper.Chart.OriginalChartWidth);
                oriHeightPoints = Utils.PixelsToPoints(chartHelper.Chart.OriginalChartHeight);
            }
			//calculate graph size 
			GetSizeFromGraph(displaySettings, oriWidthPoints, oriHeightPoints, out widthPoints, out heightPoints);
		}
		/// <summary>
		/// The GetSizeFromGraph calculates graph width and height based on the graph width and height and the display's scaling option and scaling values.
		/// </summary>
		/// <param name="displaySettings">Object encapsulating properties for presenting data per user design.</param>
		/// <param name="oriWidthPoints">The graph width.</param>
		/// <param name="oriHeightPoints">The graph height.</param>
		/// <param name="widthPoints">Out parameter that holds the scaled graph width in points.</param>
		/// <param name="heightPoints">Out parameter that holds the scaled graph height in points.</param>
		private void GetSizeFromGraph(DisplaySettings displaySettings, float oriWidthPoints, float oriHeightPoints, out float widthPoints, out float heightPoints)
		{
			// Proportional scaling applies the width and height ratios to the original size. Any
			// other option uses the fixed size in its configured unit.
			if (displaySettings.WordDisplaySettings.GraphDisplayOption == EnumScaleDisplayOption.SCALE_PROPORTIONAL)
			{
				Utils.ScalePointSize(oriWidthPoints, oriHeightPoints, displaySettings.WordDisplaySettings.GraphWidthRatio, displaySettings.WordDisplaySettings.GraphHeightRatio,
					displaySettings.WordDisplaySettings.GraphLockAspectRatio,
					out widthPoints, out heightPoints);
			}
			else
			{
				widthPoints = Utils.OtherUnitsToPointsWidth(displaySettings.WordDisplaySettings.GraphFixedSizeUnit, displaySettings.WordDisplaySettings.GraphFixedWidth);
				heightPoints = Utils.OtherUnitsToPointsHeight(displaySettings.WordDisplaySettings.GraphFixedSizeUnit, displaySettings.WordDisplaySettings.GraphFixedHeight);
			}

		}
		/// <summary>
		/// The GetSizeFromNonGraph calculates grid/pivot/pivot chart width and height based on the grid/pivot/pivot chart width and height and the display's scaling option and scaling values.
		/// </summary>
		/// <param name="displaySettings">Object encapsulating properties for presenting data per user design.</param>
		/// <param name="presentWord">Object encapsulating properties for presenting data per user design.</param>
		/// <param name="primary">True if it is a report level and False if it is block level.</param>
		/// <param name="widthPoints">Out parameter that holds the scaled non-graph width in points.</param>
		/// <param name="heightPoints">Out parameter that holds the scaled non-graph height in points.</param>
		protected void GetSizeFromNonGraph(DisplaySettings displaySettings, ref PresentationWord presentWord, bool primary, out float widthPoints, out float heightPoints)
		{
			// Both outputs start at zero, so every branch leaves them set.
			widthPoints = heightPoints = (float) 0.0;
			EnumScaleDisplayOption displayOption = displaySettings.WordDisplaySettings.NonGraphDisplayOption;
			
			if (displayOption == EnumScaleDisplayOption.SCALE_PROPORTIONAL)
			{
				// The primary flag picks the report-level or block-level stored size as the base
				// for scaling.
				float oriWidth = (primary) ? presentWord.PrimaryWidth : presentWord.SecondaryWidth;
				float oriHeight = (primary) ? presentWord.PrimaryHeight : presentWord.SecondaryHeight;
				int widthRatio = displaySettings.WordDisplaySettings.NonGraphWidthRatio;
				int heightRatio = displaySettings.WordDisplaySettings.NonGraphHeightRatio;
				bool lockAspectRatio = displaySettings.WordDisplaySettings.NonGraphLockAspectRatio;
				Utils.ScalePointSize(oriWidth, oriHeight, widthRatio, heightRatio, lockAspectRatio, out widthPoints, out heightPoints);

			}
			else
			{
				EnumScaleFixedSizeUnit sizeUnit = displaySettings.WordDisplaySettings.NonGraphFixedSizeUnit;
				float width = displaySettings.WordDisplaySettings.NonGraphFixedWidth;
				float height = displaySettings.WordDisplaySettings.NonGraphFixedHeight;
				widthPoints = Utils.OtherUnitsToPointsWidth(sizeUnit, width);
				heightPoints = Utils.OtherUnitsToPointsHeight(sizeUnit, height);
			}
		}
        /// <summary>
        /// The DisplayPivotChart_IDR method is called when the presentation scope is set to Report.
        /// </summary>
        /// <param name="grid">Class holding the information for the RenderReportXMLToExcelGrid to display and its location.</param>
        /// <param name="displaySettings">Class holding presentation settings for the EVRELOR grid.</param>
        /// <param name="reportLayout">The layout for the report element being rendered.</param>
        /// <param name="pi">Presentation information.</param>
        /// <returns>True if method succeeds, False if it fails and logs the error.</returns>
        protected override bool DisplayPivotChart_IDR(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, string reportLayout, PresentationInformation pi)
        {
            PresentationWord presentWord = ValidateLocation_internal(pi, grid.ReportLoc.ReportInstance.Guid);
            if (presentWord == null)
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.DisplayPivotChart_IDR", grid.ReportLoc.ReportInstance.Guid, "Failed to cast presentInfo to presentWord");
                return false;
            }

            if (!ShowPivotChart(grid, displaySettings, reportLayout, presentWord))
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.DisplayPivotChart_IDR", grid.ReportLoc.ReportInstance.Guid, "Failed to Show PivotChart");
                return false;
            }
            return true;
        }
        /// <summary>
        /// The DisplayPivotTable_IDR method is called when the presentation scope is set to Report.
        /// </summary>
        /// <param name="grid">Class holding the information for the RenderReportXMLToExcelGrid to display and its location.</param>
        /// <param name="displaySettings">Class holding presentation settings for the EVRELOR grid.</param>
        /// <param name="reportLayout">The layout for the report element being rendered</param>
        /// <param name="pi">Presentation information.</param>
        /// <returns>True if method succeeds, False if it fails and logs the error.</returns>
        protected override bool DisplayPivotTable_IDR(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, string reportLayout, PresentationInformation pi)
        {
            PresentationWord presentWord = ValidateLocation_internal(pi, grid.ReportLoc.ReportInstance.Guid);
            if (presentWord == null)
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.DisplayPivotTable_IDR", grid.ReportLoc.ReportInstance.Guid, "Failed to caste presentInfo to presentWord");
                return false;
            }

            if (!ShowPivotTable(grid, displaySettings, reportLayout, presentWord))
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.DisplayPivotTable_IDR", grid.ReportLoc.ReportInstance.Guid, "Failed to Show PivotTable");
                return false;
            }
            return true;
        }
        /// <summary>
        /// This method displays the CSV grid.
        /// </summary>
        /// <param name="grid">CSV grid helper.</param>
        /// <param name="reportLoc">Report Location object from EVRELOR.</param>
        /// <param name="pi">Presentation information.</param>
        /// <returns>True if method succeeds, False if it fails and logs the error.</returns>
        internal override bool Display_CSV(RenderCSVToExcelGrid grid, ReportLocation reportLoc, PresentationInformation pi)
        {
            object missing = Type.Missing;
            PresentationWord presentWord = ValidateLocation_internal(pi, reportLoc.ReportInstance.Guid);
            if (presentWord == null)
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.Display_CSV", reportLoc.ReportInstance.Guid, "Failed to caste presentInfo to presentWord");
                return false;
            }

            if (!ShowCSVGrid(grid, reportLoc, presentWord))
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.Display_CSV", reportLoc.ReportInstance.Guid, "Failed to Show CSV grid");
                return false;
            }
            return true;
        }
        /// <summary>
        /// This method displays the Pivot Table or Pivot Chart.
        /// </summary>
        /// <param name="pivot">PivotTable Helper.</param>
        /// <param name="reportLoc">Report Location object from EVRELOR.</param>
        /// <param name="pi">Presentation information.</param>
        /// <returns>True if method succeeds, False if it fails and logs the error.</returns>
        internal override bool Display_Pivot(RenderCSVADOToPivot pivot, ReportLocation reportLoc, PresentationInformation pi)
        {
            PresentationWord presentWord = ValidateLocation_internal(pi, reportLoc.ReportInstance.Guid);
            if (presentWord == null)
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.Display_Pivot", reportLoc.ReportInstance.Guid, "Failed to caste presentInfo to presentWord");
                return false;
            }

            if (!VerifyDisplayPlacement(pi, reportLoc.ReportInstance.Guid))
            {
                return false;
            }

            if (reportLoc.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE)
            {
                if (!ShowPivotTable(pivot, reportLoc, presentWord))
                {
                    Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.Display_Pivot", reportLoc.ReportInstance.Guid, "Failed to PivotTable");
                    return false;
                }
            }
            else
            {
                if (!ShowPivotChart(pivot, reportLoc, presentWord))
                {
                    Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.Display_Pivot", reportLoc.ReportInstance.Guid, "Failed to show PivotChart");
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The ShowPivotTable method copies grid in different ways for Excel. It does the copy and it also resets the values that are copied.
        /// </summary>
        /// <param name="grid">Class holding the information for the EVRELOR grid to display and its location.</param>
        /// <param name="displaySettings">Class holding presentation settings for the EVRELOR grid.</param>
        /// <param name="reportLayout">The layout for the report element being rendered</param>
        /// <param name="presentWord">Presentation information.</param>
        /// <returns>True if method succeeds, False if it fails and logs the error.</returns>
		private bool ShowPivotTable(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, string reportLayout, PresentationWord presentWord)
		{
			object missing = System.Reflection.Missing.Value;
			RenderExcelGridToPivot pivot = null;
			EnumPasteType pasteType;
			object wordPasteType;
			object linkToSource = false;
			object selected = true;
			try
			{
				//do the setup.
				pivot = new RenderExcelGridToPivot();
                pivot.Embedded = true;
				// On refresh, the existing pivot table, chart and sheet names are passed in so the
				// renderer replaces them and does not add new ones.
				if (_refresh)
				{
					pivot.Refresh = true;
					pivot.PivotTableName = presentWord.PresentationExcel.PivotTableName;
					pivot.SheetNameForTable = presentWord.PresentationExcel.DisplaySheetName;	//This is so we delete the right sheet of data.
					pivot.PivotChartName = presentWord.PresentationExcel.ChartName;
				}
				// The sheet and cell must be set on every run, not only on refresh. They tell the
				// renderer where the table goes.
				pivot.SheetNameForTable = presentWord.PresentationExcel.DisplaySheetName;	//this Must stay
				pivot.CellNameForTable = presentWord.PresentationExcel.DisplayCellName;//this must stay.
				pivot.ReportLayout = reportLayout;

				// The timestamp has seconds resolution, for example 031524_142507. Two renders in
				// the same second get the same identifier.
				pivot.UniqueValueIdentifier = DateTime.Now.ToString("MMddyy_HHmmss");

				if (grid.ReportLoc.ReportInstance.HasDisplayBeenCanceled())
				{
					return true; //do not continue
				}
				//end of setup.
				if (!pivot.Render(grid, displaySettings.PresentAs))
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowPivotTable", grid.ReportLoc.ReportInstance.Guid, "Failed to render grid as PivotTable");
					return false;
				}

                if (!_refresh)
                {
                    pivot.Workbook.Application.ActiveWindow.DisplayGridlines = false;
                }
				
				//write the report details into the spreadsheet if report details are toggled on and they are not in comments.
				if (displaySettings.ReportDetailsOn)
				{
					if ((!displaySettings.ReportDetailsInComments) || displaySettings.WordDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT)
					{
						RenderDetailsToGrid renderDetails = new RenderDetailsToGrid();
						if ((grid.ReuseWorkbook)&&(displaySettings.WordDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT))
						{
							renderDetails.Application = grid.Application;
							renderDetails.InputReportingElement = grid.ReportLoc;
							renderDetails.InputXMLFile = grid.LastXMLFile;
							renderDetails.Workbook = grid.Workbook;
							renderDetails.Refresh = true;
							renderDetails.SheetName = presentWord.PresentationExcel.DisplaySheetName;
							renderDetails.CellName = presentWord.PresentationExcel.DisplayCellName;
							renderDetails.Render(displaySettings.ReportDetailLayout, this._currentBlock, true);
							grid.CellName = presentWord.PresentationExcel.DisplayCellName;
							grid.AddNumberOfRows(this._currentBlock.Block.AreaOfDetails.Rows);
						}
						else
						{
							int numRowsInsertedByDetails = 0;

							renderDetails.InputReportingElement = grid.ReportLoc;
							renderDetails.InputXMLFile = grid.LastXMLFile;	//tq1030, need to get the actual number of max rows in grid.							
							renderDetails.Workbook = grid.Workbook;
							// Details are inserted above the pivot table, and the pivot's row
							// total grows by the inserted count.
							renderDetails.RenderInsert(pivot.TableWorksheet, pivot.CellNameForTable, displaySettings.ReportDetailLayout, this._currentBlock, ref numRowsInsertedByDetails); //will increment int by number of rows of details inserted
							pivot.AddNumberOfRows(numRowsInsertedByDetails);
						}
					}
				}
				
				// The sheet the renderer actually used is stored back for the next refresh.
				presentWord.PresentationExcel.DisplaySheetName = pivot.SheetNameForTable;
				presentWord.PresentationExcel.DataSheetName = grid.SheetName;

				presentWord.AreaOfPresentation.Rows = pivot.TotalRowsOfPivotTable;
				presentWord.AreaOfPresentation.Columns = pivot.TotalColumnsOfPivotTable;
			
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplaWord.ShowPivotTable", grid.ReportLoc.ReportInstance.Guid, "Failed to render PivotTable: " + e.Message);
				return false;
			}

			try
			{
				// The pivot table name is saved before pasting so a later refresh can find the
				// same table.
				presentWord.PresentationExcel.PivotTableName = pivot.PivotTableName;
				
				//Depending on the option in displaySettings we will just copy the data.
				pasteType = displaySettings.WordDisplaySettings.PasteType;
				wordPasteType = WordGridPasteType(pasteType);
				float widthPoints, heightPoints;
				if (!this.PlacePivotTableToClipboard(pivot, pasteType, grid.ReportLoc.ReportInstance.Guid, out widthPoints, out heightPoints))
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowPivotTable", grid.ReportLoc.ReportInstance.Guid, "Failed to place PivotTable on clipboard");
					return false;
				}

                if ((!_refresh) || displaySettings.WordDisplaySettings.NonGraphRefreshUsingPersistedSize)
                {
                    presentWord.PrimaryWidth = widthPoints;
                    presentWord.PrimaryHeight = heightPoints;
                }

				if (_refresh)
				{
					GetShapeInfo(presentWord.ResultsShape, grid.ReportLoc.ReportInstance.Guid);
					presentWord.ResultsShape.Anchor.Select();
					presentWord.ResultsShape.Delete();
					presentWord.ResultsShape = null;
				}
								
				// The paste comes from the grid's workbook, which also holds the pivot sheet.
				if (!Paste(grid.Workbook, displaySettings, ref presentWord, linkToSource, wordPasteType, true, false, grid.ReportLoc.ReportInstance.Guid))	//widthPoints/heightPoints is not used for pivot table for now.
					return false;

				if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
				{
					Utils.CloseWorkbook(grid.Workbook);
				}
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowPivotTable", grid.ReportLoc.ReportInstance.Guid, "Failed during paste: " + e.Message);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Extracts and stores application specific information from a reference to application.
		/// </summary>
		/// <param name="appAssist">Reference to application, workbook, or worksheet.</param>
		/// <returns> True if method succeeds, False if it fails and logs the error.
		/// </returns>
		protected override bool ExtractApplicationInformation(ApplicationAssistant appAssist)
		{
			try
			{
				_app = (Microsoft.Office.Interop.Word.Application)appAssist.Application;
				if (_app == null)
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY,EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ExtractApplicationInformation", "application is null.");
					return false;
				}
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_OFFICE,EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ExtractApplicationInformation", e.Message);
				return false;
			}
			return true;
		}
		/// <summary>
		/// This method clips a section from an in-memory RSD and copies it to the clipboard.
		/// </summary>
		/// <param name="contentSheet">In-memory sheet with RSD data.</param>
		/// <param name="theRSSheet">Xml information for single RSD display.</param>
		/// <param name="pi">Presentation placement information.</param>
		/// <param name="displaySettings">Object encapsulating properties for presenting data per user design.</param>
		/// <param name="guid">RSD Instance guid.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.</returns>
		internal override bool DisplayRS_Single(Microsoft.Office.Interop.Excel.Worksheet contentSheet, RSExcelSheet theRSSheet, PresentationInformation pi, DisplaySettings displaySettings, string guid)
		{
			EnumPasteType pasteType;
			object selected = true;
			object wordPasteType;
			object linkToSource = false;

			object matchPage = Microsoft.Office.Interop.Word.WdGoToItem.wdGoToLine;
			object matchType = Microsoft.Office.Interop.Word.WdGoToDirection.wdGoToFirst;
			object matchPageNumber = 1;

			pasteType = displaySettings.WordDisplaySettings.PasteType;
			wordPasteType = WordGridPasteType(pasteType);
			PresentationWord presentWord = (PresentationWord)pi;

			try
			{
				if (!VerifyDisplayPlacement(presentWord, guid))
				{
					return false;
				}
				float widthPoints, heightPoints; 
				//Format with RS in row1, data in subsequent rows.  First M columns  
				CopyExcelArea(contentSheet, "A1", theRSSheet.NumberOfRows, theRSSheet.NumberOfColumns, true, out widthPoints, out heightPoints);

                if ((!_refresh) || displaySettings.WordDisplaySettings.NonGraphRefreshUsingPersistedSize)
                {
                    presentWord.PrimaryWidth = widthPoints;
                    presentWord.PrimaryHeight = heightPoints;
                }
				if (_refresh)
				{
					presentWord.ResultsShape = FindShape(presentWord.ResultsShapeName);
					if(presentWord.ResultsShape !=null)
					{
						GetShapeInfo(presentWord.ResultsShape, guid);
						presentWord.ResultsShape.Anchor.Select();
						//find the delegate to shape, delete it
						presentWord.ResultsShape.Delete();
						presentWord.ResultsShape = null;
					}
				}
				if (!Paste(contentSheet.Application.ActiveWorkbook, displaySettings, ref presentWord, linkToSource, wordPasteType, true, false, guid)) //widthPoints/heightPoints is not used for pivot table for now.
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.DisplayRS_Single", guid, "Failed to paste object into Word");
					return false;
				}
				
				presentWord.ResultsShapeName = presentWord.ResultsShape.Name;
                presentWord.PrimaryTop = presentWord.ResultsShape.Top;
                presentWord.PrimaryLeft = presentWord.ResultsShape.Left;
                presentWord.PrimaryHeight = presentWord.ResultsShape.Height;
                presentWord.PrimaryWidth = presentWord.ResultsShape.Width;
					
				_app.ActiveWindow.View.FullScreen = false; //this is not setting back to false
				return true;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.DisplayRS_Single", guid, e.Message);
				return false;
			}
		}
		/// <summary>
		/// Makes sure a Word document is available for the data, adding one if none is active.
		/// </summary>
		/// <param name="guid">Guid used for error messages.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.</returns>
		internal override bool PrepareApplicationForData(string guid)
		{
			object missing = System.Reflection.Missing.Value;
			try
			{
				// ActiveDocument throws when no document is open, and the catch then adds a
				// visible new document.
				_activeDoc = _app.ActiveDocument;	//only require the document to manage shapes only. 
				// A paragraph is added only on first display, so the new object gets its own line
				// and refreshes do not add blank lines.
				if (!_refresh)
				{
					_app.Selection.TypeParagraph();
				}
			}
			catch
			{
				object visible = true;
				try
				{
					_activeDoc = _app.Documents.Add(ref missing, ref missing, ref missing, ref visible);
					if (!_refresh)
					{
						_app.Selection.TypeParagraph();
					}
				}
				catch
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.PrepareApplicationForData", guid, "Unable to activate a Word document");
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Starts a new instance of Microsoft Office Excel
		/// </summary>
		internal override void Initialize()
		{
			// The hidden Excel instance is created only once. Its process ID is kept so
			// KillProcess can end it.
			if (_excelApp == null)
			{
                Utils.CreateExcelApp(ref _processID, ref _excelApp);
				_excelUIInterface = new ExcelUIInterface();
			}
		}
		/// <summary>
		/// Kills the process with ID = _processID.
		/// </summary>
		internal void KillProcess()
		{
			// A process ID of zero means no instance was started, so there is nothing to kill.
			if (_processID > 0)
			{
				try
				{
					Process theProcess = Process.GetProcessById(_processID);
					theProcess.Kill();
				}
				catch(Exception e)
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_MISCELLANEOUS,EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.KillProcess",e.Message);
				}
			}
		}
		/// <summary>
		/// Clears the object retained in memory when there is no data
		/// </summary>
		internal void ResetForNoData()
		{
		}
		/// <summary>
		/// The SetObjectHeightWidth method sets the height and width for the object being placed in the document, except when it is pivot chart and set to non-persist size.
		/// </summary>
		/// <param name="displaySettings">Object encapsulating properties for presenting data per user design.</param>
		/// <param name="pw">Presentation information.</param>
		/// <param name="primaryData">True if it is a report level and False if it is block level.</param>
		/// <param name="isGraph">Set True if it is a graph, otherwise set it to False for pivot or grid.</param>
		/// <param name="guid">Guid of report or object instance.</param>
		private void SetObjectHeightWidth(DisplaySettings displaySettings, PresentationWord pw, bool primaryData, bool isGraph, string guid)
		{
			try
			{
				float oriWidth;
				float oriHeight;
				if (primaryData)
				{
					oriWidth = pw.PrimaryWidth;
					oriHeight = pw.PrimaryHeight;
				}
				else
				{
					oriWidth = pw.SecondaryWidth;
					oriHeight = pw.SecondaryHeight;
				}
				float widthPoints = 0;
				float heightPoints = 0;
				// On refresh with persisted size off, the current stored size is kept as is. With
				// it on, non-graph shapes are rescaled from settings while graphs still keep their
				// stored size.
				if (_refresh)	//refresh now also equals to TakeOverMode
				{
					if ((isGraph && (!displaySettings.WordDisplaySettings.GraphRefreshUsingPersistedSize))||(!isGraph && !displaySettings.WordDisplaySettings.NonGraphRefreshUsingPersistedSize))
					{
						widthPoints = oriWidth;
						heightPoints = oriHeight;
					}
					else
						if (isGraph)
						{
							widthPoints = oriWidth;
							heightPoints = oriHeight;
						}
						else
						{
							GetSizeFromNonGraph(displaySettings, ref pw, primaryData, out widthPoints, out heightPoints);
						}
				}
				else if (isGraph)
				{
					widthPoints = oriWidth;
					heightPoints = oriHeight;
				}else
				{
					GetSizeFromNonGraph(displaySettings, ref pw, primaryData, out widthPoints, out heightPoints);
				}
				//check if size exceeds page limit only after the final size of shape is determined (added after checking if it is Refresh)
				CheckNotExceedPage(displaySettings, isGraph, ref widthPoints, ref heightPoints); 
				
				if (primaryData)
				{
					pw.ResultsShape.Width = widthPoints;
					pw.ResultsShape.Height = heightPoints;
					//	TQ Get scaling objects from settings
					if (isGraph)
					{
						pw.ResultsShape.LockAspectRatio = (displaySettings.WordDisplaySettings.GraphDisplayOption==EnumScaleDisplayOption.SCALE_PROPORTIONAL && displaySettings.WordDisplaySettings.GraphLockAspectRatio) ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse;
					}
					else//grid, pivot
					{
						pw.ResultsShape.LockAspectRatio = (displaySettings.WordDisplaySettings.NonGraphDisplayOption==EnumScaleDisplayOption.SCALE_PROPORTIONAL && displaySettings.WordDisplaySettings.NonGraphLockAspectRatio) ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse;
					}

                        // Saved formatting is restored only on refresh, when GetShapeInfo has
                        // captured it from the replaced shape.
                        if (_refresh)
                        {
                            SetShapeInfo(pw.ResultsShape, guid);
                        }

					// The stored name, size and position are re-read from the shape because Word
					// may adjust the assigned values.
					pw.ResultsShapeName = pw.ResultsShape.Name;
					pw.PrimaryHeight = pw.ResultsShape.Height;
					pw.PrimaryWidth = pw.ResultsShape.Width;
					pw.PrimaryTop = pw.ResultsShape.Top;
					pw.PrimaryLeft = pw.ResultsShape.Left;
				}
				else
				{
					pw.SecondaryResultsShape.Width = widthPoints;
					pw.SecondaryResultsShape.Height = heightPoints;
					//	TQ  Get scaling objects from settings 
					pw.SecondaryResultsShape.LockAspectRatio = (displaySettings.WordDisplaySettings.NonGraphDisplayOption==EnumScaleDisplayOption.SCALE_PROPORTIONAL && displaySettings.WordDisplaySettings.NonGraphLockAspectRatio) ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse;
						// The secondary shape always uses the non-graph lock rule and is restored
						// only on refresh.
						if (_refresh)
						{
							SetShapeInfo(pw.SecondaryResultsShape, guid);
						}
					pw.SecondaryShapeName = pw.SecondaryResultsShape.Name;
					pw.SecondaryHeight = pw.SecondaryResultsShape.Height;
					pw.SecondaryWidth = pw.SecondaryResultsShape.Width;
						pw.SecondaryTop = pw.SecondaryResultsShape.Top;
						pw.SecondaryLeft = pw.SecondaryResultsShape.Left;
				}
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.SetObjectHeightWidth", guid, "Setting object height/width failed: " + e.Message);
			}
		}
        /// <summary>
        /// Calculates resized height and width to fit within the page.
        /// </summary>
        /// <param name="displaySettings">Object encapsulating properties for presenting data per user design.</param>
        /// <param name="isGraph">Set True if it is a graph, otherwise set it to False for pivot or grid.</param>
        /// <param name="widthPoints">Indicates the width to be scaled.</param>
        /// <param name="heightPoints">Indicates the height to be scaled.</param>
        private void CheckNotExceedPage(DisplaySettings displaySettings, bool isGraph, ref float widthPoints, ref float heightPoints)
        {
            //if checked, resize the shape
            bool isNotExceedPage = (isGraph) ? displaySettings.WordDisplaySettings.GraphNotExceedPage : displaySettings.WordDisplaySettings.NonGraphNotExceedPage;

            // The limit applies only when the option for this kind of shape (graph or non-graph)
            // is on. Otherwise the size passes through unchanged.
            if (isNotExceedPage)
            {
                // The setting is a whole-number percentage of the page. For example, 90 becomes
                // 0.9, so on a 612 x 792 point page the box is 550.8 x 712.8 points.
                float percent = ((isGraph) ? displaySettings.WordDisplaySettings.GraphNotExceedPagePercent : displaySettings.WordDisplaySettings.NonGraphNotExceedPagePercent) / (float)100.0;
                
                float pageWidth = _activeDoc.PageSetup.PageWidth * percent;
                float pageHeight = _activeDoc.PageSetup.PageHeight * percent;
                float percentRatio = 100;
                bool width = false, height = false;

                if (widthPoints > pageWidth)
                {
                    width = true;
                }
                if (heightPoints > pageHeight)
                {
                    height = true;
                }

                //When both width and height are bigger than page, resize based by comparing them to page width/height.
                if (width && height)
                {
                    if (widthPoints / pageWidth > heightPoints / pageHeight)
                    {
                        height = false;
                    }
                    else
                    {
                        width = false;
                    }
                }
                if (width)
                {
                    // Example: with a 550.8 point limit and a width of 1000, the ratio is 0.5508.
                    // A 1000 x 400 shape becomes 550.8 x 220.32.
                    percentRatio = _activeDoc.PageSetup.PageWidth * percent / widthPoints;

                    widthPoints = widthPoints * percentRatio;
                    heightPoints = heightPoints * percentRatio;
                }
                else if (height)
                {
                    // The same scaling is keyed on height. The ratio is below 1 here because
                    // heightPoints is already known to exceed the limit.
                    percentRatio = _activeDoc.PageSetup.PageHeight * percent / heightPoints;
                    
                    widthPoints = widthPoints * percentRatio;
                    heightPoints = heightPoints * percentRatio;
                }
            }
        }
        /// <summary>
        /// This code maps the EnumPasteType to the Word WdPasteDataType.
        /// </summary>
        /// <param name="pasteType">Value returned from DisplaySettings.WordDisplaySettings.PasteType.</param>
        /// <returns>The Word WdPasteDataType.</returns>
        private Microsoft.Office.Interop.Word.WdPasteDataType WordGridPasteType(EnumPasteType pasteType)
		{
			// Any paste type not listed falls back to a bitmap paste.
			if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
				return Microsoft.Office.Interop.Word.WdPasteDataType.wdPasteOLEObject;
			else if (pasteType == EnumPasteType.PASTE_PICTURE)
				return Microsoft.Office.Interop.Word.WdPasteDataType.wdPasteMetafilePicture;
			else if (pasteType == EnumPasteType.PASTE_BITMAP)
				return Microsoft.Office.Interop.Word.WdPasteDataType.wdPasteBitmap;
			else if (pasteType == EnumPasteType.PASTE_ENHANCED_METAFILE)
				return Microsoft.Office.Interop.Word.WdPasteDataType.wdPasteEnhancedMetafile;
			else
				return Microsoft.Office.Interop.Word.WdPasteDataType.wdPasteBitmap;
		}
        /// <summary>
        /// This code maps the EnumPasteType to the Word WdPasteDataType.
        /// </summary>
        /// <param name="pasteType">Value returned from DisplaySettings.WordDisplaySettings.PasteType.</param>
        /// <returns>The Word WdPasteDataType.</returns>
		private Microsoft.Office.Interop.Word.WdPasteDataType WordChartPasteType(EnumPasteType pasteType)
		{
			if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
				return Microsoft.Office.Interop.Word.WdPasteDataType.wdPasteOLEObject;
			else if (pasteType == EnumPasteType.PASTE_PICTURE)
				return Microsoft.Office.Interop.Word.WdPasteDataType.wdPasteMetafilePicture;
			else if (pasteType == EnumPasteType.PASTE_BITMAP)
				return Microsoft.Office.Interop.Word.WdPasteDataType.wdPasteBitmap;
			else if (pasteType == EnumPasteType.PASTE_ENHANCED_METAFILE)
				return Microsoft.Office.Interop.Word.WdPasteDataType.wdPasteEnhancedMetafile;
			else
				return Microsoft.Office.Interop.Word.WdPasteDataType.wdPasteBitmap;
		}
		/// <summary>
		/// GetShapeInfo stores Office properties that are lost during a normal Paste operation.
		/// </summary>
		/// <param name="shape">The Word shape to use.</param>
		/// <param name="guid">The guid used for error messages.</param>
		private void GetShapeInfo(Microsoft.Office.Interop.Word.Shape shape, string guid)
		{
			// Called before the old shape is deleted on refresh. The fields keep the formatting of
			// the last shape read until the next call overwrites them.
			try
			{
				//Fill.Options, Line.Options, Shadow, PictureFormat.Options
				_fillBackColorRGB = shape.Fill.BackColor.RGB;
				_fillForeColorRGB = shape.Fill.ForeColor.RGB;
				_fillPattern = shape.Fill.Pattern;
				_fillGradientColorType = shape.Fill.GradientColorType;
				_fillGradientStyle = shape.Fill.GradientStyle;
				_fillGradientVariant = shape.Fill.GradientVariant;
				_fillPresetGradientType = shape.Fill.PresetGradientType;
				_fillTextureType = shape.Fill.TextureType;
				_fillTransparency = shape.Fill.Transparency;
				_fillVisible = shape.Fill.Visible;

				// GradientDegree is only read for one-color gradients, the only case where
				// SetShapeInfo passes it back.
				if (_fillGradientColorType == Microsoft.Office.Core.MsoGradientColorType.msoGradientOneColor)
				{
					_fillGradientDegree = shape.Fill.GradientDegree;
				}
				// The texture name and preset are read only for their matching texture type.
				// Otherwise the previous values stay in the fields.
				if (_fillTextureType == Microsoft.Office.Core.MsoTextureType.msoTextureUserDefined)
				{
					_fillTextureName = shape.Fill.TextureName;
				}
				else if (_fillTextureType == Microsoft.Office.Core.MsoTextureType.msoTexturePreset)
				{
					_fillPresetTexture = shape.Fill.PresetTexture;
				}
				_pictureFormatBrightness = shape.PictureFormat.Brightness;
				_pictureFormatColorType = shape.PictureFormat.ColorType;
				_pictureFormatContrast = shape.PictureFormat.Contrast;
				_pictureFormatCropBottom = shape.PictureFormat.CropBottom;
				_pictureFormatCropLeft = shape.PictureFormat.CropLeft;
				_pictureFormatCropRight = shape.PictureFormat.CropRight;
				_pictureFormatCropTop = shape.PictureFormat.CropTop;
				_pictureFormatTransparentBackground = shape.PictureFormat.TransparentBackground;
				// TransparencyColor is read only when the background is transparent. Otherwise the
				// field keeps the previous value.
				if (shape.PictureFormat.TransparentBackground == Microsoft.Office.Core.MsoTriState.msoTrue)
				{
					_pictureFormatTransparencyColor = shape.PictureFormat.TransparencyColor;
				}
				_lineBackColorRGB = shape.Line.BackColor.RGB;
				_lineForeColorRGB = shape.Line.ForeColor.RGB;
				_lineDashStyle = shape.Line.DashStyle;
				_linePattern = shape.Line.Pattern;
				_lineTransparency = shape.Line.Transparency;
				_lineVisible = shape.Line.Visible;
				_lineWeight = shape.Line.Weight;
				// Line style and inset pen are read only above Office version 9, the same gate
				// SetShapeInfo uses when restoring them.
				if (Utils.OfficeAppVersion > 9.0F)
				{
					_lineStyle = shape.Line.Style;
					_lineInsetPen = shape.Line.InsetPen;
				}
				_wrapFormatAllowOverlap = shape.WrapFormat.AllowOverlap;
				_wrapFormatDistanceBottom = shape.WrapFormat.DistanceBottom;
				_wrapFormatDistanceLeft = shape.WrapFormat.DistanceLeft;
				_wrapFormatDistanceRight = shape.WrapFormat.DistanceRight;
				_wrapFormatDistanceTop = shape.WrapFormat.DistanceTop;
				_wrapFormatSide = shape.WrapFormat.Side;
				_wrapFormatType = shape.WrapFormat.Type;
				_lockAspectRatio = shape.LockAspectRatio;

				// The z-order index is captured last. SetShapeInfo uses it to step the new shape
				// back into the same stacking position.
				_zorder = shape.ZOrderPosition;	
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_OFFICE, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.GetShapeInfo", guid, e.Message);
			}
		}
		/// <summary>
		/// This method sets the Office shape parameters to their previous values.
		/// ShapeRange.Fill, .Line, .Shadow, .PictureFormat and .Reflection are LOST during a normal Paste operation.
		/// </summary>
		/// <param name="shape">The Word shape to use.</param>
		/// <param name="guid">The guid used for error messages.</param>
		private void SetShapeInfo(Microsoft.Office.Interop.Word.Shape shape, string guid)
		{
			 // Restoring formats is skipped entirely from Office version 12 on. The values
			 // captured by GetShapeInfo are then only used for earlier versions.
			 if (Utils.OfficeAppVersion >= 12)
			{
				return;
			}

		
			try
			{
				//Fill.Options, Line.Options, Shadow, PictureFormat.Options

				shape.Fill.BackColor.RGB = this._fillBackColorRGB;
				shape.Fill.ForeColor.RGB = this._fillForeColorRGB;

				// A mixed pattern is a read-only summary value. Passing it back to Patterned would
				// throw and end the restore early.
				if (_fillPattern != Microsoft.Office.Core.MsoPatternType.msoPatternMixed)
				{
					shape.Fill.Patterned(_fillPattern); //Tq515059
				}

				// The gradient call must match the captured color type, and each call takes a
				// different argument set. A fill with no gradient skips all three.
				if (_fillGradientColorType == Microsoft.Office.Core.MsoGradientColorType.msoGradientOneColor)
				{
					shape.Fill.OneColorGradient(_fillGradientStyle, _fillGradientVariant, _fillGradientDegree);
				}
				else if (_fillGradientColorType == Microsoft.Office.Core.MsoGradientColorType.msoGradientTwoColors)
				{
					shape.Fill.TwoColorGradient(_fillGradientStyle, _fillGradientVariant);
				}
				else if (_fillGradientColorType == Microsoft.Office.Core.MsoGradientColorType.msoGradientPresetColors)
				{
					shape.Fill.PresetGradient(_fillGradientStyle, _fillGradientVariant, _fillPresetGradientType);
				}
				
				shape.Fill.Transparency = this._fillTransparency;
				shape.Fill.Visible = this._fillVisible;

				if (_fillTextureType == Microsoft.Office.Core.MsoTextureType.msoTextureUserDefined)
				{
					shape.Fill.UserTextured(this._fillTextureName);
				}
				else if (_fillTextureType == Microsoft.Office.Core.MsoTextureType.msoTexturePreset)
				{
					// A mixed preset texture cannot be assigned, so it is left as pasted.
					if (_fillPresetTexture != Microsoft.Office.Core.MsoPresetTexture.msoPresetTextureMixed) //TQ508001 raised by PowerPoint/Fill.
					{
						shape.Fill.PresetTextured(this._fillPresetTexture);
					}
				}

				shape.PictureFormat.Brightness	= this._pictureFormatBrightness;
				shape.PictureFormat.ColorType = this._pictureFormatColorType;
				shape.PictureFormat.Contrast = this._pictureFormatContrast;
				shape.PictureFormat.CropBottom = this._pictureFormatCropBottom;
				shape.PictureFormat.CropLeft = this._pictureFormatCropLeft;
				shape.PictureFormat.CropRight = this._pictureFormatCropRight;
				shape.PictureFormat.CropTop = this._pictureFormatCropTop;
				shape.PictureFormat.TransparentBackground = this._pictureFormatTransparentBackground;
				// TransparencyColor is only meaningful once the background is transparent. This
				// mirrors the condition used when capturing.
				if (shape.PictureFormat.TransparentBackground == Microsoft.Office.Core.MsoTriState.msoTrue)
				{
					shape.PictureFormat.TransparencyColor = this._pictureFormatTransparencyColor;
				}
                // Line formatting failures are caught separately. Wrap format, aspect lock and
                // z-order are still restored if a line property is rejected.
                try
                {
                    shape.Line.BackColor.RGB = this._lineBackColorRGB;
                    shape.Line.ForeColor.RGB = this._lineForeColorRGB;

                    // Mixed dash style and pattern values are summaries, not assignable values.
                    // They are skipped so the rest of the line settings apply.
                    if (_lineDashStyle != Microsoft.Office.Core.MsoLineDashStyle.msoLineDashStyleMixed) //TQ508001 raised by PowerPoint/Line.
                    {
                        shape.Line.DashStyle = this._lineDashStyle;
                    }

                    if (_linePattern != Microsoft.Office.Core.MsoPatternType.msoPatternMixed)
                    {
                        shape.Line.Pattern = this._linePattern;
                    }

                    shape.Line.Transparency = this._lineTransparency;
                    shape.Line.Visible = this._lineVisible;
                    shape.Line.Weight = this._lineWeight;
                    // Style and InsetPen are only read and written above Office version 9,
                    // matching GetShapeInfo.
                    if (Utils.OfficeAppVersion > 9.0F)
                    {
                        shape.Line.Style = this._lineStyle;
                        shape.Line.InsetPen = this._lineInsetPen;
                    }
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_MISCELLANEOUS, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.SetShapeInfo", e.Message);
                }
				shape.WrapFormat.AllowOverlap = this._wrapFormatAllowOverlap;
				shape.WrapFormat.DistanceBottom = this._wrapFormatDistanceBottom;
				shape.WrapFormat.DistanceLeft = this._wrapFormatDistanceLeft;
				shape.WrapFormat.DistanceRight = this._wrapFormatDistanceRight;
				shape.WrapFormat.DistanceTop = this._wrapFormatDistanceTop;
				shape.WrapFormat.Side = this._wrapFormatSide;
				shape.WrapFormat.Type = this._wrapFormatType;
				shape.LockAspectRatio = this._lockAspectRatio;

				//ZOrder.  
				int z = shape.ZOrderPosition;
				// ZOrderPosition can only be changed one step at a time. Example: stored 3,
				// current 5 gives two send-backward steps.
				if(_zorder < z)
				{
					for(int i=0;i<z - _zorder; i++)
						shape.ZOrder(Microsoft.Office.Core.MsoZOrderCmd.msoSendBackward);
				}	
				// This mirrors the branch above for a shape that came back lower than it was.
				// Example: stored 6, current 4 gives two bring-forward steps.
				if(_zorder > z)
				{
					for(int i=0;i<_zorder - z; i++)
						shape.ZOrder(Microsoft.Office.Core.MsoZOrderCmd.msoBringForward);
				}

			}
			catch(Exception e)			
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_OFFICE, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.SetShapeInfo", guid, e.Message);

			}
		}

        internal override void DetermineRowsColumnsLimit(out int rowLimit, out int colLimit)
        {
            // 200 rows and 200 columns are the fixed placement limits for Word, whatever the
            // configuration says.
            rowLimit = 200;     //conservative number of rows for word placement
            colLimit = 200;     //conservative number of columns for word placement - limited space in paper
        }
        /// <summary>
        /// This method clears the objects on the slide or worksheet.
        /// </summary>
        /// <param name="loc">Report Location object from EVRELOR.</param>
        internal void ClearOldPersistenceObjects(ReportLocation loc)
        {
        }
		/// <summary>
		/// This method applies the block's Placeholder with information about the block.
		/// </summary>
		/// <param name="blockLoc">A location blocks appear in a Metadata report.</param>
		/// <param name="displaySettings">Object encapsulating properties for presenting data per user design.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.</returns>
		internal override bool Placeholder(BlockLocation blockLoc, DisplaySettings displaySettings)
		{
			try
			{
                PresentationWord presentWord = (PresentationWord) blockLoc.Block.DisplayPlacement;
                Microsoft.Office.Interop.Word.Shape resultShape = FindShape(presentWord.ResultsShapeName);
                  // The textbox is anchored to the same paragraph as the result shape and uses its
                  // left and top with the stored size, so it covers the block.
                  object anchor = resultShape.Anchor;
                  Microsoft.Office.Interop.Word.Shape thatPlace = this._app.ActiveDocument.Shapes.AddTextbox(Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationHorizontal,
                    resultShape.Left,resultShape.Top,presentWord.PrimaryWidth, presentWord.PrimaryHeight,ref anchor);

                  // The placeholder name is stored so Clear can find and delete it later.
                  presentWord.PrimaryPlaceholderShapeName = thatPlace.Name;
                  Microsoft.Office.Interop.Word.TextFrame theFrame = thatPlace.TextFrame;
                  theFrame.TextRange.Text = Utils.GetEVRELOROfficeString("MOZ_PLACEHOLDER", new object[] { string.Format("{0} ({1})", blockLoc.Page.PageSpec.Name(), blockLoc.Block.PositionID) });
				return true;
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.Placeholder(blockLoc)", blockLoc.Block.Guid, "Placeholder failure: " + e.Message);
				return false;
			}
		}
		#endregion
		#region IDisplay Methods
		/// <summary>
		/// This method clears the objects on the slide or worksheet.
		/// </summary>
		/// <param name="rsLoc">Metadata report's location information.</param>
		/// <param name="clearAll">True if all blocks on the active slide or worksheet should be cleared.  False otherwise.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.</returns>
		internal override bool Clear(RSLocation rsLoc, bool clearAll)
		{
			string guid = (rsLoc != null) ? rsLoc.Guid : null;
			try
			{
				// A null location means there is nothing to clear, and counts as success.
				if (rsLoc == null)
				{
					return true;
				}
				
                DisplaySettings displaySettings = null;
                
                if (rsLoc.ObjectInstance != null)
                    guid = rsLoc.ObjectInstance.Guid;
				
				displaySettings = rsLoc.DisplaySettings;
				
				// DisplayedPages is enumerated as dictionary entries, and the page is the entry's
				// value.
				IEnumerator theEnum = rsLoc.DisplayedPages.GetEnumerator();
				Page page = null;
				Block block = null;
				while (theEnum.MoveNext())
				{
					page = (Page) ((DictionaryEntry)(theEnum.Current)).Value;
					
					for (int pageItemIndex = 0; pageItemIndex < page.DisplayedBlocks.Count; ++pageItemIndex)
					{
						block = page.DisplayedBlocks.Item(pageItemIndex);

						//... call clear method on each item ...
						Clear(block, rsLoc, displaySettings, clearAll);	//base class has help to differentiate Grid from Graph from pivot.
					}
				}
				return true;
            }
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY,EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.Clear(rsLoc)", guid, "Unable to retrieve block: " + e.ToString());
				return false;
			}
		}
        /// <summary>
        /// This method hides the shapes of a block and deletes its placeholders.
        /// </summary>
        /// <param name="block">Metadata report object location information.</param>
        /// <param name="owner">An RS location.</param>
        /// <param name="displaySettings">Object encapsulating properties for presenting data per user design.</param>
        /// <param name="clearAll">True if all blocks on the active slide or worksheet should be cleared.  False otherwise.</param>
        /// <returns>True if method succeeds, False if it fails.</returns>
        internal override bool Clear(Block block, ReportingElement owner, DisplaySettings displaySettings, bool clearAll)
        {
            PresentationInformation pi = null;
            PresentationWord presentWord = null;
            object matchPage = Microsoft.Office.Interop.Word.WdGoToItem.wdGoToLine;
            object matchType = Microsoft.Office.Interop.Word.WdGoToDirection.wdGoToFirst;
            object selectPage = 1;
            Microsoft.Office.Interop.Word.Range select;
            object visible = false;
            object missing = System.Reflection.Missing.Value;
            object selected = true;

            try
            {
                try
                {
                    WordUIInterface ui = (WordUIInterface)Kernel.ApplicationAssistant.OfficeUIInterface;
                    pi = block.DisplayPlacement;

                    presentWord = ValidateLocation_internal(pi, block.Guid);

                    // Shapes are hidden, not deleted, so a later refresh can find them by name
                    // again.
                    if (presentWord.ResultsShape != null)
                    {
                        // The shape is selected to read where its anchor starts before it is
                        // hidden.
                        presentWord.ResultsShape.Select(ref selected);
                        selectPage = this._app.Selection.Range.Start;
                        IAsyncResult p1 = ui.DelegateSetShapeVisible.BeginInvoke(presentWord.ResultsShape, Microsoft.Office.Core.MsoTriState.msoFalse, null, null);
                        ui.WaitForHandle(p1);
                        
                        //Fix: wrong size is shown on after drilling through a report
                        if ((displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH) ||
                            (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT) ||
                            (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLASH) ||
                            (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLASH_IMPLICIT)
                            )
                        {
                            presentWord.ResultsShape.Height = 0.0f;
                            presentWord.ResultsShape.Width = 0.0f;
                        }

                        // The selection is moved off the hidden shape using the recorded start as
                        // the go-to count, before the placeholder is deleted.
                        select = this._app.ActiveDocument.GoTo(ref matchPage, ref matchType, ref selectPage, ref missing);
                        select.Select();
                        try
                        {
                            Microsoft.Office.Interop.Word.Shape thatPlace = this.FindShape(presentWord.PrimaryPlaceholderShapeName);
                            if(thatPlace != null)
                            {
                                p1 = ui.DeleteShapeDelegate.BeginInvoke(thatPlace, null, null);
                                ui.WaitForHandle(p1);
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_MISCELLANEOUS,EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.Clear",e.Message);
                        }

                    }

                    // The secondary shape is looked up by name only when a name is stored and no
                    // live reference is held.
                    if ((presentWord.SecondaryShapeName != null) && (presentWord.SecondaryShapeName.Length > 0) && (presentWord.SecondaryResultsShape == null))
                    {
                        presentWord.SecondaryResultsShape = FindShape(presentWord.SecondaryShapeName);
                    }

                    if (presentWord.SecondaryResultsShape != null)
                    {
                        presentWord.SecondaryResultsShape.Select(ref selected);
                        selectPage = this._app.Selection.Range.Start;
                        IAsyncResult p1 = ui.DelegateSetShapeVisible.BeginInvoke(presentWord.SecondaryResultsShape, Microsoft.Office.Core.MsoTriState.msoFalse, null, null);
                        ui.WaitForHandle(p1);


                        select = this._app.ActiveDocument.GoTo(ref matchPage, ref matchType, ref selectPage, ref missing);
                        select.Select();
                        try
                        {
                            Microsoft.Office.Interop.Word.Shape thatPlace = this.FindShape(presentWord.SecondaryPlaceholderShapeName);
                            if(thatPlace != null)
                            {
                                p1 = ui.DeleteShapeDelegate.BeginInvoke(thatPlace, null, null);
                                ui.WaitForHandle(p1);
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_MISCELLANEOUS,EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.Clear",e.Message);
                        }
                    }
                }
                catch
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY,EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.Clear", block.Guid, "Failed to clear the block: " + e.Message);
                return false;
            }
        }
        /// <summary>
        /// This method clears DATA with a previously stored position.
        /// Also Handles ReportLevel object (MultiObject)
        /// </summary>
        /// <param name="block">Metadata report block location information.</param>
        /// <param name="displaySettings">Object encapsulating properties for presenting data per user design.</param>
        /// <param name="clearAll">True if all blocks on the active slide or worksheet should be cleared.  False otherwise.</param>
        /// <returns>True if method succeeds, False if it fails and logs the error.</returns>
        internal override bool ClearData(Block block, DisplaySettings displaySettings, bool clearAll)
        {
            bool retVal = true;
            Excel.Workbook workbook = null;

			try
			{
				// If the embedded workbook cannot be opened, the block's shapes are hidden instead
				// of its data being cleared.
				if (!RetrieveWorkbook((PresentationWord)block.DisplayPlacement, true, block.Guid, false, displaySettings, ref workbook))
				{
					return (Clear(block, null, displaySettings, clearAll));
				}

				ClearExcelRendering render = new ClearExcelRendering();
				render.Application = this._excelApp;
				render.Workbook = workbook;
                render.Embedded = true;
				render.IncomingBlock = block;
				render.ClearAll = clearAll;
				render.ClearRangeOptions = EnumClearDelete.CLEAR_DATA;
				render.DisplaySettings = displaySettings;
                // On refresh, chart objects are cleared only when the chart-formatting option
                // allows it. Otherwise they are always cleared.
                render.ClearChartObject = (this._refresh) ? Kernel.ConfigOptions.OfficeChartRefreshFormatting : true;
                render.Refresh = this._refresh;
				if (!render.Clear())
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ClearData", block.Guid, "Unable to clear block of data.");
					retVal = false;
				}

                // The Excel instance that opened the embedded workbook is quit and released, so no
                // hidden process stays behind.
                workbook.Application.Quit();
                Utils.NAR(workbook);
                workbook = null;
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY,EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ClearData", block.Guid, "Clear block failure: " + e.Message);
				retVal = false;
			}
			return retVal;
        }
        /// <summary>
        /// This method deletes the shapes of a block from the document.
        /// </summary>
		/// <param name="block">Metadata report object information.</param>
		/// <returns>True if method succeeds, False if it fails.
		/// </returns>
		internal override bool Delete(Block block)
		{
			PresentationInformation pi = null;
			PresentationWord presentWord = null;

			try
			{
				try
				{
					pi = block.DisplayPlacement;
					
					presentWord = ValidateLocation_internal(pi, block.Guid);

					// Both the primary and secondary shapes are removed. A missing shape is
					// skipped inside DeleteShape.
					DeleteShape(ref presentWord, true);
					DeleteShape(ref presentWord, false);
				}
				catch
				{
					return false;
				}
				
				return true;
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY,EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.Delete", block.Guid, "Failed to delete the block:  " + e.Message);
				return false;
			}
		}
		/// <summary>
		/// This method removes all old persisted shapes.
		/// </summary>
		/// <param name="loc">Report Location object from EVRELOR.</param>
		internal void ClearNoLongerPersistedObjects(ReportLocation loc)
		{
			Page page = null;
			Block block = null;

			try
			{
				for (int pageIdx = 0; pageIdx < loc.DisplayedPages.Count; ++pageIdx) 
				{
					page = loc.DisplayedPages.Item(pageIdx);
					// Only pages no longer marked as persisted have their blocks cleared.
					if (!page.PersistStatus) //avoids a pagination fault in any Office after opening a saved Dashboard with one object.
					{
						for (int displayedBlockIdx = 0; displayedBlockIdx < page.DisplayedBlocks.Count; ++displayedBlockIdx)
						{
							block = page.DisplayedBlocks.Item(displayedBlockIdx);
							this.ClearPersistence(block);
						}
					}
				}
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ClearNoLongerPersistedObjects", loc.Guid, "Couldn't clear old objects: " + e.Message);
			}
		}

        internal bool CheckValidAndVisible(PresentationWord presentWord, ref bool isVisible)
        {
            isVisible = false;
            try
            {
                Microsoft.Office.Interop.Word.Shape theShap = null;
                theShap = this.FindShape(presentWord.ResultsShapeName);
                // A missing shape makes FindShape's result unusable here, and this method then
                // returns false. A false result means neither branch in ClearPersistence runs.
                isVisible = (theShap.Visible == Microsoft.Office.Core.MsoTriState.msoTrue);
            }
            catch
            {
                return false;
            }
            return true;
        }
		/// <summary>
		/// This method clears the stored guid from a shape's description attribute and deletes the presentation shape from the slide or worksheet.
		/// </summary>
		/// <param name="block">Metadata report object information.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.
		/// </returns>
		private bool ClearPersistence(Block block)
		{
			PresentationInformation pi = null;
			PresentationWord presentWord = null;

            try
            {
                try
                {
                    pi = block.DisplayPlacement;
                    presentWord = ValidateLocation_internal(pi, block.Guid);
                    bool isVisible = false;

                    if (CheckValidAndVisible(presentWord, ref isVisible))
                    {
                        // Visible shapes stay in the document but lose their stored description.
                        // Hidden shapes are deleted with their secondary.
                        if (isVisible)
                        {
                            Microsoft.Office.Interop.Word.Shape theShap = this.FindShape(presentWord.ResultsShapeName);
                            theShap.AlternativeText = string.Empty;
                        }
                        else
                        {
                            DeleteShape(ref presentWord, true);
                            DeleteShape(ref presentWord, false);
                        }
                    }
                }
                catch
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ClearPersistence(block)", block.Guid, "Failed to clear persistence of the block: " + e.Message);
                return false;
            }

		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Determines if the incoming presentation informtion can be cast into a PresentationWord structure.
		/// </summary>
		/// <param name="pi">Presentation information to be validated, abstract data type, PresentationInformation.</param>
		/// <param name="guid">Error reporting information about report.</param>
		/// <returns>True if method validates the presentation information object, else returns false.
		/// </returns>
		protected override bool ValidateLocation(PresentationInformation pi, string guid)
		{
			return ValidateLocation_internal(pi, guid) != null;
		}
        /// <summary>
        /// Determines if the incoming presentation informtion can be cast into a PresentationWord structure.
        /// </summary>
        /// <param name="pi">Information stored with a report on Word shape display.</param>
        /// <param name="guid">Error reporting information.</param>
        /// <returns>The PresentationWord object if it validates, else null.
        ///</returns>
        private PresentationWord ValidateLocation_internal(PresentationInformation pi, string guid)
        {
            PresentationWord presentWord = null;
            //is it the right type of presentation information?
            try
            {
                // An explicit cast throws on the wrong type, and that is logged. A null input
                // passes the cast as null and is caught by the check below.
                presentWord = (PresentationWord)pi;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_MISCELLANEOUS, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ValidateLocation_internal", e.Message);
            }
            if (presentWord == null)
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY,EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ValidateLocation", guid, "Invalid presentation information");
                return null;
            }
            return presentWord;
        }
		/// <summary>
		/// Guards calling the grid display machinery from executing if the application instance is invalid 
		/// </summary>
		/// <param name="grid">An RenderReportXMLToExcelGrid object encapsulating data for placement onto a document.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.
		/// </returns>
		internal override bool PrepareForExcelGrid(ref RenderReportXMLToExcelGrid grid)
		{
			// The Excel instance must exist and a Word document must be ready before any rendering
			// is handed the application.
			if (_excelApp == null || (!this.PrepareApplicationForData(grid.ReportLoc.ReportInstance.Guid)))
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.PrepareForExcelGrid", grid.ReportLoc.ReportInstance.Guid, "Failed to prepare display for Word grid");
				return false;
			}
			grid.Application = _excelApp;
			return true;
		}
		/// <summary>
		/// Guards calling the grid display machinery from executing if the application instance is invalid 
		/// </summary>
		/// <param name="grid">An RenderCSVToExcelGrid object encapsulating data for placement onto a document.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.
		/// </returns>
		internal override bool PrepareForCSVGrid(ref RenderCSVToExcelGrid grid)
		{
			if (_excelApp == null || (!this.PrepareApplicationForData(grid.InputInstance.Guid)))
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.PrepareForCSVGrid", grid.ReportLoc.ReportInstance.Guid, "Failed to prepare display for Word CSV");
				return false;
			}
			grid.Application = _excelApp;
			return true;
		}
		/// <summary>
		/// Guards calling the grid display machinery from executing if the application instance is invalid 
		/// </summary>
		/// <param name="pivot">An RenderCSVADOToPivot object encapsulating data for placement onto a document.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.
		/// </returns>
		internal override bool PrepareForPivot(ref RenderCSVADOToPivot pivot)
		{
			if (_excelApp == null || (!this.PrepareApplicationForData(pivot.InputInstance.Guid)))
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.PrepareForPivot", pivot.InputInstance.Guid, "Failed to prepare display for Word PivotTable or PivotChart");
				return false;
			}
			pivot.Application = _excelApp;
			return true;
		}
		/// <summary>
		/// Resets the stored size and position of the shapes to the current shape values.
		/// </summary>
		/// <param name="pi">Information stored with a report on Word shape display.</param>
		/// <returns>True if the presentation information is valid, False otherwise.</returns>
		internal override bool ResetInformation(ref PresentationInformation pi)
		{
			PresentationWord presentWord = (PresentationWord)pi;
			Microsoft.Office.Interop.Word.Shape primaryShape;
			Microsoft.Office.Interop.Word.Shape secondaryShape;
			//in case primary is removed. Still must update secondary.
			if(presentWord == null)
			{
				return false;
			}
            try
            {
                primaryShape = this.FindShape(presentWord.ResultsShapeName);
                presentWord.PrimaryHeight = primaryShape.Height;
                presentWord.PrimaryWidth = primaryShape.Width;
                presentWord.PrimaryTop = primaryShape.Top;
                presentWord.PrimaryLeft = primaryShape.Left;
                presentWord.ResultsShape = primaryShape;
                presentWord._primayWrapType = primaryShape.WrapFormat.Type;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_MISCELLANEOUS, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ResetInformation", e.Message);
            }
            try
            {
                if ((presentWord.SecondaryShapeName != null) && (presentWord.SecondaryShapeName.Length > 0))
                {
                    secondaryShape = this.FindShape(presentWord.SecondaryShapeName);
                    presentWord.SecondaryHeight = secondaryShape.Height;
                    presentWord.SecondaryWidth = secondaryShape.Width;
                    presentWord.SecondaryTop = secondaryShape.Top;
                    presentWord.SecondaryLeft = secondaryShape.Left;
                    presentWord.SecondaryResultsShape = secondaryShape;
                    presentWord._secondaryWrapType = secondaryShape.WrapFormat.Type;
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_MISCELLANEOUS, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ResetInformation", e.Message);
            }
            return true;
		}
        /// <summary>
        /// This method deletes shape.
        /// </summary>
        /// <param name="presentWord">Object encapsulating properties for presenting data per user design.</param>
        /// <param name="primary">True for the primary shape, False for the secondary shape.</param>
        /// <returns>Always True; failures are logged.</returns>
		protected bool DeleteShape(ref PresentationWord presentWord, bool primary)
		{
			string shapeName;
			Microsoft.Office.Interop.Word.Shape shape = null;
			if(primary)
			{
				shapeName = presentWord.ResultsShapeName;
				shape = presentWord.ResultsShape;
			}
			else
			{
				shapeName = presentWord.SecondaryShapeName;
				shape = presentWord.SecondaryResultsShape;
			}
			try
			{
				// The shape is found by its stored name, not by the held reference, so a stale
				// reference does not block the delete.
				Microsoft.Office.Interop.Word.Shape aShape = null; 
				aShape = this.FindShape(shapeName);
				if(aShape != null)
				{
					aShape.Delete();
					shape = null;
				}
			}catch(Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_MISCELLANEOUS, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.DeleteShape", e.Message);
			}
			return true;
		}

        /// <summary>
        /// Writes the cell values that exceed the paste limits into the embedded workbook.
        /// </summary>
        /// <param name="ppWord">Object encapsulating properties for presenting data per user design.</param>
        /// <param name="primaryShape">True for the primary shape, False for the secondary shape.</param>
        /// <param name="grid">The grid holding the values to apply.</param>
        /// <param name="numRowsInsertedByDetails">Number of rows inserted above the grid by report details.</param>
        /// <returns>Always True; failures are logged.</returns>
        internal bool AdjustValues(PresentationWord ppWord, bool primaryShape, RenderReportXMLToExcelGrid grid, int numRowsInsertedByDetails)
        {
            object missing = System.Reflection.Missing.Value;
            object missingMso = Microsoft.Office.Core.MsoTriState.msoFalse;
            Excel.Workbook workbook = null;

            // The enumerator is reset before peeking. An empty result set skips opening the
            // workbook.
            grid.Over255Enumerator.Reset();
            if (grid.Over255Enumerator.MoveNext())
            {
                bool success = RetrieveWorkbook(ppWord, primaryShape, grid.ReportLoc.Guid, false, grid.ReportLoc.DisplaySettings, ref workbook);
                // If the embedded workbook cannot be opened, the extra values are skipped and the
                // method still reports success.
                if (!success)
                {
                    return true;
                }

                // Cell rows are shifted down by the detail rows inserted above the grid. Example:
                // a value at row 300 goes to row 305 when five detail rows were added.
                if (numRowsInsertedByDetails > 0)
                {
                    System.Collections.Generic.IEnumerator<XmlProcessing.CellRangeInfo> cells = grid.Over255Enumerator;
                    while (cells.MoveNext())
                    {
                        XmlProcessing.CellRangeInfo info = cells.Current;
                        info.Row += numRowsInsertedByDetails;
                    }
                }

                ExcelHelpers.ExcelGridCalls theGridCalls = new ExcelHelpers.ExcelGridCalls();
                theGridCalls.ApplyValues(grid.Over255Enumerator, workbook, grid.SheetName);

                try
                {
                    // The Excel instance behind the embedded workbook is quit and the COM object
                    // released, so the values are written and no process is left.
                    workbook.Application.Quit();
                    Utils.NAR(workbook);
                    workbook = null;
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_OFFICE, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.AdjustValues", grid.ReportLoc.Guid, e.Message);
                }
            }
            return true;
        }
        /// <summary>
        /// This method moves the cursor to the next position after the shape.
        /// </summary>
        /// <param name="wordApp">A reference to Microsoft Office Word Document Object Model.</param>
        /// <param name="presentWord">Object encapsulating properties for presenting data per user design.</param>
        public static void MoveCursorToNextPosition(Microsoft.Office.Interop.Word.Application wordApp, PresentationWord presentWord)
        {
            float xx = presentWord.ResultsShape.Height;
            // The shape height is converted to lines. Convert.ToInt32 rounds halves to even, so
            // 2.5 lines move the cursor 2 lines and 3.5 lines move it 4.
            float approxLineCount = wordApp.PointsToLines(presentWord.ResultsShape.Height); //an appriximation for the number of lines it contains
            int intNumLines = System.Convert.ToInt32(approxLineCount);
            AssistWord.Spacing(wordApp, 1, Microsoft.Office.Interop.Word.WdUnits.wdLine, intNumLines, false);//get down after the paragraph
        }

		#endregion
	}
}
