/*
 * Handles the dialog's menu, popup, status-bar, sizing and tooltip events, and builds and opens
 * the web editor and viewer pages for a project. Most menu handlers hand off at once to Populate,
 * Process, Delete or Refresh methods kept elsewhere in the class. The web path is asynchronous:
 * ShowWeb stores the target URL and view, connects the project, shows the wait dialog and calls
 * VerifyServerConnectedToWeb. That method loads a server-check page in a hidden browser, whose
 * Navigated handler calls SetFolderCookie on success, and that in turn ends in ShowWebPageAsync,
 * which navigates the visible browser. The URL builders all start from WebConnectionURL plus
 * WebMainPage, and many also set the wait dialog's message and reset _currentEditObjectName.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Windows.Forms.VisualStyles;
using System.Reflection.Emit;
using System.Text.RegularExpressions;
using System.Diagnostics;

using VB = Microsoft.VisualBasic;
using System.Security;
using System.Security.Permissions;
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;
using BelraBex;

using OfficeAdapters;

namespace MineVio
{
	public partial class MozartDialog : System.Windows.Forms.Form
	{

		// event handlers

		private void _editMenuProperties_Click(object sender, System.EventArgs e)
		{
			DisplayProperties();
		}

		private void _fileMenu_Popup(object sender, System.EventArgs e)
		{
			PopulateFileMenu();
		}

		private void _editMenu_Popup(object sender, System.EventArgs e)
		{
			PopulateEditMenu();
		}

		private void _viewMenu_Popup(object sender, System.EventArgs e)
		{
			PopulateViewMenu();
		}

		private void _toolsMenu_Popup(object sender, System.EventArgs e)
		{
			PopulateToolsMenu();
		}

		private void _reportsMenu_Popup(object sender, System.EventArgs e)
		{
			PopulateReportsMenu();
		}

		private void _documentMenu_Popup(object sender, System.EventArgs e)
		{
			PopulateDocumentMenu(true);
		}

		private void _smartTagsMenu_Popup(object sender, System.EventArgs e)
		{
			PopulateSmartTagsMenu();
		}

		private void _helpMenu_Popup(object sender, System.EventArgs e)
		{
			PopulateHelpMenu();
		}

		// popups

		// general

		private void _popupProjectDetail_Popup(object sender, System.EventArgs e)
		{
			PopulateMenus();
		}

		private void _popupFolderDetail_Popup(object sender, System.EventArgs e)
		{
			PopulateMenus();
		}

		private void _popupSearchDetail_Popup(object sender, System.EventArgs e)
		{
			PopulateMenus();
		}

		private void _popupHistoryDetail_Popup(object sender, System.EventArgs e)
		{
			PopulateMenus();
		}

		private void _popupSmartTagsDetail_Popup(object sender, System.EventArgs e)
		{
			PopulateMenus();
		}

		private void _popupDescription_Popup(object sender, System.EventArgs e)
		{
			PopulateMenus();
		}

		private void _popupFolderTree_Popup(object sender, System.EventArgs e)
		{
			PopulateMenus();
		}

		//history

		private void _popupHistoryDetailCancel_Click(object sender, System.EventArgs e)
		{
			CancelHistoryDetailsSelection();
		}

		private void _reportsMenuCancelHistoryItem_Click(object sender, System.EventArgs e)
		{
			CancelHistoryDetailsSelection();
		}

		// smart tags

		private void _popupSmartTagsDetailProperties_Click(object sender, System.EventArgs e)
		{
			DisplaySmartTagsDetailsProperties();
		}

		// general events

		private void MozartDialog_Activated(object sender, System.EventArgs e)
		{
			// refresh newly inserted document dimensions
			if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_REPORT_INFO)
			{
				// Re-reading the report info view each time the dialog is activated picks up
				// changes made while it was in the background, such as a document newly inserted
				// in the host.
				RefreshDetails(_currentDetailsView);
			}
		}

		private void _toolsMenuSearch_Click(object sender, EventArgs e)
		{
			SearchForObjects();
		}

		#region connect to the internet

		private void _helpMenuEVRELOROnWebServices_Click(object sender, System.EventArgs e)
		{
			// Each Help > on-the-web item passes one fixed Utils URL property to
			// Utils.LaunchInternetExplorer and reads no dialog state.
			Utils.LaunchInternetExplorer(Utils.CallaViaServicesURL);
		}

		private void _helpMenuEVRELOROnWebNews_Click(object sender, System.EventArgs e)
		{
			Utils.LaunchInternetExplorer(Utils.CallaViaNewsURL);
		}

		private void _helpMenuEVRELOROnWebEvents_Click(object sender, System.EventArgs e)
		{
			Utils.LaunchInternetExplorer(Utils.CallaViaEventsURL);
		}

		private void _helpMenuEVRELOROnWebSupport_Click(object sender, System.EventArgs e)
		{
			Utils.LaunchInternetExplorer(Utils.CallaViaSupportURL);
		}

		private void _helpMenuEVRELOROnWebKnowledgeBase_Click(object sender, System.EventArgs e)
		{
			Utils.LaunchInternetExplorer(Utils.CallaViaKnowledgeBaseURL);
		}

		private void _helpMenuEVRELOROnWebHome_Click(object sender, System.EventArgs e)
		{
			Utils.LaunchInternetExplorer(Utils.CallaViaHomeURL);
		}

		private void _helpMenuEVRELOROnWebMozart_Click(object sender, System.EventArgs e)
		{
			Utils.LaunchInternetExplorer(Utils.CallaViaOfficeURL);
		}

		private void _helpMenuEVRELOROnWebEducation_Click(object sender, System.EventArgs e)
		{
			Utils.LaunchInternetExplorer(Utils.CallaViaEducationURL);
		}
		private void _helpMenuEVRELOROnWebForums_Click(object sender, System.EventArgs e)
		{
			Utils.LaunchInternetExplorer(Utils.CallaViaDiscussionForumsOfficeURL);
		}

		#endregion
		#region status bar

		private void _statusBar_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e)
		{
			// Folder and project panels switch the details view, and the login and project-source
			// panels start a new project connection; clicks on any other panel are ignored.
			if (e.StatusBarPanel == _statusPanelFolder)
				ShowDetails(EnumDetailsView.DETAILS_VIEW_FOLDER);
			else if (e.StatusBarPanel == _statusPanelLoginID || e.StatusBarPanel == _statusPanelProjectSource)
				ConnectToNewProject();
			else if (e.StatusBarPanel == _statusPanelProject)
				ShowDetails(EnumDetailsView.DETAILS_VIEW_PROJECT);
		}
		#endregion
		private void _reportsMenuRunToGridChart_Click(object sender, System.EventArgs e)
		{
			// Both the Reports menu and the folder popup run the current details selection as a
			// grid chart through the same call with false as the second argument.
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_GRID_CHART, false);
		}
		private void _popupFolderDetailRunToGridChart_Click(object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_GRID_CHART, false);
		}
		private void _popupSearchDetailRunToGridChart_Click(object sender, System.EventArgs e)
		{
			// Search results go through ExecuteOrNavigateSearchDetailsSelection and history items
			// through ExecuteHistoryDetailsSelection, not ProcessDetailsSelection.
			ExecuteOrNavigateSearchDetailsSelection(EnumPresentAs.PRESENTAS_GRID_CHART, false);
		}
		private void _popupHistoryDetailRunToGridChart_Click(object sender, System.EventArgs e)
		{
			ExecuteHistoryDetailsSelection(EnumPresentAs.PRESENTAS_GRID_CHART);
		}
		private void _helpMenuReadMe_Click(object sender, System.EventArgs e)
		{
			Utils.LaunchInternetExplorer(Utils.GetReadMeFilePath());
		}
		private void _reportsMenuReExecuteReport_Click(object sender, System.EventArgs e)
		{
			// The flag pair chooses the mode: (true, false) for re-execute and (false, true) for
			// re-prompt; the document handlers below use the same pairing with
			// RefreshOfficeDocument.
			_detailsReportInfo.RefreshReportInformationSelection(true, false);
		}

		private void _reportsMenuRePromptReport_Click(object sender, System.EventArgs e)
		{
			_detailsReportInfo.RefreshReportInformationSelection(false, true);
		}

		private void _viewMenuCreateReport_Click(object sender, System.EventArgs e)
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_CREATE_REPORT);
		}

		private void _viewMenuCreateDocument_Click(object sender, System.EventArgs e)
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_CREATE_DOCUMENT);
		}
		private void _reportsMenuReExecuteDocument_Click(object sender, System.EventArgs e)
		{
			_detailsReportInfo.RefreshOfficeDocument(true, false);
		}
		private void _reportsMenuRePromptDocument_Click(object sender, System.EventArgs e)
		{
			_detailsReportInfo.RefreshOfficeDocument(false, true);
		}
		private void _fileMenuNewReport_Click(object sender, System.EventArgs e)
		{
			// _currentEditObjectName is cleared so WebEditDocumentURL does not take its
			// embedded-analysis branch for a new object.
			_currentEditObjectName = string.Empty;
			// WebCreateReportURL is evaluated as an argument before ShowWeb runs, so the wait
			// dialog's message is already set when ShowWeb shows it.
			ShowWeb(WebCreateReportURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, EnumWebViews.WEB_VIEW_REPORT_EDITOR);
		}

		private void _fileMenuNewDocument_Click(object sender, System.EventArgs e)
		{
			_currentEditObjectName = string.Empty;
			ShowWeb(WebCreateDocumentURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, EnumWebViews.WEB_VIEW_DOCUMENT_EDITOR);
		}

		private void _reportsMenuEdit_Click(object sender, System.EventArgs e)
		{
			EditDetailsSelection();
		}

		private void _popupFolderDetailEdit_Click(object sender, System.EventArgs e)
		{
			EditDetailsSelection();
		}

		private void _popupSearchDetailEdit_Click(object sender, System.EventArgs e)
		{
			EditDetailsSelection();
		}

		internal void ShowWeb(string URL, Project project, EnumWebViews webView)
		{
			// The URL and view are kept in fields because the page is loaded later from
			// ShowWebPageAsync, once the hidden browser callbacks finish.
			_webURL = URL;
			_webView = webView;
			// The cursor in use before the wait cursor is saved so each failure path here and in
			// the callbacks can put it back.
			_originalCursor = Cursor;
			Cursor = Cursors.WaitCursor;
			_detailsWeb.AllowWebBrowserDrop = false;
			_detailsWeb.IsWebBrowserContextMenuEnabled = false;
			// Exposing the form as ObjectForScripting lets script in the loaded page call public
			// members of this dialog through window.external.
			_detailsWeb.ObjectForScripting = this;
			_detailsWeb.ScriptErrorsSuppressed = true;
			_detailsWeb.WebBrowserShortcutsEnabled = true;
			try
			{
				// need to first change globals to new project
				ChangeProject(project);

				// is user already connected to web?
				// need the configuration file for desired environment (project)
				if (Kernel.Connect(project, this))
				{
					// The wait dialog stays up until ShowWebPageAsync or the server-check handler
					// hides it.
					_waitWebLoadDialog.Show(this);
					// will launch url as part of callback
					VerifyServerConnectedToWeb();
				}
				else
				{
					Utils.DisplayEVRELOROfficeError(this, Utils.GetEVRELOROfficeString("MOZ_ERROR_USER_NOT_CONNECTED"));
					// Only the failure paths restore the cursor; on success it stays as the wait
					// cursor while the asynchronous load goes on.
					Cursor = _originalCursor;
				}
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(this, e.Message);
				Cursor = _originalCursor;
			}
		}

		/// <summary>
		/// need to be able to delay showing web page asynchronously
		/// </summary>
		/// <param name="showPage"></param>
		internal void ShowWebPageAsync(bool showPage)
		{
			// A false argument does nothing at all.
			if (showPage)
			{
				// ShowDetails must switch to the stored web view before navigating; if it returns
				// false, no page is loaded and only the wait state is undone.
				if (ShowDetails(_webView))
				{
					// The URL holds the session id, so it is logged only after masking.
					Logger.WriteLogEntry("Miscellaneous", "Debug", "MineVio.MozartDialog.ShowWebPageAsync", MaskSessionForLog(_webURL));
					_detailsWeb.Navigate(_webURL);
				}
				else
				{
					if (_waitWebLoadDialog.Visible)
					{
						_waitWebLoadDialog.Hide();
						Cursor = _originalCursor;
					}
				}
			}
		}

		/// <summary>
		/// hides the session token of a url before it is written to the log
		/// </summary>
		private static string MaskSessionForLog(string url)
		{
			// A null URL is passed through as null instead of making Regex.Replace throw.
			if (url == null)
				return null;
			// The value is replaced up to the next '&' or the end of the string, so
			// "a=1&usrSmgr=abc&b=2" becomes "a=1&usrSmgr=***&b=2"; the match is case-sensitive.
			return Regex.Replace(url, "usrSmgr=[^&]*", "usrSmgr=***");
		}

		private void VerifyServerConnectedToWeb()
		{
			try
			{
				// Clearing _setFolderBrowser makes any still-pending Navigated event from an
				// earlier folder request return early instead of showing a page.
				_setFolderBrowser = null;

				// A fresh hidden browser is created for every check; the handler ignores events
				// once this field has been nulled.
				_verifyServerBrowser = new WebBrowser();

				_verifyServerBrowser.Navigated += new WebBrowserNavigatedEventHandler(_verifyServerBrowswer_Navigated);

				string serverName = Utils.GetWebServerRelativeNameForWeb(_applicationAssistant.ActiveProject.ProjectSource.ServerName);

				string verifyServerURL = Kernel.ConfigOptions.WebURL.Trim();
				// The base URL is normalized to end with "/" so the page-name checks below can
				// match a trailing "/".
				if (!verifyServerURL.EndsWith("/"))
					verifyServerURL += "/";

				// need to remove App name for taskProc
				if (verifyServerURL.EndsWith("evrelorWeb/"))
					verifyServerURL = verifyServerURL.Remove(verifyServerURL.IndexOf("evrelorWeb/"));
				
				// need to remove App name for taskProc
				if (verifyServerURL.ToLower().EndsWith("admin.aspx/"))
					verifyServerURL = verifyServerURL.Remove(verifyServerURL.ToLower().LastIndexOf("admin.aspx/"));

				// need to remove App name for taskProc
				if (verifyServerURL.ToLower().EndsWith("main.aspx/"))
					verifyServerURL = verifyServerURL.Remove(verifyServerURL.ToLower().LastIndexOf("main.aspx/"));

				// After stripping, the check page is appended to the bare directory; for example
				// "x/app/main.aspx" becomes "x/app/", then "x/app/taskProc.aspx" when not on the
				// universal web.
				if (Utils.IsWebUniversal())
					verifyServerURL += "taskProc";
				else
					verifyServerURL += "taskProc.aspx";
				// IsServerConnected is the marker that _verifyServerBrowswer_Navigated looks for
				// in the URL to pick out this request's navigation.
				verifyServerURL += "?taskId=IsServerConnected&taskEnv=xml&taskContent=xml" + "&server=" + serverName;

				Logger.WriteLogEntry("Miscellaneous", "Debug", "MineVio.MozartDialog.VerifyServerConnectedToWeb", verifyServerURL);

				_verifyServerBrowser.Navigate(verifyServerURL);
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(this, e.Message);
			}
		}

		/// <summary>
		/// need to mark current folder as visted
		/// </summary>
		private void SetFolderCookie()
		{
			try
			{
				// The save-folder request is sent only when there is a current folder and it
				// differs from the last one sent; a null folder or the same folder goes straight
				// to showing the page.
				if (_currentFolder != null
					&& _currentFolder.ObjectID != _cookieFolderID)
				{
					// The URL is built with remove set to false, so it addresses the main page
					// plus the connection parameters and then adds the folder to save.
					string webSetFolderURL = WebConnectionURL(_applicationAssistant.ActiveProject, false)
						+ "&evt=5027&src=" + WebMainPage() + ".my.5027&saveFolderID=" + _currentFolder.ObjectID;

					Logger.WriteLogEntry("Miscellaneous", "Debug", "MineVio.MozartDialog.SetFolderCookie", MaskSessionForLog(webSetFolderURL));
					_setFolderBrowser = new WebBrowser();
					_setFolderBrowser.Navigated += new WebBrowserNavigatedEventHandler(_setFolderBrowser_Navigated);

					// _cookieFolderID is updated as soon as navigation starts, so later calls for
					// the same folder skip the request even if its response has not arrived.
					_setFolderBrowser.Navigate(webSetFolderURL);
					_cookieFolderID = _currentFolder.ObjectID;
				}
				else
				{
					// With no request in flight, the field is nulled and the page is shown at
					// once, the same end point _setFolderBrowser_Navigated reaches.
					_setFolderBrowser = null;
					ShowWebPageAsync( true );
				}
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(this, e.Message);
			}
		}

		private bool IsConnectedResponse(string responseString, string responseValue)
		{
			bool connected = false;
			string[] isServerSplit = { "taskResponse" };
			// The response is cut at each "taskResponse"; exactly three parts means the marker
			// occurs exactly twice. For "<taskResponse>true</taskResponse>" the parts are "<",
			// ">true</" and ">", and the middle one is tested with a case-sensitive Contains.
			string[] splitString = responseString.Split(isServerSplit, System.StringSplitOptions.None);
			// Any other number of parts, including an empty response that gives one part, yields
			// false.
			if (splitString.Length == 3	&& splitString[1].Contains(responseValue))
				connected = true;
			return connected;
		}
		private void _verifyServerBrowswer_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			try
			{
				// Once the check has succeeded or failed the field is null, so later Navigated
				// events from the same browser are ignored.
				if (_verifyServerBrowser == null)
					return;

				HtmlDocument htmlDocument = _verifyServerBrowser.Document;

				// need to look at web response to see if navigation was a success
				// need to match taskPrc status, as err.xml won't be returned if web is unconnected
				if (_verifyServerBrowser.Url.ToString().Contains("IsServerConnected"))
				{
					// On "true" the field is cleared before SetFolderCookie, so the chain moves on
					// only once even if more navigation events arrive.
					if (IsConnectedResponse(_verifyServerBrowser.DocumentText,"true"))
					{
						_verifyServerBrowser = null;
						SetFolderCookie();
					}
					else
					{
						// is server not connected?
						if (IsConnectedResponse(_verifyServerBrowser.DocumentText, "false")) {
							Utils.DisplayEVRELOROfficeError(this, Utils.GetEVRELOROfficeString("MOZ_SERVER_NOT_CONNECTED_TO_WEB_ERROR", Utils.GetWebServerRelativeNameForWeb(_applicationAssistant.ActiveProject.ProjectSource.ServerName), Utils.GetWebServerName(Kernel.ConfigOptions.WebURL)));
						} else
						{
							Utils.DisplayEVRELOROfficeError(this, Utils.GetEVRELOROfficeString("MOZ_WEB_CONNECTION_ERROR", Kernel.ConfigOptions.WebURL));
						}

						// The wait dialog and cursor are reset only if the dialog is still
						// showing, the same guard ShowWebPageAsync uses.
						if (_waitWebLoadDialog.Visible)
						{
							_waitWebLoadDialog.Hide();
							Cursor = _originalCursor;
						}

						_verifyServerBrowser = null;

						// back out of any web editors
						if ( _currentDetailsView == EnumDetailsView.DETAILS_VIEW_WEB_DOCUMENT_EDITOR ||
						  _currentDetailsView == EnumDetailsView.DETAILS_VIEW_WEB_DOCUMENT_TEMPLATES ||
						  _currentDetailsView == EnumDetailsView.DETAILS_VIEW_WEB_REPORT_EDITOR ||
						  _currentDetailsView == EnumDetailsView.DETAILS_VIEW_WEB_REPORT_TEMPLATES )
						{
							// A failed check leaves no page to show, so any web editor or template
							// view is left for the previous view.
							ShowPreviousView();
						}
					}
				}
			}
			catch (Exception exc)
			{
				Utils.DisplayEVRELOROfficeError(this, exc.Message);
			}
		}

		private void _setFolderBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			try 
			{
				// Ignores events after the first, and events from a request that
				// VerifyServerConnectedToWeb has since cancelled by nulling the field.
				if (_setFolderBrowser == null)
					return;

				// show web page
				_setFolderBrowser = null;
				// The save-folder response content is not inspected; any finished navigation goes
				// on to show the page.
				ShowWebPageAsync(true);
			}
			catch (Exception ex)
			{
				Utils.DisplayEVRELOROfficeError( this, ex.Message );
			}
		}

		private string WebCreateReportURL(Project project)
		{
			_currentEditObjectName = string.Empty;
			// A new report is opened as an edit of the project's blank report; WebEditReportURL
			// sets the same message first, and it is set again here.
			string webEditReportURL = WebEditReportURL(_applicationAssistant.ActiveProject.BlankReportID, project);
			_waitWebLoadDialog.Message = Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_REPORT_EDITOR");
			return webEditReportURL;
		}
		private string WebCreateReportFromTemplateURL(Project project)
		{
			_currentEditObjectName = string.Empty;
			_waitWebLoadDialog.Message = Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_REPORT_TEMPLATES");
			// Template pages are requested with only a src value and no evt parameter.
			string webCreateReportFromTemplateURL = WebConnectionURL(project, false) + "&src=" + WebMainPage() + ".create.frame.2001";
			return webCreateReportFromTemplateURL;
		}

		private string WebCreateDocumentFromTemplateURL(Project project)
		{
			_currentEditObjectName = string.Empty;
			_waitWebLoadDialog.Message = Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_DOCUMENT_TEMPLATES");
			string webCreateReportFromTemplateURL = WebConnectionURL(project, false) + "&src=" + WebMainPage() + ".createDocument.frame.2001";
			return webCreateReportFromTemplateURL;
		}
		private string WebCreateDocumentURL(Project project)
		{
			_currentEditObjectName = string.Empty;
			// Because _currentEditObjectName was just cleared, WebEditDocumentURL always takes its
			// regular document branch here.
			string webEditReportURL = WebEditDocumentURL(_applicationAssistant.ActiveProject.BlankDocumentID, project);
			_waitWebLoadDialog.Message = Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_DOCUMENT_EDITOR");
			return webEditReportURL;
		}

		/// <summary>
		/// builds the url that opens a report in the web report editor
		/// </summary>
		/// <param name="reportID"></param>
		/// <param name="project"></param>
		/// <returns></returns>
		internal string WebEditReportURL(string reportID, Project project)
		{
			_waitWebLoadDialog.Message = Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_REPORT_EDITOR");
			// The src value joins WebMainPage with a page suffix, for example
			// "Main.aspx.report.3005" when the web is not universal.
			string webEditReportURL = WebConnectionURL(project, false) + "&evt=3005&src="
				+ WebMainPage() + ".report.3005&reportID=" + reportID + "&reportDesignMode=1&reportViewMode=1";
			return webEditReportURL;
		}

		internal string WebEditDocumentURL(string documentID, Project project)
		{

			// is this an embedded report?
			if (_currentEditObjectName.EndsWith("@VI$$"))
				return WebViewAnalysisURL(documentID, project);

			// is this a regular document?
			_waitWebLoadDialog.Message = Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_DOCUMENT_EDITOR");
			string webEditReportURL = WebConnectionURL(project, false) + "&evt=3104&src=" + WebMainPage() + ".rwd.3104" +
				"&executionMode=2&objectID=" + documentID + "&rwDesignMode=1";
			return webEditReportURL;
		}

		internal string WebViewReportURL(string reportID, Project project)
		{
			// The view builders set no wait dialog message, so whatever message was set last is
			// kept.
			string webViewReportURL = WebConnectionURL(project, false) +
				"&evt=4001&src=" + WebMainPage() + ".report.4001&reportID=" + reportID;
			return webViewReportURL;
		}

		internal string WebViewDocumentURL(string documentID, Project project)
		{
			string webViewReportURL = WebConnectionURL(project, false) +
				"&evt=3135&src=" + WebMainPage() + ".rwd.3135&documentID=" + documentID;
			return webViewReportURL;
		}

		internal string WebViewAnalysisURL(string documentID, Project project)
		{
			_waitWebLoadDialog.Message = Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_VISUAL_INSIGHT");
			// Builds the same URL as WebViewDocumentURL and differs only by setting the wait
			// dialog message.
			string webViewReportURL = WebConnectionURL(project, false) +
				"&evt=3135&src=" + WebMainPage() + ".rwd.3135&documentID=" + documentID;
			return webViewReportURL;
		}
		internal string WebCreatePromptURL(Project project)
		{
			_currentEditObjectName = string.Empty;
			_waitWebLoadDialog.Message = Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_PROMPT_EDITOR");
			// _currentFolder must be set here and in the other prompt, filter and custom group
			// builders, because its ObjectID is read without a null check.
			string webEditPromptURL = WebConnectionURL(project, false)
				+ "&src=" + WebMainPage() + ".3123"
				+ "&folderId=" + _currentFolder.ObjectID;
			return webEditPromptURL;
		}
		internal string WebEditPromptURL(ObjectInfo prompt, Project project)
		{
			_waitWebLoadDialog.Message = Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_PROMPT_EDITOR");
			string webEditPromptURL = WebConnectionURL(project, false)
				+ "&src=" + WebMainPage() + ".3119" + WebPromptTypeURLParam(prompt)
				+ "&objectID=" + prompt.ObjectID
				+ "&folderId=" + _currentFolder.ObjectID;
			return webEditPromptURL;
		}

		internal string WebPromptTypeURLParam(ObjectInfo prompt)
		{
			// Any object that is not a prompt gets no promptType parameter.
			if (prompt.Type == EnumMWSObjectType.MWSPrompt)
			{
				switch (prompt.SubType)
				{
					case EnumMWSObjSubType.MWSSubTypePromptBoolean:

					case EnumMWSObjSubType.MWSSubTypePromptLong:

					case EnumMWSObjSubType.MWSSubTypePromptString:

					case EnumMWSObjSubType.MWSSubTypePromptDouble:

					case EnumMWSObjSubType.MWSSubTypePromptDate:
						// The five scalar subtypes share value 1; BigDecimal, handled further
						// down, maps to 1 as well.
						return "&promptType=1";

					case EnumMWSObjSubType.MWSSubTypePromptElements:
						return "&promptType=2";

					case EnumMWSObjSubType.MWSSubTypePromptExpression:

					case EnumMWSObjSubType.MWSSubTypePromptExpressionDraft:
						return "&promptType=3";

					case EnumMWSObjSubType.MWSSubTypePromptObjects:
						return "&promptType=4";

					case EnumMWSObjSubType.MWSSubTypePrompt:

					case EnumMWSObjSubType.MWSSubTypePromptDimty:
						// The generic prompt and Dimty subtypes, like any unlisted subtype, add no
						// parameter.
						return string.Empty;

					case EnumMWSObjSubType.MWSSubTypePromptBigDecimal:
						return "&promptType=1";

					default:
						return string.Empty;
				}
			}
			else
				return string.Empty;
		}
		internal string WebCreateFilterURL(Project project)
		{
			_currentEditObjectName = string.Empty;
			_waitWebLoadDialog.Message = Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_FILTER_EDITOR");
			string webEditFilterURL = WebConnectionURL(project, false)
				+ "&src=" + WebMainPage() + ".3113&isNew=true"
				+ "&folderId=" + _currentFolder.ObjectID;
			return webEditFilterURL;
		}

		internal string WebEditFilterURL(string filterID, Project project)
		{
			_waitWebLoadDialog.Message = Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_FILTER_EDITOR");
			string webEditFilterURL = WebConnectionURL(project, false) + "&src="
				+ WebMainPage() + ".3113&filterID=" + filterID
				+ "&folderId=" + _currentFolder.ObjectID;
			return webEditFilterURL;
		}

		internal string WebCreateCustomGroupURL(Project project)
		{
			_currentEditObjectName = string.Empty;
			_waitWebLoadDialog.Message = Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_CUSTOM_GROUP_EDITOR");
			string webEditCustomGroupURL = WebConnectionURL(project, false)
				+ "&src=" + WebMainPage() + ".2001";
			return webEditCustomGroupURL;
		}

		internal string WebEditCustomGroupURL(string customGroupID, Project project)
		{
			_waitWebLoadDialog.Message = Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_CUSTOM_GROUP_EDITOR");
			string webEditCustomGroupURL = WebConnectionURL(project, false)
				+ "&src=" + WebMainPage() + ".2001&objectID=" + customGroupID;
			return webEditCustomGroupURL;
		}

		private string WebMainPage()
		{
			// The result is used as the prefix of every src parameter and so must match the web
			// deployment type reported by Utils.IsWebUniversal.
			if (Utils.IsWebUniversal() == true)
				return "evrelorWeb";
			else
				return "Main.aspx";
		}

		private string WebConnectionURL(Project project, bool remove)
		{
			// Every caller in this file passes remove as false, which keeps or adds the main page;
			// true would strip the page name and leave the directory.
			String serverName = Utils.GetWebServerRelativeNameForWeb(project.ProjectSource.ServerName);

			string webURL = Kernel.ConfigOptions.WebURL.Trim();

			// always need to end with a slash
			if (!webURL.EndsWith("/"))
				webURL += "/";

			// need to strip off App name for old webURL's
			if (webURL.EndsWith("evrelorWeb/"))
				webURL = webURL.Remove(webURL.LastIndexOf("/"));

			// With remove set, "x/app/admin.aspx/" becomes "x/app/"; without it the admin page is
			// kept as is.
			if (webURL.ToLower().EndsWith("admin.aspx/") && remove)
				webURL = webURL.Remove(webURL.ToLower().LastIndexOf("admin.aspx"));

			if (webURL.ToLower().EndsWith("main.aspx/"))
			{
				if (remove) {
					webURL = webURL.Remove(webURL.ToLower().LastIndexOf("main.aspx"));
				} else {
					// For "x/app/Main.aspx" with remove false: "x/app/Main.aspx/" loses its
					// trailing slash and goes back to "x/app/Main.aspx", which the query string is
					// then appended to.
					webURL = webURL.Remove(webURL.LastIndexOf("/"));
				}
			}
			else if (remove == false && Utils.IsWebUniversal() == false)
			{
				// A bare directory on the non-universal web gets "main.aspx" appended so the query
				// string is addressed to a page.
				webURL += "main.aspx";
			}

			// need to encode serverName so that any spaces don't break URL

			return string.Format("{0}?Server={1}&Port={2}&Project={3}&usrSmgr={4}&hiddenSections=header,path",
				webURL,
				Uri.EscapeDataString(serverName),
				project.ProjectSource.PortNumber,
				Uri.EscapeDataString(project.ProjectName),
				Uri.EscapeDataString(project.SessionID));
		}

		private void _documentMenuRefresh_Click(object sender, System.EventArgs e)
		{
			RefreshOfficeDocument();
		}

		private void _documentMenuReExecute_Click(object sender, System.EventArgs e)
		{
			_detailsReportInfo.RefreshOfficeDocument(true, false);
		}

		private void documentMenuRePrompt_Click(object sender, System.EventArgs e)
		{
			_detailsReportInfo.RefreshOfficeDocument(false, true);
		}

		private void documentMenuClearAll_Click(object sender, System.EventArgs e)
		{
			// Clear-all, clear-data and delete-all for the whole document all go through
			// DeleteAllReports and differ only in the EnumClearDelete value.
			_detailsReportInfo.DeleteAllReports(EnumClearDelete.CLEAR_ALL);
		}

		private void _documentMenuClearDataAll_Click(object sender, System.EventArgs e)
		{
			_detailsReportInfo.DeleteAllReports(EnumClearDelete.CLEAR_DATA);
		}

		private void documentMenuDeleteAll_Click(object sender, System.EventArgs e)
		{
			_detailsReportInfo.DeleteAllReports(EnumClearDelete.DELETE_ALL);
		}

		private void _documentMenuClearPromptAnswers_Click(object sender, System.EventArgs e)
		{
			ClearPromptAnswersDialog clearPromptAnswersDialog = new ClearPromptAnswersDialog();
			// The dialog is modal and its result is not read; any effect happens inside the dialog
			// itself.
			clearPromptAnswersDialog.ShowDialog();
		}

		// these control column width sized even if dialog is closed before column size changes are processed
		// column width sizes are saved to config file on close
		private void _shortcutsList_SizeChanged(object sender, System.EventArgs e)
		{
			// Widths are not recorded while minimized, so the shrunken sizes from that state are
			// not saved as the user's preference.
			if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
				ConfigOptions.MainDialogShortcutBarWidth = _shortcutsList.Width;
		}

		private void _folderTree_SizeChanged(object sender, System.EventArgs e)
		{
			if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
				ConfigOptions.MainDialogFolderTreeWidth = _folderTree.Width;
		}

		// these control tooltips appearing when cursor hits sublist items
		private void _detailsFolder_MouseMove(object sender, MouseEventArgs e)
		{
			// Each list has its own pair of last row and column fields, passed by ref so
			// Utils.SetToolTip can keep separate state for every list.
			Utils.SetToolTip(_detailsFolder, this._toolTip, e.X, e.Y, ref _lastFolderViewIndex, ref _lastFolderViewColumnIndex);
		}

		private void _detailsHistory_MouseMove(object sender, MouseEventArgs e)
		{
			Utils.SetToolTip(_detailsHistory, this._toolTip, e.X, e.Y, ref _lastHistoryViewIndex, ref _lastHistoryViewColumnIndex);
		}

		private void _detailsProjects_MouseMove(object sender, MouseEventArgs e)
		{
			Utils.SetToolTip(_detailsProjects, this._toolTip, e.X, e.Y, ref _lastProjectsViewIndex, ref _lastProjectsViewColumnIndex);
		}

		private void _detailsSearch_MouseMove(object sender, MouseEventArgs e)
		{
			Utils.SetToolTip(_detailsSearch, this._toolTip, e.X, e.Y, ref _lastSearchViewIndex, ref _lastSearchViewColumnIndex);
		}

		private void _detailsSmartTags_MouseMove(object sender, MouseEventArgs e)
		{
			Utils.SetToolTip(_detailsSmartTags, this._toolTip, e.X, e.Y, ref _lastSmartTagsViewIndex, ref _lastSmartTagsViewColumnIndex);
		}

		// help

		private void _helpMenuUserGuide_Click(object sender, System.EventArgs e)
		{
			// The flag on the application assistant is set before Utils.LaunchPDFViewer is called
			// for the user guide.
			this._applicationAssistant.DisplayReaderNotInstalledMessage = true;
			Utils.LaunchPDFViewer(Utils.GetUserGuideFilePath(), null, null);
		}

		private void _reportsMenuRunToFlash_Click(object sender, System.EventArgs e)
		{
			// Flash output from the Reports menu, folder popup and search popup passes false as
			// the second argument; only the history popup passes true.
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_FLASH, false);
		}

		private void _popupFolderDetailRunToFlash_Click(object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_FLASH, false);
		}

		private void _popupSearchDetailRunToFlash_Click(object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_FLASH, false);
		}

		private void _popupHistoryDetailRunToFlash_Click(object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_FLASH, true);
		}

		private void _editMenuClearAll_Click(object sender, System.EventArgs e)
		{
			// Edit menu clear actions apply only to the current selection, unlike the document
			// menu actions that cover all reports.
			DeleteDetailsSelection(EnumClearDelete.CLEAR_ALL);
		}

		private void _editMenuClearData_Click(object sender, System.EventArgs e)
		{
			DeleteDetailsSelection(EnumClearDelete.CLEAR_DATA);
		}

		private void _reportsMenuRunToPDF_Click(object sender, System.EventArgs e)
		{
			// PDF output uses the same selection path as the other run-to formats and passes false
			// as the second argument.
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_PDF, false);
		}
	}
}
