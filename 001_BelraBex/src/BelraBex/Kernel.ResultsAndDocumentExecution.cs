/*
 * Submits HTML documents for execution and fetches results for reports, RS documents and HTML
 * documents from the web services. It also turns returned attachments into a string or temp files.
 * The four methods that call the service share one pattern. Each sets the service timeout and
 * builds connection info from the project. Each then loops a single call: an access-denied error
 * prompts for credentials, a send/receive failure is retried up to three more times, and a SOAP
 * fault that ReconnectSession can recover from rebuilds the connection info and tries again. Image
 * attachments go to the temp folder through SetImageAttachment, which records in the shared
 * _imageAttachmentMap which file was written for each named attachment, so
 * RetrieveFileForAttachment and later calls can reuse that file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Threading;
using System.Net;
using System.Security.Permissions;
using System.Resources;

using MozartAddIn.EVRELORWebServices;

using MineVio;

using XmlProcessing;

namespace BelraBex
{
	/// <summary>
	/// This class contains the set of methods will will be called directly
	/// by GUI objects, button events etc
	/// </summary>
	internal partial class Kernel
	{
		#region Kernel Methods

		#region Application Methods
		

		#region Result Retieval Methods

		/// <summary>
		/// Fetches a result window for an executed report, fills reportInstance through
		/// PopulateReportInstance and returns true only when the returned ExecuteStatus is
		/// MWSResult. Every error path returns false, including exceptions caught at the end.
		/// executeInfo is written back through the ref parameter as soon as the service answers, so
		/// the caller may hold a response even when false is returned.
		/// </summary>
		internal static bool RetrieveResults(ReportInstance reportInstance, MWSResultsWindow windowSize, ref MWSExecuteInfo executeInfo)
		{
			// The status dialog is the owner of any credentials prompt shown below, so the prompt
			// opens over it.
			Form statusForm = reportInstance.ExecuteStatusDialog;
			EventMarker retrieveDocTime 
				= new EventMarker();

			// The timer starts before the try and is stopped in the finally, so the
			// end-of-retrieval entry is written for every exit from the try, including the early
			// returns inside the retry loop.
			retrieveDocTime.StartNow();

			// A null window is logged with 0 for start row, start column, max rows and max
			// columns.
			if (windowSize != null)
			{
				Logger.WriteLogEntry(EnumLogCategory.EXECUTION, 
					EnumLogSubCategory.PROFILE, 
					"BelraBex.Kernel.RetrieveResults",
					reportInstance.Guid, 
					String.Format("Start retrieval of {0} results for report '{1}' [start row: {2}, start column: {3}, max rows: {4}, max columns: {5}]", 
					GetExecutionTypeString(reportInstance.DataRepresentation), 
					reportInstance.ReportName, 
					windowSize.StartRow, 
					windowSize.StartCol, 
					windowSize.MaxRows, 
					windowSize.MaxCols));

				// Page-by element IDs are joined with ", " for the log, so IDs A, B and C appear
				// as "page [A, B, C]". An empty or null spec array adds no entry.
				if (windowSize.PageBySpecs != null && windowSize.PageBySpecs.Length > 0)
				{
					string elemIdList = string.Empty;

					for (int i=0; i<windowSize.PageBySpecs.Length; i++)
					{
						if (i > 0)
						{
							elemIdList += ", ";
						}
						
						elemIdList += windowSize.PageBySpecs[i].ElemID;
					}
										
					Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
						EnumLogSubCategory.PROFILE,
						"BelraBex.Kernel.RetrieveResults",
						reportInstance.Guid,
						"Retrieving " + GetExecutionTypeString(reportInstance.DataRepresentation) + 
						" results for report '" + reportInstance.ReportName + 
						"', page [" + elemIdList + 
						"]");
				}				 
			}
			else
			{
				Logger.WriteLogEntry(EnumLogCategory.EXECUTION, 
					EnumLogSubCategory.PROFILE, 
					"BelraBex.Kernel.RetrieveResults",
					reportInstance.Guid, 
					String.Format("Start retrieval of {0} results for report '{1}' [start row: {2}, start column: {3}, max rows: {4}, max columns: {5}]", 
					GetExecutionTypeString(reportInstance.DataRepresentation), 
					reportInstance.ReportName, 
					0, 
					0, 
					0, 
					0));
			}
		
			// Set before the try, so a failure from ExecuteTimeout is not caught by this method's
			// handlers.
			reportInstance.WebServices.Timeout = ExecuteTimeout();

			try
			{
				MWSConnectInfo connectInfo 
					= WebServicesHelper.CreateMWSConnectionObject(reportInstance.Project);

				// Created on the first access-denied error and reused on later ones with only its
				// password cleared, so the login entered before stays filled in.
				CredentialsDialog getCredentialForm = null;
                
                bool bRetry = true;
                // Counts send/receive retries. Failures seen with the counter at 0, 1 and 2 are
                // retried; the next such failure is logged and ends the call, so at most four
                // attempts are spent on these errors.
                int iRetriesAllowed = 0;

                // Repeats one service call until it succeeds or an error branch returns.
                // Credential prompts and session reconnects have no counter of their own, so only
                // the user cancelling or ReconnectSession returning false ends those cycles.
                while (bRetry)
                {
                    try
                    {
                        // For custom flash presentation, with visualization XML requested, the
                        // selected visualization is checked before any request. On failure the
                        // status becomes ERROR_DURING_DISPLAY and the method returns false, and
                        // the finally still logs the end entry.
                        if (reportInstance.PresentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH ||
					reportInstance.PresentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)
                        {
                            // A bit test: true when the MWSVisualizationXML bit is set in
                            // ResultFlags, whatever other bits are set.
                            if ((int)(reportInstance.ResultFlags & EnumMWSResultFlags.MWSVisualizationXML) == (int)EnumMWSResultFlags.MWSVisualizationXML)
                            {
                                if (!IsValidVisualization(reportInstance.SelectedVisualization, reportInstance.Project, true))
                                {
                                    reportInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;

                                    Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
                                        EnumLogSubCategory.ERROR,
                                        "BelraBex.Kernel.RetrieveResults",
                                        reportInstance.Guid,
                                        Utils.GetEVRELOROfficeString("MOZ_SELECTED_VISUALIZATION_ERROR",
                                        reportInstance.SelectedVisualization,
                                        reportInstance.Name,
                                        "50"));

                                    return false;
                                }
                            }
                        }

                        // A non-empty message name is sent as the history list message name.
                        // Export settings are created on the instance when missing, so they
                        // persist beyond this call.
                        if (reportInstance.MessageName != null && reportInstance.MessageName.Length > 0)
                        {
                            if (reportInstance.ExportSettings == null) 
                            {
				reportInstance.ExportSettings = new MWSExecutionSettings(); 
                            }

                            reportInstance.ExportSettings.HistoryListMessageName = reportInstance.MessageName;
                        }
					
                        // When report details are shown and include export header and footer, that
                        // flag is ORed into the instance's ResultFlags. Repeating the OR on a
                        // retry leaves the flags unchanged.
                        if (_configOptions.ReportDetailsDisplay) 
                        {
                            ReportDetailsList reportDetailsList = new ReportDetailsList(_configOptions.ReportDetails, 
                                _configOptions.ReportDetailsInclude);
                            if (reportDetailsList.ExportHeaderFooterSelected()) 
                            {
                                reportInstance.ResultFlags = reportInstance.ResultFlags | EnumMWSResultFlags.MWSReportHeaderFooter;
                            }
                        }

                        // windowSize is passed as given and may be null. The template node is
                        // always null here.
                        executeInfo = reportInstance.WebServices.GetReportResults(connectInfo,
                            null,
                            reportInstance.ReportID,
                            reportInstance.MessageID,
                            reportInstance.ExecutionFlags,                                      
                            windowSize,
                            null, /// TemplateNode
                            reportInstance.ResultFlags,
                            reportInstance.ExportSettings);

                        // Reached only when the call returns without an exception, which ends the
                        // loop.
                        bRetry = false;
                    }
                    catch (WebException wex)
                    {
                        // On access denied the user is prompted. OK loops back for another
                        // attempt; any other dialog result returns false.
                        if (Utils.IsAccessDeniedError(wex))
                        {
                            if (getCredentialForm == null)
                            {
                                getCredentialForm = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            }
                            else
                            {
                                getCredentialForm.Password = string.Empty;
                            }

                            if (getCredentialForm.ShowDialog(statusForm) != DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        else if (Utils.IsSendOrReceiveError(wex) && iRetriesAllowed < 3)
                        {
                            // A send/receive failure within the retry budget just loops again with
                            // the same connection info.
                            iRetriesAllowed += 1;
                        }
                        else
                        {
                            // Any other web error, or a send/receive failure after three retries,
                            // is logged and ends the call with false.
                            Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
                                 EnumLogSubCategory.ERROR,
                                 "BelraBex.Kernel.RetrieveResults",
                                 reportInstance.Guid,
                                 "Failed to retrieve results for report '" + reportInstance.ReportName + "': " + wex.Message);

                            return false;
                        }
                    }
                    catch (SoapException se)
                    {
                        // When ReconnectSession succeeds, the connection info is rebuilt from the
                        // project before the loop repeats the request. Otherwise the SOAP message
                        // is logged and false is returned.
                        if (ReconnectSession(se, reportInstance.Project, false))
                        {
                            connectInfo = WebServicesHelper.CreateMWSConnectionObject(reportInstance.Project);

                            Logger.WriteLogEntry(EnumLogCategory.SESSION,
                                EnumLogSubCategory.SECURITY,
                                "BelraBex.Kernel.RetrieveResults",
                                reportInstance.Guid,
                                "Inactive session was reconnected for project '" + reportInstance.Project.ProjectName + "'");
                        }
                        else
                        {
                            Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
                                EnumLogSubCategory.ERROR,
                                "BelraBex.Kernel.RetrieveResults",
                                reportInstance.Guid,
                                "Failed to retrieve results for report '" + reportInstance.ReportName + "': " + 
                                Utils.GetSOAPErrorMessage(se));

                            return false;
                        }
                    }
                }

                // The instance is populated only when a response object came back. If population
                // leaves ERROR_DURING_EXECUTION, false is returned before any file is written.
                if (executeInfo != null)
                {
                    PopulateReportInstance(executeInfo, reportInstance, 0, windowSize);

                    if (reportInstance.Status == EnumProcessStatus.ERROR_DURING_EXECUTION)
                    {
                        return false;
                    }
				
                }

                // Only CSV results qualify for the layout dump, and only when SaveReportXML is on.
                if (ConfigOptions.SaveReportXML &&  // save file for Accessibility 
                    reportInstance.DataRepresentation != EnumMOIExecutionType.MOIXml && // not needed for XML
                    reportInstance.DataRepresentation == EnumMOIExecutionType.MOICsv) // used only for CSV
                {
                    // The out file name is not used. The boolean from DetermineResultFileName,
                    // together with a non-empty layout, only decides whether WriteXMLResult runs.
                    string ignoreFileName = string.Empty;
					
                    /// write the layout
                    if (Utils.DetermineResultFileName(reportInstance.ReportName, Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_RESULT_SUFFIX"), ".csv", out ignoreFileName) && 
                        reportInstance.ReportLayout != null && 
                        reportInstance.ReportLayout.Length > 0)
                    {
                        Utils.WriteXMLResult(reportInstance.ReportLayout, reportInstance.ReportName, Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_CSV_LAYOUT_SUFFIX"));
                    }				
                }

                // The graph image is saved only when graph bytes were requested in ResultFlags,
                // the response carried attachments and SaveReportXML is on.
                if ((reportInstance.ResultFlags & EnumMWSResultFlags.MWSReturnGraphBytes) == EnumMWSResultFlags.MWSReturnGraphBytes &&
                    executeInfo.AttachInfo != null && ConfigOptions.SaveReportXML)
                {
                    Utils.WriteImageResult(reportInstance.ResultImageAttachment, reportInstance.ReportName,reportInstance.ChartImageType);
                }

                // Writes image and error-image attachments to temp files. A false result only adds
                // a profile log entry and does not change the return value.
                if (!StoreImageAttachments(executeInfo, reportInstance))
                {
                    Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
                        EnumLogSubCategory.PROFILE,
                        "BelraBex.Kernel.RetrieveResults",
                        reportInstance.Guid,
                        "Failed to load image attachements for report '" + reportInstance.Name + "'");
                }

                // True only for a final result. Any other run status returns false, even though
                // the instance has already been populated.
                return executeInfo.ExecuteStatus == EnumMWSRunStatusType.MWSResult;		
            }
            catch (System.Exception e)
            {
                // Any exception from building connection info, the request, population or the file
                // writes is logged here, and control falls through to return false.
                Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
                    EnumLogSubCategory.ERROR,
                    "BelraBex.Kernel.RetrieveResults",
                    reportInstance.Guid,
                    "System Error - Failed to get report results: " + e.Message);
            }
            finally
            {
                // Runs after every return inside the try, so the elapsed time covers validation,
                // retries and file writes.
                retrieveDocTime.StopNow();

                Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
                    EnumLogSubCategory.PROFILE,
                    "BelraBex.Kernel.RetrieveResults",
                    reportInstance.Guid,
                    "End retrieval of " + GetExecutionTypeString(reportInstance.DataRepresentation) + " results for report '" + reportInstance.ReportName +
                    "' [elapsed time: " + retrieveDocTime.ToString() + "]");
            }

            return false;
		}

		/// <summary>
		/// This method allows the user to retrieve results for RS HTML Documents.
		/// </summary>
		/// <param name="rsInstance"></param>
		/// <param name="eSettings"></param>
		/// <param name="executeInfo"></param>
		/// <returns></returns>
		internal static bool RetrieveResults(RSDocumentInstance rsInstance, MWSRSExecutionSettings eSettings, ref MWSObjectExecuteInfo executeInfo)
		{
			// Polls the service until the RS document reports a non-zero ExecuteStatus or the
			// instance is canceled. It then fills rsInstance through PopulateRSDocumentInstance
			// and returns true only when the last status is MWSResult. Error handling matches the
			// report overload.
			Form statusForm = rsInstance.ExecuteStatusDialog;
			DateTime executeStart = System.DateTime.Now;
			EventMarker retrieveDocTime = new EventMarker();

			Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
				EnumLogSubCategory.PROFILE,
				"BelraBex.Kernel.RetreiveResults",
				rsInstance.Guid,
				"Start retrieval of document '" + rsInstance.DocumentName + "'");

			// The timeout applies to each individual poll request, not to the whole polling loop.
			rsInstance.WebServices.Timeout = ExecuteTimeout();

            try
            {
                MWSConnectInfo connectInfo = WebServicesHelper.CreateMWSConnectionObject(rsInstance.Project);

                CredentialsDialog getCredentialForm = null;
                bool bRetry = true;
                int iRetriesAllowed = 0;

                // Cancellation is checked once before the first request and again around each
                // sleep. The loop reads HasBeenCanceled to decide whether to stop.
                rsInstance.HasExecutionBeenCanceled();

                while (bRetry)
                {
                    try
                    {
                        // A new settings object created here stays local to this call, because
                        // eSettings is not passed by ref. The caller's reference is not replaced.
                        if (rsInstance.MessageName != null && rsInstance.MessageName.Length > 0)
                        {
                            if (eSettings == null)
                            {
                                eSettings = new MWSRSExecutionSettings();
                            }

                            eSettings.HistoryListMessageName = rsInstance.MessageName;
                        }

                        // Sends at least one request and repeats while not canceled and
                        // ExecuteStatus is 0. The sleep comes before the loop test, so it also
                        // follows the last request. With a 500 ms timer and a result on the third
                        // request, 1500 ms are spent sleeping.
                        do
                        {
                            // Recomputed on each pass from UseOOXML, so a change to that setting
                            // takes effect on the next poll.
                            EnumMWSRSResultFlags resultFlags = WebServicesHelper.GetResultFlagForRSDocumentHT(rsInstance.UseOOXML);

                            executeInfo = rsInstance.WebServices.GetRSDocumentResults(connectInfo,
                                null, /// use cached server connection
                                rsInstance.DocumentID,
                                rsInstance.MessageID,
                                rsInstance.ExecutionFlags,
                                resultFlags,
                                eSettings);

                            // No sleep once canceled. The second check after the sleep lets a
                            // cancel made during the wait stop the loop without another request.
                            if (!rsInstance.HasBeenCanceled)
                            {
                                rsInstance.HasExecutionBeenCanceled();

                                Thread.Sleep(ConfigOptions.WebServicesResultPollingTimer);

                                rsInstance.HasExecutionBeenCanceled();
                            }

                        } while (!rsInstance.HasBeenCanceled && executeInfo.ExecuteStatus == 0);
                       

                        // Reached when polling ends normally, either with a non-zero status or
                        // after a cancel.
                        bRetry = false;
                    }
                    catch (WebException wex)
                    {
                        // A web error inside polling restarts the whole do-while, so polling
                        // resumes from a new request after a credential prompt or retry.
                        if (Utils.IsAccessDeniedError(wex))
                        {
                            if (getCredentialForm == null)
                            {
                                getCredentialForm = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            }
                            else
                            {
                                getCredentialForm.Password = string.Empty;
                            }

                            if (getCredentialForm.ShowDialog(statusForm) != DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        else if (Utils.IsSendOrReceiveError(wex) && iRetriesAllowed < 3)
                        {
                            iRetriesAllowed += 1;
                        }
                        else
                        {
                            Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
                                EnumLogSubCategory.ERROR,
                                "BelraBex.Kernel.RetrieveResults",
                                rsInstance.Guid,
                                "Failed to retrieve results for document '" + rsInstance.DocumentName + "': " + wex.Message);

                            return false;
                        }
                    }
                    catch (SoapException se)
                    {
                        // On a successful reconnect the connection info is rebuilt and polling
                        // restarts. Otherwise the SOAP message is logged and false is returned.
                        if (ReconnectSession(se, rsInstance.Project, false))
                        {
                            connectInfo = WebServicesHelper.CreateMWSConnectionObject(rsInstance.Project);

                            Logger.WriteLogEntry(EnumLogCategory.SESSION,
                                EnumLogSubCategory.SECURITY,
                                "BelraBex.Kernel.RetrieveResults",
                                rsInstance.Guid,
                                "Inactive session was reconnected for project '" + rsInstance.Project.ProjectName + "'");
                        }
                        else
                        {
                            Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
                                EnumLogSubCategory.ERROR,
                                "BelraBex.Kernel.RetrieveResults",
                                rsInstance.Guid,
                                "Failed to retrieve results for document '" + rsInstance.DocumentName + "': " + Utils.GetSOAPErrorMessage(se));

                            return false;
                        }
                    }
                }

                // After a cancel, executeInfo holds the last polled response, which is still used
                // to populate the instance and is compared against MWSResult.
                if (executeInfo != null)
                {
                    PopulateRSDocumentInstance(executeInfo, rsInstance);
                }

                // A non-final status, such as 0 left by a cancel, returns false.
                return executeInfo.ExecuteStatus == EnumMWSRunStatusType.MWSResult;
            }
            catch (System.Exception e)
            {
                Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
                    EnumLogSubCategory.ERROR,
                    "BelraBex.Kernel.RetrieveResults",
                    rsInstance.Guid,
                    "System Error - Failed to get document results: " + e.Message);
            }
            finally
            {
                retrieveDocTime.StopNow();

                Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
                    EnumLogSubCategory.PROFILE,
                    "BelraBex.Kernel.RetrieveResults",
                    rsInstance.Guid,
                    "End retrieval of document '" + rsInstance.Name + "' [elapsed time: " + retrieveDocTime.ToString() + "]");
            }

			return false;
		}
		#endregion

		#region Document Execution Methods
		/// <summary> 
		/// This function executes a document and passing in an answer if necessary.
		/// </summary>
		/// <param name="documentInstance">The document instance for which to execute</param>
		/// <param name="answerPrompt">The answer to prompts if document has them</param>
		/// <returns>Returns the status of the executon, ideally either RUNNING or RESULT</returns>
		internal static EnumProcessStatus ExecuteDocument(DocumentInstance documentInstance, string answerPrompt)
		{
			// Submits the document once its project is connected and returns
			// documentInstance.Status, as left by PopulateDocumentInstance or set by an error
			// branch. A declined credential prompt gives CONNECTION_ERROR; other submit failures
			// give ERROR_SUBMITTING_TO_MWS.
			MWSObjectExecuteInfo executeInfo = null;

			// Elapsed time here is a DateTime difference. It is logged with TimeSpan formatting,
			// for example 00:00:02.5000000.
			DateTime executeStart = DateTime.Now;
					
			#region start execution
			Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
				EnumLogSubCategory.PROFILE,
				"BelraBex.Kernel.ExecuteDocument",
				documentInstance.Guid,
				"Start execution of HTML document " + documentInstance.Name);

			Form statusForm = documentInstance.ExecuteStatusDialog;
			
			// A disconnected project shows an error, sets CONNECTION_ERROR and returns before the
			// timeout is set. No end-of-execution entry is written for this path.
			if (!documentInstance.Project.IsConnected)
			{
                Utils.DisplayEVRELOROfficeError(statusForm,
                    Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"), 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

				documentInstance.Status = EnumProcessStatus.CONNECTION_ERROR;

				return EnumProcessStatus.CONNECTION_ERROR;
			}

			documentInstance.WebServices.Timeout = ExecuteTimeout();

			try
			{
				MWSConnectInfo connectInfo 
					= WebServicesHelper.CreateMWSConnectionObject(documentInstance.Project);

				CredentialsDialog getCredentialForm = null;
				
				bool bRetry = true;
				int iRetriesAllowed = 0;

				while (bRetry)
				{
					try
					{
						// Synchronous runs pass no window. Asynchronous runs ask for a 1 by 1
						// window at row 0, column 0, with totals requested for client paging.
						MWSResultsWindow windowSize = null; 
						
						if (documentInstance.RunAsync)
						{
							windowSize 
								= WebServicesHelper.CreateMWSResultsWindow(0,    // start row
								0,								 // start column
								1,								 // max rows
								1,                               // max columns
								true);                           // total requested for client paging
						}

						// The prompt answer goes with the submission. Export settings are always
						// null here, unlike GetDocumentResults.
						executeInfo = documentInstance.WebServices.ExecuteDocument(connectInfo,
							documentInstance.Name,
							documentInstance.ObjectID,
							answerPrompt,
							documentInstance.ExecutionFlags,     // execute flags
							windowSize,                          // window size
							documentInstance.ResultFlags,        // result flags
							null);                               // export settings

						bRetry = false;
					}
					catch (WebException wex)
					{
						if (Utils.IsAccessDeniedError(wex))
						{
							if (getCredentialForm == null)
							{
								getCredentialForm = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
							}
							else
							{
								getCredentialForm.Password = string.Empty;
							}

							if (getCredentialForm.ShowDialog(statusForm) != DialogResult.OK)
							{
								// A declined prompt is a connection error here, whereas other web
								// errors below are submission errors.
								documentInstance.Status = EnumProcessStatus.CONNECTION_ERROR;

								return documentInstance.Status;
							}
						}
						else if (Utils.IsSendOrReceiveError(wex) && iRetriesAllowed < 3)
						{
							iRetriesAllowed += 1;
						}
						else
						{
							Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
								EnumLogSubCategory.ERROR,
								"BelraBex.Kernel.ExecuteDocument",
								documentInstance.Guid,
								"Failed to submit HTML document '" + documentInstance.Name + "' for execution: " + wex.Message);

							documentInstance.Status = EnumProcessStatus.ERROR_SUBMITTING_TO_MWS;

							return documentInstance.Status;
						}
					}
					catch (SoapException se)
					{
						// ReconnectSession gets true here, while the three retrieval methods pass
						// false.
						if (ReconnectSession(se, documentInstance.Project, true))
						{
							connectInfo = WebServicesHelper.CreateMWSConnectionObject(documentInstance.Project);

							Logger.WriteLogEntry(EnumLogCategory.SESSION,
								EnumLogSubCategory.SECURITY,
								"BelraBex.Kernel.ExecuteDocument",
								documentInstance.Guid,
								"Inactive session was reconnected for project '" + documentInstance.Project.ProjectName + "'");
						}
						else
						{
							Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
								EnumLogSubCategory.ERROR,
								"BelraBex.Kernel.ExecuteDocument",
								documentInstance.Guid,
								"Failed to submit HTML document '" + documentInstance.Name + "' for execution: " +
								Utils.GetSOAPErrorMessage(se));

							documentInstance.Status = EnumProcessStatus.ERROR_SUBMITTING_TO_MWS;

							return documentInstance.Status;
						}
					}
				}

				// Reached only after a successful call, since every failure branch in the loop
				// returns.
				PopulateDocumentInstance(executeInfo, documentInstance);

			}
			catch (System.Exception e)
			{
				// Exceptions outside the handled web and SOAP cases, including from
				// PopulateDocumentInstance, are reported as submission errors.
				documentInstance.Status = EnumProcessStatus.ERROR_SUBMITTING_TO_MWS;

				Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
					EnumLogSubCategory.ERROR,
					"BelraBex.Kernel.ExecuteDocument",
					documentInstance.Guid,
					"Failed to submit HTML document '" + documentInstance.Name + "' for execution: " + e.Message);
			}
			finally
			{
				// The finally also runs for the returns inside the try, so every path past the
				// connection check logs the elapsed time.
				TimeSpan executeTime = DateTime.Now - executeStart;

				Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
					EnumLogSubCategory.PROFILE,
					"BelraBex.Kernel.ExecuteDocument",
					documentInstance.Guid,
					"End execution of HTML document " + documentInstance.Name + " [elapsed time: " + executeTime.ToString() + "]");
			}

			return documentInstance.Status;
			#endregion
		}


		/// <summary>
		/// This function will retrieve results of the document based on new execute flags attached to the document.
		/// </summary>
		/// <param name="documentInstance">The document instance for which to retrieve results</param>
		/// <param name="answer">The answer to the prompts if document has them</param>
		/// <returns>Status of the retrieval: either RESULT, or ERROR_DURING_EXECUTION</returns>
		internal static EnumProcessStatus GetDocumentResults(DocumentInstance documentInstance, string answer)
		{
			// Fetches results for an already executed document by its MessageID, with the given
			// prompt answer. It always asks for a 1 by 1 window with totals requested, then
			// populates the instance and returns its Status. A declined credential prompt gives
			// CONNECTION_ERROR; every other failure gives ERROR_DURING_EXECUTION. Unlike the other
			// service calls, this method writes no profile entries.
			MWSObjectExecuteInfo executeInfo = null;

			documentInstance.WebServices.Timeout = ExecuteTimeout();

			Form statusForm = documentInstance.ExecuteStatusDialog;
			
			try
			{
				MWSConnectInfo connectInfo 
					= WebServicesHelper.CreateMWSConnectionObject(documentInstance.Project);

				CredentialsDialog getCredentialForm = null;
				
				bool bRetry = true;
				int iRetriesAllowed = 0;

				// The history list message name is set once, before the loop. Export settings are
				// created on the instance when missing and stay there afterwards.
				if (documentInstance.MessageName != null && documentInstance.MessageName.Length > 0)
				{
					if (documentInstance.ExportSettings == null) 
					{
						documentInstance.ExportSettings = new MWSExecutionSettings(); 
					}

					documentInstance.ExportSettings.HistoryListMessageName = documentInstance.MessageName;
				}

				while (bRetry)
				{
					try
					{	
						// The same window as an asynchronous ExecuteDocument: row 0, column 0, one
						// row and one column.
						executeInfo = documentInstance.WebServices.GetDocumentResults(connectInfo,
							answer,
							documentInstance.ObjectID,
							documentInstance.MessageID,
							documentInstance.ExecutionFlags,     // execute flags
							WebServicesHelper.CreateMWSResultsWindow(0,                // start row
							0,                                                        // start column
							1,                                                        // max rows
							1,                                                        // max columns
							true),                                                    // total requested for client paging
							documentInstance.ResultFlags,        // result flags
							documentInstance.ExportSettings);

						bRetry = false;
					}
					catch (WebException wex)
					{
						if (Utils.IsAccessDeniedError(wex))
						{
							if (getCredentialForm == null)
							{
								getCredentialForm = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
							}
							else
							{
								getCredentialForm.Password = string.Empty;
							}

							if (getCredentialForm.ShowDialog(statusForm) != DialogResult.OK)
							{
								documentInstance.Status = EnumProcessStatus.CONNECTION_ERROR;

								return documentInstance.Status;
							}
						}
						else if (Utils.IsSendOrReceiveError(wex) && iRetriesAllowed < 3)
						{
							iRetriesAllowed += 1;
						}
						else
						{
							Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
								EnumLogSubCategory.ERROR,
								"BelraBex.Kernel.GetDocumentResults",
								"Failed to get results for HTML document '" + documentInstance.Name + "': " + wex.Message);

							documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;

							return documentInstance.Status;
						}
					}
					catch (SoapException se)
					{
						if (ReconnectSession(se, documentInstance.Project, false))
						{
							connectInfo = WebServicesHelper.CreateMWSConnectionObject(documentInstance.Project);

							Logger.WriteLogEntry(EnumLogCategory.SESSION,
								EnumLogSubCategory.SECURITY,
								"BelraBex.Kernel.GetDocumentResults",
								documentInstance.Guid,
								"Inactive session was reconnected for project '" + documentInstance.Project.ProjectName + "'");
						}
						else
						{
							Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
								EnumLogSubCategory.ERROR,
								"BelraBex.Kernel.GetDocumentResults",
								documentInstance.Guid,
								"Failed to get results for HTML document '" + documentInstance.Name + "': " +
								Utils.GetSOAPErrorMessage(se));

							documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;

							return documentInstance.Status;
						}
					}
				}

				// Reached only after a successful call. A failure inside population is caught
				// below and becomes ERROR_DURING_EXECUTION.
				PopulateDocumentInstance(executeInfo, documentInstance);

			}
			catch (System.Exception e)
			{
				documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;

				Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
					EnumLogSubCategory.ERROR,
					"BelraBex.Kernel.GetDocumentResults",
					documentInstance.Guid,
					"Failed to get results for HTML document '" + documentInstance.Name + "': " + e.Message);
			}

			return documentInstance.Status;

		}
		#endregion

		#region Report Misc Methods
		/// <summary>
		/// This method retrieves the HTML attachment from the array of
		/// returned attachment info.
		/// </summary>
		/// <param name="arrAttachInfo">Array of attachment infos returned from web services</param>
		/// <param name="objectInstance"></param>
		/// <returns></returns>
		internal static string GetHTMLAttachment(MWSAttachmentInfo[] arrAttachInfo, ObjectInstance objectInstance)
		{
			#region code
			// Returns the first MHT attachment decoded as UTF-8, with every "\n" and "\t" removed;
			// carriage returns are kept. Bytes for "<p>\n\tHi</p>" give "<p>Hi</p>". Returns an
			// empty string when no MHT attachment exists or decoding throws.
			EventMarker documentGetHTML = new EventMarker();

			documentGetHTML.StartNow();

			Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
				EnumLogSubCategory.PROFILE,
				"BelraBex.Kernel.GetHTMLAttachment",
				objectInstance.Guid,
				String.Format("Start reading HTML attachment for '{0}'", objectInstance.Name));

			// The try and finally sit inside the loop, so the end entry is written once for each
			// attachment examined. An MHT attachment at index 2 produces three end entries, and
			// the timer is stopped each time.
			for (int i = 0; i < arrAttachInfo.Length; i++)
			{
				try
				{
					if (arrAttachInfo[i].AttachType == EnumMWSAttachmentType.MWSMHT)
					{
						MemoryStream ms = new MemoryStream(arrAttachInfo[i].BinaryData);
						StreamReader sr = new StreamReader(ms, Encoding.UTF8);
						// Newlines are stripped first, then tabs on the next line. The order does
						// not affect the result.
						string htmlString = sr.ReadToEnd().Replace("\n", string.Empty);
						htmlString = htmlString.Replace("\t", string.Empty);
						

						return htmlString;
					}
				}
				catch (System.Exception e)
				{
					// A failure on one attachment ends the search with an empty string. Later
					// attachments are not tried.
					Logger.WriteLogEntry(
						EnumLogCategory.EXECUTION,
						EnumLogSubCategory.ERROR,
						"BelraBex.Kernel.GetHTMLAttachment",
						objectInstance.Guid,
						"Error retrieving HTML attachment [index = " + i.ToString() + 
						", number of attachments = " + arrAttachInfo.Length.ToString() + "]: " + e.Message);

					return string.Empty;
				}
				finally
				{
					documentGetHTML.StopNow();

					Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
						EnumLogSubCategory.PROFILE,
						"BelraBex.Kernel.GetHTMLAttachment",
						objectInstance.Guid,
						"End reading HTML attachment for '" + objectInstance.Name + "' [elapsed time: " + 
						documentGetHTML.ToString() + "]");
				}
			}

			return string.Empty;
			#endregion
		}

		/// <summary>
		/// This method retrieves the OOXML attachment from the array of
		/// returned attachment info.
		/// </summary>
		/// <param name="arrAttachInfo">Array of attachment infos returned from web services</param>
		/// <param name="objectInstance"></param>
		/// <returns></returns>
		private static string GetOOXMLAttachment(MWSAttachmentInfo[] arrAttachInfo, ObjectInstance objectInstance)
		{
			// Writes OOXML attachment bytes to an .xlsx file in the temp folder and returns its
			// path. The path is empty when no OOXML attachment came back, when its bytes are
			// empty, or on any error. With two non-empty OOXML attachments both are written and
			// the later path is returned.
			string file = string.Empty;
			bool attachmentFound = false;

			EventMarker documentGetOOXML = new EventMarker();

			documentGetOOXML.StartNow();

			Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
				EnumLogSubCategory.PROFILE,
				"BelraBex.Kernel.GetOOXMLAttachment",
				objectInstance.Guid,
				String.Format("Start reading OOXML attachment for '{0}'", objectInstance.Name));

			try
			{

				for (int i=0; i < arrAttachInfo.Length; i++)
				{
					if (arrAttachInfo[i].AttachType == EnumMWSAttachmentType.MWSOOXML)
					{
						// Set even when the bytes are empty. An empty attachment therefore returns
						// an empty path without the "not returned" log entry.
						attachmentFound = true;
						byte[] bytes = arrAttachInfo[i].BinaryData;
						if (bytes.Length > 0)
						{
							// The name is the object name, "_", a MMddyy_HHmmss timestamp and
							// ".xlsx", passed through ValidWindowsFileName. For object "Q1" saved
							// at 14:05:09, the name ends in "_140509.xlsx".
							file = Path.Combine(Path.GetTempPath(), Utils.ValidWindowsFileName(objectInstance.Name + "_" + DateTime.Now.ToString("MMddyy_HHmmss") + ".xlsx"));

							// A missing temp directory is created. If creation fails, the error is
							// logged and an empty path is returned; the finally still writes the
							// end entry.
							if (!Directory.Exists(Path.GetTempPath()))
							{
								try
								{
									Directory.CreateDirectory(Path.GetTempPath());
								}
								catch (System.Exception excep)
								{
									Logger.WriteLogEntry(
									EnumLogCategory.DISPLAY,
									EnumLogSubCategory.ERROR,
									"BelraBex.Kernel.GetOOXMLAttachment",
									objectInstance.Guid,
									"Failed to create temp directory: " + excep.Message);

									return string.Empty;
								}
							}
							
							// File.WriteAllBytes replaces any existing file with the same name,
							// such as one written within the same second.
							File.WriteAllBytes(file, bytes);
						}

					}
				}

				if (!attachmentFound)
				{
					Logger.WriteLogEntry(
						EnumLogCategory.EXECUTION,
						EnumLogSubCategory.ERROR,
						"BelraBex.Kernel.GetOOXMLAttachment",
						objectInstance.Guid,
						"OOXML attachment not returned from Web Services");
				}
				return file;
			}
			catch (System.Exception e)
			{
				Logger.WriteLogEntry(
					EnumLogCategory.EXECUTION,
					EnumLogSubCategory.ERROR,
					"BelraBex.Kernel.GetOOXMLAttachment",
					objectInstance.Guid,
					e.Message);

				return string.Empty;
			}
			finally
			{
				// Runs for every exit, including the early return after a failed directory
				// creation.
				documentGetOOXML.StopNow();

				Logger.WriteLogEntry(
					EnumLogCategory.EXECUTION,
					EnumLogSubCategory.PROFILE,
					"BelraBex.Kernel.GetOOXMLAttachment",
					objectInstance.Guid,
					"End reading OOXML attachment for '" + objectInstance.Name + "' [elapsed time: " +
					documentGetOOXML.ToString() + "]");

			}

		}

		/// <summary>
		/// Writes image bytes to a temp file and returns its path, or an empty string on failure.
		/// When file, an attachment description, is non-empty and _imageAttachmentMap already has a
		/// file for it that can still be opened for reading, that file is returned and nothing is
		/// written. A mapping whose file cannot be opened is removed, and a new file is written and
		/// recorded.
		/// </summary>
		internal static string SetImageAttachment(byte[] imageBytes, string file, string contentType)
		{
			try
			{
				string imageFile = string.Empty;
				string imageFileName = string.Empty;
				
				if (file.Length > 0)
				{
					imageFileName = Path.GetFileName(file);
					// An empty result means no usable mapping, so the code goes straight to
					// writing a new file.
					string existingFile = RetrieveFileForAttachment(file);
					if (existingFile.Length > 0)
					{
						bool isExistingFileImage = false;
						// Opening for read is the only test of the old file. Success means reuse;
						// any exception drops the mapping so a fresh file can be recorded.
						try
						{
							FileStream existingFileStream = File.OpenRead(existingFile);
							isExistingFileImage = true;
							existingFileStream.Close();
						}
						catch
						{
							try
							{
								// A failed removal is only logged. The method goes on to write a
								// new file, and adding the mapping afterwards may then fail and
								// return empty.
								_imageAttachmentMap.Remove(file);
							}
							catch (Exception e)
							{
								Logger.WriteLogEntry(EnumLogCategory.MISC, EnumLogSubCategory.ERROR, "BelraBex.Kernel.SetImageAttachment", e.Message);
							}
						}
						if (isExistingFileImage)
						{
							return existingFile;
						}
					}
					// The new name is "moiatch.", a MMddyy_HHmmss timestamp and the original file
					// name, with no separator. "chart.png" written at 09:30:15 gives a name ending
					// in "_093015chart.png".
					imageFileName = "moiatch." + DateTime.Now.ToString("MMddyy_HHmmss") + imageFileName;
				}
				else
				{
					// Unnamed attachments get their extension from the content type through
					// GetAttachmentFileSuffix.
					imageFileName = "moiatch." + DateTime.Now.ToString("MMddyy_HHmmss") + Utils.GetAttachmentFileSuffix(contentType);
				}
				
				try
				{
					imageFile = Path.Combine(Path.GetTempPath(), imageFileName);

					// File.OpenWrite creates the file or opens an existing one without truncating
					// it.
					FileStream fs = File.OpenWrite(imageFile);

					if (fs.CanWrite)
					{
						fs.Write(imageBytes, 0, imageBytes.Length);
						fs.Close();
					}
					// Only named attachments are recorded, so unnamed ones, such as those from
					// GetImageOfResult, are never reused and each call writes a new file.
					if (file.Length > 0)
						_imageAttachmentMap.Add(file,imageFile);
					Logger.WriteLogEntry(EnumLogCategory.EXECUTION, EnumLogSubCategory.INFORMATION, "BelraBex.Kernel.SetImageAttachment", "Wrote attachment to " + imageFile);

				}
				catch 
				{
					// Any failure while writing or recording the mapping returns an empty path
					// without a log entry.
					return string.Empty; 
				}
				
				return imageFile;
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLogCategory.EXECUTION, 
					EnumLogSubCategory.ERROR, 
					"BelraBex.Kernel.SetImageAttachment",
					e.Message);
				return string.Empty;
			}
		}

		/// <summary>
		/// Passes every image and error-image attachment of the response to SetImageAttachment,
		/// keyed by its ImgDesc. Returns true when there are no attachments, and also after the
		/// loop whatever each write returned.
		/// </summary>
		internal static bool StoreImageAttachments(MWSExecuteInfo executeInfo, ObjectInstance objectInstance)
		{
			if (executeInfo.AttachInfo == null)
			{
				return true;
			}
			else
			{
				foreach (MWSAttachmentInfo attachInfo in executeInfo.AttachInfo)
				{
					if (attachInfo.AttachType == EnumMWSAttachmentType.MWSImage ||
						attachInfo.AttachType == EnumMWSAttachmentType.MWSErrorImage)
					{
						// ImgDesc serves as both the original file name and the
						// _imageAttachmentMap key, so attachments with the same description share
						// one file once it has been written.
						string file = attachInfo.ImgDesc;
						byte[] imageBytes = attachInfo.BinaryData;

						SetImageAttachment(imageBytes, file, attachInfo.ContentType);
					}
				}
				
				return true;
			}
		}

		/// <summary>
		/// Looks up the temp file recorded for an attachment's original name. A null entry or any
		/// exception from the lookup gives an empty string, which callers treat as no file.
		/// </summary>
		internal static string RetrieveFileForAttachment(string ogFileName)
		{
			try
			{
				string theFile = _imageAttachmentMap[ogFileName];
				if (theFile == null) return string.Empty;

				return theFile;
			}
			catch 
			{
				return string.Empty; 
			}
		}

		/// <summary>
		/// This method retreives image of result.
		/// </summary>
		/// <param name="arrAttachInfo"></param>
		/// <param name="objectInstance"></param>
		/// <returns></returns>
		private static string GetImageOfResult(MWSAttachmentInfo[] arrAttachInfo, ObjectInstance objectInstance)
		{
			// Writes the first MWSWGEBytes attachment to a new temp file and returns its path. The
			// path is empty when none is present or an exception occurs. An empty file name means
			// no map lookup or mapping, so every call writes a new file.
			try
			{
				foreach (MWSAttachmentInfo attachInfo in arrAttachInfo)
				{
					if (attachInfo.AttachType == EnumMWSAttachmentType.MWSWGEBytes)
					{
						byte[] imageBytes = attachInfo.BinaryData;
						string file = string.Empty;

						// Only the first matching attachment is used. An empty result from
						// SetImageAttachment is returned as is.
						return SetImageAttachment(imageBytes, file, attachInfo.ContentType);
					}
				}

				return string.Empty; 
			}
			catch (System.Exception e)
			{
				Logger.WriteLogEntry(EnumLogCategory.EXECUTION,
					EnumLogSubCategory.ERROR,
					"BelraBex.Kernel.GetImageOfResult",
					objectInstance.Guid,
					e.Message);

				return string.Empty;
			}
		}


		#endregion

		#endregion

		#endregion
	}
}
