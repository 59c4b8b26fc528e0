/*
 * Places a document's results into PowerPoint or Word by way of a temporary Excel workbook.
 * RetrieveMultiple chooses layouts in the same order as RetrievalRS_Excel. After each layout, it
 * lets _decidePagePlacement compute where the next one goes. RetrieveSingleLayout executes the
 * document, opens the exported result with OpenExcelFile, and walks the RSExcelSheet entries of
 * the resulting RSFile. It hands each matching worksheet to the helper's DisplayRS_Single and
 * records a Page with one Block in _outputRSLocation. Afterwards the workbook is closed, and the
 * temporary file is deleted unless SaveReportXML is set.
 */
using System;
using System.Collections.Generic;
using
System.Text;
using MineVio;
using BelraBex;
using MozartAddIn.EVRELORWebServices;
using Microsoft.Office;
using Microsoft.Office.Interop.Excel;

namespace OfficeAdapters.AdapterDisplay
{
	internal class RetrievalRS_PowerWord : RetrievalRSDocument
	{
		#region Constructors

		/// <summary>
		/// No placement strategy is created here. RetrieveMultiple dereferences
		/// _decidePagePlacement, so one has to be assigned before it reaches that point.
		/// </summary>
		internal RetrievalRS_PowerWord()
		{
			_decidePagePlacement = null;
		}

		#endregion

		#region Methods

		#region Initialize methods

		/// <summary>
		/// Only binds and initializes the display helper. No Office interface is cast here; the
		/// display target is decided later by testing the helper's class.
		/// </summary>
		internal override bool Initialize(DisplayEVRELORData displayHelper)
		{
			try
			{
				_displayHelper = displayHelper;
				_displayHelper.Initialize();

				return true;
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_PowerWord.Initialize", _documentInstance.Guid, "Failed to initialize display helper: " + exc.Message);
				return false;
			}
		} 
		#endregion

		#region Overrided methods

		/// <summary>
		/// Cancellation isn't checked before layouts are chosen. The per-layout Pages result isn't
		/// collected, because RetrieveSingleLayout adds its pages to _outputRSLocation itself. A
		/// failing Decide stops the loop but still returns true.
		/// </summary>
		protected override bool RetrieveMultiple(PresentationInformation startPosition, ref bool cancelled)
		{
			string layoutID = string.Empty;
			bool successful = false;
			Pages pagesRetrieved = null;
			List<LayoutInfo> listLayouts = null;

			try
			{
				bool layoutSpecified = (this._inputLayouts != null) && (_inputLayouts.Count > 0);
				bool showLayoutSelectDialog = Kernel.ConfigOptions.RSLayoutSelection == EnumRSLayoutOptions.RSLAYOUT_SELECTION_LIST;
				bool displayAllLayouts = Kernel.ConfigOptions.RSLayoutSelection == EnumRSLayoutOptions.RSLAYOUT_SELECTION_ALL;
				bool displayDefaultLayout = Kernel.ConfigOptions.RSLayoutSelection == EnumRSLayoutOptions.RSLAYOUT_SELECTION_DEFAULT;

				if (layoutSpecified)
				{
					listLayouts = _inputLayouts;
				}
				else if (!displayDefaultLayout && ((_documentInstance.LayoutOptions != null) && (_documentInstance.LayoutOptions.Length > 0)))
				{
					if (displayAllLayouts)
					{
						listLayouts = new List<LayoutInfo>();
						foreach (MWSRSLayoutInfo layout in _documentInstance.LayoutOptions)
						{
							LayoutInfo el = new LayoutInfo(layout);
							listLayouts.Add(el);
						}
					}
					else if (showLayoutSelectDialog && (_documentInstance.LayoutOptions.Length > 1))
					{
						LayoutSelectDialog layoutDialog = new LayoutSelectDialog(_outputRSLocation, _documentInstance);

						layoutDialog.Display();
						if (layoutDialog.DialogResult != System.Windows.Forms.DialogResult.OK)
						{
							return false;
						}
						listLayouts = layoutDialog.SelectedLayouts;
					}
					else if (_documentInstance.LayoutOptions.Length == 1)
					{
						listLayouts = new List<LayoutInfo>();
						LayoutInfo el = new LayoutInfo(_documentInstance.LayoutOptions[0]);
						listLayouts.Add(el);
					}
				}
				else
				{
					listLayouts = new List<LayoutInfo>();
					listLayouts.Add(null);
				}

				//check to see if the display has been cancelled
				if (_documentInstance.HasDisplayBeenCanceled())
				{
					return false;
				}

				//Retrieve RS results into documents
				PresentationInformation currentPlacement = startPosition;
				// The flag is passed unchanged to every layout in the loop.
				bool afterPlacement = layoutSpecified;

				for (int i = 0; i < listLayouts.Count; i++)
				{
					LayoutInfo layoutInfo = listLayouts[i];

					//check if layout string is null
					if (layoutInfo == null)
					{
						layoutID = "default";
					}
					else
					{
						layoutID = layoutInfo.ID;
					}

					successful = this.RetrieveSingleLayout(layoutInfo, currentPlacement, afterPlacement, ref pagesRetrieved, ref cancelled);
					if (!successful)
					{
						if ((_documentInstance.Status != EnumProcessStatus.CANCEL_DURING_EXECUTION) && (_documentInstance.Status != EnumProcessStatus.CANCEL_DURING_DISPLAY) && (_documentInstance.Status != EnumProcessStatus.DISPLAY_STOPPED) && (_documentInstance.Status != EnumProcessStatus.DISPLAY_STOPPED_COMPLETED))
						{
							_documentInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
						}
						return false;
					}

					// The strategy reads the output location, whose pages RetrieveSingleLayout has
					// just extended. Its OutputPlacement becomes the start for the next layout.
					_decidePagePlacement.InputReportingElement = this._outputRSLocation;
					_decidePagePlacement.InputDisplaySettings = this._displaySettings;

					if (!_decidePagePlacement.Decide())
					{
						Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_PowerWord.RetrieveMultiple", _documentInstance.Guid, "DecidePagePlacement failed");
						break;
					}

					currentPlacement = _decidePagePlacement.OutputPlacement;
				}

				return true;
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_PowerWord.RetrieveMultiple", _outputRSLocation.Guid, "Failed to retrieve layout ID (" + layoutID + "): " + exc.Message);
				return false;
			}
		}

