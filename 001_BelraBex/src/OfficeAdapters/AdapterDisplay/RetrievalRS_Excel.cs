/*
 * Retrieves a document's results into an Excel workbook, once per chosen layout. Initialize binds
 * the display helper, the Excel UI interface and an Excel page-placement strategy.
 * RetrieveMultiple then picks the layouts and calls RetrieveSingleLayout for each one. That method
 * has the Kernel execute the document with export options and renders the result into the active
 * workbook. Each layout's rendered pages are appended to _outputRSLocation, and the last block's
 * placement becomes the starting point for the next layout. Cancellation is checked before
 * rendering and after every layout.
 */
using System;
using System.Collections.Generic;
using MineVio;
using BelraBex;
using Microsoft.Office;
using Microsoft.Office.Interop.Excel;
using OfficeAdapters.LogicClasses;

namespace OfficeAdapters.AdapterDisplay
{
	internal class RetrievalRS_Excel : RetrievalRSDocument
	{
		/// <summary>
		/// Taken from the display helper's OfficeUIInterface in Initialize. RetrieveSingleLayout
		/// reads its ActiveWorkbook, so Initialize has to succeed first.
		/// </summary>
		private ExcelUIInterface _excelInterface;

		#region Constructors

		internal RetrievalRS_Excel()
		{

		}

		#endregion

		#region Methods

		#region Initialize methods

		/// <summary>
		/// Returns false when the helper's OfficeUIInterface isn't an ExcelUIInterface, because the
		/// cast throws into the catch. The placement strategy is created only after that cast
		/// succeeds.
		/// </summary>
		internal override bool Initialize(DisplayEVRELORData displayHelper)
		{
			try
			{
				_displayHelper = displayHelper;
				_displayHelper.Initialize();

				_excelInterface = (ExcelUIInterface) displayHelper.AppAssistant.OfficeUIInterface;

				_decidePagePlacement = new DecisionPagePlacement_Excel();
				((DecisionPagePlacement_Excel)_decidePagePlacement).ExcelInterface = _excelInterface;

				return true;
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_Excel.Initialize", _documentInstance.Guid, "Cast failed of displayHelper: " + e.Message);
				return false;
			}
		} 
		#endregion

		#region Overrided methods

		/// <summary>
		/// Layouts are chosen in this order of priority. First, any layouts passed in. Otherwise,
		/// when the configured mode isn't default and the document offers layouts: all of them, a
		/// dialog choice when there is more than one, or the single one. Otherwise, a list holding
		/// null, which RetrieveSingleLayout sends as no selected layout. Returns false on
		/// cancellation before rendering, a dismissed dialog or a failed layout. Returns true if
		/// cancelled after some layouts were shown.
		/// </summary>
		protected override bool RetrieveMultiple(PresentationInformation startPosition, ref bool canceled)
		{
			string layoutID = string.Empty;
			bool successful = false;
			int i = 0;
			Pages pagesRetrieved = null;
			List<LayoutInfo> listLayouts = null;

			try
			{
				//check to see if the display has been cancelled
				_documentInstance.HasDisplayBeenCanceled();
				// The return value of HasDisplayBeenCanceled isn't used here; the HasBeenCanceled
				// property read afterwards decides.
				if (_documentInstance.HasBeenCanceled)
				{
					return false;
				}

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
						foreach (MozartAddIn.EVRELORWebServices.MWSRSLayoutInfo layout in _documentInstance.LayoutOptions)
						{
							LayoutInfo el = new LayoutInfo(layout);
							listLayouts.Add(el);
						}
					}
					else if (showLayoutSelectDialog && (_documentInstance.LayoutOptions.Length > 1))
					{
						LayoutSelectDialog layoutDialog = new LayoutSelectDialog(_outputRSLocation, _documentInstance);

						layoutDialog.Display();
						// Any result other than OK, including closing the dialog, abandons the
						// whole retrieval with false.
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
				// When the caller supplied layouts, even the first layout receives the start
				// placement's sheet as its AfterSheet.
				bool afterPlacement = layoutSpecified;

				for (int layoutIndex = 0; layoutIndex < listLayouts.Count; layoutIndex++)
				{
					LayoutInfo layoutInfo = listLayouts[layoutIndex];

					//check if layout string is null
					if (layoutInfo == null)
					{
						layoutID = "default";
					}
					else
					{
						layoutID = layoutInfo.ID;
					}

					successful = RetrieveSingleLayout(layoutInfo, currentPlacement, afterPlacement, ref pagesRetrieved, ref canceled);
					if (!successful)
					{
						// Cancel and stop statuses are kept, so the recorded reason for stopping
						// isn't replaced by a generic display error.
						if ((_documentInstance.Status != EnumProcessStatus.CANCEL_DURING_EXECUTION) && (_documentInstance.Status != EnumProcessStatus.CANCEL_DURING_DISPLAY) && (_documentInstance.Status != EnumProcessStatus.DISPLAY_STOPPED) && (_documentInstance.Status != EnumProcessStatus.DISPLAY_STOPPED_COMPLETED))
						{
							_documentInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
						}
						return false;
					}

					_outputRSLocation.DisplayedPages.Add(pagesRetrieved);
					
					// The next layout starts from the placement of the last block on the last
					// displayed page and is rendered after that sheet.
					if (i < listLayouts.Count)
					{
						//advance to next placement
						Page lastPage = _outputRSLocation.DisplayedPages.GetLastPage();
						Block lastBlock = lastPage.DisplayedBlocks.GetLastBlock();
						currentPlacement = lastBlock.DisplayPlacement;
						afterPlacement = true;
					}

					//check to see if the display has been cancelled
					_documentInstance.HasDisplayBeenCanceled();
					if (_documentInstance.HasBeenCanceled)
					{
						// Cancellation between layouts still reports success for the layouts
						// already rendered.
						return true;
					}
				}
				return true;
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_Excel.RetrieveMultiple", _documentInstance.Guid, "Failed to retrieve layout ID:  " + layoutID + ".  " + exc.Message);
				return false;
			}
		}

