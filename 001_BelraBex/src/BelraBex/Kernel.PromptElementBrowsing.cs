/*
 * Fetches one page of attribute elements from the web service for a prompt being answered and
 * turns them into a PromptElementInfos collection. Each of the four static methods follows the
 * same path: it sets the browse timeout on the prompt's web service proxy, builds connection and
 * attribute descriptors from the project and the PromptAttributeInfo, and calls the service inside
 * a retry loop. It then converts each returned element into a PromptElementInfo whose DisplayName
 * joins the element's form strings. The report, document and report services document variants
 * differ mainly in the object type in their execution spec, while the filtered attribute variant
 * browses the attribute directly with no spec. Errors are logged only while the prompt instance
 * still requires an answer, and the first three methods return null from handled failures inside
 * the loop, where the last returns its collection.
 */
using System;
using System.Net;
using System.Linq;
using System.Web;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using MozartAddIn.EVRELORWebServices;
using MineVio;

namespace BelraBex
{
    /// <summary>
    /// Contains functions that allow the framework to interact with the SDK.
    /// </summary>
    internal partial class Kernel
    {
		#region Prompt Element Browsing

        /// <summary>
        /// Returns the elements of a report browsing attribute.
        /// </summary>
        /// <param name="project">Details of the current project and connection.</param>
        /// <param name="reportID">The GUID (Globally Unique identifier) that uniquely identifies the report.</param>
        /// <param name="reportName">The name of the report.</param>
        /// <param name="messageID">Depricated.</param>
        /// <param name="promptKey">The instance guid of the prompt that is being browsed.</param>
        /// <param name="attributeInfo">Contains information about the attribute being browsed.</param>
        /// <param name="elementRestrictions">.</param>
        /// <param name="restrictions">incremental search string.</param>
        /// <param name="beginBlock">The first element to retrieve (used for element paging)</param>
        /// <param name="blockCount">The number of elements to retrieve.</param>
        /// <param name="prompt">Details about the prompt and the data returned from the browsing (PromptElements)</param>
        /// <param name="parentWindow">The parent Window object for the UI dialogs if needed by the UI helper class.</param>
        /// <returns>A PromptElementInfos object containing the browse result.</returns>
        internal static PromptElementInfos GetReportPromptElements(Project project,
            string reportID, string reportName, string messageID, string promptKey, PromptAttributeInfo attributeInfo, MWSElementRestriction[] elementRestrictions, string restrictions,
            int beginBlock, int blockCount, Prompt prompt, Form parentWindow)
        {
            // webResponse is assigned only by a service call that returned without throwing, and
            // every other way out of the retry loop is a return, so the conversion step after the
            // loop reads the result of the last successful call.
            MWSElementBrowseInfo webResponse = null;
            // Created before the try so the outer catch can still return it: an unexpected
            // exception yields this collection, either empty or holding the elements added before
            // the failure, rather than null.
            PromptElementInfos promptElements = new PromptElementInfos();

            // The marker times the whole browse, including every retry and any credentials dialog
            // the user sits in, because it is started before the loop and stopped only in the
            // finally block.
            XmlProcessing.EventMarker marker = new XmlProcessing.EventMarker("Get Report Prompt Elements");
            marker.StartNow();

            //Timeout setting
            prompt.WebServices.Timeout = BrowseTimeout();
            // The timeout was set on the prompt's own proxy object just above and outside the try,
            // so it stays on that object for later calls through prompt.WebServices, and anything
            // thrown while setting it is not caught or logged by this method.
            try
            {
                // Connection details come from the project; this variable is rebuilt in the SOAP
                // handler after a successful ReconnectSession, so the repeated call carries the
                // renewed session rather than the earlier one.
                MWSConnectInfo connectInfo = WebServicesHelper.CreateMWSConnectionObject(project);

                // Only the attribute's ID, display name, hierarchy ID and hierarchy name are sent
                // to the service; nothing else from attributeInfo reaches the call.
                MWSHierarchyAttributeInfo attrInfo = new MWSHierarchyAttributeInfo();
                attrInfo.AttributeID = attributeInfo.AttributeUID;
                attrInfo.AttributeName = attributeInfo.DisplayName;
                attrInfo.HierarchyID = attributeInfo.HierarchyID;
                attrInfo.HierarchyName = attributeInfo.HierarchyName;

                // When the caller passes no restriction array, a single name pattern restriction
                // is built from the incremental search string so typed text filters the browse; if
                // restrictions is also null, the pattern value is null. A caller that passes its
                // own array has the restrictions string ignored.
                if (elementRestrictions == null)
                {
                    elementRestrictions = new MWSElementRestriction[1];
                    MWSElementRestriction restriction = new MWSElementRestriction();
                    restriction.eRestrFlag = EnumMWSElementRestriction.MWSElementNamePattern;
                    restriction.restrValue = restrictions;
                    elementRestrictions[0] = restriction;
                }

                // The execution spec names the executed object the prompt belongs to, here a
                // report given by reportID and reportName, with messageID passed through unchanged
                // and StateID fixed at 0.
                MWSExecutionObjSpec spec = new MWSExecutionObjSpec();
                spec.ExecObjType = EnumMWSExecutionObjType.MWSReportObject;
                spec.MessageID = messageID;
                spec.ObjectID = reportID;
                spec.ObjectName = reportName;
                spec.StateID = 0;

                // Retry state: the credentials dialog is created on the first access denied error
                // and reused after that, and numberOfBufferRetries counts send or receive failures
                // for this call only. The loop ends only when a call succeeds and clears retry, or
                // when a handler returns.
                CredentialsDialog credentialsDialog = null;
                bool retry = true;
                int numberOfBufferRetries = 0;
                while (retry)
                {
                    // Only WebException and SoapException are handled per attempt; any other
                    // exception leaves the loop at once and is handled by the outer catch.
                    try
                    {
                        // When AllowPromptOnMDXSource is true the prompt's DataSourcesXML is sent
                        // as the last argument, otherwise null goes in its place. Both calls ask
                        // for flat XML element source and the page described by beginBlock and
                        // blockCount.
                        if (WebServicesHelper.AllowPromptOnMDXSource())
                        {
                            webResponse = prompt.WebServices.GetReportPromptElements(connectInfo,
                                spec,
                                promptKey,
                                attrInfo,
                                elementRestrictions,
                                EnumMWSElementSourceFlags.MWSElementSourceXMLFlat,
                                beginBlock,
                                blockCount,
                                prompt.DataSourcesXML);
                        }
                        else
                        {
                            webResponse = prompt.WebServices.GetReportPromptElements(connectInfo,
                                spec,
                                promptKey,
                                attrInfo,
                                elementRestrictions,
                                EnumMWSElementSourceFlags.MWSElementSourceXMLFlat,
                                beginBlock,
                                blockCount,
                                null);
                        }
                        // Reached only when the call returned without throwing; clearing the flag
                        // is the loop's only normal exit.
                        retry = false;
                    }
                    catch (WebException ex)
                    {
                        // Web errors are acted on only while the prompt instance's status is
                        // PROMPT_ANSWER_REQUIRED; in any other status the method returns null
                        // straight away with no log entry.
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            // On an access denied error the user is asked for credentials.
                            // Pressing OK falls through to the next loop pass and repeats the
                            // call, and cancelling ends the browse with null.
                            if (Utils.IsAccessDeniedError(ex))
                            {
                                // A reused dialog has its password cleared before it is shown
                                // again, so each new prompt for credentials starts with an empty
                                // password.
                                if (credentialsDialog == null)
                                {
                                    // The first dialog is seeded with the last web services login
                                    // ID and empty strings for its other two arguments.
                                    credentialsDialog = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    credentialsDialog.Password = string.Empty;
                                }
                                // Returning from inside the try still runs the finally block, so
                                // the profile entry is written even though the caller receives
                                // null.
                                if (credentialsDialog.ShowDialog() != DialogResult.OK)
                                {
                                    return null;
                                }
                            }
                            else if (Utils.IsSendOrReceiveError(ex) && numberOfBufferRetries < 3)
                            {
                                //retry on Send or Receive error ... up to 3 retries
                                numberOfBufferRetries++;
                            }
                            else
                            {
                                // Reached for any other web error, or for a send or receive error
                                // once three retries are used. With the count at 0, 1 and 2 it
                                // rises and the call repeats, so the fourth send or receive
                                // failure in this call lands here, is logged against the prompt
                                // instance, and returns null.
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetReportPromptElements",
                                    prompt.ObjectInstance.Guid, ex.Message);
                                return null;
                            }
                        }
                        else
                        {
                            // Outside PROMPT_ANSWER_REQUIRED a web error ends the browse with null
                            // and nothing is logged.
                            return null;
                        }
                    }
                    catch (System.Web.Services.Protocols.SoapException ex)
                    {
                        // A SOAP fault gets one remedy, asking ReconnectSession to restore the
                        // project's session, and only while the prompt still requires an answer.
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            if (ReconnectSession(ex, project, false))
                            {
                                // After a reconnect the connection object must be rebuilt from the
                                // project, since the previous one was built before the reconnect.
                                // A security entry records the reconnect, and the loop then
                                // repeats the call.
                                connectInfo = WebServicesHelper.CreateMWSConnectionObject(project);
                                Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetReportPromptElements",
                                    prompt.ObjectInstance.Guid, "Inactive session was reconnected for project '" + project.ProjectName + "'");
                            }
                            else
                            {
                                // When reconnection fails, the fault message is logged against the
                                // prompt instance and null is returned.
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetReportPromptElements",
                                     prompt.ObjectInstance.Guid, ex.Message);
                                return null;
                            }
                        }
                        else
                        {
                            // In any other prompt status a SOAP fault also returns null without
                            // logging.
                            return null;
                        }
                    }
                }

                // When the response carries no element array the method returns an empty
                // collection. A null ElementCollectionInfo would throw here and be handled by the
                // outer catch.
                if (webResponse.ElementCollectionInfo.ArrayElementInfo != null)
                {
                    // info is derived from the attribute described in the response; in this method
                    // each element's Attribute is set to the caller's attributeInfo instead.
                    PromptAttributeInfo info = CreateAttributeFromMWSAttributeInfo(webResponse.ElementCollectionInfo.AttributeInfo);
                    for (int i = 0; i < webResponse.ElementCollectionInfo.ArrayElementInfo.Length; i++)
                    {
                        // Each service element becomes one PromptElementInfo that keeps the
                        // element's ElementID and starts with an empty DisplayName so the forms
                        // can be appended.
                        PromptElementInfo promptElementInfo = new PromptElementInfo();
                        promptElementInfo.Attribute = attributeInfo;
                        promptElementInfo.ElementID = webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementID;
                        promptElementInfo.DisplayName = string.Empty;
                        // The Add call sits inside this branch, so an element with no ElementName
                        // array is left out of the result. For example, three returned elements
                        // with the middle one lacking names give a collection of two.
                        if (webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName != null)
                        {
                            // ElementNameCount records how many forms the element has, and each
                            // form's FormString becomes a PromptQualifierInfo in ElementNames, in
                            // the order the service sent them.
                            promptElementInfo.ElementNameCount = webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length;
                            promptElementInfo.ElementNames = new PromptQualifierInfos();
                            for (int j = 0; j < webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length; j++)
                            {
                                PromptQualifierInfo pqInfo = new PromptQualifierInfo();
                                pqInfo.DisplayName = webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName[j].FormString;
                                promptElementInfo.ElementNames.Add(pqInfo);
                                // DisplayName joins the form strings with single spaces and no
                                // leading space, so forms "North" and "East" give "North East" and
                                // a single form is used unchanged. An element with an empty
                                // ElementName array is still added, with no qualifiers and an
                                // empty DisplayName.
                                if (j > 0)
                                {
                                    promptElementInfo.DisplayName += " ";
                                }
                                promptElementInfo.DisplayName += pqInfo.DisplayName;
                            }
                            promptElements.Add(promptElementInfo);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Unexpected failures, including those during conversion, are logged only while
                // the prompt still requires an answer. Execution then continues to the return
                // below, so the caller gets whatever elements were gathered before the failure.
                if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                {
                    Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetReportPromptElements",
                                    prompt.ObjectInstance.Guid, exc.Message);
                }
            }
            finally
            {
                // The finally block runs on every exit from the try, early null returns included,
                // so each call writes exactly one profile entry with the marker's text.
                marker.StopNow();
                Logger.WriteLogEntry("Execution", "Profile", "BelraBex.Kernel.GetReportPromptElements",
                                prompt.ObjectInstance.Guid, marker.ToString());
            }

            // The result is the collection, possibly empty, after success or an unexpected
            // exception; null comes only from the returns inside the retry loop.
            return promptElements;
        }

        /// <summary>
        /// Returns the elements of a document browsing attribute.
        /// </summary>
        /// <param name="project">Details of the current project and connection.</param>
        /// <param name="objectID">The GUID (Globally Unique identifier) that uniquely identifies the document associated with the prompt.</param>
        /// <param name="objectName">The name of the document associated with the prompt.</param>
        /// <param name="messageID">Depricated.</param>
        /// <param name="promptKey">The GUID of the prompt that is being browsed.</param>
        /// <param name="attributeInfo">Contains information about the attribute being browsed.</param>
        /// <param name="elementRestrictions">.</param>
        /// <param name="restrictions">incremental search string.</param>
        /// <param name="beginBlock">The first element to retrieve (used for element paging)</param>
        /// <param name="blockCount">The number of elements to retrieve.</param>
        /// <param name="prompt">Details about the prompt and the data returned from the browsing (PromptElements)</param>
        /// <param name="parentWindow">The parent Window object for the UI dialogs if needed by the UI helper class.</param>
        /// <returns>A PromptElementInfos object containing the browse result.</returns>
        internal static PromptElementInfos GetDocumentPromptElements(Project project,
            string objectID, string objectName, string messageID, string promptKey, PromptAttributeInfo attributeInfo, MWSElementRestriction[] elementRestrictions, string restrictions,
            int beginBlock, int blockCount, Prompt prompt, Form parentWindow)
        {
            // Same flow as the report browse, but this method has no event marker and no finally
            // block, so document browses write no profile entry.
            MWSElementBrowseInfo webResponse = null;
            PromptElementInfos promptElements = new PromptElementInfos();
            //Timeout setting
            prompt.WebServices.Timeout = BrowseTimeout();
            // Setting the timeout outside this try leaves any failure in doing so uncaught here,
            // and the value stays on the prompt's proxy afterwards.
            try
            {
                MWSConnectInfo connectInfo = WebServicesHelper.CreateMWSConnectionObject(project);

                // The service receives only these four identity fields of the browsed attribute.
                MWSHierarchyAttributeInfo attrInfo = new MWSHierarchyAttributeInfo();
                attrInfo.AttributeID = attributeInfo.AttributeUID;
                attrInfo.AttributeName = attributeInfo.DisplayName;
                attrInfo.HierarchyID = attributeInfo.HierarchyID;
                attrInfo.HierarchyName = attributeInfo.HierarchyName;

                // A missing restriction array is replaced by one name pattern restriction carrying
                // the search text; a supplied array makes restrictions unused.
                if (elementRestrictions == null)
                {
                    elementRestrictions = new MWSElementRestriction[1];
                    MWSElementRestriction restriction = new MWSElementRestriction();
                    restriction.eRestrFlag = EnumMWSElementRestriction.MWSElementNamePattern;
                    restriction.restrValue = restrictions;
                    elementRestrictions[0] = restriction;
                }

                                // Marks the object as a document given by objectID and objectName;
                                // messageID is passed through and StateID is 0.
                                MWSExecutionObjSpec spec = new MWSExecutionObjSpec();
                                spec.ExecObjType = EnumMWSExecutionObjType.MWSDocumentObject;
                                spec.MessageID = messageID;
                                spec.ObjectID = objectID;
                                spec.ObjectName = objectName;
                                spec.StateID = 0;

                // The dialog is created once per call, and the send or receive counter starts at
                // zero for each call to this method.
                CredentialsDialog credentialsDialog = null;
                bool retry = true;
                int numberOfBufferRetries = 0;
                while (retry)
                {
                    try
                    {
                        // The prompt's DataSourcesXML is sent only when AllowPromptOnMDXSource
                        // allows it; otherwise the last argument is null.
                        if (WebServicesHelper.AllowPromptOnMDXSource())
                        {
                            webResponse = prompt.WebServices.GetDocumentPromptElements
                                (connectInfo,
                                spec,
                                promptKey,
                                attrInfo,
                                elementRestrictions,
                                EnumMWSElementSourceFlags.MWSElementSourceXMLFlat,
                                beginBlock,
                                blockCount,
                                prompt.DataSourcesXML
                                );
                        }
                        else
                        {
                            webResponse = prompt.WebServices.GetDocumentPromptElements
                                (connectInfo,
                                spec,
                                promptKey,
                                attrInfo,
                                elementRestrictions,
                                EnumMWSElementSourceFlags.MWSElementSourceXMLFlat,
                                beginBlock,
                                blockCount,
                                null
                                );
                        }
                        // Only a call that completed without throwing reaches here and ends the
                        // loop.
                        retry = false;
                    }
                    catch (WebException ex)
                    {
                        // Web errors in any status other than PROMPT_ANSWER_REQUIRED end the
                        // browse with null and no log entry.
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            // Access denied shows the credentials dialog; OK repeats the call and
                            // cancel returns null.
                            if (Utils.IsAccessDeniedError(ex))
                            {
                                if (credentialsDialog == null)
                                {
                                    credentialsDialog = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    // The reused dialog's password is emptied before it is shown
                                    // again.
                                    credentialsDialog.Password = string.Empty;
                                }
                                if (credentialsDialog.ShowDialog() != DialogResult.OK)
                                {
                                    return null;
                                }
                            }
                            else if (Utils.IsSendOrReceiveError(ex) && numberOfBufferRetries < 3)
                            {
                                //retry on Send Or Receive error...up to 3 retries
                                numberOfBufferRetries++;
                            }
                            else
                            {
                                // Other web errors, and the fourth send or receive failure after
                                // three retries, are logged and end the browse with null.
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetDocumentPromptElements",
                                    prompt.ObjectInstance.Guid, ex.Message);
                                return null;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                    catch (SoapException ex)
                    {
                        // SOAP faults lead to a reconnect attempt only while the prompt still
                        // requires an answer.
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            if (ReconnectSession(ex, project, false))
                            {
                                // The connection object is rebuilt after a successful reconnect so
                                // the next pass of the loop uses the new session.
                                connectInfo = WebServicesHelper.CreateMWSConnectionObject(project);
                                Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetDocumentPromptElements",
                                    prompt.ObjectInstance.Guid, "Inactive session was reconnected for project '" + project.ProjectName + "'");
                            }
                            else
                            {
                                // A failed reconnect is logged and returns null.
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetDocumentPromptElements",
                                    prompt.ObjectInstance.Guid, ex.Message);
                                return null;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                }

                // No element array in the response leaves the collection empty.
                if (webResponse.ElementCollectionInfo.ArrayElementInfo != null)
                {
                    // Elements here keep the caller's attributeInfo as their Attribute rather than
                    // this value from the response.
                    PromptAttributeInfo info = CreateAttributeFromMWSAttributeInfo(webResponse.ElementCollectionInfo.AttributeInfo);
                    for (int i = 0; i < webResponse.ElementCollectionInfo.ArrayElementInfo.Length; i++)
                    {
                        PromptElementInfo promptElementInfo = new PromptElementInfo();
                        promptElementInfo.Attribute = attributeInfo;
                        promptElementInfo.ElementID = webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementID;
                        promptElementInfo.DisplayName = string.Empty;
                        // Only elements that carry an ElementName array are added, each with its
                        // forms joined by spaces into DisplayName.
                        if (webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName != null)
                        {
                            promptElementInfo.ElementNameCount = webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length;
                            promptElementInfo.ElementNames = new PromptQualifierInfos();
                            for (int j = 0; j < webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length; j++)
                            {
                                PromptQualifierInfo pqInfo = new PromptQualifierInfo();
                                pqInfo.DisplayName = webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName[j].FormString;
                                promptElementInfo.ElementNames.Add(pqInfo);
                                if (j > 0)
                                {
                                    promptElementInfo.DisplayName += " ";
                                }
                                promptElementInfo.DisplayName += pqInfo.DisplayName;
                            }
                            promptElements.Add(promptElementInfo);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // An unexpected exception is logged while the prompt requires an answer, and the
                // method then returns the elements gathered so far.
                if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                {
                    Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetDocumentPromptElements",
                                    prompt.ObjectInstance.Guid, exc.Message);
                }
            }

            // With no finally block, the only log entries this method writes are error and
            // reconnect entries.
            return promptElements;
        }

        /// <summary>
        /// Returns the elements of a report services document browsing attribute.
        /// </summary>
        /// <param name="project">Details of the current project and connection.</param>
        /// <param name="objectID">The GUID (Globally Unique identifier) that uniquely identifies the document associated with the prompt.</param>
        /// <param name="objectName">The name of the document associated with the prompt.</param>
        /// <param name="messageID">Depricated.</param>
        /// <param name="promptKey">The GUID of the prompt that is being browsed.</param>
        /// <param name="attributeInfo">Contains information about the attribute being browsed.</param>
        /// <param name="elementRestrictions">.</param>
        /// <param name="restrictions">incremental search string.</param>
        /// <param name="beginBlock">The first element to retrieve (used for element paging)</param>
        /// <param name="blockCount">The number of elements to retrieve.</param>
        /// <param name="prompt">Details about the prompt and the data returned from the browsing (PromptElements)</param>
        /// <param name="parentWindow">The parent Window object for the UI dialogs if needed by the UI helper class.</param>
        /// <returns>A PromptElementInfos object containing the browse result.</returns>
        internal static PromptElementInfos GetRSDocumentPromptElements(Project project,
            string objectID, string objectName, string messageID, string promptKey, PromptAttributeInfo attributeInfo, MWSElementRestriction[] elementRestrictions, string restrictions,
            int beginBlock, int blockCount, Prompt prompt, Form parentWindow)
        {
            // Same flow as the report browse, for a report services document.
            MWSElementBrowseInfo webResponse = null;
            PromptElementInfos promptElements = new PromptElementInfos();

            // Profile entries from this method carry the marker label "Get Document Prompt
            // Elements" while their log source is GetRSDocumentPromptElements.
            XmlProcessing.EventMarker marker = new XmlProcessing.EventMarker("Get Document Prompt Elements");
            marker.StartNow();

            //Timeout setting
            prompt.WebServices.Timeout = BrowseTimeout();
            // The timeout is already on the proxy before this try starts, so it applies to every
            // retry below.
            try
            {
                MWSConnectInfo connectInfo = WebServicesHelper.CreateMWSConnectionObject(project);

                // Only the attribute's identity fields are copied into the request.
                MWSHierarchyAttributeInfo attrInfo = new MWSHierarchyAttributeInfo();
                attrInfo.AttributeID = attributeInfo.AttributeUID;
                attrInfo.AttributeName = attributeInfo.DisplayName;
                attrInfo.HierarchyID = attributeInfo.HierarchyID;
                attrInfo.HierarchyName = attributeInfo.HierarchyName;

                // The search text becomes the single name pattern restriction only when no array
                // was passed.
                if (elementRestrictions == null)
                {
                    elementRestrictions = new MWSElementRestriction[1];
                    MWSElementRestriction restriction = new MWSElementRestriction();
                    restriction.eRestrFlag = EnumMWSElementRestriction.MWSElementNamePattern;
                    restriction.restrValue = restrictions;
                    elementRestrictions[0] = restriction;
                }

                MWSExecutionObjSpec spec = new MWSExecutionObjSpec();
                // The report services document type is the only field that sets this spec apart
                // from the document browse.
                spec.ExecObjType = EnumMWSExecutionObjType.MWSRSDocumentObject;
                spec.MessageID = messageID;
                spec.ObjectID = objectID;
                spec.ObjectName = objectName;
                spec.StateID = 0;

                // Credentials and send or receive retry state live for this one call only.
                CredentialsDialog credentialsDialog = null;
                bool retry = true;
                int numberOfBufferRetries = 0;
                while (retry)
                {
                    try
                    {
                        // DataSourcesXML is sent when AllowPromptOnMDXSource is true and null
                        // otherwise.
                        if (WebServicesHelper.AllowPromptOnMDXSource())
                        {
                            webResponse = prompt.WebServices.GetRSDocumentPromptElements
                                (connectInfo,
                                spec,
                                promptKey,
                                attrInfo,
                                elementRestrictions,
                                EnumMWSElementSourceFlags.MWSElementSourceXMLFlat,
                                beginBlock,
                                blockCount,
                                prompt.DataSourcesXML
                                );
                        }
                        else
                        {
                            webResponse = prompt.WebServices.GetRSDocumentPromptElements
                                (connectInfo,
                                spec,
                                promptKey,
                                attrInfo,
                                elementRestrictions,
                                EnumMWSElementSourceFlags.MWSElementSourceXMLFlat,
                                beginBlock,
                                blockCount,
                                null
                                );
                        }
                        // A successful call is the only way the loop ends without returning.
                        retry = false;
                    }
                    catch (WebException ex)
                    {
                        // Web errors outside PROMPT_ANSWER_REQUIRED return null without logging.
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            // Access denied asks for credentials again; OK retries and cancel
                            // returns null.
                            if (Utils.IsAccessDeniedError(ex))
                            {
                                if (credentialsDialog == null)
                                {
                                    credentialsDialog = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    // The password is cleared each time the dialog is reused.
                                    credentialsDialog.Password = string.Empty;
                                }
                                if (credentialsDialog.ShowDialog() != DialogResult.OK)
                                {
                                    return null;
                                }
                            }
                            else if (Utils.IsSendOrReceiveError(ex) && numberOfBufferRetries < 3)
                            {
                                //retry on Send Or Receive error... up to 3 retries
                                numberOfBufferRetries++;
                            }
                            else
                            {
                                // This handles web errors other than access denied, and a send or
                                // receive failure after three retries have been used.
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetRSDocumentPromptElements",
                                    prompt.ObjectInstance.Guid, ex.Message);
                                return null;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                    catch (SoapException ex)
                    {
                        // SOAP faults try ReconnectSession while the prompt still requires an
                        // answer.
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            if (ReconnectSession(ex, project, false))
                            {
                                // The connection is rebuilt from the project so the next attempt
                                // uses the reconnected session.
                                connectInfo = WebServicesHelper.CreateMWSConnectionObject(project);
                                Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetRSDocumentPromptElements",
                                    prompt.ObjectInstance.Guid, "Inactive session was reconnected for project '" + project.ProjectName + "'");
                            }
                            else
                            {
                                // A failed reconnect logs the fault message and returns null, and
                                // the finally block still records the profile entry.
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetRSDocumentPromptElements",
                                    prompt.ObjectInstance.Guid, ex.Message);
                                return null;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                }

                // A response without an element array yields an empty collection.
                if (webResponse.ElementCollectionInfo.ArrayElementInfo != null)
                {
                    PromptAttributeInfo info = CreateAttributeFromMWSAttributeInfo(webResponse.ElementCollectionInfo.AttributeInfo);
                    for (int i = 0; i < webResponse.ElementCollectionInfo.ArrayElementInfo.Length; i++)
                    {
                        PromptElementInfo promptElementInfo = new PromptElementInfo();
                        promptElementInfo.Attribute = attributeInfo;
                        promptElementInfo.ElementID = webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementID;
                        promptElementInfo.DisplayName = string.Empty;
                        // Elements without names are skipped, so the result may hold fewer entries
                        // than the service returned.
                        if (webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName != null)
                        {
                            promptElementInfo.ElementNameCount = webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length;
                            promptElementInfo.ElementNames = new PromptQualifierInfos();
                            for (int j = 0; j < webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length; j++)
                            {
                                PromptQualifierInfo pqInfo = new PromptQualifierInfo();
                                pqInfo.DisplayName = webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName[j].FormString;
                                promptElementInfo.ElementNames.Add(pqInfo);
                                if (j > 0)
                                {
                                    promptElementInfo.DisplayName += " ";
                                }
                                promptElementInfo.DisplayName += pqInfo.DisplayName;
                            }
                            // Each named element is added after its DisplayName is fully built
                            // from its forms.
                            promptElements.Add(promptElementInfo);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Unexpected failures are logged only while the prompt requires an answer, and the
                // partial collection is returned.
                if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                {
                    Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetRSDocumentPromptElements",
                                    prompt.ObjectInstance.Guid, exc.Message);
                }
            }
            finally
            {
                // Stopping the marker here times every exit path, including the null returns
                // inside the loop.
                marker.StopNow();
                Logger.WriteLogEntry("Execution", "Profile", "BelraBex.Kernel.GetRSDocumentPromptElements",
                                prompt.ObjectInstance.Guid, marker.ToString());
            }

            // This returns the collection, or null from the handled returns in the loop above.
            return promptElements;
        }

        /// <summary>
        /// Returns the elements of a filtered attribute.
        /// </summary>
        /// <param name="project">Details of the current project and connection.</param>
        /// <param name="attributeInfo">Contains information about the attribute being browsed.</param>
        /// <param name="elementRestrictions">.</param>
        /// <param name="beginBlock">The first element to retrieve (used for element paging)</param>
        /// <param name="blockCount">The number of elements to retrieve.</param>
        /// <param name="prompt">Details about the prompt and the data returned from the browsing (PromptElements)</param>
        /// <returns></returns>
        internal static PromptElementInfos GetFilteredAttributeElements(Project project,
            PromptAttributeInfo attributeInfo, MWSElementRestriction[] elementRestrictions, int beginBlock, int blockCount, Prompt prompt)
        {
            // Browses the attribute's own elements rather than a prompt on an executed object, so
            // there is no execution spec, prompt key or search string.
            MWSElementBrowseInfo webResponse = null;
            // Every return in this method hands back this collection, so a caller never receives
            // null from it, only a collection that may be empty.
            PromptElementInfos promptElements = new PromptElementInfos();

            // The marker is built without a label, so its profile text carries none of the labels
            // the other browses use.
            XmlProcessing.EventMarker marker = new XmlProcessing.EventMarker();
            marker.StartNow();

            //Timeout setting
            prompt.WebServices.Timeout = BrowseTimeout();
            try
            {
                // This connection object is replaced after a successful reconnect in the SOAP
                // handler.
                MWSConnectInfo connectInfo = WebServicesHelper.CreateMWSConnectionObject(project);

                // No default restriction is built here: elementRestrictions goes to the service
                // exactly as passed, null included.
                MWSHierarchyAttributeInfo attrInfo = new MWSHierarchyAttributeInfo();
                attrInfo.AttributeID = attributeInfo.AttributeUID;
                attrInfo.AttributeName = attributeInfo.DisplayName;
                attrInfo.HierarchyID = attributeInfo.HierarchyID;
                attrInfo.HierarchyName = attributeInfo.HierarchyName;
                // The same retry state as the prompt browses: one reusable dialog and a send or
                // receive counter that starts at zero.
                CredentialsDialog credentialsDialog = null;
                bool retry = true;
                int numberOfBufferRetries = 0;
                while (retry)
                {
                    try
                    {
                        // GetAttributeElements takes only the connection, attribute, restrictions,
                        // source flag and page bounds, so DataSourcesXML plays no part here.
                        webResponse = prompt.WebServices.GetAttributeElements
                            (connectInfo,
                            attrInfo,
                            elementRestrictions,
                            EnumMWSElementSourceFlags.MWSElementSourceXMLFlat,
                            beginBlock,
                            blockCount
                            );

                        // Reached only after a call that did not throw, and this ends the loop.
                        retry = false;
                    }
                    catch (WebException ex)
                    {
                        // In any status other than PROMPT_ANSWER_REQUIRED a web error returns the
                        // still empty collection without logging.
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            if (Utils.IsAccessDeniedError(ex))
                            {
                                if (credentialsDialog == null)
                                {
                                    credentialsDialog = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    credentialsDialog.Password = string.Empty;
                                }
                                // Cancelling the credentials dialog returns the empty collection,
                                // and OK repeats the call on the next pass.
                                if (credentialsDialog.ShowDialog() != DialogResult.OK)
                                {
                                    return promptElements;
                                }
                            }
                            else if (Utils.IsSendOrReceiveError(ex) && numberOfBufferRetries < 3)
                            {
                                //retry on Send or Receive error ... up to 3 retries
                                numberOfBufferRetries++;
                            }
                            else
                            {
                                // Other web errors, and the fourth send or receive failure, are
                                // logged and return the empty collection.
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetFilteredAttributeElements",
                                    prompt.ObjectInstance.Guid, ex.Message);
                                return promptElements;
                            }
                        }
                        else
                        {
                            return promptElements;
                        }
                    }
                    catch (SoapException ex)
                    {
                        // SOAP faults try a reconnect only while the prompt still requires an
                        // answer, and otherwise return the empty collection.
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            if (ReconnectSession(ex, project, false))
                            {
                                // The rebuilt connection object lets the repeated call use the
                                // reconnected session.
                                connectInfo = WebServicesHelper.CreateMWSConnectionObject(project);
                                Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetFilteredAttributeElements",
                                    prompt.ObjectInstance.Guid, "Inactive session was reconnected for project '" + project.ProjectName + "'");
                            }
                            else
                            {
                                // A failed reconnect logs the fault and returns the empty
                                // collection.
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetFilteredAttributeElements",
                                    prompt.ObjectInstance.Guid, ex.Message);
                                return promptElements;
                            }
                        }
                        else
                        {
                            return promptElements;
                        }
                    }
                }

                // Without an element array the returned collection stays empty.
                if (webResponse.ElementCollectionInfo.ArrayElementInfo != null)
                {
                    // Unlike the other three browses, each element's Attribute is this value built
                    // from the attribute the response describes, not the caller's attributeInfo.
                    PromptAttributeInfo info = CreateAttributeFromMWSAttributeInfo(webResponse.ElementCollectionInfo.AttributeInfo);
                    for (int i = 0; i < webResponse.ElementCollectionInfo.ArrayElementInfo.Length; i++)
                    {
                        PromptElementInfo promptElementInfo = new PromptElementInfo();
                        promptElementInfo.Attribute = info;
                        promptElementInfo.ElementID = webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementID;
                        promptElementInfo.DisplayName = string.Empty;
                        // Elements lacking an ElementName array are not added.
                        if (webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName != null)
                        {
                            promptElementInfo.ElementNameCount = webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length;
                            promptElementInfo.ElementNames = new PromptQualifierInfos();
                            // The forms are joined with single spaces, so "North" and "East" give
                            // "North East".
                            for (int j = 0; j < webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName.Length; j++)
                            {
                                PromptQualifierInfo pqInfo = new PromptQualifierInfo();
                                pqInfo.DisplayName = webResponse.ElementCollectionInfo.ArrayElementInfo[i].ElementName[j].FormString;
                                promptElementInfo.ElementNames.Add(pqInfo);
                                if (j > 0)
                                {
                                    promptElementInfo.DisplayName += " ";
                                }
                                promptElementInfo.DisplayName += pqInfo.DisplayName;
                            }
                            promptElements.Add(promptElementInfo);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Unexpected failures are logged while the prompt requires an answer, and the
                // elements gathered so far are returned.
                if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                {
                    Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetFilteredAttributeElements",
                                    prompt.ObjectInstance.Guid, exc.Message);
                }
            }
            finally
            {
                // The profile entry is written on every exit from the try, including the early
                // returns of the empty collection.
                marker.StopNow();
                Logger.WriteLogEntry("Execution", "Profile", "BelraBex.Kernel.GetFilteredAttributeElements",
                                prompt.ObjectInstance.Guid, marker.ToString());
            }

            // This returns the converted elements, or an empty collection if nothing was returned
            // or converted.
            return promptElements;
        }
        #endregion
        
    }
}
