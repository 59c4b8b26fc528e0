/*
 * Displays a report's execution results in Excel and records where they were placed. Callers set
 * the inputs through the write-only Input properties, call Retrieve, and then read
 * OutputReportLocation. Retrieve first obtains execution info. Non-CSV results go through the XML
 * grid renderer, either as one page or as a set of page-by pages via RetrieveMultiple and
 * RetrieveSelectedPages. CSV results go to the subclass's grid or pivot hooks. The report
 * instance's Status is shared with the dialogs and subclasses, so every branch updates it before
 * returning.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;
using BelraBex;
using MineVio;
using ADODB;
using OfficeAdapters.LogicClasses;

namespace OfficeAdapters.AdapterDisplay
{
	#region RetrievalReport
	/// <summary>
	/// Subclasses supply the rendering hooks and must assign _displayHelper before Retrieve, and
	/// _decidePagePlacement before pages are placed, because the constructor leaves both null.
	/// </summary>
	internal abstract class RetrievalReport : RetrievalManager
	{
		#region Attributes
		// Input
		protected ReportInstance _reportInstance;					// The relevant report instance
		protected PresentationInformation _startPosition;			// Starting position of display
		protected DisplaySettings _displaySettings;					// Display settings to control adapter behaviors
		protected PageSpecifications _inputPageSpecs;				// List of user's page by selections

		// Output
		protected ReportLocation _outputReportLocation;				// Output of the retrieval

		// Helpers
		protected RenderReportXMLToExcelGrid _grid;					// XMLX Grid renderer
		protected RenderCSVToExcelGrid _csvGrid;					// CSV Grid renderer
		protected RenderCSVADOToPivot _pivot;						// Pivot renderer
		protected DisplayEVRELORData _displayHelper;					// Report node displayer
		protected DecisionPagePlacement _decidePagePlacement;		// Page position selector
		#endregion

		/// <summary>
		/// All helpers start null; subclasses or callers assign the ones their display path needs.
		/// </summary>
		internal RetrievalReport()
		{
			_decidePagePlacement = null;
			_displayHelper = null;
			_grid = null;
			_csvGrid = null;
			_pivot = null;
		}

		#region Abstract methods
		/// <summary>
		/// Renders a CSV result as a grid; Retrieve calls it when the presentation is not one of
		/// the three pivot modes.
		/// </summary>
		protected abstract bool RenderCSVPage();
		/// <summary>
		/// Renders a CSV result as a pivot table and/or chart.
		/// </summary>
		protected abstract bool RenderPivot();
		/// <summary>
		/// Fills thePage by ref for one page at startPlacement; a null pageSpec means the result
		/// has no page-by, and callers read thePage.DisplayStatus only after a true return.
		/// </summary>
		protected abstract bool RetrieveSinglePage(PageSpecification pageSpec, PresentationInformation startPlacement, ref Page thePage, int totalPages, ref bool canceled);
		#endregion

		#region Method implementations
		/// <summary>
		/// Returns true only when a display path completed; any exception is logged and turns into
		/// false.
		/// </summary>
		internal override bool Retrieve()
		{
			bool hasPageByInfo = false;					// Does the result have page by info or not
			bool canceled = false;						// Is the user prompt dialog canceled or not
			MWSExecuteInfo execInfo = null;				// Execution result info
			ExecuteStatusDialog statusDialog = null;	// Status dialog

			try
			{
				// A display already canceled stops here before any server call.
				if (_reportInstance.HasDisplayBeenCanceled())
				{
					return false;
				}

				// Retrieve the default dss rows/columns if CSV is not set
				if (_reportInstance.InitialExecutionInfo == null ||
					_reportInstance.InitialExecutionInfo.ResultsInfo == null)
				{
					if ((_reportInstance.ResultFlags & EnumMWSResultFlags.MWSReturnAsCSV) != EnumMWSResultFlags.MWSReturnAsCSV)
					{
						MWSResultsWindow win = null;

						// With no stored results info and no CSV flag, a fresh default-size window
						// is fetched; _startTime is taken just before that fetch.
						win = WebServicesHelper.CreateMWSResultsWindow(1, 1, _defaultRetrievalRows, _defaultRetrievalColumns, false);
						_startTime = DateTime.Now;

						if (!Kernel.RetrieveResults(_reportInstance, win, ref execInfo))
						{
							Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport.Retrieve", _reportInstance.Guid,
								"Failed to retrieve default result");
							return false;
						}
					}
					else
					{
						// For CSV results the stored info is used as is, even when it or its
						// ResultsInfo is null.
						execInfo = _reportInstance.InitialExecutionInfo;
					}
				}
				else
				{
					execInfo = _reportInstance.InitialExecutionInfo;
				}

				bool displayAsMart = DisplayResultAsDataMart(_reportInstance, _displaySettings.PresentAs);
				// The data-mart test wins, so the cube test runs only when the result is not shown
				// as a mart.
				bool displayAsReportObject = !displayAsMart && DisplayResultAsCube(_reportInstance, _displaySettings.PresentAs);
				// Missing results info is fatal only for non-CSV results that are shown neither as
				// a mart nor as a cube.
				if ((execInfo == null || execInfo.ResultsInfo == null) && (_reportInstance.ResultFlags & EnumMWSResultFlags.MWSReturnAsCSV) != EnumMWSResultFlags.MWSReturnAsCSV && ! (displayAsMart || displayAsReportObject))
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport.Retrieve", _reportInstance.Guid,
						"Retrieve single page failed - execInfo.ResultsInfo is null");
					return false;
				}
				// Page-by info decides between the multi-page and single-page paths below.
				if (execInfo != null && execInfo.ResultsInfo != null && execInfo.ResultsInfo.PageByInfo != null)
				{
					hasPageByInfo = true;
				}

				_displayHelper.RefreshDisplay = false;

				// Create output report location based on settings
				_outputReportLocation = new ReportLocation();
				_outputReportLocation.ReportInstance = _reportInstance;
				_outputReportLocation.DisplaySettings = _displaySettings;

				statusDialog = _reportInstance.ExecuteStatusDialog;
				// The update time is stored as a string in the current culture's format.
				_outputReportLocation.LastUpdateTime = DateTime.Now.ToString();

				// if the report is not a CSV format report
				if ((_reportInstance.ResultFlags & MozartAddIn.EVRELORWebServices.EnumMWSResultFlags.MWSReturnAsCSV) != EnumMWSResultFlags.MWSReturnAsCSV)
				{
					// Excel version 9 is refused before any grid is built.
					bool isOffice2000 = (Utils.OfficeAppVersion == 9);
					// STOP SUPPORT OFFICE 2000 - No CSV and No outline mode

					if (isOffice2000)
					{
						// Office 2000 (Excel 9) is no longer supported as of version 10
						Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport.Retrieve", _reportInstance.Guid, "Excel 2000 is no longer supported");
						return false;
					}

					// The grid is created and linked to the output location before page retrieval,
					// so the retrieval methods can render into it.
					_grid = new RenderReportXMLToExcelGrid(_reportInstance, _displaySettings);
					_grid.ReportLoc = _outputReportLocation;
					_outputReportLocation.HasPageBy = hasPageByInfo;
					if (hasPageByInfo)
					{
						if (!this.RetrieveMultiple())
						{
							// Cancel and stop statuses set during retrieval are kept; any other
							// failure becomes ERROR_DURING_DISPLAY.
							if (_reportInstance.Status != EnumProcessStatus.CANCEL_DURING_EXECUTION &&
								_reportInstance.Status != EnumProcessStatus.CANCEL_DURING_DISPLAY &&
								_reportInstance.Status != EnumProcessStatus.DISPLAY_STOPPED)
							{
								_reportInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
							}
							return false;
						}
					}
					else
					{
						Page page = null;
						if (statusDialog != null)
						{
							// Progress is initialised for a total of one page.
							statusDialog.BeginInvoke(statusDialog.InitFetchAndPageDelegate, 0, 0, 1, 1, _reportInstance.ReportName);
						}
						bool done = this.RetrieveSinglePage(null, _startPosition, ref page, 1, ref canceled);
						if (!done)
						{
							// Unlike the multi-page branch, DISPLAY_STOPPED_COMPLETED is also kept
							// here.
							if (_reportInstance.Status != EnumProcessStatus.CANCEL_DURING_EXECUTION &&
								_reportInstance.Status != EnumProcessStatus.CANCEL_DURING_DISPLAY &&
								_reportInstance.Status != EnumProcessStatus.DISPLAY_STOPPED &&
								_reportInstance.Status != EnumProcessStatus.DISPLAY_STOPPED_COMPLETED)
							{
								_reportInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
							}
							return false;
						}

						// A page that was not fully displayed is persisted only if the user
						// answers Yes; otherwise PersistStatus is left as the page had it.
						if (done && (page.DisplayStatus != EnumDisplayStatus.DISPLAY_STATUS_FULL))
						{
							page.PersistStatus = (Utils.DisplayEVRELOROfficeQuestion(statusDialog, 
								Utils.GetEVRELOROfficeString("MOZ_QUESTION_PARTIAL_DISPLAY_PERSISTENCE", _outputReportLocation.ReportInstance.ReportName), 
								MessageBoxButtons.YesNo, MessageBoxIcon.Question, DialogResult.Yes, Kernel.ConfigOptions.MessagePersistPartialReport) == DialogResult.Yes);
						}

						_outputReportLocation.DisplayedPages.Add(page, false);
					}
				}
				else
				{
					// CSV or ADO_CSV returned
					_outputReportLocation.HasPrompts = true;
					// The three pivot presentations go to RenderPivot; every other presentation
					// renders a CSV grid.
					if (_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_PIVOTCHART &&
						_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_PIVOTTABLE &&
						_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
					{
						// Grid display
						if (!this.RenderCSVPage())
						{
							_reportInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
							return false;
						}
					}
					else
					{
						// Pivot display
						if (!this.RenderPivot())
						{
							_reportInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
							return false;
						}
					}
				}

				// Set final status to be DISPLAYING
				if (_reportInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
				{
					_reportInstance.Status = EnumProcessStatus.DISPLAYING;
				}
				else if (_reportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED)
				{
					_reportInstance.Status = EnumProcessStatus.DISPLAY_STOPPED_COMPLETED;
				}

				_outputReportLocation.HasData = true;

				return true;
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport.Retrieve", _reportInstance.Guid,
					"Failure during retrieval: " + exc.Message);
				return false;
			}
		}
		
		/// <summary>
		/// Page specs are chosen in this order: specs supplied by the caller, then the configured
		/// selection mode (list dialog, all pages, or the default page).
		/// </summary>
		protected virtual bool RetrieveMultiple()
		{
			PageSpecifications pageSpecs = null;

			try
			{
				// The dialog is built even when it is not shown, because the all-pages and
				// default-page specs also come from it.
				PageSelectDialog pageSelector = new PageSelectDialog(_reportInstance, this.PageLimit());

				if (_inputPageSpecs != null)
				{
					pageSpecs = _inputPageSpecs;
				}
				else if (Kernel.ConfigOptions.PageSelection == EnumPageBy.PAGE_SELECTION_LIST)
				{
					pageSelector.Display();

					if (pageSelector.DialogResult == System.Windows.Forms.DialogResult.Cancel)
					{
						_reportInstance.Status = EnumProcessStatus.CANCEL_DURING_DISPLAY;
						return false;
					}

					pageSpecs = pageSelector.PageSpecs;
				}
				else if (Kernel.ConfigOptions.PageSelection == EnumPageBy.PAGE_SELECTION_ALL)
				{
					pageSpecs = pageSelector.GetAllPageSpecs();
				}
				else if (Kernel.ConfigOptions.PageSelection == EnumPageBy.PAGE_SELECTION_DEFAULT)
				{
					pageSpecs = pageSelector.GetDefaultPageSpec();
				}

				// Null specs occur on a dialog without specs or a selection mode matching none of
				// the three, and both return false.
				if (pageSpecs != null)
				{
					// A failure inside page retrieval is passed on to the caller.
					if (!RetrieveSelectedPages(pageSpecs))
					{
						return false;
					}
				}
				else
				{
					// Prompting was canceled
					return false;
				}
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport.RetrieveMultiple", _reportInstance.Guid,
					"Failed to retrieve multiple pages: " + e.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Places each page in turn, starting at _startPosition and asking _decidePagePlacement for
		/// each later position; returns false on empty input, a failed page or a failed placement.
		/// </summary>
		protected virtual bool RetrieveSelectedPages(PageSpecifications pageSpecifications)
		{
			PageSpecification pageSpec = null;
			Page thePage = null;
			bool done = false;
			bool retval = true;
			bool canceled = false;
			IEnumerator enumer = null;

			try
			{
				if (pageSpecifications == null)
				{
					return false;
				}
				if (_decidePagePlacement == null)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport.RetrieveSelectedPages", _reportInstance.Guid,
						"DecidePagePlacement logic class is undefined in place");
					return false;
				}
				
				enumer = pageSpecifications.GetEnumerator();
				// An empty spec collection counts as failure, not as nothing to do.
				if (enumer == null || pageSpecifications.Count == 0)
				{
					return false;
				}

				int pageIndex = 1;
				// Progress totals are reset only when the status dialog is not refreshing.
				if (_reportInstance.ExecuteStatusDialog != null && ! _reportInstance.ExecuteStatusDialog.Refreshing)
				{
					_reportInstance.ExecuteStatusDialog.BeginInvoke(_reportInstance.ExecuteStatusDialog.InitFetchAndPageDelegate, 0, 0, 1, pageSpecifications.Count, _reportInstance.ReportName);
				}

				PresentationInformation placement = _startPosition;

				bool hasNext = enumer.MoveNext();
				if (hasNext)
				{
					pageSpec = (PageSpecification) enumer.Current;
				}


				// Runs once, for the first spec and the starting placement, before the loop.
				if (placement != null)
					AdjustInitialWorksheetName(placement, pageSpec);

				// The loop also ends when a placement decision yields a null placement.
				while (hasNext && placement != null)
				{
					if (_reportInstance.Status == EnumProcessStatus.CANCEL_DURING_DISPLAY)
					{
						break;
					}
			
					if (_reportInstance.ExecuteStatusDialog != null)
					{
						// Page numbers reported to the dialog run 1, 2, 3 … in enumeration order.
						_reportInstance.ExecuteStatusDialog.BeginInvoke(_reportInstance.ExecuteStatusDialog.UpdatePageProgressDelegate, pageIndex++);
					}

					done = RetrieveSinglePage(pageSpec, placement, ref thePage, pageSpecifications.Count, ref canceled);

					// A successful but partial page asks the user whether to persist it; a full
					// page persists as true, and a failed page gets false just before the loop
					// breaks.
					if (done && (thePage.DisplayStatus != EnumDisplayStatus.DISPLAY_STATUS_FULL))
					{
						thePage.PersistStatus = (Utils.DisplayEVRELOROfficeQuestion(_reportInstance.ExecuteStatusDialog,
							Utils.GetEVRELOROfficeString("MOZ_QUESTION_PARTIAL_DISPLAY_PERSISTENCE", _outputReportLocation.ReportInstance.ReportName),
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, DialogResult.Yes, Kernel.ConfigOptions.MessagePersistPartialReport) == DialogResult.Yes);
					}
					else
					{
						thePage.PersistStatus = done;
					}

					if ( ! done)
					{
						// Retrieve single page failed
						_outputReportLocation.ReportInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
						retval = false;
						break;
					}
					
					_outputReportLocation.DisplayedPages.Add(thePage, false);

					// A stop keeps the page just added but fetches no further pages.
					if (_outputReportLocation.ReportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED)
					{
						break;
					}

					// Move to the next page specification
					hasNext = enumer.MoveNext();
					if (hasNext)
					{
						pageSpec = (PageSpecification)enumer.Current;
						// A new placement is decided only when the previous page persisted;
						// otherwise the next page reuses the same placement.
						if (thePage.PersistStatus)
						{
							_decidePagePlacement.InputReportingElement = _outputReportLocation;
							_decidePagePlacement.InputDisplaySettings = _displaySettings;
							_decidePagePlacement.PageSpec = pageSpec;

							// This is the logic class which contains the decision making how to place a page
							if (!_decidePagePlacement.Decide())
							{
								Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport.RetrieveSelectedPages", _reportInstance.Guid,
									"DecidePagePlacement failed");
								retval = false;
								break;
							}
							placement = _decidePagePlacement.OutputPlacement;
						}
					}
				}
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport.RetrieveSelectedPages", _reportInstance.Guid,
					e.Message);
				retval = false;
			}

			return retval;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The Input properties are write-only and are read by Retrieve and the page methods, so
		/// all of them must be set before Retrieve.
		/// </summary>
		internal ReportInstance InputReportInstance
		{
			set { _reportInstance = value; }
		}

		internal PresentationInformation InputStartPosition
		{
			set { _startPosition = value; }
		}

		internal DisplaySettings InputDisplaySettings
		{
			set { _displaySettings = value; }
		}

		internal PageSpecifications InputPageSpecs 
		{
			set { _inputPageSpecs = value; }
		}

		/// <summary>
		/// Null until Retrieve passes its early checks; on later failures it may hold a partly
		/// filled location.
		/// </summary>
		internal ReportLocation OutputReportLocation
		{
			get { return _outputReportLocation; }
		}
		#endregion
		
	}
	#endregion
}
