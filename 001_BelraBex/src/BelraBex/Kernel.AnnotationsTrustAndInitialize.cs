/*
 * Wraps calls to the report, document, history list, trust and identity operations of the
 * generated SOAP client, and sets up the shared state those calls depend on. Most methods follow
 * one retry loop on the static _webServices instance. Access-denied errors bring up a credentials
 * dialog and retry, send or receive errors are retried up to three times, and other web errors are
 * logged. A SOAP fault on a project-bound call tries ReconnectSession and then rebuilds the
 * connection info. Initialize must run first: it loads ConfigOptions, creates _webServices through
 * CreateWebServices and CreateProxy, and can install a certificate callback. The PDF, project list
 * and application assistant helpers sit beside these calls.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml.Serialization;

using OfficeAdapters;
using MozartAddIn.EVRELORWebServices;
using MineVio;

namespace BelraBex
{
    internal partial class Kernel
    {
        /// <summary>
        /// Changes the annotation of a report via Web Services.
        /// </summary>
        /// <param name="project">An InternalProject instance.</param>
        /// <param name="reportObjectID">The report ID.</param>
        /// <param name="annotations">Text for annotations.</param>
        /// <param name="dialog">Parent dialog.</param>
        internal static bool SetReportAnnotation(Project project,
                                                 string reportObjectID,
                                                 string annotations,
                                                 Form dialog)
        {
            // The static _webServices instance is shared by almost every method here, so its
            // timeout is set again at the start of each call. These annotation, history and trust
            // calls use BrowseTimeout, while IsSessionValid uses ExecuteTimeout.
            _webServices.Timeout = BrowseTimeout();
            try
            {
                // Connection info is built from the project once, before the loop. Only a
                // successful SOAP session reconnect rebuilds it, so retries for network or
                // credential reasons reuse this same object.
                MWSConnectInfo mci = WebServicesHelper.CreateMWSConnectionObject(project);
                // bRetry stays true until the service call returns without throwing. Every failure
                // path either lets the loop run again or returns.
                bool bRetry = true;
                // Counts only send/receive retries. Calls that fail with cRetry at 0, 1 and 2 are
                // retried. The next send/receive failure falls to the logging branch, so at most
                // four calls go out for that kind of error.
                int cRetry = 0;
                // Created on the first access-denied error and then reused for the rest of the
                // loop, so the login ID the user typed stays filled in on later prompts.
                CredentialsDialog auth = null;
                while (bRetry)
                {
                    try
                    {
                        // A normal return clears bRetry, which ends the loop and leads to the
                        // final return true.
                        _webServices.SetReportAnnotations(mci, reportObjectID, annotations);
                        bRetry = false;
                    }
                    catch (WebException wex)
                    {
                        // If user cancels a credentials dialog, there is nothing we can do. We want to be able to stop a project
                        // and not have this be reported as an error.
                        if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                        {
                            // Access-denied failures do not raise cRetry. The loop keeps repeating
                            // for as long as the user keeps confirming the credentials dialog.
                            if (Utils.IsAccessDeniedError(wex))
                            {
                                // Display login dialog for Web Services
                                if (auth == null)
                                {
                                    // The first prompt is filled with the last login ID from the
                                    // configuration, and empty strings are passed for the other
                                    // two arguments.
                                    auth = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    // On a repeat prompt only the password is cleared, so the
                                    // login ID entered before stays in the dialog.
                                    auth.Password = "";
                                }
                                // The parent form passed in owns the dialog and may be null.
                                DialogResult diagres = auth.ShowDialog(dialog);
                                // Any result other than OK ends the operation as a failure without
                                // a log entry. OK falls out of the catch block, and the while loop
                                // sends the call again.
                                if (diagres != (DialogResult.OK))
                                {
                                    return false;
                                }                                
                            }
                            else if (Utils.IsSendOrReceiveError(wex) && cRetry < 3)
                            {
                                // Retry
                                ++cRetry;
                            }
                            else
                            {
                                // The default case catches connect errors, timeouts, etc.
                                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Kernel.SetReportAnnotation", "Failed to set annotation for report ID '" + reportObjectID + "': " + wex.Message);
                                // Of the WebException paths, only this one writes to the log. The
                                // credential-cancel and parent-cancel paths return false silently.
                                return false;
                            }
                        }
                        else
                        {
                            // Reached when the parent dialog has already been cancelled, so a
                            // stopped operation returns failure without showing or logging
                            // anything.
                            return false;
                        }
                    }
                    catch (SoapException sx)
                    {
                        // ReconnectSession decides from the fault whether the session can be
                        // restored. The third argument is false in every call in this file.
                        if (ReconnectSession(sx, project, false))
                        {
                            // Connection info is rebuilt from the project after the reconnect so
                            // the next pass sends what the project now holds. SOAP reconnects have
                            // no counter, unlike send/receive failures, so the loop keeps going
                            // while ReconnectSession keeps returning true.
                            mci = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.SetReportAnnotation", "Inactive session was reconnected for project '" + project.ProjectName + "'");
                        }
                        else
                        {
                            // A SOAP fault that reconnecting cannot clear is shown to the user
                            // against the parent dialog and reported as failure.
                            Utils.DisplayEVRELOROfficeSOAPError(dialog, sx);
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown outside the two inner catch blocks, including failures
                // while building the connection info or showing the credentials dialog. No error
                // box appears when the parent dialog was cancelled.
                if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                {
                    Utils.DisplayEVRELOROfficeSystemError(dialog, ex);
                    return false;
                }
            }
            // Reached after the service call succeeds.
            return true;
        }

        /// <summary>
        /// Retrieves notes for an RSD document via Web Services.
        /// </summary>
        /// <param name="project">An InternalProject instance.</param>
        /// <param name="documentObjectID">The document ID.</param>
        /// <param name="dialog">Parent dialog.</param>
        internal static string GetRSDocumentNotes(Project project, string documentObjectID, Form dialog)
        {
            // NOTES_ERROR is the starting value, and only a successful GetRSDocumentAnnotations
            // call replaces it. Every failure path returns that constant, not null or an empty
            // string: credential cancel, exhausted retries, an unrecoverable SOAP fault and the
            // outer catch.
            string notes = NOTES_ERROR;
            _webServices.Timeout = BrowseTimeout();
            try
            {
                MWSConnectInfo mci = WebServicesHelper.CreateMWSConnectionObject(project);
                bool bRetry = true;
                int cRetry = 0;
                CredentialsDialog auth = null;
                while (bRetry)
                {
                    try
                    {
                        // Follows the same retry rules as SetReportAnnotation. Credential prompts
                        // repeat without limit, send/receive errors get up to three retries, and
                        // SOAP faults trigger a reconnect attempt.
                        notes = _webServices.GetRSDocumentAnnotations(mci, documentObjectID);
                        bRetry = false;
                    }
                    catch (WebException wex)
                    {
                        // If user cancels a credentials dialog, there is nothing we can do. We want to be able to stop a project
                        // and not have this be reported as an error.
                        if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                        {
                            if (Utils.IsAccessDeniedError(wex))
                            {
                                // Display login dialog for Web Services
                                if (auth == null)
                                {
                                    auth = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    auth.Password = "";
                                }
                                DialogResult diagres = auth.ShowDialog(dialog);
                                if (diagres != (DialogResult.OK))
                                {
                                    return notes;
                                }
                            }
                            else if (Utils.IsSendOrReceiveError(wex) && cRetry < 3)
                            {
                                // Retry
                                ++cRetry;
                            }
                            else
                            {
                                // The default case catches connect errors, timeouts, etc.
                                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Kernel.GetRSDocumentAnnotation", "Failed to get annotation for document ID '" + documentObjectID + "': " + wex.Message);
                                return notes;
                            }
                        }
                        else
                        {
                            return notes;
                        }
                    }
                    catch (SoapException sx)
                    {
                        // After a successful reconnect the loop asks again with rebuilt connection
                        // info, and notes still holds NOTES_ERROR until that call succeeds.
                        if (ReconnectSession(sx, project, false))
                        {
                            mci = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetRSDocumentAnnotation", "Inactive session was reconnected for project '" + project.ProjectName + "'");
                        }
                        else
                        {
                            Utils.DisplayEVRELOROfficeSOAPError(dialog, sx);
                            return notes;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the setter methods, this catch does not return. Control falls to the
                // final return, which yields NOTES_ERROR because a successful assignment always
                // ends the loop before anything else can throw.
                if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                {
                    Utils.DisplayEVRELOROfficeSystemError(dialog, ex);
                }
            }
            return notes;
        }

        /// <summary>
        /// Changes the notes of an RSD document via Web Services.
        /// </summary>
        /// <param name="project">An InternalProject instance.</param>
        /// <param name="documentObjectID">The document ID.</param>
        /// <param name="annotations">Text for annotations.</param>
        /// <param name="dialog">Parent dialog.</param>
        internal static bool SetRSDocumentAnnotation(Project project,
                                                 string documentObjectID,
                                                 string annotations,
                                                 Form dialog)
        {
            // Follows SetReportAnnotation step for step, but targets an RSD document ID instead of
            // a report ID.
            _webServices.Timeout = BrowseTimeout();
            try
            {
                MWSConnectInfo mci = WebServicesHelper.CreateMWSConnectionObject(project);
                bool bRetry = true;
                int cRetry = 0;
                CredentialsDialog auth = null;
                while (bRetry)
                {
                    try
                    {
                        // The call returns nothing, so success is signalled only by reaching
                        // bRetry = false without an exception.
                        _webServices.SetRSDocumentAnnotations(mci, documentObjectID, annotations);
                        bRetry = false;
                    }
                    catch (WebException wex)
                    {
                        // If user cancels a credentials dialog, there is nothing we can do. We want to be able to stop a project
                        // and not have this be reported as an error.
                        if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                        {
                            if (Utils.IsAccessDeniedError(wex))
                            {
                                // Display login dialog for Web Services
                                if (auth == null)
                                {
                                    auth = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    auth.Password = "";
                                }
                                DialogResult diagres = auth.ShowDialog(dialog);
                                if (diagres != (DialogResult.OK))
                                {
                                    return false;
                                }                                
                            }
                            else if (Utils.IsSendOrReceiveError(wex) && cRetry < 3)
                            {
                                // Retry
                                ++cRetry;
                            }
                            else
                            {
                                // The default case catches connect errors, timeouts, etc.
                                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Kernel.SetRSDocumentAnnotation", "Failed to get annotation for document ID '" + documentObjectID + "': " + wex.Message);
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch (SoapException sx)
                    {
                        // A reconnected session rebuilds the connection info, and the annotation
                        // text is sent again unchanged on the next pass.
                        if (ReconnectSession(sx, project, false))
                        {
                            mci = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.SetRSDocumentAnnotation", "Inactive session was reconnected for project '" + project.ProjectName + "'");
                        }
                        else
                        {
                            Utils.DisplayEVRELOROfficeSOAPError(dialog, sx);
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                {
                    Utils.DisplayEVRELOROfficeSystemError(dialog, ex);
                    return false;
                }
            }
            // Reached after the service call succeeds.
            return true;
        }

        /// <summary>
        /// Modifies history list messages on the I-Server.
        /// </summary>
        /// <param name="project">An InternalProject instance.</param>
        /// <param name="historyItems">HistoryItems to be modified.</param>
        /// <param name="operationType">Type of operation.</param>
        /// <param name="dialog">Parent dialog</param>
        internal static bool ModifyHistoryListMessages(Project project,
                                                       HistoryItems historyItems,
                                                       EnumMWSHistoryListAction operationType,
                                                       Form dialog)
        {
            _webServices.Timeout = BrowseTimeout();
            try
            {
                MWSConnectInfo mci = WebServicesHelper.CreateMWSConnectionObject(project);
                bool bRetry = true;
                int cRetry = 0;
                CredentialsDialog auth = null;
                // Message IDs are copied into an array before the loop, so every retry sends the
                // same list. An empty collection gives an empty array, which is still sent.
                string[] messageIDs = new string[historyItems.Count];
                for (int i = 0; i < historyItems.Count; i++ )
                {
                    // Items are read by zero-based index, from 0 to Count - 1.
                    messageIDs[i] = historyItems.Item(i).MessageID;
                }

                while (bRetry)
                {
                    try
                    {
                        // One request carries every ID, so the operation type applies to the whole
                        // batch, and the method returns a single true or false for all of them.
                        _webServices.ModifyHistoryListMessages(mci, messageIDs, operationType);
                        bRetry = false;
                    }
                    catch (WebException wex)
                    {
                        // If user cancels a credentials dialog, there is nothing we can do. We want to be able to stop a project
                        // and not have this be reported as an error.
                        if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                        {
                            if (Utils.IsAccessDeniedError(wex))
                            {
                                // Display login dialog for Web Services
                                if (auth == null)
                                {
                                    auth = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    auth.Password = "";
                                }
                                DialogResult diagres = auth.ShowDialog(dialog);
                                if (diagres != (DialogResult.OK))
                                {
                                    return false;
                                }                                
                            }
                            else if (Utils.IsSendOrReceiveError(wex) && cRetry < 3)
                            {
                                // Retry
                                ++cRetry;
                            }
                            else
                            {
                                // The default case catches connect errors, timeouts, etc.
                                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Kernel.ModifyHistoryListMessages", wex.Message);
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch (SoapException sx)
                    {
                        // A reconnect keeps the prepared messageIDs array and only rebuilds the
                        // connection info.
                        if (ReconnectSession(sx, project, false))
                        {
                            mci = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.ModifyHistoryListMessages", "Inactive session was reconnected for project '" + project.ProjectName + "'");
                        }
                        else
                        {
                            Utils.DisplayEVRELOROfficeSOAPError(dialog, sx);
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                {
                    Utils.DisplayEVRELOROfficeSystemError(dialog, ex);
                    return false;
                }
            }
            // Reached after the batch call succeeds.
            return true;
        }

        /// <summary>
        /// Renames a history list message on the I-Server.
        /// </summary>
        /// <param name="historyItem">HistoryItem to be renamed.</param>
        /// <param name="newMessageName">New name of the message.</param>
        /// <param name="dialog">Parent dialog</param>
        internal static bool RenameHistoryListMessage(HistoryItem historyItem,
                                                       string newMessageName,
                                                       Form dialog)
        {
            _webServices.Timeout = BrowseTimeout();
            try
            {
                // The project comes from the history item itself. The same project is used below
                // for the reconnect and for the log message.
                MWSConnectInfo mci = WebServicesHelper.CreateMWSConnectionObject(historyItem.Project);
                bool bRetry = true;
                int cRetry = 0;
                CredentialsDialog auth = null;
                while (bRetry)
                {
                    try
                    {
                        // Only the item's MessageID and the new name are sent. This method does
                        // not change the local HistoryItem object.
                        _webServices.RenameHistoryListMessage(mci, historyItem.MessageID, newMessageName);
                        bRetry = false;
                    }
                    catch (WebException wex)
                    {
                        // If user cancels a credentials dialog, there is nothing we can do. We want to be able to stop a project
                        // and not have this be reported as an error.
                        if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                        {
                            if (Utils.IsAccessDeniedError(wex))
                            {
                                // Display login dialog for Web Services
                                if (auth == null)
                                {
                                    auth = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    auth.Password = "";
                                }
                                DialogResult diagres = auth.ShowDialog(dialog);
                                if (diagres != (DialogResult.OK))
                                {
                                    return false;
                                }                                
                            }
                            else if (Utils.IsSendOrReceiveError(wex) && cRetry < 3)
                            {
                                // Retry
                                ++cRetry;
                            }
                            else
                            {
                                // The default case catches connect errors, timeouts, etc.
                                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Kernel.RenameHistoryListMessage", wex.Message);
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch (SoapException sx)
                    {
                        // The reconnect is tried on the item's own project, not on a separately
                        // passed one.
                        if (ReconnectSession(sx, historyItem.Project, false))
                        {
                            mci = WebServicesHelper.CreateMWSConnectionObject(historyItem.Project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.RenameHistoryListMessage", "Inactive session was reconnected for project '" + historyItem.Project.ProjectName + "'");
                        }
                        else
                        {
                            Utils.DisplayEVRELOROfficeSOAPError(dialog, sx);
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                {
                    Utils.DisplayEVRELOROfficeSystemError(dialog, ex);
                    return false;
                }
            }
            // Reached after the rename call succeeds.
            return true;
        }        

        /// <summary>
        /// Creates a trust relationship between a project and a computer via Web Services.
        /// </summary>
        /// <param name="project">An InternalProject instance.</param>
        /// <param name="deleteTrust">Create a new trust relationship or delete? True to delete, False otherwise.</param>
        /// <param name="dialog">Parent dialog.</param>
        internal static bool EstablishTrust(Project project, bool deleteTrust, Form dialog)
        {
            _webServices.Timeout = BrowseTimeout();
            try
            {
                MWSConnectInfo mci = WebServicesHelper.CreateMWSConnectionObject(project);
                bool bRetry = true;
                int cRetry = 0;
                CredentialsDialog auth = null;
                while (bRetry)
                {
                    try
                    {
                        // One service call both creates and deletes trust. deleteTrust is passed
                        // straight through, and true means delete.
                        _webServices.EstablishTrust(mci, deleteTrust);
                        bRetry = false;
                    }
                    catch (WebException wex)
                    {
                        // If user cancels a credentials dialog, there is nothing we can do. We want to be able to stop a project
                        // and not have this be reported as an error.
                        if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                        {
                            if (Utils.IsAccessDeniedError(wex))
                            {
                                // Display login dialog for Web Services
                                if (auth == null)
                                {
                                    auth = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    auth.Password = "";
                                }
                                DialogResult diagres = auth.ShowDialog(dialog);
                                if (diagres != (DialogResult.OK))
                                {
                                    return false;
                                }                                
                            }
                            else if (Utils.IsSendOrReceiveError(wex) && cRetry < 3)
                            {
                                // Retry
                                ++cRetry;
                            }
                            else
                            {
                                // The default case catches connect errors, timeouts, etc.
                                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Kernel.EstablishTrust", wex.Message);
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch (SoapException sx)
                    {
                        // A reconnected session rebuilds the connection info, and the same create
                        // or delete request is sent again.
                        if (ReconnectSession(sx, project, false))
                        {
                            mci = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.EstablishTrust", "Inactive session was reconnected for project '" + project.ProjectName + "'");
                        }
                        else
                        {
                            Utils.DisplayEVRELOROfficeSOAPError(dialog, sx);
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                {
                    Utils.DisplayEVRELOROfficeSystemError(dialog, ex);
                    return false;
                }
            }
            // Reached after the trust call succeeds.
            return true;
        }

        /// <summary>
        /// Checks if a trust relationship exists between this machine and a project.
        /// </summary>
        /// <param name="serverName">Name of the project server</param>
        /// <param name="dialog">Parent form</param>
        internal static bool TrustRelationshipExists(string serverName, Form dialog)
        {
            _webServices.Timeout = BrowseTimeout();
            // Stays false unless the service answers, so false covers both "no trust" and every
            // failure path. The return value alone cannot tell the two apart.
            bool bTrust = false;
            try
            {
                // No connection info is built because the call takes only the server name. There
                // is therefore no project session to reconnect.
                bool bRetry = true;
                int cRetry = 0;
                CredentialsDialog auth = null;
                while (bRetry)
                {
                    try
                    {
                        // The service's answer is the result; success also ends the loop.
                        bTrust = _webServices.TrustRelationshipExists(serverName);
                        bRetry = false;
                    }
                    catch (WebException wex)
                    {
                        // If user cancels a credentials dialog, there is nothing we can do. We want to be able to stop a project
                        // and not have this be reported as an error.
                        if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                        {
                            if (Utils.IsAccessDeniedError(wex))
                            {
                                // Display login dialog for Web Services
                                if (auth == null)
                                {
                                    auth = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    auth.Password = "";
                                }
                                DialogResult diagres = auth.ShowDialog(dialog);
                                if (diagres != (DialogResult.OK))
                                {
                                    return false;
                                }                                   
                            }
                            else if (Utils.IsSendOrReceiveError(wex) && cRetry < 3)
                            {
                                // Retry
                                ++cRetry;
                            }
                            else
                            {
                                // The default case catches connect errors, timeouts, etc.
                                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Kernel.TrustRelationshipExists", "Error retrieving trust state: " + wex.Message);
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch (SoapException sx)
                    {
                        // SOAP faults are shown and treated as "no trust". Unlike the
                        // project-bound methods, there is no ReconnectSession attempt.
                        Utils.DisplayEVRELOROfficeSOAPError(dialog, sx);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                if (dialog == null || dialog.DialogResult != DialogResult.Cancel)
                {
                    Utils.DisplayEVRELOROfficeSystemError(dialog, ex);
                }
                // Returns false whether or not the error was shown.
                return false;
            }
            return bTrust;
        }

        /// <summary>
        /// Retrieves the identity via Web Services and checks if the login is still valid.
        /// </summary>
        /// <param name="parentDialog">Parent dialog.</param>
        /// <param name="webServices">Web Services instance to check.</param>
        internal static bool GetMWSIdentity(Form parentDialog, MSTRWS webServices)
        {
            // Works on the instance the caller passes, not on the shared _webServices, so URL and
            // timeout changes stay on that instance.
            webServices.Timeout = BrowseTimeout();
            try
            {
                bool bRetry = true;
                int cRetry = 0;
                CredentialsDialog auth = null;
                // Utils.IsRedirect fills this through ref to report the kind of redirect. It is
                // used only in the log message.
                bool bPermanent = false;
                while (bRetry)
                {
                    try
                    {
                        // The return value is ignored. The call matters only for whether it
                        // throws, which shows whether the current login and URL still work.
                        webServices.GetMWSIdentity();
                        bRetry = false;
                    }
                    catch (WebException wex)
                    {
                        // If user cancels a credentials dialog, there is nothing we can do. We want to be able to stop a project
                        // and not have this be reported as an error.
                        if (parentDialog == null || parentDialog.DialogResult != DialogResult.Cancel)
                        {
                            if (Utils.IsAccessDeniedError(wex))
                            {
                                // Display login dialog for Web Services
                                if (auth == null)
                                {
                                    auth = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                    // Ties the credentials dialog to this specific instance. The
                                    // other methods build the dialog without handing it a web
                                    // services object.
                                    auth.WebServicesInstance(webServices);
                                }
                                else
                                {
                                    auth.Password = "";
                                }
                                // No owner form is passed here, unlike the other methods, which
                                // pass their parent dialog.
                                DialogResult diagres = auth.ShowDialog();
                                if (diagres != (DialogResult.OK))
                                {
                                    return false;
                                }                                  
                            }
                            else if (Utils.IsSendOrReceiveError(wex) && cRetry < 3)
                            {
                                // Retry
                                ++cRetry;
                            }
                            else if (Utils.IsRedirect(wex, ref bPermanent))
                            {
                                // The new address comes from the Location header of the redirect
                                // response. The service URL is replaced, and the loop calls again
                                // on it. Redirects are not counted, so a chain of them is followed
                                // until some other outcome ends the loop.
                                string redirectURL = wex.Response.Headers["Location"];
                                Logger.WriteLogEntry("Web Services", "Security", "BelraBex.Kernel.GetMWSIdentity",
                                    string.Format("Web Services was {0} redirected from '{1}' to '{2}' [HTTP {3}]",
                                    (bPermanent ? "temporarily" : "permanently"), webServices.Url, redirectURL, (int)((HttpWebResponse)wex.Response).StatusCode));
                                webServices.Url = redirectURL;
                            }
                            else
                            {
                                // The default case catches connect errors, timeouts, DNS problems, etc.

                                if (wex.Status == WebExceptionStatus.ConnectFailure)
                                {
                                    Utils.DisplayEVRELOROfficeError(parentDialog, Utils.GetEVRELOROfficeString("MOZ_ERROR_WEB_CONNECT", webServices.Url, wex.Message));
                                }
                                else if (wex.Status == WebExceptionStatus.NameResolutionFailure)
                                {
                                    Utils.DisplayEVRELOROfficeError(parentDialog, Utils.GetEVRELOROfficeString("MOZ_ERROR_WEB_NAME_RESOLUTION", webServices.Url, wex.Message));
                                }
                                else
                                {
                                    Utils.DisplayEVRELOROfficeError(parentDialog, Utils.GetEVRELOROfficeString("MOZ_ERROR_WEB_GENERIC", webServices.Url, wex.Message));
                                }
                                // Unlike the other methods, this one shows these errors to the
                                // user instead of only logging them.
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch (SoapException sx)
                    {
                        // A SOAP fault ends the check with the error shown. No reconnect is tried
                        // because no project session is involved.
                        Utils.DisplayEVRELOROfficeSOAPError(parentDialog, sx);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch always shows the error, whatever the parent dialog's result.
                Utils.DisplayEVRELOROfficeSystemError(parentDialog, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks to see if a Web Services session is still valid.
        /// </summary>
        /// <param name="project">An InternalProject instance.</param>
        /// <param name="dialog">Parent dialog.</param>
        internal static bool IsSessionValid(Project project, Form dialog)
        {
            // When session checks are disabled, the project's own connection flag is returned and
            // no request is made.
            if (WebServicesHelper.AllowSessionCheck() == false)
            {
                return project.IsConnected;
            }
            // This is the only method here that uses ExecuteTimeout.
            _webServices.Timeout = ExecuteTimeout();
            bool bValid = false;
            try
            {
                // Built once with a three-argument overload. It is never rebuilt because every
                // SOAP fault ends the check.
                MWSConnectInfo mci = WebServicesHelper.CreateMWSConnectionObject(project, false, false);
                                
                bool bRetry = true;
                int cRetry = 0;
                CredentialsDialog auth = null;
                while (bRetry)
                {
                    try
                    {
                        bValid = _webServices.IsSessionValid(mci);
                        bRetry = false;
                    }
                    catch (WebException wex)
                    {
                        // Unlike the other methods, this catch does not look at the parent
                        // dialog's DialogResult before prompting for credentials.
                        if (Utils.IsAccessDeniedError(wex))
                        {
                            // Display login dialog for Web Services
                            if (auth == null)
                            {
                                auth = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            }
                            else
                            {
                                auth.Password = "";
                            }
                            DialogResult diagres = auth.ShowDialog(dialog);
                            if (diagres != (DialogResult.OK))
                            {
                                return false;
                            }                                   
                        }
                        else if (Utils.IsSendOrReceiveError(wex) && cRetry < 3)
                        {
                            // Retry
                            ++cRetry;
                        }
                        else
                        {
                            // The default case catches connect errors, timeouts, etc.
                            Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.IsSessionValid", "Failed to verify credentials: " + wex.Message);
                            // Failures in this method are written to the log and never displayed.
                            return false;
                        }
                    }
                    catch (SoapException sx)
                    {
                        // A SOAP fault counts as an invalid session. ReconnectSession is not tried
                        // here.
                        Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.IsSessionValid", "Failed to validate session for project '" + project.ProjectName + "': " + sx.Message);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.IsSessionValid", "Failed to validate session for project '" + project.ProjectName + "': " + ex.Message);
                return false;
            }
            // True only when the server reported the session as valid.
            return bValid;
        }

        /// <summary>
        /// Retrieves the list of loaded projects via Web Services.
        /// </summary>
        /// <param name="projectSource">A ProjectSource instance.</param>
        /// <param name="dialog">Parent dialog.</param>
        internal static bool GetLoadedProjects(ProjectSource projectSource, Form dialog)
        {
            // A ConnectedProjectSource is built from projectSource and then given the MWSNone mode
            // with null login and password. The list is fetched without user credentials, and the
            // original projectSource's own settings are untouched.
            ConnectedProjectSource cProjectSource = new ConnectedProjectSource(projectSource);
            cProjectSource.AuthenticationMode = EnumMWSAuthMode.MWSNone;
            cProjectSource.LoginID = null;
            cProjectSource.Password = null;


            // GetProjects fills cProjectSource.Projects. Only a true result changes projectSource.
            if (GetProjects(cProjectSource, dialog))
            {
                if (projectSource.LoadedProjects != null)
                {
                    // The old list is emptied before the reference is replaced, so any other code
                    // still holding the old list also sees it empty.
                    projectSource.LoadedProjects.Clear();
                }
                projectSource.LoadedProjects = cProjectSource.Projects;
                return true;
            }
            else
            {
                // On failure LoadedProjects keeps its previous contents.
                return false;
            }
        }

        /// <summary>
        /// Extracts the document location from the attachment list returned by an Execute call.
        /// Returns a physical path to the PDF file contained in the list.
        /// </summary>
        /// <param name="arrAttachInfo">Attachment list returned in the results from an execute call.</param>
        /// <param name="objectInstance">Associates the attachment to this object instance.</param>
        private static string GetPDFAttachment(MWSAttachmentInfo[] arrAttachInfo, ObjectInstance objectInstance)
        {
            FileStream fs = null;
            string path = string.Empty;
            // Becomes false only when an attachment of PDF type exists, whether or not it has
            // data.
            bool bMissing = true;

            try
            {
                // Every attachment is scanned. A null array throws and ends in the catch below,
                // which returns an empty string.
                for (int i = 0; i < arrAttachInfo.Length; ++i)
                {
                    if (arrAttachInfo[i].AttachType == EnumMWSAttachmentType.MWSPDF)
                    {
                        bMissing = false;
                        byte[] data = arrAttachInfo[i].BinaryData;

                        // A PDF entry with zero bytes writes nothing. It leaves path empty and,
                        // because bMissing is already false, logs nothing either.
                        if (data.Length > 0)
                        {
                            // The file name is the object instance name, an underscore, a
                            // timestamp in MMddyy_HHmmss format and .pdf, and ValidWindowsFileName
                            // is applied to the whole name. For an instance named Sales this gives
                            // Sales_ followed by six date digits, an underscore and six time
                            // digits. Two calls for the same name within one second give the same
                            // path, and File.Create overwrites the earlier file.
                            path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Utils.ValidWindowsFileName(objectInstance.Name + "_" + DateTime.Now.ToString("MMddyy_HHmmss") + ".pdf"));
                            // This should not happen
                            if (!Directory.Exists(Path.GetTempPath()))
                            {
                                try
                                {
                                    Directory.CreateDirectory(Path.GetTempPath());
                                }
                                catch (Exception ex)
                                {
                                    Logger.WriteLogEntry("Display", "Error", "BelraBex.Kernel.GetPDFAttachment", objectInstance.Guid, "Failed to create temp directory: " + ex.Message);
                                    return string.Empty;
                                }
                            }
                            // If more than one PDF attachment has data, each is written to a
                            // freshly computed path. The path of the last one written is returned.
                            fs = File.Create(path);
                            fs.Write(data, 0, data.Length);
                        }
                    }
                }
                // The log entry appears only when no PDF-type attachment was returned at all.
                if (bMissing)
                {
                    Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetPDFAttachment", objectInstance.Guid, "PDF attachment not returned from Web Services");
                }                
                // An empty string means no PDF file was written. Otherwise this is the full
                // temp-folder path of the written file.
                return path;
            }
            catch (Exception ex)
            {                
                // Any failure returns an empty string, the same value as a missing attachment. The
                // logged message is the only thing that tells the two apart.
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetPDFAttachment", objectInstance.Guid, ex.Message);
                return string.Empty;
            }
            finally
            {
                // The finally block closes the stream on the normal return, the early return and
                // the exception path. The file is therefore closed before the caller gets the
                // path.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }        

        /// <summary>
        /// Get the object coordinating application functionality.
        /// </summary>
        /// <param name="application">The host application.  This is acquired in each add-in's
        /// Connect() implementation and passed e.g. _appAssist = Kernel.GetApplicationAssistant(_application);</param>
        /// <returns>An ApplicationAssistant derived object corresponding to the type of object passed..</returns>
        internal static OfficeAdapters.ApplicationAssistant GetApplicationAssistant(object application)
        {
            // Created once and cached in _appAssist. Later calls ignore their argument and return
            // the same object until OfflineInitialize clears the cache.
            if (_appAssist == null)
            {                
                _appAssist = OfficeAdapters.ApplicationAssistant.CreateApplicationAbstraction(application);
            }
            return _appAssist;
        }

        /// Initialize shared class variables.
        /// Called from Managed interface.
        /// This only happens when the connection is created at the beginning of a process
        internal static void Initialize()
        {
            // Repeat calls after a successful run do nothing. After a failed run _isInitialized is
            // false, so the next call repeats every step.
            if (IsInitialized == true)
            {
                return;
            }
            try
            {                                                              
                // Fresh collections replace any that already exist.
                _projectSources = new ProjectSources();
                _promptAnswers  = new PromptAnswers();

                // Load options from app context when the AddIn is loaded
                if ( !ConfigOptions.IsLoaded )
                {
                    // Configuration must be loaded before the later steps, because the thread pool
                    // size, locale, web service settings, proxy and certificate option all read
                    // it.
                    _configOptions.LoadFromFile();
                }

                // The pool size is five above the configured report concurrency. For example, a
                // MaximumConcurrentReports of 10 passes 15.
                ManagedThreadPool.Initialize(ConfigOptions.MaximumConcurrentReports + 5);
                
                // Set UI locale to user's preferences
                Utils.SetUILocale(_configOptions.Locale);

                // While _webServices is still null, CreateWebServices gives the new instance its
                // own cookie container. Instances created later share that container. If creation
                // fails, _webServices is left null.
                _webServices = CreateWebServices(null, null);
                Utils.CreateSmartTagRegistry();

                // The callback is added only when the option is on. The guard at the top keeps
                // later calls from adding it again once initialization has succeeded.
                if (_configOptions.IgnoreCertificateErrors)
                {
                    // ServicePointManager callbacks apply to the whole process. This one therefore
                    // affects every HTTPS connection made through the framework, not only the web
                    // services client.
                    ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(
                        (sender, certificate, chain, sslPolicyErrors) =>
                        {
                            // Certificates with no policy errors pass without a log entry.
                            if (sslPolicyErrors == SslPolicyErrors.None)
                            {
                                return true;
                            }
                            string strError = string.Empty;
                            // The first chain status entry gives the logged reason when there is
                            // one. Otherwise the SslPolicyErrors flags themselves are logged, such
                            // as a name mismatch.
                            if (chain.ChainStatus.Length != 0)
                            {
                                strError = chain.ChainStatus[0].StatusInformation.ToString();
                            }
                            else
                            {
                                strError = sslPolicyErrors.ToString();
                            }
                            Logger.WriteLogEntry("Web Services", "Security", "BelraBex.Kernel.Initialize", string.Format("There is a problem with the security certificate for {0}: {1}", _configOptions.WebServicesURL, strError));
                            // Returning true lets the connection go ahead after the problem has
                            // been logged.
                            return true;
                        });
                }

                // Set only after every earlier step has succeeded.
                _isInitialized = true;
            }
            catch (Exception ex)
            {
                Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_KERNEL_INITIALIZE", Utils.ProductName, ex.Message));
                // Marked as not initialized so that a later Initialize call runs all the steps
                // again.
                _isInitialized = false;
            }

        }

        /// Initialize shared class variables.
        /// Called from Managed interface.
        /// This only happens when the connection is created at the beginning of a process
        internal static void OfflineInitialize()
        {
            try
            {
                // The current assistant is kept in _origAppAssist and the cache is cleared. The
                // next GetApplicationAssistant call then creates a new one from the application it
                // is given.
                _origAppAssist = _appAssist;
                _appAssist = null;

                // Unlike Initialize, there is no guard, no thread pool, no web services object, no
                // smart tag registry and no certificate callback, and _isInitialized is not
                // changed.
                _projectSources = new ProjectSources();
                _promptAnswers  = new PromptAnswers();

                // Load options from app context when the AddIn is loaded
                if ( !ConfigOptions.IsLoaded )
                {
                    _configOptions.LoadFromFile();
                }

                                                
                // Set UI locale to user's preferences
                Utils.SetUILocale(_configOptions.Locale);
            }
            catch (Exception ex)
            {
                Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_KERNEL_INITIALIZE", Utils.ProductName, ex.Message));
            }

        }
        
        /// <summary>
        /// Creates the MozartAddIn.EVRELORWebServices.MSTRWS web services object 
        /// </summary>
        /// <param name="webServicesURL">Altered web services URL (the default URL is kept if null)</param>
        /// <param name="webServicesCredential">Web services credentials (none are set if null)</param>
        internal static MSTRWS CreateWebServices(string webServicesURL, NetworkCredential webServicesCredential)
        {
            MSTRWS webServices = new MSTRWS();
            try
            {                
                // Each of the three header fields gets the millisecond part of the current time as
                // a string, from 0 to 999. DateTime.Now is read three times, so the values can
                // differ.
                MWSSoapHeader header = new MWSSoapHeader();
                // A cheap source of randomness
                header.xy399Val = DateTime.Now.Millisecond.ToString();
                header.xy199Val = DateTime.Now.Millisecond.ToString();
                header.xy299Val = DateTime.Now.Millisecond.ToString();

                webServices.MWSSoapHeaderValue = header;
                // Keep-alive, pre-authentication and auto-redirect come from configuration, so
                // ConfigOptions must be loaded before this is called.
                webServices.KeepAlive = ConfigOptions.WebServicesKeepAlive;
                webServices.PreAuthenticate = ConfigOptions.WebServicesPreAuthenticate;
                webServices.AllowAutoRedirect = ConfigOptions.WebServicesAllowAutoRedirect;

                // A null URL keeps the instance's default Url.
                if (webServicesURL != null)
                {
                    webServices.Url = webServicesURL;
                }
                // A null credential leaves the instance's Credentials as they were on
                // construction.
                if (webServicesCredential != null)
                {
                    webServices.Credentials = webServicesCredential;
                }

                // The proxy can be null when no proxy is configured, when the custom proxy URL is
                // empty, or when proxy creation failed.
                webServices.Proxy = CreateProxy();

                // When a trace URL is set, Destination uses the service URL as the address and the
                // trace URL as the via. It is set after Url, so an overridden URL is the one used.
                if (ConfigOptions.WebServicesURLTrace.Length > 0)
                {
                    webServices.Destination = new Microsoft.Web.Services3.Addressing.EndpointReference(new Uri(webServices.Url), new Uri(ConfigOptions.WebServicesURLTrace));
                }

                if (_webServices != null)
                {
                    // Sharing the shared instance's container lets every instance created later
                    // send and receive the same cookies.
                    webServices.CookieContainer = _webServices.CookieContainer;
                }
                else
                {
                    webServices.CookieContainer = new CookieContainer();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Kernel.CreateWebServices", ex.Message);
                // Any failure returns null instead of a partly configured object, so callers must
                // check the result.
                webServices = null;
            }
            return webServices;
        }

        private static IWebProxy CreateProxy()
        {
            // Passes the five proxy settings from the loaded configuration to the overload below.
            return CreateProxy(_configOptions.ProxyUseProxy, _configOptions.ProxyUseDefault, _configOptions.ProxyBypassLocal,
                _configOptions.ProxyAddress, _configOptions.ProxyPort);
        }

        private static IWebProxy CreateProxy(bool useProxy, bool useDefault, bool bypassLocal, string proxyAddress, int proxyPort)
        {
            // Null is what the method returns when useProxy is false, when the custom proxy URL
            // comes back empty, or on error.
            IWebProxy objProxy = null;
            try
            {
                if (useProxy)
                {
                    if (useDefault)
                    {
                        // Uses the system default proxy and gives it the default credentials of
                        // the current user.
                        objProxy = WebRequest.DefaultWebProxy;
                        objProxy.Credentials = CredentialCache.DefaultCredentials;
                    }
                    else
                    {
                        // Utils.GetProxyURL combines the address and port. An empty result means
                        // no proxy is created.
                        string url = Utils.GetProxyURL(proxyAddress, proxyPort);
                        if (url.Length > 0)
                        {
                            // bypassLocal is passed to WebProxy so that local addresses skip the
                            // proxy.
                            objProxy = new WebProxy(url, bypassLocal);
                            objProxy.Credentials = CredentialCache.DefaultCredentials;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Kernel.CreateProxy", ex.Message);
                // A failure is logged and returns null.
                objProxy = null;
            }
            return objProxy;
        }
    }
}
