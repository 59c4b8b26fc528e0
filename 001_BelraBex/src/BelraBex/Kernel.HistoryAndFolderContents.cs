/*
 * Fetches a project's run history and a folder's contents from the web service and turns the
 * returned records into the add-in's own item types. GetHistoryList and GetContents share one
 * retry loop around the service call. An access-denied WebException shows a credentials dialog and
 * tries again. A send or receive error is retried up to three times. A SoapException tries a
 * session reconnect and rebuilds the connection object. Any other failure shows an error and
 * stops. Both set the timeout on the shared _webServices instance first, and the conversion
 * helpers copy common fields, fill in report, document and shortcut details, and filter through
 * HideObjectType.
 */
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Windows.Forms;
using System.Net;
using MozartAddIn.EVRELORWebServices;
using MineVio;

namespace BelraBex
{
    internal partial class Kernel
    {
        /// <summary>
        /// Gets a list of history items for the given project.  
        /// If session is not active the user will be prompted for credentials.  
        /// Will prompt the user again if they cannot connect to the history list.
        /// </summary>
        /// 
        /// <param name="project">
        /// Project to query for the history list
        /// </param>
        /// 
        /// <param name="dialog">
        /// Parent form of any error dialogs displayed
        /// </param>
        /// 
        /// <returns>
        /// List of the history items in the project or empty if not.
        /// </returns>
        internal static HistoryItems GetHistoryList(Project project, Form dialog)
        {
            // Returned unchanged on most failure paths, so callers usually get an empty list
            // rather than an error. Only the branch taken when the parent form was cancelled
            // returns null.
            HistoryItems historyItems = new HistoryItems();
            HistoryItem histItem;
            MWSHistoryInfo[] historyInfo = null;

            // Checked before any web call is made. A disconnected project gets the reconnect
            // message and the empty list, with no prompt for credentials.
            if (!project.IsConnected)
            {
                Utils.DisplayEVRELOROfficeError(dialog, Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return historyItems;
            }

            // The timeout is set on the shared _webServices instance. It therefore also applies to
            // later calls on that instance until something else changes it.
            _webServices.Timeout = BrowseTimeout();

            try
            {
                // Built once from the project. It is rebuilt only after a successful session
                // reconnect, so the next attempt uses the project's refreshed state.
                MWSConnectInfo mwsCI = WebServicesHelper.CreateMWSConnectionObject(project);
                // Created on the first access-denied error and then reused. The login ID is
                // prefilled once, and later prompts only blank the password.
                MineVio.CredentialsDialog loginsDialog = null;

                // Set only when GetHistory returns without throwing. Every failure branch below
                // either returns or leaves this false so the loop calls again.
                bool done = false;

                //sometimes end user will get a 200 response that's empty,  
                //just retry up to 3 times because it will be fine eventually
                int numTries = 0;


                // The loop has no fixed bound for the access-denied and reconnect branches. It
                // ends when the call succeeds, the user cancels a prompt, or an error branch
                // returns.
                while (!done)
                {
                    try
                    {
                        // done is assigned after the call, so an exception leaves it false and
                        // control goes to the matching catch block.
                        historyInfo = _webServices.GetHistory(mwsCI);
                        done = true;
                    }
                    catch (WebException webEx)
                    {
                        // Once the parent form's DialogResult is Cancel, no prompt or error dialog
                        // is shown. The method gives up and returns null. With no parent form, the
                        // handling always continues.
                        if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                        {
                            // Access denied means the credentials prompt is shown. OK loops back
                            // to call GetHistory again, and any other result returns the empty
                            // list.
                            if (Utils.IsAccessDeniedError(webEx))
                            {
                                if (loginsDialog == null)
                                {
                                    loginsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, "", "");
                                }
                                else
                                {
                                    // On a repeat prompt the password field is cleared, so the
                                    // rejected entry is not shown again while the login ID stays
                                    // as typed.
                                    loginsDialog.Password = "";
                                }
                                // ShowDialog is parented to the caller's form, which may be null,
                                // in which case the dialog has no explicit owner.
                                if (loginsDialog.ShowDialog(dialog) != DialogResult.OK)
                                {
                                    return historyItems;
                                }
                            }
                            else if (Utils.IsSendOrReceiveError(webEx) && numTries < 3)
                            {
                                // Example: three send or receive failures take numTries from 0 to
                                // 1, 2 and 3. The fourth failure fails the numTries < 3 test and
                                // falls to the error branch. That gives four calls in total.
                                numTries++;
                            }
                            else
                            {
                                // Only this failure path writes a log entry before showing the web
                                // error. The other error paths in the loop just show a dialog.
                                Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetHistoryList",
                                    "Failed to get history list: " + webEx.Message);
                                Utils.DisplayEVRELOROfficeWebError(dialog, webEx);
                                return historyItems;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                    catch (System.Web.Services.Protocols.SoapException sex)
                    {
                        // Try to reconnect session, as long as the previous failure wasn't already a reconnect failure.
                        if (ReconnectSession(sex, project, false))
                        {
                            // The reconnect succeeded, so the connection object is rebuilt before
                            // the loop calls GetHistory again, and the reconnect is logged under
                            // the project name.
                            mwsCI = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetHistoryList",
                              "Inactive session was reconnected for project '" + project.ProjectName + "'");
                        }
                        else
                        {
                            // The reconnect was refused, so the SOAP error is shown and the empty
                            // list returned.
                            Utils.DisplayEVRELOROfficeSOAPError(dialog, sex);
                            return historyItems;
                        }
                    }
                }

                // A null result skips all conversion and returns the empty list.
                if (historyInfo != null)
                {
                    // This first pass counts the entries that need extra properties:
                    // report-writing documents and reports. The count sizes withPropsArray
                    // exactly. Example: five history entries with two reports and one
                    // report-writing document give numAdded = 3.
                    int numAdded = 0;
                    for (int i = 0; i < historyInfo.Length; i++)
                    {
                        if ((historyInfo[i].ObjectInfo.ObjType == EnumMWSObjectType.MWSDocumentDefinition &&
                          historyInfo[i].ObjectInfo.ObjSubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument) ||
                          historyInfo[i].ObjectInfo.ObjType == EnumMWSObjectType.MWSReport)
                        {
                            numAdded++;
                        }
                    }

                    // The first spec's property sets are copied below into request arrays for
                    // documents and reports.
                    MWSObjectInfoPropertySetSpec[] reqProps = GetRequestedProperties();

                    // Holds copies of the first spec's property sets for report-writing documents.
                    // The same array instance is shared by every document group built below.
                    MWSObjectInfoPropertySet[] headeranddocsPropertySets = new MWSObjectInfoPropertySet[2];

                    int count = 0;
                    // Copies each property set's name and property list into a new request object.
                    // The count index fills the two-slot array in order.
                    for (int j = 0; j < reqProps[0].PropertySets.Length; j++)
                    {
                        MWSObjectInfoPropertySet propertySet = new MWSObjectInfoPropertySet();
                        propertySet.PropertySetName = reqProps[0].PropertySets[j].PropertySetName;
                        propertySet.Properties = reqProps[0].PropertySets[j].Properties;

                        headeranddocsPropertySets[count++] = propertySet;
                    }

                    // Reports request only the second property set of the first spec, wrapped in
                    // its own one-element array.
                    MWSObjectInfoPropertySet[] reportPropertySets = new MWSObjectInfoPropertySet[1];

                    MWSObjectInfoPropertySet reportPropertySet = new MWSObjectInfoPropertySet();
                    reportPropertySet.PropertySetName = reqProps[0].PropertySets[1].PropertySetName;
                    reportPropertySet.Properties = reqProps[0].PropertySets[1].Properties;
                    reportPropertySets[0] = reportPropertySet;

                    // Sized by the first pass. The second pass uses the identical filter, so count
                    // ends at numAdded and every slot is filled.
                    MWSObjectInfoPropertySetGroup[] withPropsArray = new MWSObjectInfoPropertySetGroup[numAdded];

                    count = 0;
                    // Second pass over the same entries. It builds one request group per selected
                    // object, carrying its ID, type and subtype.
                    for (int i = 0; i < historyInfo.Length; i++)
                    {
                        if ((historyInfo[i].ObjectInfo.ObjType == EnumMWSObjectType.MWSDocumentDefinition &&
                          historyInfo[i].ObjectInfo.ObjSubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument) ||
                          historyInfo[i].ObjectInfo.ObjType == EnumMWSObjectType.MWSReport)
                        {
                            MWSObjectInfoPropertySetGroup withProps = new MWSObjectInfoPropertySetGroup();
                            withProps.ObjID = historyInfo[i].ObjectInfo.ObjID;
                            withProps.ObjType = historyInfo[i].ObjectInfo.ObjType;
                            withProps.ObjSubType = historyInfo[i].ObjectInfo.ObjSubType;
                            // Reports get the one-set array and report-writing documents get the
                            // two-set array. Both arrays are shared by reference across all
                            // groups.
                            if (historyInfo[i].ObjectInfo.ObjType == EnumMWSObjectType.MWSReport)
                            {
                                withProps.PropertySets = reportPropertySets;
                            }
                            else
                            {
                                withProps.PropertySets = headeranddocsPropertySets;
                            }
                            withPropsArray[count++] = withProps;
                        }
                    }

                    // One batched request fetches properties for all selected objects. The results
                    // are matched back to history entries by ObjID in the loop below.
                    MWSObjectInfoPropertySetGroup[] propertiesInfo = GetObjectProperties(project, withPropsArray, null);

                    // Third pass. An item is built for every entry that HideObjectType does not
                    // hide, including types that had no property request.
                    for (int i = 0; i < historyInfo.Length; i++)
                    {
                        if (!HideObjectType(historyInfo[i]))
                        {
                            histItem = new HistoryItem();
                            histItem.Project = project;
                            histItem.HistoryItemID = historyInfo[i].ObjID;
                            histItem.HistoryItemName = historyInfo[i].ObjName;
                            histItem.HistoryItemType = historyInfo[i].ObjectInfo.ObjType;
                            histItem.HistoryItemSubType = historyInfo[i].ObjectInfo.ObjSubType;
                            histItem.Status = historyInfo[i].Status;
                            // All three server timestamps go through Utils.AdjustServerTime before
                            // being stored on the item.
                            histItem.StartTime = Utils.AdjustServerTime(historyInfo[i].StartTime);
                            histItem.FinishTime = Utils.AdjustServerTime(historyInfo[i].FinishTime);
                            histItem.LastUpdateTime = Utils.AdjustServerTime(historyInfo[i].LastUpdateTime);
                            histItem.Folder = historyInfo[i].FolderName;
                            histItem.Message = historyInfo[i].MessageText;
                            histItem.MessageID = historyInfo[i].MsgID;
                            histItem.MessageStatus = historyInfo[i].MessageStatus;
                            histItem.Description = historyInfo[i].ObjDescription;
                            //SDK "version 2" doesn't include these
                            histItem.Owner = WEB_SERVICES_UNSUPPORTED;

                            // Only report-writing documents and reports get view-mode or property
                            // details. Other types keep just the fields copied above.
                            if (historyInfo[i].ObjectInfo != null)
                            {
                                if (histItem.HistoryItemType == EnumMWSObjectType.MWSDocumentDefinition && histItem.HistoryItemSubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                                {
                                    // propsFound is passed to SetHistoryItemProperties. It stays
                                    // true unless the document object reported at least one
                                    // available view mode.
                                    bool propsFound = true;

                                    // The type test guards the cast. A document whose object info
                                    // is not the report-writing subclass skips view-mode handling
                                    // and keeps propsFound true.
                                    if (historyInfo[i].ObjectInfo is MWSRSDocumentObjectInfo)
                                    {
                                        MWSRSDocumentObjectInfo mwsRSDocument = (MWSRSDocumentObjectInfo)historyInfo[i].ObjectInfo;
                                        // AvailableModes is a flag set. A non-zero value means the
                                        // flash bit can be tested and a default mode chosen.
                                        if (mwsRSDocument.AvailableModes > 0)
                                        {
                                            propsFound = false;
                                            if ((mwsRSDocument.AvailableModes & EnumMWSViewMedia.MWSViewMediaViewFlash) == EnumMWSViewMedia.MWSViewMediaViewFlash)
                                            {
                                                histItem.IsFlashEnabled = true;
                                            }
                                            // DefaultMode and EnumRWViewModes are different enum
                                            // types, so they are compared by integer value. Any
                                            // value other than the flash one maps to the static
                                            // view mode.
                                            if (Convert.ToInt32(mwsRSDocument.DefaultMode) == Convert.ToInt32(EnumRWViewModes.VIEW_MODE_FLASH))
                                            {
                                                histItem.DefaultViewMode = EnumRWViewModes.VIEW_MODE_FLASH;
                                            }
                                            else
                                            {
                                                histItem.DefaultViewMode = EnumRWViewModes.VIEW_MODE_STATIC;
                                            }
                                        }
                                    }

                                    // A null or empty batch result leaves the document without
                                    // extra properties, but the item is still added.
                                    if (propertiesInfo != null && propertiesInfo.Length != 0)
                                    {
                                        bool found = false;
                                        // Linear search that stops at the first group whose ObjID
                                        // matches the entry's ObjectInfo.ObjID.
                                        for (int j = 0; j < propertiesInfo.Length && !found; j++)
                                        {
                                            if (propertiesInfo[j].ObjID == historyInfo[i].ObjectInfo.ObjID)
                                            {
                                                found = true;
                                                SetHistoryItemProperties(histItem, propertiesInfo[j].PropertySets, propsFound);
                                            }
                                        }
                                    }
                                }
                                else if (histItem.HistoryItemType == EnumMWSObjectType.MWSReport)
                                {
                                    if (propertiesInfo != null && propertiesInfo.Length != 0)
                                    {
                                        bool found = false;
                                        for (int j = 0; j < propertiesInfo.Length && !found; j++)
                                        {
                                            // Reports are matched on HistoryItemID, which is the
                                            // history entry's own ObjID. Documents are matched on
                                            // ObjectInfo.ObjID instead.
                                            if (propertiesInfo[j].ObjID == histItem.HistoryItemID)
                                            {
                                                found = true;
                                                SetHistoryItemProperties(histItem, propertiesInfo[j].PropertySets, false);
                                            }
                                        }
                                    }
                                }
                            }


                            // Added whether or not a property group was found, so a missing match
                            // only leaves the property fields unset.
                            historyItems.Add(histItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An unexpected exception is shown unless the parent form was cancelled.
                // historyItems is still returned, holding any items added before the throw.
                if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                {
                    Utils.DisplayEVRELOROfficeSystemError(dialog, ex);
                }
            }

            return historyItems;
        }

        /// <summary>
        /// Gets the contents in the given <paramref name="folder">folder</paramref>.  
        /// If session is not active the user will be prompted for credentials.  
        /// Will prompt the user again if they cannot connect to the folder.
        /// </summary>
        /// 
        /// <param name="project">
        /// Project of the folder
        /// </param>
        /// 
        /// <param name="folder">
        /// Folder to query for contents
        /// </param>
        /// 
        /// <param name="dialog">
        /// Parent form of any error dialogs displayed
        /// </param>
        /// 
        /// <returns>
        /// <see langword="false"/> if contents could not be retrieved, otherwise <see langword="true"/>.
        /// </returns>
        internal static bool GetContents(Project project, Folder folder, Form dialog)
        {
            // objectInfos stays null until conversion succeeds. The folder's contents are replaced
            // only on that path.
            ObjectInfos objectInfos = null;
            MWSObjectInfo[] contents = null;

            // Same disconnected-project guard as the history lookup, reporting failure as false
            // instead of an empty list.
            if (!project.IsConnected)
            {
                Utils.DisplayEVRELOROfficeError(dialog, Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Sets the timeout on the shared _webServices instance, as the history lookup does.
            _webServices.Timeout = BrowseTimeout();

            try
            {
                MWSConnectInfo mwsCI = WebServicesHelper.CreateMWSConnectionObject(project);
                MineVio.CredentialsDialog loginsDialog = null;

                bool done = false;
                
                //sometimes end user will get a 200 response that's empty,  
                //just retry up to 3 times because it will be fine eventually
                int numTries = 0;

                // The requested property specs are fetched once, outside the retry loop. The same
                // specs are sent with every attempt, so returned objects carry their property
                // sets.
                MWSObjectInfoPropertySetSpec[] reqProps = GetRequestedProperties();

                // Same retry rules as GetHistoryList. Access denied prompts, send or receive
                // errors retry up to three times, and SOAP failures attempt a reconnect.
                while (!done)
                {
                    // The request asks only for document definitions, folders, reports, prompts
                    // and filters from the folder's ID.
                    try
                    {
                        //Hide Object types are now handled on the way into the array not here
                        contents = _webServices.GetContents(mwsCI, folder.FolderID, new EnumMWSObjectType[] {EnumMWSObjectType.MWSDocumentDefinition,
                                                      EnumMWSObjectType.MWSFolder, EnumMWSObjectType.MWSReport,
                                                      EnumMWSObjectType.MWSPrompt, EnumMWSObjectType.MWSFilter}, null, reqProps);
                        done = true;
                    }
                    catch (WebException webEx)
                    {
                        // With a cancelled parent form, the method returns false without showing
                        // any dialog.
                        if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                        {
                            if (Utils.IsAccessDeniedError(webEx))
                            {
                                if (loginsDialog == null)
                                {
                                    loginsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, "", "");
                                }
                                else
                                {
                                    loginsDialog.Password = "";
                                }
                                // Cancelling the credentials prompt reports failure. OK loops back
                                // and sends the request again.
                                if (loginsDialog.ShowDialog(dialog) != DialogResult.OK)
                                {
                                    return false;
                                }
                            }
                            else if (Utils.IsSendOrReceiveError(webEx) && numTries < 3)
                            {
                                // Counts send or receive retries. The fourth such failure in a row
                                // shows the web error and returns false.
                                numTries++;
                            }
                            else
                            {
                                // Unlike the history lookup, this path shows the error without
                                // writing a log entry.
                                Utils.DisplayEVRELOROfficeWebError(dialog, webEx);
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch (System.Web.Services.Protocols.SoapException sex)
                    {
                        // Try to reconnect session, as long as the previous failure wasn't already a reconnect failure.
                        if (ReconnectSession(sex, project, false))
                        {
                            // Rebuilt after a reconnect so the retried GetContents call uses the
                            // project's current connection data.
                            mwsCI = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetContents",
                              "Inactive session was reconnected for project '" + project.ProjectName + "'");
                        }
                        else
                        {
                            Utils.DisplayEVRELOROfficeSOAPError(dialog, sex);
                            return false;
                        }
                    }
                }
            
                // The folder's existing contents are cleared before conversion. If conversion
                // throws, the catch returns false and the folder is left empty rather than holding
                // the old list.
                folder.Contents.Clear();              
                // Hiding is switched on here, so HideObjectType filtering is applied on the way
                // into the new collection.
                objectInfos = CreateObjectInfosFromMWSObjectInfo(contents, project, true);
                folder.Contents = objectInfos;
      
            }
            catch (Exception ex)
            {
                if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                {
                    Utils.DisplayEVRELOROfficeSystemError(dialog, ex);
                }
                // Any unexpected exception, including one raised during conversion, reports
                // failure to the caller.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Transforms a list of <see cref="MozartAddIn.EVRELORWebServices.MWSObjectInfo"/> to
        /// a list of <see cref="ObjectInfo"/>.
        /// </summary>
        /// 
        /// <param name="objectInfoList">
        /// The Web Services type list.
        /// </param>
        /// 
        /// <param name="project">
        /// Currently connected project
        /// </param>
        /// 
        /// <param name="hideObjectTypes">
        /// Whether to hide objects or not
        /// </param>
        /// 
        /// <returns>
        /// The Object Info list.
        /// </returns>
        private static ObjectInfos CreateObjectInfosFromMWSObjectInfo(MWSObjectInfo[] objectInfoList, Project project, bool hideObjectTypes)
        {
            // A null input array yields this empty collection rather than null.
            ObjectInfos objectInfos = new ObjectInfos();
            if (objectInfoList != null)
            {
                ObjectInfo objectInfo;
                for (int i = 0; i < objectInfoList.Length; i++)
                {
                    // Entries whose ObjID equals any of these three fixed IDs are skipped
                    // entirely, before any object is created for them.
                    if (objectInfoList[i].ObjID == "05B202B9999F4C1AB960DA6208CADF3D" || objectInfoList[i].ObjID == "1ADEAA2C4754E2DE5DFEC08022DAFDC6" || objectInfoList[i].ObjID == "DB8D5B064BBE3C24F541DAA81A507FDC")
                    { }
                    else
                    {
                        // GetNewMozartObject may return null for an entry. Such entries are
                        // dropped and never reach the hide filter.
                        if ((objectInfo = GetNewMozartObject(objectInfoList[i])) != null)
                        {
                            objectInfo.ObjectID = objectInfoList[i].ObjID;
                            objectInfo.ObjectName = objectInfoList[i].ObjName;
                            objectInfo.Type = objectInfoList[i].ObjType;
                            objectInfo.SubType = objectInfoList[i].ObjSubType;
                            // Access rights are stored as the string produced by
                            // WebServicesHelper.ToString, not as the raw service value.
                            objectInfo.Access = WebServicesHelper.ToString(objectInfoList[i].ObjAccessRights);
                            objectInfo.CreationTime = Utils.AdjustServerTime(objectInfoList[i].ObjCreationTime);
                            objectInfo.Description = objectInfoList[i].ObjDescription;
                            objectInfo.IsHidden = objectInfoList[i].ObjIsHidden;
                            objectInfo.ModificationTime = Utils.AdjustServerTime(objectInfoList[i].ObjModificationTime);
                            objectInfo.Owner = objectInfoList[i].ObjOwner;
                            objectInfo.Path = objectInfoList[i].ObjPath;
                            objectInfo.FolderID = objectInfoList[i].ObjParentFolderID;
                            // Reports get the project and DeepCopy set to true. Their property
                            // sets are applied only when the service returned some.
                            if (objectInfo.Type == EnumMWSObjectType.MWSReport)
                            {
                                ((Report)objectInfo).Project = project;
                                //people will complain if a report doesn't open 
                                //because the project is disconnected
                                ((Report)objectInfo).DeepCopy = true;
                                if (objectInfoList[i].PropertySets != null)
                                {
                                    SetReportProperties((Report)objectInfo, objectInfoList[i].PropertySets);
                                }
                            }
                            else if (objectInfo.Type == EnumMWSObjectType.MWSDocumentDefinition)
                            {
                                // Plain document definitions only get the project. Other document
                                // subtypes besides report-writing documents get nothing beyond the
                                // common fields.
                                if (objectInfo.SubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                                {
                                    ((Document)objectInfo).Project = project;
                                }

                                else if (objectInfo.SubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                                {
                                    // propsFound goes to SetRSDocumentProperties. It stays true
                                    // only when the document reported no available view modes.
                                    bool propsFound = true;
                                    // Report-writing documents are read as MWSRSDocumentObjectInfo
                                    // to reach their view modes and property sets.
                                    MWSRSDocumentObjectInfo mwsRSDocument = (MWSRSDocumentObjectInfo)objectInfoList[i];
                                    ((RSDocument)objectInfo).Project = project;
                                    // The flash flag and default view mode are set only when at
                                    // least one mode flag is present. Otherwise both keep their
                                    // defaults.
                                    if (mwsRSDocument.AvailableModes > 0)
                                    {
                                        propsFound = false;
                                        if ((mwsRSDocument.AvailableModes & EnumMWSViewMedia.MWSViewMediaViewFlash) == EnumMWSViewMedia.MWSViewMediaViewFlash)
                                        {
                                            ((RSDocument)objectInfo).IsFlashEnabled = true;
                                        }
                                        // The two enum values are compared as integers. Anything
                                        // other than the flash mode becomes the static mode.
                                        if (Convert.ToInt32(mwsRSDocument.DefaultMode) == Convert.ToInt32(EnumRWViewModes.VIEW_MODE_FLASH))
                                        {
                                            ((RSDocument)objectInfo).DefaultViewMode = EnumRWViewModes.VIEW_MODE_FLASH;
                                        }
                                        else
                                        {
                                            ((RSDocument)objectInfo).DefaultViewMode = EnumRWViewModes.VIEW_MODE_STATIC;
                                        }

                                    }
                                    // Properties are applied only when the service returned
                                    // property sets for this document.
                                    if (mwsRSDocument.PropertySets != null)
                                    {
                                        SetRSDocumentProperties((RSDocument)objectInfo, mwsRSDocument.PropertySets, propsFound);
                                    }
                                }
                            }
                            else if (objectInfo.Type == EnumMWSObjectType.MWSShortcut &&
                              objectInfoList[i] is MWSShortcutObjectInfo)
                            {
                                //Microsoft is unable to handle inherited types in a collection
                                //so the SDK provides a separate array for report shortcuts

                                MWSShortcutObjectInfo mwsShortcut = (MWSShortcutObjectInfo)objectInfoList[i];

                                ((Shortcut)objectInfo).Project = project;
                                ((Shortcut)objectInfo).ShortcutName = objectInfo.ObjectName;
                                ((Shortcut)objectInfo).TargetID = mwsShortcut.TargetObjID;
                                ((Shortcut)objectInfo).TargetName = mwsShortcut.TargetObjName;
                                ((Shortcut)objectInfo).TargetType = mwsShortcut.TargetObjType;
                                ((Shortcut)objectInfo).TargetSubType = mwsShortcut.TargetObjSubType;
                                ((Shortcut)objectInfo).TargetParentFolderID = mwsShortcut.TargetParentFolderID;
                                ((Shortcut)objectInfo).TargetPath = mwsShortcut.TargetPath;

                                // A shortcut's view modes come from its target document, when the
                                // server sent the target document info.
                                if (((Shortcut)objectInfo).TargetSubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument && mwsShortcut is MWSRSDocShortcutInfo)
                                {
                                    // As with documents, propsFound stays true only when the
                                    // target document is missing or reports no modes.
                                    bool propsFound = true;
                                    MWSRSDocShortcutInfo mwsRSDocument = (MWSRSDocShortcutInfo)mwsShortcut;
                                    // TargetRSDoc may be null. In that case the view mode, flash
                                    // flag and properties all stay unset for this shortcut.
                                    if (mwsRSDocument.TargetRSDoc != null && mwsRSDocument.TargetRSDoc.AvailableModes > 0)
                                    {
                                        propsFound = false;
                                        if ((mwsRSDocument.TargetRSDoc.AvailableModes & EnumMWSViewMedia.MWSViewMediaViewFlash) == EnumMWSViewMedia.MWSViewMediaViewFlash)
                                        {
                                            ((Shortcut)objectInfo).IsFlashEnabled = true;
                                        }
                                        if (Convert.ToInt32(mwsRSDocument.TargetRSDoc.DefaultMode) == Convert.ToInt32(EnumRWViewModes.VIEW_MODE_FLASH))
                                        {
                                            ((Shortcut)objectInfo).DefaultViewMode = EnumRWViewModes.VIEW_MODE_FLASH;
                                        }
                                        else
                                        {
                                            ((Shortcut)objectInfo).DefaultViewMode = EnumRWViewModes.VIEW_MODE_STATIC;
                                        }

                                    }
                                    // The target's property sets, not the shortcut's own, fill in
                                    // the shortcut's properties.
                                    if (mwsRSDocument.TargetRSDoc != null && mwsRSDocument.TargetRSDoc.PropertySets != null)
                                    {
                                        SetShortcutProperties((Shortcut)objectInfo, mwsRSDocument.TargetRSDoc.PropertySets, propsFound);
                                    }
                                }

                                // Shortcuts to reports take their properties from the target
                                // report. They are always passed false as the third argument.
                                if (((Shortcut)objectInfo).TargetType == EnumMWSObjectType.MWSReport &&
                                  mwsShortcut is MWSReportShortcutInfo)
                                {
                                    // The type test guards the cast, so a report shortcut without
                                    // the report-specific info keeps only the target fields.
                                    MWSReportShortcutInfo mwsReport = (MWSReportShortcutInfo)mwsShortcut;
                                    if (mwsReport.TargetReport != null && mwsReport.TargetReport.PropertySets != null)
                                    {
                                        SetShortcutProperties((Shortcut)objectInfo, mwsReport.TargetReport.PropertySets, false);
                                    }
                                }
                            }

                            // With hiding off, every converted object is kept. With it on,
                            // HideObjectType decides, and the decision is made after all
                            // type-specific fields are set.
                            if (!hideObjectTypes || !HideObjectType(objectInfo))
                            {
                                objectInfos.Add(objectInfo);
                            }
                        }
                    }
                }
            }
            return objectInfos;
        }

        /// <summary>
        /// Transforms a <see cref="MozartAddIn.EVRELORWebServices.MWSBrowseInfo"/> to a list of <see cref="ObjectInfo"/>.
        /// </summary>
        /// 
        /// <param name="browseInfo">
        /// The Web Services browse info.
        /// </param>
        /// 
        /// <param name="objectInfos">
        /// The Object Info list to add the browse info.
        /// </param>
        /// 
        /// <param name="project">
        /// Currently connected project
        /// </param>
        /// 
        /// <param name="hideObjectTypes">
        /// Whether to hide objects or not
        /// </param>
        /// 
        /// <param name="numberHidden">
        /// The number of objects hidden.
        /// </param>
        /// 
        /// <returns>
        /// The Object Info list.
        /// </returns>
        private static ObjectInfos CreateObjectInfosFromMWSBrowseInfo(MWSBrowseInfo browseInfo, Project project, bool hideObjectTypes, ObjectInfos objectInfos, out int numberHidden)
        {
            // Zeroed first so the out value is defined on every path, including a null or
            // unfinished browse.
            numberHidden = 0;
            // Only a browse whose status is done is converted. Otherwise the caller's list comes
            // back unchanged.
            if (browseInfo != null && browseInfo.Status == EnumMWSBrowseStatus.MWSBrowseDone)
            {
                ObjectInfo objectInfo;
                // Unlike the contents conversion, this loop has no fixed-ID skip list, and it
                // appends to the caller's list so results can accumulate across calls.
                for (int i = 0; i < browseInfo.ArrayObjectInfo.Length; i++)
                {
                    // A null from GetNewMozartObject drops the entry, and it is not counted in
                    // numberHidden.
                    if ((objectInfo = GetNewMozartObject(browseInfo.ArrayObjectInfo[i])) != null)
                    {
                        objectInfo.ObjectID = browseInfo.ArrayObjectInfo[i].ObjID;
                        objectInfo.ObjectName = browseInfo.ArrayObjectInfo[i].ObjName;
                        objectInfo.Type = browseInfo.ArrayObjectInfo[i].ObjType;
                        objectInfo.SubType = browseInfo.ArrayObjectInfo[i].ObjSubType;
                        objectInfo.Access = WebServicesHelper.ToString(browseInfo.ArrayObjectInfo[i].ObjAccessRights);
                        objectInfo.CreationTime = Utils.AdjustServerTime(browseInfo.ArrayObjectInfo[i].ObjCreationTime);
                        objectInfo.Description = browseInfo.ArrayObjectInfo[i].ObjDescription;
                        objectInfo.IsHidden = browseInfo.ArrayObjectInfo[i].ObjIsHidden;
                        objectInfo.ModificationTime = Utils.AdjustServerTime(browseInfo.ArrayObjectInfo[i].ObjModificationTime);
                        objectInfo.Owner = browseInfo.ArrayObjectInfo[i].ObjOwner;
                        objectInfo.Path = browseInfo.ArrayObjectInfo[i].ObjPath;
                        objectInfo.FolderID = browseInfo.ArrayObjectInfo[i].ObjParentFolderID;
                        // Same report handling as the contents conversion: project set, DeepCopy
                        // on, properties applied when present.
                        if (objectInfo.Type == EnumMWSObjectType.MWSReport)
                        {
                            ((Report)objectInfo).Project = project;
                            //people will complain if a report doesn't open 
                            //because the project is disconnected
                            ((Report)objectInfo).DeepCopy = true;
                            if (browseInfo.ArrayObjectInfo[i].PropertySets != null)
                            {
                                SetReportProperties((Report)objectInfo, browseInfo.ArrayObjectInfo[i].PropertySets);
                            }
                        }
                        else if (objectInfo.Type == EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            if (objectInfo.SubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                            {
                                ((Document)objectInfo).Project = project;
                            }
                            else if (objectInfo.SubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument && browseInfo.ArrayObjectInfo[i] is MWSRSDocumentObjectInfo)
                            {
                                // propsFound stays true only when the document reported no
                                // available view modes, and is then passed to
                                // SetRSDocumentProperties.
                                bool propsFound = true;
                                MWSRSDocumentObjectInfo mwsRSDocument = (MWSRSDocumentObjectInfo)browseInfo.ArrayObjectInfo[i];
                                ((RSDocument)objectInfo).Project = project;
                                // Flash and default mode are set only when a mode flag exists. The
                                // default mode is compared by integer value.
                                if (mwsRSDocument.AvailableModes > 0)
                                {
                                    propsFound = false;
                                    if ((mwsRSDocument.AvailableModes & EnumMWSViewMedia.MWSViewMediaViewFlash) == EnumMWSViewMedia.MWSViewMediaViewFlash)
                                    {
                                        ((RSDocument)objectInfo).IsFlashEnabled = true;
                                    }
                                    if (Convert.ToInt32(mwsRSDocument.DefaultMode) == Convert.ToInt32(EnumRWViewModes.VIEW_MODE_FLASH))
                                    {
                                        ((RSDocument)objectInfo).DefaultViewMode = EnumRWViewModes.VIEW_MODE_FLASH;
                                    }
                                    else
                                    {
                                        ((RSDocument)objectInfo).DefaultViewMode = EnumRWViewModes.VIEW_MODE_STATIC;
                                    }
                                }
                                // Properties are applied only when property sets came back with
                                // the document.
                                if (mwsRSDocument.PropertySets != null)
                                {
                                    SetRSDocumentProperties((RSDocument)objectInfo, mwsRSDocument.PropertySets, propsFound);
                                }
                            }
                        }

                        else if (objectInfo.Type == EnumMWSObjectType.MWSShortcut &&
                          browseInfo.ArrayObjectInfo[i] is MWSShortcutObjectInfo)
                        {
                            //Microsoft is unable to handle inherited types in a collection
                            //so the SDK provides a separate array for report shortcuts

                            MWSShortcutObjectInfo mwsShortcut = (MWSShortcutObjectInfo)browseInfo.ArrayObjectInfo[i];

                            ((Shortcut)objectInfo).Project = project;
                            ((Shortcut)objectInfo).ShortcutName = objectInfo.ObjectName;
                            ((Shortcut)objectInfo).TargetID = mwsShortcut.TargetObjID;
                            ((Shortcut)objectInfo).TargetName = mwsShortcut.TargetObjName;
                            ((Shortcut)objectInfo).TargetType = mwsShortcut.TargetObjType;
                            ((Shortcut)objectInfo).TargetSubType = mwsShortcut.TargetObjSubType;
                            ((Shortcut)objectInfo).TargetParentFolderID = mwsShortcut.TargetParentFolderID;
                            ((Shortcut)objectInfo).TargetPath = mwsShortcut.TargetPath;

                            // Report-target shortcuts take properties from the target report, with
                            // false as the third argument.
                            if (((Shortcut)objectInfo).TargetType == EnumMWSObjectType.MWSReport &&
                              mwsShortcut is MWSReportShortcutInfo)
                            {
                                // The cast is safe here because the enclosing test checked that
                                // the shortcut is MWSReportShortcutInfo.
                                MWSReportShortcutInfo mwsReport = (MWSReportShortcutInfo)mwsShortcut;
                                // As in the content conversion, TargetReport is checked for
                                // null before its property sets are read.
                                if (mwsReport.TargetReport != null && mwsReport.TargetReport.PropertySets != null)
                                {
                                    SetShortcutProperties((Shortcut)objectInfo,
                                      mwsReport.TargetReport.PropertySets, false);
                                }
                            }


                            if (((Shortcut)objectInfo).TargetSubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument && mwsShortcut is MWSRSDocShortcutInfo)
                            {
                                bool propsFound = true;
                                MWSRSDocShortcutInfo mwsRSDocument = (MWSRSDocShortcutInfo)mwsShortcut;
                                // A missing target document leaves the shortcut's view-mode fields
                                // unset and propsFound true.
                                if (mwsRSDocument.TargetRSDoc != null && mwsRSDocument.TargetRSDoc.AvailableModes > 0)
                                {
                                    propsFound = false;
                                    if ((mwsRSDocument.TargetRSDoc.AvailableModes & EnumMWSViewMedia.MWSViewMediaViewFlash) == EnumMWSViewMedia.MWSViewMediaViewFlash)
                                    {
                                        ((Shortcut)objectInfo).IsFlashEnabled = true;
                                    }
                                    if (Convert.ToInt32(mwsRSDocument.TargetRSDoc.DefaultMode) == Convert.ToInt32(EnumRWViewModes.VIEW_MODE_FLASH))
                                    {
                                        ((Shortcut)objectInfo).DefaultViewMode = EnumRWViewModes.VIEW_MODE_FLASH;
                                    }
                                    else
                                    {
                                        ((Shortcut)objectInfo).DefaultViewMode = EnumRWViewModes.VIEW_MODE_STATIC;
                                    }
                                }
                                // The target document's property sets fill the shortcut's
                                // properties, provided both the target and its sets are present.
                                if (mwsRSDocument.TargetRSDoc != null && mwsRSDocument.TargetRSDoc.PropertySets != null)
                                {
                                    SetShortcutProperties((Shortcut)objectInfo, mwsRSDocument.TargetRSDoc.PropertySets, propsFound);
                                }
                            }
                        }

                        // Example: ten converted objects of which HideObjectType hides three give
                        // seven appended and numberHidden = 3.
                        if (hideObjectTypes && HideObjectType(objectInfo))
                        {
                            numberHidden++;
                        }
                        else
                        {
                            objectInfos.Add(objectInfo);
                        }
                    }
                }
            }

            // This is the same list instance that was passed in, now with the new objects
            // appended.
            return objectInfos;
        }

        /// <summary>
        /// <para>
        /// Converts a Mozart web services
        /// <see cref="MozartAddIn.EVRELORWebServices.MWSHierarchyAttributeInfo"/> to an
        /// <see cref="PromptAttributeInfo"/> object.
        /// </para>
        /// </summary>
        /// 
        /// <param name="mwsAttributeInfo">
        /// The web services attribute information.
        /// </param>
        /// 
        /// <returns>
        /// An attribute.
        /// </returns>
        private static PromptAttributeInfo CreateAttributeFromMWSAttributeInfo(MWSHierarchyAttributeInfo mwsAttributeInfo)
        {
            // Builds a prompt attribute from the service's hierarchy attribute data, then one
            // qualifier per attribute form.
            PromptAttributeInfo attribute = new PromptAttributeInfo();
            attribute.AttributeUID = mwsAttributeInfo.AttributeID;
            attribute.DisplayName = mwsAttributeInfo.AttributeName;
            attribute.HierarchyID = mwsAttributeInfo.HierarchyID;
            attribute.HierarchyName = mwsAttributeInfo.HierarchyName;

            // Without lock info, the lock type, limit and reason keep the attribute's defaults.
            if (mwsAttributeInfo.LockInfo != null)
            {
                attribute.LockType = mwsAttributeInfo.LockInfo.LockType;
                attribute.LockLimit = mwsAttributeInfo.LockInfo.LockLimit;
                attribute.LockReason = mwsAttributeInfo.LockInfo.LockReason;
            }

            // Type is stored as the decimal string of the attribute object type's integer value.
            attribute.Type = Convert.ToInt32(EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE).ToString();
            attribute.EntryPoint = mwsAttributeInfo.EntryPoint;

            // One qualifier is created per attribute form, in the order the service returned them.
            for (int i = 0; i < mwsAttributeInfo.ArrayAttributeForms.Length; i++)
            {
                PromptQualifierInfo qualifier = new PromptQualifierInfo();
                qualifier.DisplayName = mwsAttributeInfo.ArrayAttributeForms[i].AttributeFormDisplayName;
                qualifier.AttributeFormName = mwsAttributeInfo.ArrayAttributeForms[i].AttributeFormName;
                qualifier.QualifierUID = mwsAttributeInfo.ArrayAttributeForms[i].AttributeFormID;
                qualifier.Type = "21"; // OBJECT_TYPE_ATTRIBUTE_FORM
                qualifier.FormCategories = mwsAttributeInfo.ArrayAttributeForms[i].AttributeFormCategories;

                // The service data type is mapped through WebServicesHelper.ConvertDataType. Its
                // integer value is stored as a decimal string.
                EnumXmlDataType type = WebServicesHelper.ConvertDataType(mwsAttributeInfo.ArrayAttributeForms[i].DataType);
                int dType = (int)type;
                qualifier.DataType = dType.ToString();
                // Each qualifier is appended to the attribute's AvailableQualifiers collection as
                // it is built.
                attribute.AvailableQualifiers.Add(qualifier);
            }

            return attribute;
        }
    }
}
