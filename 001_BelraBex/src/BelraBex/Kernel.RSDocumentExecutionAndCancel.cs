/*
 * Runs server-side documents, fetches their results, cancels running report, document, history and
 * browse jobs, and loads the project list of a project source, all through web-service calls. Each
 * method wraps a single web-service call in the same kind of retry loop. Access-denied errors
 * prompt for credentials and try again, and send/receive errors are retried up to three more
 * times. SOAP faults either reconnect an inactive session and rebuild the connection object (in
 * GetProjects, offer a password change) or end the call. The two RS document methods use the
 * instance's own WebServices with the execute timeout; the cancel and project methods use the
 * shared _webServices with the browse timeout.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Web.Services;
using System.Web.Services.Protocols;


using MineVio;
using MozartAddIn.EVRELORWebServices;
using XmlProcessing;

namespace BelraBex
{
	internal partial class Kernel
	{
		/// <summary>
		/// Fetches the results of an already submitted RS document job (identified by DocumentID
		/// and MessageID) and copies them into documentInstance. Returns true on success, including
		/// when the service returns no results object. Returns false after setting
		/// documentInstance.Status on every failure except a cancelled credentials prompt for a
		/// send/receive limit, and logs the error.
		/// </summary>
		internal static bool GetRSDocumentResults(RSDocumentInstance documentInstance, string answer)
		{
			MWSObjectExecuteInfo executeResults = null;

			// The execute status dialog serves as the owner window for the credentials prompt, so
			// the prompt appears in front of it.
			Form OURDialog = documentInstance.ExecuteStatusDialog;

			// The timeout is set on the instance's own web-service proxy before any call, so every
			// retry in the loop below uses the execute timeout.
			documentInstance.WebServices.Timeout = Kernel.ExecuteTimeout();




			try
			{	
				// Built once before the loop and rebuilt only after a successful session
				// reconnect, because the old object would still carry the dead session.
				MWSConnectInfo webConnect = WebServicesHelper.CreateMWSConnectionObject(documentInstance.Project);

				// Created lazily on the first access-denied error and reused on later ones, so the
				// login ID typed earlier is kept between attempts.
				CredentialsDialog credentialsDialog = null;

				bool keepTrying = true;
				int numConnectRetries = 0;

				// Besides the credentials case, the loop also repeats after a send/receive error
				// that is under the retry limit and after a reconnected session.
				while(keepTrying == true) //Will only go through loop more than once if there is a login issue that is fixed by prompt asking for credentials
				{
					try
					{
						// Stays null unless a visualization or history message name has to be
						// sent, and null is passed to the service as is.
						MWSRSExecutionSettings settings = null;

						// Visualization handling only applies to the two custom flash presentation
						// modes; other modes skip straight to the message name.
						if(documentInstance.PresentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH || 
							documentInstance.PresentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)  // presented by visualization
						{
							// Only when visualization XML is requested in ResultFlags is a missing
							// selection replaced by the document's default and then validated.
							if ((documentInstance.ResultFlags & EnumMWSRSResultFlags.MWSRSVisualizationXML) == EnumMWSRSResultFlags.MWSRSVisualizationXML)
							{
								if (documentInstance.SelectedVisualization == null || documentInstance.SelectedVisualization.Length == 0)
								{
									documentInstance.SelectedVisualization = documentInstance.Document.DefaultVisualization;
								}

								// An invalid visualization fails the whole call before any request
								// is sent, marked as a display error rather than an execution
								// error.
								if (IsValidVisualization(documentInstance.SelectedVisualization, documentInstance.Project, false) == false)
								{									
									documentInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;

									string errMsg = Utils.GetEVRELOROfficeString("MOZ_SELECTED_VISUALIZATION_ERROR",
										(object)documentInstance.SelectedVisualization,
										documentInstance.Name,
										"50");

									
									Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetRSDocumentResults", documentInstance.Guid, errMsg);

									return false;
									
								}
							}		

							// Repeats the flag check because the default visualization can itself
							// be null or empty, in which case no settings object is created for
							// it.
							if ((documentInstance.ResultFlags & EnumMWSRSResultFlags.MWSRSVisualizationXML) == EnumMWSRSResultFlags.MWSRSVisualizationXML && 
								documentInstance.SelectedVisualization != null &&
								documentInstance.SelectedVisualization.Length != 0
								)
							{	
								settings = new MWSRSExecutionSettings();
								settings.SelectedVisualization = documentInstance.SelectedVisualization;
							}
						}

						// A non-empty history list message name is added to the settings, creating
						// them here if the visualization step did not.
						if(documentInstance.MessageName != null  &&  documentInstance.MessageName.Length > 0)
						{
							if(settings == null)
							{
								settings = new MWSRSExecutionSettings();
							}

							settings.HistoryListMessageName = documentInstance.MessageName;
						}

						// Reaching the next line means the call succeeded, which ends the loop;
						// any exception skips it and the loop runs again unless a catch returns.
						executeResults = documentInstance.WebServices.GetRSDocumentResults(webConnect, answer, documentInstance.DocumentID, documentInstance.MessageID, documentInstance.ExecutionFlags, documentInstance.ResultFlags, settings);

						keepTrying = false;
					}
					catch(WebException wex)
					{
						// Access denied: the user is asked for credentials and the call is
						// retried; cancelling or closing the prompt ends with CONNECTION_ERROR.
						if(Utils.IsAccessDeniedError(wex))
						{
							if(credentialsDialog == null)
							{
								credentialsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, String.Empty, String.Empty);
							}
							else
							{
								// On a second or later access-denied error the same dialog is
								// shown again with only the password cleared.
								credentialsDialog.Password = String.Empty;
							}

							if( credentialsDialog.ShowDialog(OURDialog) != DialogResult.OK )
							{
								documentInstance.Status = EnumProcessStatus.CONNECTION_ERROR;

								return false;
							}
						}
						else
						{
							// Other web errors fail at once; send/receive errors are retried.
							// Trace: failures 1, 2 and 3 raise numConnectRetries to 1, 2 and 3,
							// and the fourth failure sees 3 and gives up, so at most four attempts
							// are made.
							if ((Utils.IsSendOrReceiveError(wex) == false) || (numConnectRetries == 3))
							{
								Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetRSDocumentResults", "Failed to get results for document '" + documentInstance.Name + "': " + wex.Message);
								documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
								return false;
							}
							else
							{
								numConnectRetries++;
							}
						}
					}
					catch(SoapException sex) 
					{
						// A SOAP fault may mean the session went inactive; if ReconnectSession
						// succeeds, a fresh connection object is built and the loop repeats the
						// call, otherwise the SOAP error text is logged and the method fails.
						if (ReconnectSession(sex, documentInstance.Project, false))
						{
							webConnect = WebServicesHelper.CreateMWSConnectionObject(documentInstance.Project);
							
							Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetRSDocumentResults", documentInstance.Guid, "Inactive session was reconnected for project '" + documentInstance.Project.ProjectName + "'");
						}
						else
						{
							Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetRSDocumentResults", documentInstance.Guid, "Failed to get results for document '" + documentInstance.Name + "': " + Utils.GetSOAPErrorMessage(sex));
						
							documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;

							return false;
						}
					}
				}
				
				// A null result from the service leaves documentInstance unchanged and still
				// counts as success.
				if (executeResults != null)
				{
					PopulateRSDocumentInstance(executeResults, documentInstance);
				}
			}
			catch (Exception ex)
			{
				documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;

				Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetRSDocumentResults", documentInstance.Guid, "Failed to get results for document '" + documentInstance.Name + "': " + ex.Message);

				return false;
			}

			return true;
		}


		/// <summary>
		/// Execute the given document instance
		/// </summary>
		/// <param name="documentInstance">RSD document instance object</param>
		/// <param name="answerPrompt">Prompt answer</param>
		internal static string ExecuteRSDocument(RSDocumentInstance documentInstance, string answerPrompt)
		{
			
			// Only String.Empty is ever assigned in this method; the outcome is reported through
			// documentInstance.Status and the fields filled in below.
			string result = String.Empty;
			MWSObjectExecuteInfo executeInfo = null;

			// Times the whole submission; the finally block stops it and logs the elapsed time.
			EventMarker marker = new EventMarker();
			marker.StartNow();

			// The start log entry differs only in noting whether a prompt answer was supplied.
			if (answerPrompt != null  &&  answerPrompt.Length > 0)
			{
				Logger.WriteLogEntry("Execution", "Profile", "BelraBex.Kernel.ExecuteRSDocument", documentInstance.Guid, "Start execution of document (with prompt answer)'" + documentInstance.DocumentName + "'");
			}
			else
			{
				Logger.WriteLogEntry("Execution", "Profile", "BelraBex.Kernel.ExecuteRSDocument", documentInstance.Guid, "Start execution of document '" + documentInstance.DocumentName + "'");
			}

			Form OURDialog = documentInstance.ExecuteStatusDialog;

			// A disconnected project is reported to the user right away. This return sits before
			// the try, so no end-of-execution profile entry is logged for it.
			if(documentInstance.Project.IsConnected == false)
			{
				Utils.DisplayEVRELOROfficeError(OURDialog, Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"), MessageBoxButtons.OK, MessageBoxIcon.Error);	

				documentInstance.Status = EnumProcessStatus.CONNECTION_ERROR;

				return result;
			}

			// Set on the instance's own proxy, as in GetRSDocumentResults, before the first
			// attempt.
			documentInstance.WebServices.Timeout = Kernel.ExecuteTimeout();

			try
			{	
				MWSConnectInfo webConnect = WebServicesHelper.CreateMWSConnectionObject(documentInstance.Project);

				CredentialsDialog credentialsDialog = null;

				bool keepTrying = true;
				int numConnectRetries = 0;

				// Same retry rules as GetRSDocumentResults, except that failures are marked
				// ERROR_SUBMITTING_TO_MWS and ReconnectSession receives true.
				while(keepTrying == true) //Will only go through loop more than once if there is a login issue that is fixed by prompt asking for credentials
				{
					try
					{
						// Always requests layouts in the result flags and sends no execution
						// settings.
						executeInfo = documentInstance.WebServices.ExecuteRSDocument(webConnect, documentInstance.DocumentName, documentInstance.DocumentID, answerPrompt, documentInstance.ExecutionFlags, 
							EnumMWSRSResultFlags.MWSRSReturnLayouts, null);

						keepTrying = false;
					}
					catch(WebException wex)
					{
						if(Utils.IsAccessDeniedError(wex))
						{
							if (credentialsDialog == null)
							{
								credentialsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, String.Empty, String.Empty);
							}
							else
							{
								credentialsDialog.Password = String.Empty;
							}

							if( credentialsDialog.ShowDialog(OURDialog) != DialogResult.OK )
							{
								documentInstance.Status = EnumProcessStatus.CONNECTION_ERROR;

								return result;
							}
						}
						else
						{
							// Four attempts at most: the fourth send/receive failure finds
							// numConnectRetries at 3 and stops.
							if ((Utils.IsSendOrReceiveError(wex) == false) || (numConnectRetries == 3))
							{
								Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.ExecuteRSDocument", "Failed to submit document '" + documentInstance.Name + "' for execution: " + wex.Message);
								
								documentInstance.Status = EnumProcessStatus.ERROR_SUBMITTING_TO_MWS;

								return result;
							}
							else
							{
								numConnectRetries++;
							}
						}
					}
					catch(SoapException sex) 
					{
						if (ReconnectSession(sex, documentInstance.Project, true))
						{
							webConnect = WebServicesHelper.CreateMWSConnectionObject(documentInstance.Project);
							
							Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.ExecuteRSDocument", documentInstance.Guid, "Inactive session was reconnected for project '" + documentInstance.Project.ProjectName + "'");
						}
						else
						{
							Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.ExecuteRSDocument", documentInstance.Guid, "Failed to submit document '" + documentInstance.Name + "' for execution: " + Utils.GetSOAPErrorMessage(sex));

							documentInstance.Status = EnumProcessStatus.ERROR_SUBMITTING_TO_MWS;

							return result;
						}
					}
				}

				// After a successful submission the instance is refreshed in three steps: its
				// document ID, its document's properties, then its execution data.
				if (executeInfo != null)
				{
					// The server's object ID replaces DocumentID only when it is non-empty, so the
					// property request below targets the executed object.
					if (executeInfo.ObjID != null  &&  executeInfo.ObjID != String.Empty)
					{
						documentInstance.DocumentID = executeInfo.ObjID;
					}

					// Only element 0 of the requested property specification is used, matching the
					// single-object request built next.
					MWSObjectInfoPropertySetSpec[] propSpec = GetRequestedProperties();

					MWSObjectInfoPropertySetGroup[] objIDs = new MWSObjectInfoPropertySetGroup[1];

					MWSObjectInfoPropertySetGroup objID = new MWSObjectInfoPropertySetGroup();
					objID.ObjID = documentInstance.DocumentID;
					objID.ObjType = documentInstance.Document.Type;
					objID.ObjSubType = documentInstance.Document.SubType;
					objID.PropertySets = propSpec[0].PropertySets; //Since we only pass in one in the array
	                objIDs[0] = objID;


					// One group goes in, so results[0] is the only group read back; its property
					// sets are written into the document before the instance is populated.
					MWSObjectInfoPropertySetGroup[] results = GetObjectProperties(documentInstance.Project, objIDs, documentInstance);

					SetRSDocumentProperties(documentInstance.Document, results[0].PropertySets, true);


					PopulateRSDocumentInstance(executeInfo, documentInstance);
				}
			}
			catch (Exception ex)
			{
				// Any exception here, including from the property lookup, marks a submission error
				// and is logged, but not shown to the user.
				documentInstance.Status = EnumProcessStatus.ERROR_SUBMITTING_TO_MWS;

				Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.ExecuteRSDocument", documentInstance.Guid, "Failed to submit document '" + documentInstance.Name + "' for execution: " + ex.Message);
			}
			finally
			{
				// Runs for the returns inside the try as well, so failed submissions also get an
				// end entry with their elapsed time.
				marker.StopNow();

				Logger.WriteLogEntry("Execution", "Profile", "BelraBex.Kernel.ExecuteRSDocument", documentInstance.Guid, "End execution of document '" + documentInstance.DocumentName + "' [elapsed time: " + marker.ToString() + "]");
			}

			return result;
		}
	
		/// <summary>
		/// Cancel the given report execution job
		/// </summary>
		/// <param name="reportInstance">ReportInstance object</param>
		internal static void CancelReport(ReportInstance reportInstance)
		{
			// Cancellation goes through the shared _webServices proxy with the browse timeout, not
			// through a per-instance proxy.
			_webServices.Timeout = Kernel.BrowseTimeout();

			// Owner window for the credentials prompt.
			Form OURDialog = reportInstance.ExecuteStatusDialog;

			try
			{
				MWSConnectInfo webConnect = WebServicesHelper.CreateMWSConnectionObject(reportInstance.Project);

				CredentialsDialog credentialsDialog = null;

				bool keepTrying = true;
				int numConnectRetries = 0;

				// Same retry rules as the execution methods, but every failure path only logs and
				// returns, and no status is set on reportInstance.
				while(keepTrying == true) //Will only go through loop more than once if there is a login issue that is fixed by prompt asking for credentials
				{
					try
					{
						// The job is identified only by the report instance's MessageID.
						_webServices.CancelReport(webConnect, reportInstance.MessageID);

						keepTrying = false;
					}
					catch(WebException wex)
					{
						if(Utils.IsAccessDeniedError(wex))
						{
							if (credentialsDialog == null)
							{
								credentialsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, String.Empty, String.Empty);
							}
							else
							{
								credentialsDialog.Password = String.Empty;
							}

							if( credentialsDialog.ShowDialog(OURDialog) != DialogResult.OK )
							{
								// Declining the credentials prompt abandons the cancel without
								// logging.
								return;
							}
						}
						else
						{
							// Up to four attempts in all for send/receive errors before the
							// failure is logged.
							if ((Utils.IsSendOrReceiveError(wex) == false) || (numConnectRetries == 3))
							{
								Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelReport", "Failed to cancel report '" + reportInstance.ReportName + "': " + wex.Message);
								return;
							}
							else
							{
								numConnectRetries++;
							}
						}
					}
					catch (SoapException sex)
					{
						// After a successful reconnect the cancel request is sent again with a new
						// connection object.
						if (ReconnectSession(sex, reportInstance.Project, false))
						{
							webConnect = WebServicesHelper.CreateMWSConnectionObject(reportInstance.Project);
							
							Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.CancelReport", reportInstance.Guid, "Inactive session was reconnected for project '" + reportInstance.Project.ProjectName + "'");
						}
						else
						{
							Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelReport", "Failed to cancel report '" + reportInstance.ReportName + "': " + Utils.GetSOAPErrorMessage(sex));
							return;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelReport", "Failed to cancel report '" + reportInstance.ReportName + "': " + ex.Message);
			}
		}

		/// <summary>
		/// Cancel the given document execution job
		/// </summary>
		/// <param name="documentInstance">DocumentInstance object</param>
		internal static void CancelDocument(DocumentInstance documentInstance)
		{
			// Uses the shared proxy and browse timeout, like CancelReport.
			_webServices.Timeout = Kernel.BrowseTimeout();

			Form OURDialog = documentInstance.ExecuteStatusDialog;

			try
			{
				MWSConnectInfo webConnect = WebServicesHelper.CreateMWSConnectionObject(documentInstance.Project);

				CredentialsDialog credentialsDialog = null;

				bool keepTrying = true;
				int numConnectRetries = 0;

				// Failures are logged and the method returns; documentInstance is not changed.
				while(keepTrying == true) //Will only go through loop more than once if there is a login issue that is fixed by prompt asking for credentials
				{
					try
					{
						// Sends the document cancel request for the instance's MessageID.
						_webServices.CancelDocument(webConnect, documentInstance.MessageID);

						keepTrying = false;
					}
					catch(WebException wex)
					{
						if(Utils.IsAccessDeniedError(wex))
						{
							if (credentialsDialog == null)
							{
								credentialsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, String.Empty, String.Empty);
							}
							else
							{
								credentialsDialog.Password = String.Empty;
							}

							if( credentialsDialog.ShowDialog(OURDialog) != DialogResult.OK )
							{
								return;
							}
						}
						else
						{
							// Any web error other than a send/receive error, or the fourth
							// send/receive failure, ends the cancel.
							if ((Utils.IsSendOrReceiveError(wex) == false) || (numConnectRetries == 3))
							{
								Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelDocument", documentInstance.Guid, "Failed to cancel HTML document '" + documentInstance.Name + "': " + wex.Message);
								return;
							}
							else
							{
								numConnectRetries++;
							}
						}
					}
					catch (SoapException sex)
					{
						if (ReconnectSession(sex, documentInstance.Project, false))
						{
							webConnect = WebServicesHelper.CreateMWSConnectionObject(documentInstance.Project);
							
							Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.CancelDocument", documentInstance.Guid, "Inactive session was reconnected for project '" + documentInstance.Project.ProjectName + "'");
						}
						else
						{
							Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelDocument", documentInstance.Guid, "Failed to cancel HTML document '" + documentInstance.Name + "': " + Utils.GetSOAPErrorMessage(sex));
							return;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelDocument", "Failed to cancel HTML document '" + documentInstance.Name + "': " + ex.Message);	
			}
		}

		/// <summary>
		/// Cancel the given RSD job
		/// </summary>
		/// <param name="documentInstance">RSD document instance object</param>
		internal static void CancelRSDocument(RSDocumentInstance documentInstance)
		{
			// Uses the shared proxy and browse timeout, like the other cancel methods.
			_webServices.Timeout = Kernel.BrowseTimeout();

			Form OURDialog = documentInstance.ExecuteStatusDialog;

			try
			{
				MWSConnectInfo webConnect = WebServicesHelper.CreateMWSConnectionObject(documentInstance.Project);

				CredentialsDialog credentialsDialog = null;

				bool keepTrying = true;
				int numConnectRetries = 0;

				// Same retry loop as CancelDocument, but calls the RS document cancel operation.
				while(keepTrying == true) //Will only go through loop more than once if there is a login issue that is fixed by prompt asking for credentials
				{
					try
					{
						// Sends the RS document cancel request for the instance's MessageID.
						_webServices.CancelRSDocument(webConnect, documentInstance.MessageID);

						keepTrying = false;
					}
					catch(WebException wex)
					{
						if(Utils.IsAccessDeniedError(wex))
						{
							if (credentialsDialog == null)
							{
								credentialsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, String.Empty, String.Empty);
							}
							else
							{
								credentialsDialog.Password = String.Empty;
							}

							if( credentialsDialog.ShowDialog(OURDialog) != DialogResult.OK )
							{
								return;
							}
						}
						else
						{
							// Up to four attempts for send/receive errors before logging and
							// returning.
							if ((Utils.IsSendOrReceiveError(wex) == false) || (numConnectRetries == 3))
							{
								Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelRSDocument", documentInstance.Guid, "Failed to cancel document '" + documentInstance.Name + "': " + wex.Message);
								return;
							}
							else
							{
								numConnectRetries++;
							}
						}
					}
					catch(SoapException sex)
					{
						if (ReconnectSession(sex, documentInstance.Project, false))
						{
							webConnect = WebServicesHelper.CreateMWSConnectionObject(documentInstance.Project);
							
							Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.CancelRSDocument", documentInstance.Guid, "Inactive session was reconnected for project '" + documentInstance.Project.ProjectName + "'");
						}
						else
						{
							Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelRSDocument", documentInstance.Guid, "Failed to cancel document '" + documentInstance.Name + "': " + Utils.GetSOAPErrorMessage(sex));
							return;
						}
					}
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelRSDocument", documentInstance.Guid, "Failed to cancel document '" + documentInstance.Name + "': " + ex.Message);
			}
		}


		/// <summary>
		/// Cancel the given history list item 
		/// </summary>
		/// <param name="historyItem">HistoryItem object</param>
		internal static void CancelHistoryItem(HistoryItem historyItem)
		{
			// History items have no status dialog, so the credentials prompt below is shown
			// without an owner window.
			_webServices.Timeout = Kernel.BrowseTimeout();

			try
			{
				MWSConnectInfo webConnect = WebServicesHelper.CreateMWSConnectionObject(historyItem.Project);

				CredentialsDialog credentialsDialog = null;

				bool keepTrying = true;
				int numConnectRetries = 0;

				while(keepTrying == true) //Will only go through loop more than once if there is a login issue that is fixed by prompt asking for credentials
				{
					try
					{
						// The history item is cancelled through the report cancel operation, keyed
						// by its MessageID.
						_webServices.CancelReport(webConnect, historyItem.MessageID);

						keepTrying = false;
					}
					catch(WebException wex)
					{
						if(Utils.IsAccessDeniedError(wex))
						{
							if (credentialsDialog == null)
							{
								credentialsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, String.Empty, String.Empty);
							}
							else
							{
								credentialsDialog.Password = String.Empty;
							}

							// Shown with no owner, unlike the other cancel methods.
							if( credentialsDialog.ShowDialog() != DialogResult.OK )
							{
								return;
							}
						}
						else
						{
							if ((Utils.IsSendOrReceiveError(wex) == false) || (numConnectRetries == 3))
							{
								Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelHistoryItem", "Failed to cancel history item '" + historyItem.HistoryItemName + "': " + wex.Message);
								return;
							}
							else
							{
								numConnectRetries++;
							}
						}
					}
					catch (SoapException sex)
					{
						if (ReconnectSession(sex, historyItem.Project, false))
						{
							webConnect = WebServicesHelper.CreateMWSConnectionObject(historyItem.Project);
							
							Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.CancelHistoryItem", "Inactive session was reconnected for project '" + historyItem.Project.ProjectName + "'");
						}
						else
						{
							Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelHistoryItem", "Failed to cancel history item '" + historyItem.HistoryItemName + "': " + Utils.GetSOAPErrorMessage(sex));
							return;
						}
					}
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelHistoryItem", "Failed to cancel history item '" + historyItem.HistoryItemName + "': " + ex.Message);
			}
		}

		/// <summary>
		/// Cancels a browse job identified by BrowseID, with the same retry rules as the other
		/// cancel methods; failures are only logged.
		/// </summary>
		internal static void CancelBrowse(BrowseInstance browseInstance)
		{
			_webServices.Timeout = Kernel.BrowseTimeout();

			try
			{
				MWSConnectInfo webConnect = WebServicesHelper.CreateMWSConnectionObject(browseInstance.Project);

				CredentialsDialog credentialsDialog = null;

				bool keepTrying = true;
				int numConnectRetries = 0;

				while(keepTrying == true) //Will only go through loop more than once if there is a login issue that is fixed by prompt asking for credentials
				{
					try
					{
						_webServices.CancelBrowse(webConnect, browseInstance.BrowseID);

						keepTrying = false;
					}
					catch(WebException wex)
					{
						if(Utils.IsAccessDeniedError(wex))
						{
							if (credentialsDialog == null)
							{
								credentialsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, String.Empty, String.Empty);
							}
							else
							{
								credentialsDialog.Password = String.Empty;
							}

							// The browse's parent dialog owns the credentials prompt.
							if( credentialsDialog.ShowDialog(browseInstance.ParentDialog) != DialogResult.OK )
							{
								return;
							}
						}
						else
						{
							if ((Utils.IsSendOrReceiveError(wex) == false) || (numConnectRetries == 3))
							{
								Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelBrowse", "Failed to cancel browse: " + wex.Message);
								return;
							}
							else
							{
								numConnectRetries++;
							}
						}
					}
					catch (SoapException sex)
					{
						if (ReconnectSession(sex, browseInstance.Project, false))
						{
							webConnect = WebServicesHelper.CreateMWSConnectionObject(browseInstance.Project);
							
							Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.CancelBrowse", "Inactive session was reconnected for project '" + browseInstance.Project.ProjectName + "'");
						}
						else
						{
							Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelBrowse", "Failed to cancel browse: " + Utils.GetSOAPErrorMessage(sex));
							return;
						}
					}
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CancelBrowse", "Failed to cancel browse: " + ex.Message);
			}
		}


		/// <summary>
		/// Fetches the project list for projectSource and replaces projectSource.Projects with it.
		/// Returns true on success. On failure it returns false after showing the error or the user
		/// declining a prompt, and clears the list on those paths. If dialog has DialogResult
		/// Cancel, web and SOAP errors return false quietly and the list is left as it was.
		/// </summary>
		internal static bool GetProjects(ConnectedProjectSource projectSource, Form dialog)
		{		
			
			Projects oracleProjects = projectSource.Projects;
			Project newProject;

			MWSProjectInfo[] projects = null;

			// The shared proxy's timeout is set once, before the NT credential step and the loop.
			_webServices.Timeout = Kernel.BrowseTimeout();

			try
			{
				CredentialsDialog credentialsDialog = null;

				bool keepTrying = true;
				int numConnectRetries = 0;

				// For NT credential or integrated authentication the stored login and password are
				// put on the proxy before the first call.
				if(projectSource.AuthenticationMode == EnumMWSAuthMode.MWSNTCredential  ||  projectSource.AuthenticationMode == EnumMWSAuthMode.MWSIntegrated)
				{
					//Even though NT authentication uses the HTTP credentials to get to the server,
					//sometimes the server then asks for NT credentials which can only be set by
					//calling this method
					SetWebServicesCredentials(projectSource.LoginID, projectSource.Password);
				}

				while(keepTrying == true) //Will only go through loop more than once if there is a login issue that is fixed by prompt asking for credentials
				{
					try
					{
						// The connection object is rebuilt from projectSource on every attempt, so
						// a password changed in the loop below is used on the next try.
						projects = _webServices.GetProjects(WebServicesHelper.CreateMWSConnectionObject(projectSource));						
						
						keepTrying = false;
					}
					catch(WebException wex)
					{
						// A dialog already cancelled by the user makes any web error end the call
						// with no message and no clearing of the project list.
						if ((dialog == null) || (dialog.DialogResult != DialogResult.Cancel))
						{
							if(Utils.IsAccessDeniedError(wex))
							{
								if (credentialsDialog == null)
								{
									// For NT or integrated authentication the prompt starts with
									// the source's login ID; otherwise it starts with the last
									// web-services login ID.
									if(projectSource.AuthenticationMode == EnumMWSAuthMode.MWSNTCredential || projectSource.AuthenticationMode == EnumMWSAuthMode.MWSIntegrated)
									{
										credentialsDialog = new MineVio.CredentialsDialog(projectSource.LoginID, String.Empty, String.Empty);
									}
									else
									{
										credentialsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, String.Empty, String.Empty);
									}
								}
								else
								{
									credentialsDialog.Password = String.Empty;
								}

								// Declining the prompt empties the project list before returning
								// false.
								if( credentialsDialog.ShowDialog(dialog) != DialogResult.OK )
								{
									projectSource.Projects.Clear();
									
									return false;
								}
							}
							else
							{
								// Web errors that are not send/receive errors, or the fourth
								// send/receive failure, are shown to the user and clear the list.
								if ((Utils.IsSendOrReceiveError(wex) == false) || (numConnectRetries == 3))
								{
									Utils.DisplayEVRELOROfficeWebError(dialog, wex);

									projectSource.Projects.Clear();

									return false;
								}
								else
								{
									numConnectRetries++;
								}
							}
						}
						else
						{
							return false;
						}
					}
					catch(SoapException sex) 
					{
						if ((dialog == null) || (dialog.DialogResult != DialogResult.Cancel))
						{						
							// Only an expired-password fault is handled in the loop; any other
							// SOAP fault is shown to the user and ends the call with a cleared
							// list.
							if ( Utils.IsPasswordExpiredError( sex ) )
							{
								// Answering Yes opens the change-password dialog and then retries
								// the call; answering No clears the list and returns false.
								if (Utils.DisplayEVRELOROfficeQuestion(dialog, Utils.GetEVRELOROfficeString("MOZ_QUESTION_PASSWORD_EXPIRED"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, DialogResult.Yes) == DialogResult.Yes)
								{
									MineVio.ChangePasswordDialog changePasswordDialog = new MineVio.ChangePasswordDialog(projectSource);

									changePasswordDialog.ShowDialog( dialog );

									// If the change-password dialog is not confirmed, the old
									// password stays and the loop still retries with it.
									if (changePasswordDialog.DialogResult == DialogResult.OK)
									{
										projectSource.Password = changePasswordDialog.NewPassword;
									}
								}
								else
								{
									projectSource.Projects.Clear();

									return false;
								}
							}
							else
							{
								Utils.DisplayEVRELOROfficeSOAPError(dialog, sex);

								projectSource.Projects.Clear();

								return false;
							}
						}
						else
						{
							return false;
						}
					}
				}

				// A null project array leaves the current list untouched while still returning
				// true.
				if(projects != null)
				{
					// The list is cleared and rebuilt, so it holds exactly the projects returned.
					// For example, two returned projects produce a list of two, each linked back
					// to projectSource.
					projectSource.Projects.Clear();

					for (int i = 0; i < projects.Length; i++)
					{
						newProject = new Project();
						newProject.ProjectSource = projectSource;
						newProject.ProjectID = projects[i].ProjectDSSID;
						newProject.ProjectName = projects[i].ProjectName;
						newProject.Description = projects[i].ProjectDescription;

						projectSource.Projects.Add(newProject);
					}
				}
				
				return true;
			}
			catch(Exception ex)
			{
				// Unexpected errors are shown only if the user has not cancelled the dialog, but
				// the list is cleared either way.
				if ((dialog == null) || (dialog.DialogResult != DialogResult.Cancel))
				{
					Utils.DisplayEVRELOROfficeSystemError(dialog, ex);
				}

				projectSource.Projects.Clear();

				return false;
			}
		}
	}
}
