using System;
using System.Collections;
using BelraBex;
using BelraBex.DataHelpers;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// Clears Excel Rendering. 
    /// </summary>
    internal class ClearExcelRendering
    {
        #region Variables
        private BelraBex.ReportLocation _incomingReportLocPreV6;
        private OfficeAdapters.Block _incomingBlock;
        private Microsoft.Office.Interop.Excel.Application _app = null;
        private Microsoft.Office.Interop.Excel.Workbook _workbook = null;
        private bool _refresh = false;
        private bool _clearAll = false;
        private bool _clearChartObject = false;
        private ExcelUIInterface _excelInterface = null;
        private PresentationExcel _peToProcess = null;
        private BelraBex.DataHelpers.GridSize _areaOfGrid;
        private BelraBex.ReportingElement _incomingElement;
		private bool _embedded;
        private BelraBex.DisplaySettings _displaySettings;
        private EnumClearDelete _clearRangeOptions;

        #endregion Variables

		#region Constructor

		internal ClearExcelRendering()
		{
            _clearRangeOptions = EnumClearDelete.CLEAR_ALL;
		}

		#endregion Constructor

		#region Public Properties

		/// <summary> Excel (integration) Application object 
		/// </summary>
		internal Microsoft.Office.Interop.Excel.Application Application
		{
			get
			{
				return _app;
			}
			set
			{
				_app = value;
			}
		}

		/// <summary> Excel (integration) Workbook object
		/// </summary>
		internal Microsoft.Office.Interop.Excel.Workbook Workbook
		{
			get
			{
				return _workbook;
			}
			set
			{
				_workbook = value;
			}
		}

        /// <summary> Embedded instance indicates connection is runtime: RIGHT CLICKS </summary>
		internal bool Embedded
		{
			get
			{
				return _embedded;
			}
			set
			{
				_embedded = value;
			}
		}

		/// <summary> Incoming ReportLoc to process for clearing </summary>
		internal BelraBex.ReportLocation IncomingReportLocPreV6
		{
			set
			{
				_incomingReportLocPreV6 = value;
			}
		}

		/// <summary> Incoming Block to process for clearing </summary>
		internal OfficeAdapters.Block IncomingBlock
		{
			set
			{
				_incomingBlock = value;
			}
		}

        /// <summary> Top level Element to process for clearing </summary>
        internal BelraBex.ReportingElement IncomingElement
        {
            set
            {
                _incomingElement = value;
            }
        }

		/// <summary> Indicates call is from a refresh process. </summary>
		internal bool Refresh
		{
			set
			{
				_refresh = value;
			}
		}

		internal BelraBex.DisplaySettings DisplaySettings
		{
			set
			{
				_displaySettings = value;
			}
		}

		/// <summary> Indicates whether call is from Right Click - Clear - Clear All. </summary>
		internal bool ClearAll
		{
			set
			{
				_clearAll = value; // This tells us whether user's right click is "Clear" or the "Clear All" one
			}
		}

        internal EnumClearDelete ClearRangeOptions
        {
            set
            {
                _clearRangeOptions = value;
            }
        }
	
		/// <summary> Indicates whether we clear chart object based on option to keep or delete chart object. </summary>
		internal bool ClearChartObject
		{
			set
			{
				_clearChartObject = value;
			}
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary> Reads the presentation information and grid area from the incoming report location or block. </summary>
		private bool Initialize()
		{
			// A pre-V6 report location takes precedence over a block; only its first block of the
			// first page is read.
			if( _incomingReportLocPreV6 != null )
			{
				try
				{
					Block block = _incomingReportLocPreV6.GetFirstBlockOfFirstPage();
					_peToProcess = PresentationInformation.ExtractExcelInformation( block.DisplayPlacement );
					_areaOfGrid = block.DisplayPlacement.AreaOfPresentation;
				}
				catch
				{
					// Any failure while walking the report location is reported only as false.
					return false;
				} //try
			}
			else if( _incomingBlock != null )
			{
				// A block without placement or grid area cannot be cleared, so false is returned
				// and nothing is read.
				if( _incomingBlock.DisplayPlacement == null || _incomingBlock.DisplayPlacement.AreaOfPresentation == null )
				{
					return false;
				}
				_peToProcess = PresentationInformation.ExtractExcelInformation( _incomingBlock.DisplayPlacement );
				_areaOfGrid = _incomingBlock.DisplayPlacement.AreaOfPresentation;
			}
			return true;
		} // end Initialize( )

		/// <summary> Determines which cleaner to use depending on what is trying to be cleaned. </summary>
		internal bool Clear()
		{
			bool success = false;

			// Needs either a workbook or an application to take the active workbook from.
			if(_app == null && _workbook == null) return false;

			if(_workbook == null)
			{
				try
				{
					_workbook = _app.ActiveWorkbook;
				}
				catch
				{
					return false;
				} //try
			} //if
			// Assign instance of Excel App object.
			try
			{
				// Embedded (right click) calls work on Excel directly; otherwise the shared UI
				// interface runs each Excel call through a delegate and the code waits on its
				// handle.
				if ( _embedded )
				{
					_excelInterface = new ExcelUIInterface();
				}
				else
				{
					_excelInterface = (ExcelUIInterface) Kernel.ApplicationAssistant.OfficeUIInterface;
				}
				// The result is ignored. If neither a report location nor a block was set,
				// _peToProcess and _areaOfGrid stay unset and the branches below may throw into
				// the outer catch.
				Initialize();
				// Picks the cleaner from the presentation mode. Chart modes also clear the backing
				// grid; pivot, query-table and flash modes each have their own path.
				if( ( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT )	||
					( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART )				||
					( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT )	||
					( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART ) )
				{
					success = ClearChart( _peToProcess );
				} // end if
				else if ( ( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID ) || 
					( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_IMPLICIT ) ||
                    ( _displaySettings.PresentAs  == EnumPresentAs.PRESENTAS_FLATTENED ) ||
                    (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_OUTLINE_MODE))
				{
					string displaySheetName = _peToProcess.DisplaySheetName;
					string displayCellName = _peToProcess.DisplayCellName;
					success = ClearGrid( displaySheetName, displayCellName, true );
				} // end else if
				else if( ( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTCHART ) || 
					( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART ) )
				{
					success = ClearPivotChart( _peToProcess );
				} // end else if
				else if( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE)
				{
					success = ClearPivotTable( _peToProcess );
				}
				else if( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CSV_GRID)
				{
					success = ClearQueryTable( _peToProcess );
				}
				else if( ( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLASH ) ||
                    (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLASH_IMPLICIT) ||
                    (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH) ||
                    (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT))
				{
					string displaySheetName = _peToProcess.DisplaySheetName;
					string displayCellName = _peToProcess.DisplayCellName;
					// Flash modes leave the block's shapes in place here; shapes tied to the
					// element are removed only for Clear All.
					success = ClearGrid(displaySheetName, displayCellName, false);
					if(_clearAll)
					{					
						success = ClearShapes(_incomingElement);
					}
					// Returns early so the RSLocation chart, sheet and shape clean-up below never
					// runs for flash modes.
					return success;
				}
				else
				{
					// An unknown presentation mode counts as cleared, with no work done.
					success = true;
				}
				try
				{
					// The extra clean-up below needs a reporting element; without one the
					// mode-specific result is returned as it is.
					if(_incomingElement == null) return success;
					if(_incomingElement is BelraBex.RSLocation)
					{
						BelraBex.RSLocation rsLoc = (BelraBex.RSLocation) _incomingElement;

						if(!ClearCharts(_peToProcess, rsLoc))	
						{
							Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.Clear", rsLoc.Guid, "Unable to clear charts of rsLocation");
						}

						string sheetNameString = _peToProcess.DataSheetName;
						char [] delimiters = {'<'};
						// DataSheetName may hold several sheet names joined by '<'; each one is
						// deleted in turn.
						string [] sheetNameArray = sheetNameString.Split(delimiters);

						foreach(string sheetName in sheetNameArray)
						{
							Microsoft.Office.Interop.Excel.Worksheet worksheet;
							try
							{
								worksheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.Worksheets[sheetName];
							}
							catch
							{
								// Sheets already gone are skipped.
								continue;
							}
							// Alerts are switched off so Excel does not ask the user to confirm
							// each sheet deletion; they are switched back on after each sheet.
							_workbook.Application.DisplayAlerts = false;
							try
							{
								worksheet.Delete();
							}
							finally
							{
								_workbook.Application.DisplayAlerts = true;
							}
						}

						if(!ClearShapes(_peToProcess, rsLoc))	
						{
							Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.Clear", rsLoc.Guid, "Unable to clear shapes of rsLocation");
						}
					}
				}
				catch (System.Exception e)
				{
					Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.Clear", e.Message);
				}
			}
			catch(System.Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.Clear", e.Message);
				success = false;
			}

			return success;
		} // end Clear( )


		/// <summary> Removes all formatting etc. within the given cell location. This function
		/// handles preV6 connection. </summary>

		private bool ClearGrid( string sheetName, string cellName, bool clearShapes )
		{
            object missing = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Excel.Range cell = null;
			Microsoft.Office.Interop.Excel.Range gridRange = null;
			Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
			try
			{
                worksheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.Worksheets[sheetName];
			}
			catch
			{
                // A sheet that no longer exists means there is nothing to clear, so it counts as
                // success.
                return true;
			} //try
			try
			{
                int startRow = 0;
                int startColumn = 0;
                int rows = 0;
                int columns = 0;
                // Both offsets are 1-based and relative to cellName. CLEAR_ALL starts at its
                // top-left cell and covers the whole presentation area.
                if (_clearRangeOptions == EnumClearDelete.CLEAR_ALL)
                {
                    // clear both header and data area
                    startRow = 1;
                    startColumn = 1;
                    rows = _areaOfGrid.Rows;
                    columns = _areaOfGrid.Columns;
                }
                else if (_clearRangeOptions == EnumClearDelete.CLEAR_DATA)
                {
                    // clear data area only
                    if (_incomingBlock == null || _incomingBlock.GridRenderingInfo == null)
                        return false;

                    startRow = _incomingBlock.GridRenderingInfo.GetStartRow(EnumGridSections.DATA_AREA);
                    // advance start row by height of header area.
                    startRow = startRow + _incomingBlock.AreaOfDetails.Rows;
                    startColumn = _incomingBlock.GridRenderingInfo.GetStartColumn(EnumGridSections.DATA_AREA);
                    rows = _incomingBlock.GridRenderingInfo.GetNumberOfRows(EnumGridSections.DATA_AREA);
                    columns = _incomingBlock.GridRenderingInfo.GetNumberOfColumns(EnumGridSections.DATA_AREA);
                }
				cell = worksheet.Range[cellName, missing];

                // Cells[row, col] is relative to cell, so (1,1) is cell itself.
                Microsoft.Office.Interop.Excel.Range range = cell.Cells[startRow, startColumn];
				gridRange = null;
				// Checks the grid area rows, not the rows picked above, even under CLEAR_DATA.
				if( _areaOfGrid.Rows > 0 )
				{
					gridRange = range.Resize[rows, columns];
				}
				else // if no data in grid, but still in grid mode, we still want to highlight the first column & row.
				{
					gridRange = range;
				}
				if( _embedded )
				{
					_excelInterface.ClearContents( gridRange, _clearAll );
				}
				else
				{
					IAsyncResult asyncRes = _excelInterface.ClearContentsDelegate.BeginInvoke( gridRange, _clearAll, null, null );
					Kernel.ApplicationAssistant.OfficeUIInterface.WaitForHandle( asyncRes );
				}

				// We dont want to do this when we are checking whether we will need to clear the details sheet (we want the shapes on the data sheet to remain).
				if( clearShapes )
				{
					ClearShapes( _incomingBlock );
				}
				// Handle the ranges
				if( !_refresh )
				{
					if( _peToProcess.NamedRange.Length > 0 ) //named ranges
					{
						Utils.DeleteNamedRange( _workbook, _peToProcess.NamedRange ); // not including _clearAll condition, because this function is specific to when user right clicks "Clear"
						_peToProcess.NamedRange = string.Empty;
					}
				}
				return true;
			}
			catch(System.Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearGrid", e.Message);
				return false;
			} //try
		} // end ClearGrid( )

		/// <summary>  Removes all formatting etc. within the given cell location. This function
		/// handles V6 connection. </summary>

		private bool ClearChart( PresentationExcel presentExcel )
		{
            object missing = System.Reflection.Missing.Value;
            string dataSheet = string.Empty;

			// An image chart is a plain shape. Its position and size are saved by DeleteImage
			// before it is removed so a redraw can place the new chart there.
			if( _displaySettings.ChartAsImage )
			{
				if( !DeleteImage( presentExcel, _refresh ) )
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearChart", "Failed to delete image");
					return false;
				}
			} // end if 
			else
			{
				// On refresh the chart object is left alone; otherwise it is deleted and ChartTop
				// is reset to 0.
				if( !_refresh )
				{
					// if we had to delete because the sheet within the workbook failed to come delete it outside of retrieving the
					// shape.
					if(!DeleteChart(presentExcel))
					{
						Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearChart", "Failed to delete chart");
						return false;
					}
					presentExcel.ChartTop = 0;
				}
			} // end else

			dataSheet = presentExcel.DisplaySheetName;

			// If GridChart, let the grid see if it is a one sheet less.
			if( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT ||
				_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART ||
				(_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART))
			{
				// When data and display share one sheet, the data grid is cleared from the display
				// cell so both ranges start at the same place.
				if(presentExcel.DisplaySheetName ==  presentExcel.DataSheetName)
				{					
					presentExcel.DataCellName = presentExcel.DisplayCellName;
				}
			}
			if(!ClearGrid(presentExcel.DataSheetName, presentExcel.DataCellName, true))
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearChart", 
					String.Format("Failed to clear grid from data sheet '{0}' at cell '{1}", presentExcel.DataSheetName, presentExcel.DataCellName));
				return false;
			}

			if( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT || 
				_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART )
			{
				// Grid-chart modes also clear the grid drawn on the display sheet, after the data
				// sheet grid.
				if(!ClearGrid(presentExcel.DisplaySheetName, presentExcel.DisplayCellName, true))
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearChart", 
						String.Format("Failed to clear details from display sheet '{0}' at cell '{1}", presentExcel.DisplaySheetName, presentExcel.DisplayCellName));
					return false;
				}
			}

			return true;
		} // end ClearChart( )

		/// <summary> Removes the image object from the display sheet. </summary>
		protected bool DeleteImage( PresentationExcel pe, bool refresh )
		{
            Microsoft.Office.Interop.Excel.Shape shape = null;
			try
			{
                Microsoft.Office.Interop.Excel.Worksheet displaySheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.Worksheets[pe.DisplaySheetName];



                // The shape is looked up by ChartName on the display sheet; a missing sheet or
                // shape throws into the catch.
                shape = displaySheet.Shapes.Item(pe.ChartName);

				// This check comes after pe has already been used above, so a null pe throws
				// before it is reached.
				if( pe != null ) // incorporate starting position and dimensions.
				{
					pe.ChartTop		= shape.Top;
					pe.ChartLeft	= shape.Left;
					pe.ChartHeight	= shape.Height;
					pe.ChartWidth	= shape.Width;
				}
				if( _embedded )
				{
					shape.Delete();
				}
				else
				{
					IAsyncResult asyncRes = _excelInterface.DeleteShapeDelegate.BeginInvoke( shape, null, null );
					_excelInterface.WaitForHandle( asyncRes );
				}
			}
			catch
			{
				shape = null;
				// If the image is missing or can't be deleted, ChartName is blanked and the method
				// still returns true, so callers never see a failure from here.
				pe.ChartName = String.Empty;
			}
			return true;
		} // end DeleteImage( )

		/// <summary>  Removes an active chart object from the workbook. </summary>
		private bool DeleteChart( PresentationExcel presentExcel )
		{
			Microsoft.Office.Interop.Excel.Chart chart = null;
            Microsoft.Office.Interop.Excel.ChartObject chartObject = null;

			string shapeName	= presentExcel.ChartName;
			string displaySheet = presentExcel.DisplaySheetName;

			// When the keep-chart option is in force nothing is deleted and the saved chart
			// position stays as it is.
			if( !_clearChartObject )
			{
				return true;
			}
			try
			{
				int count = _workbook.Charts.Count;
				chart = null;
				for( int i = 1; i <= count; i++ )
				{
                    // Workbook.Charts holds only chart sheets and is 1-based; if the loop ends
                    // without a match, chart is left null and nothing is deleted.
                    chart = (Microsoft.Office.Interop.Excel.Chart)_workbook.Charts[i];
					string chartName = chart.Name;
					// Uses Contains, so a saved name that is part of a longer chart name also
					// matches; the first match wins.
					if(chartName.Contains(shapeName))
					{
						break; // found it!
					}
					chart = null;
				}
				if( _embedded && chart != null )
				{
					chart.Delete();
				}
				else if( chart != null )
				{
					IAsyncResult asyncRes = _excelInterface.DeleteChartDelegate.BeginInvoke( chart, null, null );
					_excelInterface.WaitForHandle( asyncRes );
				}
				// Otherwise it was already deleted.
			}
			catch
			{      
				chart = null;
			}

			// if there is no chart, then it must be a chart object
			try
			{
                object missing = System.Reflection.Missing.Value;
                Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.Worksheets[displaySheet];

                Microsoft.Office.Interop.Excel.ChartObjects chartObjects = (Microsoft.Office.Interop.Excel.ChartObjects)worksheet.ChartObjects(missing);
                int count = chartObjects.Count;
                // ChartObjects is 1-based here. If no name matches, chartObject is left null
                // and nothing is copied or deleted.
                for (int i = 1; i <= count; i++)
                {
                    chartObject = (Microsoft.Office.Interop.Excel.ChartObject)chartObjects.Item(i);
                    string chartName = chartObject.Name;
                    if (chartName.Contains(shapeName))
                    {
                        break; // found it!
                    } // end if
                    chartObject = null;
                } // end for

                if (presentExcel != null && chartObject != null) // incorporate starting position and dimensions.
                {
                    presentExcel.ChartTop = chartObject.Top;
                    presentExcel.ChartLeft = chartObject.Left;
                    presentExcel.ChartHeight = chartObject.Height;
                    presentExcel.ChartWidth = chartObject.Width;
                }
                if (_embedded && chartObject != null)
                {
                    chartObject.Delete();
                }
                else if (chartObject != null)
                {
                    IAsyncResult asyncRes = _excelInterface.DeleteChartObjectDelegate.BeginInvoke(chartObject, null, null);
                    _excelInterface.WaitForHandle(asyncRes);
                } // end else if
			}
			catch(System.Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.DeleteChart", e.Message);
				chartObject = null;
			}
			return true;
		} // end DeleteChart( )

		private bool ClearPivotTable( PresentationExcel presentExcel )
		{
            object missing = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;

			try
			{
                worksheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.Worksheets[presentExcel.DisplaySheetName];
			}
			catch
			{
                return true;
			} // end try
			return ClearPivotTable( presentExcel, worksheet );
		} // end ClearPivotTable( )

		/// <summary> Called when there is a worksheet. </summary>
		private bool ClearPivotTable( PresentationExcel presentExcel, Microsoft.Office.Interop.Excel.Worksheet worksheet )
		{
            Microsoft.Office.Interop.Excel.XlSheetVisibility visibility = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible;
			try
			{
                // Pivot tables on hidden or very hidden sheets are made visible first; the finally
                // block puts back the saved visibility whether the clear works or fails.
                if ((worksheet.Visible == Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden) ||
                    (worksheet.Visible == Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVeryHidden))
				{
					visibility = worksheet.Visible;
					if( _embedded )
					{
                        worksheet.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible;
					}
					else
					{
						IAsyncResult asyncRes = _excelInterface.SetSheetVisibilityDelegate.BeginInvoke( worksheet, Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible, null, null );
						_excelInterface.WaitForHandle( asyncRes );
					}
				}

				Microsoft.Office.Interop.Excel.PivotTable pivotTable = null;
				try
				{
                    pivotTable = (Microsoft.Office.Interop.Excel.PivotTable)worksheet.PivotTables(presentExcel.PivotTableName);
				}
				catch
				{
					// A missing pivot table is not an error; the finally still restores sheet
					// visibility.
					return true; // NOTE: Every report will not have a pivot table
				} //try
				if( _displaySettings.ReportDetailsOn )
				{
					if( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE ||
						_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART )
					{
						this.ClearReportDetailsForPivots( presentExcel, worksheet, pivotTable );
					}

				} // end if
				if( !_refresh )
				{
                    // The first pivot field is hidden before the table range is cleared.
                    ClearPivotTableForDeletion(pivotTable);
					if( _embedded )
					{
                        // Clears TableRange2, which also takes in the page-field area above the
                        // body, and leaves the pivot object to disappear with its cells.
                        pivotTable.TableRange2.Clear(); // inderect way BUT does the job
					}
					else
					{
						IAsyncResult asyncRes = _excelInterface.ClearPivotTableDelegate.BeginInvoke(pivotTable, null, null);
						_excelInterface.WaitForHandle(asyncRes);
					}
				} // end if
				return true;
			}
			catch(System.Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearPivotTable(" +
					"PresentationExcel, Worksheet)", e.Message);
				return false;
			}
			finally
			{
				try
				{
					if( _embedded )
					{
                        worksheet.Visible = visibility;
					}
					else
					{
						IAsyncResult asyncRes = _excelInterface.SetSheetVisibilityDelegate.BeginInvoke( worksheet, visibility, null, null );
						_excelInterface.WaitForHandle( asyncRes );
					}
				}
				catch(System.Exception e)
				{
					Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearPivotTable", e.Message);
				}
			} // end finally
		} // end ClearPivotTable( )

		/// <summary> Clears both the chart and its corresponding pivot table. </summary>
		private bool ClearPivotChart( PresentationExcel presentExcel )
		{
			object missing = System.Reflection.Missing.Value;

            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
			// On refresh the pivot chart is kept; otherwise it is deleted and its top reset.
			if( !_refresh )
			{
				DeleteChart( presentExcel );
				presentExcel.ChartTop = 0;
			}
			try
			{
                worksheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.Worksheets[presentExcel.DataSheetName];
			}
			catch
			{
				// A missing data sheet ends the clear with success; the pivot table is not
				// touched.
				return true;
			} // end try

			// Grid does have hide/unhide
			try
			{
				// Only a plain pivot chart with report details on has a detail grid on the display
				// sheet.
				if( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTCHART &&
					_displaySettings.ReportDetailsOn )
				{
					ClearGrid( presentExcel.DisplaySheetName, presentExcel.DisplayCellName, true );
				}
			} // try
			catch(System.Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearPivotChart", e.Message);
				return false;
			} // end catch

			// Pivot Table and PivotChart or just PivotTable.
			if( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART  ) 
			{
				ClearPivotTable( presentExcel );
			} // end if
			
			return true;
		} // end ClearPivotChart( )

		private bool ClearQueryTable( PresentationExcel presentExcel )
		{
			object missing = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Excel.Range cell = null;
            Microsoft.Office.Interop.Excel.Range gridRange = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
			try
			{
                worksheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.Worksheets[presentExcel.DisplaySheetName];
			}
			catch
			{
				return true;
			} //try
			try
			{
				// The named range is removed before the cells, and only when this is not a
				// refresh.
				if( !_refresh )
				{
					if( _peToProcess.NamedRange.Length > 0 ) //named ranges
					{
						Utils.DeleteNamedRange( _workbook, _peToProcess.NamedRange ); // not including _clearAll condition, because this function is specific to when user right clicks "Clear"
						_peToProcess.NamedRange = string.Empty;
					}
				}
				cell = worksheet.Range[presentExcel.DisplayCellName, missing];
				// The range is sized from the grid area. A zero row or column count makes Resize
				// throw, which is logged and returned as false.
				gridRange = cell.Resize[_areaOfGrid.Rows, _areaOfGrid.Columns];
				// clear the header cells
				if( _embedded )
				{
					_excelInterface.ClearContents( gridRange, _clearAll );
				}
				else
				{
					IAsyncResult asyncRes = _excelInterface.ClearContentsDelegate.BeginInvoke( gridRange, _clearAll, null, null );
					_excelInterface.WaitForHandle( asyncRes );
				}
				// Now delete the query table if possible.
                Microsoft.Office.Interop.Excel.QueryTable queryTable = null;
				try
				{
					queryTable = (Microsoft.Office.Interop.Excel.QueryTable) worksheet.QueryTables.Item( presentExcel.QueryTableName );
				}
				catch
				{
					// No query table with the saved name means only the cells needed clearing.
					return true;
				}
				if( _embedded )
				{
					queryTable.Delete();
				}
				else
				{
					IAsyncResult asyncRes = _excelInterface.DeleteQueryTableDelegate.BeginInvoke( queryTable, null, null );
					_excelInterface.WaitForHandle( asyncRes );
				}
				return true;
			}
			catch(System.Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearQueryTable", e.Message);
				return false;
			} //try
		} // end private bool ClearQueryTable( PresentationExcel presentExcel )

		/// <summary>
		///  When "Hide Details" is on and Display Mode = pivot, clear the report cell information
		///  This must be different than the worksheet because this process deletes/removes any extra rows.
		/// </summary>
		private void ClearReportDetailsForPivots( PresentationExcel presentExcel, Microsoft.Office.Interop.Excel.Worksheet sheet, Microsoft.Office.Interop.Excel.PivotTable pivotTable )
		{
			object missing = System.Reflection.Missing.Value;
			try
			{
				int pivotTableRowOffset = pivotTable.RowRange.Row;
                Microsoft.Office.Interop.Excel.Range cell = (Microsoft.Office.Interop.Excel.Range)sheet.Range[presentExcel.DisplayCellName, missing];
				int displayCellRowPosition = cell.Row; // row starts with 1
				Microsoft.Office.Interop.Excel.Range gridRange = null;
				// if the pivot is higher then it is a title above the table, or NO title at all
				int rows = pivotTableRowOffset - displayCellRowPosition - 3;
				if( rows > 0  ) // We dont want to delete the shapes since we dont know if we are fully clearing.
				{
					gridRange = cell.Resize[ rows, _areaOfGrid.Columns];
				}
				else
				{
					gridRange = cell;
				}
				
				// With no rows above the pivot the single cell picked above is never cleared; it
				// only keeps gridRange non-null.
				if( rows > 0 )
				{
					if( _embedded )
					{
						// A fresh interface is made here because in embedded mode calls go
						// straight to Excel and not through the UI thread delegates.
						_excelInterface = new ExcelUIInterface();
						_excelInterface.ClearContents( gridRange, _clearAll );
					}
					else
					{
						IAsyncResult asyncRes = _excelInterface.ClearContentsDelegate.BeginInvoke( gridRange, _clearAll, null, null );
						_excelInterface.WaitForHandle( asyncRes );
					}
				}
			} // end try
			catch(System.Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearReportDetailsForPivots", e.Message);
			} // end catch
		} // end ClearReportDetailsForPivots( )

		/// <summary>
		/// When "Hide Details" is on and Display Mode = pivot, After the pivot is visually gone, then
		/// clear the artificial grid into its desired start position.
		/// </summary>
		private void ClearPivotTableGrid( PresentationExcel presentExcel, Microsoft.Office.Interop.Excel.PivotTable pivotTable )
		{
            object missing = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Excel.Range cell = null;
            Microsoft.Office.Interop.Excel.Range gridRange = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
			string dataSheet = string.Empty;
			string source = string.Empty;
			try
			{
                // The data sheet comes from the pivot's source string, and the grid clear starts
                // at A2 so row 1 stays in place.
                source = pivotTable.SourceData.ToString();
				dataSheet = Utils.GetSheetNameFromSourceName( source );
				worksheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.Worksheets[dataSheet];
			}
			catch(System.Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearPivotTableGrid", e.Message);
				return;
			} //try
			try
			{
				cell = (Microsoft.Office.Interop.Excel.Range)worksheet.Range["A2", missing];
				// Rows less one because clearing starts at row 2. Example: a 10-row area clears
				// rows 2 to 10.
				gridRange = cell.Resize[ _areaOfGrid.Rows-1, _areaOfGrid.Columns];
				
				if( _embedded )
				{
					_excelInterface.ClearContents( gridRange, _clearAll );
				}
				else
				{
					IAsyncResult asyncRes = _excelInterface.ClearContentsDelegate.BeginInvoke( gridRange, _clearAll, null, null );
					_excelInterface.WaitForHandle( asyncRes );
				}
			} // end try
			catch(System.Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearPivotTableGrid", e.Message);
			} // end catch
		} // end ClearPivotTableGrid( )


        /// <summary>
        /// Clears the column names off the pivot body
        /// </summary>
        private void ClearPivotTableForDeletion(Microsoft.Office.Interop.Excel.PivotTable pt)
        {
            if (_embedded)
            {
                Microsoft.Office.Interop.Excel.PivotField pf = (Microsoft.Office.Interop.Excel.PivotField)pt.PivotFields(1);
                pf.Orientation = Microsoft.Office.Interop.Excel.XlPivotFieldOrientation.xlHidden;
            }
            else
            {
                IAsyncResult asyncRes = _excelInterface.PreparePivotTableDelegate.BeginInvoke(pt, null, null);
                _excelInterface.WaitForHandle(asyncRes);
            }
        }

        #endregion Public Methods


        #region Internal Methods

        /// <summary> Clear the elements created in the active workbook for a report that was created in another workbook.
        /// Determined by a specific sheet name and object ID.
        /// </summary>
        internal bool ClearCharts( BelraBex.RSLocation rsLoc, ref ArrayList chartDataNames )
        {
            if (_app == null && _workbook == null)
                return false;

            if (_workbook == null)
            {
                try { _workbook = _app.ActiveWorkbook; }
                catch { return false; } //try
            } // end if
            try
            {
                object missing = System.Reflection.Missing.Value;
                string time = rsLoc.LastUpdateTime.ToLower();
                string guid = rsLoc.Guid.ToLower();

                // figure the sheet on which the report was putresulted
                PresentationExcel presentEx = (PresentationExcel)rsLoc.DisplayedPages.GetFirstPage().DisplayedBlocks.GetFirstBlock().DisplayPlacement;
                string sheetName = presentEx.DisplaySheetName;

                // get the detail sheet
                Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.Sheets[sheetName];

                // Delete chart object if it belongs to this report, identified by last update time and guid
                Microsoft.Office.Interop.Excel.ChartObjects charts = (Microsoft.Office.Interop.Excel.ChartObjects)sheet.ChartObjects(missing);

                // Walks backwards from Count down to 1 because deleting a chart object shifts the
                // later indexes down; going forward would skip the item after each deletion.
                for (int i = charts.Count; i > 0; i--)
                {
                    Microsoft.Office.Interop.Excel.ChartObject chartObj = (Microsoft.Office.Interop.Excel.ChartObject)charts.Item(i);
                    Microsoft.Office.Interop.Excel.Chart chart = chartObj.Chart;
                    string chartObjectName = string.Empty;
                    string chartName = string.Empty;
                    try { chartObjectName = chartObj.Name.ToLower(); }
                    catch { chartObjectName = "chartobject name failed retrieval"; }
                    try { chartName = chart.Name.ToLower(); }
                    catch { chartName = "chart name failed retrieval"; }

                    // Matches on either the last update time or the guid, lower-cased on both
                    // sides, in either the chart or the chart object name; one substring hit is
                    // enough to delete.
                    if (chartName.IndexOf(time) != -1 || chartName.IndexOf(guid) != -1 ||
                        chartObjectName.IndexOf(time) != -1 || chartObjectName.IndexOf(guid) != -1)
                    { //if
                        if (_embedded)
                        {
                            chartObj.Delete();
                        }
                        else
                        {
                            IAsyncResult asyncRes = _excelInterface.DeleteChartObjectDelegate.BeginInvoke(chartObj, null, null);
                            _excelInterface.WaitForHandle(asyncRes);
                        } //if embedded
                    } //if
                    char[] delimChart = { ':' };
                    string[] chartSplitName = chartName.Split(delimChart);
                    // Only a chart name holding at least one ':' gives a data sheet name; others,
                    // including the fallback text set when the name can't be read, are skipped.
                    if (chartSplitName.Length > 1)
                    {
                        string datasheet = chartSplitName[1];
                        if (!chartDataNames.Contains(datasheet))
                            chartDataNames.Add(datasheet);
                    }
                } // end for
            } // end try
            catch (Exception e)
            { //catch
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearCharts(RSLocation, ArrayList)", "Failed to clear all charts: " + e.ToString());
            }//try chartsheets
            return true;
        }

        /// <summary> Clear the elements created in the active workbook for a report based on information in Presentation Excel
        /// Determined by a specific sheet name and object ID.
        /// </summary>
        internal bool ClearCharts( PresentationExcel pe, BelraBex.RSLocation rsLoc )
        {
            if (_app == null && _workbook == null)
                return false;

            if (_workbook == null)
            {
                try { _workbook = _app.ActiveWorkbook; }
                catch { return false; } //try
            } // end if
            try
            {
                object missing = System.Reflection.Missing.Value;
                string time = rsLoc.LastUpdateTime.ToLower();
                string guid = rsLoc.Guid.ToLower();
                string sheetName = pe.DisplaySheetName;

                // get the detail sheet
                Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.Sheets[sheetName];

                // Delete chart object if it belongs to this report, identified by last update time and guid
                Microsoft.Office.Interop.Excel.ChartObjects charts = (Microsoft.Office.Interop.Excel.ChartObjects)sheet.ChartObjects(missing);

                // Counts down from Count to 1 so deleting an item does not shift the indexes still
                // to be visited.
                for (int i = charts.Count; i > 0; i--)
                {
                    Microsoft.Office.Interop.Excel.ChartObject chartObj = (Microsoft.Office.Interop.Excel.ChartObject)charts.Item(i);
                    Microsoft.Office.Interop.Excel.Chart chart = chartObj.Chart;
                    string chartObjectName = string.Empty;
                    string chartName = string.Empty;
                    try { chartObjectName = chartObj.Name.ToLower(); }
                    catch { chartObjectName = "chartobject name failed retrieval"; }
                    try { chartName = chart.Name.ToLower(); }
                    catch { chartName = "chart name failed retrieval"; }

                    if (chartName.IndexOf(time) != -1 || chartName.IndexOf(guid) != -1 ||
                        chartObjectName.IndexOf(time) != -1 || chartObjectName.IndexOf(guid) != -1)
                    { //if
                        if (_embedded)
                        {
                            chartObj.Delete();
                        }
                        else
                        {
                            IAsyncResult asyncRes = _excelInterface.DeleteChartObjectDelegate.BeginInvoke(chartObj, null, null);
                            _excelInterface.WaitForHandle(asyncRes);
                        } //if embedded
                    } //if
                } // end for
            } // end try
            catch (Exception e)
            { //catch
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearCharts(PresentationExcel, RSLocation)", "Failed to clear all charts: " + e.ToString());
            }//try chartsheets
            return true;
        }

        /// <summary> Clear the elements created in the active workbook for a report based on information in Block
        /// Determined by a specific sheet name and object ID.
        /// </summary>
        internal bool ClearShapes( Block block )
        {
            if (block == null)
                return false;

            if (_app == null && _workbook == null)
                return false;

            if (_workbook == null)
            {
                try { _workbook = _app.ActiveWorkbook; }
                catch { return false; } //try
            } // end if

            if (block.DisplayPlacement == null || block.DisplayPlacement.AreaOfPresentation == null)
                return false;

            // The sheet comes from _incomingBlock rather than the block argument; only the shape
            // names are read from block.
            PresentationExcel pe = PresentationInformation.ExtractExcelInformation(_incomingBlock.DisplayPlacement);

            Microsoft.Office.Interop.Excel.Worksheet sheet = null;
            string sheetName = pe.DisplaySheetName;
            string cellName = pe.DisplayCellName;
            try
            {
                sheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.Worksheets[sheetName];
            }
            catch
            {
                // A missing display sheet means the shapes went with it, so this counts as
                // success.
                return true;
            }

            try
            {
                object missing = System.Reflection.Missing.Value;

                // Delete shapes if it belongs to this report
                Microsoft.Office.Interop.Excel.Shapes shapes = (Microsoft.Office.Interop.Excel.Shapes)sheet.Shapes;
                for (int i = 0; i < block.ShapesRendered.Count; i++)
                {
                    string shapeName = (string)block.ShapesRendered[i];
                    Microsoft.Office.Interop.Excel.Shape shape = null;
                    try
                    {
                        shape = (Microsoft.Office.Interop.Excel.Shape)shapes.Item(shapeName);
                        if (_embedded)
                        {
                            shape.Delete();
                        }
                        else
                        {
                            IAsyncResult asyncRes = _excelInterface.DeleteShapeDelegate.BeginInvoke(shape, null, null);
                            _excelInterface.WaitForHandle(asyncRes);
                        } //if embedded
                    } // end try
                    catch (System.Exception e)
                    {
                        Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearShapes", e.Message);
                    } // end catch
                } // end for
                // The recorded names are dropped after the attempt, even for shapes that could not
                // be deleted.
                block.ShapesRendered.Clear();
            } // end try
            catch (Exception e)
            { //catch
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearShapes(Block)", "Failed to clear all shapes: " + e.ToString());
            }//try chartsheets
            return true;
        }

        /// <summary> Clear the elements created in the active workbook for a report that was created in another workbook.
        /// Determined by a specific sheet name and object ID.
        /// </summary>
        internal bool ClearShapes( BelraBex.ReportingElement reportingElement )
        {

            if (_app == null && _workbook == null)
                return false;

            if (_workbook == null)
            {
                try { _workbook = _app.ActiveWorkbook; }
                catch { return false; } //try
            } // end if
            try
            {
                object missing = System.Reflection.Missing.Value;
                string time = reportingElement.LastUpdateTime.ToLower();
                string guid = reportingElement.Guid.ToLower();

                // figure the sheet on which the report was put
                PresentationExcel presentEx = (PresentationExcel)reportingElement.DisplayedPages.GetFirstPage().DisplayedBlocks.GetFirstBlock().DisplayPlacement;
                string sheetName = presentEx.DisplaySheetName;

                // get the detail sheet
                Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.Sheets[sheetName];

                // Delete shapes if it belongs to this report
                Microsoft.Office.Interop.Excel.Shapes shapes = (Microsoft.Office.Interop.Excel.Shapes)sheet.Shapes;
                // Runs backwards because Shapes indexes shift down when an item is deleted.
                for (int i = shapes.Count; i > 0; i--)
                {
                    Microsoft.Office.Interop.Excel.Shape shape = (Microsoft.Office.Interop.Excel.Shape)shapes.Item(i);
                    string alt = shape.AlternativeText.ToLower();
                    string name = shape.Name.ToLower();
                    int timeIndex = alt.IndexOf(time);
                    int guidIndex = alt.IndexOf(guid);
                    // Only the alternative text is checked for the time; the shape name is checked
                    // for the guid alone.
                    int nameIndex = name.IndexOf(guid);

                    if (timeIndex != -1 || guidIndex != -1 || nameIndex != -1)
                    {
                        if (_embedded)
                        {
                            shape.Delete();
                        }
                        else
                        {
                            IAsyncResult asyncRes = _excelInterface.DeleteShapeDelegate.BeginInvoke(shape, null, null);
                            _excelInterface.WaitForHandle(asyncRes);
                        } //if embedded
                    } // end if
                } // end for
            } // end try
            catch (Exception e)
            { //catch
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearShapes(ReportingElement)", "Failed to clear all shapes: " + e.ToString());
            }//try chartsheets
            return true;
        }

        /// <summary> Clear the elements created in the active workbook for a report based on PresentationExcel information.
        /// Determined by a specific sheet name and object ID.
        /// </summary>
        internal bool ClearShapes( PresentationExcel pe, BelraBex.ReportingElement reportingElement )
        {

            if (_app == null && _workbook == null)
                return false;

            if (_workbook == null)
            {
                try { _workbook = _app.ActiveWorkbook; }
                catch { return false; } //try
            } // end if
            try
            {
                object missing = System.Reflection.Missing.Value;
                string time = reportingElement.LastUpdateTime.ToLower();
                string guid = reportingElement.Guid.ToLower();
                string sheetName = pe.DisplaySheetName;

                // get the detail sheet
                Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.Sheets[sheetName];

                // Delete shapes if it belongs to this report
                Microsoft.Office.Interop.Excel.Shapes shapes = (Microsoft.Office.Interop.Excel.Shapes)sheet.Shapes;
                // Walks backwards so deleting a shape does not renumber the shapes still to be
                // checked.
                for (int i = shapes.Count; i > 0; i--)
                {
                    Microsoft.Office.Interop.Excel.Shape shape = (Microsoft.Office.Interop.Excel.Shape)shapes.Item(i);
                    string alt = shape.AlternativeText.ToLower();
                    string name = shape.Name.ToLower();
                    int timeIndex = alt.IndexOf(time);
                    int guidIndex = alt.IndexOf(guid);
                    int nameIndex = name.IndexOf(guid);

                    if (timeIndex != -1 || guidIndex != -1 || nameIndex != -1)
                    {
                        if (_embedded)
                        {
                            shape.Delete();
                        }
                        else
                        {
                            IAsyncResult asyncRes = _excelInterface.DeleteShapeDelegate.BeginInvoke(shape, null, null);
                            _excelInterface.WaitForHandle(asyncRes);
                        } //if embedded
                    } // end if
                } // end for
            } // end try
            catch (Exception e)
            { //catch
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ClearExcelRendering.ClearShapes(PresentationExcel, ReportingElement)", "Failed to clear all shapes: " + e.ToString());
            }//try chartsheets
            return true;
        }

        #endregion Internal Methods
    }
}
