using System;
using System.Collections.Generic;

using Microsoft.Office.Interop.Excel;
using System.Reflection;
using BelraBex;

namespace OfficeAdapters.AdapterDisplay
{
	internal class RenderDetailsToGrid : OfficeAdapters.AdapterDisplay.Render
	{
		protected string _sheetName;
		protected string _cellName;
		protected bool _allTop;
		protected Application _app;
		protected Workbook _workbook;
		protected Worksheet _worksheet;
		protected Range _cell;
		protected BelraBex.ReportingElement _reportingElement;
		protected string _xmlFile;
		protected int _totalRows;
		protected int _totalColumns;
		protected XlSheetVisibility _priorVisibility;

		internal RenderDetailsToGrid() : base()
		{
			_totalColumns = 1;
			_totalRows = 0;
			_allTop = false;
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
		internal Application Application
		{
			get { return _app; }
			set { _app = value; }
		}
		internal Workbook Workbook
		{
			get { return _workbook; }
			set { _workbook = value; }
		}
		internal int TotalRows
		{
			get { return _totalRows; }
		}
		internal int TotalColumns
		{
			get { return _totalColumns; }
		}
		internal bool AllTop
		{
			get { return _allTop; }
			set { _allTop = value; }
		}
		internal BelraBex.ReportingElement InputReportingElement
		{
			set { _reportingElement = value; }
		}
		internal string InputXMLFile
		{
			set { _xmlFile = value; }
		}
		/// <summary>
		/// Resolves _workbook, _worksheet and _cell from the names, falling back to the active
		/// workbook, a new workbook, "Sheet1" and "A1". The sheet is created when looking it up by
		/// name throws. The sheet's visibility is saved and the sheet made visible; callers must
		/// restore _priorVisibility. Returns false after logging on any failure.
		/// </summary>
		protected bool SetupExcelObjects()
		{
			object m = System.Reflection.Missing.Value;
			try
			{
				//if the object model has some sort of problem, it's here, clearly some sort of hangover from all of the cross referencing from MSTR centric libs to DisplayBlock, etc.
				if (_app == null && _workbook == null)
				{
					BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderDetailsToGrid.SetupExcelObjects", _reportingElement.ObjectInstance.Guid, "Application and workbook are null");
					return false;
				}
				//set up or get to the target, active, workbook, if it isn't set
				if (_workbook == null)
				{
					if (_app != null)
						_workbook = _app.ActiveWorkbook;
					//still NULL, get out your hammer... we need to hang a new workbook
					if (_workbook == null)
					{
						try
						{
							_workbook = _app.Workbooks.Add(m);
						}
						catch (Exception e)
						{
							BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderDetailsToGrid.SetupExcelObjects", _reportingElement.ObjectInstance.Guid, "Add workbook failed: " + e.ToString());
						}
					}
				}
				//setup worksheet - if it isn't defined set it to "Sheet1"
				if (_sheetName.Length == 0)
					_sheetName = "Sheet1";
				//grab the worksheet, add it if we have to because it does not exist
				try
				{
					_worksheet = (Worksheet)_workbook.Worksheets[_sheetName];
				}
				catch
				{
					_worksheet = ExcelHelpers.ExcelWorkbookCalls.AddWorksheet(_workbook, _sheetName);
				}

				if (_worksheet == null)
				{
					BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderDetailsToGrid.SetupExcelObjects", _reportingElement.ObjectInstance.Guid, "Worksheet is null");
					return false;
				}
				//holds and paginated visibility
				_priorVisibility = _worksheet.Visible;
				_worksheet.Visible = XlSheetVisibility.xlSheetVisible;

				//grab the cell.  
				if (_cellName.Length == 0)
					_cellName = "A1";
				try
				{
					_cell = _worksheet.get_Range(_cellName, m);
				}
				catch (Exception e)
				{
					BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderDetailsToGrid.SetupExcelObjects", _reportingElement.ObjectInstance.Guid, "Cell get range: " + e.ToString());
					return false;
				}
				return true;
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderDetailsToGrid.SetupExcelObjects", _reportingElement.ObjectInstance.Guid, "Miscellaneous error: " + e.ToString());
				return false;
			}
		}
		/// <summary>
		/// Returns true without writing when there is no block or details are switched off, so
		/// callers treat "nothing to show" as success.
		/// </summary>
		internal bool Render(BelraBex.ReportDetailsList detailsList, BlockLocation blockLocation, bool preData)
		{
			if (blockLocation == null)
				return true;

			object m = System.Reflection.Missing.Value;

			if (!blockLocation.ReportElement.DisplaySettings.ReportDetailsOn)
				return true;

			//this isn't a grid thing, but it goes here to avoid setting up excel objects, etc... as it is kind of a silver bullet..
			bool _asComment = _reportingElement.DisplaySettings.ReportDetailsInComments;
			// In comment mode only the pre-data call writes; the post-data call returns false so
			// the comment is not written a second time.
			if (_asComment && !preData)
				return false;


			if (!SetupExcelObjects())
				return false;

			List<BelraBex.DetailsItem> allTheDetailsItems;

			//get the list
			allTheDetailsItems = detailsList.GetSelectedListOfDetails();
			//sort it, it is IComparable!
			allTheDetailsItems.Sort();

			// Fills in the item values from the XML file; this has to happen after sorting so the
			// values land on the items in display order.
			_reportingElement.ExtractReportInformationFromFile(_xmlFile, ref allTheDetailsItems);

			if (_asComment)
			{
				BelraBex.DetailsItem detailsItem;
				string builder = string.Empty;

				for (int i = 0; i < allTheDetailsItems.Count; i++)
				{
					detailsItem = (BelraBex.DetailsItem)allTheDetailsItems[i];
					if (detailsItem.Item != BelraBex.EnumDetailsItem.REPORT_DATA)
					{
						if (blockLocation != null)
							BuildInfo(blockLocation, ref detailsItem);

						// Header and footer items have no label and are skipped entirely when
						// empty; every other item becomes "Label: value" on its own line.
						if (detailsItem.Item == BelraBex.EnumDetailsItem.PROJECT_HEADER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.PROJECT_FOOTER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.EXPORT_HEADER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.EXPORT_FOOTER)
						{
							if (detailsItem.Value != null && detailsItem.Value.Length > 0)
							{
								builder += detailsItem.Value;
								builder += "\n";
							}
						}
						else
						{
							builder += (string)System.ComponentModel.TypeDescriptor.GetConverter(detailsItem.Item).ConvertTo(detailsItem.Item, typeof(string)) + ": ";
							builder += detailsItem.Value;
							builder += "\n";
						}
					}
				}
				try
				{
					// Clears any earlier comment first, so a refresh replaces the details instead
					// of adding a second comment to the cell.
					_cell.ClearComments();
					_cell.AddComment(builder);
					_cell.Comment.Shape.Width = 360;
					_cell.Comment.Shape.Height = 120;
					return true;
				}
				catch (Exception e)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderDetailsToGrid.Render", _reportingElement.ObjectInstance.Guid, "Failed to render details:  " + e.ToString());
				}
				finally
				{
					// Puts back the visibility that SetupExcelObjects saved before it forced the
					// sheet visible.
					if (_worksheet != null)
						_worksheet.Visible = _priorVisibility;
				}
				return true;
			}

			return RenderToCells(allTheDetailsItems, blockLocation, preData);
		}
		/// <summary>
		/// Works out in _totalRows how many worksheet rows RenderToCells will use for the same list
		/// and flags. The counting must stay in step with RenderToCells and with
		/// CalculateNumberOfHeaderRows.
		/// </summary>
		internal bool MakeRoom(BelraBex.ReportDetailsList detailsList, bool preData)
		{
			_totalRows = 0;

			if (!_reportingElement.DisplaySettings.ReportDetailsOn)
				return true;

			object m = System.Reflection.Missing.Value;

			//this isn't a grid thing, but it goes here to avoid setting up excel objects, etc...
			if (_reportingElement.DisplaySettings.ReportDetailsInComments)
				return true;

			if (!SetupExcelObjects())
				return false;

			List<BelraBex.DetailsItem> allTheDetailsItems;
			BelraBex.DetailsItem detailsItem;

			//get the list
			allTheDetailsItems = detailsList.GetSelectedListOfDetails();
			//sort it, it is IComparable!
			allTheDetailsItems.Sort();

			bool detailsAreIdentical = detailsList.OriginalSelectionCount == allTheDetailsItems.Count;


			// The sorted list holds the items that go above the data, then REPORT_DATA, then the
			// items that go below. With preData, show starts true and the loop stops at
			// REPORT_DATA. Without it, show starts false and turns on once REPORT_DATA is passed.
			bool show = preData;
			//see...
			for (int i = 0; i < allTheDetailsItems.Count; i++)
			{
				detailsItem = (BelraBex.DetailsItem)allTheDetailsItems[i];
				// With _allTop the REPORT_DATA marker is skipped, so show never flips: a pre-data
				// pass counts every item and a post-data pass counts none.
				if (!_allTop || detailsItem.Item != BelraBex.EnumDetailsItem.REPORT_DATA)
				{
					if (detailsItem.Item == BelraBex.EnumDetailsItem.REPORT_DATA)
					{
						show = !show;
						if (!preData)
							continue;
						break;
					}

					if (show)
					{
						// A labelled item uses three rows: label, value and a blank spacer. The
						// title (Item 0) and header or footer items use two: the text and a
						// spacer. Example, pre-data with Title, Filter, REPORT_DATA: 2 + 3 = 5
						// rows.
						_totalRows += 3;
						if (detailsItem.Item == 0)
							_totalRows--;
						if (detailsItem.Item == BelraBex.EnumDetailsItem.PROJECT_HEADER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.PROJECT_FOOTER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.EXPORT_HEADER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.EXPORT_FOOTER)
						{
							_totalRows--;
						}
					}
				}
			}
			// Below the data the last item gets no trailing spacer, because RenderToCells sets the
			// last increment to 0, so one row is taken off.
			if (!preData && !_allTop && _totalRows > 0)
			{
				_totalRows--;
			}
			if (_worksheet != null)
				_worksheet.Visible = _priorVisibility;
			return true;
		}
		/// <summary>
		/// Static copy of the MakeRoom count, for callers that have no Excel objects; 0 when
		/// details are off or shown as a comment.
		/// </summary>
		internal static int CalculateNumberOfHeaderRows(BelraBex.ReportingElement reportingElement, BelraBex.ReportDetailsList detailsList, bool preData, bool allTop)
		{
			int totalRows = 0;

			if (!reportingElement.DisplaySettings.ReportDetailsOn)
				return 0;

			object m = System.Reflection.Missing.Value;

			//this isn't a grid thing, but it goes here to avoid setting up excel objects, etc...
			if (reportingElement.DisplaySettings.ReportDetailsInComments)
				return 0;

			List<BelraBex.DetailsItem> allTheDetailsItems;
			BelraBex.DetailsItem detailsItem;

			//get the list
			allTheDetailsItems = detailsList.GetSelectedListOfDetails();
			//sort it, it is IComparable!
			allTheDetailsItems.Sort();

			bool detailsAreIdentical = detailsList.OriginalSelectionCount == allTheDetailsItems.Count;
			bool show = preData;
			//see...
			for (int i = 0; i < allTheDetailsItems.Count; i++)
			{
				detailsItem = (BelraBex.DetailsItem)allTheDetailsItems[i];
				if (!allTop || detailsItem.Item != BelraBex.EnumDetailsItem.REPORT_DATA)
				{
					if (detailsItem.Item == BelraBex.EnumDetailsItem.REPORT_DATA)
					{
						show = !show;
						if (!preData)
							continue;
						break;
					}

					if (show)
					{
						totalRows += 3;
						if (detailsItem.Item == 0)
							totalRows--;
						if (detailsItem.Item == BelraBex.EnumDetailsItem.PROJECT_HEADER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.PROJECT_FOOTER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.EXPORT_HEADER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.EXPORT_FOOTER)
						{
							totalRows--;
						}
					}
				}
			}
			if (!preData && !allTop && totalRows > 0)
			{
				totalRows--;
			}
			return totalRows;
		}
		private bool RenderToCells(List<BelraBex.DetailsItem> theListOfSelectedItems, BlockLocation blockLocation, bool preData)
		{
			object m = System.Reflection.Missing.Value;

			BelraBex.DetailsItem detailsItem;
			bool show = preData;
			// row is 1-based and relative to _cell, so row 1 is the anchor cell itself.
			int row = 1;
			int rowIncrement = 2;

			_cell = _worksheet.get_Range(_cellName, m);
			//go through the details choosen in the dialog, returned by this._detailsList.GeSelectedListOfDetails()
			for (int i = 0; i < theListOfSelectedItems.Count; i++)
			{
				detailsItem = (BelraBex.DetailsItem)theListOfSelectedItems[i];
				if (!_allTop || detailsItem.Item != BelraBex.EnumDetailsItem.REPORT_DATA)
				{
					//toggle show for main header details - the view details sql will usually do something of a
					//detailsItem.Item is not REPORT_DATA...
					if (detailsItem.Item == BelraBex.EnumDetailsItem.REPORT_DATA)
					{
						show = !show;
						if (!preData)
							continue;
						break;
					}

					// The last item in the list gets no blank spacer row after it.
					if (i == theListOfSelectedItems.Count - 1)
						rowIncrement = 0;

					//show true if we are doing above the data else show is false
					if (show)
					{
						//build page details items here if we have them this is blank and prior to the block render for grid outputs
						//and will never have values for comment or header / footer items; unused date for PRE is pasted from calling block prior to calling this function.
						if (blockLocation != null)
							BuildInfo(blockLocation, ref detailsItem);
						//set the values pending
						try
						{
							if (detailsItem.Item == 0)
							{
								Range titleCell = (Range)_cell[row, 1];
								((Range)_cell[row, 1]).NumberFormat = "@";
								if (detailsItem.Value == null)
									titleCell.Value2 = _reportingElement.Name;
								else
									titleCell.Value2 = detailsItem.Value;
								titleCell.WrapText = false;
								// Formatting is applied on a first render, and on a refresh only
								// when report formats are applied.
								if (!_refresh || _refresh && blockLocation.ReportElement.DisplaySettings.ApplyEVRELORFormats)
								{
									// The title font is set 4 points larger than the cell's
									// current size, e.g. 11 becomes 15.
									int fontSize = int.Parse(titleCell.Font.Size.ToString());
									fontSize += 4;
									titleCell.Font.Size = fontSize;
								}
								//increase the row by rowIncrement for line spacing
								row += rowIncrement;
							}
							else if (detailsItem.Item == BelraBex.EnumDetailsItem.PROJECT_HEADER ||
								detailsItem.Item == BelraBex.EnumDetailsItem.PROJECT_FOOTER ||
								detailsItem.Item == BelraBex.EnumDetailsItem.EXPORT_HEADER ||
								detailsItem.Item == BelraBex.EnumDetailsItem.EXPORT_FOOTER)
							{
								if (detailsItem.Value != null && detailsItem.Value.Length > 0)
								{
									((Range)_cell[row, 1]).NumberFormat = "@";
									((Range)_cell[row, 1]).Value2 = BelraBex.Utils.StripHTMLTags(BelraBex.Utils.StripLineBreaks(detailsItem.Value));
									((Range)_cell[row, 1]).WrapText = false;
									//increase the row by rowIncrement for line spacing
									row += rowIncrement;
								}
							}
							else
							{
								((Range)_cell[row, 1]).Value2 = System.ComponentModel.TypeDescriptor.GetConverter(detailsItem.Item).ConvertTo(detailsItem.Item, typeof(string)) + ":";
								if (!_refresh || _refresh && blockLocation.ReportElement.DisplaySettings.ApplyEVRELORFormats)
									((Range)_cell[row, 1]).Font.Bold = true;

								//increase the row by 1 for line spacing
								row++;
								((Range)_cell[row, 1]).NumberFormat = "@";
								((Range)_cell[row, 1]).Value2 = detailsItem.Value;
								((Range)_cell[row, 1]).WrapText = false;
								//increase the row by rowIncrement for line spacing
								row += rowIncrement;

							}
							// The continue still runs the finally block, so the sheet's visibility
							// is restored after every item that is shown.
							continue;
						}
						catch
						{
							// A failing item is skipped. Its rows are not advanced, so the next
							// item writes into the same rows.
							; //skipping processing of this detail - for whatever reason, errors, needed to extend the column...
						}
						finally
						{
							if (_worksheet != null)
								_worksheet.Visible = _priorVisibility;
						}
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Builds the same "Label: value" lines as the comment text but returns them as a string.
		/// Any error gives an empty string instead of an exception.
		/// </summary>
		internal string RenderToText(BelraBex.ReportDetailsList detailsList, BlockLocation blockLocation)
		{
			string retVal = string.Empty;

			try
			{
				object m = System.Reflection.Missing.Value;

				List<BelraBex.DetailsItem> allTheDetailsItems;
				BelraBex.DetailsItem detailsItem;

				//get the list
				allTheDetailsItems = detailsList.GetSelectedListOfDetails();
				//sort it, it is IComparable!
				allTheDetailsItems.Sort();

				_reportingElement.ExtractReportInformationFromFile(_xmlFile, ref allTheDetailsItems);

				for (int i = 0; i < allTheDetailsItems.Count; i++)
				{
					detailsItem = (BelraBex.DetailsItem)allTheDetailsItems[i];
					if (detailsItem.Item != BelraBex.EnumDetailsItem.REPORT_DATA)
					{
						if (blockLocation != null)
							BuildInfo(blockLocation, ref detailsItem);

						if (detailsItem.Item == BelraBex.EnumDetailsItem.PROJECT_HEADER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.PROJECT_FOOTER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.EXPORT_HEADER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.EXPORT_FOOTER)
						{
							if (detailsItem.Value != null && detailsItem.Value.Length > 0)
							{
								retVal += detailsItem.Value;
								retVal += "\n";
							}
						}
						else
						{
							retVal += (string)System.ComponentModel.TypeDescriptor.GetConverter(detailsItem.Item).ConvertTo(detailsItem.Item, typeof(string)) + ": ";
							retVal += detailsItem.Value;
							retVal += "\n";
						}
					}
				}
				return retVal;
			}
			catch
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// Inserts whole rows at cellName instead of writing into existing cells, so data below the
		/// anchor is pushed down. numRows reports how many rows were inserted.
		/// </summary>
		internal bool RenderInsert(Worksheet sht, string cellName, BelraBex.ReportDetailsList detailsList, BlockLocation blockLocation, ref int numRows)
		{
			int newRow = 0;
			int newCol = 0;

			Range newCell = null;

			// In comment mode no rows are inserted and numRows is left as passed in. The anchor is
			// adopted from the arguments and rendering goes through Render as a pre-data call.
			if (_reportingElement.DisplaySettings.ReportDetailsInComments)
			{
				_cellName = cellName;
				_sheetName = sht.Name;
				_app = sht.Application;
				return Render(detailsList, blockLocation, true);
			}

			object m = System.Reflection.Missing.Value;

			List<BelraBex.DetailsItem> allTheDetailsItems;
			BelraBex.DetailsItem detailsItem;
			Range range;

			//get the list
			allTheDetailsItems = detailsList.GetSelectedListOfDetails();
			//sort it, it is IComparable!
			allTheDetailsItems.Sort();

			_reportingElement.ExtractReportInformationFromFile(_xmlFile, ref allTheDetailsItems);

			numRows = 0;

			try
			{
				// Walks the list backwards because every insert happens at the same anchor and
				// pushes earlier inserts down. The last item inserted ends up on top, which gives
				// forward order on the sheet.
				for (int i = allTheDetailsItems.Count - 1; i >= 0; i--)
				{
					detailsItem = (BelraBex.DetailsItem)allTheDetailsItems[i];
					if (detailsItem.Item != BelraBex.EnumDetailsItem.REPORT_DATA)
					{
						range = (Range)sht.get_Range(cellName, m);
						//get the target cellname and 'insert down' in the spreadsheet
						if (blockLocation != null)
							BuildInfo(blockLocation, ref detailsItem);

						if (detailsItem.Item == 0)
						{
							range = (Range)sht.get_Range(cellName, m);
							newRow = range.Row;
							newCol = range.Column;
							range.EntireRow.Insert(XlInsertShiftDirection.xlShiftDown, false);
							newCell = (Range)sht.Cells[newRow, newCol];
							numRows++;
							// The size is taken from the active cell, not from the new cell, plus
							// 4 points.
							newCell.Font.Size = int.Parse(_app.ActiveCell.Font.Size.ToString()) + 4;
							newCell.NumberFormat = "@";
							if (detailsItem.Value == null)
								newCell.Value2 = _reportingElement.Name;
							else
								newCell.Value2 = detailsItem.Value;
							newCell.WrapText = false;
							//insert a new shoulder at the end...
							range.EntireRow.Insert(XlInsertShiftDirection.xlShiftDown, false);
							numRows++;
						}
						else if (detailsItem.Item == BelraBex.EnumDetailsItem.PROJECT_HEADER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.PROJECT_FOOTER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.EXPORT_HEADER ||
							detailsItem.Item == BelraBex.EnumDetailsItem.EXPORT_FOOTER)
						{
							if (detailsItem.Value != null && detailsItem.Value.Length > 0)
							{
								range = (Range)sht.get_Range(cellName, m);
								newRow = range.Row;
								newCol = range.Column;
								range.EntireRow.Insert(XlInsertShiftDirection.xlShiftDown, false);
								newCell = (Range)sht.Cells[newRow, newCol];
								numRows++;
								newCell.NumberFormat = "@";
								newCell.Value2 = BelraBex.Utils.StripHTMLTags(BelraBex.Utils.StripLineBreaks(detailsItem.Value));
								newCell.WrapText = false;
								range.EntireRow.Insert(XlInsertShiftDirection.xlShiftDown, false);
								numRows++;
							}

						}
						else
						{
							// Three inserts per labelled item: the value goes into the anchor row
							// first, then one more insert above it takes the bold label. Label,
							// value and spacer come to three rows, matching the count in MakeRoom.
							range = (Range)sht.get_Range(cellName, m);

							newCol = range.Column;
							newRow = range.Row;
							range.EntireRow.Insert(XlInsertShiftDirection.xlShiftDown, false);
							numRows++;
							range.EntireRow.Insert(XlInsertShiftDirection.xlShiftDown, false);
							newCell = (Range)sht.Cells[newRow, newCol];
							numRows++;
							newCell.NumberFormat = "@";
							newCell.Value2 = detailsItem.Value;
							newCell.WrapText = false;
							range = (Range)sht.get_Range(cellName, m);

							range.EntireRow.Insert(XlInsertShiftDirection.xlShiftDown, false);
							// The label is always written to column 1 of the row, whatever the
							// anchor's column.
							newCell = (Range)sht.Cells[newRow, 1];
							numRows++;
							newCell.Font.Bold = true;
							newCell.Value2 = System.ComponentModel.TypeDescriptor.GetConverter(detailsItem.Item).ConvertTo(detailsItem.Item, typeof(string)) + ":";
							newCell.WrapText = false;
						}
					}
				}
				return true;
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderDetailsToGrid.RenderInsert", _reportingElement.ObjectInstance.Guid, "Failed to insert details:  " + e.ToString());
				return false;
			}
		}
		/// <summary>
		/// Only PAGE_DETAILS items are changed; every other item is left as it is.
		/// </summary>
		private void BuildInfo(BlockLocation block, ref BelraBex.DetailsItem detail)
		{
			BelraBex.EnumDetailsItem i = (BelraBex.EnumDetailsItem)detail.Item;

			if (i == BelraBex.EnumDetailsItem.PAGE_DETAILS)
			{
				//this is available as early as ExecuteOrReoDS so it does not require a diff just data and it is
				//constrained to a provided space or target columns that switches the whole report data
				//and with rendering, so this works quite well as a general stand alone display element
				//which has the 'Data Range Indetication' to go with 

				if (block.Block != null)
				{
					int actStartRow = block.Block.StartRow;
					int actStartCol = block.Block.StartColumn;
					int rowsFetch = block.Block.TotalFetchSize.Rows;
					int colFetch = block.Block.TotalFetchSize.Columns;
					int totalRows = block.Page.TotalRows;
					int totalCols = block.Page.TotalColumns;

					int actEndRow = block.Block.EndRow;
					// The end column is derived from the fetch width, e.g. start 3 with 10 columns
					// fetched gives end 12.
					int actEndCol = actStartCol + colFetch - 1;

					// Both default to 100% when the page totals are 0, which also avoids dividing
					// by zero.
					double rowPercentage = 1.0f;
					double colPercentage = 1.0f;

					// The share is the end position over the total, e.g. end row 500 of 2000 shows
					// as "25%" with the "p0" format.
					if (totalRows > 0)
						rowPercentage = (double)actEndRow / (double)totalRows;
					if (totalCols > 0)
						colPercentage = (double)actEndCol / (double)totalCols;

					detail.Value = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PAGE_DETAILS_INFORMATION",
						actStartRow.ToString("n0"), actEndRow.ToString("n0"), totalRows.ToString("n0"), rowPercentage.ToString("p0"),
						actStartCol.ToString("n0"), actEndCol.ToString("n0"), totalCols.ToString("n0"), colPercentage.ToString("p0"));
				}
			}
		}

	}
}
