#pragma warning disable 0169    //warning CS0169: The private field member is never used
using System;

using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using BelraBex;
using Microsoft.Win32;
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;

namespace MineVio
{
    public partial class MozartDialog : Form
    {		
		private enum EnumDetailsView
		{	
			DETAILS_VIEW_FOLDER			= BelraBex.Utils.DETAILS_VIEW_FOLDER,	
			DETAILS_VIEW_REPORT_VIEWS	= BelraBex.Utils.DETAILS_VIEW_REPORT_VIEWS,
			DETAILS_VIEW_CUBE_VIEWS		= BelraBex.Utils.DETAILS_VIEW_CUBE_VIEWS,
			DETAILS_VIEW_TAB_REPORTS	= BelraBex.Utils.DETAILS_VIEW_TAB_REPORTS,
			DETAILS_VIEW_DOCUMENTS		= BelraBex.Utils.DETAILS_VIEW_DOCUMENTS,
			DETAILS_VIEW_CREATE_REPORT	= BelraBex.Utils.DETAILS_VIEW_CREATE_REPORT,
			DETAILS_VIEW_CREATE_DOCUMENT= BelraBex.Utils.DETAILS_VIEW_CREATE_DOCUMENT,
			DETAILS_VIEW_HISTORY_LIST	= BelraBex.Utils.DETAILS_VIEW_HISTORY_LIST,
			DETAILS_VIEW_PROJECT		= BelraBex.Utils.DETAILS_VIEW_PROJECT,
			DETAILS_VIEW_REPORT_INFO	= BelraBex.Utils.DETAILS_VIEW_REPORT_INFO,
			DETAILS_VIEW_SMART_TAG		= BelraBex.Utils.DETAILS_VIEW_SMART_TAG,		
			DETAILS_VIEW_SEARCH			= BelraBex.Utils.DETAILS_VIEW_SEARCH,		
			DETAILS_VIEW_WEB_REPORT_EDITOR = BelraBex.Utils.DETAILS_VIEW_WEB_REPORT_EDITOR,
			DETAILS_VIEW_WEB_REPORT_TEMPLATES = BelraBex.Utils.DETAILS_VIEW_WEB_REPORT_TEMPLATES,
			DETAILS_VIEW_WEB_DOCUMENT_EDITOR = BelraBex.Utils.DETAILS_VIEW_WEB_DOCUMENT_EDITOR,
			DETAILS_VIEW_WEB_DOCUMENT_TEMPLATES = BelraBex.Utils.DETAILS_VIEW_WEB_DOCUMENT_TEMPLATES,
			DETAILS_VIEW_WEB_PROMPT_EDITOR	= BelraBex.Utils.DETAILS_VIEW_WEB_PROMPT_EDITOR,
			DETAILS_VIEW_WEB_FILTER_EDITOR	= BelraBex.Utils.DETAILS_VIEW_WEB_FILTER_EDITOR,
			DETAILS_VIEW_WEB_CUSTOM_GROUP_EDITOR = BelraBex.Utils.DETAILS_VIEW_WEB_CUSTOM_GROUP_EDITOR,
			DETAILS_VIEW_SHARED_REPORTS = BelraBex.Utils.DETAILS_VIEW_SHARED_REPORTS,
			DETAILS_VIEW_MY_REPORTS		= BelraBex.Utils.DETAILS_VIEW_MY_REPORTS,
			DETAILS_VIEW_SHORTCUTS		= BelraBex.Utils.DETAILS_VIEW_SHORTCUTS,
			DETAILS_VIEW_SMART_TAGS		= BelraBex.Utils.DETAILS_VIEW_SMART_TAG,	// the smart tag view under its other spelling
			DETAILS_VIEW_WEB_SERVERS	= BelraBex.Utils.DETAILS_VIEW_WEB_SERVERS,
			DETAILS_VIEW_WEB_PROJECTS	= BelraBex.Utils.DETAILS_VIEW_WEB_PROJECTS,
			DETAILS_VIEW_WEB_OBJECTS	= BelraBex.Utils.DETAILS_VIEW_WEB_OBJECTS,
			DETAILS_VIEW_WEB_ADDINS		= BelraBex.Utils.DETAILS_VIEW_WEB_ADDINS,
			enumViewDefault				= 0
		};

