using System.Runtime.InteropServices;

using System;
using System.Windows.Forms;
using System.Collections;

using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    /// <summary>
    /// This class defines a project. Users are allowed to set a project 
    /// name and ID.
    /// </summary>
    [Guid("CC668A05-FF4E-4de8-998F-7E1199776A6E"), ClassInterface(ClassInterfaceType.None)]
    public class Project : ObjectInfo, IMOIProject
    {
        /// <summary>
        /// This is the view mode passed when loading visualization lists.
        /// GetVisualizationDisplayName searches only lists with this same mode.
        /// </summary>
        private const int ViewModeVisualization = 50;

        private string _status;

        private ConnectedProjectSource _projectSource;

        private string _sessionID;

        private Folder _myReportsFolder;
        private Folder _sharedReportsFolder;
        private Folder _rootFolder;
        private Folder _reportObjectTemplatesFolder;
        private Folder _documentObjectTemplatesFolder;
        private string _myReportsFolderPath;
        private string _sharedReportsFolderPath;
        private string _reportObjectTemplatesFolderPath;
        private string _documentObjectTemplatesFolderPath;
        private bool _isConnected;
        private bool _hasBeenReconnected;

        private string _sessionLocale;

        private TreeView _folderTree;
        private string _folderPath;
        private MWSProjectSetting[] _projectSettings;
        private int _answerRestriction;

        private MWSVisualizationList[] _visualizations;
        private string _blankReportID;
        private string _blankDocumentID;
        private MWSUserPrivilege[] _userPrivileges;

        internal Project()
        {
            _type = EnumMWSObjectType.MWSProject;
            _isConnected = false;
            _hasBeenReconnected = false;

            _folderTree = null;
            _folderPath = string.Empty;
            _userPrivileges = null;
        }
        #region IMOIProject Members

        /// <summary>
        /// Specifies the ID of the project.
        /// </summary>
        public String ProjectID
        {
            get { return _objectID; }
            set { _objectID = value; }
        }

        /// <summary>
        /// Specifies the name of the project.
        /// </summary>
        public String ProjectName
        {
            get { return _objectName; }
            set { _objectName = value; }
        }
        /// <summary>
        /// Specifies the Status of a project. This is a hex Int32 that indicates if a 
        /// project is available (EVRELOR server up and running and the project loaded 
        /// on the intelligence server). 
        /// </summary>
        public String Status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Specifies the EVRELOR session ID assigned to this connection.
        /// </summary>
        public String SessionID
        {
            get { return _sessionID; }
            set { _sessionID = value; }
        }
        /// <summary>
        /// Specifies the reportID type that is used when a user creates a new report
        /// </summary>
        public String BlankReportID
        {
            get { return _blankReportID; }
            set { _blankReportID = value; }
        }
        /// <summary>
        /// Specifies the documentID type that is used when a user creates a new document
        /// </summary>
        public String BlankDocumentID
        {
            get { return _blankDocumentID; }
            set { _blankDocumentID = value; }
        }
        /// <summary>
        /// Specifies the project settings that are associated with a project.
        /// </summary>
        internal MWSProjectSetting[] ProjectSettings
        {
            get { return _projectSettings; }
            set { _projectSettings = value; }
        }
        // Stores the list of available visualization styles
        internal MWSVisualizationList[] Visualizations
        {
            get { return _visualizations; }
            set { _visualizations = value; }
        }
        // Stores the user's privileges within the project
        internal MWSUserPrivilege[] UserPrivileges
        {
            get { return _userPrivileges; }
            set { _userPrivileges = value; }
        }
        /// <summary>
        /// Returns the locale of the connected project
        /// This can be used to display error dialog boxes normally used by MOI
        /// </summary>
        public String SessionLocale
        {
            get { return _sessionLocale; }
            set { _sessionLocale = value; }
        }
        /// <summary>
        /// Returns the Reports Folder under user Home.
        /// </summary>
        public Folder MyReportsFolder
        {
            get { return _myReportsFolder; }
            set { _myReportsFolder = value; }
        }
        /// <summary>
        /// Returns the Reports Shared Reports folder.
        /// </summary>
        public Folder SharedReportsFolder
        {
            get { return _sharedReportsFolder; }
            set { _sharedReportsFolder = value; }
        }
        /// <summary>
        /// Returns the root folder.
        /// </summary>
        public Folder RootFolder
        {
            get { return _rootFolder; }
            set { _rootFolder = value; }
        }
        /// <summary>
        /// Returns the Reports special folder.
        /// </summary>
        public Folder ReportObjectTemplatesFolder
        {
            get { return _reportObjectTemplatesFolder; }
            set { _reportObjectTemplatesFolder = value; }
        }
        /// <summary>
        /// Returns the Documents special folder.
        /// </summary>
        public Folder DocumentObjectTemplatesFolder
        {
            get { return _documentObjectTemplatesFolder; }
            set { _documentObjectTemplatesFolder = value; }
        }
        /// <summary>
        /// Returns the fully qualified path of the Reports Folder.
        /// </summary>
        public String MyReportsFolderPath
        {
            get { return _myReportsFolderPath; }
            set { _myReportsFolderPath = value; }
        }
        /// <summary>
        /// Returns the fully qualified path of the Public Reports folder.
        /// </summary>
        public String SharedReportsFolderPath
        {
            get { return _sharedReportsFolderPath; }
            set { _sharedReportsFolderPath = value; }
        }
        /// <summary>
        /// Returns the fully qualified path of the Report Templates folder.
        /// </summary>
        public String ReportObjectTemplatesFolderPath
        {
            get { return _reportObjectTemplatesFolderPath; }
            set { _reportObjectTemplatesFolderPath = value; }
        }
        /// <summary>
        /// Returns the fully qualified path of the Document Templates folder.
        /// </summary>
        public String DocumentObjectTemplatesFolderPath
        {
            get { return _documentObjectTemplatesFolderPath; }
            set { _documentObjectTemplatesFolderPath = value; }
        }
        /// <summary>
        /// Returns the ID of the Reports Folder under People.
        /// </summary>
        public String MyReportsFolderID
        {
            get
            {
                if (_myReportsFolder == null)
                    return null;
                return _myReportsFolder.FolderID;
            }
        }
        /// <summary>
        /// Returns the ID of the Public Reports folder.
        /// </summary>
        public String SharedReportsFolderID
        {
            get
            {
                if (_sharedReportsFolder == null)
                    return null;
                return _sharedReportsFolder.FolderID;
            }
        }
        /// <summary>
        /// Returns the ID of the Root.
        /// </summary>
        public String RootFolderID
        {
            get
            {
                if (_rootFolder == null)
                    return null;
                return _rootFolder.FolderID;

            }
        }
        /// <summary>
        /// Returns the ID of the Report Templates folder.
        /// </summary>
        public String ReportObjectTemplatesFolderID
        {
            get
            {
                if (_reportObjectTemplatesFolder == null)
                    return null;
                return _reportObjectTemplatesFolder.FolderID;
            }
        }
        /// <summary>
        /// Returns the ID of the Document Templates folder.
        /// </summary>
        public String DocumentObjectTemplatesFolderID
        {
            get
            {
                if (_documentObjectTemplatesFolder == null)
                    return null;
                return _documentObjectTemplatesFolder.FolderID;
            }
        }

        internal ConnectedProjectSource ProjectSource
        {
            get { return _projectSource; }
            set { _projectSource = value; }
        }

        internal bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; }
        }

        internal bool HasBeenReconnected
        {
            get { return _hasBeenReconnected; }
            set { _hasBeenReconnected = value; }
        }

        /// <summary>
        /// Checks whether a session is valid.
        /// </summary>
        /// <returns>Returns a boolean value depending on whether a session
        /// is valid.</returns>
        internal bool IsSessionValid()
        {
            // When session checks are not allowed, the last known connection state is returned
            // without contacting the server.
            if (WebServicesHelper.AllowSessionCheck())
            {
                _isConnected = Kernel.IsSessionValid(this, null);
            }
            return _isConnected;
        }

        internal TreeView FolderTree
        {
            get
            {
                // The tree is created on first use, so this getter never returns null.
                if (_folderTree == null)
                {
                    _folderTree = new TreeView();
                }
                return _folderTree;
            }
            set { _folderTree = value; }
        }

        internal string FolderPath
        {
            get { return _folderPath; }
            set { _folderPath = value; }
        }

        public int AnswerRestriction
        {
            get { return _answerRestriction; }
            set { _answerRestriction = value; }
        }
        #endregion

        #region IMOIProject Members

        public void Connect(out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIError;
            // By Default we are not passing the context now
            bool bretStatus = Connect(null);
            if (bretStatus)
            {
                // Set the status to be connected
                status = EnumMOIErrorStatus.MOISuccess;
            }
        }
        public void Disconnect()
        {
            if (_isConnected)
            {
                Kernel.DisconnectFromProject(this);
            }
            // The cached tree and path are cleared even when the project was not connected, so no
            // stale folders survive a disconnect.
            if (_folderTree != null)
            {
                _folderTree.Nodes.Clear();
            }
            _folderPath = string.Empty;
        }

        public bool GetNewSession()
        {
            // The lock stops two threads from reconnecting the same project at the same time.
            lock (this)
            {
                try
                {
                    // Each thread records the session ID it last used in a named data slot keyed
                    // by its managed thread ID.
                    object objThreadData = System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot(System.Threading.Thread.CurrentThread.ManagedThreadId.ToString()));
                    string inSessionID = null;
                    if (objThreadData != null)
                    {
                        inSessionID = objThreadData.ToString();
                    }

                    // A reconnect happens only if this thread has no recorded session, or if its
                    // recorded session is still the current one and has therefore gone stale. If
                    // another thread has already replaced the session, the existing new session is
                    // reused without reconnecting.
                    if (inSessionID == null || inSessionID.Equals(_sessionID))
                    {
                        bool isSaved = Connect(null);
                        if (isSaved == false)
                        {
                            Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_INVALID_SESSION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    // The thread's slot is updated to the current session, so a later failure on
                    // this thread can tell whether a reconnect has already happened.
                    System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot(System.Threading.Thread.CurrentThread.ManagedThreadId.ToString()), _sessionID);
                    return true;
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry("Display", "Error", "BelraBex.Project.GetNewSession", exc.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Searches recursively from the root for report objects only, with no restrictions
        /// applied.
        /// </summary>
        public void GetAllReports(out ObjectInfos objectInfos)
        {
            objectInfos = null;
            Restrictions restrictions = new Restrictions();
            ObjectTypes objectTypes = new ObjectTypes();
            objectTypes.Add(EnumMWSObjectType.MWSReport);
            // The objectInfos value is set to null first so that it is defined even if the search
            // throws.
            objectInfos = Kernel.FindObjects(null, this, restrictions, objectTypes, (EnumMWSSearchFlags)(EnumMWSSearchFlags.MWSRootRecursive));
        }

        // The parent form lets the folder dialogs open over the current window
        // instead of stacking behind other windows.
        public void GetFolderContents(Form parentDialog, string folderPath, out ObjectInfos objectInfos)
        {
            objectInfos = null;
            //Initialize an empty folder and get its contents			
            Folder folder = new Folder();
            // A temporary Folder loads the contents, and only its Contents collection is returned
            // to the caller.
            folder.Initialize(this, folderPath);
            folder.GetContents(this, parentDialog);
            objectInfos = folder.Contents;
        }
        public void GetFolderContents(string folderPath, out ObjectInfos objectInfos)
        {
            // A null parent lets any dialog shown during loading open without an owner window.
            Form parentDialog = null;
            GetFolderContents(parentDialog, folderPath, out objectInfos);
        }

        public void GetFolderContents(Form parentDialog, string folderPath, string folderID, out ObjectInfos objectInfos)
        {
            objectInfos = null;
            //Initialize an empty folder and get its contents			
            Folder folder = new Folder();
            folder.Initialize(this, folderPath, folderID);
            folder.GetContents(this, parentDialog);
            objectInfos = folder.Contents;
        }
        public void GetFolderContents(string folderPath, string folderID, out ObjectInfos objectInfos)
        {
            Form parentDialog = null;
            GetFolderContents(parentDialog, folderPath, folderID, out objectInfos);
        }
        public void GetHistoryList(out HistoryItems historyItems)
        {
            historyItems = Kernel.GetHistoryList(this, null);
        }
        public void GetHistoryList(Form parentDialog, out HistoryItems historyItems)
        {
            historyItems = Kernel.GetHistoryList(this, parentDialog);
        }
        public void GetAttributeElements(PromptAttributeInfo attribute, int startIndex,
            int count, string searchRestrictions, out PromptElementInfos elements)
        {
            // Always returns null elements.
            elements = null;
        }
        // Unified search capability
        public void SearchObjects(Restrictions restrictions, ObjectTypes objectTypes, EnumMWSSearchFlags searchFlags, out ObjectInfos objectInfos)
        {
            objectInfos = Kernel.FindObjects(null, this, restrictions, objectTypes, searchFlags);
        }
        // Simplifies API calls regarding projects and contexts
        public static EnumFindProjectStatus FindProject(string projectSourceServerName, 
            string projectSourceName, string projectName, string projectID, string loginID, 
            string password, EnumMWSAuthMode authMode, out Project project)
        {
            EnumFindProjectStatus rc = Kernel.FindProject(null, projectSourceServerName, 
                projectSourceName, projectName, projectID, loginID, password, authMode, out project);
            return rc;
        }
        #endregion

        /// <summary>
        /// Visualization lists are loaded only after a successful connection, so after a failed
        /// connect _visualizations keeps its previous value.
        /// </summary>
        internal bool Connect(Form parentDialog)
        {
            _isConnected = Kernel.ConnectToProject(_projectSource, this, parentDialog);
            if (_isConnected)
            {
                _visualizations = Kernel.GetVisualizationLists(this, ViewModeVisualization, parentDialog);
            }
            return _isConnected;
        }
        // Returns the description of a visualization style instead of its style name,
        // looked up among all visualization styles of the project.
        internal string GetVisualizationDisplayName(string visualization)
        {
            // If the lists are not loaded or the style is not found, an empty string is returned
            // instead of null. The first match ends both loops.
            string strDisplayName = string.Empty;
            bool foundStyle = false;
            if (_visualizations != null)
            {
                for (int listIndex = 0; listIndex < _visualizations.Length && !foundStyle; listIndex++)
                {
                    if (_visualizations[listIndex].ViewMode == ViewModeVisualization)
                    {
                        for (int index = 0; index < _visualizations[listIndex].Visualizations.Length && !foundStyle; index++)
                        {
                            if (_visualizations[listIndex].Visualizations[index].StyleName == visualization)
                            {
                                foundStyle = true;
                                strDisplayName = _visualizations[listIndex].Visualizations[index].Description;
                            }
                        }
                    }
                }

            }
            return strDisplayName;
        }
        // Simple checks whether the default folders exist.
        internal bool HasMyReportsFolder()
        {
            return (_myReportsFolder != null);
        }
        internal bool HasSharedReportsFolder()
        {
            return (_sharedReportsFolder != null);
        }

        internal bool HasCreateReportFolder()
        {
            return (_reportObjectTemplatesFolder != null);
        }
        internal bool HasCreateDocumentFolder()
        {
            return (_documentObjectTemplatesFolder != null);
        }

        /// <summary>
        /// Copies only the name, the ID and the project source. The source is a new
        /// ConnectedProjectSource rather than a shared reference. Session, folders and connection
        /// state are not copied.
        /// </summary>
        internal bool Copy(Project project)
        {
            ProjectName = project.ProjectName;
            ProjectID = project.ProjectID;

            ProjectSource ps = new ProjectSource();
            this.ProjectSource = new ConnectedProjectSource(ps);
            _projectSource.Copy(project.ProjectSource);

            return true;
        }
    }


    /// <summary>
    /// The Projects is a collection of Project objects. The collection can also 
    /// be obtained from ProjectSource.Projects(if its available).
    /// Projects.Item(index)->index starts from 0.
    /// Projects.Item(index,out Project)->index starts from 0
    /// </summary>
    [Guid("00780E63-9FA1-4836-8FE9-D3842CCA1659"), ClassInterface(ClassInterfaceType.None)]
    public class Projects : System.Collections.CollectionBase, IMOIProjects
    {
        /// <summary>
        /// Returns a project.
        /// </summary>
        /// <param name="index">The index of a project.</param>
        /// <returns>A project object.</returns>
        public Project Item(Int32 index)
        {
            // The index is zero-based, and an out-of-range index throws.
            return (Project)(List[index]);
        }

        public void Item(int index, out Project project)
        {
            project = this.Item(index);
        }

        internal void Add(Project theProject)
        {
            List.Add(theProject);
        }

        /// <summary>
        /// Removes a project from the collection.
        /// </summary>
        /// <param name="index">The index of the project to be removed.</param>
        internal void Remove(int index)
        {
            // An out-of-range index is ignored without error.
            if (index <= Count - 1 && index >= 0)
            {
                List.RemoveAt(index);
                return;
            }
        }

    }
}