		/// <summary>
		/// Builds the execution settings, has Kernel.RetrieveResults execute the document, then
		/// renders the results into the active workbook starting at currPlacement. currPlacement
		/// has to be a PresentationExcel, or the cast throws into the catch.
		/// </summary>
		protected override bool RetrieveSingleLayout(LayoutInfo layoutInfo, PresentationInformation currPlacement, bool afterPlacement, ref Pages pagesRetrieved, ref bool canceled)
		{
			try
			{
				canceled = false;

				MozartAddIn.EVRELORWebServices.MWSObjectExecuteInfo exeInfo = null;

				MozartAddIn.EVRELORWebServices.MWSRSExecutionSettings execSetting = new MozartAddIn.EVRELORWebServices.MWSRSExecutionSettings();

				if (layoutInfo == null)
				{
					execSetting.SelectedLayout = null;
				}
				else
				{
					execSetting.SelectedLayout = layoutInfo.ID;
				}

				// The first two export options are always sent with value "1". A third one, for
				// graphs, is added only when chart display isn't as-defined: "1" for as-image and
				// "0" for any other mode. The array length follows; for example, it is 3 when
				// charts are shown as images.
				int exportSettingCount = 2;
				MozartAddIn.EVRELORWebServices.MWSRSExportSetting setting3 = null;

				MozartAddIn.EVRELORWebServices.MWSRSExportSetting setting1 = new MozartAddIn.EVRELORWebServices.MWSRSExportSetting();
				setting1.ESettingFlag = MozartAddIn.EVRELORWebServices.EnumMWSRSExportSetting.MWSRSAddOfficeCommentBlock;
				setting1.SettingValue = "1";

				MozartAddIn.EVRELORWebServices.MWSRSExportSetting setting2 = new MozartAddIn.EVRELORWebServices.MWSRSExportSetting();
				setting2.ESettingFlag = MozartAddIn.EVRELORWebServices.EnumMWSRSExportSetting.MWSRSEmbedImages;
				setting2.SettingValue = "1";

				//Pass RSChartDisplay on so it is honored
				if (this._displaySettings.RSChartDisplay != EnumRSChartDisplay.RSCHARTDISPLAY_ASDEFINED)
				{
					exportSettingCount = 3;
					setting3 = new MozartAddIn.EVRELORWebServices.MWSRSExportSetting();
					setting3.ESettingFlag = MozartAddIn.EVRELORWebServices.EnumMWSRSExportSetting.MWSRSEmbedGraphs;
					setting3.SettingValue = (this._displaySettings.RSChartDisplay == EnumRSChartDisplay.RSCHARTDISPLAY_ASIMAGE) ? "1" : "0";
				}

				execSetting.ExportOptions = new MozartAddIn.EVRELORWebServices.MWSRSExportSetting[exportSettingCount];
				execSetting.ExportOptions[0] = setting1;
				execSetting.ExportOptions[1] = setting2;
				if (setting3 != null)
				{
					execSetting.ExportOptions[2] = setting3;
				}

				// execute the Report and retrieves the results from Intelligence Server
				if (!Kernel.RetrieveResults(_documentInstance, execSetting, ref exeInfo))
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_Excel.RetrieveSingleLayout", _documentInstance.Guid, "Failed to retrieve the results.");
					return false;
				}

				PresentationExcel placement = (PresentationExcel) currPlacement;

				RenderRSDocumentToExcelGrid renderdocument = new RenderRSDocumentToExcelGrid();
				renderdocument.Workbook = this._excelInterface.ActiveWorkbook;
				renderdocument.InputRSInstance = _documentInstance;
				renderdocument.StartPosition = placement;
				// The tag concatenates the output location's last update time with its Guid text.
				renderdocument.Tag = _outputRSLocation.LastUpdateTime + _outputRSLocation.Guid.ToString();
				renderdocument.SingleLayoutInfo = layoutInfo;
				renderdocument.DisplaySettings = _displaySettings;

				// Without afterPlacement no AfterSheet is set, and rendering starts at the
				// placement itself.
				if (afterPlacement)
				{
					renderdocument.AfterSheet = ((PresentationExcel) currPlacement).DisplaySheetName;
				}

				if (renderdocument.Render() == false)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_Excel.RetrieveSingleLayout", _documentInstance.Guid, "Failed to render.");
					return false;
				}

				// Handed back through the ref parameter. RetrieveMultiple appends it to the output
				// location's displayed pages.
				pagesRetrieved = renderdocument.OutputRenderedPages;
				return true;
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_Excel.RetrieveSingleLayout", _documentInstance.Guid, "Failed to retrieve single layout:  " + e.Message);
				pagesRetrieved = null;
				return false;
			}
		}

		protected override int PageLimit()
		{
			return -1;
		}


		#endregion


		#endregion
	}
}