		/// <summary>
		/// Returns true without displaying anything when the display is cancelled after execution.
		/// Returns false when execution, opening the workbook or displaying a sheet fails. A sheet
		/// whose worksheet can't be found is logged and skipped. pagesRetrieved stays an empty
		/// Pages on success and becomes null after an exception.
		/// </summary>
		protected override bool RetrieveSingleLayout(LayoutInfo layoutInfo, PresentationInformation startPlacement, bool afterPlacement, ref Pages pagesRetrieved, ref bool canceled)
		{
			// These are added to the PowerPoint placement. With same-slide placement, each sheet
			// moves them 20 further, wrapping to 20 at 500: 10, 30 … 490, then 510 wraps to 20,
			// then 40 … 480, then 500 wraps to 20.
			float TopOffset = 10;
			float LeftOffset = 10;
			bool success = true;
			pagesRetrieved = new Pages();
			RSFile rsHtmlFile = null;
			Microsoft.Office.Interop.Excel.Workbook excelWorkbook = null;

			try
			{
				canceled = false;

				MWSObjectExecuteInfo exeInfo = null;

				MWSRSExecutionSettings execSetting = new MWSRSExecutionSettings();

				if (layoutInfo == null)
				{
					execSetting.SelectedLayout = null;
				}
				else
				{
					execSetting.SelectedLayout = layoutInfo.ID;
				}

				int exportSettingCount = 2;
				MWSRSExportSetting setting3 = null;

				MWSRSExportSetting setting1 = new MWSRSExportSetting();
				setting1.ESettingFlag = EnumMWSRSExportSetting.MWSRSAddOfficeCommentBlock;
				setting1.SettingValue = "1";

				MWSRSExportSetting setting2 = new MWSRSExportSetting();
				setting2.ESettingFlag = EnumMWSRSExportSetting.MWSRSEmbedImages;
				setting2.SettingValue = "1";

				//Pass RSChartDisplay on so it is honored
				if (this._displaySettings.RSChartDisplay != EnumRSChartDisplay.RSCHARTDISPLAY_ASDEFINED)
				{
					exportSettingCount = 3;
					setting3 = new MWSRSExportSetting();
					setting3.ESettingFlag = EnumMWSRSExportSetting.MWSRSEmbedGraphs;
					setting3.SettingValue = (this._displaySettings.RSChartDisplay == EnumRSChartDisplay.RSCHARTDISPLAY_ASIMAGE) ? "1" : "0";
				}

				execSetting.ExportOptions = new MWSRSExportSetting[exportSettingCount];
				execSetting.ExportOptions[0] = setting1;
				execSetting.ExportOptions[1] = setting2;
				if (setting3 != null)
				{
					execSetting.ExportOptions[2] = setting3;
				}

				// execute the Report and retrieves the results from Intelligence Server
				if (!Kernel.RetrieveResults(_documentInstance, execSetting, ref exeInfo))
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_PowerWord.RetrieveSingleLayout", _outputRSLocation.Guid, "Failed to retrieve the results");
					return false;
				}

				// Returning here skips OpenExcelFile, so the finally block has no workbook or file
				// to clean up.
				if (_documentInstance.HasDisplayBeenCanceled())
				{
					return true;
				}

				// On failure the out RSFile is still set, so the finally block deletes it unless
				// SaveReportXML is set.
				if (!OpenExcelFile(_documentInstance, layoutInfo, out excelWorkbook, out rsHtmlFile))
				{
					return false;
				}

				Page formatPage = null;
				Worksheet currentWorksheet;
				RSExcelSheet currentRSSheet;
				System.Collections.Generic.IEnumerator<RSExcelSheet> currentEnumerator = rsHtmlFile.RSExcelSheetIterator;
				PageSpecification currentPageSpec;
				PresentationInformation currentPlacement = startPlacement;
				_displayHelper.RefreshDisplay = false;

				while (currentEnumerator.MoveNext())
				{
					formatPage = new Page();
					currentRSSheet = (RSExcelSheet) currentEnumerator.Current;
					currentPageSpec = currentRSSheet.PageSpec;
				
					try
					{
						// A single-sheet HTML result always uses the first sheet (index 1; Excel
						// collections are 1-based). Otherwise the worksheet is looked up by the
						// RSExcelSheet's name, and a missing name throws into the inner catch.
						if (rsHtmlFile.IsSingleSheetHTML)
						{
							currentWorksheet = (Worksheet) excelWorkbook.Sheets.get_Item(1);
						}
						else
						{
							currentWorksheet = (Worksheet) excelWorkbook.Sheets.get_Item(currentRSSheet.SheetName);
						}
					}
					catch (Exception exc)
					{
						Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_PowerWord.RetrieveSingleLayout", _outputRSLocation.Guid, "Failed to retrieve sheet (" + currentRSSheet.SheetName + "):  " + exc.Message);
						continue;
					}

					//Don't allow multiple objects placed on a single powerpoint slide to overlap
					if (_displayHelper is DisplayPowerPoint)
					{
						DisplayPowerPoint formatPP = (DisplayPowerPoint) _displayHelper;
						PresentationPowerPoint placePP = (PresentationPowerPoint) currentPlacement;

						formatPP.GenericLeft = placePP.PrimaryLeft + LeftOffset;
						formatPP.GenericTop = placePP.PrimaryTop + TopOffset;
					}
					else if (_displayHelper is DisplayWord)
					{
						PresentationWord placePW = (PresentationWord) currentPlacement;
						Microsoft.Office.Interop.Word.Application wordApp = (Microsoft.Office.Interop.Word.Application) _displayHelper.AppAssistant.Application;

                        // When the placement already holds a results shape, the cursor is moved
                        // past it and a fresh PresentationWord is used for this sheet instead.
                        if (placePW.ResultsShape != null)
                        {
                            DisplayWord.MoveCursorToNextPosition(wordApp, placePW);

                            PresentationWord newPlacePW = new PresentationWord();
                            currentPlacement = newPlacePW;
                        }
					}

					if (!_displayHelper.DisplayRS_Single(currentWorksheet, currentRSSheet, currentPlacement, _displaySettings, _documentInstance.Guid))
					{
						Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_PowerWord.RetrieveSingleLayout", _documentInstance.Guid, "Failed to display sheet");
						success = false;
						break;
					}

					// The placement's area and the page both take the sheet's size; for example,
					// 12 rows and 5 columns from its size node.
					formatPage.PageSpec = currentPageSpec;
					currentPlacement.AreaOfPresentation.Rows = currentRSSheet.NumberOfRows;
					currentPlacement.AreaOfPresentation.Columns = currentRSSheet.NumberOfColumns;

					Block currentBlock = new Block(_documentInstance.Guid);
					currentBlock.DisplayPlacement = currentPlacement;

					formatPage.DisplayedBlocks.Add(currentBlock);
					formatPage.TotalRows = currentRSSheet.NumberOfRows;
					formatPage.TotalColumns = currentRSSheet.NumberOfColumns;

					// Pages go straight into the output location, not into pagesRetrieved.
					this._outputRSLocation.DisplayedPages.Add(formatPage, false);

					//Don't allow multiple objects placed on a single powerpoint slide to overlap
					if (_displayHelper is DisplayPowerPoint)
					{
						PresentationPowerPoint newPlacePP = new PresentationPowerPoint();

						newPlacePP.PresentationOption = Kernel.ConfigOptions.PowerPointMultiplePlacementResult;
						// Only same-slide placement moves the offsets; with any other option they
						// stay at 10.
						if (newPlacePP.PresentationOption == EnumResultPlacement.PLACEMENT_POWERPOINT_SAME_SLIDE)
						{
							TopOffset += 20;
							LeftOffset += 20;
							if (TopOffset >= 500)
							{
								TopOffset = 20;
							}
							if (LeftOffset >= 500)
							{
								LeftOffset = 20;
							}
						}
						currentPlacement = newPlacePP;
					}

					// A stopped display ends the sheet loop, and the sheets already displayed stay
					// recorded.
					if (this._outputRSLocation.RSInstance.Status == EnumProcessStatus.DISPLAY_STOPPED)
					{
						break;
					}
				}

				// Also runs after a display failure ends the loop. The Word cursor is moved once
				// more using the final placement.
				if (_displayHelper is DisplayWord)
				{
		            PresentationWord placePW = (PresentationWord) currentPlacement;
                    Microsoft.Office.Interop.Word.Application wordApp = (Microsoft.Office.Interop.Word.Application)_displayHelper.AppAssistant.Application;

				    DisplayWord.MoveCursorToNextPosition(wordApp, placePW);
				}
				return success;
			}
			catch (Exception e)
			{ 
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_PowerWord.RetrieveSingleLayout", _outputRSLocation.Guid, "Failed to retrieve single layout: " + e.Message);
				pagesRetrieved = null;
				return false;
			}
			finally
			{
				// Runs on every exit path. A failure here is only logged and doesn't change the
				// method's return value.
				try
				{
					if (excelWorkbook != null)
					{
						Utils.CloseWorkbook(excelWorkbook);
						excelWorkbook = null;
					}

					if ((rsHtmlFile != null) && !Kernel.ConfigOptions.SaveReportXML)
					{
						rsHtmlFile.DeleteFile();
					}
				}
				catch (Exception exc)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_PowerWord.RetrieveSingleLayout", _outputRSLocation.Guid, string.Format("Failed to delete temporary Excel workbook '{0}': {1}", rsHtmlFile.FileName, exc.Message));
				}
			}
		}

		/// <summary>
		/// theRSFile is created before the try, so callers get it back even on failure and can
		/// delete it. openedWorkbook is non-null only when the method returns true.
		/// </summary>
		protected bool OpenExcelFile(RSDocumentInstance rsInstance, LayoutInfo layoutInfo, out Microsoft.Office.Interop.Excel.Workbook openedWorkbook, out RSFile theRSFile)
		{
			object missingValue = System.Reflection.Missing.Value;
			Microsoft.Office.Interop.Excel.Application excelApp = null;
			Microsoft.Office.Interop.Excel.Workbook workbook = null;

			bool returnValue = false;
			openedWorkbook = null;
			theRSFile = new RSFile(rsInstance);
			
			try
			{
                // Rejects an OOXML result with no OOXML content and an HTML result with no HTML
                // content. Because && binds tighter than ||, each representation is checked only
                // against its own content. Other representations pass this check.
                if (((rsInstance.DataRepresentation == EnumMOIExecutionType.MOIOOXML))
                    && ((rsInstance.ResultOOXML == null) || (rsInstance.ResultOOXML.Length == 0)) ||
                    ((rsInstance.DataRepresentation == EnumMOIExecutionType.MOIHtml))
                    && ((rsInstance.ResultHTML == null) || (rsInstance.ResultHTML.Length == 0)))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.ApapterDisplay.RetrievalRS_PowerWord.OpenExcelFile", rsInstance.Guid, "Document result attachment is empty.");
					return false;
				}

				if (!theRSFile.LoadStream())
				{
					return false;
				}

				// For a single-sheet HTML result with a chosen layout, the first sheet's PageSpec
				// is replaced by one holding only a Layout entry. The entry is built from the
				// layout's Name and ID, in the same (key, value, metadata key) order that
				// RSExcelSheet.LoadXML uses for its layout node.
				if (theRSFile.IsSingleSheetHTML && layoutInfo != null)
				{
					System.Collections.Generic.IEnumerator<RSExcelSheet> currentEnumerator = theRSFile.RSExcelSheetIterator;

					currentEnumerator.MoveNext();
					RSExcelSheet currentRSSheet = currentEnumerator.Current;

					PageSpecification pageSpec = new PageSpecification();
					AttributeElement tmp = new AttributeElement("Layout", layoutInfo.Name, layoutInfo.ID);

					pageSpec.Add(tmp);

					currentRSSheet.PageSpec = pageSpec;
				}

				// The workbook is opened in the helper's Excel application through a new
				// ExcelUIInterface bound to it.
				excelApp = (Microsoft.Office.Interop.Excel.Application) _displayHelper.ExcelApp;
				ExcelUIInterface excelUIInt = new ExcelUIInterface();
				excelUIInt.SetExcelApp(excelApp);

				workbook = excelUIInt.OpenWorkbook(theRSFile.FileName);
				openedWorkbook = workbook;
				returnValue = true;
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_PowerWord.OpenExcelFile", rsInstance.Guid, "Failed to retrieve single layout:  " + exc.Message);
				returnValue = false;
			}

			return returnValue;
		}

		protected override int PageLimit()
		{
			return -1;
		}


		#endregion


		#endregion
	}
}
