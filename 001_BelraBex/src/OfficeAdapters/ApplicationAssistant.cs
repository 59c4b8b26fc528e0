/*
 * Connects the add-in to an Office host and drives report display, refresh and clean-up for it.
 * CreateApplicationAbstraction picks a host-specific subclass (Word, Excel, PowerPoint, Access or
 * a generic fallback), which supplies the actual rendering through the abstract members. The base
 * class builds the toolbar, menu and shortcut menus, creates the dialogs on first use, and routes
 * their Click handlers to connect, browse, refresh, re-execute, re-prompt, clear and delete
 * actions. DisplayReport and DisplayRSDocument wrap the subclass's RetrieveReportDisplay between
 * optional pre- and post-display macros, then save the resulting location through the
 * ReportingManager. Long operations pass a positional ThreadParameters bag to a pool thread while
 * the UI thread waits on a modal status or wait dialog. Alerts, the message filter and the status
 * dialog are set up before that work and undone in finally blocks.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace OfficeAdapters
{
	internal abstract partial class ApplicationAssistant
	{
		private delegate void AppAssistCallback(ApplicationAssistant appAssist);
		
		/// <summary>
		/// Wraps PreloadGUI so ThreadedInitialize can run it through BeginInvoke and block on its
		/// wait handle until the dialogs exist.
		/// </summary>
		public delegate void PreloadGUIDelegate();
		
		//
		// Attributes
		//
        protected ManualResetEvent _cancelEvent;
		/// <summary>
		/// Bound to this.PreloadGUI in the constructor, so it is ready before ThreadedInitialize
		/// can run.
		/// </summary>
		public ApplicationAssistant.PreloadGUIDelegate _preloadGUIDelegate;
		/// <summary>
		/// Set only by SkipConnectDialog or OpenConnectDialog. OpenMozartDialog shows the main
		/// dialog only once this is non-null.
		/// </summary>
		protected BelraBex.Project _activeProject = null;
		/// <summary>
		/// The host object. Type tests on it choose which macros run in DisplayReport, which Quit
		/// call ExitApplication makes, and whether CheckForUpdate asks a question or only informs.
		/// </summary>
		protected object _application = null;
		/// <summary>
		/// The four dialogs stay null until PreloadGUI creates them, which is why Cleanup,
		/// HideMozartDialog, HideReportsDialog and Report_Edit_Click test them for null first.
		/// </summary>
		private MineVio.MozartDialog _mozartDialog = null;
		private MineVio.OptionsDialog _optionsDialog = null;
		private MineVio.ConnectDialog _connectDialog = null;
		private MineVio.ReportListDialog _reportListDialog = null;
		/// <summary>
		/// Becomes true only after PreloadGUI has initialized all four dialogs. Initialize treats
		/// false as "kernel setup not done yet" and runs its whole sequence again. A failure resets
		/// it to false, so the next click retries.
		/// </summary>
		private bool _isGUIPreloaded = false;
		/// <summary>
		/// Lets OpenMozartDialog attempt the silent reconnect to the last project on its first call
		/// only. It is cleared after that call whatever the outcome.
		/// </summary>
		private bool _firstConnection = true;
		protected string _applicationPath;		
		/// <summary>
		/// Toolbar buttons filled by MakeToolbar and restyled by UpdateToolbar from the current
		/// configuration.
		/// </summary>
		protected CommandBarButton _browseButton;
		protected CommandBarButton _refreshButton;
		protected CommandBarButton _reportsButton;
		protected CommandBarButton _optionsButton;
		/// <summary>
		/// Menu items filled by MakeMenubar in the order they appear in the add-in menu.
		/// </summary>
		protected CommandBarButton _browseMenuItem;
		protected CommandBarButton _refreshMenuItem;
		protected CommandBarButton _reExecuteMenuItem;
		protected CommandBarButton _rePromptMenuItem;
		protected CommandBarButton _reportsMenuItem;
		protected CommandBarButton _optionsMenuItem;
		protected CommandBarButton _packageMenuItem;
		protected CommandBarButton _extractMenuItem;
		protected CommandBarButton _packageWizardMenuItem;
		protected CommandBarButton _helpMenuItem;
		protected CommandBarButton _userGuideMenuItem;
		protected CommandBarButton _helpAboutMenuItem;
		protected BelraBex.PromptAnswers _promptAnswers = null;
		/// <summary>
		/// Must be supplied by a subclass. DisplayDocument refuses to run while it is null.
		/// DisplayRSDocument, ClearDisplay, ClearDataArea and DeleteBlockLocationsAsync use it
		/// directly.
		/// </summary>
		protected OfficeAdapters.AdapterDisplay.DisplayEVRELORData _displayHelper = null;
		/// <summary>
		/// SetActiveApplicationDocument is called on it before every background execute, refresh or
		/// delete batch starts.
		/// </summary>
		protected OfficeAdapters.AdapterDisplay.OfficeUIInterface _officeUIInterface = null;
		protected CommandBar _toolbar;
		protected CommandBarPopup _menubar;
		/// <summary>
		/// Copied from the caller's argument at the start of each display or refresh. The
		/// subclass's display code reads it through ChangeActiveSelection, after the callers have
		/// returned.
		/// </summary>
		protected bool _changeActiveSelection = false;
		/// <summary>
		/// Both flags are set back to true at the start of each execute batch. RefreshLocations
		/// re-arms only the Flash flag, and OpenUserGuide re-arms the reader flag. Other code reads
		/// them through the matching properties.
		/// </summary>
		protected bool _displayFlashNotInstalledMessage = true;
		protected bool _displayReaderNotInstalledMessage = true;

		// ReportingManager object handles how and where each report/block is saved to file
		protected ReportingManager _reportingManager;

		/// <summary>
		/// Exists only while an execute or refresh batch is running. Every batch method sets it
		/// back to null in its finally block, and it stays null for a refresh run without progress.
		/// </summary>
		protected MineVio.ExecuteStatusDialog _executionStatusDialog = null;

		private MozartClipboard _clipBoard;
        
		//
		// Methods
		//
		internal ApplicationAssistant()
		{
			// Resets every field to its declared default, then creates the per-instance objects:
			// the reporting manager, the cancel event, the preload delegate and the clipboard.
			_isGUIPreloaded = false;
			_displayHelper = null;
			_officeUIInterface = null;
			_activeProject = null;
			_application = null;
			_mozartDialog = null;
			_optionsDialog = null;
			_connectDialog = null;
            _toolbar = null;
            _browseButton = null;
            _refreshButton = null;
            _reportsButton = null;
            _optionsButton = null;
			_menubar = null;
            _browseMenuItem = null;
            _refreshMenuItem = null;
            _reExecuteMenuItem = null;
            _rePromptMenuItem = null;
            _reportsMenuItem = null;
            _optionsMenuItem = null;
            _packageMenuItem = null;
            _extractMenuItem = null;
            _helpMenuItem = null;
            _helpAboutMenuItem = null;
            _userGuideMenuItem = null;
			_promptAnswers = null;
			_reportingManager = new ReportingManager();
			// Starts unsignalled. DeleteBlockLocationsAsync polls this event between items and
			// stops its loop once something sets it.
			_cancelEvent = new ManualResetEvent(false);
			_preloadGUIDelegate = new ApplicationAssistant.PreloadGUIDelegate(this.PreloadGUI);
			_clipBoard = new MozartClipboard();
		}
		
		internal MozartClipboard Clipboard
		{
			get
			{
				return _clipBoard;
			}
		}

        /// <summary>
        /// Saves the dialogs' column widths and closes the log. It then deletes the temporary files
        /// matching "moiatch.*.*" from the user's temp folder.
        /// </summary>
        public virtual void Cleanup()
        {
            // The dialogs exist only if PreloadGUI ran, so their widths are saved only in that
            // case.
            if (_mozartDialog != null)
            {
                _mozartDialog.SaveColumnWidths();
            }

            if (_reportListDialog != null)
            {
                _reportListDialog.SaveColumnWidths();
            }
            BelraBex.Logger.CloseLogFile();
            try
            {
                string[] files = Directory.GetFiles(Path.GetTempPath(), "moiatch.*.*");
                for (int i = 0; i < files.Length; i++)
                {
                    // Each file has its own try, so a locked or vanished file is logged and the
                    // remaining files are still deleted.
                    try
                    {
                        BelraBex.Utils.DeleteFile(files[i]);
                    }
                    catch (Exception e)
                    {
                        BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.ApplicationAssistant.Cleanup", e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.ApplicationAssistant.Cleanup", e.Message);
            }
        }



		/// <summary>
		/// Base version for server documents. It reports no display and a null location, so
		/// DisplayRSDocument produces nothing unless a subclass overrides it.
		/// </summary>
		internal virtual bool RetrieveReportDisplay(BelraBex.RSDocumentInstance theDocInstance, OfficeAdapters.AdapterDisplay.PresentationInformation theStartPosition, BelraBex.DisplaySettings displaySettings, ref BelraBex.RSLocation rsLoc)
		{
            rsLoc = null;
            return false;
		}

		/// <summary>The host application object</summary>
		public Object Application
		{
			get
			{
				return _application;
			}
			set
			{
				_application = value;
			}
		}

		/// <summary>The application path of the host product</summary>
		public string ApplicationPath
		{
			get
			{
				return _applicationPath;
			}
			set
			{
				_applicationPath = value;
			}
		}

		/// <summary>Handle to the add-in toolbar</summary>
		public CommandBar Toolbar
		{
			get
			{
				return _toolbar;
			}
		}

		/// <summary>Handle to the add-in menu</summary>
		public CommandBarPopup Menu
		{
			get
			{
				return _menubar;
			}
		}

		/// <summary>
		/// DeleteBlockLocationsAsync checks this event on the kernel's current assistant with a
		/// zero timeout before each item. Being a ManualResetEvent, it stays signalled until it is
		/// reset.
		/// </summary>
		public ManualResetEvent CancelEvent
		{
			get
			{
				return _cancelEvent;
			}
		}
        
		/// <summary>The active project for this host product</summary>
		public BelraBex.Project ActiveProject
		{
			get
			{
				return _activeProject;
			}
			set
			{
				_activeProject = value;
			}
		}

        /// <summary>Handle to the object responsible for displaying Office and RS instances</summary>
        public OfficeAdapters.AdapterDisplay.DisplayEVRELORData DisplayHelper
        {
            get
            {
                return _displayHelper;
            }
        }

        /// <summary>reference to the object responsible for UI interaction for the application</summary>
        public OfficeAdapters.AdapterDisplay.OfficeUIInterface OfficeUIInterface
        {
            get
            {
                return _officeUIInterface;
            }
        }

		/// <summary>Handle to the dialog box object responsible for displaying the mozart GUI</summary>
		internal MineVio.MozartDialog MozartDialog
		{
			get
			{
				return _mozartDialog;
			}
		}

		/// <summary>
		/// Virtual. The base returns the Excel Flash sizes from the configuration.
		/// </summary>
		internal virtual int FlashHeight
		{
			get
			{
				return BelraBex.Kernel.ConfigOptions.ExcelFlashHeight;
			}
		}

		/// <summary>
		/// Virtual. The base returns the Excel Flash width from the configuration.
		/// </summary>
		internal virtual int FlashWidth
		{
			get
			{
				return BelraBex.Kernel.ConfigOptions.ExcelFlashWidth;
			}
		}

		/// <summary>
		/// The base has no document name and returns an empty string.
		/// </summary>
		internal virtual string FileName
		{
			get
			{
				return string.Empty;
			}
		}

		internal bool ChangeActiveSelection
		{
			get
			{
				return _changeActiveSelection;
			}
			set
			{
				_changeActiveSelection = value;
			}
		}

		internal ReportingManager ReportManager
		{
			get
			{
				return _reportingManager;
			}
		}

		internal MineVio.ExecuteStatusDialog ExecutionStatusDialog
		{
			get
			{
				return _executionStatusDialog;
			}
		}

		internal bool DisplayFlashNotInstalledMessage
		{
			get
			{
				return _displayFlashNotInstalledMessage;
			}
			set
			{
				_displayFlashNotInstalledMessage = value;
			}
		}

		internal bool DisplayReaderNotInstalledMessage
		{
			get
			{
				return _displayReaderNotInstalledMessage;
			}
			set
			{
				_displayReaderNotInstalledMessage = value;
			}
		}

		//
		// Methods
		//
		public static ApplicationAssistant CreateApplicationAbstraction(object application)
		{
			// Tests the host type in a fixed order: Word, Excel, PowerPoint, Access. Word, Excel
			// and PowerPoint each also need their LoadIn… setting true; if it is false, the
			// refusal is logged and null is returned. For example, an Excel host with LoadInExcel
			// false yields null and no assistant. A subclass whose SetOfficeApplication returns
			// false also yields null.
			if (application is Microsoft.Office.Interop.Word.Application)
			{
				if (!BelraBex.Kernel.ConfigOptions.LoadInWord)
				{
					BelraBex.Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.ApplicationAssistant.CreateApplicationAbstraction", "'Load In Word' is false in Office configuration file");
					return null;
				}

				AssistWord aw = new AssistWord();
				if (!aw.SetOfficeApplication(application))
				{
					return null;
				}
				return aw;
			}

			if (application is Microsoft.Office.Interop.Excel.Application)
			{
				if (!BelraBex.Kernel.ConfigOptions.LoadInExcel)
				{
					BelraBex.Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.ApplicationAssistant.CreateApplicationAbstraction", "'Load In Excel' is false in Office configuration file");
					return null;
				}

				AssistExcel ae = new AssistExcel();
				if (!ae.SetOfficeApplication(application))
				{
					return null;
				}
				return ae;
			}

			if (application is Microsoft.Office.Interop.PowerPoint.Application)
			{
				if (!BelraBex.Kernel.ConfigOptions.LoadInPowerPoint)
				{
					BelraBex.Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.ApplicationAssistant.CreateApplicationAbstraction", "'Load In PowerPoint' is false in Office configuration file");
					return null;
				}

				AssistPowerPoint ap = new AssistPowerPoint();
				if (!ap.SetOfficeApplication(application))
				{
					return null;
				}
				return ap;
			}

			// Access is not gated by a configuration flag. Only SetOfficeApplication can reject
			// it.
			if (application is Microsoft.Office.Interop.Access.Application)
			{
				AssistAccess aa = new AssistAccess();

				if (!aa.SetOfficeApplication(application))
				{
					return null;
				}
				return aa;
			}

			// otherwise, create AssistGeneric
			AssistGeneric ag = new AssistGeneric();
			// Any other host gets an AssistGeneric without a SetOfficeApplication call, so its
			// Application stays null unless the caller assigns it.
			return ag;
		}

		/// <summary>
		/// Contract for the host subclasses. RetrieveReportDisplay renders an instance and returns
		/// its location through the ref argument. TurnOffAlerts and ResetAlerts are always called
		/// as a pair around long operations, the reset in a finally block.
		/// </summary>
		public abstract bool RetrieveReportDisplay(BelraBex.ReportInstance theReportInstance, OfficeAdapters.AdapterDisplay.PresentationInformation theStartPosition, BelraBex.DisplaySettings displaySettings, ref BelraBex.ReportLocation reportLoc);
		public abstract bool SetOfficeApplication(object application);
        public abstract void TurnOffAlerts();
        public abstract void ResetAlerts();
		public abstract void Save();
        public abstract bool DisplayPackageUtilityWarningMessage(out string filename);
        /// <summary>
        /// DisplayDocument calls this once per report, with the last successfully displayed
        /// location, to work out where the next report goes.
        /// </summary>
        public abstract bool DeterminePresentation(BelraBex.ReportInstance currentReport, BelraBex.ReportingElement previousLocation, out OfficeAdapters.AdapterDisplay.PresentationInformation thePI);
        public abstract bool MakeToolbar(string toolbarName);
        public abstract bool MakeShortcutMenus(string menubarName);
        public abstract bool MakeMenubar(string menubarName);
        public abstract bool UpdateMenubar();
		internal abstract bool DisplayRefreshed(BelraBex.ReportLocation reportLocation);
        internal abstract bool DisplayRefreshed(BelraBex.RSLocation rsLocation);
        internal abstract void EnableShortcutMenus(bool enable);
		/// <summary>
		/// Wired into the shortcut menu by MakeShortcutSubMenu, so each subclass supplies the
		/// properties action.
		/// </summary>
		public abstract void Report_Properties_Click(CommandBarButton barButton, ref bool someBool);
		
		/// <summary>
		/// Base version for server documents. It has no placement to offer, so it returns false
		/// with a null PresentationInformation.
		/// </summary>
		public virtual bool DeterminePresentation(BelraBex.RSDocumentInstance docInstance, BelraBex.ReportingElement previousLocation, out OfficeAdapters.AdapterDisplay.PresentationInformation thePI)
		{
			thePI = null;
			return false;
		}

		/// <summary>
		/// Builds fresh DisplaySettings for the requested type, resolves implicit types, sets the
		/// formatting flag, then delegates to the DisplaySettings overload. That overload resolves
		/// the type again and performs the display.
		/// </summary>
		public virtual BelraBex.ReportLocation DisplayReport(BelraBex.ReportInstance theReportInstance, OfficeAdapters.AdapterDisplay.PresentationInformation thePI, BelraBex.EnumPresentAs presentAs, bool applyFormatting, bool changeActiveSelection, bool refreshing)
        {
            // Used when calling from RPT file, browser, history or report view
            // as opposed to "display existing report"
            BelraBex.DisplaySettings displaySettings = new BelraBex.DisplaySettings(presentAs);

			// Passing a null location means no existing display is cleared here, even when
			// refreshing is true.
			DeterminePresentAsType(null, displaySettings, theReportInstance, refreshing);

			// The switch tests the original presentAs argument, not the resolved type. For
			// example, PRESENTAS_IMPLICIT for a graph report resolves to CHART_IMPLICIT in the
			// settings, but the switch takes the default branch and copies applyFormatting.
			switch (presentAs)
			{
				case BelraBex.EnumPresentAs.PRESENTAS_CHART:
				case BelraBex.EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
					// A chart drawn as an image keeps the default formatting flag of the new
					// DisplaySettings. Only a live chart takes applyFormatting.
					if (!displaySettings.ChartAsImage)
					{
						displaySettings.ApplyEVRELORFormats = applyFormatting;
					}
					break;

				default:
					displaySettings.ApplyEVRELORFormats = applyFormatting;
					break;
			}

			BelraBex.ReportLocation reportLocality = this.DisplayReport(theReportInstance, thePI, displaySettings, changeActiveSelection, refreshing);
			return reportLocality;
		}

        /// <summary>
        /// Makes sure a custom-Flash report has a chosen visualization and returns false only when
        /// the user cancels the choice. First, if the instance's project has no visualizations, the
        /// kernel's matching project is assigned to the report. Next, the comma-separated
        /// visualization list is fetched from the server once and cached on the report. Finally the
        /// list is split on commas to choose an entry.
        /// </summary>
        protected bool SelectVisualization(BelraBex.ReportInstance reportInstance)
        {
            bool selected = true;

            if (reportInstance.Project.Visualizations == null)
            {
                BelraBex.Project matchProject = BelraBex.Kernel.ProjectSources.FindProject(reportInstance.Project);
                if (matchProject != null)
                {
                    // Only the report's project is replaced, and only when the kernel finds a
                    // match. Otherwise the report keeps its project.
                    reportInstance.Report.Project = matchProject;
                }
            }
            if (reportInstance.Report.VisualizationList == null)
            {
                MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet[] propertySetArray = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet[1];
                MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet propertySet = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet();
                MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty property = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();
                MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty property1 = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();
                MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty property2 = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();

                // Get visualization list
                propertySet.PropertySetName = "Visualization";
                // The request is one group for this report's ID, type and subtype, holding one
                // "Visualization" set with the single property "VisualizationList".
                propertySet.Properties = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty[1];
                property.PropertyName = "VisualizationList";
                propertySet.Properties[0] = property;
                propertySetArray[0] = propertySet;
                MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup[] propertySetGroups = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup[1];
                MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup propertySetGroup = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup();
                propertySetGroup.ObjID = reportInstance.Report.ReportID;
                propertySetGroup.ObjType = reportInstance.Report.Type;
                propertySetGroup.ObjSubType = reportInstance.Report.SubType;
                propertySetGroup.PropertySets = propertySetArray;
                propertySetGroups[0] = propertySetGroup;

                MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup[] pSetGroup = BelraBex.Kernel.GetObjectProperties(reportInstance.Project, propertySetGroups, reportInstance);
                // Only the first group's first set's first property is read. A null or empty reply
                // leaves the list null, so nothing is selected and the method still returns true.
                if (pSetGroup != null && pSetGroup.Length > 0)
                {
                    reportInstance.Report.VisualizationList = pSetGroup[0].PropertySets[0].Properties[0].PropertyValue;
                }
            }

            if (reportInstance.Report.VisualizationList != null)
            {
                // With "A,B" the selection dialog decides. With "A" alone, "A" is stored directly
                // as the selected visualization without asking.
                string[] visualizationList = reportInstance.Report.VisualizationList.Split(',');
                if (visualizationList.Length > 1)
                {
                    selected = this.DisplayVisualizationSelection(reportInstance, reportInstance.Report.VisualizationList);
                }
                else
                {
                    reportInstance.SelectedVisualization = visualizationList[0];
                }
            }

            return selected;
        }

        /// <summary>
        /// Same lookup and caching as the report version, keyed by document ID, type and subtype
        /// and cached on the document.
        /// </summary>
        protected bool SelectVisualization(BelraBex.RSDocumentInstance documentInstance)
        {
            bool selected = true;

            if (documentInstance.Project.Visualizations == null)
            {
                BelraBex.Project matchProject = BelraBex.Kernel.ProjectSources.FindProject(documentInstance.Project);
                if (matchProject != null)
                {
                    documentInstance.Document.Project = matchProject;
                }
            }
            if (documentInstance.Document.VisualizationList == null)
            {
                MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet[] propertySetArray = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet[1];
                MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet propertySet = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet();
                MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty property = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();
                MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty property1 = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();
                MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty property2 = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();

                // Get visualization list
                propertySet.PropertySetName = "Visualization";
                propertySet.Properties = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty[1];
                property.PropertyName = "VisualizationList";
                propertySet.Properties[0] = property;
                propertySetArray[0] = propertySet;
                MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup[] propertySetGroups = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup[1];
                MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup propertySetGroup = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup();
                propertySetGroup.ObjID = documentInstance.Document.DocumentID;
                propertySetGroup.ObjType = documentInstance.Document.Type;
                propertySetGroup.ObjSubType = documentInstance.Document.SubType;
                propertySetGroup.PropertySets = propertySetArray;
                propertySetGroups[0] = propertySetGroup;

                MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetGroup[] pSetGroup = BelraBex.Kernel.GetObjectProperties(documentInstance.Project, propertySetGroups, documentInstance);
                if (pSetGroup != null && pSetGroup.Length > 0)
                {
                    documentInstance.Document.VisualizationList = pSetGroup[0].PropertySets[0].Properties[0].PropertyValue;
                }
            }

            if (documentInstance.Document.VisualizationList != null)
            {
                string[] visualizationList = documentInstance.Document.VisualizationList.Split(',');
                // Unlike the report version, a single-entry list is not stored in
                // SelectedVisualization. Only a list of two or more goes through the dialog.
                if (visualizationList.Length > 1)
                {
                    selected = this.DisplayVisualizationSelection(documentInstance, documentInstance.Document.VisualizationList);
                }
            }

            return selected;
        }

        /// <summary>
        /// Shows the visualization choice modally. Cancel returns false and leaves the instance
        /// unchanged. Any other result stores the chosen entry's style name and returns true.
        /// </summary>
        protected bool DisplayVisualizationSelection(BelraBex.ObjectInstance objectInstance, string visualizationList)
        {
            MineVio.SelectVisualizationDialog svd = new MineVio.SelectVisualizationDialog();
            svd.Initialize(objectInstance, visualizationList);
            svd.Display();
            if (svd.DialogResult == DialogResult.Cancel)
            {
                return false;
            }
            objectInstance.SelectedVisualization = svd.SelectedVisualization.StyleName;
            return true;
        }

		/// <summary>
		/// Displays one report and returns its saved location, or null on any failure or cancel.
		/// The steps run in this order: the pre-display macro, type resolution, visualization
		/// choice for custom Flash, the subclass's RetrieveReportDisplay, persistence, and the
		/// post-display macro. A failure or cancel at any step sets the instance status and returns
		/// null. The status is not set to complete here; DisplayDocument does that for its reports.
		/// </summary>
		public virtual BelraBex.ReportLocation DisplayReport(BelraBex.ReportInstance theReportInstance, OfficeAdapters.AdapterDisplay.PresentationInformation thePI, BelraBex.DisplaySettings displaySettings, bool changeActiveSelection, bool refreshing)
		{
			BelraBex.ReportLocation reportLocality = null;
			BelraBex.EnumOfficeChartType ect = BelraBex.Kernel.ConfigOptions.OfficeChartType;
			bool b3D = BelraBex.ConfigOptions.OfficeChart3D;
            bool retVal = true;
            bool deletePersistence = false;
            // Filled through the out argument of RunMacro. A non-zero value means the macro asked
            // to cancel. The post-display macro reuses it.
            int cancelPreDisplay = 0;
			bool fMacroSuccess = true;

			try
			{
				// A display already cancelled returns null at once, without touching the status or
				// running any macro.
				if (theReportInstance.HasDisplayBeenCanceled())
				{
					return null;
				}
				// Only one host branch can match. Access and generic hosts run no macros, so
				// fMacroSuccess stays true and cancelPreDisplay stays 0.
				if ((this.Application is Microsoft.Office.Interop.Excel.Application) && BelraBex.Kernel.ConfigOptions.ExcelMacroRunPreDisplay)
				{
					fMacroSuccess = BelraBex.Utils.RunMacro(BelraBex.Kernel.ConfigOptions.ExcelMacroPreDisplay, this, theReportInstance, theReportInstance.Guid, out cancelPreDisplay);
				}
				else if ((this.Application is Microsoft.Office.Interop.PowerPoint.Application) && BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPreDisplay)
				{
					fMacroSuccess = BelraBex.Utils.RunMacro(BelraBex.Kernel.ConfigOptions.PowerPointMacroPreDisplay, this, theReportInstance, theReportInstance.Guid, out cancelPreDisplay);
				}
				else if ((this.Application is Microsoft.Office.Interop.Word.Application) && BelraBex.Kernel.ConfigOptions.WordMacroRunPreDisplay)
				{
					fMacroSuccess = BelraBex.Utils.RunMacro(BelraBex.Kernel.ConfigOptions.WordMacroPreDisplay, this, theReportInstance, theReportInstance.Guid, out cancelPreDisplay);
				}

				// Checked in this order: a failed macro marks ERROR_DURING_DISPLAY; otherwise a
				// non-zero cancel marks CANCEL_DURING_DISPLAY. Both stop the display before
				// anything is drawn.
				if(!fMacroSuccess)
				{
					theReportInstance.Status = BelraBex.EnumProcessStatus.ERROR_DURING_DISPLAY;
					return null;
				}
				else if(cancelPreDisplay != 0)
				{
					theReportInstance.Status = BelraBex.EnumProcessStatus.CANCEL_DURING_DISPLAY;
					return null;
				}
				
				// Stored in the field before rendering, because the subclass's display code reads
				// it from there.
				this._changeActiveSelection = changeActiveSelection;

                // Called again here because callers of this overload, such as DisplayDocument,
                // pass settings that may still hold an implicit type. A null location again means
                // nothing is cleared.
                DeterminePresentAsType(null, displaySettings, theReportInstance, refreshing);
				if (displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH || displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)
				{
					// A cancelled visualization choice marks the instance cancelled during
					// execution, and the display is skipped entirely.
					retVal = this.SelectVisualization(theReportInstance);
					if (!retVal)
					{
						theReportInstance.Cancel();
						theReportInstance.Status = BelraBex.EnumProcessStatus.CANCEL_DURING_EXECUTION;
					}
				}

                if (retVal)
                {
                    // Remember preference for future
                    theReportInstance.PresentAs = displaySettings.PresentAs;

                    // Set the export settings for the instance as we are going to be using it later
                    theReportInstance.SetExportSettings(displaySettings);
                    retVal = this.RetrieveReportDisplay(theReportInstance, thePI, displaySettings, ref reportLocality);
                }
                // Any failed or skipped display ends with a null location, so nothing is saved for
                // it.
                if (!retVal)
                {
                    reportLocality = null;
                    deletePersistence = refreshing;
                }
                // A location whose instance was marked CANCEL_DURING_DISPLAY during rendering is
                // dropped unsaved. A failed save is logged and also yields null.
                if (reportLocality != null && reportLocality.ReportInstance.Status != BelraBex.EnumProcessStatus.CANCEL_DURING_DISPLAY)
                {
                    if (!this.Persist(reportLocality))
                    {
                        BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.ApplicationAssistant.DisplayReport", theReportInstance.Guid, BelraBex.Utils.GetEVRELOROfficeString("MOZ_PERSISTENCE_FAIL_DISPLAY", reportLocality.ReportInstance.ReportName));
                        reportLocality = null;
                    }
                }
                else
                {
                    reportLocality = null;
                }

				// Post-display macros receive the location, which is null when the display failed,
				// rather than the report instance.
				if ((this.Application is Microsoft.Office.Interop.Excel.Application) && BelraBex.Kernel.ConfigOptions.ExcelMacroRunPostDisplay)
				{
					fMacroSuccess = BelraBex.Utils.RunMacro(BelraBex.Kernel.ConfigOptions.ExcelMacroPostDisplay, this, reportLocality, theReportInstance.Guid, out cancelPreDisplay);
				}
				else if ((this.Application is Microsoft.Office.Interop.PowerPoint.Application) && BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPostDisplay)
				{
					fMacroSuccess = BelraBex.Utils.RunMacro(BelraBex.Kernel.ConfigOptions.PowerPointMacroPostDisplay, this, reportLocality, theReportInstance.Guid, out cancelPreDisplay);
				}
				else if ((this.Application is Microsoft.Office.Interop.Word.Application) && BelraBex.Kernel.ConfigOptions.WordMacroRunPostDisplay)
				{
					fMacroSuccess = BelraBex.Utils.RunMacro(BelraBex.Kernel.ConfigOptions.WordMacroPostDisplay, this, reportLocality, theReportInstance.Guid, out cancelPreDisplay);
				}
				
				if(!fMacroSuccess)
				{
					theReportInstance.Status = BelraBex.EnumProcessStatus.ERROR_DURING_DISPLAY;
					reportLocality = null;  // may no longer be valid, remove it
				}
				// This is a separate test, so when the macro both fails and asks to cancel, the
				// status ends as CANCEL_DURING_DISPLAY.
				if(cancelPreDisplay != 0)
				{
					theReportInstance.Status = BelraBex.EnumProcessStatus.CANCEL_DURING_DISPLAY;
					reportLocality = null;  // may no longer be valid, remove it
				}
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.ApplicationAssistant.DisplayReport", theReportInstance.Guid, e.Message);
				reportLocality = null;
			}
			return reportLocality;
		}


		/// <summary>
		/// Displays a server document following the same macro, render, save and macro sequence as
		/// DisplayReport, but with differences. Macros are chosen by the assistant's own subclass
		/// rather than by the host object. The type is used as passed, with no resolution. The
		/// location is saved directly through the ReportingManager, so the PersistLayout check in
		/// Persist is not applied.
		/// </summary>
		public virtual BelraBex.RSLocation DisplayRSDocument(BelraBex.RSDocumentInstance theDocumentInstance, OfficeAdapters.AdapterDisplay.PresentationInformation thePI, BelraBex.EnumPresentAs presentAs, bool applyFormatting, bool changeActiveSelection)
		{
			BelraBex.RSLocation rsLoc = null;
			bool retVal = true;
			int cancelPreDisplay = 0;
			bool fRetVal = true;
            BelraBex.DisplaySettings displaySettings = new BelraBex.DisplaySettings(presentAs);

			try
			{
				if (theDocumentInstance.HasDisplayBeenCanceled())
				{
					return null;
				}
				// Tests the assistant's subclass, so an AssistGeneric or AssistAccess runs no
				// document macros.
				if(this is AssistExcel && BelraBex.Kernel.ConfigOptions.ExcelMacroRunPreDisplayRS)
				{
					fRetVal = BelraBex.Utils.RunMacro(BelraBex.Kernel.ConfigOptions.ExcelMacroPreDisplayRS, this, theDocumentInstance, theDocumentInstance.Guid, out cancelPreDisplay);
				}
				else if(this is AssistPowerPoint && BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPreDisplayRS)
				{
					fRetVal = BelraBex.Utils.RunMacro(BelraBex.Kernel.ConfigOptions.PowerPointMacroPreDisplayRS, this, theDocumentInstance, theDocumentInstance.Guid, out cancelPreDisplay);
				}
				else if(this is AssistWord && BelraBex.Kernel.ConfigOptions.WordMacroRunPreDisplayRS)
				{
					fRetVal = BelraBex.Utils.RunMacro(BelraBex.Kernel.ConfigOptions.WordMacroPreDisplayRS, this, theDocumentInstance, theDocumentInstance.Guid, out cancelPreDisplay);
				}

				if(!fRetVal)
				{
					theDocumentInstance.Status = BelraBex.EnumProcessStatus.ERROR_DURING_DISPLAY;
					return null;
				}
				else if(cancelPreDisplay != 0)
				{
					theDocumentInstance.Status = BelraBex.EnumProcessStatus.CANCEL_DURING_DISPLAY;
					return null;
				}
				
				this._changeActiveSelection = changeActiveSelection;
				// A null display helper throws here. The catch below marks the document
				// ERROR_DURING_DISPLAY and returns null.
				this._displayHelper.Initialize();

				if (displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH || displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)
				{
					// Same rule as for reports: cancelling the visualization choice cancels the
					// instance and skips the display.
					retVal = this.SelectVisualization(theDocumentInstance);
					if (!retVal)
					{
						theDocumentInstance.Cancel();
						theDocumentInstance.Status = BelraBex.EnumProcessStatus.CANCEL_DURING_EXECUTION;
					}
				}

                if (retVal)
                {
                    retVal = RetrieveReportDisplay(theDocumentInstance, thePI, displaySettings, ref rsLoc);
                }
				if (!retVal )
				{
					rsLoc = null;
				}

				// Tests the document instance's own status. If the subclass marked it cancelled
				// during display, any location it produced is discarded unsaved.
				if (theDocumentInstance.Status != BelraBex.EnumProcessStatus.CANCEL_DURING_DISPLAY)
				{
					if (rsLoc != null && !this._reportingManager.Persist(rsLoc))
					{
						BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.ApplicationAssistant.DisplayRSDocument", theDocumentInstance.Guid, BelraBex.Utils.GetEVRELOROfficeString("MOZ_PERSISTENCE_FAIL_DOCUMENT_DISPLAY", theDocumentInstance.DocumentName));
						rsLoc = null;
					}
				}
				else
				{
					rsLoc = null;
				}

				// Post-display macros get the location, which may be null, and either a failure or
				// a cancel request voids the result. When both occur, cancel wins the status.
				if(this is AssistExcel && BelraBex.Kernel.ConfigOptions.ExcelMacroRunPostDisplayRS)
				{
					fRetVal = BelraBex.Utils.RunMacro(BelraBex.Kernel.ConfigOptions.ExcelMacroPostDisplayRS, this, rsLoc, theDocumentInstance.Guid, out cancelPreDisplay);
				}
				else if(this is AssistPowerPoint && BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPostDisplayRS)
				{
					fRetVal = BelraBex.Utils.RunMacro(BelraBex.Kernel.ConfigOptions.PowerPointMacroPostDisplayRS, this, rsLoc, theDocumentInstance.Guid, out cancelPreDisplay);
				}
				else if( this is AssistWord && BelraBex.Kernel.ConfigOptions.WordMacroRunPostDisplayRS)
				{
					fRetVal = BelraBex.Utils.RunMacro(BelraBex.Kernel.ConfigOptions.WordMacroPostDisplayRS, this, rsLoc, theDocumentInstance.Guid, out cancelPreDisplay);
				}
				
				if(!fRetVal)
				{
					theDocumentInstance.Status = BelraBex.EnumProcessStatus.ERROR_DURING_DISPLAY;
					rsLoc = null;
				}
				if(cancelPreDisplay != 0)
				{
					theDocumentInstance.Status = BelraBex.EnumProcessStatus.CANCEL_DURING_DISPLAY;
					rsLoc = null;
				}
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.ApplicationAssistant.DisplayRSDocument", theDocumentInstance.Guid, e.Message);
				theDocumentInstance.Status = BelraBex.EnumProcessStatus.ERROR_DURING_DISPLAY;
				rsLoc = null;
			}
			return rsLoc;
		}

		
		/// <summary>
		/// Empty hook. RefreshLocations calls it before a non-empty refresh batch starts, so a
		/// subclass override runs there.
		/// </summary>
		internal virtual void SetLocation()
		{
		}

		/// <summary>
		/// Empty hook. RefreshLocations calls it in its finally block, so an override runs even
		/// when the refresh fails.
		/// </summary>
		internal virtual void ResetLocation()
		{
		}

		/// <summary>
		/// Displays each report of a document in order, placing each one after the last report that
		/// succeeded. It returns the last successful location. With an empty list it returns
		/// prevReportLoc unchanged. For example, with three reports where the second fails, the
		/// third is placed after the first. The document is then marked ERROR_DURING_DISPLAY and
		/// the third report's location is returned.
		/// </summary>
		public virtual BelraBex.ReportingElement DisplayDocument(BelraBex.DocumentInstance theDocumentInstance, BelraBex.ReportingElement prevReportLoc, BelraBex.EnumPresentAs presentAs, bool applyFormatting, bool changeActiveSelection)
		{          
			BelraBex.ReportingElement reportLocality = null;
			BelraBex.ReportingElement prevReportLocality = prevReportLoc;
			OfficeAdapters.AdapterDisplay.PresentationInformation thePI;
			BelraBex.ReportInstance ri;
			BelraBex.EnumPresentAs presentType;
			int errorCount = 0;
			string errorReports = String.Empty;

			try
			{
				// Without a display helper no report can be rendered, so the whole document is
				// refused before any status changes.
				if (this._displayHelper == null)
				{
					BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.ApplicationAssistant.DisplayDocument", theDocumentInstance.Guid, "_displayHelper is null, cannot continue display of HTML document");
					return null;
				}

				if (theDocumentInstance.ReportInstances.Count == 0)
				{
					return prevReportLoc;
				}

				for(int i = 0; i < theDocumentInstance.ReportInstances.Count; i++)
				{
					ri = theDocumentInstance.ReportInstances.Item(i);
					// Status and start time are stamped before placement, so the timing covers
					// placement and rendering together.
					ri.Status = BelraBex.EnumProcessStatus.DISPLAYING;
					ri.UpdateDisplayStartTime(DateTime.Now);
					this.DeterminePresentation(ri, prevReportLocality, out thePI);
					
					// The three implicit kinds listed here become CHART when the report has a
					// graph type other than GRAPH_TYPE_NONE, and GRID otherwise. Every other
					// value, including GRID_CHART_IMPLICIT, passes through unchanged.
					switch (presentAs)
					{
						case BelraBex.EnumPresentAs.PRESENTAS_IMPLICIT:
						case BelraBex.EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
						case BelraBex.EnumPresentAs.PRESENTAS_GRID_IMPLICIT:
							if (ri.GraphType != BelraBex.EnumGraphType.GRAPH_TYPE_NONE)
							{
								presentType = BelraBex.EnumPresentAs.PRESENTAS_CHART;
							}
							else
							{
								presentType = BelraBex.EnumPresentAs.PRESENTAS_GRID;
							}
							break;

						default:
							presentType = presentAs;
							break;
					}

					BelraBex.DisplaySettings displaySettings = new BelraBex.DisplaySettings(presentType);
					// Tests the original request. An implicit request that resolved to CHART still
					// copies applyFormatting; only an explicit CHART request leaves the default.
					if (presentAs != BelraBex.EnumPresentAs.PRESENTAS_CHART)
					{
						displaySettings.ApplyEVRELORFormats = applyFormatting;
					}
										
                    // Passed with refreshing false, so DeterminePresentAsType clears nothing and a
                    // failed display does not mark saved data for deletion.
                    reportLocality = this.DisplayReport(ri, thePI, displaySettings, changeActiveSelection, false);
					
					if (reportLocality == null)
					{
						errorCount++;
						errorReports += ri.Name + System.Environment.NewLine;

						// A cancel set inside DisplayReport is kept. Every other failure is
						// recorded as ERROR_DURING_DISPLAY.
						if (ri.Status != BelraBex.EnumProcessStatus.CANCEL_DURING_DISPLAY)
						{
							ri.Status = BelraBex.EnumProcessStatus.ERROR_DURING_DISPLAY;
						}
					}
					else
					{
						// Only a success becomes the anchor for the next report's placement.
						prevReportLocality = reportLocality;
						ri.Status = BelraBex.EnumProcessStatus.DISPLAY_COMPLETE;
					}

					ri.UpdateDisplayEndTime(DateTime.Now);
				}

				// One or more failures mark the whole document ERROR_DURING_DISPLAY but still
				// return the last good location, or the original prevReportLoc when none
				// succeeded.
				if (errorCount > 0)
				{
					theDocumentInstance.Status = BelraBex.EnumProcessStatus.ERROR_DURING_DISPLAY;
					return prevReportLocality;
				}
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.ApplicationAssistant.DisplayDocument", theDocumentInstance.Guid, e.Message);
				reportLocality = null;
			}
			return reportLocality;
		}


		/// <summary>
		/// Runs processor.ExecuteAndDisplayObjects on a pool thread while the calling thread waits
		/// in the modal status dialog. It then returns the processor's LastReportingElement. With
		/// an empty list nothing runs and null is returned. Alerts are still turned off and
		/// restored in that case.
		/// </summary>
		public BelraBex.ReportingElement ExecuteAndDisplayObjects(BelraBex.ObjectInfos objectInfos, BelraBex.ReportingElement prevLocation, BelraBex.EnumPresentAs presentAs, bool toHistory, bool noCache, bool rePrompt)
		{
			BelraBex.ReportingElement reportElement = null;
			BelraBex.ObjectProcessingMonitor processor;
			BelraBex.ThreadParameters threadParameter;

			try
			{
				TurnOffAlerts();

				if (objectInfos.Count > 0 )
				{
					// Created before the worker is queued, because the worker receives it as its
					// first parameter.
					this._executionStatusDialog = new MineVio.ExecuteStatusDialog(BelraBex.Kernel.ConfigOptions.IncrementalFetchMode, false);
					processor = new BelraBex.ObjectProcessingMonitor();
					// Both "not installed" messages are re-armed for every new execute batch.
					this._displayFlashNotInstalledMessage = true;
					this._displayReaderNotInstalledMessage = true;
					this._officeUIInterface.SetActiveApplicationDocument();

					BelraBex.MessageFilter.Register();
					threadParameter = new BelraBex.ThreadParameters();
					// The worker reads this list by position: dialog, objectInfos, prevLocation,
					// presentAs, toHistory, noCache, rePrompt, then a final flag. Adding or
					// reordering entries means changing the reader to match.
					threadParameter.Parameters.Add(_executionStatusDialog);
					threadParameter.Parameters.Add(objectInfos);
					threadParameter.Parameters.Add(prevLocation);
					threadParameter.Parameters.Add(presentAs);
					threadParameter.Parameters.Add(toHistory);
					threadParameter.Parameters.Add(noCache);
					threadParameter.Parameters.Add(rePrompt);
					threadParameter.Parameters.Add(true);
                    

					WaitCallback callback = new WaitCallback(processor.ExecuteAndDisplayObjects);
					BelraBex.ManagedThreadPool.QueueUserWorkItem(callback, threadParameter);
									
					// ShowDialog returns only when the dialog closes, so the worker's last element
					// is read only after that.
					this._executionStatusDialog.ShowDialog();
					reportElement = processor.LastReportingElement;
				}
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Execution", "Error", "OfficeAdapters.ApplicationAssistant.ExecuteAndDisplayObjects", e.Message);
			}
			finally
			{
                ResetAlerts();
                _executionStatusDialog = null;
				BelraBex.MessageFilter.Revoke();
			}    
			return reportElement;
		}

		/// <summary>
		/// Uses the same pattern as ExecuteAndDisplayObjects for history items, with a three-entry
		/// parameter list: dialog, history items, presentAs. No result is returned.
		/// </summary>
		public void RetrieveAndDisplayHistoryItems(BelraBex.HistoryItems historyItems, BelraBex.EnumPresentAs presentAs)
		{
			BelraBex.ObjectProcessingMonitor processor;
			BelraBex.ThreadParameters threadParameter;

			try
			{
				TurnOffAlerts();

				if (historyItems.Count > 0 )
				{
					this._executionStatusDialog = new MineVio.ExecuteStatusDialog(BelraBex.Kernel.ConfigOptions.IncrementalFetchMode, false);
					processor = new BelraBex.ObjectProcessingMonitor();
					this._displayFlashNotInstalledMessage = true;
					this._displayReaderNotInstalledMessage = true;
					this._officeUIInterface.SetActiveApplicationDocument();

					BelraBex.MessageFilter.Register();
					threadParameter = new BelraBex.ThreadParameters();
					threadParameter.Parameters.Add(_executionStatusDialog);
					threadParameter.Parameters.Add(historyItems);
					threadParameter.Parameters.Add(presentAs);

					WaitCallback callback = new WaitCallback(processor.RetrieveAndDisplayHistoryItems);
					BelraBex.ManagedThreadPool.QueueUserWorkItem(callback, threadParameter);					
					
					this._executionStatusDialog.ShowDialog();
				}
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Execution", "Error", "OfficeAdapters.ApplicationAssistant.RetieveAndDisplayHistoryItems", e.Message);
			}
			finally
			{
                ResetAlerts();
                _executionStatusDialog = null;
				BelraBex.MessageFilter.Revoke();
			}
		}

		/// <summary>
		/// Re-applies the current configuration to the existing toolbar. The Options button is
		/// shown only when both ShowOptionsButton and ShowOptions are true. Errors, including
		/// toolbar buttons that were never created, are logged rather than thrown.
		/// </summary>
		internal void UpdateToolbar()
		{
			try
			{
				this._browseButton.Visible = BelraBex.ConfigOptions.ShowCallaViaButton;
				this._browseButton.Style = BelraBex.ConfigOptions.CallaViaButtonStyle;
				this._refreshButton.Visible = BelraBex.ConfigOptions.ShowRefreshButton;
				this._refreshButton.Style = BelraBex.ConfigOptions.RefreshButtonStyle;
				this._reportsButton.Visible = BelraBex.ConfigOptions.ShowReportsButton;
				this._reportsButton.Style = BelraBex.ConfigOptions.ReportsButtonStyle;
				this._optionsButton.Visible = BelraBex.ConfigOptions.ShowOptionsButton && BelraBex.ConfigOptions.ShowOptions;
				this._optionsButton.Style = BelraBex.ConfigOptions.OptionsButtonStyle;
		
				if (this._toolbar != null)
				{
					this._toolbar.Visible = BelraBex.ConfigOptions.ShowOfficeToolbar;
				}
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.ApplicationAssistant.UpdateToolbar", e.Message);
			}
		}


		/// <summary>
		/// Adds a button at the end of the bar, passing Missing for the ID, parameter, position and
		/// Temporary arguments. A face ID of 0 or less keeps the default face. Any failure is
		/// logged with all the arguments and returns null.
		/// </summary>
		protected CommandBarButton MakeNewButton(CommandBar	commandBar,	string caption, string toolTip, int faceID, MsoButtonStyle buttonStyle, _CommandBarButtonEvents_ClickEventHandler	clickHandler, string tag, bool visible)
		{
			object index = Missing.Value;
			
			try
			{
				CommandBarButton commandBarButton = (CommandBarButton)commandBar.Controls.Add(MsoControlType.msoControlButton, index, index, index, index);

				commandBarButton.Caption   = caption;
				commandBarButton.TooltipText = toolTip;
				if (faceID > 0)
				{
					commandBarButton.FaceId = faceID;
				}

				commandBarButton.Style = buttonStyle;
				// Attaching the handler here is what makes a click on the button call the given
				// method.
				commandBarButton.Click += clickHandler;

				commandBarButton.Tag   = tag;
				commandBarButton.Visible = visible;
				return commandBarButton;
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.ApplicationAssistant.MakeNewButton", e.Message + " - caption=" + caption + ", toolTip=" + toolTip + ", faceID=" + faceID.ToString() + ", tag=" + tag + ", visible=" + visible.ToString());
				return null;
			}
		}

		/// <summary>
		/// Adds a menu item with Temporary set to true, so the host does not keep it after it
		/// closes. No tooltip, style or visibility is set. Failure is logged and returns null.
		/// </summary>
		protected CommandBarButton MakeNewMenubarItem(CommandBarPopup menubar, string caption, int faceID, _CommandBarButtonEvents_ClickEventHandler clickHandler, string tag)
		{
			object index = Missing.Value;
			
			try
			{
				CommandBarButton commandBarButton = (CommandBarButton)menubar.Controls.Add(MsoControlType.msoControlButton, index, index, index, true);

				commandBarButton.Caption   = caption;
				if (faceID > 0)
				{
					commandBarButton.FaceId = faceID;
				}
				commandBarButton.Click += clickHandler;

				commandBarButton.Tag   = tag;
				return commandBarButton;
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.ApplicationAssistant.MakeNewMenubarItem", e.Message + " - caption=" + caption + ", faceID=" + faceID.ToString() + ", tag=" + tag);
				return null;
			}
		}

		/// <summary>
		/// Adds a hidden, temporary popup that starts a new group, inside an existing host command
		/// bar, and fills it with the report items. Its tag is the fixed prefix plus the bar's
		/// Name; for a bar named "Cell" it ends in "EVRELORPopup.Cell". Failure is logged and
		/// returns null.
		/// </summary>
		protected CommandBarPopup MakeShortcutMenu(CommandBar menubar, string menubarName, ArrayList submenusArray)
		{
			object index = Missing.Value;
			CommandBarPopup newMenubar = null;

			try
			{
				newMenubar = (CommandBarPopup)menubar.Controls.Add(MsoControlType.msoControlPopup, index, index, index, true);
				newMenubar.Caption = menubarName;
				newMenubar.BeginGroup = true;
				newMenubar.Visible = false;
				newMenubar.Tag = "MozartAddIn.MozartAddIn.EVRELORPopup." + menubar.Name;
				MakeShortcutSubMenu(newMenubar, menubar.Name, submenusArray);
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.ApplicationAssistant.MakeShortcutMenu", e.Message + " - menubarName=" + menubarName);
				return null;
			}
			return newMenubar;
		}

		/// <summary>
		/// Adds the report items to a shortcut popup in the order of EnumMenuItemType, each joined to
		/// its Click handler, and keeps every button in submenusArray, whose positions the
		/// assistants' EnableSubMenus rely on.
		/// </summary>
		protected void MakeShortcutSubMenu(CommandBarPopup popup, string parentName, ArrayList submenusArray)
		{
			// Each item's tag is the popup's tag with a dot and a suffix added, for example
			// "…EVRELORPopup.Cell.RefreshReport".
			string tag = "MozartAddIn.MozartAddIn.EVRELORPopup." + parentName + ".";
			string[] captions = HostCaptions();

			// Cleared first, so building the menu again does not append a second set of items and
			// shift every position.
			submenusArray.Clear();
			// Positions in submenusArray: 0–2 act on the report at the cursor, 3–5 on all reports,
			// 6–8 clear, clear data and delete, 9–10 smart tags, 11 properties, 12 web edit, 13–15
			// the dialogs. The loop after the last item starts a group at positions 3, 6, 9, 11,
			// 12 and 13. Inserting an item shifts these positions.
			submenusArray.Add(MakeNewMenubarItem(popup, BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_REFRESH_REPORT"), 0, this.Refresh_Report_Click, tag + "RefreshReport"));
			submenusArray.Add(MakeNewMenubarItem(popup, BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_REEXECUTE_REPORT"), 0, this.Reexecute_Report_Click, tag + "ReexecuteReport"));
			submenusArray.Add(MakeNewMenubarItem(popup, BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_REPROMPT_REPORT"), 0, this.Reprompt_Report_Click, tag + "RepromptReport"));
			submenusArray.Add(MakeNewMenubarItem(popup, captions[0], 0, this.Refresh_Click, tag + "RefreshAll"));
			submenusArray.Add(MakeNewMenubarItem(popup, captions[1], 0, this.ReExecute_Click, tag + "ReexecuteAll"));
			submenusArray.Add(MakeNewMenubarItem(popup, captions[2], 0, this.RePrompt_Click, tag + "RepromptAll"));
			submenusArray.Add(MakeNewMenubarItem(popup, BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_CLEAR_REPORT"), 0, this.Clear_Report_Click, tag + "ClearReport"));
			submenusArray.Add(MakeNewMenubarItem(popup, BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_CLEARDATA_REPORT"), 0, this.ClearData_Report_Click, tag + "ClearReportData"));
			submenusArray.Add(MakeNewMenubarItem(popup, BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_DELETE_REPORT"), 0, this.Delete_Report_Click, tag + "DeleteReport"));
			submenusArray.Add(MakeNewMenubarItem(popup, BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_SMARTTAG_REPORT"), 0, this.SmartTag_Report_Click, tag + "SmartTagReport"));
			submenusArray.Add(MakeNewMenubarItem(popup, BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_SMARTTAG_ALIAS_REPORT"), 0, this.SmartTag_Alias_Report_Click, tag + "SmartTagAliasReport"));
			submenusArray.Add(MakeNewMenubarItem(popup, BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_REPORT_PROPERTIES"), 0, this.Report_Properties_Click, tag + "ReportProperties"));
			submenusArray.Add(MakeNewMenubarItem(popup, BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_EDIT_REPORT"), 0, this.Report_Edit_Click, tag + "Edit"));
			submenusArray.Add(MakeNewMenubarItem(popup, BelraBex.Utils.CallaViaMenuItemName, 0, this.Browse_Click, tag + "Office"));
			submenusArray.Add(MakeNewMenubarItem(popup, BelraBex.Utils.ReportsMenuItemName, 0, this.Reports_Click, tag + "Reports"));
			submenusArray.Add(MakeNewMenubarItem(popup, BelraBex.Utils.OptionsMenuItemName, 0, this.Options_Click, tag + "Options"));

			// Groups as in the add-in's ribbon context menu: report, all reports, clear and delete,
			// smart tags, properties, web edit, then the dialogs.
			foreach (int first in new int[] { 3, 6, 9, 11, 12, 13 })
			{
				((CommandBarButton)submenusArray[first]).BeginGroup = true;
			}
		}

		/// <summary>
		/// The captions that depend on the host, chosen by the assistant's type as RibbonHelper does:
		/// Refresh All, Re-execute All and Re-prompt All, then the Refresh and Reports button
		/// tooltips.
		/// </summary>
		private string[] HostCaptions()
		{
			// Tests the subclass in the order Excel, PowerPoint, Word. Any other assistant,
			// including AssistAccess and AssistGeneric, gets the Access captions. Each array holds
			// exactly five entries, indexed 0 to 4 by the callers.
			if (this is AssistExcel)
				return new string[] { BelraBex.Utils.RefreshExcelMenuItemName, BelraBex.Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REEXECUTE_EXCEL"), BelraBex.Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REPROMPT_EXCEL"),
					BelraBex.Utils.GetEVRELOROfficeString("MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_EXCEL"), BelraBex.Utils.GetEVRELOROfficeString("MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_EXCEL") };
			if (this is AssistPowerPoint)
				return new string[] { BelraBex.Utils.RefreshPowerPointMenuItemName, BelraBex.Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REEXECUTE_POWERPOINT"), BelraBex.Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REPROMPT_POWERPOINT"),
					BelraBex.Utils.GetEVRELOROfficeString("MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_POWERPOINT"), BelraBex.Utils.GetEVRELOROfficeString("MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_POWERPOINT") };
			if (this is AssistWord)
				return new string[] { BelraBex.Utils.RefreshWordMenuItemName, BelraBex.Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REEXECUTE_WORD"), BelraBex.Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REPROMPT_WORD"),
					BelraBex.Utils.GetEVRELOROfficeString("MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_WORD"), BelraBex.Utils.GetEVRELOROfficeString("MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_WORD") };
			return new string[] { BelraBex.Utils.RefreshAccessMenuItemName, BelraBex.Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REEXECUTE_ACCESS"), BelraBex.Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REPROMPT_ACCESS"),
				BelraBex.Utils.GetEVRELOROfficeString("MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_ACCESS"), BelraBex.Utils.GetEVRELOROfficeString("MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_ACCESS") };
		}

		/// <summary>
		/// Creates the add-in toolbar through the host's command bars at the stored row and left
		/// position, with the browse, refresh, reports and options buttons joined to their Click
		/// handlers and shown as the settings say. The assistants' MakeToolbar call this.
		/// </summary>
		protected bool MakeToolbar(CommandBars commandBars, string toolbarName, int rowIndex, int left)
		{
			try
			{
				// Index 3 and 4 of these captions give the Refresh and Reports tooltips below.
				string[] captions = HostCaptions();

				// Temporary, so the host does not keep the bar between sessions.
				_toolbar = commandBars.Add(toolbarName, MsoBarPosition.msoBarTop, false, true);
				// Row and left position are applied after the bar exists, since Add takes only the
				// name, position and flags.
				_toolbar.RowIndex = rowIndex;
				_toolbar.Left = left;

				// Each button takes its style and visibility from the configuration at creation.
				// UpdateToolbar re-applies the same settings later without rebuilding the bar.
				_browseButton = MakeNewButton(_toolbar, BelraBex.Utils.CallaViaButtonName, BelraBex.Utils.GetEVRELOROfficeString("MOZ_TOOLBAR_BUTTON_MAIN_TOOLTIP"), 0,
					BelraBex.ConfigOptions.CallaViaButtonStyle, this.Browse_Click, "MozartAddIn.MozartAddIn.Browse", BelraBex.ConfigOptions.ShowCallaViaButton);
				_refreshButton = MakeNewButton(_toolbar, BelraBex.Utils.RefreshButtonName, captions[3], 0,
					BelraBex.ConfigOptions.RefreshButtonStyle, this.Refresh_Click, "MozartAddIn.MozartAddIn.Refresh", BelraBex.ConfigOptions.ShowRefreshButton);
				_reportsButton = MakeNewButton(_toolbar, BelraBex.Utils.ReportsButtonName, captions[4], 0,
					BelraBex.ConfigOptions.ReportsButtonStyle, this.Reports_Click, "MozartAddIn.MozartAddIn.Reports", BelraBex.ConfigOptions.ShowReportsButton);
				_optionsButton = MakeNewButton(_toolbar, BelraBex.Utils.OptionsButtonName, BelraBex.Utils.GetEVRELOROfficeString("MOZ_TOOLBAR_BUTTON_OPTIONS_TOOLTIP"), 0,
					BelraBex.ConfigOptions.OptionsButtonStyle, this.Options_Click, "MozartAddIn.MozartAddIn.Options", BelraBex.ConfigOptions.ShowOptionsButton && BelraBex.ConfigOptions.ShowOptions);

				// Custom button images from the customization folder, when there are any.
				SetButtonPicture(_browseButton, "office");
				SetButtonPicture(_refreshButton, "refresh");
				SetButtonPicture(_reportsButton, "reports");
				SetButtonPicture(_optionsButton, "options");

				// Visibility of the whole bar is set last, after all buttons and pictures are in
				// place.
				_toolbar.Visible = BelraBex.ConfigOptions.ShowOfficeToolbar;
				return true;
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.ApplicationAssistant.MakeToolbar", e.Message + " - toolbarName=" + toolbarName);
				return false;
			}
		}

		/// <summary>
		/// Adds the add-in menu to the host's menu bar, tagged so it can be found and removed again,
		/// with one item per menu command joined to its Click handler. The assistants' MakeMenubar
		/// call this.
		/// </summary>
		protected bool MakeMenubar(CommandBar menuBar, string menubarName, string tag)
		{
			object missing = Missing.Value;

			try
			{
				string[] captions = HostCaptions();

				// Added as a temporary popup at the end of the host's menu bar. Its visibility
				// follows ShowOfficeMenu.
				_menubar = (CommandBarPopup)menuBar.Controls.Add(MsoControlType.msoControlPopup, missing, missing, missing, true);
				_menubar.Caption = menubarName;
				_menubar.Tag = tag;
				_menubar.Visible = BelraBex.ConfigOptions.ShowOfficeMenu;

				// Items appear in the order they are added. Each tag extends the menu's tag; a
				// menu tagged "T" gives "T.Browse", "T.Refresh" and so on.
				_browseMenuItem = MakeNewMenubarItem(_menubar, BelraBex.Utils.CallaViaMenuItemName, 0, this.Browse_Click, tag + ".Browse");
				_refreshMenuItem = MakeNewMenubarItem(_menubar, captions[0], 0, this.Refresh_Click, tag + ".Refresh");
				_reExecuteMenuItem = MakeNewMenubarItem(_menubar, captions[1], 0, this.ReExecute_Click, tag + ".ReExecute");
				_rePromptMenuItem = MakeNewMenubarItem(_menubar, captions[2], 0, this.RePrompt_Click, tag + ".RePrompt");
				_reportsMenuItem = MakeNewMenubarItem(_menubar, BelraBex.Utils.ReportsMenuItemName, 0, this.Reports_Click, tag + ".Reports");
				_optionsMenuItem = MakeNewMenubarItem(_menubar, BelraBex.Utils.OptionsMenuItemName, 0, this.Options_Click, tag + ".Options");
				_packageMenuItem = MakeNewMenubarItem(_menubar, BelraBex.Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_PACKAGE", BelraBex.Utils.ProductName), 0, this.Package_Click, tag + ".Package");
				_extractMenuItem = MakeNewMenubarItem(_menubar, BelraBex.Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_EXTRACT", BelraBex.Utils.ProductName), 0, this.Extract_Click, tag + ".Extract");
				_packageWizardMenuItem = MakeNewMenubarItem(_menubar, BelraBex.Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_PACKAGE_WIZARD", BelraBex.Utils.ProductName), 0, this.PackageWizard_Click, tag + ".PackageWizard");
				_helpMenuItem = MakeNewMenubarItem(_menubar, BelraBex.Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_HELP", BelraBex.Utils.ProductName), 0, this.Help_Click, tag + ".Help");
				_userGuideMenuItem = MakeNewMenubarItem(_menubar, BelraBex.Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_USER_GUIDE", BelraBex.Utils.ProductName), 0, this.UserGuide_Click, tag + ".UserGuide");
				_helpAboutMenuItem = MakeNewMenubarItem(_menubar, BelraBex.Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_ABOUT", BelraBex.Utils.ProductName), 0, this.HelpAbout_Click, tag + ".About");

				// Separators start the reports, package and help groups.
				_reportsMenuItem.BeginGroup = true;
				_packageMenuItem.BeginGroup = true;
				_helpMenuItem.BeginGroup = true;
				// The Options item follows ShowOptions alone, while the toolbar Options button
				// also needs ShowOptionsButton.
				_optionsMenuItem.Visible = BelraBex.ConfigOptions.ShowOptions;
				return true;
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.ApplicationAssistant.MakeMenubar", e.Message + " - menubarName=" + menubarName);
				return false;
			}
		}

		/// <summary>
		/// Turns an implicit type into a concrete one from the report's server subtype and sets
		/// chart flags where needed. Types other than the four implicit kinds and explicit CHART
		/// return unchanged. For example, refreshing a GRID_IMPLICIT report whose subtype is now a
		/// graph first clears the old grid, then becomes CHART_IMPLICIT.
		/// </summary>
		protected void DeterminePresentAsType(BelraBex.ReportLocation reportLoc, BelraBex.DisplaySettings displaySettings, BelraBex.ReportInstance reportInstance, bool refreshing)
		{
			if (displaySettings.PresentAs != BelraBex.EnumPresentAs.PRESENTAS_IMPLICIT
				&& displaySettings.PresentAs != BelraBex.EnumPresentAs.PRESENTAS_GRID_IMPLICIT
				&& displaySettings.PresentAs != BelraBex.EnumPresentAs.PRESENTAS_CHART_IMPLICIT 
				&& displaySettings.PresentAs != BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT
				&& displaySettings.PresentAs != BelraBex.EnumPresentAs.PRESENTAS_CHART)
				return;

			// An explicit CHART request is never overridden by the subtype; it only gets its chart
			// flags.
			if (displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CHART)
			{
				reportInstance.SetChartFlags();
				return;
			}

			// The server subtype overrides an implicit choice. For a refresh, an existing display
			// of a different kind is cleared first so the new one does not overlap it. That clear
			// uses reportLoc, so it is skipped when reportLoc is null.
			if (reportInstance.Report.SubType == MozartAddIn.EVRELORWebServices.EnumMWSObjSubType.MWSSubTypeReportGraph)
			{
				if (refreshing && reportLoc != null)
				{
					if (displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_IMPLICIT
						|| displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
					{
						// RefreshDisplay is switched off before the clear, the same order
						// DeleteReportingElement uses for a displayed element.
						this.DisplayHelper.RefreshDisplay = false;
						reportLoc.ClearDisplay(this.DisplayHelper, false);
					}
				}
				// Stored on both the settings and the instance, so a later refresh starts from the
				// resolved type.
				displaySettings.PresentAs = BelraBex.EnumPresentAs.PRESENTAS_CHART_IMPLICIT;
				reportInstance.PresentAs = displaySettings.PresentAs;
				reportInstance.SetChartFlags();
			}
			else if (reportInstance.Report.SubType == MozartAddIn.EVRELORWebServices.EnumMWSObjSubType.MWSSubTypeReportGridAndGraph)
			{
				if (refreshing && reportLoc != null)
				{
					if (displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_IMPLICIT
						|| displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CHART_IMPLICIT)
					{
						this.DisplayHelper.RefreshDisplay = false;
						reportLoc.ClearDisplay(this.DisplayHelper, false);
					}
				}
				// A grid-and-graph subtype always becomes GRID_CHART_IMPLICIT, clearing an earlier
				// grid-only or chart-only display when refreshing.
				displaySettings.PresentAs = BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT;
				reportInstance.PresentAs = displaySettings.PresentAs;
				reportInstance.SetChartFlags();
			}
			else
			{
				if (refreshing && reportLoc != null)
				{
					if (displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CHART_IMPLICIT
						|| displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
					{
						this.DisplayHelper.RefreshDisplay = false;
						reportLoc.ClearDisplay(this.DisplayHelper, false);
					}
				}
				// The grid branch changes only the settings. The instance's PresentAs and its
				// chart flags are left as they were.
				displaySettings.PresentAs = BelraBex.EnumPresentAs.PRESENTAS_GRID_IMPLICIT;
			}
		}

		/// <summary>
		/// Creates the dialogs, then tries to obtain a project, and shows the main dialog only if
		/// one is active. For example, if the first auto-connect fails and the user cancels the
		/// connect dialog, nothing is shown. The next call then goes straight to the connect
		/// dialog.
		/// </summary>
		public void OpenMozartDialog()
		{
			PreloadGUI();
            if (_firstConnection && BelraBex.ConfigOptions.AutoConnectLastProject && _activeProject == null)
            {
                // Silent reconnect is attempted only on the first call, only when
                // AutoConnectLastProject is set, and only with no active project.
                SkipConnectDialog();
            }
			if (this._activeProject == null)
            {
                OpenConnectDialog();
            }
			if (this._activeProject != null)
            {
                _mozartDialog.Display();
            }
            _firstConnection = false;
		}

		/// <summary>
		/// Does nothing before PreloadGUI has created the dialog.
		/// </summary>
		public void HideMozartDialog()
        {
            if (this._mozartDialog != null)
            {
                _mozartDialog.HideDialog();
            }
        }

        /// <summary>
        /// Reconnects to the last saved project without the connect dialog, asking only for
        /// credentials when passwords are not saved. Each miss returns quietly or shows an error.
        /// The order is: no saved connection, no matching source, login cancelled, no project list,
        /// no matching project. Exceptions are shown to the user as errors rather than logged.
        /// </summary>
        public void SkipConnectDialog()
        {
			TurnOffAlerts();
            try
            {
                MineVio.WaitDialog wait = new MineVio.WaitDialog(BelraBex.Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_PROJECT_SOURCES", BelraBex.Kernel.ConfigOptions.WebServicesURL));
                BelraBex.Kernel.GetProjectSources(wait);
                // No saved last connection ends the attempt silently. OpenMozartDialog then falls
                // back to the connect dialog.
                BelraBex.ConnectionInfo connectionInfo = BelraBex.Kernel.ConnectionInfos.FindConnection(BelraBex.ConfigOptions.LastConnection);
                if (connectionInfo == null)
                {
                    return;
                }

                // walk the list of projects sources looking for the one that
                // we last connected to
                BelraBex.ProjectSource currentProjectSource = null;
                bool sourceFound = false;
                // sourceFound tells a real match apart from the loop merely ending on the last
                // source.
                for (int i = 0; i < BelraBex.Kernel.ProjectSources.Count; i++)
                {
                    currentProjectSource = BelraBex.Kernel.ProjectSources.Item(i);
                    if (connectionInfo.EqualsToProjectSource(currentProjectSource))
                    {
                        sourceFound = true;
                        break;
                    }
                }

                if (!sourceFound)
                {
                    BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_NO_PROJECT_SOURCE_FOUND", connectionInfo.ProjectSourceName, connectionInfo.ServerName));
                    return;
                }

                // found our project source lets try to get list of the project
                BelraBex.ConnectedProjectSource connectedProjectSource = null;
                string userName = connectionInfo.Login;
                string password = connectionInfo.Password;

                // don't show as default if we aren't supposed to save
                if (!BelraBex.ConfigOptions.SaveLastLoginPassword)
                {
                    // The login dialog is pre-filled with the stored login, password and project
                    // name from the saved connection.
                    MineVio.LoginDialog logindlg = new MineVio.LoginDialog(connectionInfo.AuthenticationMode, userName, password, connectionInfo.ProjectName);
                    logindlg.ShowDialog();
                    if (logindlg.IsCancelled)
                    {
                        return;
                    }
                    userName = logindlg.LoginID;
                    password = logindlg.Password;
                }

                // get list of projects
                connectedProjectSource = currentProjectSource.GetProjects(userName, password, connectionInfo.AuthenticationMode, (Form)null);
                if (connectedProjectSource == null)
                {
                    return;
                }

                // find the project we were pointing to earlier
                BelraBex.Project currentProject = null;
                bool projectFound = false;
                for (int i = 0; i < connectedProjectSource.Projects.Count; i++)
                {
                    currentProject = connectedProjectSource.Projects.Item(i);
                    // Project IDs are compared case-insensitively.
                    if (string.Compare(currentProject.ProjectID, connectionInfo.ProjectID, true) == 0)
                    {
                        // match!
                        projectFound = true;
                        break;
                    }
                }

                if (!projectFound)
                {
                    BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_NO_PROJECT_FOUND", connectionInfo.ProjectName, connectionInfo.ProjectSourceName));
                    return;
                }

                // try to connect to it
                wait = new MineVio.WaitDialog(BelraBex.Utils.GetEVRELOROfficeString("MOZ_WAIT_CONNECTING", currentProject.ProjectName));
                // Connection details are written back only after Connect returns, so a throw here
                // leaves the saved login unchanged.
                currentProject.Connect(wait);

                // save the last connected project
                connectionInfo.Login = BelraBex.Utils.AdjustLoginDomain(userName, connectionInfo.AuthenticationMode);
                // The password is kept only when SaveLastLoginPassword is set; otherwise the saved
                // password is cleared.
                connectionInfo.Password = (BelraBex.ConfigOptions.SaveLastLoginPassword ? password : string.Empty);

                this._activeProject = currentProject;
            }
            catch (Exception e)
            {
                BelraBex.Utils.DisplayEVRELOROfficeError(e.Message);
            }
			finally
			{
				ResetAlerts();
			}
        }

		/// <summary>
		/// PreloadGUI runs first because the connect dialog is null until then. A cancelled dialog
		/// leaves the current project in place.
		/// </summary>
		public void OpenConnectDialog()
        {
			PreloadGUI();
            BelraBex.Project project;
            if (this._connectDialog.Display(out project))
            {
                this._activeProject = project;
            }
        }

		/// <summary>
		/// Creates the dialogs first, since the options dialog is null until PreloadGUI runs.
		/// </summary>
		public void OpenOptionsDialog()
        {
			PreloadGUI();
			this._optionsDialog.Display();
        }
        
		/// <summary>
		/// Creates the dialogs first, since the report list dialog is null until PreloadGUI runs.
		/// </summary>
		public void OpenReportListDialog()
		{
			PreloadGUI();
			this._reportListDialog.Display();
		}

		/// <summary>
		/// Shows the subclass's warning first and stops if it returns false. PowerPoint, judged by
		/// the kernel's current assistant, gets the external moipkg.exe from the installation
		/// folder. Every other host gets the in-process PackageForm. Errors are logged.
		/// </summary>
		public void OpenPackageUtilityToPackage()
		{
			try
			{
                string filename = string.Empty;
                if (DisplayPackageUtilityWarningMessage(out filename))
                {

                    // PowerPoint Excel and Word always use external package utility
                    if (BelraBex.Kernel.ApplicationAssistant is AssistPowerPoint)
                    {
                        // With a file name such as C:\a.pptx the arguments become: -p
                        // -src:"C:\a.pptx". Without one, just -p.
                        string args = "-p";
                        string pathApp = System.IO.Path.Combine(BelraBex.Utils.GetInstallationPath(), "moipkg.exe");
                        if (File.Exists(pathApp))
                        {
                            System.Diagnostics.Process p = new System.Diagnostics.Process();
                            p.StartInfo.FileName = pathApp;
                            if (filename.Length > 0)
                            {
                                args = args + " -src:\"" + filename + "\"";
                            }
                            p.StartInfo.Arguments = args;
                            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                            p.Start();
                        }
                        else
                        {
                            BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_APPLICATION_NOT_FOUND"));
                        }
                    }
                    else
                    {
                        PackageUtility.PackageForm pf = new PackageUtility.PackageForm();
                        if (filename.Length > 0)
                        {
                            string[] files = new string[1];
                            files[0] = filename;
                            // The first argument is true for packaging here and false in
                            // OpenPackageUtilityToExtract.
                            pf.Initialize(true, files, null);
                        }
                        else
                        {
                            pf.Initialize(true, null, null);
                        }
                        pf.ShowDialog();
                    }
                }
			}
			catch(Exception e)
			{
                BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.ApplicationAssistant.OpenPackageUtilityToPackage", e.Message);
			}
		}

		/// <summary>
		/// Extraction always uses the in-process form, whatever the host, and shows no warning
		/// first.
		/// </summary>
		public void OpenPackageUtilityToExtract()
		{
			try
			{
                string filename = string.Empty;
                PackageUtility.PackageForm pf = new PackageUtility.PackageForm();
				pf.Initialize(false, null, null);
				pf.ShowDialog();
			}
			catch(Exception e)
			{
                BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.ApplicationAssistant.OpenPackageUtilityToExtract", e.Message);
			}
		}

		/// <summary>
		/// PowerPoint checks that moipkg.exe exists before the warning is shown, and starts it
		/// without arguments. Other hosts show the warning and then the in-process wizard.
		/// </summary>
		public void OpenPackageWizard()
		{
			try
			{
                string filename = string.Empty;

                // Power Point always uses separate package utility (moipkg.exe)
                if (BelraBex.Kernel.ApplicationAssistant is AssistPowerPoint)
                {
                    string pathApp = System.IO.Path.Combine(BelraBex.Utils.GetInstallationPath(), "moipkg.exe");
                    if (File.Exists(pathApp))
                    {
                        if (DisplayPackageUtilityWarningMessage(out filename))
                        {
                            System.Diagnostics.Process p = new System.Diagnostics.Process();
                            p.StartInfo.FileName = pathApp;
                            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                            p.Start();
                        }
                    }
                    else
                    {
                        BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_APPLICATION_NOT_FOUND"));
                    }
                }
                else
                {
                    if (DisplayPackageUtilityWarningMessage(out filename))
                    {
                        PackageUtility.PackageWizard pw = new PackageUtility.PackageWizard();
				        pw.Initialize();
				        pw.ShowDialog();
                    }
                }

			}
			catch(Exception e)
			{
                BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.ApplicationAssistant.OpenPackageWizard", e.Message);
			}
		}

		public void OpenHelp()
		{
			// Now Launch help
			BelraBex.Utils.LaunchHelp();
		}

		public void OpenUserGuide()
		{
			// Re-arms the reader flag before the user guide opens, so the viewer launch reads true
			// through DisplayReaderNotInstalledMessage.
			this._displayReaderNotInstalledMessage = true;
			BelraBex.Utils.LaunchPDFViewer(BelraBex.Utils.GetUserGuideFilePath(), null, null);
		}

		public void OpenHelpAboutDialog()
		{
			MineVio.AboutDialog aboutDlg = new MineVio.AboutDialog();
			aboutDlg.Display();
		}

		/// <summary>Hides the report list dialog if it is visible</summary>
		public void HideReportsDialog()
		{
			if (this._reportListDialog != null)
			{
				this._reportListDialog.HideDialog();
			}
		}

		/// <summary>
		/// With PersistLayout off, this reports success without saving anything, so callers treat
		/// the element as kept. Save errors are logged with the element's GUID and return false.
		/// </summary>
		public bool Persist(BelraBex.ReportingElement reportElement)
		{
			if (!BelraBex.Kernel.ConfigOptions.PersistLayout)
			{
				return true;
			}

			try
			{
				return this._reportingManager.Persist(reportElement);
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.ApplicationAssistant.Persist", reportElement.ObjectInstance.Guid, e.Message);
				return false;
			}
		}
        
		/// <summary>
		/// Runs its body only while the preload flag is false. Missing dialogs are created, then
		/// all four are initialized with this assistant. The flag is set only after every step
		/// succeeds. After a failure, a later call reuses any dialogs already created but
		/// initializes all four again.
		/// </summary>
		public void PreloadGUI()
		{
            try
            {
                if (!_isGUIPreloaded)
                {
                    if (_mozartDialog == null)
                    {
                        _mozartDialog = new MineVio.MozartDialog();
                    }
                    if (_optionsDialog == null)
                    {
                        _optionsDialog = new MineVio.OptionsDialog();
                    }
                    if (_connectDialog == null)
                    {
                        _connectDialog = new MineVio.ConnectDialog();
                    }
                    if (_reportListDialog == null)
                    {
                        _reportListDialog = new MineVio.ReportListDialog();
                    }
                    _mozartDialog.Initialize(this);
                    _optionsDialog.Initialize(this);
                    _connectDialog.Initialize(this);
                    _reportListDialog.Initialize(this);

                    this._isGUIPreloaded = true;
                }
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("GUI", "Error", "OfficeAdapters.ApplicationAssistant.PreloadGUI", e.Message);
                this._isGUIPreloaded = false;
            }
		}

		/// <summary>Refreshes all folders with mobilized reports</summary>
		public bool RefreshAll(bool showProgress, bool changeActiveSelection, bool runAsync, bool noCache, bool rePrompt)
		{
            BelraBex.ReportingElements allelements;
            // This overload never yields null; it substitutes an empty collection, so
            // RefreshLocations always receives a list.
            RetrieveListOfPersistedReports(out allelements);

			return RefreshLocations(allelements, showProgress, true, changeActiveSelection, runAsync, noCache, rePrompt);
		}

		/// <summary>
		/// Refreshes saved locations and returns true even when an exception was logged. An empty
		/// list does nothing. The processor runs on a pool thread when runAsync is true or a
		/// progress dialog is shown. Otherwise it runs on the calling thread before this method
		/// returns. For example, Refresh_Click passes showProgress and runAsync both true, so the
		/// work is queued and the status dialog blocks.
		/// </summary>
		public virtual bool RefreshLocations(BelraBex.ReportingElements elements, bool showProgress, bool displayPrompts, bool changeActiveSelection, bool runAsync, bool noCache, bool rePrompt)
		{
			BelraBex.ObjectProcessingMonitor processor;
			BelraBex.ThreadParameters threadParameter;

			try
			{
				TurnOffAlerts();

				if (elements.Count > 0 )
				{
					this._changeActiveSelection = changeActiveSelection;
					// Runs only for a non-empty list. The matching ResetLocation in finally runs
					// for an empty list too.
					this.SetLocation();

					if (showProgress)
					{
						// Refreshes use the IncrementalFetchRefreshMode setting, whereas executes
						// use IncrementalFetchMode.
						this._executionStatusDialog = new MineVio.ExecuteStatusDialog(BelraBex.Kernel.ConfigOptions.IncrementalFetchRefreshMode, true);
					}
					else
					{
						this._executionStatusDialog = null;
					}

					processor = new BelraBex.ObjectProcessingMonitor();
					// Only the Flash message flag is re-armed for a refresh; the reader flag is
					// left as it is.
					this._displayFlashNotInstalledMessage = true;
					this._officeUIInterface.SetActiveApplicationDocument();

					BelraBex.MessageFilter.Register();
					threadParameter = new BelraBex.ThreadParameters();
					// Read by position by RefreshElements: dialog (may be null), elements,
					// changeActiveSelection, noCache, rePrompt, displayPrompts.
					threadParameter.Parameters.Add(this._executionStatusDialog);
					threadParameter.Parameters.Add(elements);
					threadParameter.Parameters.Add(changeActiveSelection);
					threadParameter.Parameters.Add(noCache);
					threadParameter.Parameters.Add(rePrompt);
					threadParameter.Parameters.Add(displayPrompts);

					// A progress dialog forces asynchronous running even when runAsync is false,
					// because the dialog must block the UI thread while the work runs.
					if ((runAsync || this._executionStatusDialog != null))
					{
						WaitCallback callback = new WaitCallback(processor.RefreshElements);
						BelraBex.ManagedThreadPool.QueueUserWorkItem(callback, threadParameter);
					}
					else
					{
						processor.RefreshElements(threadParameter);
					}

					if (this._executionStatusDialog != null)
					{
						this._executionStatusDialog.ShowDialog();
					}
				}
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Execution", "Error", "OfficeAdapters.ApplicationAssistant.RefreshLocations", e.Message);
			}
			finally
			{
				// Runs on every path: alerts restored, the location hook called, the dialog
				// cleared and the message filter revoked.
				ResetAlerts();
				ResetLocation();
				_executionStatusDialog = null;
				BelraBex.MessageFilter.Revoke();
			}
			return true;
		}

		/// <summary>
		/// Base version does nothing and reports false. Subclasses that support it override it.
		/// </summary>
		public virtual bool DeleteLocations(BelraBex.ReportingElements elements, bool showProgress)
		{
			return false;
		}

		public virtual bool ClearLocations(BelraBex.ReportingElements elements, bool showProgress)
		{
			return false;
		}

		/// <summary>
		/// Base version finds nothing. The single-report handlers and the smart tag and edit
		/// actions depend on an override to find a report.
		/// </summary>
		public virtual BelraBex.ReportingElement FindReportAtCurrentLocation()
		{
			return null;
		}

		public virtual BlockLocation FindBlockAtCurrentLocation()
		{
			return null;
		}

		internal virtual DBShim.CDBShimCC FindFlashShimObject(BelraBex.ReportingElement element, object officeDocument)
		{
			return null;
		}
		
		internal virtual ShockwaveFlashObjects.ShockwaveFlash FindFlashObject(BelraBex.ReportingElement element, object officeDocument)
		{
			return null;
		}

		/// <summary>
		/// Fills in the Flash shim's file and variables. The SWF path is the control path plus the
		/// sanitized file name. FlashVars is built only when none is cached, then stored on
		/// flashInformation so later calls reuse it unchanged. The object is initialized only when
		/// RenderFlash confirms the files exist; otherwise it is left as it was.
		/// </summary>
		internal void SetFlashParameters(DBShim.CDBShimCC flashObject, BelraBex.FlashInformation flashInformation, BelraBex.ObjectInstance objectInstance)
		{
			string flashFilePath = Path.Combine(flashInformation.FlashControlPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashSWFFileName));

			if (flashInformation.FlashVars == null || flashInformation.FlashVars.Length == 0)
			{
				string definitionFile = String.Empty, dataFile = String.Empty, reportDefinitionFile = String.Empty;
				// A definition-data file replaces the separate data and report-definition files.
				// Only one of the two forms is passed on, and the other paths stay empty.
				if (flashInformation.FlashDefinitionDataFileName != null && flashInformation.FlashDefinitionDataFileName.Length > 0)
				{
					definitionFile = Path.Combine(flashInformation.FlashDataPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashDefinitionDataFileName));
				}
				else
				{
					dataFile = Path.Combine(flashInformation.FlashDataPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashDataFileName));
					reportDefinitionFile = Path.Combine(flashInformation.FlashDataPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashReportDefinitionFileName));
				}
				// The asset map is taken from the data folder and the localization file from the
				// control folder.
				string assetFile = Path.Combine(flashInformation.FlashDataPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashAssetMapFileName));
				string localeFile = Path.Combine(flashInformation.FlashControlPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashLocalizationFileName));

				if (objectInstance.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH || objectInstance.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)
				{
					// Custom Flash gets variables built from the data file path alone.
					flashInformation.FlashVars = BelraBex.Utils.GetCustomFlashVarsString(dataFile);
				}
				else
				{
					string dateFile = String.Empty;
					// Date localization (from the control folder) and extra info (from the data
					// folder) are added only when their names are set.
					if (flashInformation.FlashDateLocalizationFileName != null && flashInformation.FlashDateLocalizationFileName.Length > 0)
					{
						dateFile = Path.Combine(flashInformation.FlashControlPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashDateLocalizationFileName));
					}
					string extraInfoFile = String.Empty;
					if (flashInformation.FlashExtraInfoFileName != null && flashInformation.FlashExtraInfoFileName.Length > 0)
					{
						extraInfoFile = Path.Combine(flashInformation.FlashDataPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashExtraInfoFileName));
					}
					flashInformation.FlashVars = BelraBex.Utils.GetFlashVarsString(definitionFile, reportDefinitionFile, dataFile, assetFile, localeFile, dateFile, flashFilePath, String.Empty, extraInfoFile);
				}
			}
			if (OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist(flashInformation, objectInstance))
			{
				flashObject.Init(flashFilePath, flashInformation.FlashVars);
			}
		}

		/// <summary>
		/// Computes the path and variables the same way as the shim overload. It differs only in
		/// how they are applied: as the Movie and FlashVars properties of the ShockwaveFlash
		/// control.
		/// </summary>
		internal void SetFlashParameters(ShockwaveFlashObjects.ShockwaveFlash flashObject, BelraBex.FlashInformation flashInformation, 
			BelraBex.ObjectInstance objectInstance)
		{
			string flashFilePath = Path.Combine(flashInformation.FlashControlPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashSWFFileName));

			if (flashInformation.FlashVars == null || flashInformation.FlashVars.Length == 0)
			{
				string definitionFile = String.Empty, dataFile = String.Empty, reportDefinitionFile = String.Empty;
				if (flashInformation.FlashDefinitionDataFileName != null && flashInformation.FlashDefinitionDataFileName.Length > 0)
				{
					definitionFile = Path.Combine(flashInformation.FlashDataPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashDefinitionDataFileName));
				}
				else
				{
					dataFile = Path.Combine(flashInformation.FlashDataPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashDataFileName));
					reportDefinitionFile = Path.Combine(flashInformation.FlashDataPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashReportDefinitionFileName));
				}
				string assetFile = Path.Combine(flashInformation.FlashDataPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashAssetMapFileName));
				string localeFile = Path.Combine(flashInformation.FlashControlPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashLocalizationFileName));
				if (objectInstance.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH || objectInstance.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)
				{
					flashInformation.FlashVars = BelraBex.Utils.GetCustomFlashVarsString(dataFile);
				}
				else
				{
					string dateFile = String.Empty;
					if(flashInformation.FlashDateLocalizationFileName != null && flashInformation.FlashDateLocalizationFileName.Length > 0)
					{
						dateFile = Path.Combine(flashInformation.FlashControlPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashDateLocalizationFileName));
					}
					string extraInfoFile = String.Empty;
					if (flashInformation.FlashExtraInfoFileName != null && flashInformation.FlashExtraInfoFileName.Length > 0)
					{
						extraInfoFile = Path.Combine(flashInformation.FlashDataPath, BelraBex.Utils.ValidWindowsFileName(flashInformation.FlashExtraInfoFileName));
					}
					flashInformation.FlashVars = BelraBex.Utils.GetFlashVarsString(definitionFile, reportDefinitionFile, dataFile, assetFile, localeFile, dateFile, flashFilePath, String.Empty, extraInfoFile);
				}
			}

			// Both properties are set only when the files exist, so a control with missing files
			// keeps its earlier movie.
			if (OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist(flashInformation, objectInstance))
			{
				flashObject.Movie = flashFilePath;
				flashObject.FlashVars = flashInformation.FlashVars;
			}
		}

		/// <summary>
		/// Collects the Flash and custom-Flash elements whose files are missing, then asks once
		/// whether to refresh them. Document locations read their FlashInformation from the
		/// document instance; everything else is treated as a report instance. A Yes answer
		/// refreshes only the missing elements, with progress, asynchronously, with no cache bypass
		/// and no re-prompt.
		/// </summary>
		protected void VerifyFlashFilesExist(BelraBex.ReportingElements reportingElements)
		{
			BelraBex.ReportingElements missingFilesElements = new BelraBex.ReportingElements();

			for (int i = 0; i < reportingElements.Count; i++)
			{
				BelraBex.FlashInformation flashInformation = null;
				BelraBex.ReportingElement reportElement = reportingElements.Item(i);
				if (reportElement is BelraBex.RSLocation)
				{
					flashInformation = ((BelraBex.RSDocumentInstance)reportElement.ObjectInstance).FlashInformation;
				}
				else
				{
					flashInformation = ((BelraBex.ReportInstance)reportElement.ObjectInstance).FlashInformation;
				}
				if (reportElement.DisplaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_FLASH || reportElement.DisplaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_FLASH_IMPLICIT
					|| reportElement.DisplaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH || reportElement.DisplaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)
				{
					if (!OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist(flashInformation, reportElement.ObjectInstance))
					{
						missingFilesElements.Add(reportElement, false);
					}
				}
			}

			if (missingFilesElements.Count == 0)
				return;

			DialogResult answer;
			// One missing element is named in the question. Several get a general message. Both
			// pass MessageWarningMissingFlashFiles as the last argument, and Yes is the default
			// button.
			if (missingFilesElements.Count == 1)
			{
				BelraBex.ReportingElement reportElement = missingFilesElements.Item(0);
				answer = BelraBex.Utils.DisplayEVRELOROfficeQuestion((Form)null, BelraBex.Utils.GetEVRELOROfficeString("MOZ_WARN_FLASH_DATA_MISSING_SINGULAR", reportElement.Name), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, DialogResult.Yes, BelraBex.Kernel.ConfigOptions.MessageWarningMissingFlashFiles);
			}
			else
			{
				answer = BelraBex.Utils.DisplayEVRELOROfficeQuestion((Form)null, BelraBex.Utils.GetEVRELOROfficeString("MOZ_WARN_FLASH_DATA_MISSING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, DialogResult.Yes, BelraBex.Kernel.ConfigOptions.MessageWarningMissingFlashFiles);
			}
			if (answer == DialogResult.Yes)
			{
				// The refresh runs only if Initialize succeeds, so the kernel and dialogs are
				// ready before any work is queued.
				if(this.Initialize())
				{
					this.Initialize();
					this.RefreshLocations(missingFilesElements, true, true, BelraBex.ConfigOptions.ChangeOfficeLocationOnRefresh, true, false, false);
				}
			}
		}
		
		/// <summary>
		/// Clears or deletes block locations on a pool thread. With showProgress, the modal wait
		/// dialog blocks until the worker closes it. Without it, the caller waits on the worker's
		/// ThreadCompleteEvent. The wait dialog's range is 1 to the number of locations.
		/// </summary>
		internal virtual bool DeleteBlockLocations(BlockLocations locations, 
            EnumClearDelete clearOrDeleteOption, bool showProgress)
		{
			MineVio.WaitDialog wait = new MineVio.WaitDialog(string.Empty, 1, locations.Count);
			bool retVal = false;
			
			wait.ShowWaitAnimation();

			try
			{
				this._officeUIInterface.SetActiveApplicationDocument();
				BelraBex.MessageFilter.Register();
						
				BelraBex.ThreadParameters threadParameter = new BelraBex.ThreadParameters();
				// Read by position by DeleteBlockLocationsAsync: wait dialog, locations, option,
				// showProgress.
				threadParameter.Parameters.Add(wait);
				threadParameter.Parameters.Add(locations);			
				threadParameter.Parameters.Add(clearOrDeleteOption);
				threadParameter.Parameters.Add(showProgress);

				// Built before the work is queued. Only the no-progress branch waits on it.
				WaitHandle[] waithandles = new WaitHandle[]{threadParameter.ThreadCompleteEvent};

				WaitCallback callback = new WaitCallback(this.DeleteBlockLocationsAsync);
				BelraBex.ManagedThreadPool.QueueUserWorkItem(callback, threadParameter);						

				if (showProgress)
				{
					wait.ShowDialog();
				}
				else
				{
					WaitHandle.WaitAll(waithandles);
				}
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.ApplicationAssistant.DeleteBlockLocations", e.Message);
				retVal = false;
			}
			finally
			{
				BelraBex.MessageFilter.Revoke();
			}
			return retVal;
		}

		/// <summary>
		/// Worker for DeleteBlockLocations. It processes each location with the chosen option,
		/// reports progress to the wait dialog through BeginInvoke, and stops early if the cancel
		/// event is set. In finally it always signals completion and, with progress, closes the
		/// dialog, so the waiting caller is released even after an exception.
		/// </summary>
		internal void DeleteBlockLocationsAsync(object param)
		{
			string msg = String.Empty;
			BlockLocation blockLocation = null;
			// Switched off once for the whole batch. ClearDisplay may switch it back on for each
			// non-deletion clear.
			this._displayHelper.RefreshDisplay = false;
			BelraBex.ThreadParameters threadParameter = (BelraBex.ThreadParameters)param;
			MineVio.WaitDialog wait = (MineVio.WaitDialog)threadParameter.Parameters[0];
			BlockLocations locations = (BlockLocations) threadParameter.Parameters[1];
			EnumClearDelete clearOrDeleteOption = (EnumClearDelete) threadParameter.Parameters[2];
			bool showProgress = (bool) threadParameter.Parameters[3];
			
			try
			{
				if (showProgress)
				{
					// Spins until the dialog is visible, so the BeginInvoke calls below post to a
					// window that already exists.
					while (!wait.Visible)
					{
						Thread.Sleep(0);
					}
				}

				for (int i = 0; i < locations.Count; i++)
				{
					// Checked with a zero timeout before each item, so a cancel lets the current
					// item finish and then stops the loop.
					if ((BelraBex.Kernel.ApplicationAssistant != null) && (BelraBex.Kernel.ApplicationAssistant.CancelEvent.WaitOne(0, false)))
					{
						break;
					}

					blockLocation = locations.Item(i);
					if (clearOrDeleteOption == EnumClearDelete.DELETE_ALL)
					{
						if (showProgress)
						{
							msg = BelraBex.Utils.GetEVRELOROfficeString("MOZ_WAIT_DELETING", blockLocation.ReportElement.Name);
							// BeginInvoke posts the message to the dialog's thread without
							// waiting, so the worker carries straight on to the delete.
							wait.BeginInvoke(wait.SetMessageDelegate, new object[]{msg});
						}
						// DELETE_ALL removes both the display and the saved location. CLEAR_ALL
						// below keeps the saved location.
						this.Delete(ref blockLocation);
					}
					else if (clearOrDeleteOption == EnumClearDelete.CLEAR_ALL)
					{
						if (showProgress)
						{
							msg = BelraBex.Utils.GetEVRELOROfficeString("MOZ_WAIT_CLEARING", blockLocation.ReportElement.Name);
							wait.BeginInvoke(wait.SetMessageDelegate, new object[]{msg});
						}

						this.ClearDisplay(blockLocation, false);
					}
					else if (clearOrDeleteOption == EnumClearDelete.CLEAR_DATA)
					{
						if (showProgress)
						{
							msg = BelraBex.Utils.GetEVRELOROfficeString("MOZ_WAIT_CLEARING", blockLocation.ReportElement.Name);
							wait.BeginInvoke(wait.SetMessageDelegate, new object[]{msg});
						}
						// Blocks that cannot clear only their data fall back to a full display
						// clear.
						if (blockLocation.CanClearData())
						{
							ClearDataArea(blockLocation);
							// Saved again, so the document's report forgets the name the clear deleted.
							this.Persist(blockLocation.ReportElement);
						}
						else
						{
							ClearDisplay(blockLocation, false);
						}
					}
					if (showProgress)
					{
						// Progress is sent as the count done so far; for three locations the
						// dialog receives 1, 2, then 3.
						wait.BeginInvoke(wait.UpdateProgressDelegate, new object[]{i + 1});
					}
				}
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.ApplicationAssistant.DeleteBlockLocationsAsync", e.Message);
			}
			finally
			{
				// The completion event is set before the dialog is closed, so a caller waiting
				// without progress is released too.
				threadParameter.ThreadCompleteEvent.Set();
				if(showProgress)
				{
					wait.BeginInvoke(wait.CloseDialogDelegate);
				}
			}
		}

		/// <summary>
		/// Removes only the saved record for the element. Its display in the document is left
		/// untouched.
		/// </summary>
		internal void DeletePersistedInfo(BelraBex.ReportingElement reportElement)
		{
			this._reportingManager.Delete(reportElement);
		}
		
        /// <summary>
        /// Empty hook in the base class; subclasses override it.
        /// </summary>
        public virtual void UpdateScreen(bool toDo)
        {
        }
		
		/// <summary>
		/// Each Click handler matches the Office button event signature; the ref bool is the
		/// event's cancel-default flag, which these handlers leave unchanged. Browse, Refresh,
		/// ReExecute, RePrompt, Reports and Options run only after Initialize succeeds and
		/// CheckForUpdate returns false. A true result means the host is quitting for an upgrade.
		/// </summary>
		public void Browse_Click(CommandBarButton barButton, ref bool someBool)
		{
			if (this.Initialize())
			{
                if (CheckForUpdate() == false)
                {
                    OpenMozartDialog();
                }
			}
		}

        public virtual void Refresh_Click(CommandBarButton barButton, ref bool someBool)
		{
			if (this.Initialize())
			{
                if (CheckForUpdate() == false)
                {
                    // Refreshes every saved report with progress, asynchronously, with neither
                    // noCache nor rePrompt.
                    RefreshAll(true, BelraBex.ConfigOptions.ChangeOfficeLocationOnRefresh, true, false, false);
                }
			}
		}

        public virtual void ReExecute_Click(CommandBarButton barButton, ref bool someBool)
		{
			if (this.Initialize())
			{
                if (CheckForUpdate() == false)
                {
                    // Same as Refresh_Click except noCache is true.
                    RefreshAll(true, BelraBex.ConfigOptions.ChangeOfficeLocationOnRefresh, true, true, false);
                }
			}
		}

        public virtual void RePrompt_Click(CommandBarButton barButton, ref bool someBool)
		{
            if (this.Initialize())
            {
                if (CheckForUpdate() == false)
                {
                    // Same as Refresh_Click except rePrompt is true.
                    RefreshAll(true, BelraBex.ConfigOptions.ChangeOfficeLocationOnRefresh, true, false, true);
                }
            }
		}

		public virtual void Reports_Click(CommandBarButton barButton, ref bool someBool)
		{
			if (this.Initialize())
			{
                if (CheckForUpdate() == false)
                {
                    OpenReportListDialog();
                }
			}
		}

		public void Options_Click(CommandBarButton barButton, ref bool someBool)
		{
			if (this.Initialize())
			{
                if (CheckForUpdate() == false)
                {
                    OpenOptionsDialog();
                }
			}
		}

		/// <summary>
		/// The package, extract, wizard, help, user guide and about handlers skip Initialize and
		/// the upgrade check.
		/// </summary>
		public void Package_Click(CommandBarButton barButton, ref bool someBool)
		{
			OpenPackageUtilityToPackage();
		}

		public void Extract_Click(CommandBarButton barButton, ref bool someBool)
		{
			OpenPackageUtilityToExtract();
		}

		public void PackageWizard_Click(CommandBarButton barButton, ref bool someBool)
		{
			OpenPackageWizard();
		}

		public void Help_Click(CommandBarButton barButton, ref bool someBool)
		{
			OpenHelp();
		}

		public void UserGuide_Click(CommandBarButton barButton, ref bool someBool)
		{
			OpenUserGuide();
		}

		public void HelpAbout_Click(CommandBarButton barButton, ref bool someBool)
		{
			OpenHelpAboutDialog();
		}

		/// <summary>
		/// Refreshes only the report at the cursor, with the same flags as Refresh_Click, and does
		/// nothing when no report is found there. The single-report handlers skip the upgrade
		/// check.
		/// </summary>
		public virtual void Refresh_Report_Click(CommandBarButton barButton, ref bool someBool)
		{
			BelraBex.ReportingElement reportElement = null;

			if (this.Initialize())
			{
				reportElement = FindReportAtCurrentLocation();

				if (reportElement != null)
				{
					BelraBex.ReportingElements elements = new BelraBex.ReportingElements();
					elements.Add(reportElement, true);
					this.RefreshLocations(elements, true, true, BelraBex.ConfigOptions.ChangeOfficeLocationOnRefresh, true, false, false);
				}
			}
		}

		public virtual void Reexecute_Report_Click(CommandBarButton barButton, ref bool someBool)
		{
			BelraBex.ReportingElement reportElement = null;

			if (this.Initialize())
			{
				reportElement = FindReportAtCurrentLocation();

				if (reportElement != null)
				{
					BelraBex.ReportingElements elements = new BelraBex.ReportingElements();
					elements.Add(reportElement, true);
					// Same as Refresh_Report_Click with noCache set.
					this.RefreshLocations(elements, true, true, BelraBex.ConfigOptions.ChangeOfficeLocationOnRefresh, true, true, false);
				}

			}
		}

		public virtual void Reprompt_Report_Click(CommandBarButton barButton, ref bool someBool)
		{
			BelraBex.ReportingElement reportElement = null;

			if (this.Initialize())
			{
				reportElement = FindReportAtCurrentLocation();

				if (reportElement != null)
				{
					BelraBex.ReportingElements elements = new BelraBex.ReportingElements();
					elements.Add(reportElement, true);
					// Same as Refresh_Report_Click with rePrompt set.
					this.RefreshLocations(elements, true, true, BelraBex.ConfigOptions.ChangeOfficeLocationOnRefresh, true, false, true);
				}
			}
		}

        /// <summary>
        /// Refreshes every saved element without calling Initialize or CheckForUpdate first.
        /// </summary>
        public virtual void Refresh_All_Reports_Click(CommandBarButton barButton, ref bool someBool)
        {
			BelraBex.ReportingElements elements = null;

            this.RetrieveListOfPersistedReports(out elements);
            if (elements != null)
            {
                this.RefreshLocations(elements, true, true, BelraBex.ConfigOptions.ChangeOfficeLocationOnRefresh, true, false, false);
            }
        }
		
		/// <summary>
		/// Deletes the block at the cursor, including its saved location, with progress shown.
		/// </summary>
		public virtual void Delete_Report_Click(CommandBarButton barButton, ref bool someBool)
		{
			BlockLocation blockLocation = FindBlockAtCurrentLocation();
			BlockLocations blockLocations;

			if (blockLocation != null)
			{
				// The question is asked when the setting is YES or ASK; any other setting deletes
				// without asking. Any answer other than Yes cancels.
				if ((BelraBex.Kernel.ConfigOptions.MessageConfirmDeletion == BelraBex.EnumDialogQuestionAnswers.QUESTION_ANSWER_YES)
					|| (BelraBex.Kernel.ConfigOptions.MessageConfirmDeletion == BelraBex.EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK))
				{
					if(BelraBex.Utils.DisplayEVRELOROfficeQuestion(BelraBex.Utils.GetEVRELOROfficeString("MOZ_QUESTION_MESSAGE_DELETE_REPORT_INSTANCE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}
				}
				blockLocations = new BlockLocations();
				blockLocations.Add(blockLocation);
				this.DeleteBlockLocations(blockLocations, EnumClearDelete.DELETE_ALL, true);
			}
		}

		/// <summary>
		/// Clears the display of the block at the cursor but keeps its saved location.
		/// </summary>
		public virtual void Clear_Report_Click(CommandBarButton barButton, ref bool someBool)
		{
			BlockLocation blockLocation = FindBlockAtCurrentLocation();
			BlockLocations blockLocations;

			if (blockLocation != null)
			{
				blockLocations = new BlockLocations();
				blockLocations.Add(blockLocation);
				this.DeleteBlockLocations(blockLocations, EnumClearDelete.CLEAR_ALL, true);
			}
		}

		/// <summary>
		/// Clears only the data area of the block at the cursor where the block allows it,
		/// otherwise the whole display.
		/// </summary>
		public virtual void ClearData_Report_Click(CommandBarButton barButton, ref bool someBool)
		{
			BlockLocation blockLocation = FindBlockAtCurrentLocation();
			BlockLocations blockLocations;

			if (blockLocation != null)
			{
				blockLocations = new BlockLocations();
				blockLocations.Add(blockLocation);
				this.DeleteBlockLocations(blockLocations, EnumClearDelete.CLEAR_DATA, true);
			}
		}

		public virtual void SmartTag_Report_Click(CommandBarButton barButton, ref bool someBool)
		{
			try
			{
				BelraBex.ReportingElement reportElement = FindReportAtCurrentLocation();

				// The report name is used as both name and alias. Project, source, server, login
				// and authentication details come from the element's instance, and the tag is
				// written to the smart-tag XML file.
				BelraBex.SmartTag LST = new BelraBex.SmartTag(BelraBex.EnumSmartTagType.SMART_TAG_TYPE_REPORT,
					reportElement.ObjectID, reportElement.Name, reportElement.Name, reportElement.ObjectInstance.Project.ProjectSource.ProjectSourceName,
					reportElement.ObjectInstance.Project.ProjectSource.ServerName, reportElement.ObjectInstance.Project.ProjectName, reportElement.ObjectInstance.Project.ProjectID, reportElement.ObjectInstance.Project.ProjectSource.LoginID, reportElement.ObjectInstance.Project.ProjectSource.AuthenticationMode);						
				LST.SaveToXML(BelraBex.Utils.GetSmartTagXMLFilePath());
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistExcel.SmartTag_Report_Click", e.Message);
			}
		}

		public virtual void SmartTag_Alias_Report_Click(CommandBarButton barButton, ref bool someBool)
		{
			try
			{
				BelraBex.ReportingElement reportElement = FindReportAtCurrentLocation();

				// Cancelling the alias dialog saves nothing. Otherwise the entered alias replaces
				// the name in the tag's second name argument.
				MineVio.SmartTagAliasDialog dlg = new MineVio.SmartTagAliasDialog();
				dlg.Display(reportElement.Name);
				if (!dlg.IsCancelled)
				{
					string alias = dlg.Alias;

					BelraBex.SmartTag LST = new BelraBex.SmartTag(BelraBex.EnumSmartTagType.SMART_TAG_TYPE_REPORT,
						reportElement.ObjectID, reportElement.Name, alias, reportElement.ObjectInstance.Project.ProjectSource.ProjectSourceName,
						reportElement.ObjectInstance.Project.ProjectSource.ServerName,reportElement.ObjectInstance.Project.ProjectName, reportElement.ObjectInstance.Project.ProjectID, reportElement.ObjectInstance.Project.ProjectSource.LoginID, reportElement.ObjectInstance.Project.ProjectSource.AuthenticationMode);
					LST.SaveToXML(BelraBex.Utils.GetSmartTagXMLFilePath());
				}
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.ApplicationAssistant.SmartTag_Alias_Report_Click", e.Message);
			}
		}

		/// <summary>
		/// Opens the web editor for the report or document at the cursor after confirming the
		/// connection and the user's privilege. Reports need manipulation rights and documents need
		/// creation rights. Any element that is not a ReportLocation is treated as a document
		/// location. The main dialog is shown afterwards in every case.
		/// </summary>
		public virtual void Report_Edit_Click(CommandBarButton barButton, ref bool someBool)
		{
			BelraBex.ReportingElement reportElement = null;

			if (this.Initialize())
			{
				reportElement = FindReportAtCurrentLocation();
				if (reportElement != null && _mozartDialog != null)
				{
					if (reportElement is BelraBex.ReportLocation)
					{
						BelraBex.ReportLocation reportLoc = (BelraBex.ReportLocation)reportElement;

						// Make a web call to determine if user has not been logged out due to idle timeout and if not, refresh the login expiration and verify privileges
						// This also ensures that we are connected instead of just being logged in
						if (reportLoc.ReportInstance.Report.EstablishConnection(null))
						{
							// A hidden main dialog is set up for the project and shown before the
							// web editor is pointed at it.
							if (!_mozartDialog.Visible)
							{
								_mozartDialog.InitializeDialogForNewProject();
								_mozartDialog.Show();
							}

							if (BelraBex.WebServicesHelper.AllowReportManipulation(reportLoc.ReportInstance.Report.Project))
							{
								// Update where the window is shown
								_mozartDialog.EditObjectName = reportElement.Name;
								_mozartDialog.ShowWeb(_mozartDialog.WebEditReportURL(reportElement.ObjectID, reportLoc.ReportInstance.Report.Project), reportLoc.ReportInstance.Report.Project, EnumWebViews.WEB_VIEW_REPORT_EDITOR);
							}
							else
							{
								BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_ERROR_NO_PRIVILEGES_EDIT_REPORT"));
							}
						}
						else
						{
							BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_ERROR_USER_NOT_CONNECTED"));
						}
					}
					else
					{
						BelraBex.RSLocation docLoc = (BelraBex.RSLocation)reportElement;

						// Make a web call to determine if user has not been logged out due to idle timeout and if not, refresh the login expiration and verify privileges
						// This also ensures that we are connected instead of just being logged in
						if (docLoc.RSInstance.Document.EstablishConnection(null))
						{
							if (!_mozartDialog.Visible)
							{
								_mozartDialog.InitializeDialogForNewProject();
								_mozartDialog.Show();
							}

							if (BelraBex.WebServicesHelper.AllowDocumentCreation(docLoc.RSInstance.Document.Project))
							{
								// Update where the window is shown
								_mozartDialog.EditObjectName = reportElement.Name;
								_mozartDialog.ShowWeb(_mozartDialog.WebEditDocumentURL(reportElement.ObjectID, docLoc.RSInstance.Document.Project), docLoc.RSInstance.Document.Project, EnumWebViews.WEB_VIEW_DOCUMENT_EDITOR);
							}
							else
							{
								BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_ERROR_NO_PRIVILEGES_EDIT_DOCUMENT"));
							}
						}
						else
						{
							BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_ERROR_USER_NOT_CONNECTED"));
						}
					}
				}
			}
			// Even if no element found, still show editor without a report definition
			OpenMozartDialog();
		}

		/// <summary>
		/// Clears an element's display and, only when the clear succeeds and deletePersistence is
		/// true, removes its saved record. RefreshDisplay is switched off only for an element whose
		/// state is DISPLAYED.
		/// </summary>
		protected bool DeleteReportingElement(BelraBex.ReportingElement theElement, bool deletePersistence)
		{
			if (theElement.State == BelraBex.EnumDataState.DISPLAYED)
			{
				this._displayHelper.RefreshDisplay = false;
			}

			bool retVal = theElement.ClearDisplay(this._displayHelper, deletePersistence);
			if (retVal && deletePersistence)
			{
				this._reportingManager.Delete(theElement);
			}
			return retVal;
		}

		/// <summary>
		/// One-time start-up that runs its body only while the GUI is not preloaded. The steps in
		/// order are: web services URL, optional splash, kernel initialization, web services
		/// properties, server settings, trusted Flash paths, then PreloadGUI. Any false step
		/// returns false and leaves the flag unset, so the next action repeats the whole sequence.
		/// The splash is hidden in finally on every path.
		/// </summary>
		protected bool Initialize()
		{
            MineVio.SplashDialog splash = null;

			try
			{
				if (this._isGUIPreloaded == false)
				{
					if (!BelraBex.Utils.GetWebServicesURL())
					{
						return false;
					}

					if (BelraBex.ConfigOptions.ShowSplashDialog)
					{
						splash = new MineVio.SplashDialog();
						splash.Display();
					}

					BelraBex.Kernel.Initialize();
					if (!BelraBex.Kernel.IsInitialized)
					{
						return false;
					}

                    if (!BelraBex.Kernel.GetWebServicesProperties())
                    {
                        return false;
                    }
                    // Server settings are merged before the Flash trust options are read, so
                    // values from the server's configuration file decide which paths are trusted.
                    LoadServerSettings();

                    if (BelraBex.Kernel.ConfigOptions.FlashTrustFlashPath)
                    {
                        BelraBex.Utils.FlashPlayerAddTrustedPath(BelraBex.Kernel.ConfigOptions.FlashControlPath);
                    }

                    if (BelraBex.Kernel.ConfigOptions.FlashTrustImagePath)
                    {
                        BelraBex.Utils.FlashPlayerAddTrustedPath(BelraBex.Kernel.ConfigOptions.FlashImagePath);
                    }

                    if (BelraBex.Kernel.ConfigOptions.FlashTrustDataPath)
                    {
                        BelraBex.Utils.FlashPlayerAddTrustedPath(BelraBex.Kernel.ConfigOptions.FlashDataPath);
                    }

					this.PreloadGUI();
					// The result is whatever PreloadGUI left in the flag, so a dialog that fails
					// to initialize makes the whole start-up report false.
					return this._isGUIPreloaded;
				}
				else
				{
					return true;
				}
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.ApplicationAssistant.Initialize", e.Message);
				return false;
			}
            finally
            {
                if (splash != null)
                {
                    splash.Conceal();
                }
            }
		}

        /// <summary>
        /// Background form of Initialize that takes the splash dialog as its parameter. It runs
        /// PreloadGUI through the delegate and blocks until it completes. Early failures return
        /// quietly, and only exceptions are logged. The finally block waits until the splash is
        /// visible, then closes it through its own delegate.
        /// </summary>
        internal void ThreadedInitialize(object param)
        {
            MineVio.SplashDialog splash = null;

            try
            {
                splash = (MineVio.SplashDialog)param;
                if (this._isGUIPreloaded == false)
                {
                    if (!BelraBex.Utils.GetWebServicesURL())
                    {
                        return;
                    }
                    BelraBex.Kernel.Initialize();
                    if (!BelraBex.Kernel.IsInitialized || !BelraBex.Kernel.GetWebServicesProperties())
                    {
                        return;
                    }
                    LoadServerSettings();
                    if (BelraBex.Kernel.ConfigOptions.FlashTrustFlashPath)
                    {
                        BelraBex.Utils.FlashPlayerAddTrustedPath(BelraBex.Kernel.ConfigOptions.FlashControlPath);
                    }
                    if (BelraBex.Kernel.ConfigOptions.FlashTrustImagePath)
                    {
                        BelraBex.Utils.FlashPlayerAddTrustedPath(BelraBex.Kernel.ConfigOptions.FlashImagePath);
                    }
                    if (BelraBex.Kernel.ConfigOptions.FlashTrustDataPath)
                    {
                        BelraBex.Utils.FlashPlayerAddTrustedPath(BelraBex.Kernel.ConfigOptions.FlashDataPath);
                    }
                    // BeginInvoke runs PreloadGUI on a pool thread. WaitAll blocks this thread
                    // until it finishes.
                    IAsyncResult result = _preloadGUIDelegate.BeginInvoke(null, null);
                    WaitHandle[] waithandles = new WaitHandle[] { result.AsyncWaitHandle };
                    WaitHandle.WaitAll(waithandles);
                }
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.ApplicationAssistant.ThreadInitialize", e.Message);
            }
            finally
            {
                if (splash != null)
                {
                    while (!splash.Visible)
                    {
                        Thread.Sleep(0);
                    }
                    splash.BeginInvoke(splash.CloseDialogDelegate);
                }
            }
        }

		/// <summary>Retrieves a list of all the mobilized reports in the history folder</summary>
		/// <param name="locations">returns the locations of all historical reports</param>
        public void RetrieveListOfPersistedReports(out BelraBex.ReportLocations locations)
		{
            // Reloads the saved elements and keeps only those that cast to ReportLocation. Null
            // elements give null locations. An exception is logged and may leave a partly filled
            // list.
            locations = null;
            try
            {
                this._reportingManager.LoadReportingElements();
                BelraBex.ReportingElements theElements = this._reportingManager.Elements;
                if (theElements == null)
                {
                    locations = null;
                    return;
                }

                locations = new BelraBex.ReportLocations();
                BelraBex.ReportLocation reportLoc = null;
                for (int i = 0; i < theElements.Count; i++)
                {
                    try
                    {
                        // this is a bit of a hack, but only reports can be stored
                        reportLoc = (BelraBex.ReportLocation)theElements.Item(i);
                    }
                    catch
                    {
                        continue;
                    }
                    locations.Add(reportLoc);
                }
            }
            catch (Exception e)
            {
				BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.ApplicationAssistant.RetrieveListOfPersistedReports", e.Message);
			}
		}

		/// <summary>Retrieves a list of all the mobilized reports in the history folder</summary>
		/// <param name="theElements">returns the elements of all historical reports</param>
        public void RetrieveListOfPersistedReports(out BelraBex.ReportingElements theElements)
		{
            // Unlike the other overload, this one has no try, so load errors reach the caller. A
            // null result is replaced by an empty collection.
            this._reportingManager.LoadReportingElements();
            theElements = this._reportingManager.Elements;
            if (theElements == null)
            {
                theElements = new BelraBex.ReportingElements();
            }
		}

		/// <summary>
		/// Base version cannot move to a block and returns false.
		/// </summary>
		public virtual bool NavigateTo(BlockLocation blockLocation)
		{
			return false;
		}
		
		/// <summary>
		/// Chart-bearing types never flatten. Pivot types and FLATTENED always do. A CSV grid
		/// flattens only when flattenQuickGrid is true, so PRESENTAS_CSV_GRID with false returns
		/// false. Every other type returns false.
		/// </summary>
		internal static bool PresentFlattenResult(BelraBex.EnumPresentAs presentAs, bool flattenQuickGrid)
		{
			if (presentAs == BelraBex.EnumPresentAs.PRESENTAS_CHART_IMPLICIT
				|| presentAs == BelraBex.EnumPresentAs.PRESENTAS_CHART
				|| presentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT
				|| presentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART)
			{
				return false;
			}
			if (presentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTCHART
				|| presentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE
				|| presentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART
				|| presentAs == BelraBex.EnumPresentAs.PRESENTAS_FLATTENED)
			{
				return true;
			}
			if ((presentAs == BelraBex.EnumPresentAs.PRESENTAS_CSV_GRID) && flattenQuickGrid)
			{
				return true;
			}
			return false;
		}

		internal static bool PresentOutlineMode(BelraBex.EnumPresentAs presentAs)
		{
			if(presentAs == BelraBex.EnumPresentAs.PRESENTAS_OUTLINE_MODE)
				return true;
		
			return false;
		}

		/// <summary>
		/// True for every grid-bearing type, including flattened and outline mode. Pivot, chart and
		/// CSV types return false.
		/// </summary>
		internal static bool PresentShowGrid(BelraBex.EnumPresentAs presentAs)
		{
			if ((presentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID
				|| presentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_IMPLICIT
				|| presentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART
				|| presentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT
				|| presentAs == BelraBex.EnumPresentAs.PRESENTAS_FLATTENED
				|| presentAs == BelraBex.EnumPresentAs.PRESENTAS_OUTLINE_MODE))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only the grid-plus-chart kinds and the pivot table-plus-chart kind show source data
		/// beside the chart.
		/// </summary>
		internal static bool PresentShowSourceData(BelraBex.EnumPresentAs presentAs)
		{
			if (presentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART
				|| presentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT
				|| presentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// OleLoadPictureFile takes the file name as a VARIANT and returns the loaded picture
		/// through an IDispatch out argument.
		/// </summary>
		[DllImport("oleaut32.dll", EntryPoint="OleLoadPictureFile", CharSet=CharSet.Unicode)]
		private static extern void OleLoadPictureFile(object varObj, [MarshalAs(UnmanagedType.IDispatch)] out object oOut);

		/// <summary>
		/// Looks up the custom image and mask paths for a root name such as "refresh", then applies
		/// them.
		/// </summary>
		internal static void SetButtonPicture(Microsoft.Office.Core.CommandBarButton button, string rootName)
		{
			SetButtonPicture(button, BelraBex.Utils.GetCustomButtonImagePath(rootName), BelraBex.Utils.GetCustomButtonImageMaskPath(rootName));
		}

		/// <summary>
		/// An empty picture path leaves the button's face as it is, and a mask is loaded only
		/// together with a picture. Load errors are logged, and the button keeps whatever was set
		/// before the failure.
		/// </summary>
		internal static void SetButtonPicture(Microsoft.Office.Core.CommandBarButton button, string picturePath, string maskPath)
		{
			try
			{
				if (picturePath.Length > 0)
				{
					object idisp = null;
					OleLoadPictureFile(picturePath, out idisp);
					button.Picture = (stdole.IPictureDisp)idisp;
					if (maskPath.Length > 0)
					{
						OleLoadPictureFile(maskPath, out idisp);
						button.Mask = (stdole.IPictureDisp)idisp;
					}
				}
			}
			catch (Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.ApplicationAssistant.SetButtonPicture", e.Message);
			}
		}

        /// <summary>
        /// Clears a block's display. When clearing for deletion, formatting is always applied and
        /// RefreshDisplay is off. Otherwise a CSV grid formats unless GridAutoFormat is NONE, other
        /// types follow ApplyEVRELORFormats, and RefreshDisplay is on except for pivot types. For
        /// example, a CSV grid with GRID_AUTOFORMAT_NONE is cleared without formatting.
        /// </summary>
        private bool ClearDisplay(BlockLocation blockLocation, bool clearForDeletion)
        {
            bool retVal = false;

            try
            {
                bool applyFormatting;

                BelraBex.DisplaySettings displaySettings = blockLocation.ReportElement.DisplaySettings;

                if (clearForDeletion)
                {
                    applyFormatting = true;
                    this._displayHelper.RefreshDisplay = false;
                }
                else
                {
                    if (displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CSV_GRID)
                    {
                        applyFormatting = !(blockLocation.ReportElement.DisplaySettings.GridAutoFormat == BelraBex.EnumGridAutoFormat.GRID_AUTOFORMAT_NONE);
                    }
                    else
                    {
                        applyFormatting = blockLocation.ReportElement.DisplaySettings.ApplyEVRELORFormats;
                    }

                    this._displayHelper.RefreshDisplay = true;

                    if (displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE
                        || displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTCHART
                        || displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                    {
                        this._displayHelper.RefreshDisplay = false;
                    }
                }
                retVal = this._displayHelper.Clear(blockLocation, displaySettings, applyFormatting);

                // With KeepPlaceHolder set, a block that has page-by gets a placeholder, and the
                // element is saved again once the placeholder succeeds. The result then reflects
                // the placeholder rather than the clear.
                if (!clearForDeletion && BelraBex.Kernel.ConfigOptions.KeepPlaceHolder)
                {
                    try
                    {
                        if (blockLocation.ReportElement.HasPageBy)
                        {
                            retVal = this._displayHelper.Placeholder(blockLocation, blockLocation.ReportElement.DisplaySettings);
                            if (retVal)
                            {
                                this.Persist(blockLocation.ReportElement);
                            }
                        }
                    }
                    catch (Exception pe)
                    {
                        BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.ApplicationAssistant.ClearDisplay", blockLocation.ReportElement.ObjectInstance.Guid, 
                            "Clear block failed to produce placeholder: " + pe.ToString());
                        // A placeholder failure is logged but still counts as success, because the
                        // clear itself has already been done.
                        retVal = true;
                    }
                }
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.ApplicationAssistant.ClearDisplay", blockLocation.ReportElement.ObjectInstance.Guid, 
                    "Clear block location failure: " + e.ToString());
                retVal = false;
            }
            return retVal;
        }

		/// <summary>
		/// Clears only the block's data area, using the same formatting choice as a non-deletion
		/// ClearDisplay, and returns the display helper's result.
		/// </summary>
		private bool ClearDataArea(BlockLocation blockLocation)
		{
			bool fFormatRange = true;
			BelraBex.DisplaySettings displaySettings = blockLocation.ReportElement.DisplaySettings;

			if(displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CSV_GRID)
			{
				// This uses the same formatting rule as ClearDisplay: CSV grids follow
				// GridAutoFormat, and every other type follows ApplyEVRELORFormats.
				fFormatRange  = !(blockLocation.ReportElement.DisplaySettings.GridAutoFormat == BelraBex.EnumGridAutoFormat.GRID_AUTOFORMAT_NONE);
			}
			else
			{
				fFormatRange = blockLocation.ReportElement.DisplaySettings.ApplyEVRELORFormats;
			}
			return _displayHelper.ClearData(blockLocation.Block, displaySettings, fFormatRange );
		}

		/// <summary>
		/// Reads the host's version string, stores the parsed value in Utils.OfficeAppVersion and
		/// returns it. Unrecognized hosts return 0.0 without storing anything. Any exception
		/// returns 10.0.
		/// </summary>
		internal static float SetOfficeAppVersion(object application)
		{
			try
			{
				if (application is Microsoft.Office.Interop.Word.Application)
				{
					Microsoft.Office.Interop.Word.Application aw = (Microsoft.Office.Interop.Word.Application)application;
					BelraBex.Utils.OfficeAppVersion = BelraBex.Utils.GetOfficeAppVersion(aw.Version);
				}
				else if (application is Microsoft.Office.Interop.Excel.Application)
				{
					Microsoft.Office.Interop.Excel.Application ae = (Microsoft.Office.Interop.Excel.Application)application;
					BelraBex.Utils.OfficeAppVersion = BelraBex.Utils.GetOfficeAppVersion(ae.Version);
				}
				else if (application is Microsoft.Office.Interop.PowerPoint.Application)
				{
					Microsoft.Office.Interop.PowerPoint.Application pp = (Microsoft.Office.Interop.PowerPoint.Application)application;
					BelraBex.Utils.OfficeAppVersion = BelraBex.Utils.GetOfficeAppVersion(pp.Version);
				}
				else if (application is Microsoft.Office.Interop.Access.Application)
				{
					Microsoft.Office.Interop.Access.Application ac = (Microsoft.Office.Interop.Access.Application)application;
					BelraBex.Utils.OfficeAppVersion = BelraBex.Utils.GetOfficeAppVersion(ac.Version);
				}
				else
				{
					return (float)0.0;
				}
				return BelraBex.Utils.OfficeAppVersion;
			}
			catch
			{
				return (float)10.0;
			}
		}
		
		/// <summary>
		/// Clears the display for deletion, then removes the saved block location whether or not
		/// the clear worked. The return value reflects only the removal.
		/// </summary>
		private bool Delete(ref BlockLocation blockLocation)
		{
			bool retVal = this.ClearDisplay(blockLocation, true);

			if (!retVal)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.ApplicationAssistant.Delete", blockLocation.ReportElement.ObjectInstance.Guid, "Clear block location failure");
			}
			// still try to delete the saved location
			retVal = this._reportingManager.DeleteBlockLocation(ref blockLocation);
			return retVal;
		}

        /// <summary>
        /// Fetches the server's configuration file and custom settings file in one request. Each
        /// reply is matched by resource name rather than by position. A reply with data is decoded
        /// with Encoding.Default and merged: the configuration into ConfigOptions, the custom
        /// settings through Utils. A missing body or a parse error is logged as a warning, and the
        /// other file is still processed.
        /// </summary>
        private void LoadServerSettings()
        {
            try
            {
                // Exactly two requests, both XML: index 0 for the configuration file, index 1 for
                // the custom settings.
                MozartAddIn.EVRELORWebServices.MWSResourceRequestInfo[] requestInfoArray = new MozartAddIn.EVRELORWebServices.MWSResourceRequestInfo[2];

                // Config File request
                requestInfoArray[0] = new MozartAddIn.EVRELORWebServices.MWSResourceRequestInfo();
                requestInfoArray[0].ResourceName = BelraBex.Utils.GetConfigFileServerPath();
                requestInfoArray[0].ContentType = "text/xml";
                
                // Custom Settings File request
                requestInfoArray[1] = new MozartAddIn.EVRELORWebServices.MWSResourceRequestInfo();
                requestInfoArray[1].ResourceName = BelraBex.Utils.GetCustomSettingsFileServerPath();
                requestInfoArray[1].ContentType = "text/xml";

                MozartAddIn.EVRELORWebServices.MWSResourceReturnInfo[] resourceReturnInfoArray = BelraBex.Kernel.GetResources(requestInfoArray);
                for (int i = 0; i < resourceReturnInfoArray.Length; i++)
                {
                    // Config file
                    if (resourceReturnInfoArray[i].RequestInfo.ResourceName == BelraBex.Utils.GetConfigFileServerPath())
                    {
                        try
                        {
                            if (resourceReturnInfoArray[i].BinaryData != null)
                            {
                                BelraBex.Logger.WriteLogEntry("Miscellaneous", "Profile", "OfficeAdapters.ApplicationAssistant.LoadServerSettings",
                                    "Loading server configuration settings from '" + requestInfoArray[i].ResourceName + "'");
                                MemoryStream ms = new MemoryStream(resourceReturnInfoArray[i].BinaryData);
                                StreamReader sr = new StreamReader(ms, System.Text.Encoding.Default);
                                BelraBex.Kernel.ConfigOptions.MergeFromXML(sr.ReadToEnd());
                                BelraBex.Logger.WriteLogEntry("Miscellaneous", "Profile", "OfficeAdapters.ApplicationAssistant.LoadServerSettings", "Successfully loaded server configuration settings");
                            }
                            else
                            {
                                BelraBex.Logger.WriteLogEntry("Miscellaneous", "Warning", "OfficeAdapters.ApplicationAssistant.LoadServerSettings",
                                    string.Format("Failed to load server configuration settings: {0}", resourceReturnInfoArray[i].ErrorMsg));
                            }
                        }
                        catch (Exception e)
                        {
                            BelraBex.Logger.WriteLogEntry("Miscellaneous", "Warning", "OfficeAdapters.ApplicationAssistant.LoadServerSettings",
                                string.Format("Failed to load server configuration options: {0}", e.Message));
                        }
                    }
                    // Custom Settings File
                    if (resourceReturnInfoArray[i].RequestInfo.ResourceName == BelraBex.Utils.GetCustomSettingsFileServerPath())
                    {
                        try
                        {
                            if (resourceReturnInfoArray[i].BinaryData != null)
                            {
                                BelraBex.Logger.WriteLogEntry("Miscellaneous", "Profile", "BelraBex.Utils.LoadServerCustomSettings",
                                    string.Format("Loading server custom settings file from '{0}'", requestInfoArray[i].ResourceName));
                                MemoryStream ms = new MemoryStream(resourceReturnInfoArray[i].BinaryData);
                                StreamReader sr = new StreamReader(ms, System.Text.Encoding.Default);
                                BelraBex.Utils.MergeCustomSettings(sr.ReadToEnd());
                                BelraBex.Logger.WriteLogEntry("Miscellaneous", "Profile", "BelraBex.Utils.LoadServerCustomSettings", "Successfully loaded server custom settings file");
                            }
                            else
                            {
                                BelraBex.Logger.WriteLogEntry("Miscellaneous", "Warning", "BelraBex.Utils.LoadServerCustomSettings",
                                    string.Format("Failed to load server custom settings file: {0}", resourceReturnInfoArray[i].ErrorMsg));
                            }
                        }
                        catch (Exception e)
                        {
                            BelraBex.Logger.WriteLogEntry("Miscellaneous", "Warning", "OfficeAdapters.ApplicationAssistant.LoadServerSettings",
                                string.Format("Failed to load server custom settings file: {0}", e.Message));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Miscellaneous", "Warning", "OfficeAdapters.ApplicationAssistant.LoadServerSettings",
                    string.Format("Failed to load server settings {0}: ", e.Message));
            }
        }

        /// <summary>
        /// Quits the host. Access and Word are cast to their _Application interfaces, because on
        /// the Application coclass the name Quit refers to both a method and an event. Access quits
        /// with the prompt option. Word gets Missing for all three arguments. Excel and PowerPoint
        /// quit without arguments. Other hosts are left running.
        /// </summary>
        private void ExitApplication()
        {
            object saveChanges = Missing.Value;

            if (this._application is Microsoft.Office.Interop.Access.Application)
            {
                Microsoft.Office.Interop.Access.Application a = (Microsoft.Office.Interop.Access.Application)this._application;
                ((Microsoft.Office.Interop.Access._Application)a).Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitPrompt);
            }
            else if (this._application is Microsoft.Office.Interop.Excel.Application)
            {
                Microsoft.Office.Interop.Excel.Application a = (Microsoft.Office.Interop.Excel.Application)this._application;
                a.Quit();
            }
            else if (this._application is Microsoft.Office.Interop.PowerPoint.Application)
            {
                Microsoft.Office.Interop.PowerPoint.Application a = (Microsoft.Office.Interop.PowerPoint.Application)this._application;
                a.Quit();
            }
            else if (this._application is Microsoft.Office.Interop.Word.Application)
            {
                Microsoft.Office.Interop.Word.Application a = (Microsoft.Office.Interop.Word.Application)this._application;
                ((Microsoft.Office.Interop.Word._Application)a).Quit(ref saveChanges, ref saveChanges, ref saveChanges);
            }
        }

        /// <summary>
        /// With an upgrade pending, this sets InstallOnExit. PowerPoint users are only informed,
        /// and the method returns false so the action goes ahead. Other hosts ask; Yes quits the
        /// host and returns true so the caller skips its action. For example, answering No in Excel
        /// returns false and the dialog still opens, with InstallOnExit left set.
        /// </summary>
        private bool CheckForUpdate()
        {
            if (BelraBex.Utils.CheckUpgradeInstallation())
            {
                BelraBex.Utils.InstallOnExit = true;
                if (this._application is Microsoft.Office.Interop.PowerPoint.Application)
                {
                    BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_UPGRADE_EXIT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (BelraBex.Utils.DisplayEVRELOROfficeQuestion(BelraBex.Utils.GetEVRELOROfficeString("MOZ_QUESTION_UPGRADE_EXIT"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ExitApplication();
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
