/*
 * Runs the connection dialog. It lists project sources and their projects, collects login
 * credentials, connects to the chosen project and records that connection for next time. Callers
 * call Initialize, then Display. Display fills the source list, and sometimes the project list,
 * then shows the form modally. OK or a double-click runs ConnectToProject, whose pool-thread
 * worker stores the connected project in _currentProject for Display to return. Each slow call
 * runs on ManagedThreadPool while a modal WaitDialog blocks the UI thread. Workers leave results
 * in shared fields (_currentProject, _currentConnectedPS) or on the source, and the UI thread
 * reads them after the wait dialog closes. Two Kernel.ConfigOptions flags,
 * ShowProjectsFromAllServers and ShowLoadedProjectsBeforeLogin, choose which of four population
 * paths runs.
 */
using System;

using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MozartAddIn.EVRELORWebServices;

using BelraBex;
using OfficeAdapters;

namespace MineVio
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ConnectDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Bit flags. Each named mode is a distinct power of two, so several can be ORed into one
		/// int. AUTH_NONE (0) means no mode has been recorded.
		/// </summary>
		private enum AvailableAuthModes : int
		{
			AUTH_NONE				= 0x0000,
			AUTH_STANDARD			= 0x0001,
			AUTH_WINDOWS			= 0x0002,
			AUTH_PASSTHRU			= 0x0004,
			AUTH_ANONYMOUS			= 0x0008,
			AUTH_LDAP				= 0x0010,
			AUTH_WAREHOUSE			= 0x0020,
			AUTH_TRUSTED			= 0x0040,
			AUTH_INTEGRATED			= 0x0080
		}

		/// <summary>
		/// Wraps a Project stored in a project-list item's Tag. It collects every authentication
		/// mode under which rows with the same project ID and server were found. The implicit
		/// conversion lets callers write (Project)(ProjectWithAuthModes)tag.
		/// </summary>
		private class ProjectWithAuthModes
        {
            private Project _project;
            private int _authModes;

            internal ProjectWithAuthModes(Project project, EnumMWSAuthMode authMode)
            {
                _project = project;
                AddAuthMode(authMode);
            }

            /// <summary>
            /// Every project-list Tag is unwrapped this way, so code that puts a plain Project in a
            /// Tag would fail the first cast.
            /// </summary>
            public static implicit operator Project(ProjectWithAuthModes pwa)
            {
                return pwa._project;
            }

            internal bool HasAuthAnonymous()
            {
                return ((_authModes & (int)AvailableAuthModes.AUTH_ANONYMOUS) != 0);
            }

            internal bool HasAuthIntegrated()
            {
                return ((_authModes & (int)AvailableAuthModes.AUTH_INTEGRATED) != 0);
            }

            internal bool HasAuthLDAP()
            {
                return ((_authModes & (int)AvailableAuthModes.AUTH_LDAP) != 0);
            }

            internal bool HasAuthPassthru()
            {
                return ((_authModes & (int)AvailableAuthModes.AUTH_PASSTHRU) != 0);
            }

            internal bool HasAuthStandard()
            {
                return ((_authModes & (int)AvailableAuthModes.AUTH_STANDARD) != 0);
            }

            internal bool HasAuthTrusted()
            {
                return ((_authModes & (int)AvailableAuthModes.AUTH_TRUSTED) != 0);
            }

            internal bool HasAuthWarehouse()
            {
                return ((_authModes & (int)AvailableAuthModes.AUTH_WAREHOUSE) != 0);
            }

            internal bool HasAuthWindows()
            {
                return ((_authModes & (int)AvailableAuthModes.AUTH_WINDOWS) != 0);
            }

            /// <summary>
            /// True only when no flag is set at all, unlike the other Has methods, which each test
            /// a single bit.
            /// </summary>
            internal bool HasAuthNone()
            {
                return (_authModes == (int)AvailableAuthModes.AUTH_NONE);
            }

            /// <summary>
            /// ORs in the flag for authMode. Adding the same mode twice changes nothing, and a mode
            /// not listed here (for example MWSNone) adds no bit. Example: MWSStandard (0x01) then
            /// MWSLDAP (0x10) leaves _authModes at 0x11.
            /// </summary>
            internal void AddAuthMode(EnumMWSAuthMode authMode)
            {
                if (authMode == EnumMWSAuthMode.MWSAnonymous)
                {
                    _authModes = _authModes | (int)AvailableAuthModes.AUTH_ANONYMOUS;
                }
                else if (authMode == EnumMWSAuthMode.MWSIntegrated)
                {
                    _authModes = _authModes | (int)AvailableAuthModes.AUTH_INTEGRATED;
                }
                else if (authMode == EnumMWSAuthMode.MWSLDAP)
                {
                    _authModes = _authModes | (int)AvailableAuthModes.AUTH_LDAP;
                }
                else if (authMode == EnumMWSAuthMode.MWSNTCredential)
                {
                    _authModes = _authModes | (int)AvailableAuthModes.AUTH_WINDOWS;
                }
                else if (authMode == EnumMWSAuthMode.MWSPassThru)
                {
                    _authModes = _authModes | (int)AvailableAuthModes.AUTH_PASSTHRU;
                }
                else if (authMode == EnumMWSAuthMode.MWSSimpleSecurityPlugIn)
                {
                    _authModes = _authModes | (int)AvailableAuthModes.AUTH_TRUSTED;
                }
                else if (authMode == EnumMWSAuthMode.MWSStandard)
                {
                    _authModes = _authModes | (int)AvailableAuthModes.AUTH_STANDARD;
                }
                else if (authMode == EnumMWSAuthMode.MWSWarehousePassthru)
                {
                    _authModes = _authModes | (int)AvailableAuthModes.AUTH_WAREHOUSE;
                }
            }
        }

		/// <summary>
		/// Image indexes into _imageListSmall, in the order InitializeComponent names them: 0
		/// unnamed (sources), 1 Project.ico, 2 ProjectConnected.ico, 3 ProjectNotConnected.ico.
		/// </summary>
		private enum EnumSmallIcons : int
		{
			ICO_PROJECT_SOURCE			= 0,
			ICO_PROJECT					= 1,
			ICO_PROJECT_CONNECTED		= 2,
			ICO_PROJECT_NOT_CONNECTED	= 3
		}

		/// <summary>
		/// Column positions in _projectSourceList. Position 0 is the item text, and later positions
		/// are subitems in the order they are added.
		/// </summary>
		private enum ProjectSourceListColumns : int
		{
			COL_PROJECT_SOURCE	= 0,
			COL_AUTH_MODE		= 1,
			COL_SERVER			= 2
		}

		/// <summary>
		/// Column positions in _projectList. They match the subitem order that AddToProjectList
		/// uses: name, server, connected flag, description.
		/// </summary>
		private enum ProjectListColumns : int
		{
			COL_PROJECT		= 0,
			COL_SERVER		= 1,
			COL_CONNECTED	= 2,
			COL_DESCRIPTION	= 3
		}

		private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		private Project _currentProject;
		private ConnectedProjectSource _currentConnectedPS;
		private EnumMWSAuthMode _currentAuthMode; 
		/// <summary>
		/// Last row and column passed by ref to Utils.SetToolTip from the MouseMove handlers. -1
		/// means none yet.
		/// </summary>
		private int _lastProjectsViewIndex = -1;
		private int _lastProjectsViewColumnIndex = -1;
		private int _lastProjectSourcesViewIndex = -1;
		private int _lastProjectSourcesViewColumnIndex = -1;
		/// <summary>
		/// Holds the Server column's width while SetProjectsWidth collapses it to 0, so
		/// SaveColumnWidths can put it back before reading widths. -2 is the ListView value for
		/// sizing a column to its header.
		/// </summary>
		private int _saveProjectServerColumnWidth = -2;
		private ToolTip _toolTip = new ToolTip();
		/// <summary>
		/// Connection looked up from ConfigOptions.LastConnection at the start of each Display. It
		/// is used to preselect a project source and a project.
		/// </summary>
		private ConnectionInfo _lastConnection;
		/// <summary>
		/// Source that matched _lastConnection in PopulateProjectSources. It picks the initial
		/// auth-mode combo entry.
		/// </summary>
		private ProjectSource _lastConnectionProjectSource;

		private System.Windows.Forms.ListView _projectSourceList;
		private System.Windows.Forms.CheckBox _connectAsDifferentUserCheck;
		private System.Windows.Forms.GroupBox _loginGroup;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.Button _okButton;
		private System.Windows.Forms.StatusStrip _statusBar;
		private System.Windows.Forms.ToolStripStatusLabel _statusProjectSource;
		private System.Windows.Forms.ToolStripStatusLabel _statusProject;
		private System.Windows.Forms.ToolStripStatusLabel _statusLoginID;
		private System.Windows.Forms.ListView _projectList;
		private System.Windows.Forms.ImageList _imageListSmall;
		private System.Windows.Forms.Label _loginIDLabel;
		private System.Windows.Forms.TextBox _loginIDText;
		private System.Windows.Forms.Label _passwordLabel;
		private System.Windows.Forms.TextBox _passwordText;
		private System.Windows.Forms.Button _getProjectsButton;
		private System.Windows.Forms.ColumnHeader _projectSourceColName;
		private System.Windows.Forms.ColumnHeader _projectSourceColAuthMode;
		private System.Windows.Forms.ColumnHeader _projectColName;
		private System.Windows.Forms.ColumnHeader _projectColDesc;
		private System.Windows.Forms.Splitter _projectSourceSplitter;
		private System.Windows.Forms.Panel _projectPanel;
		private System.Windows.Forms.ColumnHeader _projectSourceColServer;
		private System.Windows.Forms.ColumnHeader _projectColConnected;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Restores the saved geometry and localizes captions and column headers. A negative saved
		/// coordinate becomes 0, and a width or height at or below MinimumSize becomes the minimum.
		/// Example: saved x=-40, y=120, width=200 with MinimumSize.Width=400 gives Location (0,120)
		/// and width 400.
		/// </summary>
		internal ConnectDialog()
		{
			InitializeComponent();

			int x = ConfigOptions.ConnectionDialogX;
			int y = ConfigOptions.ConnectionDialogY;
			int width = ConfigOptions.ConnectionDialogWidth;
			int height = ConfigOptions.ConnectionDialogHeight;
			int projectSourcesWidth = ConfigOptions.ConnectionDialogProjectSourcesWidth;

			SetProjectSourcesWidth();
			SetProjectsWidth();
			Location = new Point(x >= 0 ? x : 0, y >= 0 ? y : 0);
			Size = new Size(width <= MinimumSize.Width ? MinimumSize.Width : width, height <= MinimumSize.Height ? MinimumSize.Height : height);

			Text = Utils.GetEVRELOROfficeString("MOZ_CONNECT_DIALOG_CAPTION");
			
			_getProjectsButton.Text = Utils.GetEVRELOROfficeString("MOZ_CONNECT_DIALOG_GET_PROJECTS_BUTTON");
			
			// Headers are assigned by position, so the order here must match the Columns.AddRange
			// order in InitializeComponent.
			_projectSourceList.Columns[0].Text = Utils.GetEVRELOROfficeString("MOZ_CONNECT_DIALOG_PROJECT_SOURCE_COLUMN_HEADER");
			_projectSourceList.Columns[1].Text = Utils.GetEVRELOROfficeString("MOZ_CONNECT_DIALOG_AUTH_MODE_COLUMN_HEADER");
			_projectSourceList.Columns[2].Text = Utils.GetEVRELOROfficeString("MOZ_CONNECT_DIALOG_SERVER_COLUMN_HEADER");
			
			_projectList.Columns[0].Text = Utils.GetEVRELOROfficeString("MOZ_CONNECT_DIALOG_PROJECT_COLUMN_HEADER");
			_projectList.Columns[1].Text = Utils.GetEVRELOROfficeString("MOZ_CONNECT_DIALOG_SERVER_COLUMN_HEADER");
			_projectList.Columns[2].Text = Utils.GetEVRELOROfficeString("MOZ_CONNECT_DIALOG_CONNECTED_COLUMN_HEADER");
			_projectList.Columns[3].Text = Utils.GetEVRELOROfficeString("MOZ_CONNECT_DIALOG_DESC_COLUMN_HEADER");

			_connectAsDifferentUserCheck.Checked = ConfigOptions.ConnectionDialogConnectDifferentUser;

			// Delays are in milliseconds: half a second before a tooltip appears or reappears, ten
			// seconds before it hides.
			_toolTip.InitialDelay = 500;
			_toolTip.ReshowDelay = 500;
			_toolTip.AutoPopDelay = 10000;
			_toolTip.Active = true;

			_mozartHelp.HelpNamespace = BelraBex.Utils.GetHelpFilePath();
		}

		#region Windows Form Designer generated code
        private HelpProvider _mozartHelp;
        private ColumnHeader _projectColServerName;
        private ComboBox _authModesCombo;
		#endregion

		#region Properties
		/// <summary>
		/// Project connected during this session. It stays null until ConnectToProject succeeds,
		/// and Initialize and Display reset it.
		/// </summary>
		internal Project CurrentProject
		{
			get { return _currentProject; }
		}
		#endregion

		#region Class Routines

		/// <summary>
		/// Must be called before Display. It stores the assistant that supplies the active project,
		/// shown in bold. Clearing the sorters returns both lists to their Sorting property
		/// (Ascending, set in InitializeComponent). Enter maps to Cancel until EnableButtons picks
		/// another button.
		/// </summary>
		internal void Initialize(ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			_currentProject = null;
			_projectList.ListViewItemSorter = null;
			_projectSourceList.ListViewItemSorter = null;
			this.AcceptButton = _cancelButton;
		}

		/// <summary>
		/// Returns true and the project only when the dialog was not cancelled and a handler left
		/// _currentProject non-null. It returns false when no sources could be listed. Any
		/// exception is shown to the user and also gives false.
		/// </summary>
		internal bool Display(out Project project)
		{
			DialogResult result;

			_currentProject = null;
			project = null;

			TopMost = ConfigOptions.AlwaysOnTop;
			SetProjectSourcesWidth();
			SetProjectsWidth();
			// The Get Projects button is hidden when loaded projects are listed before login,
			// because the project list is then filled without credentials.
			_getProjectsButton.Visible = !Kernel.ConfigOptions.ShowLoadedProjectsBeforeLogin;
			
			try
			{
				_lastConnection = Kernel.ConnectionInfos.FindConnection(ConfigOptions.LastConnection);
				if (PopulateProjectSources())
				{
					// With both flags set, projects from every source load up front (the source
					// argument is unused in that branch). The row whose ProjectID equals the last
					// connection's, ignoring case, is then selected.
					if (Kernel.ConfigOptions.ShowProjectsFromAllServers && Kernel.ConfigOptions.ShowLoadedProjectsBeforeLogin)
					{
						PopulateProjects(/*wsProjectSource*/null, false);
						if (_lastConnection != null)
						{
							for (int i = 0; i < _projectList.Items.Count; i++)
							{
								if (String.Compare(((Project)(ProjectWithAuthModes)_projectList.Items[i].Tag).ProjectID, _lastConnection.ProjectID, true) == 0)
								{
									_projectList.Items[i].Selected = true;
									_projectList.Items[i].EnsureVisible();
									break;
								}
							}
						}
					}
					EnableButtons();
					// Blocks until a button or double-click handler sets DialogResult and closes
					// the form.
					result = ShowDialog();
					if (result != DialogResult.Cancel)
					{
						project = _currentProject;
						return (_currentProject != null);
					}
					else
						return false;
				}
				else
					return false;
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(this, e.Message);
				return false;
			}
		}

		/// <summary>
		/// Fetches sources only when Kernel.ProjectSources is empty, through GetProjectSources on a
		/// pool thread behind a cancellable wait dialog. Each source becomes a row with name, auth
		/// mode text and extended server name. The row matching the active project by source name,
		/// server (both ignoring case) and auth mode is bolded. The row matching the last
		/// connection is selected. Returns false on no sources, cancel or exception. Alerts stay
		/// off for the duration and are reset in finally.
		/// </summary>
		private bool PopulateProjectSources()
		{
			ListViewItem item;
			DialogResult result = DialogResult.OK;

			try
			{
				Kernel.ApplicationAssistant.TurnOffAlerts();
				
				WaitDialog wait = new WaitDialog(Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_PROJECT_SOURCES", Kernel.ConfigOptions.WebServicesURL));
			
				_projectSourceList.Items.Clear();
				_authModesCombo.Items.Clear();
				
				if (Kernel.ProjectSources.Count == 0)
				{
					wait.CanAbort = true;
					WaitCallback waitCallback1 = new WaitCallback(GetProjectSources);
					ManagedThreadPool.QueueUserWorkItem(waitCallback1, wait);
					result = wait.ShowDialog(this);
				}
				
				if (Kernel.ProjectSources.Count == 0 || wait.DialogResult == DialogResult.Cancel)
					return false;

				for (int i = 0; i < Kernel.ProjectSources.Count; i++)
				{
					item = _projectSourceList.Items.Add(Kernel.ProjectSources.Item(i).ProjectSourceName, (int)EnumSmallIcons.ICO_PROJECT_SOURCE);
					item.Tag = Kernel.ProjectSources.Item(i);
					item.SubItems.Add(WebServicesHelper.ToString(Kernel.ProjectSources.Item(i).AuthenticationMode));
					item.SubItems.Add(Kernel.ProjectSources.Item(i).GetExtendedServerName());
					// In all-servers mode with login before projects, the combo collects the
					// distinct auth modes of all sources. The enum overload of
					// PopulateAuthModesList skips duplicates.
					if (Kernel.ConfigOptions.ShowProjectsFromAllServers && !Kernel.ConfigOptions.ShowLoadedProjectsBeforeLogin)
					{
						PopulateAuthModesList(Kernel.ProjectSources.Item(i).AuthenticationMode);
					}
					if (_applicationAssistant.ActiveProject != null)
					{
						if (Kernel.ProjectSources.Item(i).ProjectSourceName.ToLower() == _applicationAssistant.ActiveProject.ProjectSource.ProjectSourceName.ToLower() &&
							Kernel.ProjectSources.Item(i).ServerName.ToLower() == _applicationAssistant.ActiveProject.ProjectSource.ServerName.ToLower() &&
							Kernel.ProjectSources.Item(i).AuthenticationMode == _applicationAssistant.ActiveProject.ProjectSource.AuthenticationMode)
						{
							Font f = new Font(item.Font, FontStyle.Bold);
							item.Font = f;
						}
					}
					if (_lastConnection != null && _lastConnection.EqualsToProjectSource(Kernel.ProjectSources.Item(i)))
					{
						item.Selected = true;
						_lastConnectionProjectSource = Kernel.ProjectSources.Item(i);
					}
				}

				// The combo prefers the last connection's mode, otherwise its first item. The
				// combo is Sorted, so that is the alphabetically first mode text. The combo is
				// shown only when there is a choice.
				if (_lastConnectionProjectSource != null)
				{
					_authModesCombo.SelectedItem = WebServicesHelper.ToString(_lastConnectionProjectSource.AuthenticationMode);
				}
				else if (_authModesCombo.Items.Count > 0)
				{
					_authModesCombo.SelectedItem = _authModesCombo.Items[0].ToString();
				}
				_authModesCombo.Visible = _authModesCombo.Items.Count > 1;

				// The list is non-empty here: the early return leaves this point only after at
				// least one source row was added.
				if (_projectSourceList.SelectedItems.Count == 0)
					_projectSourceList.Items[0].Selected = true;

				for (int i = 0; i < _projectSourceList.Items.Count; i++)
				{
					if (_projectSourceList.Items[i].Selected)
					{
						_projectSourceList.EnsureVisible(i);
						break;
					}
				}

				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				Kernel.ApplicationAssistant.ResetAlerts();
			}
		}

		/// <summary>
		/// Pool-thread worker for PopulateProjectSources. Errors are shown with the wait dialog as
		/// parent. Unless the user cancelled, finally spins until the dialog is visible, then
		/// closes it through BeginInvoke on its own UI thread. The spin covers a worker that
		/// finishes before ShowDialog has displayed the dialog.
		/// </summary>
		internal void GetProjectSources(object param)
		{
			WaitDialog wait = (WaitDialog)param;

			try
			{
				Kernel.GetProjectSources(wait);
				return;			
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(wait, e.Message);
				return;
			}
			finally
			{
				if (wait.DialogResult != DialogResult.Cancel)
				{
					while (wait.Visible == false)
						Thread.Sleep(0);
					wait.BeginInvoke(wait.CloseDialogDelegate);
				}
			}
		}

		/// <summary>
		/// Pool-thread worker for PopulateValidProjects. It takes the wait dialog and source from
		/// Parameters[0] and [1] and calls GetProjects with the domain-adjusted login, the password
		/// and the source's own mode. The result lands in _currentConnectedPS, which the caller
		/// reads after the wait dialog closes.
		/// </summary>
		private void GetProjectsAsync(object inputParam)
		{
			WaitDialog wait = null;

			try
			{
				ThreadParameters param = (ThreadParameters)inputParam;
				wait = (WaitDialog)param.Parameters[0];
				ProjectSource wsProjectSource = (ProjectSource)param.Parameters[1];

				_currentConnectedPS = wsProjectSource.GetProjects(
					/*loginID:*/Utils.AdjustLoginDomain(_loginIDText.Text, wsProjectSource.AuthenticationMode), 
					/*password:*/_passwordText.Text, 
					/*authMode:*/wsProjectSource.AuthenticationMode, 
					(Form)wait);
				return;			
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(wait, e.Message);
				return;
			}
			finally
			{
				if (wait.DialogResult != DialogResult.Cancel)
				{
					while (wait.Visible == false)
						Thread.Sleep(0);
					wait.BeginInvoke(wait.CloseDialogDelegate);
				}
			}
		}

		/// <summary>
		/// Shows projects already loaded on a source. Credentials are filled in first. The source's
		/// LoadedProjects is refetched through GetLoadedProjects whenever all-servers mode is on or
		/// it was never loaded. An empty result raises a warning but still counts as success. Rows
		/// are bolded for the active project and selected when their text equals
		/// ConfigOptions.LastProjectName.
		/// </summary>
		private bool PopulateLoadedProjects(ProjectSource projectSource)
		{
			DialogResult res;

			try
			{
				Kernel.ApplicationAssistant.TurnOffAlerts();

				ListViewItem item;
				WaitDialog wait = new WaitDialog(Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_PROJECTS", projectSource.ProjectSourceName, projectSource.GetExtendedServerName()));			

				PopulateCredentials(projectSource, projectSource.AuthenticationMode);

				if (Kernel.ConfigOptions.ShowProjectsFromAllServers || projectSource.LoadedProjects == null)
				{
					wait.CanAbort = true;
					ThreadParameters param = new ThreadParameters();
					param.Parameters.Add(wait);
					param.Parameters.Add(projectSource);
					WaitCallback waitCallback1 = new WaitCallback(GetLoadedProjects);
					ManagedThreadPool.QueueUserWorkItem(waitCallback1, param);
					res = wait.ShowDialog(this);
					// A null LoadedProjects after the wait means the fetch failed or was
					// cancelled, so the method returns false without touching the list.
					if ((projectSource.LoadedProjects != null) && res != DialogResult.Cancel)
					{
						if (projectSource.LoadedProjects.Count == 0)
						{
							Utils.DisplayEVRELOROfficeError(
								/*parent:*/this,
								/*message:*/Utils.GetEVRELOROfficeString("MOZ_NO_PROJECTS2", projectSource.ProjectSourceName),
								/*buttons:*/MessageBoxButtons.OK,
								/*icon:*/MessageBoxIcon.Exclamation);
						}
						EnableButtons();
					}
					else
						return false;
				}

				// In single-source mode rows are added only into an empty list. In all-servers
				// mode each source's projects are appended, and AddToProjectList merges
				// duplicates.
				if (Kernel.ConfigOptions.ShowProjectsFromAllServers || _projectList.Items.Count == 0)
				{
					if (projectSource.LoadedProjects != null)
					{
						for (int i = 0; i < projectSource.LoadedProjects.Count; i++)
						{
							item = AddToProjectList(projectSource.LoadedProjects.Item(i), projectSource.ServerName, projectSource.AuthenticationMode);

							if (item != null)
							{
								if (_applicationAssistant.ActiveProject != null && projectSource.ProjectSourceName == _applicationAssistant.ActiveProject.ProjectSource.ProjectSourceName && projectSource.LoadedProjects.Item(i).ProjectName == _applicationAssistant.ActiveProject.ProjectName)
								{
									Font f = new Font(item.Font, FontStyle.Bold);
									item.Font = f;
								}
								if (item.Text == ConfigOptions.LastProjectName)
									item.Selected = true;
							}
						}
					}
				}

				for (int i = 0; i < _projectList.Items.Count; i++)
				{
					if (_projectList.Items[i].Selected)
					{
						_projectList.EnsureVisible(i);
						break;
					}
				}

				EnableButtons();

				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				Kernel.ApplicationAssistant.ResetAlerts();
			}
		}

		/// <summary>
		/// Searches existing rows for the same ProjectID and the same server text, both ignoring
		/// case. On a match it ORs authMode into that row's Tag and returns null, so callers skip
		/// bolding and selection. Otherwise it adds a row with a connected or not-connected icon
		/// from IsSessionValid. Example: project P on server S seen under Standard and then LDAP
		/// yields one row with flags 0x11. Exceptions also return null.
		/// </summary>
		private ListViewItem AddToProjectList(Project project, string serverName, EnumMWSAuthMode authMode)
		{
			try
			{
				for (int i = 0; i < _projectList.Items.Count; i++)
				{
					if (String.Compare(((Project)(ProjectWithAuthModes)_projectList.Items[i].Tag).ProjectID, project.ProjectID, true) == 0)
					{
						if (String.Compare(_projectList.Items[i].SubItems[(int)ProjectListColumns.COL_SERVER].Text, serverName, true) == 0)
						{
							((ProjectWithAuthModes)_projectList.Items[i].Tag).AddAuthMode(authMode);
							return null;
						}
					}
				}

				ListViewItem item = null;

				item = _projectList.Items.Add(project.ProjectName, 
						(project.IsSessionValid()) ? (int)EnumSmallIcons.ICO_PROJECT_CONNECTED : (int)EnumSmallIcons.ICO_PROJECT_NOT_CONNECTED);
				item.Tag = new ProjectWithAuthModes(project, authMode);
				item.SubItems.Add(serverName);
				item.SubItems.Add(Utils.GetBooleanString(project.IsConnected));
				item.SubItems.Add(project.Description);
				
				return item;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Clears the project list and dispatches on the two flags. In login-first mode
		/// _currentConnectedPS is reset. In all-servers mode, only sources whose mode equals
		/// _currentAuthMode (the combo's choice) are queried. A failing source sets the result
		/// false, but later sources are still tried.
		/// </summary>
		private bool PopulateProjects(ProjectSource projectSource, bool loadFromWebServices)
		{
			bool ret = true;

			_projectList.Items.Clear();

			if (Kernel.ConfigOptions.ShowLoadedProjectsBeforeLogin)
			{
				if (Kernel.ConfigOptions.ShowProjectsFromAllServers)
				{
					for (int i = 0; i < Kernel.ProjectSources.Count; i++)
					{
						if (!PopulateLoadedProjects(Kernel.ProjectSources.Item(i)))
							ret = false;
					}
					return ret;
				}
				else
				{
					return PopulateLoadedProjects(projectSource);
				}
			}
			else
			{
				_currentConnectedPS = null;

				if (Kernel.ConfigOptions.ShowProjectsFromAllServers)
				{
					for (int i = 0; i < Kernel.ProjectSources.Count; i++)
					{
						if (Kernel.ProjectSources.Item(i).AuthenticationMode == _currentAuthMode)
						{
							if (!PopulateValidProjects(Kernel.ProjectSources.Item(i), loadFromWebServices))
								ret = false;
						}
					}
					return ret;
				}
				else
				{
					return PopulateValidProjects(projectSource, loadFromWebServices);
				}
			}
		}

		/// <summary>
		/// Looks up the cached connected source for the typed login and password first. With
		/// loadFromWebServices it fetches through GetProjectsAsync, which replaces
		/// _currentConnectedPS. If that is null after the wait, or the wait was cancelled, it
		/// returns false. Without fetching, it lists only what the cache already holds. No projects
		/// gives a warning, not a failure.
		/// </summary>
		private bool PopulateValidProjects(ProjectSource projectSource, bool loadFromWebServices)
		{
			DialogResult res;

			try
			{
				Kernel.ApplicationAssistant.TurnOffAlerts();

				ListViewItem item;
				WaitDialog wait = new WaitDialog(Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_PROJECTS", projectSource.ProjectSourceName, projectSource.GetExtendedServerName()));			

				_currentConnectedPS = projectSource.GetConnectedProjectSource(Utils.AdjustLoginDomain(_loginIDText.Text, projectSource.AuthenticationMode), _passwordText.Text, projectSource.AuthenticationMode, false);

				if (loadFromWebServices)
				{
					wait.CanAbort = true;
					ThreadParameters param = new ThreadParameters();
					param.Parameters.Add(wait);
					param.Parameters.Add(projectSource);
					WaitCallback waitCallback1 = new WaitCallback(GetProjectsAsync);
					ManagedThreadPool.QueueUserWorkItem(waitCallback1, param);
					res = wait.ShowDialog(this);
					if ((_currentConnectedPS != null) && res != DialogResult.Cancel)
					{
						if (_currentConnectedPS.Projects.Count == 0)
						{
							Utils.DisplayEVRELOROfficeError(
								/*parent:*/this,
								/*message:*/Utils.GetEVRELOROfficeString("MOZ_NO_PROJECTS2", projectSource.ProjectSourceName),
								/*buttons:*/MessageBoxButtons.OK,
								/*icon:*/MessageBoxIcon.Exclamation);
						}
						EnableButtons();
					}
					else
						return false;
				}

				// Credentials are filled in after the fetch so PopulateCredentials sees the login
				// now held by _currentConnectedPS.
				PopulateCredentials(projectSource, projectSource.AuthenticationMode);

				if (Kernel.ConfigOptions.ShowProjectsFromAllServers || _projectList.Items.Count == 0)
				{
					if (_currentConnectedPS != null)
					{
						for (int i = 0; i < _currentConnectedPS.Projects.Count; i++)
						{
							item = AddToProjectList(_currentConnectedPS.Projects.Item(i), _currentConnectedPS.ServerName, _currentConnectedPS.AuthenticationMode);

							if (item != null)
							{
								if (_applicationAssistant.ActiveProject != null && projectSource.ProjectSourceName == _applicationAssistant.ActiveProject.ProjectSource.ProjectSourceName && _currentConnectedPS.Projects.Item(i).ProjectName == _applicationAssistant.ActiveProject.ProjectName)
								{
									Font f = new Font(item.Font, FontStyle.Bold);
									item.Font = f;
								}
								if (item.Text == ConfigOptions.LastProjectName)
									item.Selected = true;
							}
						}
					}
				}

				for (int i = 0; i < _projectList.Items.Count; i++)
				{
					if (_projectList.Items[i].Selected)
					{
						_projectList.EnsureVisible(i);
						break;
					}
				}

				EnableButtons();

				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				Kernel.ApplicationAssistant.ResetAlerts();
			}
		}

		/// <summary>
		/// Sets _currentAuthMode from authMode, but a non-null source replaces it with the source's
		/// own mode and supplies its saved ConnectionInfo. A saved password is used only when
		/// SaveLastLoginPassword is on. Setting the text boxes raises their TextChanged handlers.
		/// ShowCredentialControls runs last, so visibility follows the final mode.
		/// </summary>
		private void PopulateCredentials(ProjectSource wsProjectSource, EnumMWSAuthMode authMode)
		{
			ConnectionInfo connection;

			_currentAuthMode = authMode;

			_loginGroup.Text = Utils.GetEVRELOROfficeString("MOZ_CONNECT_DIALOG_LOGIN_GROUP_TEXT", WebServicesHelper.ToString(_currentAuthMode));

			connection = null;
			if (wsProjectSource != null)
			{
				_currentAuthMode = wsProjectSource.AuthenticationMode;
				connection = Kernel.ConnectionInfos.FindConnection(wsProjectSource);
			}
			string login = connection != null ? connection.Login : string.Empty;
			string password = string.Empty;
			if (connection != null && ConfigOptions.SaveLastLoginPassword)
			{
				password = connection.Password;
			}

			if (_currentAuthMode == EnumMWSAuthMode.MWSAnonymous || _currentAuthMode == EnumMWSAuthMode.MWSSimpleSecurityPlugIn)
			{
				// no credentials required for "Anonymous" and "SimpleSecurityPlugin"
				_loginIDLabel.Enabled = false;
				_passwordLabel.Enabled = false;
				_loginIDText.Enabled = _loginIDLabel.Enabled;
				_passwordText.Enabled = _passwordLabel.Enabled;
				_loginIDText.Text = string.Empty;
				_passwordText.Text = string.Empty;
			}
			else if (_currentAuthMode == EnumMWSAuthMode.MWSNTCredential || _currentAuthMode == EnumMWSAuthMode.MWSIntegrated)
			{
				// login id is optional for "WindowsNT" and "Integrated"
				if (_currentConnectedPS != null && _currentConnectedPS.LoginID.Length > 0)
				{
					_loginIDText.Text = _currentConnectedPS.LoginID;
					_passwordText.Text = _currentConnectedPS.Password;
				}
				else
				{
					if (login.Length == 0)
						_loginIDText.Text = Utils.GetCurrentNTLoginID();
					else
						_loginIDText.Text = login;
					_passwordText.Text = password;
				}
				_loginIDLabel.Enabled = true;
				_loginIDText.Enabled = _loginIDLabel.Enabled;
				EnableNTPassword(_loginIDText.Text);
			}
			else
			{
				// regular authentication
				if (_currentConnectedPS != null && _currentConnectedPS.LoginID.Length > 0)
				{
					_loginIDText.Text = _currentConnectedPS.LoginID;
					_passwordText.Text = _currentConnectedPS.Password;
				}
				else
				{
					_loginIDText.Text = login;
					_passwordText.Text = password;
				}
				_loginIDLabel.Enabled = true;
				_loginIDText.Enabled = _loginIDLabel.Enabled;
				_passwordLabel.Enabled = true;
				_passwordText.Enabled = _passwordLabel.Enabled;
			}

			ShowCredentialControls(_currentAuthMode);
		}

		/// <summary>
		/// Rebuilds the combo from the row's recorded flags and selects the entry for
		/// _currentAuthMode. If none matches, Standard is chosen when present, otherwise the first
		/// item. Setting SelectedItem can raise the combo's SelectedIndexChanged handler. With no
		/// flags the combo is just hidden.
		/// </summary>
		private void PopulateAuthModesList(ProjectWithAuthModes pwa)
		{
			_authModesCombo.Items.Clear();
			
			if (pwa.HasAuthAnonymous())
			{
				_authModesCombo.Items.Add(WebServicesHelper.ToString(EnumMWSAuthMode.MWSAnonymous));
				if (_currentAuthMode == EnumMWSAuthMode.MWSAnonymous)
					_authModesCombo.SelectedItem = WebServicesHelper.ToString(EnumMWSAuthMode.MWSAnonymous);
			}
			if (pwa.HasAuthIntegrated())
			{
				_authModesCombo.Items.Add(WebServicesHelper.ToString(EnumMWSAuthMode.MWSIntegrated));
				if (_currentAuthMode == EnumMWSAuthMode.MWSIntegrated)
					_authModesCombo.SelectedItem = WebServicesHelper.ToString(EnumMWSAuthMode.MWSIntegrated);
			}
			if (pwa.HasAuthLDAP())
			{
				_authModesCombo.Items.Add(WebServicesHelper.ToString(EnumMWSAuthMode.MWSLDAP));
				if (_currentAuthMode == EnumMWSAuthMode.MWSLDAP)
					_authModesCombo.SelectedItem = WebServicesHelper.ToString(EnumMWSAuthMode.MWSLDAP);
			}
			if (pwa.HasAuthPassthru())
			{
				_authModesCombo.Items.Add(WebServicesHelper.ToString(EnumMWSAuthMode.MWSPassThru));
				if (_currentAuthMode == EnumMWSAuthMode.MWSPassThru)
					_authModesCombo.SelectedItem = WebServicesHelper.ToString(EnumMWSAuthMode.MWSPassThru);
			}
			if (pwa.HasAuthStandard())
			{
				_authModesCombo.Items.Add(WebServicesHelper.ToString(EnumMWSAuthMode.MWSStandard));
				if (_currentAuthMode == EnumMWSAuthMode.MWSStandard)
					_authModesCombo.SelectedItem = WebServicesHelper.ToString(EnumMWSAuthMode.MWSStandard);
			}
			if (pwa.HasAuthTrusted())
			{
				_authModesCombo.Items.Add(WebServicesHelper.ToString(EnumMWSAuthMode.MWSSimpleSecurityPlugIn));
				if (_currentAuthMode == EnumMWSAuthMode.MWSSimpleSecurityPlugIn)
					_authModesCombo.SelectedItem = WebServicesHelper.ToString(EnumMWSAuthMode.MWSSimpleSecurityPlugIn);
			}
			if (pwa.HasAuthWarehouse())
			{
				_authModesCombo.Items.Add(WebServicesHelper.ToString(EnumMWSAuthMode.MWSWarehousePassthru));
				if (_currentAuthMode == EnumMWSAuthMode.MWSWarehousePassthru)
					_authModesCombo.SelectedItem = WebServicesHelper.ToString(EnumMWSAuthMode.MWSWarehousePassthru);
			}
			if (pwa.HasAuthWindows())
			{
				_authModesCombo.Items.Add(WebServicesHelper.ToString(EnumMWSAuthMode.MWSNTCredential));
				if (_currentAuthMode == EnumMWSAuthMode.MWSNTCredential)
					_authModesCombo.SelectedItem = WebServicesHelper.ToString(EnumMWSAuthMode.MWSNTCredential);
			}

			if (_authModesCombo.Items.Count > 0)
			{
				if (_authModesCombo.SelectedItem == null)
				{
					if (pwa.HasAuthStandard())
						_authModesCombo.SelectedItem = WebServicesHelper.ToString(EnumMWSAuthMode.MWSStandard);
					else
						_authModesCombo.SelectedItem = _authModesCombo.Items[0].ToString();
				}
				// Because a source is passed, PopulateCredentials ends with _currentAuthMode set
				// to that source's own mode and loads that source's saved login.
				PopulateCredentials(((Project)pwa).ProjectSource.ProjectSource, GetAuthModeEnum(_authModesCombo.SelectedItem.ToString()));
				_authModesCombo.Visible = _authModesCombo.Items.Count > 1;
			}
			else
				_authModesCombo.Visible = false;
		}

		/// <summary>
		/// Adds the display text for authMode unless an item with identical text exists. Example:
		/// sources using Standard, LDAP and Standard leave two items.
		/// </summary>
		private void PopulateAuthModesList(EnumMWSAuthMode authMode)
		{
			for (int i = 0; i < _authModesCombo.Items.Count; i++)
			{
				if (_authModesCombo.Items[i].ToString() == WebServicesHelper.ToString(authMode))
					return;
			}
			_authModesCombo.Items.Add(WebServicesHelper.ToString(authMode));
		}

		/// <summary>
		/// The password is needed only when Utils.AuthenticatedNTLoginID rejects the typed ID, and
		/// the label and box are toggled together.
		/// </summary>
		private void EnableNTPassword(string loginID)
		{
			_passwordLabel.Enabled = !Utils.AuthenticatedNTLoginID(loginID);
			_passwordText.Enabled = _passwordLabel.Enabled;
		}

		/// <summary>
		/// Connects the selected project on a pool thread behind a cancellable wait dialog. In
		/// loaded-first mode the typed login, password and mode are first written onto the
		/// project's source. On success it updates the saved ConnectionInfo for the source, or
		/// creates one with a new GUID ID, and points ConfigOptions.LastConnection at it. In
		/// loaded-first mode it also makes sure a ConnectedProjectSource for these credentials
		/// exists. Otherwise _currentProject is cleared, so the result equals _currentProject !=
		/// null.
		/// </summary>
		private bool ConnectToProject()
		{
			if (_projectList.SelectedItems.Count == 0)
				return false;

			Project item = (ProjectWithAuthModes)_projectList.SelectedItems[0].Tag;

			WaitDialog wait = new WaitDialog(Utils.GetEVRELOROfficeString("MOZ_WAIT_CONNECTING", item.ProjectName));

			_currentProject = null;
			
			wait.CanAbort = true;
			if (Kernel.ConfigOptions.ShowLoadedProjectsBeforeLogin)
			{
				item.ProjectSource.LoginID = Utils.AdjustLoginDomain(_loginIDText.Text, _currentAuthMode);
				item.ProjectSource.Password = _passwordText.Text;
				item.ProjectSource.AuthenticationMode = _currentAuthMode;
			}

			ThreadParameters param = new ThreadParameters();
			param.Parameters.Add(wait);
			param.Parameters.Add(item);
			WaitCallback waitCallback1 = new WaitCallback(ConnectToProjectAsync);
			ManagedThreadPool.QueueUserWorkItem(waitCallback1, param);
			DialogResult res = wait.ShowDialog(this);
			if (_currentProject != null && _currentProject.IsConnected && res != DialogResult.Cancel)
			{
				// Save the last connection information
				ProjectSource projectSource = item.ProjectSource.ProjectSource;
				ConnectionInfo connection = Kernel.ConnectionInfos.FindConnection(projectSource);
				if (connection == null)
				{
					connection = new ConnectionInfo();
					connection.ConnectionID = Guid.NewGuid().ToString();
					connection.ProjectSourceName = projectSource.ProjectSourceName;
					connection.ServerName = projectSource.ServerName;
					connection.PortNumber = projectSource.PortNumber;
					connection.AuthenticationMode = projectSource.AuthenticationMode;
					connection.Login = Utils.AdjustLoginDomain(_loginIDText.Text, projectSource.AuthenticationMode);
					// The password is persisted only when SaveLastLoginPassword is on; otherwise
					// an empty string is stored.
					connection.Password = ConfigOptions.SaveLastLoginPassword ? _passwordText.Text : string.Empty;
					connection.ProjectName = _currentProject.ProjectName;
					connection.ProjectID = _currentProject.ProjectID;
                    Kernel.ConnectionInfos.Add(connection);
                }
				else
				{
					// An existing entry keeps its own recorded mode when adjusting the login
					// domain.
					connection.Login = Utils.AdjustLoginDomain(_loginIDText.Text, connection.AuthenticationMode);
					connection.Password = ConfigOptions.SaveLastLoginPassword ? _passwordText.Text : string.Empty;
					connection.ProjectName = _currentProject.ProjectName;
					connection.ProjectID = _currentProject.ProjectID;
				}
				ConfigOptions.LastConnection = connection.ConnectionID;

				if (Kernel.ConfigOptions.ShowLoadedProjectsBeforeLogin)
				{
					ConnectedProjectSource cps = projectSource.GetConnectedProjectSource(Utils.AdjustLoginDomain(_loginIDText.Text, projectSource.AuthenticationMode), _passwordText.Text, projectSource.AuthenticationMode, false);
					if (cps == null)
					{
						// Registers a copy of the project's connected source so later lookups with
						// the same credentials find it.
						cps = new ConnectedProjectSource(projectSource);
						cps.Copy(item.ProjectSource);
						projectSource.ConnectedProjectSources.Add(cps);
					}
				}
			}
			else
			{
				_currentProject = null;
			}
			return (_currentProject != null);
		}

		/// <summary>
		/// Pool-thread worker for ConnectToProject. _currentProject is set only after Connect
		/// returns without throwing. The finally block closes the wait dialog as in
		/// GetProjectSources.
		/// </summary>
		internal void ConnectToProjectAsync(object inputParam)
		{
			WaitDialog wait = null;

			try
			{
				ThreadParameters param = (ThreadParameters)inputParam;
				wait = (WaitDialog)param.Parameters[0];
				Project wsProject = (Project)param.Parameters[1];

				wsProject.Connect(wait);
				_currentProject = wsProject;

				return;			
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(wait, e.Message);
				return;
			}
			finally
			{
				if (wait.DialogResult != DialogResult.Cancel)
				{
					while (wait.Visible == false)
						Thread.Sleep(0);
					wait.BeginInvoke(wait.CloseDialogDelegate);
				}
			}
		}

		/// <summary>
		/// In all-servers mode only project column widths are saved. Otherwise the Server column is
		/// widened back to its saved width first, so the stored widths never record it as 0.
		/// </summary>
		private void SaveColumnWidths()
		{
			if (Kernel.ConfigOptions.ShowProjectsFromAllServers)
			{
				ConfigOptions.ConnectionDialogProjectsColumnWidths = Utils.GetColumnWidths(_projectList);
			}
			else
			{
				// restore the Server column in case it was hidden in order to get the proper string
				_projectList.Columns[(int)ProjectListColumns.COL_SERVER].Width = _saveProjectServerColumnWidth;
				ConfigOptions.ConnectionDialogProjectsColumnWidths = Utils.GetColumnWidths(_projectList);
				ConfigOptions.ConnectionDialogProjectSourcesColumnWidths = Utils.GetColumnWidths(_projectSourceList);
			}
		}

		/// <summary>
		/// With no source selected, or a visible, enabled but empty login box, both action buttons
		/// are disabled and Enter maps to Cancel. Otherwise Get Projects is enabled. OK is enabled
		/// only when a project is selected, and Enter maps to OK if so, else to Get Projects.
		/// </summary>
		private void EnableButtons()
		{
			if (_projectSourceList.SelectedItems.Count > 0)
			{
                if (_loginIDText.Enabled && _loginIDText.Visible)
				{
                    if (_loginIDText.Text.Length > 0)
                        _getProjectsButton.Enabled = true;
                    else
                    {
                        _getProjectsButton.Enabled = false;
                        _okButton.Enabled = false;
                        AcceptButton = _cancelButton;
                        return;
                    }
				}
				else
				{
					_getProjectsButton.Enabled = true;
				}
			}
			else
			{
				_getProjectsButton.Enabled = false;
				_okButton.Enabled = false;
				AcceptButton = _cancelButton;
				return;
			}

			_okButton.Enabled = _projectList.SelectedItems.Count > 0;
			if (_okButton.Enabled)
			{
				AcceptButton = _okButton;
			}
			else
			{
				AcceptButton = _getProjectsButton;
			}
		}

		/// <summary>
		/// Widths are saved before Close so they come from the still-open lists.
		/// </summary>
		private void CloseDialog()
		{
			SaveColumnWidths();
			Close();
		}

		/// <summary>
		/// Does nothing in loaded-first mode. In single-source mode it looks up a cached connected
		/// source for the typed credentials. If it matches and the list is empty, the list is
		/// refilled from that cache with no server call. If the credentials differ, the list is
		/// cleared. In all-servers mode no lookup happens, so any edit clears the list.
		/// </summary>
		private void CredentialsTextChanged()
		{
			if (Kernel.ConfigOptions.ShowLoadedProjectsBeforeLogin)
				return;

			ConnectedProjectSource cps = null;

			// clear tickets, if password or login ID changes
			if (_currentAuthMode == EnumMWSAuthMode.MWSNTCredential)
				EnableNTPassword(_loginIDText.Text);

			if (!Kernel.ConfigOptions.ShowProjectsFromAllServers && _projectSourceList.SelectedItems.Count > 0)
			{
				ProjectSource wsProjectSource = (ProjectSource)_projectSourceList.SelectedItems[0].Tag;
				cps = wsProjectSource.GetConnectedProjectSource(Utils.AdjustLoginDomain(_loginIDText.Text, wsProjectSource.AuthenticationMode), _passwordText.Text, wsProjectSource.AuthenticationMode, false);
			}
			if (cps != null)
			{
				// Login is compared ignoring case, the password exactly.
				if (cps.LoginID.ToLower() == _loginIDText.Text.ToLower() && cps.Password == _passwordText.Text && _projectList.Items.Count == 0)
				{
					PopulateProjects((ProjectSource)_projectSourceList.SelectedItems[0].Tag, false);
				}
				else if (cps.LoginID.ToLower() != _loginIDText.Text.ToLower() || cps.Password != _passwordText.Text)
				{
					_projectList.Items.Clear();
				}
			}
			else
				_projectList.Items.Clear();
		
			EnableButtons();
		}

		/// <summary>
		/// The parameter shadows the field of the same name, so only the passed mode decides.
		/// Anonymous and the simple plug-in hide every credential control. NT and Integrated show
		/// the login fields only while the different-user box is checked. All other modes always
		/// show login and password.
		/// </summary>
		private void ShowCredentialControls(EnumMWSAuthMode _currentAuthMode)
		{
			if (_currentAuthMode == EnumMWSAuthMode.MWSAnonymous || _currentAuthMode == EnumMWSAuthMode.MWSSimpleSecurityPlugIn)
			{
				// no credentials required for "Anonymous" and "SimpleSecurityPlugin"
				_loginIDLabel.Visible = false;
				_loginIDText.Visible = false;
				_passwordLabel.Visible = false;
				_passwordText.Visible = false;
				_connectAsDifferentUserCheck.Visible = false;
			}
			else if (_currentAuthMode == EnumMWSAuthMode.MWSNTCredential || _currentAuthMode == EnumMWSAuthMode.MWSIntegrated)
			{
				// login id is optional for "WindowsNT" and "Integrated"
				_loginIDLabel.Visible = _connectAsDifferentUserCheck.Checked;
				_loginIDText.Visible = _connectAsDifferentUserCheck.Checked;
				_passwordLabel.Visible = _connectAsDifferentUserCheck.Checked;
				_passwordText.Visible = _connectAsDifferentUserCheck.Checked;
				_connectAsDifferentUserCheck.Visible = true;
			}
			else
			{
				// regular authentication
				_loginIDLabel.Visible = true;
				_loginIDText.Visible = true;
				_passwordLabel.Visible = true;
				_passwordText.Visible = true;
				_connectAsDifferentUserCheck.Visible = false;
			}
		}

		/// <summary>
		/// Single-source mode takes source name, server and mode from the selected source row.
		/// All-servers mode reads them from the selected project row's columns and _currentAuthMode
		/// instead. One five-line tooltip is shared by all three status panels.
		/// </summary>
		private void SetStatus()
		{
			string projectSourceName = string.Empty;
			string server = string.Empty;
			string authMode = string.Empty;
			string projectName = string.Empty;
			
			if (!Kernel.ConfigOptions.ShowProjectsFromAllServers &&
				_projectSourceList.SelectedItems != null && 
				_projectSourceList.SelectedItems.Count > 0)
			{
				projectSourceName = _projectSourceList.SelectedItems[0].Text;
				server = ((ProjectSource)_projectSourceList.SelectedItems[0].Tag).ServerName;
				authMode = WebServicesHelper.ToString(((ProjectSource)_projectSourceList.SelectedItems[0].Tag).AuthenticationMode);
			}
			if (_projectList.SelectedItems != null && _projectList.SelectedItems.Count > 0)
			{
				projectName = _projectList.SelectedItems[0].Text;
				if (Kernel.ConfigOptions.ShowProjectsFromAllServers)
				{
					projectSourceName = _projectList.SelectedItems[0].SubItems[(int)ProjectListColumns.COL_PROJECT].Text;
					server = _projectList.SelectedItems[0].SubItems[(int)ProjectListColumns.COL_SERVER].Text;
					authMode = WebServicesHelper.ToString(_currentAuthMode);
				}
			}

			_statusProjectSource.Text = projectSourceName;
			_statusProject.Text = projectName;
			_statusLoginID.Text = _loginIDText.Text;

			_statusProjectSource.ToolTipText = Utils.GetEVRELOROfficeString("MOZ_STATUS_PANEL_PROJECT_SOURCE", projectSourceName) + Environment.NewLine
				+ Utils.GetEVRELOROfficeString("MOZ_STATUS_PANEL_SERVER", server) + Environment.NewLine
				+ Utils.GetEVRELOROfficeString("MOZ_STATUS_PANEL_AUTH_MODE", authMode) + Environment.NewLine
				+ Utils.GetEVRELOROfficeString("MOZ_STATUS_PANEL_PROJECT", projectName) + Environment.NewLine
				+ Utils.GetEVRELOROfficeString("MOZ_STATUS_PANEL_LOGIN_ID", _statusLoginID.Text);
			_statusProject.ToolTipText = _statusProjectSource.ToolTipText;
			_statusLoginID.ToolTipText = _statusProjectSource.ToolTipText;
		}

		/// <summary>
		/// All-servers mode collapses the source list to zero width and disables the splitter.
		/// Otherwise the saved list width and column widths are restored.
		/// </summary>
		private void SetProjectSourcesWidth()
		{
			if (Kernel.ConfigOptions.ShowProjectsFromAllServers)
			{
				_projectSourceList.Size = new Size(0, _projectSourceList.Height);
				_projectSourceSplitter.Enabled = false;
			}
			else
			{
				_projectSourceList.Size = new Size(ConfigOptions.ConnectionDialogProjectSourcesWidth, _projectSourceList.Height);
				_projectSourceSplitter.Enabled = true;
				Utils.SetColumnWidths(ref _projectSourceList, ConfigOptions.ConnectionDialogProjectSourcesColumnWidths);
			}
		}

		/// <summary>
		/// Runs from the constructor and from every Display, so saved widths are reapplied before
		/// the Server column is captured and collapsed.
		/// </summary>
		private void SetProjectsWidth()
		{
			Utils.SetColumnWidths(ref _projectList, ConfigOptions.ConnectionDialogProjectsColumnWidths);

			if (!Kernel.ConfigOptions.ShowProjectsFromAllServers)
			{
				// Save the server column's width in case it is hidden only 
				// for this session (we don't want override the saved width)
				// and make the column wider in order to get the proper string.
				_saveProjectServerColumnWidth = _projectList.Columns[(int)ProjectListColumns.COL_SERVER].Width;
				_projectList.Columns[(int)ProjectListColumns.COL_SERVER].Width = 0;
			}
		}

		/// <summary>
		/// Inverse of WebServicesHelper.ToString for the eight modes listed, ignoring case. Any
		/// other text, including a translation not matched here, maps to MWSNone.
		/// </summary>
		private EnumMWSAuthMode GetAuthModeEnum(string authModeString)
		{
			if (String.Compare(authModeString, WebServicesHelper.ToString(EnumMWSAuthMode.MWSAnonymous), true) == 0)
				return EnumMWSAuthMode.MWSAnonymous;
			else if (String.Compare(authModeString, WebServicesHelper.ToString(EnumMWSAuthMode.MWSIntegrated), true) == 0)
				return EnumMWSAuthMode.MWSIntegrated;
			else if (String.Compare(authModeString, WebServicesHelper.ToString(EnumMWSAuthMode.MWSLDAP), true) == 0)
				return EnumMWSAuthMode.MWSLDAP;
			else if (String.Compare(authModeString, WebServicesHelper.ToString(EnumMWSAuthMode.MWSNTCredential), true) == 0)
				return EnumMWSAuthMode.MWSNTCredential;
			else if (String.Compare(authModeString, WebServicesHelper.ToString(EnumMWSAuthMode.MWSPassThru), true) == 0)
				return EnumMWSAuthMode.MWSPassThru;
			else if (String.Compare(authModeString, WebServicesHelper.ToString(EnumMWSAuthMode.MWSSimpleSecurityPlugIn), true) == 0)
				return EnumMWSAuthMode.MWSSimpleSecurityPlugIn;
			else if (String.Compare(authModeString, WebServicesHelper.ToString(EnumMWSAuthMode.MWSStandard), true) == 0)
				return EnumMWSAuthMode.MWSStandard;
			else if (String.Compare(authModeString, WebServicesHelper.ToString(EnumMWSAuthMode.MWSWarehousePassthru), true) == 0)
				return EnumMWSAuthMode.MWSWarehousePassthru;
			else
				return EnumMWSAuthMode.MWSNone;
		}
		#endregion

		#region Events
		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			CloseDialog();
		}

		/// <summary>
		/// Reaches this handler only while the button is enabled, which EnableButtons allows only
		/// with a selected source.
		/// </summary>
		private void _getProjectsButton_Click(object sender, System.EventArgs e)
		{
			PopulateProjects((ProjectSource)_projectSourceList.SelectedItems[0].Tag, true);
		}

		private void _okButton_Click(object sender, System.EventArgs e)
		{
			// IsConnected is checked again because ConnectToProject may be reached from other
			// paths.
			if (ConnectToProject() && _currentProject.IsConnected)
			{
				DialogResult = DialogResult.OK;
				CloseDialog();
			}
		}

		private void _projectSourceList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			Utils.SortListViewColumns(_projectSourceList, e.Column);
		}

		private void _projectList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			Utils.SortListViewColumns(_projectList, e.Column);
		}

		/// <summary>
		/// Pool-thread worker for PopulateLoadedProjects. The result is left on the source's
		/// LoadedProjects rather than returned.
		/// </summary>
		private void GetLoadedProjects(object inputParam)
		{
			WaitDialog wait = null;

			try
			{
				ThreadParameters param = (ThreadParameters)inputParam;
				wait = (WaitDialog)param.Parameters[0];
				ProjectSource wsProjectSource = (ProjectSource)param.Parameters[1];

				wsProjectSource.GetLoadedProjects(wait);

				return;			
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(wait, e.Message);
				return;
			}
			finally
			{
				if (wait.DialogResult != DialogResult.Cancel)
				{
					while (wait.Visible == false)
						Thread.Sleep(0);
					wait.BeginInvoke(wait.CloseDialogDelegate);
				}
			}
		}

		/// <summary>
		/// In single-source mode a new selection refills projects from the cache only (false), with
		/// no server call. Buttons and status are refreshed in every mode.
		/// </summary>
		private void _projectSourceList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!Kernel.ConfigOptions.ShowProjectsFromAllServers)
			{
				if (_projectSourceList.SelectedItems != null && _projectSourceList.SelectedItems.Count > 0)
				{
					PopulateProjects((ProjectSource)_projectSourceList.SelectedItems[0].Tag, false);
				}
			}
			EnableButtons();
			SetStatus();
		}

		private void _projectList_DoubleClick(object sender, System.EventArgs e)
		{
			if (ConnectToProject())
			{
				DialogResult = DialogResult.OK;
				CloseDialog();
			}
		}

		/// <summary>
		/// Unlike a single click, a double-click fetches projects from the server.
		/// </summary>
		private void _projectSourceList_DoubleClick(object sender, System.EventArgs e)
		{
			PopulateProjects((ProjectSource)_projectSourceList.SelectedItems[0].Tag, true);
		}

		/// <summary>
		/// With both flags set, selecting a project rebuilds the auth-mode combo from the modes
		/// recorded for that row.
		/// </summary>
		private void _projectList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (Kernel.ConfigOptions.ShowProjectsFromAllServers && Kernel.ConfigOptions.ShowLoadedProjectsBeforeLogin)
			{
				if (_projectList.SelectedItems != null && _projectList.SelectedItems.Count > 0)
				{
					PopulateAuthModesList((ProjectWithAuthModes)_projectList.SelectedItems[0].Tag);
				}
			}
			SetStatus();
			EnableButtons();
		}

		private void _loginIDText_TextChanged(object sender, System.EventArgs e)
		{
			CredentialsTextChanged();
			SetStatus();
		}

		private void _passwordText_TextChanged(object sender, System.EventArgs e)
		{
			CredentialsTextChanged();
		}

		/// <summary>
		/// Position is saved only when not minimized, so a minimized window's coordinates are not
		/// persisted.
		/// </summary>
		private void ConnectDialog_LocationChanged(object sender, System.EventArgs e)
		{
			if (WindowState != FormWindowState.Minimized)
			{
				ConfigOptions.ConnectionDialogX = Location.X;
				ConfigOptions.ConnectionDialogY = Location.Y;
			}
		}

		private void ConnectDialog_SizeChanged(object sender, System.EventArgs e)
		{
			if (WindowState != FormWindowState.Minimized)
			{
				ConfigOptions.ConnectionDialogWidth = Width;
				ConfigOptions.ConnectionDialogHeight = Height;
			}
		}

		/// <summary>
		/// Width is saved only in single-source mode, because all-servers mode forces the list to
		/// zero width.
		/// </summary>
		private void _projectSourceList_SizeChanged(object sender, System.EventArgs e)
		{
			if (WindowState != FormWindowState.Minimized && !Kernel.ConfigOptions.ShowProjectsFromAllServers)
			{
				ConfigOptions.ConnectionDialogProjectSourcesWidth = _projectSourceList.Width;
			}
		}

		private void _projectList_MouseMove(object sender, MouseEventArgs e)
		{
			Utils.SetToolTip(_projectList, _toolTip, e.X, e.Y, ref _lastProjectsViewIndex, ref _lastProjectsViewColumnIndex);
		}

		private void _projectSourceList_MouseMove(object sender, MouseEventArgs e)
		{
			Utils.SetToolTip(_projectSourceList, _toolTip, e.X, e.Y, ref _lastProjectSourcesViewIndex, ref _lastProjectSourcesViewColumnIndex);
		}

		/// <summary>
		/// Unchecking resets the login to the current NT ID and clears the password. Those
		/// assignments raise TextChanged and so run CredentialsTextChanged.
		/// </summary>
		private void _connectAsDifferentUserCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			_loginIDLabel.Visible = _connectAsDifferentUserCheck.Checked;
			_loginIDText.Visible = _connectAsDifferentUserCheck.Checked;
			_passwordLabel.Visible = _connectAsDifferentUserCheck.Checked;
			_passwordText.Visible = _connectAsDifferentUserCheck.Checked;
			ConfigOptions.ConnectionDialogConnectDifferentUser = _connectAsDifferentUserCheck.Checked;
			if (!_connectAsDifferentUserCheck.Checked)
			{
				_loginIDText.Text = Utils.GetCurrentNTLoginID();
				_passwordText.Text = string.Empty;
			}
		}

		/// <summary>
		/// In all-servers mode with login before projects, the listed projects belong to the
		/// previous mode, so they and the cached connected source are dropped. A null source means
		/// no saved login is looked up for the new mode.
		/// </summary>
		private void _authModesCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (Kernel.ConfigOptions.ShowProjectsFromAllServers && !Kernel.ConfigOptions.ShowLoadedProjectsBeforeLogin) 
			{
				_projectList.Items.Clear();
				_currentConnectedPS = null;
			}
			PopulateCredentials(null, GetAuthModeEnum(_authModesCombo.SelectedItem.ToString()));
		}
		#endregion

        /// <summary>
        /// Builds the controls, loads texts and layout from resources and wires every event handler
        /// named in this class. Both lists sort ascending and allow a single full-row selection.
        /// The image list order defines the EnumSmallIcons indexes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectDialog));
            this._projectSourceList = new System.Windows.Forms.ListView();
            this._projectSourceColName = new System.Windows.Forms.ColumnHeader();
            this._projectSourceColAuthMode = new System.Windows.Forms.ColumnHeader();
            this._projectSourceColServer = new System.Windows.Forms.ColumnHeader();
            this._imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this._projectSourceSplitter = new System.Windows.Forms.Splitter();
            this._projectPanel = new System.Windows.Forms.Panel();
            this._authModesCombo = new System.Windows.Forms.ComboBox();
            this._statusBar = new System.Windows.Forms.StatusStrip();
            this._statusProjectSource = new System.Windows.Forms.ToolStripStatusLabel();
            this._statusProject = new System.Windows.Forms.ToolStripStatusLabel();
            this._statusLoginID = new System.Windows.Forms.ToolStripStatusLabel();
            this._projectList = new System.Windows.Forms.ListView();
            this._projectColName = new System.Windows.Forms.ColumnHeader();
            this._projectColServerName = new System.Windows.Forms.ColumnHeader();
            this._projectColConnected = new System.Windows.Forms.ColumnHeader();
            this._projectColDesc = new System.Windows.Forms.ColumnHeader();
            this._okButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this._loginGroup = new System.Windows.Forms.GroupBox();
            this._connectAsDifferentUserCheck = new System.Windows.Forms.CheckBox();
            this._getProjectsButton = new System.Windows.Forms.Button();
            this._passwordText = new System.Windows.Forms.TextBox();
            this._passwordLabel = new System.Windows.Forms.Label();
            this._loginIDText = new System.Windows.Forms.TextBox();
            this._loginIDLabel = new System.Windows.Forms.Label();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._projectPanel.SuspendLayout();
            this._statusBar.SuspendLayout();
            this._loginGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _projectSourceList
            // 
            this._projectSourceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._projectSourceColName,
            this._projectSourceColAuthMode,
            this._projectSourceColServer});
            resources.ApplyResources(this._projectSourceList, "_projectSourceList");
            this._projectSourceList.FullRowSelect = true;
            this._mozartHelp.SetHelpString(this._projectSourceList, resources.GetString("_projectSourceList.HelpString"));
            this._projectSourceList.HideSelection = false;
            this._projectSourceList.MultiSelect = false;
            this._projectSourceList.Name = "_projectSourceList";
            this._mozartHelp.SetShowHelp(this._projectSourceList, ((bool)(resources.GetObject("_projectSourceList.ShowHelp"))));
            this._projectSourceList.SmallImageList = this._imageListSmall;
            this._projectSourceList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this._projectSourceList.UseCompatibleStateImageBehavior = false;
            this._projectSourceList.View = System.Windows.Forms.View.Details;
            this._projectSourceList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._projectSourceList_ColumnClick);
            this._projectSourceList.SelectedIndexChanged += new System.EventHandler(this._projectSourceList_SelectedIndexChanged);
            this._projectSourceList.SizeChanged += new System.EventHandler(this._projectSourceList_SizeChanged);
            this._projectSourceList.DoubleClick += new System.EventHandler(this._projectSourceList_DoubleClick);
            this._projectSourceList.MouseMove += new System.Windows.Forms.MouseEventHandler(this._projectSourceList_MouseMove);
            // 
            // _projectSourceColName
            // 
            resources.ApplyResources(this._projectSourceColName, "_projectSourceColName");
            // 
            // _projectSourceColAuthMode
            // 
            resources.ApplyResources(this._projectSourceColAuthMode, "_projectSourceColAuthMode");
            // 
            // _projectSourceColServer
            // 
            resources.ApplyResources(this._projectSourceColServer, "_projectSourceColServer");
            // 
            // _imageListSmall
            // 
            this._imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListSmall.ImageStream")));
            this._imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListSmall.Images.SetKeyName(0, "");
            this._imageListSmall.Images.SetKeyName(1, "Project.ico");
            this._imageListSmall.Images.SetKeyName(2, "ProjectConnected.ico");
            this._imageListSmall.Images.SetKeyName(3, "ProjectNotConnected.ico");
            // 
            // _projectSourceSplitter
            // 
            resources.ApplyResources(this._projectSourceSplitter, "_projectSourceSplitter");
            this._projectSourceSplitter.Name = "_projectSourceSplitter";
            this._mozartHelp.SetShowHelp(this._projectSourceSplitter, ((bool)(resources.GetObject("_projectSourceSplitter.ShowHelp"))));
            this._projectSourceSplitter.TabStop = false;
            // 
            // _projectPanel
            // 
            this._projectPanel.Controls.Add(this._authModesCombo);
            this._projectPanel.Controls.Add(this._statusBar);
            this._projectPanel.Controls.Add(this._projectList);
            this._projectPanel.Controls.Add(this._okButton);
            this._projectPanel.Controls.Add(this._cancelButton);
            this._projectPanel.Controls.Add(this._loginGroup);
            resources.ApplyResources(this._projectPanel, "_projectPanel");
            this._projectPanel.Name = "_projectPanel";
            this._mozartHelp.SetShowHelp(this._projectPanel, ((bool)(resources.GetObject("_projectPanel.ShowHelp"))));
            // 
            // _authModesCombo
            // 
            resources.ApplyResources(this._authModesCombo, "_authModesCombo");
            this._authModesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._authModesCombo.FormattingEnabled = true;
            this._authModesCombo.Name = "_authModesCombo";
            this._mozartHelp.SetShowHelp(this._authModesCombo, ((bool)(resources.GetObject("_authModesCombo.ShowHelp"))));
            this._authModesCombo.Sorted = true;
            this._authModesCombo.SelectedIndexChanged += new System.EventHandler(this._authModesCombo_SelectedIndexChanged);
            // 
            // _statusBar
            // 
            this._statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._statusProjectSource,
            this._statusProject,
            this._statusLoginID});
            resources.ApplyResources(this._statusBar, "_statusBar");
            this._statusBar.Name = "_statusBar";
            this._statusBar.ShowItemToolTips = true;
            // 
            // _statusProjectSource
            // 
            resources.ApplyResources(this._statusProjectSource, "_statusProjectSource");
            this._statusProjectSource.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this._statusProjectSource.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this._statusProjectSource.Name = "_statusProjectSource";
            this._statusProjectSource.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._statusProjectSource.Spring = true;
            // 
            // _statusProject
            // 
            resources.ApplyResources(this._statusProject, "_statusProject");
            this._statusProject.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this._statusProject.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this._statusProject.Name = "_statusProject";
            this._statusProject.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._statusProject.Spring = true;
            // 
            // _statusLoginID
            // 
            resources.ApplyResources(this._statusLoginID, "_statusLoginID");
            this._statusLoginID.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this._statusLoginID.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this._statusLoginID.Name = "_statusLoginID";
            this._statusLoginID.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._statusLoginID.Spring = true;
            // 
            // _projectList
            // 
            resources.ApplyResources(this._projectList, "_projectList");
            this._projectList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._projectColName,
            this._projectColServerName,
            this._projectColConnected,
            this._projectColDesc});
            this._projectList.FullRowSelect = true;
            this._mozartHelp.SetHelpString(this._projectList, resources.GetString("_projectList.HelpString"));
            this._projectList.HideSelection = false;
            this._projectList.MultiSelect = false;
            this._projectList.Name = "_projectList";
            this._mozartHelp.SetShowHelp(this._projectList, ((bool)(resources.GetObject("_projectList.ShowHelp"))));
            this._projectList.SmallImageList = this._imageListSmall;
            this._projectList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this._projectList.UseCompatibleStateImageBehavior = false;
            this._projectList.View = System.Windows.Forms.View.Details;
            this._projectList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._projectList_ColumnClick);
            this._projectList.SelectedIndexChanged += new System.EventHandler(this._projectList_SelectedIndexChanged);
            this._projectList.DoubleClick += new System.EventHandler(this._projectList_DoubleClick);
            this._projectList.MouseMove += new System.Windows.Forms.MouseEventHandler(this._projectList_MouseMove);
            // 
            // _projectColName
            // 
            resources.ApplyResources(this._projectColName, "_projectColName");
            // 
            // _projectColServerName
            // 
            resources.ApplyResources(this._projectColServerName, "_projectColServerName");
            // 
            // _projectColConnected
            // 
            resources.ApplyResources(this._projectColConnected, "_projectColConnected");
            // 
            // _projectColDesc
            // 
            resources.ApplyResources(this._projectColDesc, "_projectColDesc");
            // 
            // _okButton
            // 
            resources.ApplyResources(this._okButton, "_okButton");
            this._mozartHelp.SetHelpString(this._okButton, resources.GetString("_okButton.HelpString"));
            this._okButton.Name = "_okButton";
            this._mozartHelp.SetShowHelp(this._okButton, ((bool)(resources.GetObject("_okButton.ShowHelp"))));
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._mozartHelp.SetHelpString(this._cancelButton, resources.GetString("_cancelButton.HelpString"));
            this._cancelButton.Name = "_cancelButton";
            this._mozartHelp.SetShowHelp(this._cancelButton, ((bool)(resources.GetObject("_cancelButton.ShowHelp"))));
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // _loginGroup
            // 
            resources.ApplyResources(this._loginGroup, "_loginGroup");
            this._loginGroup.Controls.Add(this._connectAsDifferentUserCheck);
            this._loginGroup.Controls.Add(this._getProjectsButton);
            this._loginGroup.Controls.Add(this._passwordText);
            this._loginGroup.Controls.Add(this._passwordLabel);
            this._loginGroup.Controls.Add(this._loginIDText);
            this._loginGroup.Controls.Add(this._loginIDLabel);
            this._mozartHelp.SetHelpString(this._loginGroup, resources.GetString("_loginGroup.HelpString"));
            this._loginGroup.Name = "_loginGroup";
            this._mozartHelp.SetShowHelp(this._loginGroup, ((bool)(resources.GetObject("_loginGroup.ShowHelp"))));
            this._loginGroup.TabStop = false;
            // 
            // _connectAsDifferentUserCheck
            // 
            resources.ApplyResources(this._connectAsDifferentUserCheck, "_connectAsDifferentUserCheck");
            this._mozartHelp.SetHelpString(this._connectAsDifferentUserCheck, resources.GetString("_connectAsDifferentUserCheck.HelpString"));
            this._connectAsDifferentUserCheck.Name = "_connectAsDifferentUserCheck";
            this._mozartHelp.SetShowHelp(this._connectAsDifferentUserCheck, ((bool)(resources.GetObject("_connectAsDifferentUserCheck.ShowHelp"))));
            this._connectAsDifferentUserCheck.UseVisualStyleBackColor = true;
            this._connectAsDifferentUserCheck.CheckedChanged += new System.EventHandler(this._connectAsDifferentUserCheck_CheckedChanged);
            // 
            // _getProjectsButton
            // 
            resources.ApplyResources(this._getProjectsButton, "_getProjectsButton");
            this._mozartHelp.SetHelpString(this._getProjectsButton, resources.GetString("_getProjectsButton.HelpString"));
            this._getProjectsButton.Name = "_getProjectsButton";
            this._mozartHelp.SetShowHelp(this._getProjectsButton, ((bool)(resources.GetObject("_getProjectsButton.ShowHelp"))));
            this._getProjectsButton.Click += new System.EventHandler(this._getProjectsButton_Click);
            // 
            // _passwordText
            // 
            resources.ApplyResources(this._passwordText, "_passwordText");
            this._mozartHelp.SetHelpString(this._passwordText, resources.GetString("_passwordText.HelpString"));
            this._passwordText.Name = "_passwordText";
            this._mozartHelp.SetShowHelp(this._passwordText, ((bool)(resources.GetObject("_passwordText.ShowHelp"))));
            this._passwordText.TextChanged += new System.EventHandler(this._passwordText_TextChanged);
            // 
            // _passwordLabel
            // 
            this._mozartHelp.SetHelpString(this._passwordLabel, resources.GetString("_passwordLabel.HelpString"));
            resources.ApplyResources(this._passwordLabel, "_passwordLabel");
            this._passwordLabel.Name = "_passwordLabel";
            this._mozartHelp.SetShowHelp(this._passwordLabel, ((bool)(resources.GetObject("_passwordLabel.ShowHelp"))));
            // 
            // _loginIDText
            // 
            resources.ApplyResources(this._loginIDText, "_loginIDText");
            this._mozartHelp.SetHelpString(this._loginIDText, resources.GetString("_loginIDText.HelpString"));
            this._loginIDText.Name = "_loginIDText";
            this._mozartHelp.SetShowHelp(this._loginIDText, ((bool)(resources.GetObject("_loginIDText.ShowHelp"))));
            this._loginIDText.TextChanged += new System.EventHandler(this._loginIDText_TextChanged);
            // 
            // _loginIDLabel
            // 
            this._mozartHelp.SetHelpString(this._loginIDLabel, resources.GetString("_loginIDLabel.HelpString"));
            resources.ApplyResources(this._loginIDLabel, "_loginIDLabel");
            this._loginIDLabel.Name = "_loginIDLabel";
            this._mozartHelp.SetShowHelp(this._loginIDLabel, ((bool)(resources.GetObject("_loginIDLabel.ShowHelp"))));
            // 
            // _mozartHelp
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            // 
            // ConnectDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._projectPanel);
            this.Controls.Add(this._projectSourceSplitter);
            this.Controls.Add(this._projectSourceList);
            this.HelpButton = true;
            this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectDialog";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.LocationChanged += new System.EventHandler(this.ConnectDialog_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.ConnectDialog_SizeChanged);
            this._projectPanel.ResumeLayout(false);
            this._projectPanel.PerformLayout();
            this._statusBar.ResumeLayout(false);
            this._statusBar.PerformLayout();
            this._loginGroup.ResumeLayout(false);
            this._loginGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #region Dispose
        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

	}
}
