/*
 * Fetches prompt answer choices, visualization lists and report notes from the remote web service,
 * and sends edited prompt answers back. Each method builds a connection object from the project
 * and then wraps one service call in the same retry loop. Access-denied web errors open a
 * credentials dialog, send/receive errors are retried up to three more times, and SOAP errors try
 * to reconnect the session before the connection object is rebuilt and the call repeated. The
 * three drill methods turn the caller's already chosen elements into hierarchy filters, add one
 * name-pattern restriction, and convert the returned element forms into PromptElementInfo entries.
 * Most failures come back as null, false, an empty or partial list, or NOTES_ERROR rather than as
 * exceptions, with errors and timings logged along the way.
 */
using System;
using System.Net;
using System.Windows.Forms;

using Microsoft.Web.Services3;
using System.Web.Services.Protocols;

using ADODB;

using OfficeAdapters;
using MineVio;
using XmlProcessing;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	internal partial class Kernel
	{
		#region -- Prompt Methods --

		/// <summary>
		/// Delivers the prompt element information requested for reports whose prompts
		/// need to be answered.
		/// </summary>
		/// <param name="project">The project on which the request is made.</param>
		/// <param name="reportID">The report whose prompt is requested.</param>
		/// <param name="reportName">The name of the report.</param>
		/// <param name="messageID">The message of the report execution.</param>
		/// <param name="promptKey">Key to reference one instance of a prompt object.</param>
		/// <param name="fromElements">Depending elements where to start the delivery of the prompt information.</param>
		/// <param name="attributeInfo">The attribute whose elements to deliver.</param>
		/// <param name="restrictions">Restrictions to apply. It is using pattern matching like '%Central'.</param>
		/// <param name="beginBlock">Delivery is starting with that block.</param>
		/// <param name="blockCount">Delivery block size.</param>
		/// <returns>The element list.</returns>
		internal static PromptElementInfos DrillReportPromptElement(Project project, string reportID, string reportName,
			string messageID, string promptKey, PromptElementInfos fromElements, PromptAttributeInfo attributeInfo, 
			string restrictions, int beginBlock, int blockCount, Prompt prompt, ObjectInstance objectInstance, 
			System.Windows.Forms.Form parentWindow)
		{
			// Stays null until a service call succeeds. The loop below only ends normally after an
			// assignment, so the conversion step can read it without a null check.
			MWSElementBrowseInfo elements = null;
			// Created before the try so the outer catch can still return whatever was added before
			// a failure. That may be an empty or partly filled list.
			PromptElementInfos list = new PromptElementInfos();
            			
			// Timing starts here and is logged in the finally block. Because the early returns
			// inside the try pass through that block, every exit is profiled, including the ones
			// that return null.
			EventMarker profileMarker = new EventMarker("Drill Report Prompt Element");
			profileMarker.StartNow();

            // The timeout is set on the prompt's own service proxy and is not reset afterwards.
            // Any later call through the same proxy keeps this browse timeout.
            prompt.WebServices.Timeout = BrowseTimeout();

			try
			{
				// Built once before the loop. It is rebuilt only after a successful session
				// reconnect, so later attempts use the project's refreshed session.
				MWSConnectInfo connectionInfo = WebServicesHelper.CreateMWSConnectionObject(project);

				// Create the hierarchy element filter.
				MWSHierarchyElementFilter[] fromElementInfos = new MWSHierarchyElementFilter[fromElements.Count];
				MWSHierarchyAttributeInfo hierarchyAttributeInfo;
				MWSElementRestriction[] restrInfos;
				MWSElementRestriction restrInfo;

				// Each already chosen element becomes one filter, in the same order as
				// fromElements. When fromElements is empty, the service gets an empty filter array
				// and the drill starts from the top of the hierarchy.
				for (int i = 0; i < fromElements.Count; i++)
				{
					PromptElementInfo info = fromElements.Item(i);

					// The filter names the element's attribute by UID and display name, and names
					// the element itself by its ObjectUID.
					MWSHierarchyElementFilter elementFilter = new MWSHierarchyElementFilter();
					elementFilter.AttributeID = info.Attribute.AttributeUID;
					elementFilter.AttributeName = info.Attribute.DisplayName;
					elementFilter.ElementInfo = new MWSHierarchyElementInfo();
					elementFilter.ElementInfo.ElementID = info.ObjectUID;
					// Each display name of the chosen element is copied into one form instance.
					// For example, an element with the names "North" and "Central" yields a
					// two-entry ElementName array.
					elementFilter.ElementInfo.ElementName = new MWSElementFormInstance[info.ElementNames.Count];
					for (int j = 0; j < info.ElementNames.Count; j++)
					{
						MWSElementFormInstance instance = new MWSElementFormInstance();
						instance.FormString = info.ElementNames.Item(j).DisplayName;
						elementFilter.ElementInfo.ElementName[j] = instance;
					}

					fromElementInfos[i] = elementFilter;
				}
				
				// Describes the attribute whose elements are wanted. Its hierarchy ID and name
				// come straight from the caller's attribute info.
				hierarchyAttributeInfo = new MWSHierarchyAttributeInfo();
				hierarchyAttributeInfo.AttributeID = attributeInfo.AttributeUID;
				hierarchyAttributeInfo.AttributeName = attributeInfo.DisplayName;
				hierarchyAttributeInfo.HierarchyID = attributeInfo.HierarchyID;
				hierarchyAttributeInfo.HierarchyName = attributeInfo.HierarchyName;
				
				// The service takes an array of restrictions, but only one is sent: a name pattern
				// built from the restrictions string, passed through unchanged.
				restrInfos = new MWSElementRestriction[1];
				restrInfo = new MWSElementRestriction();
				restrInfo.eRestrFlag = EnumMWSElementRestriction.MWSElementNamePattern;
				restrInfo.restrValue = restrictions;
				restrInfos[0] = restrInfo;

				// Identifies the running report execution by its message ID, so the service can
				// resolve the prompt within that execution.
				MWSExecutionObjSpec drillObjectInfo = new MWSExecutionObjSpec();
				drillObjectInfo.ExecObjType = EnumMWSExecutionObjType.MWSReportObject;  
				drillObjectInfo.MessageID = messageID;
				drillObjectInfo.ObjectID = reportID;
				drillObjectInfo.ObjectName = reportName;
				drillObjectInfo.StateID = 0;  

                // Handle credentials demand.
                CredentialsDialog dialog = null;
                // The loop repeats the service call until it succeeds or one of the catch branches
                // returns. No other exit path exists.
                bool retry = true;
                // Counts send/receive failures across the whole loop and is never reset. This
                // allows at most four attempts that fail this way: the first try plus three
                // retries.
                int sendOrReceiveRetry = 0;
                while (retry)
                {
                    try
                    {
                        // Asks for source elements in the block window given by beginBlock and
                        // blockCount. Success clears the retry flag and leaves the loop.
                        elements = prompt.WebServices.DrillReportPromptElement(connectionInfo, drillObjectInfo, promptKey, fromElementInfos, hierarchyAttributeInfo, restrInfos,
                                                            (EnumMWSElementSourceFlags?)EnumMWSElementSourceFlags.MWSSourceElements, beginBlock, blockCount);
                        retry = false;
                    }
                    catch (WebException webEx)
                    {
                        // Web errors are handled only while the execution still waits for a prompt
                        // answer. In any other state the method gives up at once with null and
                        // writes no log entry.
                        if (objectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            // Check first for the network issue.
                            if (Utils.IsAccessDeniedError(webEx))
                            {
                                // The dialog is created once, prefilled with the last login ID. On
                                // later access-denied errors the same dialog is reused with its
                                // password cleared, so the user types it again.
                                if (dialog == null)
                                    dialog = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                else
                                    dialog.Password = string.Empty;

                                // Cancelling the dialog ends the drill with null. Pressing OK
                                // loops back and repeats the call, so access-denied errors can
                                // recur for as long as the user keeps confirming.
                                if (dialog.ShowDialog() != DialogResult.OK)
                                    return null;
                            }
                            else
                            {
                                // Only send/receive errors are retried without user input. Any
                                // other web error, or a fourth consecutive send/receive error, is
                                // logged and ends with null.
                                if (Utils.IsSendOrReceiveError(webEx) && sendOrReceiveRetry < 3)
                                    sendOrReceiveRetry++;
                                else
                                {
                                    Logger.WriteLogEntry(Logger.LogType.Session, Logger.LogCategory.Error, "BelraBex.Kernel.DrillReportPromptElement",
                                        objectInstance.Guid, webEx.Message);
                                    return null;
                                }
                            }
                        }
                        else
                            return null;
                    }
                    catch (SoapException ex)
                    {
                        // Reconnect an inactive session while the prompt answer is required.
                        if (objectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            // A SOAP fault, while the answer is still required, leads to a
                            // reconnect attempt. If it succeeds, the connection object is rebuilt
                            // from the project and the loop retries the call.
                            if (ReconnectSession(ex, project, false))
                                {
                                connectionInfo = WebServicesHelper.CreateMWSConnectionObject(project);
                                Logger.WriteLogEntry(Logger.LogType.Session, Logger.LogCategory.Security, "BelraBex.Kernel.DrillReportPromptElement",
                                    objectInstance.Guid, "Inactive session was reconnected for project '" + project.ProjectName + "'");
                            }
                            else
                            {
                                Logger.WriteLogEntry(Logger.LogType.Session, Logger.LogCategory.Error, "BelraBex.Kernel.DrillReportPromptElement",
                                    objectInstance.Guid, ex.Message);
                                return null;
                            }
                        }
                        else
                            return null;
                    }
                }

                // A null element array means the service delivered no elements. The method then
                // returns the empty list created at the top.
                if (elements.ElementCollectionInfo.ArrayElementInfo != null)
                {

                    // Just add the attribute from the method caller parameter.
                    PromptAttributeInfo deliveredAttribute = CreateAttributeFromMWSAttributeInfo(elements.ElementCollectionInfo.AttributeInfo);

					// Check that we got elements. 
					for (int i = 0; i < elements.ElementCollectionInfo.ArrayElementInfo.Length; i++)
					{
						// Each delivered element becomes a PromptElementInfo. Its Attribute is the
						// caller's attributeInfo, not the attribute built from the service reply.
						PromptElementInfo element = new PromptElementInfo();
						element.Attribute = attributeInfo;
						element.ElementID = elements.ElementCollectionInfo.ArrayElementInfo[i].ElementID;
						element.DisplayName = String.Empty;
						// The name count is the number of forms the service returned for this
						// element. ElementNames receives one qualifier per form in the loop below.
						element.ElementNameCount = elements.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length;
						element.ElementNames = new PromptQualifierInfos();
						for (int j = 0; j < elements.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length; j++)
						{
							PromptQualifierInfo qualifier = new PromptQualifierInfo();
							qualifier.DisplayName = elements.ElementCollectionInfo.ArrayElementInfo[i].ElementName[j].FormString;
							// Forms are joined with single spaces in delivery order. For example,
							// the forms "Central" and "East" give the display name "Central East",
							// while a single form is used as it is.
							if (j > 0)
								element.DisplayName += " ";
							element.DisplayName += qualifier.DisplayName;

							element.ElementNames.Add(qualifier);
						}

						// Elements are appended in the order the service delivered them. Paging
						// relies on the block window passed in the request.
						list.Add(element);
					}
				}
				
			}
			catch (Exception exc)
			{
				// Log the error while the prompt answer is required.
				if (objectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
				{
					// Any other exception, for example while building filters or converting the
					// reply, is logged only when the answer is still required. The method then
					// falls through to return the list as it stands.
					Logger.WriteLogEntry(Logger.LogType.Session, Logger.LogCategory.Error, "BelraBex.Kernel.DrillReportPromptElement",
						objectInstance.Guid, exc.Message);
				}
			}
			finally
			{
				// Runs on every exit from the try, including the early returns of null inside the
				// retry loop. Each call therefore produces exactly one profile entry.
				profileMarker.StopNow();
				Logger.WriteLogEntry(Logger.LogType.Execution, Logger.LogCategory.Profile, "BelraBex.Kernel.DrillReportPromptElement",
					objectInstance.Guid, profileMarker.ToString());
			}

			// Reached after success, after a swallowed exception, or when no elements were
			// delivered. The null returns above leave the method before this line.
			return list;
		}

		/// <summary>
		/// Delivers the prompt element information requested for RSD documents whose prompts
		/// need to be answered.
		/// </summary>
		/// <param name="project">The project on which the request is made.</param>
		/// <param name="objectID">The document whose prompt is requested.</param>
		/// <param name="objectName">The name of the document.</param>
		/// <param name="messageID">The message of the document execution.</param>
		/// <param name="promptKey">Key to reference one instance of a prompt object.</param>
		/// <param name="fromElements">Depending elements where to start the delivery of the prompt information.</param>
		/// <param name="attributeInfo">The attribute whose elements to deliver.</param>
		/// <param name="restrictions">Restrictions to apply. It is using pattern matching like '%Central'.</param>
		/// <param name="beginBlock">Delivery is starting with that block.</param>
		/// <param name="blockCount">Delivery block size.</param>
		/// <returns>The element list.</returns>
		internal static PromptElementInfos DrillRSDocumentPromptElement(Project project, string objectID, string objectName,
			string messageID, string promptKey, PromptElementInfos fromElements, PromptAttributeInfo attributeInfo,
			string restrictions, int beginBlock, int blockCount, Prompt prompt, ObjectInstance objectInstance,
			System.Windows.Forms.Form parentWindow)
		{
			// Follows the same flow as DrillReportPromptElement: the same filter building, retry
			// loop, conversion and profiling. Only the object type, the service method and the log
			// source name differ.
			MWSElementBrowseInfo elements = null;
			PromptElementInfos list = new PromptElementInfos();
            
			EventMarker profileMarker = new EventMarker("Drill Document Prompt Element");
			profileMarker.StartNow();

            // As in the report variant, the browse timeout stays set on the prompt's proxy after
            // this call.
            prompt.WebServices.Timeout = BrowseTimeout();

			try
			{
				MWSConnectInfo connectionInfo = WebServicesHelper.CreateMWSConnectionObject(project);

				// Create the hierarchy element filter.
				MWSHierarchyElementFilter[] fromElementInfos = new MWSHierarchyElementFilter[fromElements.Count];
				MWSHierarchyAttributeInfo hierarchyAttributeInfo;
				MWSElementRestriction[] restrInfos;
				MWSElementRestriction restrInfo;

				for (int i = 0; i < fromElements.Count; i++ )
				{
					PromptElementInfo info = fromElements.Item(i);

					MWSHierarchyElementFilter elementFilter = new MWSHierarchyElementFilter();
					elementFilter.AttributeID = info.Attribute.AttributeUID;
					elementFilter.AttributeName = info.Attribute.DisplayName;
					elementFilter.ElementInfo = new MWSHierarchyElementInfo();
					elementFilter.ElementInfo.ElementID = info.ObjectUID;
					elementFilter.ElementInfo.ElementName = new MWSElementFormInstance[info.ElementNames.Count];
					for (int j = 0; j < info.ElementNames.Count; j++)
					{
						MWSElementFormInstance instance = new MWSElementFormInstance();
						instance.FormString = info.ElementNames.Item(j).DisplayName;
						elementFilter.ElementInfo.ElementName[j] = instance;
					}

					fromElementInfos[i] = elementFilter;
				}

				hierarchyAttributeInfo = new MWSHierarchyAttributeInfo();
				hierarchyAttributeInfo.AttributeID = attributeInfo.AttributeUID;
				hierarchyAttributeInfo.AttributeName = attributeInfo.DisplayName;
				hierarchyAttributeInfo.HierarchyID = attributeInfo.HierarchyID;
				hierarchyAttributeInfo.HierarchyName = attributeInfo.HierarchyName;

				restrInfos = new MWSElementRestriction[1];
				restrInfo = new MWSElementRestriction();
				restrInfo.eRestrFlag = EnumMWSElementRestriction.MWSElementNamePattern;
				restrInfo.restrValue = restrictions;
				restrInfos[0] = restrInfo;

				MWSExecutionObjSpec drillObjectInfo = new MWSExecutionObjSpec();
				// Marks the execution object as an RSD document, so the service resolves the
				// prompt within that document's execution by message ID.
				drillObjectInfo.ExecObjType = EnumMWSExecutionObjType.MWSRSDocumentObject;  
				drillObjectInfo.MessageID = messageID;
				drillObjectInfo.ObjectID = objectID;
				drillObjectInfo.ObjectName = objectName;
				drillObjectInfo.StateID = 0;  
				
                // Handle credentials demand.
                CredentialsDialog dialog = null;
                bool retry = true;
                int sendOrReceiveRetry = 0;
                while (retry)
                {
                    try
                    {

                        // Uses the RSD document service call with the same source-element flag and
                        // block window as the report variant.
                        elements = prompt.WebServices.DrillRSDocumentPromptElement(connectionInfo, drillObjectInfo, promptKey, fromElementInfos,
                                                            hierarchyAttributeInfo, restrInfos,
                                                            (EnumMWSElementSourceFlags?)EnumMWSElementSourceFlags.MWSSourceElements,
                                                            beginBlock, blockCount);
                        retry = false;
                    }
                    catch (WebException webEx)
                    {
                        // Outside the prompt-answer-required state, web errors end the method with
                        // null and write no log entry.
                        if (objectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            // Check first for the network issue.
                            if (Utils.IsAccessDeniedError(webEx))
                            {
                                if (dialog == null)
                                    dialog = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                else
                                    dialog.Password = string.Empty;

                                if (dialog.ShowDialog() != DialogResult.OK)
                                    return null;
                            }
                            else
                            {
                                // Shares the loop-wide counter, so there are at most three retries
                                // for send/receive errors before the error is logged and null is
                                // returned.
                                if (Utils.IsSendOrReceiveError(webEx) && sendOrReceiveRetry < 3)
                                    sendOrReceiveRetry++;
                                else
                                {
                                    Logger.WriteLogEntry(Logger.LogType.Session, Logger.LogCategory.Error, "BelraBex.Kernel.DrillRSDocumentPromptElement",
                                        objectInstance.Guid, webEx.Message);
                                    return null;
                                }
                            }
                        }
                        else
                            return null;
                    }
                    catch (SoapException ex)
                    {
                        // Reconnect an inactive session while the prompt answer is required.
                        if (objectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            // A successful reconnect refreshes the connection object before the
                            // next attempt. A failed one logs the SOAP message and returns null.
                            if (ReconnectSession(ex, project, false))
                                {
                                connectionInfo = WebServicesHelper.CreateMWSConnectionObject(project);
                                Logger.WriteLogEntry(Logger.LogType.Session, Logger.LogCategory.Security, "BelraBex.Kernel.DrillRSDocumentPromptElement",
                                    objectInstance.Guid, "Inactive session was reconnected for project '" + project.ProjectName + "'");
                            }
                            else
                            {
                                Logger.WriteLogEntry(Logger.LogType.Session, Logger.LogCategory.Error, "BelraBex.Kernel.DrillRSDocumentPromptElement",
                                    objectInstance.Guid, ex.Message);
                                return null;
                            }
                        }
                        else
                            return null;
                    }
                }


				// When the service delivers no element array, the empty list is returned.
				if (elements.ElementCollectionInfo.ArrayElementInfo != null)
				{
                    // Just add the attribute from the method caller parameter.
                    PromptAttributeInfo deliveredAttribute = CreateAttributeFromMWSAttributeInfo(elements.ElementCollectionInfo.AttributeInfo);

					// Check that we got elements. 
					for (int i = 0; i < elements.ElementCollectionInfo.ArrayElementInfo.Length; i++)
					{
						PromptElementInfo element = new PromptElementInfo();
						// Each entry keeps the caller's attribute info as its Attribute. The
						// ElementID comes from the service reply.
						element.Attribute = attributeInfo;
						element.ElementID = elements.ElementCollectionInfo.ArrayElementInfo[i].ElementID;
						element.DisplayName = String.Empty;
						element.ElementNameCount = elements.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length;
						element.ElementNames = new PromptQualifierInfos();
						for (int j = 0; j < elements.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length; j++)
						{
							PromptQualifierInfo qualifier = new PromptQualifierInfo();
							qualifier.DisplayName = elements.ElementCollectionInfo.ArrayElementInfo[i].ElementName[j].FormString;
							if (j > 0)
								element.DisplayName += " ";
							// Forms are joined with one space between them. For example, the forms
							// "A" and "B" give the display name "A B".
							element.DisplayName += qualifier.DisplayName;

							element.ElementNames.Add(qualifier);
						}

						list.Add(element);
					}
				}
				
			}
			catch (Exception exc)
			{
				// Log the error while the prompt answer is required.
				if (objectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
				{
					// Unexpected exceptions are swallowed. They are logged only while the answer
					// is required, and the partly built list is returned.
					Logger.WriteLogEntry(Logger.LogType.Session, Logger.LogCategory.Error, "BelraBex.Kernel.DrillRSDocumentPromptElement",
						objectInstance.Guid, exc.Message);

				}
			}
			finally
			{
				// Profiling is written on every exit path, including the null returns from the
				// retry loop.
				profileMarker.StopNow();
				Logger.WriteLogEntry(Logger.LogType.Execution, Logger.LogCategory.Profile, "BelraBex.Kernel.DrillRSDocumentPromptElement",
					objectInstance.Guid, profileMarker.ToString());
			}

			return list;
		}

		/// <summary>
		/// Delivers the prompt element information requested for documents whose prompts
		/// need to be answered.
		/// </summary>
		/// <param name="project">The project on which the request is made.</param>
		/// <param name="objectID">The document whose prompt is requested.</param>
		/// <param name="objectName">The name of the document.</param>
		/// <param name="messageID">The message of the document execution.</param>
		/// <param name="promptKey">Key to reference one instance of a prompt object.</param>
		/// <param name="fromElements">Depending elements where to start the delivery of the prompt information.</param>
		/// <param name="attributeInfo">The attribute whose elements to deliver.</param>
		/// <param name="restrictions">Restrictions to apply. It is using pattern matching like '%Central'.</param>
		/// <param name="beginBlock">Delivery is starting with that block.</param>
		/// <param name="blockCount">Delivery block size.</param>
		/// <returns>The element list.</returns>
		internal static PromptElementInfos DrillDocumentPromptElement(Project project, string objectID, string objectName,
			string messageID, string promptKey, PromptElementInfos fromElements, PromptAttributeInfo attributeInfo,
			string restrictions, int beginBlock, int blockCount, Prompt prompt, ObjectInstance objectInstance,
			System.Windows.Forms.Form parentWindow)
		{
			// Same flow as the other drill methods, but it has no profile marker, and its log
			// entries are written without the object instance GUID.
			MWSElementBrowseInfo elements = null;
			PromptElementInfos list = new PromptElementInfos();
                        			
            // The browse timeout is applied to the prompt's proxy before the try, so an exception
            // here is not caught by this method.
            prompt.WebServices.Timeout = BrowseTimeout();

			try
			{
				MWSConnectInfo connectionInfo = WebServicesHelper.CreateMWSConnectionObject(project);

				// Create the hierarchy element filter.
				MWSHierarchyElementFilter[] fromElementInfos = new MWSHierarchyElementFilter[fromElements.Count];
				MWSHierarchyAttributeInfo hierarchyAttributeInfo;
				MWSElementRestriction[] restrInfos;
				MWSElementRestriction restrInfo;

				for (int i = 0; i < fromElements.Count; i++ )
				{
					PromptElementInfo info = fromElements.Item(i);

					MWSHierarchyElementFilter elementFilter = new MWSHierarchyElementFilter();
					elementFilter.AttributeID = info.Attribute.AttributeUID;
					elementFilter.AttributeName = info.Attribute.DisplayName;
					elementFilter.ElementInfo = new MWSHierarchyElementInfo();
					elementFilter.ElementInfo.ElementID = info.ObjectUID;
					elementFilter.ElementInfo.ElementName = new MWSElementFormInstance[info.ElementNames.Count];
					for (int j = 0; j < info.ElementNames.Count; j++)
					{
						MWSElementFormInstance instance = new MWSElementFormInstance();
						instance.FormString = info.ElementNames.Item(j).DisplayName;
						elementFilter.ElementInfo.ElementName[j] = instance;
					}

					fromElementInfos[i] = elementFilter;
				}

				hierarchyAttributeInfo = new MWSHierarchyAttributeInfo();
				hierarchyAttributeInfo.AttributeID = attributeInfo.AttributeUID;
				hierarchyAttributeInfo.AttributeName = attributeInfo.DisplayName;
				hierarchyAttributeInfo.HierarchyID = attributeInfo.HierarchyID;
				hierarchyAttributeInfo.HierarchyName = attributeInfo.HierarchyName;

				restrInfos = new MWSElementRestriction[1];
				restrInfo = new MWSElementRestriction();
				restrInfo.eRestrFlag = EnumMWSElementRestriction.MWSElementNamePattern;
				restrInfo.restrValue = restrictions;
				restrInfos[0] = restrInfo;

				MWSExecutionObjSpec drillObjectInfo = new MWSExecutionObjSpec();
				// Marks the execution object as a document, which is the only difference in the
				// request from the RSD variant.
				drillObjectInfo.ExecObjType = EnumMWSExecutionObjType.MWSDocumentObject;
				drillObjectInfo.MessageID = messageID;
				drillObjectInfo.ObjectID = objectID;
				drillObjectInfo.ObjectName = objectName;
				drillObjectInfo.StateID = 0;
				
                // Handle credentials demand.
                CredentialsDialog dialog = null;
                bool retry = true;
                int sendOrReceiveRetry = 0;
                while (retry)
                {
                    try
                    {

                        // Same arguments as the other drill calls. Success leaves the loop.
                        elements = prompt.WebServices.DrillDocumentPromptElement(connectionInfo, drillObjectInfo, promptKey, fromElementInfos,
                                                            hierarchyAttributeInfo, restrInfos, (EnumMWSElementSourceFlags?)EnumMWSElementSourceFlags.MWSSourceElements,
                                                            beginBlock, blockCount);
                        retry = false;
                    }
                    catch (WebException webEx)
                    {
                        if (objectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            // Check first for the network issue.
                            if (Utils.IsAccessDeniedError(webEx))
                            {
                                if (dialog == null)
                                    dialog = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                else
                                    dialog.Password = string.Empty;

                                if (dialog.ShowDialog() != DialogResult.OK)
                                    return null;
                            }
                            else
                            {
                                // Up to three send/receive retries share one counter. Beyond that,
                                // or for any other web error, the error is logged and null is
                                // returned.
                                if (Utils.IsSendOrReceiveError(webEx) && sendOrReceiveRetry < 3)
                                    sendOrReceiveRetry++;
                                else
                                {
                                    // This log call passes only the message, without the instance
                                    // GUID that the other two drill methods pass.
                                    Logger.WriteLogEntry(Logger.LogType.Session, Logger.LogCategory.Error, "BelraBex.Kernel.DrillDocumentPromptElement",
                                        webEx.Message);
                                    return null;
                                }
                            }
                        }
                        else
                            return null;
                    }
                    catch (SoapException ex)
                    {
                        // Reconnect an inactive session while the prompt answer is required.
                        if (objectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            if (ReconnectSession(ex, project, false))
                                {
                                connectionInfo = WebServicesHelper.CreateMWSConnectionObject(project);
                                Logger.WriteLogEntry(Logger.LogType.Session, Logger.LogCategory.Security, "BelraBex.Kernel.DrillDocumentPromptElement",
                                    "Inactive session was reconnected for project '" + project.ProjectName + "'");
                            }
                            else
                            {
                                Logger.WriteLogEntry(Logger.LogType.Session, Logger.LogCategory.Error, "BelraBex.Kernel.DrillDocumentPromptElement",
                                    ex.Message);
                                return null;
                            }
                        }
                        else
                            return null;
                    }
                }

				// When the reply has no element array, the method returns an empty list, not null.
				if (elements.ElementCollectionInfo.ArrayElementInfo != null)
				{
                    // Just add the attribute from the method caller parameter.
                    PromptAttributeInfo deliveredAttribute = CreateAttributeFromMWSAttributeInfo(elements.ElementCollectionInfo.AttributeInfo);

					// Check that we got elements. 
					for (int i = 0; i < elements.ElementCollectionInfo.ArrayElementInfo.Length; i++)
					{
						PromptElementInfo element = new PromptElementInfo();
						element.Attribute = attributeInfo;
						element.ElementID = elements.ElementCollectionInfo.ArrayElementInfo[i].ElementID;
						// The display name starts empty and is built from the forms joined by
						// spaces. An element with no forms keeps an empty display name.
						element.DisplayName = String.Empty;
						element.ElementNameCount = elements.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length;
						element.ElementNames = new PromptQualifierInfos();
						for (int j = 0; j < elements.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length; j++)
						{
							PromptQualifierInfo qualifier = new PromptQualifierInfo();
							qualifier.DisplayName = elements.ElementCollectionInfo.ArrayElementInfo[i].ElementName[j].FormString;
							if (j > 0)
								element.DisplayName += " ";
							element.DisplayName += qualifier.DisplayName;

							element.ElementNames.Add(qualifier);
						}

						list.Add(element);
					}
				}
			}
			catch (Exception exc)
			{
				// Log the error while the prompt answer is required.
				if (objectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
				{
					// Exceptions outside the retry loop are swallowed. They are logged only while
					// the prompt answer is still required.
					Logger.WriteLogEntry(Logger.LogType.Session, Logger.LogCategory.Error, "BelraBex.Kernel.DrillDocumentPromptElement",
						exc.Message);

				}
			}

			// Without a finally block, no timing is recorded for this method.
			return list;
		}

		/// <summary>
		/// Sends a command XML to the service to change the user's prompt answers and returns the
		/// service's XML reply through resultXML. It returns true only when the service call
		/// succeeds. Unlike the drill methods, its error handling does not depend on the execution
		/// status.
		/// </summary>
		internal static bool ManipulateUserAnswer(Prompt prompt, string commandXML, out string resultXML)
		{
			prompt.WebServices.Timeout = BrowseTimeout();

			// Assigned before anything can fail, so every false return leaves resultXML empty
			// unless a service call had already written it.
			resultXML = string.Empty;
			
			EventMarker profileMarker = new EventMarker("Manipulate User Answer");
			profileMarker.StartNow();

			// Every path inside the try either returns true after the loop or returns false. The
			// finally block logs the timing in both cases.
			try
			{
				// Get a reference for the execute status dialog to use as parent for any 
				// message or login dialog.
				Form parentWindow = prompt.ObjectInstance.ExecuteStatusDialog;

				// The project supplies the connection details, and it is also what a SOAP
				// reconnect works on.
				Project project = prompt.Project;

				// Rebuilt after a successful reconnect so the repeated call carries the refreshed
				// session.
				MWSConnectInfo connectionInfo = WebServicesHelper.CreateMWSConnectionObject(project);

                // Handle credentials demand.
                CredentialsDialog dialog = null;
                bool retry = true;
                int sendOrReceiveRetry = 0;
                while (retry)
                {
                    try
                    {
                        // The reply is stored straight into the out parameter. Success clears the
                        // retry flag and the method returns true below.
                        resultXML = prompt.WebServices.ManipulateUserAnswer(connectionInfo, commandXML);
                        retry = false;
                    }
                    catch (WebException webEx)
                    {
                        // Check first for the network issue.
                        if (Utils.IsAccessDeniedError(webEx))
                        {
                            if (dialog == null)
                                dialog = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            else
                                dialog.Password = string.Empty;

                            // The credentials dialog is owned by the execute status dialog.
                            // Cancelling it ends the method with false.
                            if (dialog.ShowDialog(parentWindow) != DialogResult.OK)
                                return false;
                        }
                        else
                        {
                            // Send/receive errors get at most three retries across the loop. Other
                            // web errors, or further send/receive errors, are logged as a failed
                            // save and return false.
                            if (Utils.IsSendOrReceiveError(webEx) && sendOrReceiveRetry < 3)
                                sendOrReceiveRetry++;
                            else
                            {
                                Logger.WriteLogEntry(Logger.LogType.Execution, Logger.LogCategory.Error, "BelraBex.Kernel.ManipulateUserAnswer", 
                                    prompt.ObjectInstance.Guid, "Failed to save prompt answers changes to metadata: " + webEx.Message);
                                return false;
                            }
                        }
                    }
                    catch (SoapException soapEx)
                    {
                        // Call just once. If reconnected, update the connection object and log the event. If failed, handle error.
                        if (ReconnectSession(soapEx, project, false))
                        {
                            // After a reconnect the connection object must be rebuilt, or the
                            // retry would reuse the old session details.
                            connectionInfo = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry(Logger.LogType.Session, Logger.LogCategory.Security, "BelraBex.Kernel.ManipulateUserAnswer",
                                prompt.ObjectInstance.Guid, "Inactive session was reconnected for project '" + project.ProjectName + "'");
                        }
                        else
                        {
                            Logger.WriteLogEntry(Logger.LogType.Execution, Logger.LogCategory.Error, "BelraBex.Kernel.ManipulateUserAnswer",
                                prompt.ObjectInstance.Guid, "Failed to save prompt answer changes to metadata: " + Utils.GetSOAPErrorMessage(soapEx));
                            return false;
                        }
                    }
                }

				// Reached only once the loop has ended through a successful call.
				return true;
			}
			catch (Exception exc)
			{
				// WaitOne(0, false) checks the cancel event without blocking. The error is logged
				// only when an assistant exists and cancellation has not been signalled, so a
				// failure after cancellation stays silent.
				if (_appAssist != null && !_appAssist.CancelEvent.WaitOne(0, false))
				{
					Logger.WriteLogEntry(Logger.LogType.Display, Logger.LogCategory.Error, "BelraBex.Kernel.ManipulateUserAnswer",
						prompt.ObjectInstance.Guid, "Failed to save prompt answer changes to metadata: " + exc.Message);
				}
                // Every unexpected exception turns into a false result. Nothing is thrown to the
                // caller.
                return false;
			}
			finally
			{
                // The timing is logged under the object instance GUID on every exit, including the
                // early returns inside the retry loop.
                profileMarker.StopNow();
                Logger.WriteLogEntry(Logger.LogType.Execution, Logger.LogCategory.Profile, "BelraBex.Kernel.ManipulateUserAnswer",
                    prompt.ObjectInstance.Guid, profileMarker.ToString());
			}
		}

		#endregion -- Prompt Methods --
		
		/// <summary>
		/// Gets the visualization list on the current project.
		/// </summary>
		/// <param name="project">The project for which visualization list is needed.</param>
		/// <param name="viewMode">Selects what is delivered - all lists the user has access or just officially configured views.</param>
		/// <returns>The list of visualization elements.</returns>
		internal static MWSVisualizationList[] GetVisualizationLists(Project project, int viewMode, System.Windows.Forms.Form dialog)
		{
			// Stays null unless the service call succeeds. Callers get null both for a failure and
			// for a cancelled login.
			MWSVisualizationList[] list = null;
			
			// Uses the class-wide service proxy rather than a prompt's own proxy, so the browse
			// timeout stays set for later calls through _webServices.
			_webServices.Timeout = BrowseTimeout();
			
			try
			{
				MWSConnectInfo connectionInfo = WebServicesHelper.CreateMWSConnectionObject(project);

                // Handle credentials demand.
                CredentialsDialog credDialog = null;
                bool retry = true;

                int sendOrReceiveRetry = 0;
                while (retry)
                {
                    try
                    {
                        // viewMode is passed through unchanged. The result array is returned as
                        // the service sends it.
                        list = _webServices.GetVisualizationLists(connectionInfo, viewMode);
                        retry = false;
                    }
                    catch (WebException webEx)
                    {
                        // Check first for the network issue.
                        if (Utils.IsAccessDeniedError(webEx))
                        {
                            if (credDialog == null)
                                credDialog = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            else
                                credDialog.Password = string.Empty;

                            // The credentials dialog is shown over the caller's window. Cancelling
                            // it returns null.
                            if (credDialog.ShowDialog(dialog) != DialogResult.OK)
                                return null;
                        }
                        else
                        {
                            // Up to three send/receive retries in total. After that, or for any
                            // other web error, the failure is logged with an empty instance GUID
                            // and null is returned.
                            if (Utils.IsSendOrReceiveError(webEx) && sendOrReceiveRetry < 3)
                                sendOrReceiveRetry++;
                            else
                            {
                                Logger.WriteLogEntry(Logger.LogType.Execution, Logger.LogCategory.Error, "BelraBex.Kernel.GetVisualizationLists",
                                    "", "Failed to retrieve Visualization list: " + webEx.Message);
                                return null;
                            }
                        }
                    }
                    catch (SoapException soapEx)
                    {
                        // Call just once. If reconnected, update the connection object and log the event. If failed, handle error.
                        if (ReconnectSession(soapEx, project, false))
                        {
                            // A successful reconnect rebuilds the connection object and logs the
                            // event before the call is repeated.
                            connectionInfo = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry(Logger.LogType.Execution, Logger.LogCategory.Security, "BelraBex.Kernel.GetVisualizationLists",
                                "", "Inactive session was reconnected for project '" + project.ProjectName + "'");

                        }
                        else
                        {
                            Logger.WriteLogEntry(Logger.LogType.Execution, Logger.LogCategory.Error, "BelraBex.Kernel.GetVisualizationLists",
                                "", "Failed to retrieve Visualization list: " + Utils.GetSOAPErrorMessage(soapEx));
                            return null;
                        }
                    }
                }
			}
			catch (Exception exc)
			{
				if (_appAssist != null && !_appAssist.CancelEvent.WaitOne(0, false))
				{
					Logger.WriteLogEntry(Logger.LogType.Display, Logger.LogCategory.Error, "BelraBex.Kernel.GetVisualizationLists",
						"", "Failed to retrieve Visualization list: " + exc.Message);
				}
				// Unexpected errors always give null. They are logged only when an assistant
				// exists and its cancel event is not set.
				return null;
			}

			// Holds the service result, because every failure path above returns early.
			return list;
		}


		/// <summary>
		/// Returns a string with report annotation stored on CallaVia Intelligence Server, used always to refresh 
		/// report annotation in cases where change could happen on the server and we don't have a way to know if changed (all modification by
		/// end user are handled or are performed during execution with clients running so refresh at-execution is redundant).
		/// </summary>
		/// <param name="project">The project of the report.</param>
		/// <param name="reportObjectID">The report whose annotation is requested.</param>
		/// <param name="dialog">Parent window for any message or login dialog.</param>
		/// <returns>The report annotation, or NOTES_ERROR on failure.</returns>
		internal static string GetReportNotes(Project project, string reportObjectID, System.Windows.Forms.Form dialog)
		{
			// Starts as NOTES_ERROR, so every failure or cancel path returns that value. It is
			// replaced only by a successful service call.
			string notes = NOTES_ERROR;
			
			// Sets the browse timeout on the shared proxy before the try. The value stays set
			// after the call.
			_webServices.Timeout = BrowseTimeout();
			
			try
			{
				MWSConnectInfo connectionInfo = WebServicesHelper.CreateMWSConnectionObject(project);

                // Handle credentials demand.
                CredentialsDialog credDialog = null;
                bool retry = true;

                int sendOrReceiveRetry = 0;
                while (retry)
                {
                    try
                    {
                        // On success the service's annotation string replaces the error value and
                        // the loop ends.
                        notes = _webServices.GetReportAnnotations(connectionInfo, reportObjectID);
                        retry = false;
                    }
                    catch (WebException webEx)
                    {
                        // Checked before the error type. If the caller's window has already been
                        // closed with Cancel, the method stops at once with NOTES_ERROR, without
                        // prompting for credentials or retrying.
                        if (dialog != null && dialog.DialogResult == DialogResult.Cancel)
                            // If user pressed ESC for the login dialog, no need to log in or open the report and just stop.
                            return notes;
                        else if (Utils.IsAccessDeniedError(webEx))
                        {
                            if (credDialog == null)
                                credDialog = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            else
                                credDialog.Password = string.Empty;

                            // Cancelling the credentials dialog returns NOTES_ERROR. Pressing OK
                            // repeats the call.
                            if (credDialog.ShowDialog(dialog) != DialogResult.OK)
                                return notes;
                        }
                        else
                        {
                            if (Utils.IsSendOrReceiveError(webEx) && sendOrReceiveRetry < 3)
                                sendOrReceiveRetry++;
                            else
                            {
                                // After three send/receive retries, or for any other web error,
                                // the failure is logged with the report ID and NOTES_ERROR is
                                // returned.
                                Logger.WriteLogEntry(Logger.LogType.Miscellaneous, Logger.LogCategory.Error, "BelraBex.Kernel.GetReportAnnotation",
                                    "Failed to get annotation for report ID '" + reportObjectID + "': " + webEx.Message);
                                return notes;
                            }
                        }
                    }
                    catch (SoapException soapEx)
                    {
                        // Call just once. If reconnected, update the connection object and log the event. If failed, handle error.
                        if (ReconnectSession(soapEx, project, false))
                        {
                            connectionInfo = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry(Logger.LogType.Session, Logger.LogCategory.Security, "BelraBex.Kernel.GetReportAnnotation",
                                "Inactive session was reconnected for project '" + project.ProjectName + "'");

                        }
                        else
                        {
                            // A failed reconnect is shown to the user through the caller's window
                            // instead of being logged, and NOTES_ERROR is returned.
                            Utils.DisplayEVRELOROfficeSOAPError(dialog, soapEx);
                            return notes;
                        }
                    }
                }
			}
			catch (Exception exc)
			{
				// Unexpected errors are shown to the user unless the caller's window was
				// cancelled. In either case notes keeps whatever value it had, which is
				// NOTES_ERROR unless the call had already succeeded.
				if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
					Utils.DisplayEVRELOROfficeSystemError(dialog, exc);
			}

			// Returns the annotation after a successful call. Otherwise it returns NOTES_ERROR.
			return notes; 
		}

	}
}
