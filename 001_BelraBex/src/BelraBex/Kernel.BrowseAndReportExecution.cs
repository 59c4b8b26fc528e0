/*
 * Wraps the add-in's web service calls for browsing objects, reading object properties, fetching a
 * project folder, listing project sources, submitting a report and fetching report results. Each
 * method builds a connection object from the project and calls the service inside the same retry
 * loop. An access-denied WebException opens a CredentialsDialog and tries again, a send or receive
 * error is retried up to three times, and a SoapException that ReconnectSession accepts leads to a
 * new connection object and another try. The methods share the static _webServices,
 * _configOptions, _projectSources and _appAssist state. FindObjects starts a browse and polls it,
 * GetBrowseResults continues one by its BrowseID, and GetReportResults fetches results for an
 * instance that ExecuteReport submitted.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.Web.Services.Protocols;
using XmlProcessing;
using MineVio;
using MozartAddIn.EVRELORWebServices;
using Microsoft.Win32;

namespace BelraBex
{
	/// <summary>
	/// Contains 'shared' (or static) method that can be used by any class in the CallaVia Excel Add-in.
	/// </summary>
	internal partial class Kernel
	{
		#region Shared methods


		/// <summary>
		/// Gets the Browse results during an incremental browse.
		/// </summary>
		internal static void GetBrowseResults(BrowseInstance browseInstance)
		{
			// Stays null if the service call never succeeds, so the block that copies the results
			// is skipped.
			MWSBrowseInfo results=null;

			// Callers learn of every failure in this method only through browseInstance.Status,
			// which is set to MWSBrowseError before each early return.
			if(browseInstance.Project.IsConnected == false)
			{
				Utils.DisplayEVRELOROfficeError(browseInstance.ParentDialog, Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				browseInstance.Status = EnumMWSBrowseStatus.MWSBrowseError;
				return;
			}
			// The timeout is set on the shared _webServices object before the call, so it applies
			// to every later call made through that object as well.
			_webServices.Timeout = BrowseTimeout();
			try
			{
				MWSConnectInfo connectObj = WebServicesHelper.CreateMWSConnectionObject(browseInstance.Project);
				CredentialsDialog credDlg = null;

				// bRetry ends the loop only when a call succeeds; every failure branch either
				// loops again or returns. retryCount limits only send or receive errors: with the
				// check below, three retries are allowed, so there are at most four attempts for
				// that kind of error.
				bool bRetry = true;
				int retryCount = 0;
				while(bRetry)
				{
					try
					{
						// The service takes the sync setting as a one-element array, and it is set
						// to asynchronous here.
						MWSSyncCommunicationSetting[] syncFlag = new MWSSyncCommunicationSetting[1];
						MWSSyncCommunicationSetting syncflag = new MWSSyncCommunicationSetting();
						syncflag.eSyncFlag = EnumMWSSyncCommunicationSetting.MWSAsynchronous;
						syncFlag[0] = syncflag;

						MWSObjectInfoPropertySetSpec[] requestedProps = GetRequestedProperties();
						//Request one more than needed so that user can click on Find More button...
						results = _webServices.GetIncrementalBrowseResults(
															connectObj, 
															browseInstance.BrowseID,
															syncFlag,
															browseInstance.ObjectInfos.Count+1,
															_configOptions.SearchObjectsFetchSize,
															requestedProps);
						// Only reached when the call returned without throwing, so the loop ends
						// with results holding the service's reply.
						bRetry = false;
					}

					catch(WebException webEx)
					{
						// There is no counter on this branch, so the dialog keeps reappearing for
						// each access-denied error until the user clicks something other than OK.
						if(Utils.IsAccessDeniedError(webEx))
						{
							// The dialog is created once per call and reused on later attempts,
							// with only its password cleared, so the login ID the user typed
							// earlier stays filled in.
							if (credDlg == null)
							{
                                credDlg = new CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
							}
							else
							{
								credDlg.Password = string.Empty;
							}
							// Passing ParentDialog as owner keeps the credentials prompt tied to
							// the browse dialog.
							if(credDlg.ShowDialog(browseInstance.ParentDialog) != DialogResult.OK)
							{
								browseInstance.Status = EnumMWSBrowseStatus.MWSBrowseError;              
								return;
							}
						}
                        else if (Utils.IsSendOrReceiveError(webEx) && retryCount < 3)
                        {
                            // No wait happens between attempts; the loop calls the service again
                            // at once.
                            ++retryCount;
                        }
						else
						{
							Utils.DisplayEVRELOROfficeWebError(browseInstance.ParentDialog, webEx);
							browseInstance.Status = EnumMWSBrowseStatus.MWSBrowseError;              
							return;
						}						
					}
					catch(SoapException soapEx)
					{					
						// When ReconnectSession returns true, the old connection object is rebuilt
						// from the project so the next attempt uses the reconnected session.
						if(ReconnectSession(soapEx, browseInstance.Project, false))
						{
							connectObj = WebServicesHelper.CreateMWSConnectionObject(browseInstance.Project);
							Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetBrowseResults", "Inactive session was reconnected for project '" + browseInstance.Project.ProjectName + "'");
						}
						else
						{
							Utils.DisplayEVRELOROfficeSOAPError(browseInstance.ParentDialog, soapEx);
							browseInstance.Status = EnumMWSBrowseStatus.MWSBrowseError;              
							return;
						}
					}
				}

				// Status and BrowseID are copied for any reply, but the object list and ResultSize
				// change only when the browse has finished.
				if(results != null)
				{
					browseInstance.Status = results.Status;
					browseInstance.BrowseID = results.BrowseID;

					// While the status is still submitted, nothing is added and the caller is
					// expected to call again with the stored BrowseID.
					if(results.Status == EnumMWSBrowseStatus.MWSBrowseDone)
					{
						int nFiltered=0;
						//Add the results...
						if(results.ResultSize > 0)
						{
							CreateObjectInfosFromMWSBrowseInfo(results, browseInstance.Project, true, browseInstance.ObjectInfos, out nFiltered);
						}
						// ResultSize counts only objects that were kept. For example, if the
						// service reports 40 results and 3 of them are filtered out, ResultSize
						// becomes 37.
						browseInstance.ResultSize = results.ResultSize - nFiltered;
					}
				}
			}
			catch(Exception e)
			{
				// Any other exception, including one from building the connection object, marks
				// the browse as failed and shows a system error.
				browseInstance.Status = EnumMWSBrowseStatus.MWSBrowseError;              
				Utils.DisplayEVRELOROfficeSystemError(browseInstance.ParentDialog, e);
			}
		}	


		/// <summary>
		/// Reads the requested property groups for objects. It shows no message boxes: every
		/// failure is written to the log and the method returns null, so callers must treat null as
		/// failure.
		/// </summary>
		internal static MWSObjectInfoPropertySetGroup[] GetObjectProperties(Project project, MWSObjectInfoPropertySetGroup[] requestedPropGroups, ObjectInstance objectInstance)
		{
			MWSObjectInfoPropertySetGroup[] results=null;

			_webServices.Timeout = BrowseTimeout();

			try
			{
				MWSConnectInfo connectObj = WebServicesHelper.CreateMWSConnectionObject(project);
                CredentialsDialog credDlg = null;

				bool bRetry = true;
				int retryCount = 0;
				while(bRetry)
				{
					try
					{
						// The call goes through objectInstance's own WebServices object when it
						// has one, and otherwise through the shared _webServices.
						MSTRWS connection = _webServices;
						if(objectInstance != null)
						{
							if(objectInstance.WebServices != null)
							{
								connection = objectInstance.WebServices;
							}
						}
						// The property groups are sent exactly as the caller passed them; this
						// method does not build or check the request.
						results = connection.GetObjectProperties(connectObj, requestedPropGroups);
						bRetry = false;
					}
					catch(WebException webEx)
					{
						if( Utils.IsAccessDeniedError(webEx) )
						{
							if (credDlg == null)
							{
                                credDlg = new CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
							}
							else
							{
								credDlg.Password = string.Empty;
							}
							// Unlike the browse methods, this dialog has no owner window passed to
							// ShowDialog.
							if( credDlg.ShowDialog() != DialogResult.OK)
							{
								return null;
							}
						}
                        else if (Utils.IsSendOrReceiveError(webEx) && retryCount < 3)
                        {
                            ++retryCount;
                        }
						else
						{
							// Errors that are not retried end the method with null after logging
							// the message.
							Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetObjectProperties", "Failed to get properties: "+webEx.Message);
							return null;
						}
					}
					catch(SoapException soapEx)
					{					
						if(ReconnectSession(soapEx, project, false))
						{
							connectObj = WebServicesHelper.CreateMWSConnectionObject(project);
							Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetObjectProperties", "Inactive session was reconnected for project '" + project.ProjectName + "'");
						}
						else
						{
							Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetObjectProperties", "Failed to get properties: "+soapEx.Message);
							return null;
						}//end if
					}//end try
				}//end while
                
			}//end try
			catch(Exception e)
			{
				Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetObjectProperties", "Failed to get properties: "+e.Message);				
				return null;
			}
			// Null here means no call succeeded; a non-null array is the service's reply passed
			// through unchanged.
			return results;
		}


		/// <summary>
		/// Does an incremental browse for objects (reports, dossiers, prompts, etc.). 
		/// </summary>
		internal static ObjectInfos FindObjects(Form dialog, Project project, Restrictions restrictions, ObjectTypes objectTypes, EnumMWSSearchFlags searchFlags)
		{
			// The empty collection is returned on a disconnected project or an unexpected
			// exception, while credential cancellation and displayed web or SOAP errors return
			// null, so callers must handle both cases.
			ObjectInfos objectInfos = new ObjectInfos();

			//Count the restrictions and the types of objects requested...
			int nRestrictions = restrictions.Count;
			// The arrays are sized from the caller's collections before the connection check so
			// the loops below can fill them by index.
			MWSRestriction[] restrictionArray = new MWSRestriction[nRestrictions];	

			EnumMWSObjectType[] objectTypeArray = new EnumMWSObjectType[objectTypes.Count];

			MWSBrowseInfo mwsBrowseInfo=null;

			if(project.IsConnected == false)
			{
				Utils.DisplayEVRELOROfficeError(dialog, Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return objectInfos;
			}

			_webServices.Timeout = BrowseTimeout();

			try
			{
				// Each Restriction is copied into a service MWSRestriction, keeping its flag and
				// value in the same order as the input collection.
				MWSConnectInfo connectObj = WebServicesHelper.CreateMWSConnectionObject(project);

				//Set the restriction array...
				for(int i=0; i < nRestrictions; i++)
				{
					Restriction aRest = restrictions.Item(i);
					restrictionArray[i] = new MWSRestriction();
					restrictionArray[i].eRestrFlag = aRest.Flag;
					restrictionArray[i].RestrValue = aRest.Value;
				}

				//Set the object type array...
				for( int i=0; i < objectTypes.Count; i++)
				{
					objectTypeArray[i] = EnumMWSObjectType.MWSUnknown;
					objectTypeArray[i] = objectTypes.Item(i);
				}

				CredentialsDialog credDlg = null;

				bool bRetry = true;
				int retryCount = 0;
                // The same property spec is used for the first request and for every later poll,
                // so all fetched objects carry the same properties.
                MWSObjectInfoPropertySetSpec[] searchObjectProperties = GetRequestedProperties();
				while(bRetry)
				{
					try
					{
						// The browse is always submitted asynchronously by OR-ing MWSBrowseAsync
						// into the caller's flags. It starts at index 1 and fetches up to
						// SearchObjectsFetchSize objects.
						mwsBrowseInfo =_webServices.ExecuteIncrementalBrowse(connectObj, 
                                                                            restrictionArray, 
                                                                            objectTypeArray, 
                                                                            null, 
                                                                            searchFlags | EnumMWSSearchFlags.MWSBrowseAsync, 
                                                                            null, 
                                                                            1, 
                                                                            _configOptions.SearchObjectsFetchSize,
                                                                            searchObjectProperties);
						bRetry = false;
					}
					catch(WebException webEx)
					{
						if( Utils.IsAccessDeniedError(webEx) )
						{
							if (credDlg == null)
							{
                                credDlg = new CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
							}
							else
							{
								credDlg.Password = string.Empty;
							}
							if( credDlg.ShowDialog(dialog) != DialogResult.OK)
							{
								// Cancelling the credentials dialog ends the search with null, not
								// with an empty collection.
								return null;
							}
						}						
                        else if (Utils.IsSendOrReceiveError(webEx) && retryCount < 3)
                        {
                            ++retryCount;
                        }
						else
						{
							Utils.DisplayEVRELOROfficeWebError(dialog, webEx);
							return null;
						}
					}
					catch(SoapException soapEx)
					{					
						if(ReconnectSession(soapEx, project, false))
						{
							connectObj = WebServicesHelper.CreateMWSConnectionObject(project);
							Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.FindObjects", "Inactive session was reconnected for project '" + project.ProjectName + "'");
						}
						else
						{
							Utils.DisplayEVRELOROfficeSOAPError(dialog, soapEx);
							return null;
						}//end if
					}//end try
				}//end while

				// A new BrowseInstance keeps the browse ID and collects the objects across the
				// first reply and every poll that follows.
				if(mwsBrowseInfo != null)
				{
					BrowseInstance browseInstance = new BrowseInstance();
					browseInstance.Status =  mwsBrowseInfo.Status;
					browseInstance.BrowseID = mwsBrowseInfo.BrowseID;

					if(mwsBrowseInfo.Status == EnumMWSBrowseStatus.MWSBrowseDone)
					{
						// When the first reply is already done, its objects are added here, and
						// the poll loop below only runs if the server reports more than were
						// added.
						browseInstance.ObjectInfos.Clear();
                        int folderRead = 0;
						if(mwsBrowseInfo.ResultSize > 0)
						{
							CreateObjectInfosFromMWSBrowseInfo(mwsBrowseInfo, project, false, browseInstance.ObjectInfos, out folderRead);
						}
						// ResultSize is set once from the first done reply minus the filtered
						// count; the poll loop then only lowers it by each later filtered count.
						browseInstance.ResultSize = mwsBrowseInfo.ResultSize - folderRead;
					}//end if

                    // WaitOne with a zero timeout only tests whether cancellation has been
                    // signalled, without blocking. When it already has been, no polling is done
                    // and whatever the first reply gave is returned.
                    if (_appAssist == null || !_appAssist.CancelEvent.WaitOne(0, false))
                    {
                        // Polling goes on while the server is still working, or while it is done
                        // but reports more results than are held. For example, with ResultSize 120
                        // and 50 objects held, the next request starts at index 51.
                        while (mwsBrowseInfo.Status == EnumMWSBrowseStatus.MWSBrowseSubmitted ||
                                (mwsBrowseInfo.Status == EnumMWSBrowseStatus.MWSBrowseDone && mwsBrowseInfo.ResultSize > browseInstance.ObjectInfos.Count))
                        {
                            bRetry = true;
                            retryCount = 0;
                            while (bRetry)
                            {
                                try
                                {
                                    // Unlike the first request, polls send no sync setting, and
                                    // they reuse the browse ID from the latest reply.
                                    mwsBrowseInfo = _webServices.GetIncrementalBrowseResults(connectObj,
                                        mwsBrowseInfo.BrowseID,
                                        null,
                                        browseInstance.ObjectInfos.Count + 1,
                                        _configOptions.SearchObjectsFetchSize,
                                        searchObjectProperties);
                                    bRetry = false;
                                }
                                catch (WebException webEx)
                                {
                                    // Polls handle only send or receive errors; a SoapException
                                    // here goes to the outer catch, which shows a system error and
                                    // returns the still-empty objectInfos.
                                    if (Utils.IsSendOrReceiveError(webEx) && retryCount < 3)
                                    {
                                        ++retryCount;
                                    }
                                    else
                                    {
                                        Utils.DisplayEVRELOROfficeWebError(dialog, webEx);
                                        return null;
                                    }
                                }
                            }//end while

                            if (mwsBrowseInfo.Status == EnumMWSBrowseStatus.MWSBrowseDone)
                            {
                                int filtered = 0;
                                if (mwsBrowseInfo.ResultSize > 0)
                                {
                                    CreateObjectInfosFromMWSBrowseInfo(mwsBrowseInfo, project, false, browseInstance.ObjectInfos, out filtered);
                                }
                                // Only the filtered count is subtracted here, since ResultSize was
                                // already set from the first done reply.
                                browseInstance.ResultSize -= filtered;
                            }

                            // Cancellation is checked after each fetch. It cancels the server-side
                            // browse and forces the status to cancel so the while condition ends
                            // the loop.
                            if (_appAssist != null && _appAssist.CancelEvent.WaitOne(0, false))
                            {
                                CancelBrowse(browseInstance);
                                mwsBrowseInfo.Status = EnumMWSBrowseStatus.MWSBrowseCancel;
                            }

                            // The wait applies only while the server is still working; a done
                            // reply with more results is fetched again at once.
                            if (mwsBrowseInfo.Status == EnumMWSBrowseStatus.MWSBrowseSubmitted)
                                Thread.Sleep(_configOptions.WebServicesResultPollingTimer);
                        }//end while
                    }

                    // Objects gathered before a cancel are still returned.
                    objectInfos = browseInstance.ObjectInfos;
				}//end if
            }//end try
			catch(Exception ex)
			{
				// After this catch, objectInfos is still the empty collection unless it was
				// already replaced above.
				Utils.DisplayEVRELOROfficeSystemError(dialog, ex);
			}

			return objectInfos;
		}//end FindObjects method


		/// <summary>
		/// Gets project folder.
		/// </summary>
		internal static Folder GetProjectFolder(Project project, EnumMWSProjectFolder eFolder)
		{
			// Null is returned whenever the folder could not be read, including when the
			// connection check fails or the user cancels the credentials dialog.
			Folder returnObj=null;
			MWSObjectInfo mwsObjInfo=null;

			// This method has no owner window, so its message boxes and credentials dialog are
			// shown without a parent.
			if(project.IsConnected == false)
			{
				Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return returnObj;
			}

			_webServices.Timeout = BrowseTimeout();

			try
			{
				MWSConnectInfo connectObj = WebServicesHelper.CreateMWSConnectionObject(project);
				CredentialsDialog credDlg = null;

				bool bRetry = true;
				int retryCount = 0;
				while(bRetry)
				{
					try
					{
						mwsObjInfo = _webServices.GetProjectFolder(
							connectObj,
							eFolder);

						bRetry = false;
					}
					catch(WebException webEx)
					{
						if( Utils.IsAccessDeniedError(webEx) )
						{
							if (credDlg == null)
							{
                                credDlg = new CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
							}
							else
							{
								credDlg.Password = string.Empty;
							}
							// Cancelling the dialog returns the still-null folder without showing
							// an error.
							if( credDlg.ShowDialog() != DialogResult.OK)
							{
								return returnObj;
							}
						}
                        else if (Utils.IsSendOrReceiveError(webEx) && retryCount < 3)
                        {
                            ++retryCount;
                        }
						else
						{
							Utils.DisplayEVRELOROfficeWebError(webEx);
							return returnObj;
						}
					}
					catch(SoapException soapEx)
					{					
						if(ReconnectSession(soapEx, project, false))
						{
							connectObj = WebServicesHelper.CreateMWSConnectionObject(project);
							Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetProjectFolder", "Inactive session was reconnected for project '" + project.ProjectName + "'");
						}
						else
						{
							Utils.DisplayEVRELOROfficeSOAPError(soapEx);
							return returnObj;
						}//end if
					}//end try
				}//end while

				if(mwsObjInfo != null)
				{
					// The object ID from the service is stored as both FolderID and ObjectID.
					returnObj = new Folder();
					returnObj.FolderID = mwsObjInfo.ObjID;
					returnObj.IsHidden = mwsObjInfo.ObjIsHidden;			
					returnObj.ObjectID = mwsObjInfo.ObjID;
					returnObj.ObjectName = mwsObjInfo.ObjName;
					returnObj.Type = mwsObjInfo.ObjType;
					returnObj.SubType = mwsObjInfo.ObjSubType;
					returnObj.Path = mwsObjInfo.ObjPath;
					returnObj.ParentFolderID = mwsObjInfo.ObjParentFolderID;
					returnObj.CreationTime = mwsObjInfo.ObjCreationTime;
					returnObj.Description = mwsObjInfo.ObjDescription;
					// Access rights are turned into a string by WebServicesHelper.ToString and not
					// kept as the service type.
					returnObj.Access =  WebServicesHelper.ToString(mwsObjInfo.ObjAccessRights);
				}//end if
			}//end try
			catch(Exception ex)
			{
				Utils.DisplayEVRELOROfficeSystemError(ex);
			}
			return returnObj;
		}//end GetProjectFolder method



		/// <summary>
		/// Gets all the project sources from the Web Server.
		/// </summary>
		internal static ProjectSources GetProjectSources(Form dialog)
		{
			//Set timeout
			_webServices.Timeout = BrowseTimeout();

			//get the properties from Application Server
			GetWebServicesProperties();

			// _projectSources is a shared collection that is cleared on every call, so after a
			// failure callers see it empty, not with its earlier entries.
			_projectSources.Clear();
			ProjectSource projectSource;
			MWSProjectSourceInfo[] projSources = null;

			try
			{
				CredentialsDialog	credDlg = null;

				bool bRetry = true;
				int retryCount = 0;
				while (bRetry)
				{
					try
					{
						projSources = _webServices.GetProjectSources();
						bRetry = false;
					}
					catch (WebException webEx)
					{
						// If the caller's dialog has already been closed with Cancel, errors are
						// not retried or shown and the method returns null.
						if (dialog==null || dialog.DialogResult != DialogResult.Cancel)
						{
							if( Utils.IsAccessDeniedError(webEx) )
							{
								if (credDlg == null)
								{
                                    credDlg = new CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
								}
								else
								{
									credDlg.Password = string.Empty;
								}
								if( credDlg.ShowDialog(dialog) != DialogResult.OK)
								{
									return _projectSources;
								}
							}
                            else if (Utils.IsSendOrReceiveError(webEx) && retryCount < 3)
                            {
                                ++retryCount;
                            }
							else
							{
								Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetProjectSources", "Failed to get project sources: "+webEx.Message);
								return _projectSources;
							}
						}
						else
						{
							// This is the only path that returns null; every other exit returns
							// the shared collection.
							return null;
						}//end if
					}
				}//end while

				// Each service entry becomes one ProjectSource, added in the service's order.
				if(projSources != null)
				{
					for(int i=0;i<projSources.Length;i++)
					{
						projectSource = new ProjectSource();
						projectSource.ServerName = projSources[i].ServerName;
						projectSource.ProjectSourceName = projSources[i].ProjSourceName;
						projectSource.AuthenticationMode = projSources[i].AuthMode;
						projectSource.PortNumber = projSources[i].PortNumber;
						_projectSources.Add(projectSource);
					}
				}
				else
				{
					// A null reply is reported to the user, and the collection stays empty.
					Utils.DisplayEVRELOROfficeError(dialog, Utils.GetEVRELOROfficeString("MOZ_NO_PROJECT_SOURCES"));
				}
			}//end try
			catch(SoapException soapEx)
			{
				// SOAP errors are caught outside the retry loop here, so this method makes no
				// attempt to reconnect a session.
				if (dialog==null || dialog.DialogResult != DialogResult.Cancel)
				{
					// if fetch web services properties failure message different from existed error message
					if (soapEx.Message != _propertiesFailureMessage)
					{
						Utils.DisplayEVRELOROfficeSOAPError(dialog, soapEx);
					}
				}

			}
			catch(Exception e)
			{
				if (dialog==null || dialog.DialogResult != DialogResult.Cancel)
				{
					Utils.DisplayEVRELOROfficeSystemError(dialog, e);
				}
			}

			return _projectSources;		
		}//end GetProjectSources method
        
		/// <summary>
		/// Executes the specified the report.
		/// </summary>
		internal static string ExecuteReport(ReportInstance reportInstance, string answerPrompt)
		{
            // Outcomes are reported through reportInstance.Status and through the fields that
            // PopulateReportInstance fills, not through this value.
            string instanceId = string.Empty;
			MWSExecuteInfo executeInfo = null;

			EventMarker clock = new EventMarker();
			clock.StartNow();

			// The start entry notes whether a prompt answer was supplied; otherwise both branches
			// log the same way.
			if( (answerPrompt != null) && ( answerPrompt.Length > 0 ))
			{
				Logger.WriteLogEntry("Execution","Profile","BelraBex.Kernel.ExecuteReport", reportInstance.Guid, "Start execution of report (with prompt answer) '"+reportInstance.ReportName+"'");
			}
			else
			{
				Logger.WriteLogEntry("Execution","Profile","BelraBex.Kernel.ExecuteReport", reportInstance.Guid, "Start execution of report '"+reportInstance.ReportName+"'");
			}

			Form parent = reportInstance.ExecuteStatusDialog;

			// This early return happens before the try, so the finally block's end-of-execution
			// log entry is not written for a disconnected project.
			if(reportInstance.Project.IsConnected == false)
			{
				Utils.DisplayEVRELOROfficeError(parent, Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				reportInstance.Status = EnumProcessStatus.CONNECTION_ERROR;
				return instanceId;
			}
			//set timeout for the web services object
			reportInstance.WebServices.Timeout = ExecuteTimeout();
			try
			{
				MWSConnectInfo connectObj = WebServicesHelper.CreateMWSConnectionObject(reportInstance.Project);
				MWSResultsWindow resultsWin = null;
                CredentialsDialog credDlg = null;

                bool bRetry = true;
                int retryCount = 0;
                while (bRetry)
                {
                    try
                    {
                        EnumMWSResultFlags resultFlags = reportInstance.ResultFlags;
                        // For any representation other than HTML, the request asks for the result
                        // size only and passes a results window built from fixed arguments by
                        // CreateMWSResultsWindow. For HTML, resultsWin stays null.
                        if (reportInstance.DataRepresentation != EnumMOIExecutionType.MOIHtml)
                        {
                            resultFlags |= EnumMWSResultFlags.MWSResultSizeOnly;

                            // Because resultsWin is rebuilt inside the loop, each retry sends a
                            // fresh window together with the flags it goes with.
                            resultsWin = WebServicesHelper.CreateMWSResultsWindow(0, 0, 1, 1, true);
                        }

                        executeInfo = reportInstance.WebServices.ExecuteReport(connectObj,
                                                                                reportInstance.ReportName,
                                                                                reportInstance.ReportID,
                                                                                answerPrompt,
                                                                                reportInstance.ExecutionFlags,
                                                                                resultsWin,
                                                                                null,
                                                                                resultFlags,
                                                                                null);
                        bRetry = false;
                    }
                    catch (WebException webEx)
                    {
                        if (Utils.IsAccessDeniedError(webEx))
                        {
                            if (credDlg == null)
                            {
                                credDlg = new CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            }
                            else
                            {
                                credDlg.Password = string.Empty;
                            }
                            if (credDlg.ShowDialog(parent) != DialogResult.OK)
                            {
                                reportInstance.Status = EnumProcessStatus.CONNECTION_ERROR;
                                return instanceId;
                            }
                        }
                        else if (Utils.IsSendOrReceiveError(webEx) && retryCount < 3)
                        {
                            ++retryCount;
                        }
                        else
                        {
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.ExecuteReport", reportInstance.Guid, "Failed to submit report '" + reportInstance.ReportName + "' for execution: " + webEx.Message);
                            reportInstance.Status = EnumProcessStatus.ERROR_SUBMITTING_TO_MWS;
                            return instanceId;
                        }
                    }
                    catch (SoapException soapEx)
                    {
                        // ReconnectSession is called here with true, unlike the other methods in
                        // this file, which pass false.
                        if (ReconnectSession(soapEx, reportInstance.Project, true))
                        {
                            connectObj = WebServicesHelper.CreateMWSConnectionObject(reportInstance.Project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.ExecuteReport", reportInstance.Guid, "Inactive session was reconnected for project '" + reportInstance.Project.ProjectName + "'");
                        }
                        else
                        {
                            reportInstance.Status = EnumProcessStatus.ERROR_SUBMITTING_TO_MWS;
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.ExecuteReport", reportInstance.Guid, "Failed to submit report '" + reportInstance.ReportName + "' for execution: " + Utils.GetSOAPErrorMessage(soapEx));
                            return instanceId;
                        }
                    }
                }

				if(executeInfo != null)
				{
					// An ID returned by the service replaces the report ID, and a null or empty ID
					// leaves the caller's ID in place.
					if(executeInfo.ObjID != null && executeInfo.ObjID != string.Empty)
					{
						reportInstance.ReportID = executeInfo.ObjID;
					}

                    // The same results window that was sent, or null for HTML, is passed on so
                    // that PopulateReportInstance can read the reply against it.
                    PopulateReportInstance(executeInfo, reportInstance, 0, resultsWin);

					reportInstance.SessionID = executeInfo.Session;
				}
			}//end try
			catch(Exception e)
			{
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.ExecuteReport", reportInstance.Guid, "Failed to submit report '" + reportInstance.ReportName + "' for execution: "+e.Message);				
                reportInstance.Status = EnumProcessStatus.ERROR_SUBMITTING_TO_MWS;
			}
			finally
			{
				// The finally block logs the elapsed time after success and after every return
				// inside the try, including the error returns.
				clock.StopNow();
				Logger.WriteLogEntry("Execution", "Profile", "BelraBex.Kernel.ExecuteReport", reportInstance.Guid, "End execution of report '"+reportInstance.ReportName+"' [elapsed time: "+clock.ToString()+"]");
			}
            return instanceId;
		}//end ExecuteReport method


		/// <summary>
		/// Gets the report results.
		/// </summary>
		internal static void GetReportResults(ReportInstance reportInstance, string answer)
		{
			MWSExecuteInfo executeInfo = null;

			Form parent = reportInstance.ExecuteStatusDialog;

			EventMarker clock = new EventMarker("Get Report Results");
			clock.StartNow();

			//set timeout
			reportInstance.WebServices.Timeout = ExecuteTimeout();

			try
			{
				MWSConnectInfo connectObj = WebServicesHelper.CreateMWSConnectionObject(reportInstance.Project);
				MWSResultsWindow resultsWin = null;
				CredentialsDialog credDlg = null;

				bool bRetry = true;
				int retryCount = 0;
				while(bRetry)
				{
					try
					{
						EnumMWSResultFlags resultFlags = reportInstance.ResultFlags;
						// Size-only mode and the results window are used only for non-HTML output
						// that is not PDF. With the MWSPDF flag set, the flags go out unchanged
						// and resultsWin stays null.
						if(reportInstance.DataRepresentation != EnumMOIExecutionType.MOIHtml)
						{
							if( ( resultFlags & EnumMWSResultFlags.MWSPDF ) != EnumMWSResultFlags.MWSPDF )
							{
								resultFlags |= EnumMWSResultFlags.MWSResultSizeOnly;
								resultsWin = WebServicesHelper.CreateMWSResultsWindow(0,0,1,1,true);
							}
						}
                        // A non-empty MessageName is copied into the export settings, and the
                        // settings are created first if the instance has none, so the request
                        // carries the history list message name.
                        if ((reportInstance.MessageName != null) && (reportInstance.MessageName.Length > 0))
						{
                            if (reportInstance.ExportSettings == null)
                            {
                                reportInstance.ExportSettings = new MWSExecutionSettings();
                            }
                            reportInstance.ExportSettings.HistoryListMessageName = reportInstance.MessageName;
						}

						// The request is keyed by ReportID and MessageID, which are expected to be
						// set on the instance already, for example by an earlier ExecuteReport.
						executeInfo = reportInstance.WebServices.GetReportResults(
							connectObj,
							answer,
							reportInstance.ReportID,
							reportInstance.MessageID,
							reportInstance.ExecutionFlags,
							resultsWin,
							null,
							resultFlags,
							reportInstance.ExportSettings);

						bRetry = false;
					}
					catch(WebException webEx)
					{
						if( Utils.IsAccessDeniedError(webEx) )
						{
							if (credDlg == null)
							{
                                credDlg = new CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
							}
							else
							{
								credDlg.Password = string.Empty;
							}
							if( credDlg.ShowDialog(parent) != DialogResult.OK)
							{
								reportInstance.Status = EnumProcessStatus.CONNECTION_ERROR;
								return;
							}
						}
                        else if (Utils.IsSendOrReceiveError(webEx) && retryCount < 3)
                        {
                            ++retryCount;
                        }
						else
						{
							Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetReportResults", reportInstance.Guid, "Failed to get results for report '"+reportInstance.ReportName+"': "+webEx.Message);
							reportInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
							return;
						}
					}
					catch(SoapException soapEx)
					{					
						// A reconnect rebuilds the connection object, and the loop tries again
						// with the same answer and settings.
						if(ReconnectSession(soapEx, reportInstance.Project, false))
						{
							connectObj = WebServicesHelper.CreateMWSConnectionObject(reportInstance.Project);
							Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetReportResult", reportInstance.Guid, "Inactive session was reconnected for project '" + reportInstance.Project.ProjectName + "'");
						}
						else
						{
							Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetReportResults", reportInstance.Guid, "Failed to get results for report '"+reportInstance.ReportName+"': "+Utils.GetSOAPErrorMessage(soapEx));
							reportInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
							return;
						}
					}
				}

				// A null reply leaves reportInstance unchanged, including its Status.
				if(executeInfo != null)
				{
				    PopulateReportInstance(executeInfo, reportInstance, 0, resultsWin);
				}
			}//end try
			catch(Exception e)
			{
				reportInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetReportResults", reportInstance.Guid, "Failed to get results for report '"+reportInstance.ReportName+"': "+e.Message);				
			}	
			finally
			{
				// The elapsed time is logged on every exit from the try, including the early
				// returns in the catch blocks.
				clock.StopNow();
				Logger.WriteLogEntry("Execution", "Profile", "BelraBex.Kernel.GetReportResults", reportInstance.Guid, clock.ToString());
			}

		}//end GetReportResults method

		#endregion
	}
}