		private bool ShowDetails(EnumDetailsView detailsView)
		{			
			// A web editor may hold unsaved work, so leaving it needs the user's consent. A Tag of
			// WEB_CANCELING means the editor is already being torn down, so the prompt is skipped.
			if (IsWebView(_currentDetailsView) && (string)_detailsWeb.Tag != WEB_CANCELING)
			{
				// Moving to another view and reopening the same web view (a new editor) ask
				// different questions. Either way, a No answer leaves the current view and state
				// untouched.
				if (_currentDetailsView != detailsView)
				{
					if (BelraBex.Utils.DisplayEVRELOROfficeQuestion(this, BelraBex.Utils.GetEVRELOROfficeString("MOZ_QUESTION_CHANGE_FROM_WEB_VIEW"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return false;
					}
				}
				else
				{
					if (BelraBex.Utils.DisplayEVRELOROfficeQuestion(this, BelraBex.Utils.GetEVRELOROfficeString("MOZ_QUESTION_CHANGE_FROM_WEB_VIEW_NEW_EDITOR"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return false;
					}
				}
			}

			// Folder views are always repopulated, even when the view type is unchanged, because
			// the selected folder may have changed. Column widths are saved first, before
			// PopulateDetails rebuilds the list.
			if((_currentDetailsView != detailsView) || IsFolderView(detailsView))
			{				
				SaveColumnWidths();
				PopulateDetails(detailsView);
			}

			// Stopping the browser and blanking its page when leaving a web view keeps a hidden
			// editor from running or navigating behind the other panes.
			if (IsWebView(_currentDetailsView) && !IsWebView(detailsView))
			{
                _detailsWeb.Stop();
				_detailsWeb.DocumentText = string.Empty;
			}

			// The view being left is kept so that later code can return to it.
			_originalDetailsView = _currentDetailsView;			
			_currentDetailsView = detailsView;

			switch(detailsView)
			{
				case EnumDetailsView.DETAILS_VIEW_MY_REPORTS:
				case EnumDetailsView.DETAILS_VIEW_SHARED_REPORTS:
				case EnumDetailsView.DETAILS_VIEW_FOLDER:
					_detailsFolder.BringToFront();
					PopulateDescription(_detailsFolder);
					break;

				case EnumDetailsView.DETAILS_VIEW_REPORT_VIEWS:
					_detailsFolder.BringToFront();
					PopulateDescription(_detailsFolder);
					break;

				case EnumDetailsView.DETAILS_VIEW_CUBE_VIEWS:
					_detailsFolder.BringToFront();
					PopulateDescription(_detailsFolder);
					break;

				case EnumDetailsView.DETAILS_VIEW_TAB_REPORTS:
					_detailsFolder.BringToFront();
					PopulateDescription(_detailsFolder);
					break;

				case EnumDetailsView.DETAILS_VIEW_DOCUMENTS:
					_detailsFolder.BringToFront();
					PopulateDescription(_detailsFolder);
					break;

				case EnumDetailsView.DETAILS_VIEW_HISTORY_LIST:
					_detailsHistory.BringToFront();
					PopulateDescription(_detailsHistory);
					this.Text = _dialogCaptionRoot + " - " + BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_HISTORY_LIST");
					break;
				
				case EnumDetailsView.DETAILS_VIEW_PROJECT:					
					_detailsProjects.BringToFront();
					PopulateDescription(_detailsProjects);
					this.Text = _dialogCaptionRoot + " - " + BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_PROJECTS");
					break;

				case EnumDetailsView.DETAILS_VIEW_REPORT_INFO:
					_detailsReportInfo.BringToFront();
					PopulateDescription(_detailsReportInfo.ReportInfoList);
					this.Text = _dialogCaptionRoot + " - " + _viewMenuReportInfo.Text;
					break;

				case EnumDetailsView.DETAILS_VIEW_SMART_TAG:
					_detailsSmartTags.BringToFront();
					PopulateDescription(_detailsSmartTags);
					this.Text = _dialogCaptionRoot + " - " + BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_SMART_TAGS");
					break;

				case EnumDetailsView.DETAILS_VIEW_SEARCH:
					_detailsSearch.BringToFront();
					PopulateDescription(_detailsSearch);
					this.Text = _dialogCaptionRoot + " - " + BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_SEARCH_RESULTS");
					break;

				case EnumDetailsView.DETAILS_VIEW_WEB_REPORT_EDITOR:
					_detailsWeb.BringToFront();
					PopulateDescription(string.Empty);
					this.Text = _dialogCaptionRoot + " - " + BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_EDITOR");
					if (_currentEditObjectName.Length > 0)
					{
						this.Text += ": " + _currentEditObjectName;
					}
					break;

				case EnumDetailsView.DETAILS_VIEW_WEB_REPORT_TEMPLATES:
					_detailsWeb.BringToFront();
					PopulateDescription(string.Empty);
					this.Text = _dialogCaptionRoot + " - " + BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_TEMPLATES");
					break;

				case EnumDetailsView.DETAILS_VIEW_WEB_DOCUMENT_EDITOR:
					_detailsWeb.BringToFront();
					PopulateDescription(string.Empty);
					this.Text = _dialogCaptionRoot + " - " + BelraBex.Utils.GetEVRELOROfficeString("MOZ_DOCUMENT_EDITOR");
					if (_currentEditObjectName.Length > 0)
					{
						this.Text += ": " + _currentEditObjectName;
					}
					break;

				case EnumDetailsView.DETAILS_VIEW_WEB_DOCUMENT_TEMPLATES:
					_detailsWeb.BringToFront();
					PopulateDescription(string.Empty);
					this.Text = _dialogCaptionRoot + " - " + BelraBex.Utils.GetEVRELOROfficeString("MOZ_DOCUMENT_TEMPLATES");
					break;

				case EnumDetailsView.DETAILS_VIEW_WEB_PROMPT_EDITOR:
					_detailsWeb.BringToFront();
					PopulateDescription(string.Empty);
					this.Text = _dialogCaptionRoot + " - " + BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_EDITOR");
					if (_currentEditObjectName.Length > 0)
					{
						this.Text += ": " + _currentEditObjectName;
					}
					break;

				case EnumDetailsView.DETAILS_VIEW_WEB_FILTER_EDITOR:
					_detailsWeb.BringToFront();
					PopulateDescription(string.Empty);
					this.Text = _dialogCaptionRoot + " - " + BelraBex.Utils.GetEVRELOROfficeString("MOZ_FILTER_EDITOR");
					if (_currentEditObjectName.Length > 0)
					{
						this.Text += ": " + _currentEditObjectName;
					}
					break;

				case EnumDetailsView.DETAILS_VIEW_WEB_CUSTOM_GROUP_EDITOR:
					_detailsWeb.BringToFront();
					PopulateDescription(string.Empty);
					this.Text = _dialogCaptionRoot + " - " + BelraBex.Utils.GetEVRELOROfficeString("MOZ_CUSTOM_GROUP_EDITOR");
					if (_currentEditObjectName.Length > 0)
					{
						this.Text += ": " + _currentEditObjectName;
					}
					break;

				// Any view without its own case, such as CREATE_REPORT, falls
				// back to the project list. _currentDetailsView is overwritten so that the state
				// matches the pane actually shown.
				default:
					_detailsProjects.BringToFront();
					_currentDetailsView = EnumDetailsView.DETAILS_VIEW_PROJECT;
					PopulateDescription(_detailsProjects);
					this.Text = _dialogCaptionRoot + " - " + BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_PROJECTS");
					break;
			}

			// Menus are rebuilt last because the enabled items depend on _currentDetailsView,
			// which is final only here.
			PopulateMenus();

			return true;
		}

		/// <summary>
		/// Unlike ShowDetails, this never asks the user before leaving a web view. It reloads the
		/// data for the target view and does not bring a pane to the front.
		/// </summary>
		private void RefreshDetails(EnumDetailsView detailsView)
		{
			if (IsWebView(_currentDetailsView) && !IsWebView(detailsView))
			{
                _detailsWeb.Stop();
                _detailsWeb.DocumentText = string.Empty;
			}

			_originalDetailsView = _currentDetailsView;
			_currentDetailsView = detailsView;

			// The prompt and filter editors refresh through the folder tree, like folder views.
			if(IsFolderView(detailsView) ||
				detailsView == EnumDetailsView.DETAILS_VIEW_WEB_PROMPT_EDITOR ||
				detailsView == EnumDetailsView.DETAILS_VIEW_WEB_FILTER_EDITOR)
			{				
				if (_folderTree.SelectedNode != null)
				{	
					// Children are replaced by a single dummy node so the node still shows an
					// expand marker. PopulateFolderTree then refills it from the server.
					_folderTree.SelectedNode.Nodes.Clear();
					_folderTree.SelectedNode.Nodes.Add(CreateDummyNode());

					if(IsRootNode(_folderTree.SelectedNode))
					{
						PopulateFolderTreeRoot();
					}
					else
					{
						PopulateFolderTree(_folderTree.SelectedNode, true);
					}
				}
				else
				{
					PopulateFolderTreeRoot();
				}				
			}
			else if (detailsView == EnumDetailsView.DETAILS_VIEW_HISTORY_LIST)
			{
				PopulateHistoryListDetails();
			}
			else if (detailsView == EnumDetailsView.DETAILS_VIEW_REPORT_INFO)
			{
				PopulateReportInfoDetails();
			}
			else if (detailsView == EnumDetailsView.DETAILS_VIEW_PROJECT)
			{
				PopulateProjectDetails();
			}
			else if (detailsView == EnumDetailsView.DETAILS_VIEW_SMART_TAG)
			{
				PopulateSmartTagDetails();
			}
			else if (detailsView == EnumDetailsView.DETAILS_VIEW_SEARCH)
			{
				SearchForObjects();
			}			
		}


		#region INTRINSIC OBJECT ICON HANDLING
		/// <summary>
		/// Any exception, including a failed cast when Type and the runtime class disagree, is
		/// treated as not Flash-enabled, so icon selection never throws here.
		/// </summary>
		internal static bool IsFlashEnabled(BelraBex.ObjectInfo objectInfo)
		{
			try
			{
				if (objectInfo.Type == EnumMWSObjectType.MWSDocumentDefinition && 
					objectInfo.SubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
				{
					// A report-writing document definition is expected to be an RSDocument. Either
					// the standard or the custom Flash flag counts.
					RSDocument rsDoc = (RSDocument)objectInfo;
					if (rsDoc.IsFlashEnabled || rsDoc.IsCustomFlashEnabled)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (objectInfo.Type == EnumMWSObjectType.MWSReport)
				{
					BelraBex.Report report = (BelraBex.Report)objectInfo;
					return report.IsCustomFlashEnabled;
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Only report-writing documents in the history can be Flash-enabled. Any other type
		/// returns false without reading the flag.
		/// </summary>
		internal static bool IsFlashEnabled(BelraBex.HistoryItem historyItem)
		{
			try
			{
				if (historyItem.HistoryItemType == EnumMWSObjectType.MWSDocumentDefinition &&
					historyItem.HistoryItemSubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
				{
					return historyItem.IsFlashEnabled;
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// A shortcut takes its icon from its target's type and subtype, in the shortcut icon set.
		/// For example, a shortcut to a graph report gives 10, or 11 when hidden.
		/// </summary>
		internal static int GetObjectIcon(BelraBex.ObjectInfo objectInfo, bool isHidden)
		{
			if (objectInfo.Type == EnumMWSObjectType.MWSShortcut)
			{
				return GetObjectShortcutIcon(((BelraBex.Shortcut)objectInfo).TargetType, ((BelraBex.Shortcut)objectInfo).TargetSubType, isHidden, ((BelraBex.Shortcut)objectInfo).IsFlashEnabled);
			}
			else
			{
				return GetObjectIcon(objectInfo.Type, objectInfo.SubType, isHidden, IsFlashEnabled(objectInfo));
			}
		}

		internal static int GetObjectIcon(MozartAddIn.EVRELORWebServices.MWSHistoryInfo historyInfo, bool isHidden, bool isFlashEnabled)
		{
			return GetObjectIcon(historyInfo.ObjectInfo.ObjType, historyInfo.ObjectInfo.ObjSubType, isHidden, isFlashEnabled);
		}

		/// <summary>
		/// Icon indexes come in pairs: the even index is the normal icon and the next odd index is
		/// the hidden one. For example, a grid-and-graph report gives 34 and 35. These values must
		/// match the order of images in the image list.
		/// </summary>
		private static int GetObjectIcon(EnumMWSObjectType objectType, EnumMWSObjSubType objectSubType, bool isHidden, bool isFlash)
		{
			switch (objectType)
			{
				case EnumMWSObjectType.MWSDocument:
					return (isHidden ? 1 : 0);
				case EnumMWSObjectType.MWSReport:
					if (objectSubType == EnumMWSObjSubType.MWSSubTypeReportGraph)
					{
						return (isHidden ? 9 : 8);
					}
					else if (objectSubType == EnumMWSObjSubType.MWSSubTypeReportGridAndGraph)
					{
						return (isHidden ? 35 : 34);
					}
					else if (objectSubType == EnumMWSObjSubType.MWSSubTypeReportDatamart ||
							objectSubType == EnumMWSObjSubType.MWSSubTypeDatamart ||
							objectSubType == EnumMWSObjSubType.MWSSubTypeDatamartReport)
					{
						return (isHidden ? 39 : 38);
					}
					else if (objectSubType == EnumMWSObjSubType.MWSSubTypeReportCube)
					{
						return (isHidden ? 43 : 42);
					}
					else
					{
						return (isHidden ? 5 : 4);
					}
				case EnumMWSObjectType.MWSDocumentDefinition:
					if (objectSubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
					{
						return (isHidden ? 13 : 12);
					}
					else if (objectSubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
					{
						if (isFlash)
						{
							return (isHidden ? 31 : 30);
						}
						else
						{
							return (isHidden ? 27 : 26);
						}
					}
					else
					{
						return (isHidden ? 17 : 16);
					}
				case EnumMWSObjectType.MWSWebObject:
					return (isHidden ? 51 : 50);
				case EnumMWSObjectType.MWSEmbeddedContent:
					return (isHidden ? 47 : 46);
				// Unknown object types share index 16/17 with generic document definitions.
				default:
					return (isHidden ? 17 : 16);
			}
		}

		/// <summary>
		/// These indexes mirror GetObjectIcon, each offset to the shortcut variant of the same
		/// icon. For example, a report is 4 and a shortcut to a report is 6. Keep the two tables in
		/// step.
		/// </summary>
		private static int GetObjectShortcutIcon(EnumMWSObjectType objectType, EnumMWSObjSubType objectSubType, bool isHidden, bool isFlashEnabled)
		{
			switch (objectType)
			{
				case EnumMWSObjectType.MWSReport:
					if (objectSubType == EnumMWSObjSubType.MWSSubTypeReportGraph)
					{
						return (isHidden ? 11 : 10);
					}
					else if (objectSubType == EnumMWSObjSubType.MWSSubTypeReportGridAndGraph)
					{
						return (isHidden ? 37 : 36);
					}
					else if (objectSubType == EnumMWSObjSubType.MWSSubTypeReportDatamart ||
							objectSubType == EnumMWSObjSubType.MWSSubTypeDatamart ||
							objectSubType == EnumMWSObjSubType.MWSSubTypeDatamartReport)
					{
						return (isHidden ? 41 : 40);
					}
					else if (objectSubType == EnumMWSObjSubType.MWSSubTypeReportCube)
					{
						return (isHidden ? 45 : 44);
					}
					else
					{
						return (isHidden ? 7 : 6);
					}
				case EnumMWSObjectType.MWSDocumentDefinition:
					if (objectSubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
					{
						return (isHidden ? 15 : 14);
					}
					else if (objectSubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
					{
						if (isFlashEnabled)
						{
							return (isHidden ? 33 : 32);
						}
						else
						{
							return (isHidden ? 29 : 28);
						}
					}
					else
					{
						return (isHidden ? 17 : 16);
					}
				case EnumMWSObjectType.MWSDocument:
					return (isHidden ? 3 : 2);
				default:
					return (isHidden ? 17 : 16);
			}
		}

		/// <summary>
		/// This maps an output format to a single icon index with no hidden variant. Several
		/// formats reuse object icons: 26 and 30 for report-writing documents, 4 for reports.
		/// </summary>
		internal static int GetPresentAsIcon(EnumPresentAs presentAs, bool isRSDocument)
		{
			switch(presentAs)
			{
				case EnumPresentAs.Word:
				case EnumPresentAs.Excel:
					return 8;
				case EnumPresentAs.WebPrompts:
				case EnumPresentAs.WebReport:
					return 34;
				case EnumPresentAs.WebBrowser:
					if (isRSDocument)
					{
						return 26;
					}
					else
					{
						return 4;
					}
				case EnumPresentAs.EmailField:
					return 81;
				case EnumPresentAs.Text:
				case EnumPresentAs.HTML:
					if (isRSDocument)
					{
						return 26;
					}
					else
					{
						return 4;
					}
				case EnumPresentAs.XML:
					return 84;
				case EnumPresentAs.PDF:
					return 80;
				case EnumPresentAs.CSV:
					return 79;
				case EnumPresentAs.Data:
					return 83;
				case EnumPresentAs.PocketExcel:
				case EnumPresentAs.PocketWord:
				case EnumPresentAs.Excel2007:
				case EnumPresentAs.Word2007:
					if (isRSDocument)
					{
						return 30;
					}
					else
					{
						return 89;
					}					
				case EnumPresentAs.MHT:
					return 82;
				default:
					if (isRSDocument)
					{
						return 26;
					}
					else
					{
						return 4;
					}
			}
		}
		#endregion

		public void HideDialog()
		{
			this.Hide();
		}

		#region CONTROL VISIBILITY
		private void ShowShortcutBarView(bool show)
		{
			_shortcutsList.Visible = show;
			_shortcutsSplitter.Visible = show;
			_viewMenuShowShortcut.Checked = show;
			_popupShortcutsShow.Checked = show;
			BelraBex.ConfigOptions.ShowShortcutBar = show;
		}

		private void ShowFolderTreeView(bool show)
		{
			_folderTree.Visible = show;
			_foldersTreeSplitter.Visible = show;
			_viewMenuShowFolderTree.Checked = show;
			_popupFolderTreeShow.Checked = show;
			BelraBex.ConfigOptions.ShowFolderTree = show;
		}

		private void ShowDescriptionView(bool show)
		{
			_descriptionText.Visible = show;
			_detailsSplitter.Visible = show;
			_viewMenuShowDesc.Checked = show;
			_popupDescriptionShowDesc.Checked = show;
			BelraBex.ConfigOptions.ShowDescription = show;
		}
		#endregion

		#region PROJECTS DETAILS
		/// <summary>
		/// The old connection identity is captured before the connect dialog runs, so the code can
		/// tell whether the user actually switched. Project ID, server and login are compared
		/// case-insensitively; the auth mode is compared exactly.
		/// </summary>
		private void ConnectToNewProject()
		{
			string projectID = string.Empty;
			string loginID = string.Empty;
			string serverName = string.Empty;
			MozartAddIn.EVRELORWebServices.EnumMWSAuthMode authMode = MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSNone;

			if (_applicationAssistant.ActiveProject != null)
			{
				projectID = _applicationAssistant.ActiveProject.ProjectID;
				loginID = _applicationAssistant.ActiveProject.ProjectSource.LoginID;
				serverName = _applicationAssistant.ActiveProject.ProjectSource.ServerName;
				authMode = _applicationAssistant.ActiveProject.ProjectSource.AuthenticationMode;
			}

			_applicationAssistant.OpenConnectDialog();

			// A null ActiveProject after the dialog means the user did not connect, so the dialog
			// hides.
			if (_applicationAssistant.ActiveProject == null)
			{				
				_initialized = false;
				HideDialog();
			}
			else if (string.Compare(projectID, _applicationAssistant.ActiveProject.ProjectID, true) != 0 ||
					 string.Compare(serverName, _applicationAssistant.ActiveProject.ProjectSource.ServerName, true) != 0 ||
					 string.Compare(loginID, _applicationAssistant.ActiveProject.ProjectSource.LoginID, true) != 0 ||
					 authMode != _applicationAssistant.ActiveProject.ProjectSource.AuthenticationMode)
			{
				// _initialized is cleared before reinitializing so that the setup runs again for
				// the new project.
				_initialized = false;
				InitializeDialogForNewProject();
			}
			
			PopulateProjectDetails();
		}

		private void ConnectToProject(BelraBex.Project project)
		{			
			project.Connect(this);
			PopulateProjectDetails();
		}

		/// <summary>
		/// The search order is the active project, then other projects in the same source, then
		/// every source known to the kernel. The first connected project found becomes active. If
		/// none is found, the user is asked to connect. Returns false, with the dialog hidden, if
		/// that fails.
		/// </summary>
		private bool FindConnectedProject(BelraBex.ConnectedProjectSource projectSource)
		{
			if (_applicationAssistant.ActiveProject.IsConnected)
			{
				return true;
			}
						
			for (int i = 0; i < projectSource.Projects.Count; i++)
			{
				if (projectSource.Projects.Item(i).IsConnected)
				{
					return ChangeProject(projectSource.Projects.Item(i));
				}
			}

			for (int i = 0; i < BelraBex.Kernel.ProjectSources.Count; i++)
			{
				for (int j = 0; j < BelraBex.Kernel.ProjectSources.Item(i).ConnectedProjectSources.Count; j++)
				{
					for (int k = 0; k < BelraBex.Kernel.ProjectSources.Item(i).ConnectedProjectSources.Item(j).Projects.Count; k++)
					{
						if (BelraBex.Kernel.ProjectSources.Item(i).ConnectedProjectSources.Item(j).Projects.Item(k).IsConnected)
						{
							return ChangeProject(BelraBex.Kernel.ProjectSources.Item(i).ConnectedProjectSources.Item(j).Projects.Item(k));
						}
					}
				}
			}

			// A disconnected active project is cleared so that ConnectToNewProject does not see
			// the old project as still in use.
			if (!_applicationAssistant.ActiveProject.IsConnected)
			{
				_applicationAssistant.ActiveProject = null;
			}

			ConnectToNewProject();

			if (_applicationAssistant.ActiveProject == null)
			{
				HideDialog();
				return false;
			}

			return true;			
		}

		private void DisconnectFromProject(BelraBex.Project project)
		{
			project.Disconnect();
			
			// When FindConnectedProject fails, the dialog has already been hidden, so the details
			// are not repopulated.
			if ((!_applicationAssistant.ActiveProject.IsConnected) && (!FindConnectedProject(project.ProjectSource)))
			{
				return;
			}
			
			PopulateProjectDetails();
		}

		private void DisconnectFromProjectSource(BelraBex.ProjectSource projectSource)
		{
			projectSource.DisconnectProjects();

			if ((!_applicationAssistant.ActiveProject.IsConnected) && (!FindConnectedProject(_applicationAssistant.ActiveProject.ProjectSource)))
			{
				return;
			}

			PopulateProjectDetails();
		}
		#endregion

		private void OpenOptionsDialog()
		{
			// The flag is captured before the options dialog runs, so the history list reloads
			// only if the unread-only setting changed while it is shown.
			bool historyListUnreadOnly = BelraBex.Kernel.ConfigOptions.HistoryListUnreadOnly;
			_applicationAssistant.OpenOptionsDialog();
			InitializeShortcutsAndMenus();

			if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_HISTORY_LIST &&
				historyListUnreadOnly != BelraBex.Kernel.ConfigOptions.HistoryListUnreadOnly)
			{
				PopulateHistoryListDetails();
			}
		}

		
		#region SEARCH FOR OBJECTS HANDLING
		private void SearchForObjects()
		{
			// The search view is shown before the dialog opens so that results fill _detailsSearch
			// in place. If the search yields nothing, the previous view comes back.
			EnumDetailsView previousView = _currentDetailsView;
			ShowDetails(EnumDetailsView.DETAILS_VIEW_SEARCH);			

			// The search is limited to the selected folder only when coming from a folder view.
			// Otherwise it is project-wide.
			if ((_folderTree.SelectedNode != null) && (IsFolderView(previousView)))
			{
				BelraBex.Folder selectedFolder = (BelraBex.Folder)_folderTree.SelectedNode.Tag;
				_searchDialog.Display(_applicationAssistant.ActiveProject, selectedFolder, _detailsSearch);
			}
			else
			{
				_searchDialog.Display(_applicationAssistant.ActiveProject, null, _detailsSearch);
			}
			
			if (_detailsSearch.Items.Count == 0)
			{
				ShowDetails(previousView);
			}
		}
		#endregion

		private void OpenAboutDialog()
		{
			AboutDialog aboutDialog = new AboutDialog();
			aboutDialog.Display();
		}

		private void OpenHelp()
		{
			System.Windows.Forms.Help.ShowHelp(this, BelraBex.Utils.GetHelpFilePath(), HelpNavigator.TableOfContents);
		}

		private void OpenHelpTopic(int topicID)
		{
			System.Windows.Forms.Help.ShowHelp(this, BelraBex.Utils.GetHelpFilePath(), HelpNavigator.Topic, topicID);			
		}

		/// <summary>
		/// The old project's tree and folder path are saved before switching so that they can be
		/// restored on return. If the new project cannot connect, the active project is left
		/// unchanged.
		/// </summary>
		private bool ChangeProject(BelraBex.Project project)
		{
			BelraBex.Project oldProject = _applicationAssistant.ActiveProject;

			if (project == _applicationAssistant.ActiveProject)
			{
				return true;
			}

			BelraBex.Utils.CopyTreeView(_folderTree, oldProject.FolderTree);

			if (_folderTree.SelectedNode != null)
			{
				oldProject.FolderPath = ((BelraBex.Folder)_folderTree.SelectedNode.Tag).DisplayPath;
			}
			else
			{
				oldProject.FolderPath = project.RootFolder.DisplayPath;
			}

			if ((!project.IsConnected) && (!project.Connect(this)))
			{		
				return false;
			}
			
			_applicationAssistant.ActiveProject = project;
			_initialized = false;
			InitializeDialogForNewProject();

			return true;
		}

		#region FOLDER/SEARCH/HISTORY HANDLING
		
		/// <summary>
		/// Runs or drills into the selection according to the current view. Views without a handler
		/// only log an error.
		/// </summary>
		private void ProcessDetailsSelection(BelraBex.EnumPresentAs presentAs, bool toHistory = false)
		{
			if ((_currentDetailsView == EnumDetailsView.DETAILS_VIEW_FOLDER) ||
				(_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SHARED_REPORTS) ||
				(_currentDetailsView == EnumDetailsView.DETAILS_VIEW_CREATE_REPORT) ||
				(_currentDetailsView == EnumDetailsView.DETAILS_VIEW_CREATE_DOCUMENT))
			{
				ExecuteOrDrillFolderDetailsSelection(presentAs, toHistory);
			}
			else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_HISTORY_LIST)
			{
				ExecuteHistoryDetailsSelection(presentAs);
			}
			else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SEARCH)
			{
				ExecuteOrNavigateSearchDetailsSelection(presentAs, toHistory);
			}
			else
			{
				Logger.WriteLogEntry("GUI", "Error", "MineVio.MozartDialog.ProcessDetailsSelection", "Internal Error: Selected details view (" + _currentDetailsView.ToString() + ") is not valid in this context");			
			}
		}

		private void EditDetailsSelection()
		{
			if ((_currentDetailsView == EnumDetailsView.DETAILS_VIEW_FOLDER) ||
				(_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SHARED_REPORTS) ||
				(_currentDetailsView == EnumDetailsView.DETAILS_VIEW_CREATE_REPORT) ||
				(_currentDetailsView == EnumDetailsView.DETAILS_VIEW_CREATE_DOCUMENT))
			{
				EditFolderDetailsSelection();
			}
			else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SEARCH)
			{
				EditSearchDetailsSelection();
			}
			else
			{
				Logger.WriteLogEntry("GUI", "Error", "MineVio.MozartDialog.EditDetailsSelection", "Internal Error: Selected details view (" + _currentDetailsView.ToString() + ") is not valid in this context");			
			}
		}

		private void NavigateDetailsSelection(BelraBex.EnumPresentAs presentAs, bool toHistory = false)
		{
			if ((_currentDetailsView == EnumDetailsView.DETAILS_VIEW_FOLDER) ||
				(_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SHARED_REPORTS) ||
				(_currentDetailsView == EnumDetailsView.DETAILS_VIEW_CREATE_REPORT) ||
				(_currentDetailsView == EnumDetailsView.DETAILS_VIEW_CREATE_DOCUMENT))
			{
				ExecuteOrDrillFolderDetailsSelection(presentAs, toHistory);
			}
			else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SEARCH)
			{
				NavigateSearchDetailsSelection();
			}
			else
			{
				Logger.WriteLogEntry("GUI", "Error", "MineVio.MozartDialog.NavigateDetailsSelection", "Internal Error: Selected details view (" + _currentDetailsView.ToString() + ") is not valid in this context");			
			}
		}

		private void ViewNotesDetailsSelection()
		{
			if ((_currentDetailsView == EnumDetailsView.DETAILS_VIEW_FOLDER) ||
				(_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SHARED_REPORTS) ||
				(_currentDetailsView == EnumDetailsView.DETAILS_VIEW_CREATE_REPORT) ||
				(_currentDetailsView == EnumDetailsView.DETAILS_VIEW_CREATE_DOCUMENT))
			{
				ViewNotesFolderDetailsSelection();
			}
			else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SEARCH)
			{
				ViewNotesSearchDetailsSelection();
			}
			else
			{
				Logger.WriteLogEntry("GUI", "Error", "MineVio.MozartDialog.ViewNotesDetailsSelection", "Internal Error: Selected details view (" + _currentDetailsView.ToString() + ") is not valid in this context");			
			}
		}
		
		/// <summary>
		/// All selected reports and document definitions, including shortcut targets, run together
		/// in one batch. If there are none, the code drills into one shortcut or folder instead.
		/// </summary>
		private void ExecuteOrDrillFolderDetailsSelection(BelraBex.EnumPresentAs presentAs, bool toHistory)
		{
			BelraBex.ObjectInfo objectInfo;
			BelraBex.ObjectInfos objectInfos = new BelraBex.ObjectInfos();
			BelraBex.EnumPresentAs presentationType = presentAs;
			
			bool executed = false;
			TreeNode drillFolderNode = null;
			string drillFolderCommonPath = string.Empty;
			
			if (_detailsFolder.SelectedItems.Count > 0)
			{
				for (int i = 0; i < _detailsFolder.SelectedItems.Count; i++)
				{
					objectInfo = (BelraBex.ObjectInfo)_detailsFolder.SelectedItems[i].Tag;

					if (objectInfo.Type == EnumMWSObjectType.MWSShortcut)
					{
						// A shortcut whose target cannot be resolved is skipped.
						objectInfo = ((BelraBex.Shortcut)objectInfo).GetTargetObject();						
						
						//Execute and process only reports and RS Documents
						if (objectInfo == null)
						{
							continue;
						}
					}

					if ((objectInfo.Type == EnumMWSObjectType.MWSReport) || (objectInfo.Type == EnumMWSObjectType.MWSDocumentDefinition))
					{
						executed = true;
						objectInfos.Add(objectInfo);
						// The output format is narrowed by each object in turn, so the final
						// format is one that ValidPresentation accepts across the whole selection.
						presentationType = ValidPresentation(objectInfo.Type, objectInfo.SubType, presentationType);
					}
				}

				if (executed)
				{
					// The dialog stays open when the output goes to the history list.
					if (BelraBex.ConfigOptions.HideDialogAfterExecute && !toHistory)
					{
						HideDialog();
					}

					BelraBex.Kernel.ApplicationAssistant.ExecuteAndDisplayObjects(objectInfos, null, presentationType, toHistory, false, false);					
					// The current view is reshown to refresh it after execution.
					ShowDetails(_currentDetailsView);
				}
				else
				{
					//Only object type is Shortcut or Folder
					//Only drill to first selected object - ignore the rest
					for (int i = _detailsFolder.SelectedItems.Count - 1; i >= 0; --i)
					{
						objectInfo = (BelraBex.ObjectInfo)_detailsFolder.SelectedItems[i].Tag;
						
						if (objectInfo.Type == EnumMWSObjectType.MWSShortcut)
						{
							drillFolderCommonPath = GetFolderCommonName(((BelraBex.Shortcut)objectInfo).TargetPath);
							drillFolderNode = PopulateFolderTree(drillFolderCommonPath);

							if (drillFolderNode == null)
							{
								BelraBex.Utils.DisplayEVRELOROfficeError(this, BelraBex.Utils.GetEVRELOROfficeString("MOZ_WARN_FOLDER_NOT_BROWSABLE", drillFolderCommonPath), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}

							break;
						}
						else if (objectInfo.Type == EnumMWSObjectType.MWSFolder)
						{
							DrillDownFolder((BelraBex.Folder)objectInfo);
							break;
						}
					}
				}
			}
		}
		#endregion
	}
}
