/*
 * Talks to a remote web-services endpoint through a shared static client, _webServices, to browse
 * prompt folders, load and cache server info and functionality properties, and fetch install info
 * and resources. Most calls follow one pattern: set the timeout from BrowseTimeout, then loop on
 * the request, showing a credentials dialog on access-denied errors, retrying send/receive errors
 * up to three times, and otherwise giving up with a log entry or an error dialog.
 * GetWebServicesProperties loads the info properties first and only then the functionality
 * properties, and each result is kept in a static field so later calls return at once. The info
 * step can also follow HTTP redirects and let the user change the URL and proxy, and then writes
 * accepted settings back to _configOptions. The private helpers turn server object types into
 * local object classes and decide which object types are hidden.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Web.Services;
using System.Web.Services.Protocols;

using stdole;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Security;
using ADODB;

using XmlProcessing;
using MineVio;


namespace BelraBex
{
    internal partial class Kernel
    {
        #region States Methods
        /// <summary>
        /// Returns the child objects of one prompt folder, collected page by page from an
        /// incremental browse. Inside the try block every failure returns promptObjectInfos as it
        /// stands: empty when the first request fails, possibly partial when a later page fails.
        /// Errors are logged only while the prompt's status is still PROMPT_ANSWER_REQUIRED;
        /// otherwise the method returns without a log entry.
        /// </summary>
        internal static PromptObjectInfos GetPromptFolderContents(Project project, Prompt prompt, PromptObjectInfo folder, MozartAddIn.EVRELORWebServices.MWSRestriction[] restrictions)
        {
            PromptObjectInfos promptObjectInfos = new PromptObjectInfos();
            MozartAddIn.EVRELORWebServices.MWSBrowseInfo browseInfo = null;
            // The marker starts before any request and stops in the finally block, so the elapsed
            // time is logged on every exit from the try, including the early returns inside the
            // retry loop.
            EventMarker browseMarker = new EventMarker("Get Prompt Folder Contents"); 
 
            browseMarker.StartNow();
            // This timeout is set on the prompt's own client, which makes only the first request;
            // later pages go through _webServices.
            prompt.WebServices.Timeout = BrowseTimeout(); //Properly populating the timeout value.

            try
            {
                MozartAddIn.EVRELORWebServices.MWSConnectInfo connectionObject = WebServicesHelper.CreateMWSConnectionObject(project);

                CredentialsDialog credentialsDialog = null;
                // retry is cleared only after a successful browse call; every other way out of the
                // loop is a return.
                bool retry = true;
                // Send/receive failures are retried while this count is below 3, so that kind of
                // error allows at most four attempts; credential prompts and session reconnects do
                // not add to it.
                int sendOrReceiveRetryCount = 0;
                // Built once and passed to the first request and to every later page, so all pages
                // ask for the same property sets.
                MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetSpec[] propertiesToRetrieve = GetRequestedProperties();

                while (retry)
                {
                    try
                    {
                        // A null restrictions array counts as zero restrictions, leaving only the
                        // folder restriction.
                        int restrictionsLength = 0;
                        if (restrictions != null)
                        {
                            restrictionsLength = restrictions.Length;
                        }

                        // The folder restriction always comes first and the caller's follow in
                        // their original order. Example: two caller restrictions give an array of
                        // three, with index 0 holding MWSFolderID set to folder.ObjectUID and
                        // indexes 1 and 2 holding the caller's entries.
                        MozartAddIn.EVRELORWebServices.MWSRestriction[] incrementalBrowseRestrictions = new MozartAddIn.EVRELORWebServices.MWSRestriction[restrictionsLength + 1];
                        incrementalBrowseRestrictions[0] = new MozartAddIn.EVRELORWebServices.MWSRestriction();
                        incrementalBrowseRestrictions[0].eRestrFlag = MozartAddIn.EVRELORWebServices.EnumMWSSearchRestriction.MWSFolderID;
                        incrementalBrowseRestrictions[0].RestrValue = folder.ObjectUID;
                        for (int i = 0; i < restrictionsLength; i++)
                        {
                            incrementalBrowseRestrictions[i + 1] = restrictions[i];
                        }

                        // Asks for results starting at index 1, at most SearchObjectsFetchSize at
                        // a time; the MWSBrowseAsync flag is set, and the code below polls while a
                        // reply's status is still MWSBrowseIncomplete.
                        browseInfo = prompt.WebServices.ExecuteIncrementalBrowse(connectionObject,
                                                                                 incrementalBrowseRestrictions,
                                                                                 null,
                                                                                 null,
                                                                                 MozartAddIn.EVRELORWebServices.EnumMWSSearchFlags.MWSNameWildCard | MozartAddIn.EVRELORWebServices.EnumMWSSearchFlags.MWSBrowseAsync,
                                                                                 null,
                                                                                 1, 
                                                                                 _configOptions.SearchObjectsFetchSize,
                                                                                 propertiesToRetrieve);

                        retry = false;
                    }
                    catch (WebException webException)
                    {
                        // Web errors are handled only while the prompt still awaits an answer;
                        // otherwise the method returns the empty result at once with no log entry.
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            if (Utils.IsAccessDeniedError(webException))
                            {
                                // The dialog is built once with the last login ID and reused; on a
                                // repeated access-denied error only its password is cleared before
                                // it is shown again.
                                if (credentialsDialog == null)
                                {
                                    credentialsDialog = new CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                                }
                                else
                                {
                                    credentialsDialog.Password = string.Empty;
                                }
                                // Cancel returns the empty result; OK leaves retry true, so the
                                // browse runs again.
                                if (credentialsDialog.ShowDialog() != DialogResult.OK)
                                {
                                    return promptObjectInfos;
                                }
                            }
                            else if (Utils.IsSendOrReceiveError(webException) && sendOrReceiveRetryCount < 3)
                            {
                                // One more retry is allowed; once the count reaches 3, the next
                                // send/receive error falls to the log-and-return branch.
                                ++sendOrReceiveRetryCount;
                            }
                            else
                            {
                                // Any other web error, or a send/receive error after the retries
                                // are used up, logs the message and returns the empty result.
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetPromptFolderContents", prompt.ObjectInstance.Guid, webException.Message);                               
                                return promptObjectInfos;
                            }
                        }
                        else
                        {
                            return promptObjectInfos;
                        }
                    }
                    catch (SoapException soapException)
                    {
                        if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        {
                            // After a successful reconnect the connection object is created again,
                            // so the retried browse uses one built after the reconnect; each
                            // successful reconnect leads to one more attempt. A failed reconnect
                            // logs the SOAP message and returns.
                            if (ReconnectSession(soapException, project, false))
                            {
                                connectionObject = WebServicesHelper.CreateMWSConnectionObject(project);
                                Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.GetPromptFolderContents", prompt.ObjectInstance.Guid, "Inactive session was reconnected for project '" + project.ProjectName + "'");
                            }
                            else
                            {
                                Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetPromptFolderContents", prompt.ObjectInstance.Guid, soapException.Message);                                
                                return promptObjectInfos;
                            }
                        }
                        else
                        {
                            return promptObjectInfos;
                        }
                    }
                }

                // Reached only after a successful call; the guard covers the call itself returning
                // null, which yields an empty result.
                if (browseInfo != null)
                {
                    // The first reply is stored only when the browse has already finished with
                    // results; an incomplete reply adds nothing yet.
                    if (browseInfo.Status == MozartAddIn.EVRELORWebServices.EnumMWSBrowseStatus.MWSBrowseDone && browseInfo.ResultSize > 0)
                    {
                        PopulatePromptObjects(browseInfo.ArrayObjectInfo, promptObjectInfos);
                    }

                    // Keeps fetching while the server is still working or has reported more
                    // results than have been collected. Example: ResultSize 250 with a fetch size
                    // of 100 gives requests starting at 1, 101 and 201, and the loop stops when
                    // Count reaches 250. Ending the loop relies on PopulatePromptObjects raising
                    // promptObjectInfos.Count.
                    while (browseInfo.Status == MozartAddIn.EVRELORWebServices.EnumMWSBrowseStatus.MWSBrowseIncomplete || 
                           (browseInfo.Status == MozartAddIn.EVRELORWebServices.EnumMWSBrowseStatus.MWSBrowseDone && browseInfo.ResultSize > promptObjectInfos.Count))
                    {
                        // Later pages go through the shared _webServices client, passing the
                        // BrowseID from the previous reply and a 1-based start index one past the
                        // objects already collected. This call has no retry handling, so its
                        // errors go to the outer catch and return the partial result.
                        browseInfo = _webServices.GetIncrementalBrowseResults(connectionObject,
                                                                              browseInfo.BrowseID,
                                                                              null,
                                                                              promptObjectInfos.Count + 1,
                                                                              _configOptions.SearchObjectsFetchSize,
                                                                              propertiesToRetrieve);

                        // A reply still marked incomplete adds nothing; its rows are picked up by
                        // a later poll.
                        if (browseInfo.Status == MozartAddIn.EVRELORWebServices.EnumMWSBrowseStatus.MWSBrowseDone && browseInfo.ResultSize > 0)
                        {
                            PopulatePromptObjects(browseInfo.ArrayObjectInfo, promptObjectInfos);
                        }

                        if (browseInfo.Status == MozartAddIn.EVRELORWebServices.EnumMWSBrowseStatus.MWSBrowseIncomplete)
                        {
                            // Waits WebServicesResultPollingTimer only while the server reports
                            // the browse as still running; a finished reply with rows left is
                            // fetched again at once.
                            System.Threading.Thread.Sleep(_configOptions.WebServicesResultPollingTimer);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any other error, including one raised while paging, is logged only if the prompt
                // still needs an answer, and whatever was collected so far is returned.
                if (prompt.ObjectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                {
                    Logger.WriteLogEntry("Session", "Error", "BelraBex.Kernel.GetPromptFolderContents", prompt.ObjectInstance.Guid, exception.Message);                                    
                }
                return promptObjectInfos;
            }
            finally
            {
                browseMarker.StopNow();
                Logger.WriteLogEntry("Execution", "Profile", "BelraBex.Kernel.GetPromptFolderContents", prompt.ObjectInstance.Guid, browseMarker.ToString());                                    
            }

            // Normal exit after all pages are in; the finally block has already logged the timing.
            return promptObjectInfos;
        }
        #endregion


        #region Common Methods
        /// <summary>
        /// These three methods work on the shared _webServices client through Utils, so credentials
        /// set here are used by every later request this class makes on that client.
        /// </summary>
        internal static bool SetWebServicesCredentials(string userName, string password)
        {
            return Utils.SetWebServicesCredentials(_webServices, userName, password);
        }

        internal static bool SetWebServicesCredentials(System.Net.NetworkCredential credential)
        {
            return Utils.SetWebServicesCredentials(_webServices, credential);
        }

        internal static NetworkCredential GetWebServicesCredentials()
        {
            return Utils.GetWebServicesCredentials(_webServices);
        }
        #endregion


        #region Web Services Methods
        /// <summary>
        /// Returns false only when the info properties cannot be loaded. The functionality result
        /// is not checked, so true can be returned with _webServicesFunctionalityProperties still
        /// null.
        /// </summary>
        internal static bool GetWebServicesProperties()
        {
            if (!GetWebServicesInfoProperties())
            {
                return false;
            }
            
            GetWebServicesFunctionalityProperties();
            return true;
        }

        /// <summary>
        /// Loads and caches the server info properties. Returns true at once when they are already
        /// cached and false when there is no client. On failure it follows redirects, asks for
        /// credentials, retries send/receive errors, or offers to change the URL and proxy, looping
        /// until a call succeeds or the user declines. After success it may store the working URL
        /// and proxy settings in _configOptions.
        /// </summary>
        private static bool GetWebServicesInfoProperties()
        {
            if (_webServicesInfoProperties != null)
            {
                return true;
            }

            // check if it is a valid url
            if (_webServices == null)
            {
                return false;
            }
            
            _webServices.Timeout = BrowseTimeout(); //Properly populating the timeout value.

            try 
            {
                WebServicesURLDialog urlDialog = null;
                CredentialsDialog credentialsDialog = null;
                bool retry = true;
                int sendOrReceiveRetryCount = 0;
        
                // default to current stored credentials in config options
                bool bypassLocal = _configOptions.ProxyBypassLocal;
                // These locals hold the proxy settings in effect; the URL dialog overwrites them,
                // and after the loop they are compared with _configOptions to decide whether to
                // save.
                bool useDefaultProxy = _configOptions.ProxyUseDefault;
                bool useProxy = _configOptions.ProxyUseProxy;
                string proxyAddress = _configOptions.ProxyAddress;
                int proxyPort = _configOptions.ProxyPort;

                // Set by Utils.IsRedirect for each redirect, so it reflects the latest one; a URL
                // reached by a temporary redirect is not by itself a reason to ask about saving
                // below.
                bool temporary = false;

                while (retry)
                {
                    try
                    {
                        // Set on every pass, since the URL may have changed. While probing, HTTP
                        // 1.0 is used unless the setting is exactly "1.1"; after success the
                        // default becomes 1.1 unless the setting is exactly "1.0". Example: an
                        // empty setting gives 1.0 for these attempts and 1.1 afterwards.
                        _webServices.HTTPVersion = HttpVersion.Version10;
                        if ((BelraBex.ConfigOptions.WebServicesHTTPVersion.Length > 0) && (BelraBex.ConfigOptions.WebServicesHTTPVersion == "1.1"))
                        {
                            _webServices.HTTPVersion = HttpVersion.Version11;
                        }

                        // With a saved password, the stored login and password are applied to the
                        // client before every attempt.
                        if (BelraBex.ConfigOptions.SaveLastWebServicesLoginPassword)
                        {
                            Kernel.SetWebServicesCredentials(BelraBex.ConfigOptions.LastWebServicesLoginID, BelraBex.ConfigOptions.LastWebServicesLoginPassword);
                        }
                        // Passes the current thread culture's LCID as decimal text; a non-null
                        // result fills the cache that the check at the top returns on.
                        _webServicesInfoProperties = _webServices.GetMWSInfoProperties("16", Thread.CurrentThread.CurrentCulture.LCID.ToString());

                        retry = false;
                    }
                    catch (WebException exp)
                    {
                        // A redirect resolves the Location header against the current URL,
                        // switches the client to it and tries again without using a retry. A
                        // location that cannot be resolved logs it with the HTTP status code and
                        // returns false.
                        if (Utils.IsRedirect(exp, ref temporary))
                        {
                            string location = exp.Response.Headers["Location"];
                            Uri redirectURI = Utils.GetRedirectURI(_webServices.Url, location);
                            if (redirectURI == null)
                            {
                                Logger.WriteLogEntry("Web Services", "Error", "BelraBex.Kernel.GetWebServicesInfoProperties", string.Format("Invalid redirect location '{0}' [HTTP {1}]", location, (int)((HttpWebResponse)exp.Response).StatusCode));
                                return false;
                            }
                            else
                            {
                                Logger.WriteLogEntry("Web Services", "Security", "BelraBex.Kernel.GetWebServicesInfoProperties", string.Format("Web Services was {0} redirected from '{1}' to '{2}' [HTTP {3}]", new object[] { temporary ? "temporarily" : "permanently", _webServices.Url, redirectURI.ToString(), (int)((HttpWebResponse)exp.Response).StatusCode }));
                                _webServices.Url = redirectURI.ToString();
                            }
                            continue;
                        }

                        // On access denied the user is asked for credentials; OK retries straight
                        // away, while Cancel falls through to the send/receive check below instead
                        // of returning.
                        if (Utils.IsAccessDeniedError(exp))
                        {
                            if (credentialsDialog == null)
                            {
                                credentialsDialog = new CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            }
                            else
                            {
                                credentialsDialog.Password = string.Empty;
                            }

                            if (credentialsDialog.ShowDialog() == DialogResult.OK) 
                            {
                                continue;
                            }
                        }

                        // Send/receive errors get up to three silent retries; any other web error,
                        // or a fourth send/receive error, records the failure and asks whether to
                        // change the URL.
                        if (Utils.IsSendOrReceiveError(exp) && sendOrReceiveRetryCount < 3) 
                        {
                            ++sendOrReceiveRetryCount;
                        }
                        else
                        {
                            // Records the failure for the caller; the message is also compared
                            // later so the same error is not shown twice.
                            _propertiesFailure = true;
                            _propertiesFailureMessage = exp.Message;

                            // The URL dialog is built once from the configured URL and proxy
                            // settings and reused on later failures.
                            if (urlDialog == null)
                            {
                                urlDialog = new WebServicesURLDialog(_webServices.Url, _configOptions.ProxyUseProxy, _configOptions.ProxyUseDefault, _configOptions.ProxyBypassLocal, _configOptions.ProxyAddress, _configOptions.ProxyPort);
                            }
                            // Yes shows the dialog and applies its URL and proxy both to the
                            // client and to the locals, then loops again; No returns false,
                            // leaving the cache null so the next call starts over.
                            if (Utils.DisplayEVRELOROfficeQuestion(null, Utils.GetEVRELOROfficeString("MOZ_QUESTION_CHANGE_URL2", new object[] { exp.Message, _webServices.Url }), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                urlDialog.ShowDialog();
                                _webServices.Url = urlDialog.WebServicesURL;
                                bypassLocal = urlDialog.BypassLocal;
                                useDefaultProxy = urlDialog.UseDefaultProxy;
                                useProxy = urlDialog.UseProxy;
                                proxyAddress = urlDialog.ProxyAddress;
                                proxyPort = urlDialog.ProxyPort;
                                _webServices.Proxy = CreateProxy(useProxy, useDefaultProxy, bypassLocal, proxyAddress, proxyPort);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    
                    }
                    catch (Exception exp)
                    {
                        // Errors other than web errors first show a system error, then offer the
                        // same URL change with a different question; they are never retried
                        // silently.
                        _propertiesFailure = true;
                        _propertiesFailureMessage = exp.Message;
                        Utils.DisplayEVRELOROfficeSystemError(exp);
                        if (urlDialog == null)
                        {
                            urlDialog = new WebServicesURLDialog(_webServices.Url, _configOptions.ProxyUseProxy, _configOptions.ProxyUseDefault, _configOptions.ProxyBypassLocal, _configOptions.ProxyAddress, _configOptions.ProxyPort);
                        }
                        if (Utils.DisplayEVRELOROfficeQuestion(null, Utils.GetEVRELOROfficeString("MOZ_QUESTION_CHANGE_URL3", new object[] { _webServices.Url }), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            urlDialog.ShowDialog();
                            _webServices.Url = urlDialog.WebServicesURL;
                            bypassLocal = urlDialog.BypassLocal;
                            useDefaultProxy = urlDialog.UseDefaultProxy;
                            useProxy = urlDialog.UseProxy;
                            proxyAddress = urlDialog.ProxyAddress;
                            proxyPort = urlDialog.ProxyPort;
                            _webServices.Proxy = CreateProxy(useProxy, useDefaultProxy, bypassLocal, proxyAddress, proxyPort);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                if (_configOptions.WebServicesURL.Length == 0)
                {
                    _configOptions.WebServicesURL = _webServices.Url;
                    BelraBex.ConfigOptions.SetInstallationWebServicesURL(_webServices.Url, false);
                    _configOptions.ProxyBypassLocal = bypassLocal;
                    _configOptions.ProxyUseDefault = useDefaultProxy;
                    _configOptions.ProxyUseProxy = useProxy;
                    _configOptions.ProxyAddress = proxyAddress;
                    _configOptions.ProxyPort = proxyPort;
                }
                else if ((_webServices.Url.ToLower() != _configOptions.WebServicesURL.ToLower() && !temporary) || (bypassLocal != _configOptions.ProxyBypassLocal || useDefaultProxy != _configOptions.ProxyUseDefault || useProxy != _configOptions.ProxyUseProxy || proxyAddress != _configOptions.ProxyAddress || proxyPort != _configOptions.ProxyPort))
                {
                    // Declining keeps the old saved settings, but the client goes on using the new
                    // URL and proxy for the rest of the session.
                    if (Utils.DisplayEVRELOROfficeQuestion(null, Utils.GetEVRELOROfficeString("MOZ_QUESTION_SAVE_NEW_URL2", new object[] { _webServices.Url }), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        _configOptions.WebServicesURL = _webServices.Url;
                        BelraBex.ConfigOptions.SetInstallationWebServicesURL(_webServices.Url, false);
                        _configOptions.ProxyBypassLocal = bypassLocal;
                        _configOptions.ProxyUseDefault = useDefaultProxy;
                        _configOptions.ProxyUseProxy = useProxy;
                        _configOptions.ProxyAddress = proxyAddress;
                        _configOptions.ProxyPort = proxyPort;
                    }
                }

                // A null here means the server returned no array; nothing is logged and the method
                // returns false.
                if (_webServicesInfoProperties != null)
                {
                    // Switches to the post-probe HTTP default described above, now that a request
                    // has succeeded.
                    _webServices.HTTPVersion = HttpVersion.Version11;
                    if ((BelraBex.ConfigOptions.WebServicesHTTPVersion.Length > 0) && (BelraBex.ConfigOptions.WebServicesHTTPVersion == "1.0"))
                    {
                        _webServices.HTTPVersion = HttpVersion.Version10;
                    }
                    
                    Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.Kernel.GetWebServicesInfoProperties", "Retrieved " + _webServicesInfoProperties.Length.ToString() + " Web Services properties from " + Kernel.GetWebServicesURL());
                    for (int index = 0; index < _webServicesInfoProperties.Length; index++)
                    {
                        string value;

                        // Each property is logged as flag = value, with null values written as
                        // "<null>".
                        if (_webServicesInfoProperties[index].InfoPropertyValue == null)
                        {
                            value = "<null>";
                        }
                        else
                        {
                            value = _webServicesInfoProperties[index].InfoPropertyValue.ToString();
                        }

                        Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.Kernel.GetWebServicesInfoProperties", _webServicesInfoProperties[index].InfoPropertyFlag.ToString() + " = " + value);
                    }
                }

                return (_webServicesInfoProperties != null); 
            }
            catch (SoapException exp)
            {
                // The error is shown only when its message differs from the one last recorded in
                // _propertiesFailureMessage, so repeated calls that fail the same way report it
                // once.
                if (_propertiesFailureMessage != exp.Message)
                {
                    _propertiesFailure = true;
                    _propertiesFailureMessage = exp.Message;
                    // Three cases: a server without the properties API gets a log entry plus a
                    // product message, a security fault gets its message with the inner error
                    // appended, and any other fault goes to the generic SOAP error dialog.
                    if (Utils.IsNoPropertiesAPIError(exp))
                    {
                        Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Kernel.GetWebServicesInfoProperties", Utils.GetSOAPErrorMessage(exp));
                        Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_75X_WEB_SERVICES", new object[] {Utils.ProductName}));		
                    }
                    else if (exp is SecurityFault)
                    {
                        MWSErrorInfo mwsErrorInfo = WebServicesHelper.GetErrorInfo(exp);
                        string message = exp.Message;
                        if (exp.InnerException != null)
                        {
                            // The inner code is shown in hexadecimal, e.g. 255 becomes "FF"; the
                            // inner text is appended only when an inner exception exists.
                            message += ". " + Utils.GetEVRELOROfficeString("MOZ_WEB_SERVICES_INNER_ERROR", new object[] { mwsErrorInfo.InnerCode.ToString("X"), exp.InnerException.Message });
                        }
                        Utils.DisplayEVRELOROfficeError(message);
                    }
                    else
                    {
                        Utils.DisplayEVRELOROfficeSOAPError(exp);
                    }
                }
            }
            catch (Exception exp)
            {
                if (_propertiesFailureMessage != exp.Message)
                {
                    _propertiesFailure = true;
                    _propertiesFailureMessage = exp.Message;
                    Utils.DisplayEVRELOROfficeSystemError(exp);
                }
            }
            // Reached only through the catch blocks, whether or not a dialog was shown.
            return (false);
        }

        /// <summary>
        /// Loads and caches the server functionality properties, with simpler recovery than the
        /// info call: no redirects, credentials or URL changes. Returns true at once when cached
        /// and false when there is no client.
        /// </summary>
        private static bool GetWebServicesFunctionalityProperties()
        {
            if (_webServicesFunctionalityProperties != null)
            {
                return true;
            }

            // check if it is a valid url
            if (_webServices == null)
            {
                return false;
            }
            
            _webServices.Timeout = BrowseTimeout(); //Properly populating the timeout value.

            try 
            {
                bool retry = true;
                int sendOrReceiveRetryCount = 0;

                while (retry)
                {
                    try
                    {
                        _webServicesFunctionalityProperties = _webServices.GetMWSFunctionalityProperties("16", Thread.CurrentThread.CurrentCulture.LCID.ToString());

                        retry = false;
                    }
                    catch (WebException webException)
                    {
                        // Every web error counts here, whatever its cause, so at most four
                        // attempts are made; when the retries run out, the failure is recorded and
                        // false is returned without a dialog.
                        if (sendOrReceiveRetryCount < 3)
                        {
                            ++sendOrReceiveRetryCount;
                        }
                        else
                        {
                            _propertiesFailure = true;
                            _propertiesFailureMessage = webException.Message;
                            return false;
                        }
                    }
                    catch (Exception exp)
                    {
                        // Any other error shows a system error and returns at once, so the outer
                        // catch blocks are not reached from here.
                        _propertiesFailure = true;
                        _propertiesFailureMessage = exp.Message;
                        Utils.DisplayEVRELOROfficeSystemError(exp);
                        return false;
                    }
                }

                if (_webServicesFunctionalityProperties != null)
                {
                    Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.Kernel.GetWebServicesFunctionalityProperties", "Retrieved " + _webServicesFunctionalityProperties.Length.ToString() + " functionality properties from " + Kernel.GetWebServicesURL());
                    // value is reassigned for every entry, with null values logged as "<null>".
                    string value = string.Empty;
                    for (int index = 0; index < _webServicesFunctionalityProperties.Length; index++)
                    {
                        if (_webServicesFunctionalityProperties[index].FunctionPropertyValue == null)
                        {
                            value = "<null>";
                        }
                        else
                        {
                            value = _webServicesFunctionalityProperties[index].FunctionPropertyValue.ToString();
                        }
                        Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.Kernel.GetWebServicesFunctionalityProperties", _webServicesFunctionalityProperties[index].FunctionPropertyFlag.ToString() + " = " + value);
                    }
                }

                // A null array from the server gives false with nothing logged.
                return (_webServicesFunctionalityProperties != null);
            }
            catch (SoapException exp)
            {
                if (_propertiesFailureMessage != exp.Message)
                {
                    _propertiesFailure = true;
                    _propertiesFailureMessage = exp.Message;
                    if (Utils.IsNoPropertiesAPIError(exp))
                    {
                        Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Kernel.GetWebServicesFunctionalityProperties", Utils.GetSOAPErrorMessage(exp));
                        Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_75X_WEB_SERVICES", new object[] { Utils.ProductName }));
                    }
                    else if (exp is SecurityFault)
                    {
                        MWSErrorInfo mwsErrorInfo = WebServicesHelper.GetErrorInfo(exp);
                        string message = exp.Message;
                        if (exp.InnerException != null)
                        {
                            message += ". " + Utils.GetEVRELOROfficeString("MOZ_WEB_SERVICES_INNER_ERROR", new object[] { mwsErrorInfo.InnerCode.ToString("X"), exp.InnerException.Message });
                        }
                        Utils.DisplayEVRELOROfficeError(message);
                    }
                    else
                    {
                        Utils.DisplayEVRELOROfficeSOAPError(exp);
                    }
                }
            }
            catch (Exception exp)
            {
                if (_propertiesFailureMessage != exp.Message)
                {
                    _propertiesFailure = true;
                    _propertiesFailureMessage = exp.Message;
                    Utils.DisplayEVRELOROfficeSystemError(exp);
                }
            }
            return(false);
        }

        /// <summary>
        /// Requests install info from the server on each call, with no caching, and keeps the
        /// returned URL in _officeInstallURL. Returns null when there is no client, the user
        /// cancels the credentials dialog, send/receive retries run out, a SOAP fault occurs, or
        /// any other error occurs; only the retry failure is logged rather than shown.
        /// </summary>
        internal static MozartAddIn.EVRELORWebServices.MWSOfficeInstallInfo GetOfficeInstallInfo()
        {
            MozartAddIn.EVRELORWebServices.MWSOfficeInstallInfo officeInstallInfo = null;

            // check if it is a valid url
            if (_webServices == null)
            {
                return null;
            }
            
            _webServices.Timeout = BrowseTimeout(); //Properly populating the timeout value.
             
            try
            {
                CredentialsDialog credentialsDialog = null;
                bool retry = true;
                int sendOrReceiveRetryCount = 0;

                while (retry)
                {
                    try
                    {
                        officeInstallInfo = _webServices.GetMWSOfficeInstallInfo();
                        retry = false;
                    }
                    catch (WebException webException)
                    {
                        if (Utils.IsAccessDeniedError(webException))
                        {
                            if (credentialsDialog == null)
                            {
                                credentialsDialog = new CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            }
                            else
                            {
                                credentialsDialog.Password = string.Empty;
                            }

                            // OK loops to try again; Cancel returns null.
                            if (credentialsDialog.ShowDialog() != DialogResult.OK) 
                            {
                                return null;
                            }
                        }
                        else if (Utils.IsSendOrReceiveError(webException) && sendOrReceiveRetryCount < 3)
                        {
                            ++sendOrReceiveRetryCount;
                        }
                        else
                        {
                            Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetOfficeInstallInfo", "Failed to get Office installation upgrade properties: " + webException.Message);
                            return null;
                        }
                    }
                    catch (SoapException soapException)
                    {
                        // SOAP faults are shown to the user and not retried.
                        Utils.DisplayEVRELOROfficeSOAPError(soapException);
                        return null;
                    }
                }

                if (officeInstallInfo != null)
                {
                    // Kept only when the server sent a reply; a null reply leaves
                    // _officeInstallURL unchanged.
                    _officeInstallURL = officeInstallInfo.OfficeInstallURL;
                    Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.Kernel.GetWebServicesProperties", "OfficeInstallVersion=" + officeInstallInfo.OfficeInstallVersion);
                    Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.Kernel.GetWebServicesProperties", "OfficeInstallURL=" + officeInstallInfo.OfficeInstallURL);
                }

                return officeInstallInfo;
            }
            catch (Exception exp)
            {
                Utils.DisplayEVRELOROfficeSystemError(exp);
            }

            return null;
        }

        /// <summary>
        /// Returns the server's answer from inside the loop, so retry is never cleared and the loop
        /// ends only through a return. Web errors follow the usual credentials-then-retry pattern;
        /// any other error is logged, not shown, and null is returned.
        /// </summary>
        internal static MozartAddIn.EVRELORWebServices.MWSResourceReturnInfo[] GetResources(MozartAddIn.EVRELORWebServices.MWSResourceRequestInfo[] resources)
        {
            int sendOrReceiveRetryCount = 0;
            _webServices.Timeout = BrowseTimeout(); //Properly populating the timeout value.
            
            try
            { 
                CredentialsDialog credentialsDialog = null;
                bool retry = true;

                while (retry)
                {
                    try
                    {
                        // The retry count is shared across loop passes, so credential prompts in
                        // between do not reset it.
                        return _webServices.GetResources(resources);
                    }
                    catch (WebException webException)
                    {
                        if (Utils.IsAccessDeniedError(webException))
                        {
                            if (credentialsDialog == null)
                            {
                                credentialsDialog = new CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
                            }
                            else
                            {
                                credentialsDialog.Password = string.Empty;
                            }

                            if (credentialsDialog.ShowDialog() != DialogResult.OK) 
                            {
                                return null;
                            }
                        }
                        else if (Utils.IsSendOrReceiveError(webException) && sendOrReceiveRetryCount < 3)
                        {
                            ++sendOrReceiveRetryCount;
                        }
                        else
                        {
                            // When retries run out or the error is of another kind, a web error
                            // dialog is shown before returning null.
                            Utils.DisplayEVRELOROfficeWebError(null, webException);
                            return null;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Kernel.GetResources", "Error retrieving resource: " + exp.Message);
            }
            return null;
        }

        /// <summary>
        /// Gives the URL the client currently uses, which may differ from the saved one after a
        /// redirect or a URL change the user chose not to save.
        /// </summary>
        internal static string GetWebServicesURL()
        {
            return _webServices.Url;
        }
        #endregion


        #region Private Methods
        /// <summary>
        /// Creates an empty local object whose class matches the server object's type; no fields
        /// are copied here. A document definition whose subtype is neither of the two handled gives
        /// null, so callers must allow for that; unknown types get a plain ObjectInfo.
        /// </summary>
        private static ObjectInfo GetNewMozartObject(MozartAddIn.EVRELORWebServices.MWSObjectInfo webServicesObjectInfo)
        {
            ObjectInfo mozartObjectInfo = null;
            
            switch (webServicesObjectInfo.ObjType)
            {
                case MozartAddIn.EVRELORWebServices.EnumMWSObjectType.MWSReport:
                {
                    mozartObjectInfo = new Report();
                    break;
                }
                case MozartAddIn.EVRELORWebServices.EnumMWSObjectType.MWSFolder:
                {
                    mozartObjectInfo = new Folder();
                    break;
                }
                case MozartAddIn.EVRELORWebServices.EnumMWSObjectType.MWSDocumentDefinition:
                {
                    if (webServicesObjectInfo.ObjSubType == MozartAddIn.EVRELORWebServices.EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                    {
                        mozartObjectInfo = new Document();
                    }
                    else if (webServicesObjectInfo.ObjSubType == MozartAddIn.EVRELORWebServices.EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                    {
                        mozartObjectInfo = new RSDocument();
                    }
                    break;
                }
                case MozartAddIn.EVRELORWebServices.EnumMWSObjectType.MWSShortcut:
                {
                    mozartObjectInfo = new Shortcut();
                    break;
                }
                default:
                {
                    mozartObjectInfo = new ObjectInfo();
                    break;
                }
            }
            return mozartObjectInfo;
        }

        /// <summary>
        /// Decides whether a local object is hidden. Flash-enabled report-writing documents and
        /// shortcuts to them are always shown; anything else follows the type rule, using a
        /// shortcut's target type and subtype rather than its own.
        /// </summary>
        private static bool HideObjectType(ObjectInfo objectInfo)
        {
            bool bReturnValue = false;

            if (objectInfo is Shortcut)
            {
                Shortcut shortcut = (Shortcut)objectInfo;
                // The flash check applies only when the shortcut points to a report-writing
                // document; otherwise the target's type decides.
                if (shortcut.TargetType == MozartAddIn.EVRELORWebServices.EnumMWSObjectType.MWSDocumentDefinition && shortcut.TargetSubType == MozartAddIn.EVRELORWebServices.EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                {
                    if (shortcut.IsCustomFlashEnabled || shortcut.IsFlashEnabled)
                    {
                        return false;
                    }
                }
                bReturnValue = HideObjectType(shortcut.TargetType, shortcut.TargetSubType);
            }
            else
            {
                if (objectInfo is RSDocument)
                {
                    if ((((RSDocument)objectInfo).IsCustomFlashEnabled || ((RSDocument)objectInfo).IsFlashEnabled))
                    {
                        return false;
                    }
                }
                bReturnValue = HideObjectType(objectInfo.Type, objectInfo.SubType);
            }
            return bReturnValue;
        }

        private static bool HideObjectType(MozartAddIn.EVRELORWebServices.MWSHistoryInfo historyInfo)
        {
            // A flash-enabled report-writing document in the history entry is shown; anything else
            // goes to the type rule. That fallback reads ObjectInfo without a null check, so the
            // entry's ObjectInfo must be set.
            if (historyInfo.ObjectInfo != null && historyInfo.ObjectInfo is MozartAddIn.EVRELORWebServices.MWSRSDocumentObjectInfo && IsFlashEnabled((MozartAddIn.EVRELORWebServices.MWSRSDocumentObjectInfo)historyInfo.ObjectInfo))
            {
                return false;
            }
            return HideObjectType(historyInfo.ObjectInfo.ObjType, historyInfo.ObjectInfo.ObjSubType);
        }

        /// <summary>
        /// Returns false, meaning visible, for folders, reports other than non-interactive ones,
        /// two document-definition subtypes, filters and prompts. Every other type is hidden, and
        /// so is any case where the check throws.
        /// </summary>
        private static bool HideObjectType(MozartAddIn.EVRELORWebServices.EnumMWSObjectType objectType, MozartAddIn.EVRELORWebServices.EnumMWSObjSubType objectSubType)
        {
            try
            {
                if (objectType == MozartAddIn.EVRELORWebServices.EnumMWSObjectType.MWSFolder)
                {
                    return false;
                }
                else if (objectType == MozartAddIn.EVRELORWebServices.EnumMWSObjectType.MWSReport)
                {
                    if (objectSubType == MozartAddIn.EVRELORWebServices.EnumMWSObjSubType.MWSSubTypeReportCube)
                    {
                        // Cube reports depend on the active project's cube publishing setting, so
                        // the answer can change when the active project changes.
                        return !WebServicesHelper.AllowCubePublishing(ApplicationAssistant.ActiveProject);
                    }
                    else 
                    {
                        // Every other report subtype is visible except non-interactive reports.
                        return objectSubType == MozartAddIn.EVRELORWebServices.EnumMWSObjSubType.MWSSubTypeReportNonInteractive;
                    }
                }
                else if (objectType == MozartAddIn.EVRELORWebServices.EnumMWSObjectType.MWSDocumentDefinition && objectSubType == MozartAddIn.EVRELORWebServices.EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                {
                    return false;
                }
                else if (objectType == MozartAddIn.EVRELORWebServices.EnumMWSObjectType.MWSDocumentDefinition && objectSubType == MozartAddIn.EVRELORWebServices.EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                {
                    return false;
                }
                else if (objectType == MozartAddIn.EVRELORWebServices.EnumMWSObjectType.MWSFilter
                      || objectType == MozartAddIn.EVRELORWebServices.EnumMWSObjectType.MWSPrompt)
                {
                    return false;
                }
                // Types not listed above, such as shortcuts passed in with their own type, are
                // hidden.
                return true;
            }
            catch
            {
                // Any exception, for example from the cube publishing check, hides the object
                // rather than failing the caller.
                return true;
            }
        }
        #endregion
    }
}
