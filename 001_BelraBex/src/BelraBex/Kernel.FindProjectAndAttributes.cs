/*
 * Finds and connects a project for a caller, and browses a project's hierarchies, attribute
 * children, attribute parents and attribute elements through the web service. FindProject holds a
 * lock on the shared _projectSources list for the whole search. It picks a project source by name
 * or server name, then reuses or creates a ConnectedProjectSource, prompting for credentials until
 * projects load or the user cancels. Last, it picks a project by ID or name and connects it. The
 * four browse methods share one pattern: set the browse timeout, build connect info, call the
 * service in a retry loop, map the reply into prompt info objects and log a profiling entry in
 * finally. On failure they return whatever collection was built so far, possibly empty.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using MozartAddIn;
using EVRELORWebServices = MozartAddIn.EVRELORWebServices;


namespace BelraBex
{
	/// <summary>
	/// kernel class for CallaVia Office
	/// </summary>
    internal partial class Kernel
	{		
		#region Class Static Methods, Non-Public

        /// <summary>
        /// Returns a status that moves forward as the search gets further: NO_PROJECT_SOURCE until
        /// a source matches, NO_PROJECT once one does, then SUCCESS, or USER_CANCEL_CONNECT when
        /// the login dialog is cancelled or the connect fails. The project is set only on SUCCESS
        /// and is null otherwise. Exceptions are logged, not thrown, so callers must check the
        /// returned status.
        /// </summary>
        internal static EnumFindProjectStatus FindProject(Form parentDialog, string projectSourceServerName, string projectSourceName
            , string projectName, string projectID, string loginID, string password, EVRELORWebServices.EnumMWSAuthMode authMode, out Project project)
		{
			project = null;
			EnumFindProjectStatus findProjectStatus = EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT_SOURCE;
			int indexProjectSource = -1;
			// Captured before any dialog or RequiresCredentials call can change loginID, so a new
			// connection can record the login the caller first asked for as PrevLoginID.
			string previousLoginID = loginID;
			
			// Created once before the lock and reused on every pass of the credential loop below,
			// so it keeps what the user typed between prompts.
			MineVio.LoginDialog loginDialog = new MineVio.LoginDialog(authMode, loginID, password, projectName);

			try
			{
				// Held until the finally block, so concurrent callers cannot load or change
				// project sources or their connections mid-search. Any dialog shown below is shown
				// while this lock is held.
				Monitor.Enter(_projectSources);

				// load ProjectSources, if empty
				if(_projectSources.Count == 0)
                {
                    // Lazy load on first use; an empty list after this call leaves the status at
                    // NO_PROJECT_SOURCE.
                    GetProjectSources(parentDialog);
                }
				
				// if configured, match a ProjectSource name, else match a ProjectSource servername
				if (ConfigOptions.UseProjectSourceNameToConnect)
				{
					// Case-insensitive name match; the first matching source wins. If nothing
					// matches, the status stays NO_PROJECT_SOURCE and the server-name pass below
					// still runs.
					for (int i = 0; i < _projectSources.Count; i++)
					{
						ProjectSource projectSource = _projectSources.Item(i);
						
						if(string.Compare(projectSourceName, projectSource.ProjectSourceName, true) == 0)
						{
							findProjectStatus = EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT;
							
							indexProjectSource = i;
							break;
						}
					}
				}

				// default: match a ProjectSource server name
				if (findProjectStatus == EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT_SOURCE)
				{
					// The first source on a matching server is kept as a fallback. A later source
					// on the same server whose name also matches replaces it and ends the loop.
					// Example: sources [A on srv1, B on srv1] with name B give index 0 first, then
					// index 1.
					for (int i = 0; i < _projectSources.Count; i++)
					{
						ProjectSource projectSource = _projectSources.Item(i);

						if (Utils.ServerNameMatch(projectSource.ServerName, projectSourceServerName, false))
						{
							// Guards the fallback so that only the first server match sets the
							// index; later server-only matches leave it alone.
							if (findProjectStatus == EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT_SOURCE)
							{
								findProjectStatus = EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT;
								
								indexProjectSource = i;
							}

							if(string.Compare(projectSource.ProjectSourceName, projectSourceName, true) == 0)
							{
								indexProjectSource = i;
								
								break;
							}
						}
					}
				}

				// match a single ProjectSource server name, among the list of normalized server names.
				if (indexProjectSource < 0)
				{
					// A last attempt, run only when both passes above found nothing. It calls
					// ServerNameMatch with true instead of false and takes the first hit.
					for (int i = 0; i < _projectSources.Count; i++)
					{
						ProjectSource projectSource = _projectSources.Item(i);

						if (Utils.ServerNameMatch(projectSource.ServerName, projectSourceServerName, true))
						{
							findProjectStatus = EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT;

							indexProjectSource = i;
							break;
						}
					}					
				}

				// connect to the project
				if (findProjectStatus == EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT)
				{
					// The index is known to be valid here, because every path that sets NO_PROJECT
					// also sets indexProjectSource.
					ProjectSource projectSource = _projectSources.Item(indexProjectSource);

					// if no password supplied, we attempt to find in the ConnectionInfos collection
					if (password == null || password.Length == 0)
					{
						// A stored password is used only when the caller passed none. It is looked
						// up by source and login ID.
						ConnectionInfo connectionInfo = ConnectionInfos.FindConnection(projectSource, loginID);

						if (connectionInfo != null)
						{
							password = connectionInfo.Password;
						}
					}
					
					ConnectedProjectSource connectedProjectSource = null;

                    ConnectedProjectSource anyConnectedProjectSource = null;

					// if a credential was passed in, then find a connection that matches the user id
					if (loginID != null && loginID.Length > 0)
					{
						// With a login ID, connection choice is left to GetConnectedProjectSource,
						// and the scan of existing connections below is skipped.
						connectedProjectSource = projectSource.GetConnectedProjectSource(loginID, password, authMode, true);
					}
					else // look for any connection
					{
						// find a connection that contains the project
						if (projectSource.ConnectedProjectSources.Count > 0)
						{
							// Looks for a connection that already has the wanted project
							// connected, preferring one found by ID. The break only leaves the
							// inner loop; the check after it stops the outer one.
							for (int i = 0; i < projectSource.ConnectedProjectSources.Count; i++)
							{
								for (int j = 0; j < projectSource.ConnectedProjectSources.Item(i).Projects.Count; j++)
								{									
									Project p = projectSource.ConnectedProjectSources.Item(i).Projects.Item(j);

									if (p.IsConnected)
									{
										// Because && binds tighter than ||, this reads: the IDs
										// match, or (no ID was given or the project has no ID) and
										// the names match.
										if ((projectID != null && String.Compare(projectID, p.ProjectID, true) == 0) 
											|| (projectID == null || p.ProjectID.Length == 0) && String.Compare(projectName, p.ProjectName, true) == 0)
										{
											connectedProjectSource = projectSource.ConnectedProjectSources.Item(i);
											break;
										}
										else
                                        {
                                            if (String.Compare(projectName, p.ProjectName, true) == 0)
                                            {
                                                // Overwritten on each name-only match, so the last
                                                // such connection is remembered as the fallback.
                                                anyConnectedProjectSource = projectSource.ConnectedProjectSources.Item(i);
                                            }
                                        }
									}
								}

								if (connectedProjectSource != null)
								{
									break;
								}
							}

							// If we get here and we did not find a loaded project
							if (connectedProjectSource == null)
							{
                                // Fallback order: a connection holding a same-named connected
                                // project, else the first connection in the list.
                                if (anyConnectedProjectSource != null)
                                {
                                    connectedProjectSource = anyConnectedProjectSource;
                                }
                                else
                                {
                                    connectedProjectSource = projectSource.ConnectedProjectSources.Item(0);
                                }
							}
						}

						// no connection was found, create one
						else
						{
							// attempt to make new connection, ask for credentials until connected.
							connectedProjectSource = new ConnectedProjectSource(projectSource);
						}
					}

					// get projects, if we still don't have any projecst, prompt for credentials
					if (connectedProjectSource.Projects.Count == 0)
					{
						// firstTime lets the first pass try the existing credentials without a
						// dialog when RequiresCredentials says none are needed. Every later pass
						// shows the login dialog.
						bool reconnecting = true;
						bool firstTime = true;

						while(reconnecting)
						{
							if (Utils.RequiresCredentials(authMode, ref loginID, password) || firstTime == false)
							{
								// An ExecuteStatusDialog has the dialog shown through Invoke on
								// its ShowDialogDelegate, which runs it on the thread that owns
								// that form. Any other parent, or none, shows it modally here.
								if (parentDialog != null && parentDialog is MineVio.ExecuteStatusDialog)
								{
									MineVio.ExecuteStatusDialog executeStatusDialog = (MineVio.ExecuteStatusDialog)parentDialog;
									executeStatusDialog.Invoke(executeStatusDialog.ShowDialogDelegate, loginDialog);

								}
								else // parentDialog == null, or may be a raw Form
								{
									loginDialog.ShowDialog(parentDialog);
								}
						
								loginDialog.Hide();				
						
								// Cancel sets the cancel status and leaves the credential loop
								// through the break; the project search below still runs on the
								// current connection.
								if(loginDialog.IsCancelled)
								{
									project = null;
									reconnecting = false;
									findProjectStatus = EnumFindProjectStatus.FIND_PROJECT_USER_CANCEL_CONNECT;
									break;
								}
								else
								{
									loginID = loginDialog.LoginID;
									password = loginDialog.Password;

									// Each accepted login replaces the connection with the one
									// returned for the new credentials.
									connectedProjectSource = projectSource.GetConnectedProjectSource(loginID, password, authMode, true);
									connectedProjectSource.PrevLoginID = previousLoginID;
								}
							}

                            else // make a default connection, user can reconnection later using credentialsdialog if they'r better credentials
                            {
                                // save password if it was used based connection setting
                                connectedProjectSource.LoginID = loginID;
                                // Stores the caller's credentials and auth mode on the connection
                                // used for the default, no-dialog attempt.
                                connectedProjectSource.Password = password;
                                connectedProjectSource.AuthenticationMode = authMode;
                            }

							// if still not connected, retry loop
							if (reconnecting)
							{
								// Projects are fetched only when the connection has none, so a
								// connection returned with projects already loaded is not fetched
								// again.
								if(connectedProjectSource.Projects.Count == 0)
								{
									GetProjects(connectedProjectSource, parentDialog);
								}

								// Only a connection that yields at least one project is added to
								// the source's list. An empty result keeps the loop going and
								// shows the dialog on the next pass.
								if(connectedProjectSource.Projects.Count > 0)
								{
									reconnecting = false;

									// add connection to list, only if project count > 0
									projectSource.ConnectedProjectSources.Add(connectedProjectSource);
								}
							}

							// From here on, each pass shows the login dialog until projects load
							// or the user cancels.
							firstTime = false;
						}
					}
					
					// iterate through list of projects to find one that matches project name (try the default first)
					project = null;
                    // Holds the last project that matched only by name. It is used when no project
                    // matched by the stricter rule.
                    Project anyProject = null;

                    Projects projects = connectedProjectSource.Projects;

					for (int i = 0; i < projects.Count; i++)
					{
						// Unlike the scan above, the second clause tests whether the requested
						// projectID is null or empty. Example: projectID "" and name "Sales" never
						// match by the first clause unless the project's ID is also empty, but
						// they do match by the second on the name.
						if (( projectID != null && String.Compare(projectID, projects.Item(i).ProjectID, true) == 0) 
							|| (projectID == null || projectID.Length == 0) && String.Compare(projectName, projects.Item(i).ProjectName, true) == 0)
						{		
							project = projects.Item(i);
							break;
						}
                        else
                        {
                            if (String.Compare(projectName, projects.Item(i).ProjectName, true) == 0)
                            {
                                anyProject = projects.Item(i);
                            }
                        }

					}

                    if(project == null && anyProject != null)
                    {
                        project = anyProject;
                    }

					// found a project, load it
					if (project != null)
					{
						// if it's already connected then don't execute the bulk of this code
						if(project.IsConnected)
						{
							// A project that is already connected is reported as found, with no
							// reconnect and no reload of its visualizations.
							findProjectStatus = EnumFindProjectStatus.FIND_PROJECT_SUCCESS;
						}
						else
						{
							// some connection is good, so get the objects
							project.SessionID = null;
							// The session ID is cleared just before this, so the connect starts a
							// new session rather than reusing an old one.
							if (ConnectToProject(connectedProjectSource, project, parentDialog))
							{
								findProjectStatus = EnumFindProjectStatus.FIND_PROJECT_SUCCESS;
                                
								// Visualization lists are loaded only after a fresh connect; 50 is
								// passed through to GetVisualizationLists as given.
								project.Visualizations = GetVisualizationLists(project, 50, parentDialog); 
							}
							else // no connection was good, so remove this connection
							{
                                 // A failed connect drops this connection from the source and is
                                 // reported as a user cancel.
                                 projectSource.ConnectedProjectSources.Remove(connectedProjectSource);

                                findProjectStatus = EnumFindProjectStatus.FIND_PROJECT_USER_CANCEL_CONNECT;
							}
						}
					}
				}

				// if any of the possible error conditions exist, no project
				if (findProjectStatus != EnumFindProjectStatus.FIND_PROJECT_SUCCESS)
				{
					// Enforces that callers get a project only together with SUCCESS.
					project = null;
				}
				else if(_appAssist != null && _appAssist.ActiveProject == null)
				{
					// update the ActiveAssistant's project if it doesn't have one yet
					if (String.Compare(loginID, project.ProjectSource.LoginID, true) == 0 || loginID == null || loginID.Length == 0)
					{
						// The first found project becomes the assistant's active project only when
						// there is none yet and the login is empty or matches the source's login
						// (case-insensitive).
						_appAssist.ActiveProject = project;
					}
				} 
				
                // Not-found cases are logged with the names searched and the web services server,
                // to help diagnose configuration.
                if (findProjectStatus == EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT_SOURCE)
				{					
					Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.FindProject", 
                        BelraBex.Utils.GetEVRELOROfficeString("MOZ_NO_PROJECT_SOURCE_FOUND2", projectSourceName, projectSourceServerName, BelraBex.WebServicesHelper.ToString(authMode)
                        , Utils.GetWebServicesServerName(GetWebServicesURL())));
				}
				else if (findProjectStatus == EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT)
				{
					Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.FindProject", 
                        BelraBex.Utils.GetEVRELOROfficeString("MOZ_NO_PROJECT_FOUND2", projectName, projectSourceName, Utils.GetWebServicesServerName(GetWebServicesURL())));
				}
			}
			catch(Exception ex)
			{
				// The status returned is whatever was reached before the exception.
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.FindProject", ex.Message);
			}
			finally
			{
				// Released on every path, including exceptions, so the lock taken above is never
				// left held.
				Monitor.Exit(_projectSources);
			}

			// A non-SUCCESS status always comes with a null project, except when an exception
			// skipped the reset above.
			return findProjectStatus;
		}
		
		
		
		/// <summary>
        /// builds a collection of PromptAttributeInfos from the prompt object.
        /// format of prompt is thus:
        /// a root node maps into the Hierarchies collection, 
        /// a child node maps to the ChildAttriuteForms collection, 
        /// a give child node maps to Attributes collection
        /// </summary>
		internal static PromptAttributeInfos GetHierarchyAttributes(Project project, PromptObjectInfo hierarchyInfo, 
            EVRELORWebServices.EnumMWSAttributeFormsSetting formType, Prompt prompt, Form dialog)
		{
			// Stays null if every attempt fails, in which case no attributes are added.
			EVRELORWebServices.MWSHierarchyAttributeInfo[] hierarchyAttributeInfoList = null;

			PromptAttributeInfos attributeInfos = new PromptAttributeInfos();

			// Timed from here to the finally block, so the logged time includes retries and any
			// time spent in credential dialogs.
			XmlProcessing.EventMarker profiler = new XmlProcessing.EventMarker("Get Hierarchy Attributes");
			profiler.StartNow();

            // Set before the calls so every retry below uses the browse timeout.
            prompt.WebServices.Timeout = BrowseTimeout(); // always used to browse

			try
			{
                // Rebuilt after a SOAP-fault reconnect so the retry carries the new session.
                EVRELORWebServices.MWSConnectInfo mwsConnectInfo = BelraBex.WebServicesHelper.CreateMWSConnectionObject(project);

                MineVio.CredentialsDialog credentialsDialog = null;

                // The loop ends on success or by returning. Send/receive errors are retried while
                // numberRetries is under 3, so there are at most four calls for that error type.
                // Access-denied retries are limited only by the user pressing Cancel.
                bool tryAgain = true;
                int numberRetries = 0;

                while (tryAgain)
                {
                    try
                    {
                        hierarchyAttributeInfoList = prompt.WebServices.GetHierarchyAttributes(mwsConnectInfo, hierarchyInfo.ObjectUID, formType);
                        tryAgain = false;
                    }
                    catch (WebException exception)
                    {
                        // Errors are handled and logged only while the prompt still needs an
                        // answer. Otherwise the method returns quietly with an empty collection.
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            if (Utils.IsAccessDeniedError(exception))
                            {
                                // The dialog is created once, prefilled with the last web services
                                // login ID; later prompts clear only the password.
                                if (credentialsDialog == null)
                                {
                                    credentialsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    credentialsDialog.Password = string.Empty;
                                }

                                // the Tool is useless until we get a valid session
                                if (credentialsDialog.ShowDialog(dialog) != DialogResult.OK)
                                {
                                    // Cancel ends the browse with nothing; OK loops to call the
                                    // service again.
                                    return attributeInfos;
                                }
                            }
                            else if (Utils.IsSendOrReceiveError(exception) && numberRetries < 3)
                            {
                                numberRetries++;
                            }
                            else
                            {
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetHierarchyAttributes", prompt.ObjectInstance.Guid, exception.Message);
                                return attributeInfos;
                            }
                        }
                        else
                        {
                            // no error reporting
                            return attributeInfos;
                        }
                    }
                    catch (System.Web.Services.Protocols.SoapException soapException)
                    {
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            // A SOAP fault is treated as a possibly lapsed session. On a
                            // successful reconnect, the connect info is rebuilt and the call
                            // retried; this path has no retry cap.
                            if (ReconnectSession(soapException, project, false))
                            {
                                mwsConnectInfo = BelraBex.WebServicesHelper.CreateMWSConnectionObject(project);

                                Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetHierarchyAttributes", prompt.ObjectInstance.Guid, "Inactive session was reconnected for project '" + project.ProjectName + "'");
                            }
                            else
                            {
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetHierarchyAttributes", prompt.ObjectInstance.Guid, soapException.Message);
                                return attributeInfos;
                            }
                        }
                        else
                        {
                            // no error reporting
                            return attributeInfos;
                        }
                    }
                }

				if (hierarchyAttributeInfoList != null)
				{
					// Each server entry is mapped by CreateAttributeFromMWSAttributeInfo, so the
					// attributes keep the server's order.
					for (int i = 0; i < hierarchyAttributeInfoList.Length; i++)
					{
						PromptAttributeInfo attribute = CreateAttributeFromMWSAttributeInfo(hierarchyAttributeInfoList[i]);

                        attributeInfos.Add(attribute);
					}
				}
			}
			catch ( Exception ex )
			{
                // An unexpected error leaves whatever was added so far in the returned collection.
                if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                {
                    Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetHierarchyAttributes", prompt.ObjectInstance.Guid, ex.Message);
                }
            }
			finally
			{
				// simple XmlEvent Profiling
				profiler.StopNow();
				// Always logged, even when the method returned early from inside the retry loop.
				Logger.WriteLogEntry("Session", "Profile", "BelraBex.Kernel.GetHierarchyAttributes", prompt.ObjectInstance.Guid, profiler.ToString());
			}

			return attributeInfos;
		}
		
		/// <summary>
        /// gets the childen of a particular qualifier within a hierarchy, maps to a drill down operation in a hierarchy
        /// builds a collection of PromptAttributeInfos from the prompt object.
        /// format of prompt is thus:
        /// a root node maps into the Hierarchies collection, 
        /// a child node maps to the ChildAttriuteForms collection, 
        /// a give child node maps to Attributes collection
        /// This creates a logical path of attribute.qualifier
        /// when a new attribute is browsed, the qualifier associated to the parent attribute
        /// is used as the hierarchyInfo object
        /// </summary>
		internal static PromptAttributeInfos GetAttributeChildren(Project project, Prompt prompt, PromptAttributeInfo attributeInfo,
            EVRELORWebServices.EnumMWSAttributeFormsSetting formType, Form parentDialog)
		{
			// Same retry and error pattern as GetHierarchyAttributes, but the request is built
			// from the given attribute rather than a hierarchy object UID.
			EVRELORWebServices.MWSHierarchyAttributeInfo[] hierarchyAttributeInfoList = null;

			PromptAttributeInfos attributeInfos = new PromptAttributeInfos();

			XmlProcessing.EventMarker profiler = new XmlProcessing.EventMarker("Get Attribute Children");
			profiler.StartNow();

            prompt.WebServices.Timeout = BrowseTimeout(); // always used to browse

			try
			{
				// initialize the mwsHierarchyInfo object at a given level
				EVRELORWebServices.MWSHierarchyAttributeInfo hierarchyAttributeInfo = new EVRELORWebServices.MWSHierarchyAttributeInfo();

                EVRELORWebServices.MWSConnectInfo mwsConnectInfo = BelraBex.WebServicesHelper.CreateMWSConnectionObject(project);

                hierarchyAttributeInfo.AttributeID = attributeInfo.AttributeUID;
                hierarchyAttributeInfo.AttributeName = attributeInfo.DisplayName;
                hierarchyAttributeInfo.HierarchyID = attributeInfo.HierarchyID;
                hierarchyAttributeInfo.HierarchyName = attributeInfo.HierarchyName;

                MineVio.CredentialsDialog credentialsDialog = null;

                bool tryAgain = true;
                int numberRetries = 0;

                while (tryAgain)
                {
                    try
                    {
                        hierarchyAttributeInfoList = prompt.WebServices.GetAttributeChildren(mwsConnectInfo, hierarchyAttributeInfo, formType);
                        tryAgain = false;
                    }
                    catch (WebException exception)
                    {
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            if (Utils.IsAccessDeniedError(exception))
                            {
                                if (credentialsDialog == null)
                                {
                                    credentialsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    credentialsDialog.Password = string.Empty;
                                }

                                // the Tool is useless until we get a valid session
                                if (credentialsDialog.ShowDialog() != DialogResult.OK)
                                {
                                    return attributeInfos;
                                }
                            }
                            else if (Utils.IsSendOrReceiveError(exception) && numberRetries < 3)
                            {
                                numberRetries++;
                            }
                            else
                            {
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetAttributeChildren", prompt.ObjectInstance.Guid, exception.Message);
                                return attributeInfos;
                            }
                        }
                        else
                        {
                            // no error reporting
                            return attributeInfos;
                        }
                    }
                    catch (System.Web.Services.Protocols.SoapException soapException)
                    {
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            if (ReconnectSession(soapException, project, false))
                            {
                                mwsConnectInfo = BelraBex.WebServicesHelper.CreateMWSConnectionObject(project);

                                Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetAttributeChildren", prompt.ObjectInstance.Guid, "Inactive session was reconnected for project '" + project.ProjectName + "'");
                            }
                            else
                            {
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetAttributeChildren", prompt.ObjectInstance.Guid, soapException.Message);
                                return attributeInfos;
                            }
                        }
                        else
                        {
                            // no error reporting
                            return attributeInfos;
                        }
                    }
                }

				if (hierarchyAttributeInfoList != null)
				{
					for (int i = 0; i < hierarchyAttributeInfoList.Length; i++)
					{
                        // Mapped inline rather than through CreateAttributeFromMWSAttributeInfo,
                        // so the fields copied here are all the attribute gets.
                        PromptAttributeInfo attribute = new PromptAttributeInfo();

                        attribute.AttributeUID = hierarchyAttributeInfoList[i].AttributeID;
                        attribute.DisplayName = hierarchyAttributeInfoList[i].AttributeName;
                        attribute.HierarchyID = hierarchyAttributeInfoList[i].HierarchyID;
                        attribute.HierarchyName = hierarchyAttributeInfoList[i].HierarchyName;

                        // Lock details are copied only when the server sent them; otherwise the
                        // attribute keeps its default lock values.
                        if (hierarchyAttributeInfoList[i].LockInfo != null)
                        {
                            attribute.LockType = hierarchyAttributeInfoList[i].LockInfo.LockType;
                            attribute.LockLimit = hierarchyAttributeInfoList[i].LockInfo.LockLimit;
                            attribute.LockReason = hierarchyAttributeInfoList[i].LockInfo.LockReason;
                        }

                        // The object type is stored as the enum's integer value in string form.
                        attribute.Type = Convert.ToInt32(EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE).ToString();

                        // Each attribute form becomes a qualifier. A null forms array would throw
                        // into the catch below, which keeps the attributes added before it.
                        for (int j = 0; j < hierarchyAttributeInfoList[i].ArrayAttributeForms.Length; j++)
                        {
                            EVRELORWebServices.MWSHierarchyAttributeFormInfo attributeForm = hierarchyAttributeInfoList[i].ArrayAttributeForms[j];

                            PromptQualifierInfo qualifier = new PromptQualifierInfo();

                            // The form name is used both as the display name and as the form name.
                            qualifier.DisplayName = hierarchyAttributeInfoList[i].ArrayAttributeForms[j].AttributeFormName;
                            qualifier.AttributeFormName = hierarchyAttributeInfoList[i].ArrayAttributeForms[j].AttributeFormName;
                            qualifier.QualifierUID = hierarchyAttributeInfoList[i].ArrayAttributeForms[j].AttributeFormID;
                            qualifier.Type = "21";
                            qualifier.FormCategories = hierarchyAttributeInfoList[i].ArrayAttributeForms[j].AttributeFormCategories;
                            // The server's data type is converted and then stored as its integer
                            // value in string form, like Type above.
                            qualifier.DataType = Convert.ToInt32(WebServicesHelper.ConvertDataType(hierarchyAttributeInfoList[i].ArrayAttributeForms[j].DataType)).ToString();

                            attribute.AvailableQualifiers.Add(qualifier);
                        }

                        attributeInfos.Add(attribute);
					}
				}
			}
			catch ( Exception ex )
			{
                if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                {
                    Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetAttributeChildren", prompt.ObjectInstance.Guid, ex.Message);
                }
            }
			finally
			{
				// simple XmlEvent Profiling
				profiler.StopNow();
				// Same profiling pattern as above, logged under the Execution category.
				Logger.WriteLogEntry("Execution", "Profile", "BelraBex.Kernel.GetAttributeChildren", prompt.ObjectInstance.Guid, profiler.ToString());
			}

			return attributeInfos;
		}

        /// <summary>
        /// gets the parents of a particular qualifier within a hierarchy, maps to drill up operation in a hierarchy
        /// builds a collection of PromptAttributeInfos from the prompt object.
        /// format of prompt is thus:
        /// a root node maps into the Hierarchies collection, 
        /// a child node maps to the ChildAttriuteForms collection, 
        /// a give child node maps to Attributes collection
        /// This creates a logical path of attribute.qualifier
        /// when a new attribute is browsed, the qualifier associated to the parent attribute
        /// is used as the hierarchyInfo object
        /// </summary>
		internal static PromptAttributeInfos GetAttributeParents(Project project, Prompt prompt, PromptAttributeInfo attributeInfo,
            EVRELORWebServices.EnumMWSAttributeFormsSetting formType)
		{
			// A mirror of GetAttributeChildren that calls the drill-up service instead; the
			// request fields and the mapping are the same.
			EVRELORWebServices.MWSHierarchyAttributeInfo[] hierarchyAttributeInfoList = null;

			PromptAttributeInfos attributeInfos = new PromptAttributeInfos();

			XmlProcessing.EventMarker profiler = new XmlProcessing.EventMarker("Get Attribute Parents");
			profiler.StartNow();

            prompt.WebServices.Timeout = BrowseTimeout(); // always used to browse

			try
			{
				// initialize the mwsHierarchyInfo object at a given level
				EVRELORWebServices.MWSHierarchyAttributeInfo hierarchyAttributeInfo = new EVRELORWebServices.MWSHierarchyAttributeInfo();

                EVRELORWebServices.MWSConnectInfo mwsConnectInfo = BelraBex.WebServicesHelper.CreateMWSConnectionObject(project);

                hierarchyAttributeInfo.AttributeID = attributeInfo.AttributeUID;
                hierarchyAttributeInfo.AttributeName = attributeInfo.DisplayName;
                hierarchyAttributeInfo.HierarchyID = attributeInfo.HierarchyID;
                hierarchyAttributeInfo.HierarchyName = attributeInfo.HierarchyName;

                MineVio.CredentialsDialog credentialsDialog = null;

                bool tryAgain = true;
                int numberRetries = 0;

                while (tryAgain)
                {
                    try
                    {
                        hierarchyAttributeInfoList = prompt.WebServices.GetAttributeParents(mwsConnectInfo, hierarchyAttributeInfo, formType);
                        tryAgain = false;
                    }
                    catch (WebException exception)
                    {
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            if (Utils.IsAccessDeniedError(exception))
                            {
                                if (credentialsDialog == null)
                                {
                                    credentialsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    credentialsDialog.Password = string.Empty;
                                }

                                // the Tool is useless until we get a valid session
                                if (credentialsDialog.ShowDialog() != DialogResult.OK)
                                {
                                    return attributeInfos;
                                }
                            }
                            else if (Utils.IsSendOrReceiveError(exception) && numberRetries < 3)
                            {
                                numberRetries++;
                            }
                            else
                            {
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetAttributeParents", prompt.ObjectInstance.Guid, exception.Message);
                                return attributeInfos;
                            }
                        }
                        else
                        {
                            // no error reporting
                            return attributeInfos;
                        }
                    }
                    catch (System.Web.Services.Protocols.SoapException soapException)
                    {
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            if (ReconnectSession(soapException, project, false))
                            {
                                mwsConnectInfo = BelraBex.WebServicesHelper.CreateMWSConnectionObject(project);

                                Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetAttributeParents", prompt.ObjectInstance.Guid, "Inactive session was reconnected for project '" + project.ProjectName + "'");
                            }
                            else
                            {
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetAttributeParents", prompt.ObjectInstance.Guid, soapException.Message);
                                return attributeInfos;
                            }
                        }
                        else
                        {
                            // no error reporting
                            return attributeInfos;
                        }
                    }
                }

				if (hierarchyAttributeInfoList != null)
				{
					// Maps each parent attribute, copying lock info only when present and turning
					// each attribute form into a qualifier.
					for (int i = 0; i < hierarchyAttributeInfoList.Length; i++)
					{
						PromptAttributeInfo attribute = new PromptAttributeInfo();

						attribute.AttributeUID = hierarchyAttributeInfoList[i].AttributeID;
						attribute.DisplayName = hierarchyAttributeInfoList[i].AttributeName;
						attribute.HierarchyID = hierarchyAttributeInfoList[i].HierarchyID;
						attribute.HierarchyName = hierarchyAttributeInfoList[i].HierarchyName;

						if (hierarchyAttributeInfoList[i].LockInfo != null)
						{
							attribute.LockType = hierarchyAttributeInfoList[i].LockInfo.LockType;
							attribute.LockLimit = hierarchyAttributeInfoList[i].LockInfo.LockLimit;
							attribute.LockReason = hierarchyAttributeInfoList[i].LockInfo.LockReason;
						}

						attribute.Type = Convert.ToInt32(EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE).ToString();

						// A null forms array would throw into the catch below, which returns the
						// parents added before it.
						for (int j = 0; j < hierarchyAttributeInfoList[i].ArrayAttributeForms.Length; j++)
						{
							EVRELORWebServices.MWSHierarchyAttributeFormInfo attributeForm = hierarchyAttributeInfoList[i].ArrayAttributeForms[j];

							PromptQualifierInfo qualifier = new PromptQualifierInfo();

							qualifier.DisplayName = hierarchyAttributeInfoList[i].ArrayAttributeForms[j].AttributeFormName;
							qualifier.AttributeFormName = hierarchyAttributeInfoList[i].ArrayAttributeForms[j].AttributeFormName;
							qualifier.QualifierUID = hierarchyAttributeInfoList[i].ArrayAttributeForms[j].AttributeFormID;
							qualifier.Type = "21";
							qualifier.FormCategories = hierarchyAttributeInfoList[i].ArrayAttributeForms[j].AttributeFormCategories;
							qualifier.DataType = Convert.ToInt32(WebServicesHelper.ConvertDataType(hierarchyAttributeInfoList[i].ArrayAttributeForms[j].DataType)).ToString();

							attribute.AvailableQualifiers.Add(qualifier);
						}

						attributeInfos.Add(attribute);
					}
				}
			}
			catch ( Exception ex )
			{
                if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                {
                    Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetAttributeParents", prompt.ObjectInstance.Guid, ex.Message);
                }
            }
			finally
			{
				// simple XmlEvent Profiling
				profiler.StopNow();
				Logger.WriteLogEntry("Execution", "Profile", "BelraBex.Kernel.GetAttributeParents", prompt.ObjectInstance.Guid, profiler.ToString());
			}

			return attributeInfos;
		}
		
		/// <summary>
        /// gets a block of attribute elements from the server, optionally providing an element restriction
        /// returns a block list of FilterElementInfo entries, which differ from DisplayValues in that multiple
        /// column values provided for each element
        /// </summary>
		internal static PromptElementInfos GetAttributeElements(Project project, Prompt prompt, 
            PromptAttributeInfo attributeInfo, string restrictions, int beginBlock, int blockCount)
		{
			// Holds the service reply. It is left unchanged by failed attempts and is read only
			// after a successful call.
			EVRELORWebServices.MWSElementBrowseInfo mwsElementBrowseInfo = null; // temporary datatype

			PromptElementInfos elements = new PromptElementInfos();
			
			XmlProcessing.EventMarker profiler = new XmlProcessing.EventMarker("Get Attribute Elements");
			profiler.StartNow();

            prompt.WebServices.Timeout = BrowseTimeout(); // always used to browse

			try
			{
				EVRELORWebServices.MWSConnectInfo mwsConnectInfo = BelraBex.WebServicesHelper.CreateMWSConnectionObject(project);

				EVRELORWebServices.MWSHierarchyAttributeInfo hierarchyAttributeInfo = new EVRELORWebServices.MWSHierarchyAttributeInfo();

				hierarchyAttributeInfo.AttributeID = attributeInfo.AttributeUID;
				hierarchyAttributeInfo.AttributeName = attributeInfo.DisplayName;
                hierarchyAttributeInfo.HierarchyID = attributeInfo.HierarchyID;
                hierarchyAttributeInfo.HierarchyName = attributeInfo.HierarchyName;

				// Exactly one restriction is sent: a name pattern taken from restrictions, passed
				// as given.
				EVRELORWebServices.MWSElementRestriction[] restrictions_array = new EVRELORWebServices.MWSElementRestriction[1];
				
				EVRELORWebServices.MWSElementRestriction restriction = new EVRELORWebServices.MWSElementRestriction();

				restriction.eRestrFlag = EVRELORWebServices.EnumMWSElementRestriction.MWSElementNamePattern;
				restriction.restrValue = restrictions;

				restrictions_array[0] = restriction;

                MineVio.CredentialsDialog credentialsDialog = null;

                bool tryAgain = true;
                int numberRetries = 0;

                while (tryAgain)
                {
                    try
                    {
                        // Source flags are sent as an explicit zero value. beginBlock and
                        // blockCount are passed straight through to select the block of elements
                        // to return.
                        mwsElementBrowseInfo = prompt.WebServices.GetAttributeElements(mwsConnectInfo, hierarchyAttributeInfo, restrictions_array, new Nullable<EVRELORWebServices.EnumMWSElementSourceFlags>(0), beginBlock, blockCount);
                        tryAgain = false;
                    }
                    catch (WebException exception)
                    {
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            if (Utils.IsAccessDeniedError(exception))
                            {
                                if (credentialsDialog == null)
                                {
                                    credentialsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    credentialsDialog.Password = string.Empty;
                                }

                                // the Tool is useless until we get a valid session
                                if (credentialsDialog.ShowDialog() != DialogResult.OK)
                                {
                                    return elements;
                                }
                            }
                            else if (Utils.IsSendOrReceiveError(exception) && numberRetries < 3)
                            {
                                numberRetries++;
                            }
                            else
                            {
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetAttributeElements", prompt.ObjectInstance.Guid, exception.Message);
                                return elements;
                            }
                        }
                        else
                        {
                            // no error reporting
                            return elements;
                        }
                    }
                    catch (System.Web.Services.Protocols.SoapException soapException)
                    {
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            if (ReconnectSession(soapException, project, false))
                            {
                                mwsConnectInfo = BelraBex.WebServicesHelper.CreateMWSConnectionObject(project);

                                Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetAttributeElements", prompt.ObjectInstance.Guid, "Inactive session was reconnected for project '" + project.ProjectName + "'");
                            }
                            else
                            {
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetAttributeElements", prompt.ObjectInstance.Guid, soapException.Message);
                                return elements;
                            }
                        }
                        else
                        {
                            // no error reporting
                            return elements;
                        }
                    }
                }

				// Reads the reply directly; a null reply would throw into the catch below and
				// return no elements.
				if(mwsElementBrowseInfo.ElementCollectionInfo != null)
				{
					// ElementCollectionInfo -> AttributeInfo (single instance)
					PromptAttributeInfo attribute = CreateAttributeFromMWSAttributeInfo(mwsElementBrowseInfo.ElementCollectionInfo.AttributeInfo);
					
					// ElementCollectionInfo -> ElementInfo (collection of)
					for(int i=0; i<mwsElementBrowseInfo.ElementCollectionInfo.ArrayElementInfo.Length; i++)
					{
						PromptElementInfo element = new PromptElementInfo();

						element.Attribute = attribute;
						element.ElementID = mwsElementBrowseInfo.ElementCollectionInfo.ArrayElementInfo[i].ElementID;
						// Starts empty so the form strings can be appended below.
						element.DisplayName = string.Empty;

						// An element with no name array is skipped and not added to the result.
						if(mwsElementBrowseInfo.ElementCollectionInfo.ArrayElementInfo[i].ElementName != null)
						{
							element.ElementNameCount = mwsElementBrowseInfo.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length;

							element.ElementNames = new PromptQualifierInfos(); // resolve pointer

							// ElementInfo -> ElementName (collection of, each might require a different description form)
							for(int j=0; j<mwsElementBrowseInfo.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length; j++)
							{
								PromptQualifierInfo qualifier = new PromptQualifierInfo(); // description

								qualifier.DisplayName = mwsElementBrowseInfo.ElementCollectionInfo.ArrayElementInfo[i].ElementName[j].FormString;

								// get the multiple forms values
								element.ElementNames.Add(qualifier);

								// also keep it as a single value
								if(j > 0)
								{
									element.DisplayName = element.DisplayName + " ";
								}
								element.DisplayName = element.DisplayName + qualifier.DisplayName;
							}

							// Added once all of its form strings are collected, so each returned
							// element has both its separate names and the joined display name.
							elements.Add(element);
						}
					}
				}
			}
			catch ( Exception ex )
			{
                // As in the other browse methods, errors are logged only while the prompt needs an
                // answer, and elements added so far are returned.
                if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                {
                    Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetAttributeElements", prompt.ObjectInstance.Guid, ex.Message);
                }
            }
			finally
			{
                // simple XmlEvent Profiling
				profiler.StopNow();
				Logger.WriteLogEntry("Execution", "Profile", "BelraBex.Kernel.GetAttributeElements", prompt.ObjectInstance.Guid, profiler.ToString());
			}

			return elements;
        }

        #endregion

    }
}
