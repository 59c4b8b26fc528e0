/*
 * Runs folder creation, shortcut creation and the rename, delete, move and copy operations for a
 * project's objects through one shared web services proxy held in a static field. Each operation
 * follows the same path. It refuses a disconnected project with a message box, sets the proxy's
 * browse timeout and builds connect info from the project. It then loops on the service call until
 * it succeeds, handling three failure kinds: access denied (credentials prompt), send/receive
 * errors (limited retries) and SOAP faults (session reconnect and fresh connect info). Failures
 * are logged and reported to the caller as false, so callers only see a bool. Small helpers turn
 * configured timeouts into proxy values and execution types into labels. A CollectionBase-derived
 * list holds prompt level objects.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Net;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;

using Extensibility;

using Microsoft.Win32;
using System.Linq;

using MozartAddIn.EVRELORWebServices;
using MineVio;
using sysConfig = System.Configuration;

using System.Security.Cryptography;

namespace BelraBex
{
    /// <summary>
    /// Top class containing all the kernel methods used by the user interface and the Office products.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification = "Reviewed. Suppression is OK here.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Reviewed. Suppression is OK here.")]
    internal partial class Kernel
    {
        #region Private static variables
        /// <summary>
        /// Holds the browse and execute timeout settings that BrowseTimeout and ExecuteTimeout
        /// scale; every object operation here reads the browse setting through BrowseTimeout just
        /// before calling the service.
        /// </summary>
        private static ConfigOptions _configOptions = new ConfigOptions();
        private static ConnectionInfos _connectionInfos = new ConnectionInfos();
        /// <summary>
        /// Shared proxy used by every operation here; it starts null, so it must be assigned before
        /// any of them run, because each sets its Timeout before entering its try block and so
        /// outside the error handling.
        /// </summary>
        private static MSTRWS _webServices = null;
        private static MWSInfoProperty[] _webServicesInfoProperties = null;
        private static MWSFunctionalityProperty[] _webServicesFunctionalityProperties = null;

        private static Hashtable _usedPromptKeys = new Hashtable();
        private static bool _isInitialized = false;
        private static string _officeInstallURL = String.Empty;
        private static bool _propertiesFailure = false;
        private static string _propertiesFailureMessage = String.Empty;

        /// <summary>
        /// StringDictionary stores its keys in lower case, so lookups in this map ignore letter
        /// case.
        /// </summary>
        private static StringDictionary _imageAttachmentMap = new StringDictionary();
        #endregion

        #region Folder creation support

        /// <summary>
        /// Creates a folder inside targetFolder and returns true with the new ID in folderID; on a
        /// disconnected project, a cancelled credentials prompt or a failure it cannot recover
        /// from, it returns false instead of throwing.
        /// </summary>
        internal static bool CreateFolder(Project project, System.Windows.Forms.Form dialog, Folder targetFolder, out string folderID)
        {
            bool returnValue = false;
            // An out parameter must be assigned on every path, including the early returns;
            // folderID is only overwritten by a successful service call, so callers get an empty
            // ID whenever the method returns false.
            folderID = String.Empty;

            // A disconnected project is reported to the user and refused before any web call, so
            // the proxy is never used without a session.
            if (project.IsConnected == false)
            {
                // CallaVia Office session lost. Reauthenticate and try to create a new folder again.
                Utils.DisplayEVRELOROfficeError(dialog,
                    Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            // The proxy is shared, so its timeout is set for each operation rather than once;
            // these browse-style calls use the browse setting, not the execute one.
            _webServices.Timeout = BrowseTimeout();
            try
            {
                // Connect info is built once before the loop and rebuilt only after a successful
                // session reconnect, so plain retries reuse the same session data.
                MWSConnectInfo connectInfoObject = WebServicesHelper.CreateMWSConnectionObject(project);
                // Created on the first access-denied error and reused afterwards, so later prompts
                // show the same dialog with only its password cleared.
                CredentialsDialog credentialsForm = null;

                // Cleared only after a successful call; every path that gives up leaves through a
                // return, so the loop ends either with success or with false.
                bool continueOnError = true;
                // Send/receive errors get three extra attempts: with consecutive failures the
                // budget goes from 3 to 2 to 1 to 0, and the fourth failure falls through to the
                // logging branch, so at most four calls are made for this error kind.
                int sendOrReceiveErrorAttemptsLeft = 3;

                while (continueOnError)
                {
                    try
                    {
                        // A successful call is the only place returnValue becomes true.
                        folderID = _webServices.CreateFolder(connectInfoObject, targetFolder.FolderID, string.Empty, string.Empty);
                        returnValue = true;
                        continueOnError = false;
                    }
                    catch (WebException exception)
                    {
                        // Access denied prompts for credentials; OK loops back to repeat the call,
                        // while any other dialog result ends the operation with false and nothing
                        // logged.
                        if (Utils.IsAccessDeniedError(exception))
                        {
                            if (credentialsForm == null)
                            {
                                credentialsForm = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            }
                            else
                            {
                                credentialsForm.Password = String.Empty;
                            }

                            if (credentialsForm.ShowDialog(dialog) != System.Windows.Forms.DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        else if (Utils.IsSendOrReceiveError(exception) && (sendOrReceiveErrorAttemptsLeft > 0))
                        {
                            // Uses up one retry; continue goes straight back to the loop test,
                            // which is still true, so the same call is sent again.
                            sendOrReceiveErrorAttemptsLeft--;

                            continue;
                        }
                        else
                        {
                            // Any other web error, or a send/receive error once the budget is
                            // spent, is logged with the target name and the exception message,
                            // then the method gives up.
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CreateFolder",
                                "Failed to create new folder in '" + targetFolder.ObjectName + "': " + exception.Message);

                            return false;
                        }
                    }
                    catch (SoapException exception)
                    {
                        // A SOAP fault is handed to ReconnectSession; if it reports success, the
                        // connect info is rebuilt from the project so the next pass carries the
                        // renewed session. Otherwise the fault text from GetSOAPErrorMessage is
                        // logged and false returned.
                        if (Kernel.ReconnectSession(exception, project, true))
                        {
                            connectInfoObject = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.CreateFolder",
                                "Inactive session was reconnected for project '" + project.ProjectName + "'");
                        }
                        else
                        {
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CreateFolder",
                                "Failed to create new folder in '" + targetFolder.ObjectName + "': " + Utils.GetSOAPErrorMessage(exception));

                            return false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Catches anything outside the two handled kinds, including failures while
                // building the connect info, and turns it into a logged false result.
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CreateFolder",
                    "Failed to create new folder in '" + targetFolder.ObjectName + "': " + exception.Message);

                return false;
            }

            // Reached only after the loop ends on success, so this returns true in practice.
            return returnValue;
        }
        #endregion

        #region Shortcut creation support
        /// <summary>
        /// Creates, in a single service call, a shortcut in targetFolder for each object in
        /// objectInfos. It uses the same connection check, timeout and retry rules as CreateFolder
        /// and returns true only when the call succeeds.
        /// </summary>
        internal static bool CreateShortcuts(Project project, System.Windows.Forms.Form dialog, ObjectInfo[] objectInfos, Folder targetFolder)
        {
            string objectNames = string.Empty;
            bool returnValue = false;

            if (project.IsConnected == false)
            {
                // CallaVia Office session lost. Reauthenticate and try to create a shortcuts again.
                Utils.DisplayEVRELOROfficeError(dialog,
                    Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            _webServices.Timeout = BrowseTimeout();
            try
            {
                MWSConnectInfo connectInfoObject = WebServicesHelper.CreateMWSConnectionObject(project);
                CredentialsDialog credentialsForm = null;

                bool continueOnError = true;
                int sendOrReceiveErrorAttemptsLeft = 3;

                while (continueOnError)
                {
                    try
                    {
                        // The ID and type arrays are parallel: index i in both describes
                        // objectInfos[i]. An empty objectInfos gives empty arrays and an empty
                        // name list, and the service is still called.
                        string[] objectIDs = new string[objectInfos.Length];
                        EnumMWSObjectType[] objectTypes = new EnumMWSObjectType[objectInfos.Length];

                        for (int i = 0; i < objectInfos.Length; i++)
                        {
                            objectIDs[i] = objectInfos[i].ObjectID;
                            objectTypes[i] = objectInfos[i].Type;
                            // Builds the quoted, comma-separated name list used only in log
                            // messages. For objects A, B and C the steps add "'A', ", then "'B',
                            // ", then "'C'", giving 'A', 'B', 'C' with no trailing separator.
                            objectNames += (i < objectInfos.Length - 1) ? "'" + objectInfos[i].ObjectName + "', " :
                                "'" + objectInfos[i].ObjectName + "'";
                        }

                        // The service gets the target folder ID followed by the parallel arrays;
                        // nothing it returns is used, so success means only that no exception was
                        // thrown.
                        _webServices.CreateShortcuts(connectInfoObject, targetFolder.FolderID, objectIDs, objectTypes);
                        returnValue = true;
                        continueOnError = false;
                    }
                    catch (WebException exception)
                    {
                        if (Utils.IsAccessDeniedError(exception))
                        {
                            if (credentialsForm == null)
                            {
                                credentialsForm = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            }
                            else
                            {
                                credentialsForm.Password = String.Empty;
                            }

                            // ShowDialog with the passed form as owner keeps the prompt modal over
                            // the caller's window; only OK leads to another attempt.
                            if (credentialsForm.ShowDialog(dialog) != System.Windows.Forms.DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        else if (Utils.IsSendOrReceiveError(exception) && (sendOrReceiveErrorAttemptsLeft > 0))
                        {
                            sendOrReceiveErrorAttemptsLeft--;

                            continue;
                        }
                        else
                        {
                            // The log text names the destination by FolderName here, whereas
                            // CreateFolder uses the ObjectName of its target.
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CreateShortcuts",
                                "Failed to create shortcuts (" + objectNames + ") in '" + targetFolder.FolderName + "': " + exception.Message);

                            return false;
                        }
                    }
                    catch (SoapException exception)
                    {
                        if (Kernel.ReconnectSession(exception, project, true))
                        {
                            connectInfoObject = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.CreateShortcuts",
                                "Inactive session was reconnected for project '" + project.ProjectName + "'");
                        }
                        else
                        {
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CreateShortcuts",
                                "Failed to create shortcuts (" + objectNames + ") in '" + targetFolder.FolderName + "': " + Utils.GetSOAPErrorMessage(exception));

                            return false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // objectNames is declared before the try so this outer handler can still report
                // it; if the failure happened before the name loop ran, it is empty.
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CreateShortcuts",
                    "Failed to create shortcuts (" + objectNames + ") in '" + targetFolder.FolderName + "': " + exception.Message);

                return false;
            }

            return returnValue;
        }
        #endregion
        #region Object rename/move/copy/delete support

        /// <summary>
        /// Renames one object to targetName by passing its ID and type to the service. The
        /// connection check, timeout, and retry and reconnect loop are the same as in CreateFolder.
        /// </summary>
        internal static bool RenameObject(Project project, System.Windows.Forms.Form dialog, ObjectInfo objectToRename, string targetName)
        {
            bool returnValue = false;

            if (project.IsConnected == false)
            {
                //CallaVia Office session lost. Reauthenticate and try to rename the object again.
                Utils.DisplayEVRELOROfficeError(dialog,
                    Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            _webServices.Timeout = BrowseTimeout();
            try
            {
                MWSConnectInfo connectInfoObject = WebServicesHelper.CreateMWSConnectionObject(project);
                CredentialsDialog credentialsForm = null;

                bool continueOnError = true;
                int sendOrReceiveErrorAttemptsLeft = 3;

                while (continueOnError)
                {
                    try
                    {
                        // The service takes the type alongside the ID; both come straight from
                        // objectToRename, and targetName is passed unchanged.
                        _webServices.RenameObject(connectInfoObject, objectToRename.ObjectID, objectToRename.Type, targetName);
                        returnValue = true;
                        continueOnError = false;
                    }
                    catch (WebException exception)
                    {
                        if (Utils.IsAccessDeniedError(exception))
                        {
                            if (credentialsForm == null)
                            {
                                credentialsForm = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            }
                            else
                            {
                                credentialsForm.Password = String.Empty;
                            }

                            if (credentialsForm.ShowDialog(dialog) != System.Windows.Forms.DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        else if (Utils.IsSendOrReceiveError(exception) && (sendOrReceiveErrorAttemptsLeft > 0))
                        {
                            sendOrReceiveErrorAttemptsLeft--;

                            continue;
                        }
                        else
                        {
                            // Both the current name and targetName go into the log, so a failed
                            // rename can be traced to the exact request.
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.RenameObject",
                                "Failed to rename object from '" + objectToRename.ObjectName + "' to'" + targetName + "': " + exception.Message);

                            return false;
                        }
                    }
                    catch (SoapException exception)
                    {
                        if (Kernel.ReconnectSession(exception, project, true))
                        {
                            connectInfoObject = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.RenameObject",
                                "Inactive session was reconnected for project '" + project.ProjectName + "'");
                        }
                        else
                        {
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.RenameObject",
                                "Failed to rename object from '" + objectToRename.ObjectName + "' to'" + targetName + "': " + Utils.GetSOAPErrorMessage(exception));

                            return false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.RenameObject",
                    "Failed to rename object from '" + objectToRename.ObjectName + "' to'" + targetName + "': " + exception.Message);

                return false;
            }

            return returnValue;
        }

        /// <summary>
        /// Deletes every object in objectInfos with one service call. It returns false on a
        /// disconnected project, a cancelled credentials prompt, spent send/receive retries, a SOAP
        /// fault that cannot be reconnected or any other exception. It logs all of these but the
        /// first two.
        /// </summary>
        internal static bool DeleteObjects(Project project, System.Windows.Forms.Form dialog, ObjectInfo[] objectInfos)
        {
            string objectNames = string.Empty;
            bool returnValue = false;

            if (project.IsConnected == false)
            {
                // CallaVia Office session lost. Reauthenticate and try to delete the objects again.
                Utils.DisplayEVRELOROfficeError(dialog,
                    Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            _webServices.Timeout = BrowseTimeout();
            try
            {
                CredentialsDialog credentialsForm = null;
                bool continueOnError = true;
                int sendOrReceiveErrorAttemptsLeft = 3;
                // Connect info is created after the retry state here, unlike CreateFolder, but
                // still once before the loop, so the order makes no difference to behavior.
                MWSConnectInfo connectInfoObject = WebServicesHelper.CreateMWSConnectionObject(project);

                while (continueOnError)
                {
                    try
                    {
                        // The arrays are rebuilt on every pass of the loop, so a retry after a
                        // reconnect sends the same IDs and types again.
                        string[] objectIDs = new string[objectInfos.Length];
                        EnumMWSObjectType[] objectTypes = new EnumMWSObjectType[objectInfos.Length];

                        for (int i = 0; i < objectInfos.Length; i++)
                        {
                            objectIDs[i] = objectInfos[i].ObjectID;
                            objectTypes[i] = objectInfos[i].Type;
                            objectNames += (i < objectInfos.Length - 1) ? "'" + objectInfos[i].ObjectName + "', " :
                                "'" + objectInfos[i].ObjectName + "'";
                        }

                        // There is no target folder here: the service call takes only the connect
                        // info and the parallel ID and type arrays.
                        _webServices.DeleteObjects(connectInfoObject, objectIDs, objectTypes);

                        returnValue = true;
                        continueOnError = false;
                    }
                    catch (WebException exception)
                    {
                        if (Utils.IsAccessDeniedError(exception))
                        {
                            if (credentialsForm == null)
                            {
                                credentialsForm = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            }
                            else
                            {
                                credentialsForm.Password = String.Empty;
                            }

                            // As in the other operations, a cancelled prompt ends the delete
                            // quietly, without a log entry or a message box from this method.
                            if (credentialsForm.ShowDialog(dialog) != System.Windows.Forms.DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        else if (Utils.IsSendOrReceiveError(exception) && (sendOrReceiveErrorAttemptsLeft > 0))
                        {
                            sendOrReceiveErrorAttemptsLeft--;

                            continue;
                        }
                        else
                        {
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.DeleteObjects",
                                "Failed to delete objects (" + objectNames + "): " + exception.Message);

                            return false;
                        }
                    }
                    catch (SoapException exception)
                    {
                        if (Kernel.ReconnectSession(exception, project, true))
                        {
                            connectInfoObject = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.DeleteObject",
                                "Inactive session was reconnected for project '" + project.ProjectName + "'");
                        }
                        else
                        {
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.DeleteObjects",
                                "Failed to delete objects (" + objectNames + "): " + Utils.GetSOAPErrorMessage(exception));

                            return false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.DeleteObjects",
                    "Failed to delete objects (" + objectNames + "): " + exception.Message);

                return false;
            }

            return returnValue;
        }

        /// <summary>
        /// Moves the objects into targetFolder in one call. Array building, retries and reconnects
        /// are the same as in DeleteObjects, with the target folder ID added.
        /// </summary>
        internal static bool MoveObjects(Project project, System.Windows.Forms.Form dialog, ObjectInfo[] objectInfos, Folder targetFolder)
        {
            string objectNames = string.Empty;
            bool returnValue = false;

            if (project.IsConnected == false)
            {
                // CallaVia Office session lost. Reauthenticate and try to move the objects again.
                Utils.DisplayEVRELOROfficeError(dialog,
                    Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            _webServices.Timeout = BrowseTimeout();
            try
            {
                CredentialsDialog credentialsForm = null;
                bool continueOnError = true;
                int sendOrReceiveErrorAttemptsLeft = 3;
                MWSConnectInfo connectInfoObject = WebServicesHelper.CreateMWSConnectionObject(project);

                while (continueOnError)
                {
                    try
                    {
                        string[] objectIDs = new string[objectInfos.Length];
                        EnumMWSObjectType[] objectTypes = new EnumMWSObjectType[objectInfos.Length];

                        for (int i = 0; i < objectInfos.Length; i++)
                        {
                            objectIDs[i] = objectInfos[i].ObjectID;
                            objectTypes[i] = objectInfos[i].Type;
                            objectNames += (i < objectInfos.Length - 1) ? "'" + objectInfos[i].ObjectName + "', " :
                                "'" + objectInfos[i].ObjectName + "'";
                        }

                        // The target folder ID comes first, then the parallel arrays, the same
                        // argument order as CreateShortcuts and CopyObjects.
                        _webServices.MoveObjects(connectInfoObject, targetFolder.FolderID, objectIDs, objectTypes);
                        returnValue = true;
                        continueOnError = false;
                    }
                    catch (WebException exception)
                    {
                        if (Utils.IsAccessDeniedError(exception))
                        {
                            if (credentialsForm == null)
                            {
                                credentialsForm = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            }
                            else
                            {
                                credentialsForm.Password = String.Empty;
                            }

                            if (credentialsForm.ShowDialog(dialog) != System.Windows.Forms.DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        else if (Utils.IsSendOrReceiveError(exception) && (sendOrReceiveErrorAttemptsLeft > 0))
                        {
                            sendOrReceiveErrorAttemptsLeft--;

                            continue;
                        }
                        else
                        {
                            // The log text carries both the object list and the destination folder
                            // name.
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.MoveObjects",
                                "Failed to move objects (" + objectNames + ") to '" + targetFolder.FolderName + "': " + exception.Message);

                            return false;
                        }
                    }
                    catch (SoapException exception)
                    {
                        if (Kernel.ReconnectSession(exception, project, true))
                        {
                            connectInfoObject = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.MoveObjects",
                                "Inactive session was reconnected for project '" + project.ProjectName + "'");
                        }
                        else
                        {
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.MoveObjects",
                                "Failed to move objects (" + objectNames + ") to '" + targetFolder.FolderName + "': " + Utils.GetSOAPErrorMessage(exception));

                            return false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.MoveObjects",
                    "Failed to move objects (" + objectNames + ") to '" + targetFolder.FolderName + "': " + exception.Message);

                return false;
            }

            return returnValue;
        }

        /// <summary>
        /// Copies the objects into targetFolder. The flow is the same as MoveObjects and differs
        /// only in the service method called and the wording of the log messages.
        /// </summary>
        internal static bool CopyObjects(Project project, System.Windows.Forms.Form dialog, ObjectInfo[] objectInfos, Folder targetFolder)
        {
            string objectNames = string.Empty;
            bool returnValue = false;

            if (project.IsConnected == false)
            {
                // CallaVia Office session lost. Reauthenticate and try to copy the objects again.
                Utils.DisplayEVRELOROfficeError(dialog,
                    Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            _webServices.Timeout = BrowseTimeout();
            try
            {
                CredentialsDialog credentialsForm = null;
                bool continueOnError = true;
                int sendOrReceiveErrorAttemptsLeft = 3;
                MWSConnectInfo connectInfoObject = WebServicesHelper.CreateMWSConnectionObject(project);

                while (continueOnError)
                {
                    try
                    {
                        string[] objectIDs = new string[objectInfos.Length];
                        EnumMWSObjectType[] objectTypes = new EnumMWSObjectType[objectInfos.Length];

                        for (int i = 0; i < objectInfos.Length; i++)
                        {
                            objectIDs[i] = objectInfos[i].ObjectID;
                            objectTypes[i] = objectInfos[i].Type;
                            objectNames += (i < objectInfos.Length - 1) ? "'" + objectInfos[i].ObjectName + "', " :
                                "'" + objectInfos[i].ObjectName + "'";
                        }

                        // As with MoveObjects, nothing returned by the call is used; success is
                        // judged only by the absence of an exception.
                        _webServices.CopyObjects(connectInfoObject, targetFolder.FolderID, objectIDs, objectTypes);
                        returnValue = true;
                        continueOnError = false;
                    }
                    catch (WebException exception)
                    {
                        if (Utils.IsAccessDeniedError(exception))
                        {
                            if (credentialsForm == null)
                            {
                                credentialsForm = new CredentialsDialog(ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            }
                            else
                            {
                                credentialsForm.Password = String.Empty;
                            }

                            if (credentialsForm.ShowDialog(dialog) != System.Windows.Forms.DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        else if (Utils.IsSendOrReceiveError(exception) && (sendOrReceiveErrorAttemptsLeft > 0))
                        {
                            // Spends one of the three send/receive retries before calling again
                            // with the same connect info.
                            sendOrReceiveErrorAttemptsLeft--;

                            continue;
                        }
                        else
                        {
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CopyObjects",
                                "Failed to copy objects (" + objectNames + ") to folder '" + targetFolder.FolderName + "': " + exception.Message);

                            return false;
                        }
                    }
                    catch (SoapException exception)
                    {
                        if (Kernel.ReconnectSession(exception, project, true))
                        {
                            connectInfoObject = WebServicesHelper.CreateMWSConnectionObject(project);
                            Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.PasteObject",
                                "Inactive session was reconnected for project '" + project.ProjectName + "'");
                        }
                        else
                        {
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CopyObjects",
                                "Failed to copy objects (" + objectNames + ") to folder '" + targetFolder.FolderName + "': " + Utils.GetSOAPErrorMessage(exception));

                            return false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.CopyObjects",
                    "Failed to copy objects (" + objectNames + ") to folder '" + targetFolder.FolderName + "': " + exception.Message);

                return false;
            }

            return returnValue;
        }
        #endregion

        #region Support methods

        /// <summary>
        /// Maps an execution type to a short label by comparing integer values. Any value other
        /// than the eight listed members, such as an integer cast into the enum, yields
        /// "&lt;unknown&gt;".
        /// </summary>
        private static string GetExecutionTypeString(EnumMOIExecutionType executionType)
        {
            // Switching on the int cast makes each case compare the enum members' underlying
            // values.
            switch ((int)executionType)
            {
                case (int)EnumMOIExecutionType.MOICsv:
                    return "CSV";
                case (int)EnumMOIExecutionType.MOIFlash:
                    return "Flash";
                case (int)EnumMOIExecutionType.MOIHtml:
                    return "HTML";
                case (int)EnumMOIExecutionType.MOIOOXML:
                    return "OOXML";
                case (int)EnumMOIExecutionType.MOIPDF:
                    return "PDF";
                case (int)EnumMOIExecutionType.MOIRSObject:
                    return "RS Object";
                case (int)EnumMOIExecutionType.MOIRSXML:
                    return "RS XML";
                case (int)EnumMOIExecutionType.MOIXml:
                    return "XML";
                default:
                    return "<unknown>";
            }
        }

        /// <summary>
        /// The configured WebServicesBrowseTimeout multiplied by MINUTES_TO_MILLISECONDS. Every
        /// object operation here assigns this value to the shared proxy's Timeout before its first
        /// call.
        /// </summary>
        internal static int BrowseTimeout()
        {
            return _configOptions.WebServicesBrowseTimeout * MINUTES_TO_MILLISECONDS;
        }

        /// <summary>
        /// Same scaling applied to the execute timeout setting; none of the operations here use it,
        /// since they all set the browse timeout.
        /// </summary>
        internal static int ExecuteTimeout()
        {
            return _configOptions.WebServicesExecuteTimeout * MINUTES_TO_MILLISECONDS;
        }
        #endregion
    }

    /// <summary>
    /// Class with information about a prompt level.
    /// </summary>
    class LevelPromptObject
    {
        #region Constructor

        /// <summary>
        /// Create new instance of the prompt using default values.
        /// </summary>
        internal LevelPromptObject()
        {
        }
        #endregion
    }

    /// <summary>
    /// Collection of prompt levels.
    /// </summary>
    class LevelPromptObjects : CollectionBase
    {
        #region List handling methods

        /// <summary>
        /// Appends through CollectionBase.List, so the item lands at the index equal to Count
        /// before the call, and CollectionBase's insert hooks run.
        /// </summary>
        internal void Add(LevelPromptObject levelPromptObject)
        {
            this.List.Add(levelPromptObject);
        }

        /// <summary>
        /// Removes an item only when the index is between 0 and Count - 1. For Count 3, indexes 0
        /// to 2 are removed, while 3 or -1 are ignored without an exception.
        /// </summary>
        internal void Remove(int index)
        {
            // Check to see if there is a prompt level at the supplied index.
            if (index <= Count - 1 && index >= 0)
            {
                List.RemoveAt(index);
            }
        }

        /// <summary>
        /// Returns the item at index cast to LevelPromptObject. Unlike Remove it does no range
        /// check, so an index outside 0 to Count - 1 throws ArgumentOutOfRangeException from the
        /// underlying list.
        /// </summary>
        internal LevelPromptObject Item(int index)
        {
            // The appropriate item is retrieved from the List object and
            // explicitly cast to the LevelPromptObject type, then returned to the 
            // caller.
            return (LevelPromptObject)List[index];
        }
        #endregion
    }
}
