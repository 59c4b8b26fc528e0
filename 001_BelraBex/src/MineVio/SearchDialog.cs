/*
 * Shows a modal search dialog that finds objects in a project by name, description, location,
 * object type and owner, and writes the matches into a ListView owned by the caller. Display
 * prepares the location list for the given project and shows the form. Find Now runs
 * SearchForObjects on the UI thread, which packs the form's values by position into a
 * ThreadParameters list, queues SearchForObjectsAsync on a pool thread and blocks on a modal
 * WaitDialog. The worker stores _searchResults and closes that dialog, and the UI thread then
 * renders the results. Window position, the advanced-options state and the close-after-search
 * choice are saved to ConfigOptions as they change.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using BelraBex;
using MozartAddIn.EVRELORWebServices;

namespace MineVio
{
	/// <summary>
	/// Summary description for SearchDialog.
	/// </summary>
	internal class SearchDialog : System.Windows.Forms.Form
	{
#region variables
		private System.Windows.Forms.ListView _searchListView;
		private System.Windows.Forms.ImageList _imageListSmall;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		/// <summary>
		/// Written by the pool-thread worker and read on the UI thread once the wait dialog
		/// returns. It is cleared before each search, so a search that stores nothing leaves it
		/// empty rather than holding stale results.
		/// </summary>
		private BelraBex.ObjectInfos _searchResults;
		/// <summary>
		/// Set by Display. GetValidLocation and GetFolderCommonName dereference it, so it must be
		/// non-null before any search runs.
		/// </summary>
		private BelraBex.Project _project;
		private const string WILDCARD_CHAR="*";
		private System.Windows.Forms.Label _descriptionLabel;
		private System.Windows.Forms.StatusBar _statusBar;
		private System.Windows.Forms.CheckBox _includeSubfoldersCheck;
		private System.Windows.Forms.Button _findNowButton;
		private System.Windows.Forms.Button _newSearchButton;
		private System.Windows.Forms.ComboBox _descriptionCombo;
		private System.Windows.Forms.Label _nameLabel;
		private System.Windows.Forms.ComboBox _nameSearchTypeCombo;
		private System.Windows.Forms.ComboBox _descriptionSearchTypeCombo;
		private System.Windows.Forms.ComboBox _nameCombo;
		private System.Windows.Forms.GroupBox _searchForGroup;
		/// <summary>
		/// Every item is an ImageComboItem whose Tag is a LocationItem. SelectLocation,
		/// RemoveLocation and SearchForObjects cast on that basis.
		/// </summary>
		private ImageCombo _locationCombo;
		private System.Windows.Forms.Label _locationLabel;
		private System.Windows.Forms.GroupBox _objectTypesGroup;
		private System.Windows.Forms.GroupBox _ownerGroup;
		private System.Windows.Forms.RadioButton _ownerAnyRadio;
		private System.Windows.Forms.RadioButton _ownerMeRadio;
		private System.Windows.Forms.Button _advancedExpandButton;
		private System.Windows.Forms.Button _advancedCollapseButton;
		private System.Windows.Forms.Label _searchLimitLabel1;
		private System.Windows.Forms.NumericUpDown _searchLimitSpin;
		private System.Windows.Forms.Label _searchLimitLabel2;
		private System.Windows.Forms.CheckBox _closeDialogCheck;
		private System.Windows.Forms.RadioButton _ownerNamedRadio;
		private System.Windows.Forms.TextBox _ownerNamedText;
        private PictureBox _basicHeightPicture;
        private PictureBox _advancedHeightPicture;
        private ColumnHeader _objectTypeListTypeCol;
        private ListView _objectTypeList;

		/// <summary>
		/// Limits the setup in SearchDialog_VisibleChanged to the first time the form becomes
		/// visible.
		/// </summary>
		private bool _firstDisplay=true;
		/// <summary>
		/// Becomes true once a search finishes without being cancelled. Display resets it for each
		/// showing.
		/// </summary>
		private bool _searched;
		/// <summary>
		/// Full form height with the advanced controls shown.
		/// </summary>
		private int _advancedHeight;
		/// <summary>
		/// Collapsed height. For example, a height of 400 with a 150-pixel object-types group and a
		/// 24-pixel check box gives 400-150-16-24 = 210.
		/// </summary>
		private int _basicHeight;
		/// <summary>
		/// Width at the last height calculation. SearchDialog_SizeChanged compares against it to
		/// detect width changes.
		/// </summary>
		private int _initialHeight;
		private int _initialWidth;
        private Button _closeButton;
        private IContainer components;
#endregion

#region defines
		/// <summary>
		/// Values are used as image indices into _imageListSmall, from 0 for the folder icon up to
		/// 12 for the filter icon. The order must match the image strip.
		/// </summary>
		private enum EnumSmallIcons 
		{
			ICO_FOLDER,
			ICO_REPORT,
			ICO_UNKNOWN,
			ICO_HTML_DOCUMENT,
			ICO_REPORT_SERVICES_DOCUMENT,
			ICO_SHORTCUT,
			ICO_MY_REPORTS,
			ICO_SHARED_REPORTS,
			ICO_PROJECT,
			ICO_CREATE_REPORT,
			ICO_CREATE_DOCUMENT,
            ICO_PROMPT,
            ICO_FILTER
        }
		private const int LOCATION_USER=1;
		private const int LOCATION_SYSTEM=0;
#endregion

#region public methods
	    /// <summary>
	    /// Builds the form, restores the saved position and limits, and fills the match-style
	    /// combos. Locations and object types are filled later, by Display and on first show.
	    /// </summary>
	    internal SearchDialog()
	    {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		    //
			// Initialize components from configuration
			//
			int x=ConfigOptions.SearchDialogX;
			int y=ConfigOptions.SearchDialogY;
			// Negative saved coordinates are clamped to zero, so (-20, 150) becomes (0, 150).
			Location=new Point((x>=0)?x:0,(y>=0)?y:0);
			//
			//Set heights and widths for advanced search
			//
			_initialHeight=this.Height;
			_initialWidth=this.Width;
			// Heights are calculated here from the designed size and again on first show, after
			// layout.
			SetAdvancedHeights();

			// Populate static controls
			PopulateSearchStyles();

			// Set search limit
			Utils.SetSpinValue(_searchLimitSpin,Kernel.ConfigOptions.SearchObjectsLimit);

			_searched=false;
			_project=null;
			_closeDialogCheck.Checked=ConfigOptions.CloseAfterSearch;
			//
			//Set Help properties
			//
			_mozartHelp.HelpNamespace=Utils.GetHelpFilePath();
	    }
		/// <summary>
		/// Results of the latest search. This is null before any search has stored results.
		/// </summary>
		internal BelraBex.ObjectInfos SearchResults
		{
			get
			{
				return _searchResults;
			}
		}
		internal bool Searched
		{
			get
			{
				return _searched;
			}
		}
		/// <summary>
		/// Shows the dialog modally for the given project and returns after it closes. Returns true
		/// normally, or false after showing the message of any exception raised during setup or
		/// while the dialog ran.
		/// </summary>
		internal bool Display(BelraBex.Project project,BelraBex.Folder startFolder,ListView searchListView)
		{
			try
			{
				//
				//Set 'always on top' property
				//
				this.TopMost=ConfigOptions.AlwaysOnTop;
				//
				//Initialize class variables
				//
				PopulateLocations(_project,project);
				_project=project;
				_searchListView=searchListView;
				//
				//Initialize search and status controls
				//
				_searched=false;
				_statusBar.Text=String.Empty;
				//
				//Set starting location
				//
				if(startFolder!=null)
				{
					// The start folder is added only if no item with the same text exists
					// (AddLocationToList), then selected by path.
					AddLocationToList(_locationCombo,new LocationItem(startFolder.DisplayPath,startFolder.FolderID),(int)EnumSmallIcons.ICO_FOLDER);
					SelectLocation(startFolder.DisplayPath);
				}

				// Sets Find Now's enabled state and the Enter-key button for the initial texts.
				EnableSearch();

				this.ActiveControl=_locationCombo;

				// Blocks until the dialog is closed, by the Close button or after a search when
				// close-after-search applies.
				ShowDialog();

				return true;
			}
			catch(Exception e){BelraBex.Utils.DisplayEVRELOROfficeError(e.Message);return false;}
		}
#endregion

#region private methods
		/// <summary>
		/// Selects the first item whose LocationItem path matches, ignoring case. No match leaves
		/// the selection unchanged, and any exception, such as from an item without a LocationItem
		/// tag, is swallowed.
		/// </summary>
		private void SelectLocation(string path)
		{
			try
			{
				for(int i=0;i<_locationCombo.Items.Count;i++)
				{
					if(((LocationItem)((ImageComboItem)_locationCombo.Items[i]).Tag).Path.ToLower()==path.ToLower())
					{
						_locationCombo.SelectedIndex=i;
						return;
					}
				}
			}
			catch{}
		}
		/// <summary>
		/// Removes only the first item whose path matches, ignoring case. Exceptions are swallowed.
		/// </summary>
		private void RemoveLocation(string path)
		{
			try
			{
				for(int i=0;i<_locationCombo.Items.Count;i++)
				{
					if(((LocationItem)((ImageComboItem)_locationCombo.Items[i]).Tag).Path.ToLower()==path.ToLower())
					{
						_locationCombo.Items.RemoveAt(i);
						return;
					}
				}
			}
			catch{}
		}
		/// <summary>
		/// Rebuilds the project-dependent entries. When the project is unchanged the combo keeps
		/// its search history untouched.
		/// </summary>
		private void PopulateLocations(BelraBex.Project oldProject,BelraBex.Project newProject)
		{
			if(oldProject==newProject) return;

			if(oldProject!=null)RemoveLocation(oldProject.ProjectName);

			// The root entry carries the project's root folder ID. It is added without a duplicate
			// check.
			_locationCombo.Items.Add(new ImageComboItem(newProject.ProjectName,(int)EnumSmallIcons.ICO_PROJECT,new LocationItem(newProject.ProjectName,newProject.RootFolderID)));

			// Each special-folder entry is removed first and re-added only if the new project has
			// that folder, so a folder missing in the new project does not linger from the old
			// one.
			RemoveLocation(Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_MY_REPORTS"));
			if(newProject.HasMyReportsFolder()) _locationCombo.Items.Add(new ImageComboItem(Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_MY_REPORTS"),
				(int)EnumSmallIcons.ICO_MY_REPORTS,new LocationItem(Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_MY_REPORTS"),newProject.MyReportsFolderID)));

			RemoveLocation(Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_SHARED_REPORTS"));
			if(newProject.HasSharedReportsFolder()) _locationCombo.Items.Add(new ImageComboItem(Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_SHARED_REPORTS"),
				(int)EnumSmallIcons.ICO_SHARED_REPORTS,new LocationItem(Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_SHARED_REPORTS"),newProject.SharedReportsFolderID)));

			RemoveLocation(Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_CREATE_REPORT"));
			if(newProject.HasCreateReportFolder()) _locationCombo.Items.Add(new ImageComboItem(Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_CREATE_REPORT"),
				(int)EnumSmallIcons.ICO_CREATE_REPORT,new LocationItem(Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_CREATE_REPORT"),newProject.ReportObjectTemplatesFolderID)));

			RemoveLocation(Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_CREATE_DOCUMENT"));
			if(newProject.HasCreateDocumentFolder()) _locationCombo.Items.Add(new ImageComboItem(Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_CREATE_DOCUMENT"),
				(int)EnumSmallIcons.ICO_CREATE_DOCUMENT,new LocationItem(Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_CREATE_DOCUMENT"),newProject.DocumentObjectTemplatesFolderID)));

			// Defaults the search location to the whole project.
			_locationCombo.Text=newProject.ProjectName;
		}
		/// <summary>
		/// Both combos are sorted, so the list order is alphabetical by localized text. The
		/// Set…SearchProperties methods compare by text, not index, so that order does not matter.
		/// </summary>
		private void PopulateSearchStyles()
		{
			//
			//Populate name type combo
			//
			_nameSearchTypeCombo.Items.Clear();
			_nameSearchTypeCombo.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SEARCH_CONTAINS"));
			_nameSearchTypeCombo.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SEARCH_STARTS_WITH"));
			_nameSearchTypeCombo.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SEARCH_ENDS_WITH"));
			_nameSearchTypeCombo.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SEARCH_IS_EXACTLY"));
			_nameSearchTypeCombo.Text=Utils.GetEVRELOROfficeString("MOZ_SEARCH_CONTAINS");
			//
			//Populate description type combo
			//
			_descriptionSearchTypeCombo.Items.Clear();
			_descriptionSearchTypeCombo.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SEARCH_CONTAINS"));
			_descriptionSearchTypeCombo.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SEARCH_STARTS_WITH"));
			_descriptionSearchTypeCombo.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SEARCH_ENDS_WITH"));
			_descriptionSearchTypeCombo.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SEARCH_IS_EXACTLY"));
			_descriptionSearchTypeCombo.Text=Utils.GetEVRELOROfficeString("MOZ_SEARCH_CONTAINS");
		}
		/// <summary>
		/// Replaces the designer's items with six localized entries, all checked. The list sorts
		/// them alphabetically for display.
		/// </summary>
		private void PopulateObjectTypes()
		{
			_objectTypeList.Items.Clear();
			_objectTypeList.CheckBoxes=true;

			_objectTypeList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FOLDER"),(int)EnumSmallIcons.ICO_FOLDER);
			_objectTypeList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_REPORT"),(int)EnumSmallIcons.ICO_REPORT);
			_objectTypeList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_DOCUMENT_HTML"),(int)EnumSmallIcons.ICO_HTML_DOCUMENT);
			_objectTypeList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_DOCUMENT_REPORT_WRITING"),(int)EnumSmallIcons.ICO_REPORT_SERVICES_DOCUMENT);
            _objectTypeList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_PROMPT"), (int)EnumSmallIcons.ICO_PROMPT);
            _objectTypeList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FILTER"), (int)EnumSmallIcons.ICO_FILTER);

			for(int index=0; index<_objectTypeList.Items.Count; index++)
			{
				_objectTypeList.Items[index].Checked=true;
			}
		}
		/// <summary>
		/// Turns the name match style into a wildcard pattern. For "sales", Contains gives
		/// "*sales*", Starts with gives "sales*" and Ends with gives "*sales", each adding
		/// MWSNameWildCard. Is exactly, or any other text, leaves both the string and the flags
		/// unchanged. An empty name under Contains becomes "**".
		/// </summary>
		private void SetNameSearchProperties(ref string searchString,ref EnumMWSSearchFlags searchFlags)
		{
			if(_nameSearchTypeCombo.Text==Utils.GetEVRELOROfficeString("MOZ_SEARCH_CONTAINS"))
			{
				searchFlags|=EnumMWSSearchFlags.MWSNameWildCard;
				searchString="*"+searchString+"*";
				return;
			}
			if(_nameSearchTypeCombo.Text==Utils.GetEVRELOROfficeString("MOZ_SEARCH_STARTS_WITH"))
			{
				searchFlags|=EnumMWSSearchFlags.MWSNameWildCard;
				searchString=searchString+"*";
				return;
			}
			if(_nameSearchTypeCombo.Text==Utils.GetEVRELOROfficeString("MOZ_SEARCH_ENDS_WITH"))
			{
				searchFlags|=EnumMWSSearchFlags.MWSNameWildCard;
				searchString="*"+searchString;
				return;
			}
		}
		/// <summary>
		/// Same mapping for the description, with MWSDescriptionWildCard. It runs only when the
		/// description box has text, so an empty description gets neither a pattern nor the flag.
		/// </summary>
		private void SetDescriptionSearchProperties(ref string searchString,ref EnumMWSSearchFlags searchFlags)
		{
			if(_descriptionCombo.Text.Length>0)
			{
				if(_descriptionSearchTypeCombo.Text==Utils.GetEVRELOROfficeString("MOZ_SEARCH_CONTAINS"))
				{
					searchFlags|=EnumMWSSearchFlags.MWSDescriptionWildCard;
					searchString="*"+searchString+"*";
					return;
				}
				if(_descriptionSearchTypeCombo.Text==Utils.GetEVRELOROfficeString("MOZ_SEARCH_STARTS_WITH"))
				{
					searchFlags|=EnumMWSSearchFlags.MWSDescriptionWildCard;
					searchString=searchString+"*";
					return;
				}
				if(_descriptionSearchTypeCombo.Text==Utils.GetEVRELOROfficeString("MOZ_SEARCH_ENDS_WITH"))
				{
					searchFlags|=EnumMWSSearchFlags.MWSDescriptionWildCard;
					searchString="*"+searchString;
					return;
				}
			}
		}
		/// <summary>
		/// Only the named-owner choice yields a non-empty qualification. The "me" choice reaches
		/// the search through the MWSOwnedByCurrentUser flag, which the worker sets from
		/// _ownerMeRadio.
		/// </summary>
		private string GetOwnerQualification()
		{
			if(_ownerAnyRadio.Checked)return String.Empty;
			if(_ownerMeRadio.Checked)return String.Empty;
			if(_ownerNamedRadio.Checked)return _ownerNamedText.Text;
			return String.Empty;
		}
		/// <summary>
		/// Runs on the UI thread. It gathers parameters, starts the worker, waits modally, then
		/// renders the results and updates history and closing behaviour.
		/// </summary>
		private void SearchForObjects()
		{
			// clear old results
			if(_searchResults!=null)
				_searchResults.Clear();

			LocationItem locationItem;
			// The resolved location is used only for its folder ID below. locationText ends up as
			// the common name of the raw combo text and is used only in status messages.
			locationItem=GetValidLocation(_locationCombo.Text);
			string locationText=locationItem.Path;
			locationText=_locationCombo.Text;
			locationText=GetFolderCommonName(locationText);

			//
			//Prepoulate object types
			//
			ArrayList objectTypes=new ArrayList(_objectTypeList.CheckedItems.Count);
			for(int index=0; index<_objectTypeList.CheckedItems.Count; index++)
			{
				objectTypes.Add(_objectTypeList.CheckedItems[index].Text);
			}

			//
			//Prepare search parameters
			//
			EnumMWSSearchFlags searchFlags=0;
			string nameSearch=_nameCombo.Text;
			string descriptionSearch=_descriptionCombo.Text;
			SetNameSearchProperties(ref nameSearch,ref searchFlags);
			SetDescriptionSearchProperties(ref descriptionSearch,ref searchFlags);

			WaitDialog waitDialog=new WaitDialog(Utils.GetEVRELOROfficeString("MOZ_SEARCH_STATUS_SEARCHING",locationText));
			waitDialog.ShowWaitAnimation();
			// Parameter order is a positional contract with the indices 0 to 12 read in
			// SearchForObjectsAsync. Adding or reordering entries requires changing both methods.
			ThreadParameters threadParameters=new ThreadParameters();
			threadParameters.Parameters.Add(waitDialog);
			threadParameters.Parameters.Add(_locationCombo.Text);
			// Folder ID precedence: the selected item's ID, else the ID resolved from the typed
			// text, else null. A typed special-folder label yields that folder's ID, while a typed
			// path or the project name yields an empty ID, so null is passed.
			if(_locationCombo.SelectedIndex>-1)
				threadParameters.Parameters.Add(((LocationItem)((ImageComboItem)(_locationCombo.SelectedItem)).Tag).FolderID);
			else
				if(locationItem.FolderID.Length>0)
					threadParameters.Parameters.Add(locationItem.FolderID);
				else
					threadParameters.Parameters.Add(null);
			// Raw texts fill slots 3 and 4. The query itself uses the wildcard-adjusted strings in
			// slots 11 and 13.
			threadParameters.Parameters.Add(_nameCombo.Text);
			threadParameters.Parameters.Add(_descriptionCombo.Text);
			threadParameters.Parameters.Add(_includeSubfoldersCheck.Checked);
			threadParameters.Parameters.Add(_ownerMeRadio.Checked);
			threadParameters.Parameters.Add(objectTypes);
			threadParameters.Parameters.Add((int)_searchLimitSpin.Value);
			threadParameters.Parameters.Add(GetOwnerQualification());
			threadParameters.Parameters.Add(nameSearch);
			threadParameters.Parameters.Add(searchFlags);
			threadParameters.Parameters.Add(descriptionSearch);

			WaitCallback waitCallback=new WaitCallback(SearchForObjectsAsync);
			// The worker must be queued before ShowDialog, because ShowDialog blocks the UI thread
			// until the worker closes the wait dialog or the user cancels.
			ManagedThreadPool.QueueUserWorkItem(waitCallback,threadParameters);

			_statusBar.Text=Utils.GetEVRELOROfficeString("MOZ_SEARCH_STATUS_SEARCHING",locationText);
			DialogResult result=waitDialog.ShowDialog();
			
			// A cancelled search renders nothing and leaves _searched unchanged.
			if(result!=DialogResult.Cancel)
			{
				PopulateSearchListView();

				// Only searches that found something add the entered name, description and
				// location texts to the combos' history. The location is added with a null folder
				// ID.
				if(_searchResults!=null && _searchResults.Count>0)
				{
					AddStringToList(_nameCombo,_nameCombo.Text);
					AddStringToList(_descriptionCombo,_descriptionCombo.Text);
					AddLocationToList(_locationCombo,new LocationItem(_locationCombo.Text,null),(int)EnumSmallIcons.ICO_FOLDER);
				}

				_searched=true;
				// With close-after-search on, the form closes when there are results. Otherwise
				// the user is asked whether to search again, and answering No closes it.
				if(_closeDialogCheck.Checked)
				{
					if(_searchResults!=null && _searchResults.Count>0)
					{
						Close();
					}
					else
					{
						if(Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_QUESTION_RUN_NEW_SEARCH"),MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)Close();
					}
				}
			}
		}

		/// <summary>
		/// Runs on a pool thread. Any exception is swallowed, leaving _searchResults as cleared.
		/// The finally block still closes the wait dialog unless the user cancelled it.
		/// </summary>
		private void SearchForObjectsAsync(object inputParam)
		{
			//
			//Get input parameters
			//
			WaitDialog waitDialog = null;
			try
			{
				ThreadParameters threadParams = (ThreadParameters)inputParam;
				waitDialog=((WaitDialog)threadParams.Parameters[0]);
				string locationItem=(string)threadParams.Parameters[1];
				string folderId=(string)threadParams.Parameters[2];
				string nameSearch=(string)threadParams.Parameters[3];
				string descriptionSearch=(string)threadParams.Parameters[4];
				bool includeSubfolders=(bool)threadParams.Parameters[5];
				bool ownedByCurrentUser=(bool)threadParams.Parameters[6];
				//
				//Set object types to be searched
				//
				ArrayList objectList=(ArrayList)threadParams.Parameters[7];
				int searchLimit=(int)threadParams.Parameters[8];
				string qualification =(string)threadParams.Parameters[9];
				string searchString =(string)threadParams.Parameters[10];
				EnumMWSSearchFlags searchFlags = (EnumMWSSearchFlags)threadParams.Parameters[11];
				string searchDescriptionString = (string)threadParams.Parameters[12];

				ObjectTypes objectTypes=new ObjectTypes();
				ObjectSubtypes objectSubtypes=new ObjectSubtypes();
				// The location text is resolved again here. Its Path is passed as the search root
				// alongside the folder ID.
				LocationItem newLocationItem=GetValidLocation(locationItem);
				string locationText=newLocationItem.Path;
				locationText=locationItem;
				locationText=GetFolderCommonName(locationText);

				if(includeSubfolders)searchFlags|=EnumMWSSearchFlags.MWSRootRecursive;
				if(ownedByCurrentUser)searchFlags|=EnumMWSSearchFlags.MWSOwnedByCurrentUser;

				// With no types checked, the search covers documents, reports, folders and
				// shortcuts.
				if(objectList.Count==0)//Include documents and reports if no types have been selected
				{
					objectTypes.Add(EnumMWSObjectType.MWSDocumentDefinition);
					objectTypes.Add(EnumMWSObjectType.MWSReport);
					objectTypes.Add(EnumMWSObjectType.MWSFolder);
					objectTypes.Add(EnumMWSObjectType.MWSShortcut);
				}
				else
				{
					// Each label is matched against localized strings. The HTML and report-writing
					// entries become subtypes and the rest become types, while unmatched labels
					// are skipped.
					for(int i=0; i<objectList.Count; i++)
					{
						if((string)objectList[i]==Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_DOCUMENT_REPORT_WRITING"))
						{
							objectSubtypes.Add(EnumMWSObjSubType.MWSSubTypeReportWritingDocument);
							continue;
						}
						if((string)objectList[i]==Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_DOCUMENT_HTML"))
						{
							objectSubtypes.Add(EnumMWSObjSubType.MWSSubTypeDocumentDefinition);
							continue;
						}
						if((string)objectList[i]==Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FOLDER"))
						{
							objectTypes.Add(EnumMWSObjectType.MWSFolder);
							continue;
						}
						if((string)objectList[i]==Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_REPORT"))
						{
							objectTypes.Add(EnumMWSObjectType.MWSReport);
							continue;
						}
						if((string)objectList[i]==Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SHORTCUT"))
						{
							objectTypes.Add(EnumMWSObjectType.MWSShortcut);
							continue;
						}
                        if ((string)objectList[i] == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_PROMPT"))
                        {
                            objectTypes.Add(EnumMWSObjectType.MWSPrompt);
                            continue;
                        }
                        if ((string)objectList[i] == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FILTER"))
                        {
                            objectTypes.Add(EnumMWSObjectType.MWSFilter);
                            continue;
                        }
                    }
				}

				searchFlags|=EnumMWSSearchFlags.MWSBrowseAsync;

				BrowseInstance browseInstance=null;

				// If the call with the folder ID throws, it is retried once with a null ID so the
				// path alone identifies the location. A second failure reaches the outer catch.
				try
				{
					browseInstance=Kernel.FindObjectsAsync(waitDialog,_project,searchString,searchDescriptionString,newLocationItem.Path,folderId,objectTypes,objectSubtypes,searchFlags,qualification,searchLimit);
				}
				catch
				{
					browseInstance=Kernel.FindObjectsAsync(waitDialog,_project,searchString,searchDescriptionString,newLocationItem.Path,null,objectTypes,objectSubtypes,searchFlags,qualification,searchLimit);
				}

				browseInstance.ParentDialog=waitDialog;
				// More results are fetched while the browse is still running, or when it is done
				// but larger than the configured fetch size. With a fetch size of 50 and a
				// ResultSize of 120, GetResults is called.
				if(browseInstance.Status==EnumMWSBrowseStatus.MWSBrowseInProgress||
					(browseInstance.Status==EnumMWSBrowseStatus.MWSBrowseDone && 
					browseInstance.ResultSize>Kernel.ConfigOptions.SearchObjectsFetchSize))
				{
					browseInstance.GetResults();

					// Results are stored only when the browse reports done. Any other status
					// leaves _searchResults as cleared.
					if(browseInstance.Status==EnumMWSBrowseStatus.MWSBrowseDone)
						_searchResults=browseInstance.ObjectInfos;
				}
				else
				{
					if(browseInstance.Status==EnumMWSBrowseStatus.MWSBrowseDone)
						_searchResults=browseInstance.ObjectInfos;
				}
				return;
			}
			catch
			{
				return;
			}
			finally
			{
				if(waitDialog.DialogResult!=DialogResult.Cancel)
				{
					// The worker can finish before ShowDialog has displayed the wait dialog, so it
					// yields until the dialog is visible and then closes it on the dialog's own
					// thread through BeginInvoke.
					while(!waitDialog.Visible)
					{
						Thread.Sleep(0);
					}
					waitDialog.BeginInvoke(waitDialog.CloseDialogDelegate);
				}
			}
		}
		/// <summary>
		/// Fills the caller's list view from _searchResults. The columns are name with icon, parent
		/// folder, type, modification time, owner, access and description. Each row's Tag holds the
		/// object info.
		/// </summary>
		private void PopulateSearchListView()
		{
			if(_searchResults==null || _searchListView==null)
			{
				_statusBar.Text=String.Empty;
				return;
			}

			int showResults=_searchResults.Count;
			int hidden=0;

			_searchListView.Items.Clear();

			// Results beyond the spin limit trigger a prompt. With 250 results and a limit of 100,
			// answering No shows only the first 100.
			if(_searchResults.Count>(int)_searchLimitSpin.Value && 
				Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_SHOW_ALL_SEARCH_RESULTS",_searchResults.Count,(int)_searchLimitSpin.Value),MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
			{
				showResults=(int)_searchLimitSpin.Value;
			}

			for(int i=0;i<showResults;i++)
			{
				// Hidden objects are counted only within the displayed range. They are skipped
				// unless ShowHiddenObjects is set.
				if(_searchResults.Item(i).IsHidden)
				{
					hidden++;
					if(!ConfigOptions.ShowHiddenObjects)continue;
				}

				ListViewItem lvi;
				lvi=_searchListView.Items.Add(_searchResults.Item(i).ObjectName,MozartDialog.GetObjectIcon(_searchResults.Item(i),_searchResults.Item(i).IsHidden));

				lvi.Tag=_searchResults.Item(i);

				lvi.SubItems.Add(GetFolderCommonName(Utils.GetParentPath(_searchResults.Item(i).Path)));
				lvi.SubItems.Add(WebServicesHelper.ToString(_searchResults.Item(i).Type,_searchResults.Item(i).SubType));
				lvi.SubItems.Add(_searchResults.Item(i).ModificationTime);
				lvi.SubItems.Add(_searchResults.Item(i).Owner);
				lvi.SubItems.Add(_searchResults.Item(i).Access);
				lvi.SubItems.Add(_searchResults.Item(i).Description);
			}
			
			// The status shows the total result count, not the displayed count, together with the
			// hidden count.
			_statusBar.Text=Utils.GetEVRELOROfficeString("MOZ_SEARCH_STATUS_FOUND_OBJECTS",_searchResults.Count,hidden);
		}
		/// <summary>
		/// Maps location text to a search path and folder ID, ignoring case. The project name gives
		/// an empty path and ID, meaning the whole project. A special-folder label gives that
		/// folder's path and ID. Other text has the project prefix stripped and any leading
		/// special-folder name swapped for the folder's display path, with an empty ID.
		/// </summary>
		private LocationItem GetValidLocation(string path)
		{
			path=path.Trim();

			if(path.ToLower()==_project.ProjectName.ToLower())
			{
				//
				//Return default empty location
				//
				return new LocationItem(string.Empty,string.Empty);
			}

			if(_project.MyReportsFolder!=null && path.ToLower()==Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_MY_REPORTS").ToLower())
				return new LocationItem(_project.MyReportsFolder.DisplayPath,_project.MyReportsFolder.FolderID);

			if(_project.SharedReportsFolder!=null && path.ToLower()==Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_SHARED_REPORTS").ToLower())
				return new LocationItem(_project.SharedReportsFolder.DisplayPath,_project.SharedReportsFolder.FolderID);

			if(_project.ReportObjectTemplatesFolder!=null && path.ToLower()==Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_CREATE_REPORT").ToLower())
				return new LocationItem(_project.ReportObjectTemplatesFolder.DisplayPath,_project.ReportObjectTemplatesFolder.FolderID);

			if(_project.DocumentObjectTemplatesFolder!=null && path.ToLower()==Utils.GetEVRELOROfficeString("MOZ_SEARCH_LOCATION_CREATE_DOCUMENT").ToLower())
				return new LocationItem(_project.DocumentObjectTemplatesFolder.DisplayPath,_project.DocumentObjectTemplatesFolder.FolderID);

			// Strips a leading backslash, then the project name, then another backslash. For
			// project "P", the text "\P\Sales" becomes "Sales".
			if(path.ToLower().StartsWith("\\"))path=path.Substring("\\".Length);

			if(path.ToLower().StartsWith(_project.ProjectName.ToLower()))path=path.Substring(_project.ProjectName.Length);

			if(path.ToLower().StartsWith("\\"))path=path.Substring("\\".Length);

			if(_project.MyReportsFolder!=null &&
				_project.MyReportsFolder.DisplayPath!=null && _project.MyReportsFolder.DisplayPath.Length>0 &&
				path.ToLower().StartsWith(Utils.GetEVRELOROfficeString("MOZ_MY_REPORTS_FOLDER").ToLower()))
			{
				return new LocationItem(System.Text.RegularExpressions.Regex.Replace(path,"^"+Utils.GetEVRELOROfficeString("MOZ_MY_REPORTS_FOLDER"),_project.MyReportsFolder.DisplayPath,System.Text.RegularExpressions.RegexOptions.IgnoreCase),string.Empty);
			}

			if(_project.SharedReportsFolder!=null &&
				_project.SharedReportsFolder.DisplayPath!=null && _project.SharedReportsFolder.DisplayPath.Length>0 &&
				path.ToLower().StartsWith(Utils.GetEVRELOROfficeString("MOZ_SHARED_REPORTS_FOLDER").ToLower()))
			{
				return new LocationItem(System.Text.RegularExpressions.Regex.Replace(path,"^"+Utils.GetEVRELOROfficeString("MOZ_SHARED_REPORTS_FOLDER"),_project.SharedReportsFolder.DisplayPath,System.Text.RegularExpressions.RegexOptions.IgnoreCase),string.Empty);
			}

			if(_project.ReportObjectTemplatesFolder!=null &&
				_project.ReportObjectTemplatesFolder.DisplayPath!=null && _project.ReportObjectTemplatesFolder.DisplayPath.Length>0 &&
				path.ToLower().StartsWith(Utils.GetEVRELOROfficeString("MOZ_CREATE_REPORT_FOLDER").ToLower()))
			{
				return new LocationItem(System.Text.RegularExpressions.Regex.Replace(path,"^"+Utils.GetEVRELOROfficeString("MOZ_CREATE_REPORT_FOLDER"),_project.ReportObjectTemplatesFolder.DisplayPath,System.Text.RegularExpressions.RegexOptions.IgnoreCase),string.Empty);
			}

			if(_project.DocumentObjectTemplatesFolder!=null &&
				_project.DocumentObjectTemplatesFolder.DisplayPath!=null && _project.DocumentObjectTemplatesFolder.DisplayPath.Length>0 &&
				path.ToLower().StartsWith(Utils.GetEVRELOROfficeString("MOZ_CREATE_DOCUMENT_FOLDER").ToLower()))
			{
				return new LocationItem(System.Text.RegularExpressions.Regex.Replace(path,"^"+Utils.GetEVRELOROfficeString("MOZ_CREATE_DOCUMENT_FOLDER"),_project.DocumentObjectTemplatesFolder.DisplayPath,System.Text.RegularExpressions.RegexOptions.IgnoreCase),string.Empty);
			}

			return new LocationItem(path,string.Empty);
		}
		/// <summary>
		/// Clears the text fields, the stored results, the caller's list view and the status. Match
		/// styles, type checks, owner choice and limit are kept.
		/// </summary>
		private void ResetSearch()
		{
			_nameCombo.Text=String.Empty;
			_descriptionCombo.Text=String.Empty;
			_locationCombo.Text=String.Empty;
			if(_searchResults!=null)_searchResults.Clear();
			if(_searchListView!=null)_searchListView.Items.Clear();
			_statusBar.Text=String.Empty;
		}
		/// <summary>
		/// Takes the current height as the advanced height, so it relies on the form being at its
		/// full layout when called.
		/// </summary>
		private void SetAdvancedHeights()
		{
			_advancedHeight=this.Height;
			_basicHeight=this.Height-_objectTypesGroup.Height-16-_closeDialogCheck.Height;
		}
		/// <summary>
		/// Shows or hides the advanced controls, swaps the expand and collapse buttons, resizes the
		/// form to the matching stored height and persists the choice.
		/// </summary>
		private void ShowAdvancedOptions(bool show)
		{
			_advancedCollapseButton.Visible=show;
			_advancedExpandButton.Visible=!show;
			_objectTypesGroup.Visible=show;
			_ownerGroup.Visible=show;
			_closeDialogCheck.Visible=show;
			_searchLimitLabel1.Visible=show;
			_searchLimitLabel2.Visible=show;
			_searchLimitSpin.Visible=show;

			if(show)this.Height=_advancedHeight;
			else this.Height=_basicHeight;

			ConfigOptions.ShowAdvancedSearch=show;
		}
		private void EnableSearch()
		{
			// Find Now is enabled when any of name, description or location has text. Enter then
			// triggers Find Now, and otherwise New Search.
			_findNowButton.Enabled=_nameCombo.Text.Length>0||_descriptionCombo.Text.Length>0||_locationCombo.Text.Length>0;

			if(_findNowButton.Enabled)this.AcceptButton=_findNowButton;
			else this.AcceptButton=_newSearchButton;
		}
		/// <summary>
		/// Skips exact, case-sensitive duplicates. An empty string is added like any other.
		/// </summary>
		private void AddStringToList(ComboBox comboBox,string theString)
		{
			for(int i=0; i<comboBox.Items.Count; i++)
			{
				if(comboBox.Items[i].ToString()==theString)return;
			}
			comboBox.Items.Add(theString);
		}
		/// <summary>
		/// Skips an item whose display text equals the location's text, ignoring case. A new item
		/// displays the location's Path and carries the LocationItem as its tag.
		/// </summary>
		private void AddLocationToList(ImageCombo comboBox,LocationItem locationItem,int imageIndex)
		{
			for(int i=0; i<comboBox.Items.Count; i++)
			{
				if(comboBox.Items[i].ToString().ToLower()==locationItem.ToString().ToLower())return;
			}
			comboBox.Items.Add(new ImageComboItem(locationItem.Path,imageIndex,locationItem));
		}
		/// <summary>
		/// Delegates to the shared helper with this project's My Reports and Shared Reports paths
		/// and its name, so _project must be set.
		/// </summary>
		private string GetFolderCommonName(string path)
		{
			return BelraBex.Utils.GetFolderCommonName(path,_project.MyReportsFolderPath,_project.SharedReportsFolderPath,_project.ProjectName);
		}
#endregion

#region event handlers
		/// <summary>
		/// Each of the three text boxes re-evaluates whether a search can start.
		/// </summary>
		private void _nameCombo_TextChanged(object sender, System.EventArgs e)
		{
			EnableSearch();
		}

		private void _descriptionCombo_TextChanged(object sender, System.EventArgs e)
		{
			EnableSearch();
		}

		private void _locationCombo_TextChanged(object sender, System.EventArgs e)
		{
			EnableSearch();
		}

		private void _findNowButton_Click(object sender, System.EventArgs e)
		{
			SearchForObjects();
		}

		private void _newSearchButton_Click(object sender, System.EventArgs e)
		{
			ResetSearch();
		}

		private void _advancedExpandButton_Click(object sender, System.EventArgs e)
		{
			ShowAdvancedOptions(true);
		}

		private void _advancedCollapseButton_Click(object sender, System.EventArgs e)
		{
			ShowAdvancedOptions(false);
		}

		/// <summary>
		/// Persists the position on every move, so the next construction restores it.
		/// </summary>
		private void SearchDialog_LocationChanged(object sender, System.EventArgs e)
		{
			ConfigOptions.SearchDialogX=Location.X;
			ConfigOptions.SearchDialogY=Location.Y;
		}

		private void _ownerNamedRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			_ownerNamedText.Enabled=_ownerNamedRadio.Checked;
		}

		/// <summary>
		/// Only a width change triggers recalculation. The height changes made by
		/// ShowAdvancedOptions therefore do not overwrite the stored heights.
		/// </summary>
		private void SearchDialog_SizeChanged(object sender, System.EventArgs e)
		{
			if(this.Width!=_initialWidth)
			{
				_initialWidth=this.Width;
				SetAdvancedHeights();
			}
		}

		private void SearchDialog_VisibleChanged(object sender, System.EventArgs e)
		{
			// Heights are captured from the full layout before the saved advanced state collapses
			// the form. After that, the object types are filled.
			if(this.Visible && _firstDisplay)
			{
				_firstDisplay=false;
				SetAdvancedHeights();
				ShowAdvancedOptions(ConfigOptions.ShowAdvancedSearch);

				PopulateObjectTypes();
			}
		}

		private void _closeDialogCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			ConfigOptions.CloseAfterSearch=_closeDialogCheck.Checked;
		}

        private void _closeButton_Click(object sender, EventArgs e)
        {
            // Sets DialogResult to OK before closing, so the modal ShowDialog in Display returns.
            this.DialogResult = DialogResult.OK;
            Close();
        }
#endregion

        private void SearchDialog_Load(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchDialog));
            this._imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._searchForGroup = new System.Windows.Forms.GroupBox();
            this._descriptionSearchTypeCombo = new System.Windows.Forms.ComboBox();
            this._nameSearchTypeCombo = new System.Windows.Forms.ComboBox();
            this._locationCombo = new MineVio.ImageCombo();
            this._descriptionCombo = new System.Windows.Forms.ComboBox();
            this._nameCombo = new System.Windows.Forms.ComboBox();
            this._includeSubfoldersCheck = new System.Windows.Forms.CheckBox();
            this._locationLabel = new System.Windows.Forms.Label();
            this._descriptionLabel = new System.Windows.Forms.Label();
            this._nameLabel = new System.Windows.Forms.Label();
            this._statusBar = new System.Windows.Forms.StatusBar();
            this._findNowButton = new System.Windows.Forms.Button();
            this._newSearchButton = new System.Windows.Forms.Button();
            this._objectTypesGroup = new System.Windows.Forms.GroupBox();
            this._objectTypeList = new System.Windows.Forms.ListView();
            this._objectTypeListTypeCol = new System.Windows.Forms.ColumnHeader();
            this._ownerGroup = new System.Windows.Forms.GroupBox();
            this._ownerNamedText = new System.Windows.Forms.TextBox();
            this._ownerNamedRadio = new System.Windows.Forms.RadioButton();
            this._ownerMeRadio = new System.Windows.Forms.RadioButton();
            this._ownerAnyRadio = new System.Windows.Forms.RadioButton();
            this._advancedExpandButton = new System.Windows.Forms.Button();
            this._advancedCollapseButton = new System.Windows.Forms.Button();
            this._searchLimitLabel1 = new System.Windows.Forms.Label();
            this._searchLimitSpin = new System.Windows.Forms.NumericUpDown();
            this._searchLimitLabel2 = new System.Windows.Forms.Label();
            this._closeDialogCheck = new System.Windows.Forms.CheckBox();
            this._basicHeightPicture = new System.Windows.Forms.PictureBox();
            this._advancedHeightPicture = new System.Windows.Forms.PictureBox();
            this._closeButton = new System.Windows.Forms.Button();
            this._searchForGroup.SuspendLayout();
            this._objectTypesGroup.SuspendLayout();
            this._ownerGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._searchLimitSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._basicHeightPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._advancedHeightPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // _imageListSmall
            // 
            this._imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListSmall.ImageStream")));
            this._imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListSmall.Images.SetKeyName(0, "");
            this._imageListSmall.Images.SetKeyName(1, "");
            this._imageListSmall.Images.SetKeyName(2, "");
            this._imageListSmall.Images.SetKeyName(3, "");
            this._imageListSmall.Images.SetKeyName(4, "");
            this._imageListSmall.Images.SetKeyName(5, "");
            this._imageListSmall.Images.SetKeyName(6, "");
            this._imageListSmall.Images.SetKeyName(7, "");
            this._imageListSmall.Images.SetKeyName(8, "");
            this._imageListSmall.Images.SetKeyName(9, "CreateReport.ico");
            this._imageListSmall.Images.SetKeyName(10, "CreateDocument.ico");
            this._imageListSmall.Images.SetKeyName(11, "");
            this._imageListSmall.Images.SetKeyName(12, "filter.ico");
            // 
            // _mozartHelp
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            // 
            // _searchForGroup
            // 
            resources.ApplyResources(this._searchForGroup, "_searchForGroup");
            this._searchForGroup.Controls.Add(this._descriptionSearchTypeCombo);
            this._searchForGroup.Controls.Add(this._nameSearchTypeCombo);
            this._searchForGroup.Controls.Add(this._locationCombo);
            this._searchForGroup.Controls.Add(this._descriptionCombo);
            this._searchForGroup.Controls.Add(this._nameCombo);
            this._searchForGroup.Controls.Add(this._includeSubfoldersCheck);
            this._searchForGroup.Controls.Add(this._locationLabel);
            this._searchForGroup.Controls.Add(this._descriptionLabel);
            this._searchForGroup.Controls.Add(this._nameLabel);
            this._mozartHelp.SetHelpString(this._searchForGroup, resources.GetString("_searchForGroup.HelpString"));
            this._searchForGroup.Name = "_searchForGroup";
            this._mozartHelp.SetShowHelp(this._searchForGroup, ((bool)(resources.GetObject("_searchForGroup.ShowHelp"))));
            this._searchForGroup.TabStop = false;
            // 
            // _descriptionSearchTypeCombo
            // 
            this._descriptionSearchTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._mozartHelp.SetHelpString(this._descriptionSearchTypeCombo, resources.GetString("_descriptionSearchTypeCombo.HelpString"));
            resources.ApplyResources(this._descriptionSearchTypeCombo, "_descriptionSearchTypeCombo");
            this._descriptionSearchTypeCombo.Name = "_descriptionSearchTypeCombo";
            this._mozartHelp.SetShowHelp(this._descriptionSearchTypeCombo, ((bool)(resources.GetObject("_descriptionSearchTypeCombo.ShowHelp"))));
            this._descriptionSearchTypeCombo.Sorted = true;
            // 
            // _nameSearchTypeCombo
            // 
            this._nameSearchTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._mozartHelp.SetHelpString(this._nameSearchTypeCombo, resources.GetString("_nameSearchTypeCombo.HelpString"));
            resources.ApplyResources(this._nameSearchTypeCombo, "_nameSearchTypeCombo");
            this._nameSearchTypeCombo.Name = "_nameSearchTypeCombo";
            this._mozartHelp.SetShowHelp(this._nameSearchTypeCombo, ((bool)(resources.GetObject("_nameSearchTypeCombo.ShowHelp"))));
            this._nameSearchTypeCombo.Sorted = true;
            // 
            // _locationCombo
            // 
            resources.ApplyResources(this._locationCombo, "_locationCombo");
            this._locationCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._mozartHelp.SetHelpString(this._locationCombo, resources.GetString("_locationCombo.HelpString"));
            this._locationCombo.ImageList = this._imageListSmall;
            this._locationCombo.Indent = false;
            this._locationCombo.Name = "_locationCombo";
            this._mozartHelp.SetShowHelp(this._locationCombo, ((bool)(resources.GetObject("_locationCombo.ShowHelp"))));
            this._locationCombo.Sorted = true;
            this._locationCombo.TextChanged += new System.EventHandler(this._locationCombo_TextChanged);
            // 
            // _descriptionCombo
            // 
            resources.ApplyResources(this._descriptionCombo, "_descriptionCombo");
            this._mozartHelp.SetHelpString(this._descriptionCombo, resources.GetString("_descriptionCombo.HelpString"));
            this._descriptionCombo.Name = "_descriptionCombo";
            this._mozartHelp.SetShowHelp(this._descriptionCombo, ((bool)(resources.GetObject("_descriptionCombo.ShowHelp"))));
            this._descriptionCombo.Sorted = true;
            // 
            // _nameCombo
            // 
            resources.ApplyResources(this._nameCombo, "_nameCombo");
            this._mozartHelp.SetHelpString(this._nameCombo, resources.GetString("_nameCombo.HelpString"));
            this._nameCombo.Name = "_nameCombo";
            this._mozartHelp.SetShowHelp(this._nameCombo, ((bool)(resources.GetObject("_nameCombo.ShowHelp"))));
            this._nameCombo.Sorted = true;
            this._nameCombo.TextChanged += new System.EventHandler(this._nameCombo_TextChanged);
            // 
            // _includeSubfoldersCheck
            // 
            this._includeSubfoldersCheck.Checked = true;
            this._includeSubfoldersCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._mozartHelp.SetHelpString(this._includeSubfoldersCheck, resources.GetString("_includeSubfoldersCheck.HelpString"));
            resources.ApplyResources(this._includeSubfoldersCheck, "_includeSubfoldersCheck");
            this._includeSubfoldersCheck.Name = "_includeSubfoldersCheck";
            this._mozartHelp.SetShowHelp(this._includeSubfoldersCheck, ((bool)(resources.GetObject("_includeSubfoldersCheck.ShowHelp"))));
            // 
            // _locationLabel
            // 
            this._mozartHelp.SetHelpString(this._locationLabel, resources.GetString("_locationLabel.HelpString"));
            resources.ApplyResources(this._locationLabel, "_locationLabel");
            this._locationLabel.Name = "_locationLabel";
            this._mozartHelp.SetShowHelp(this._locationLabel, ((bool)(resources.GetObject("_locationLabel.ShowHelp"))));
            // 
            // _descriptionLabel
            // 
            this._mozartHelp.SetHelpString(this._descriptionLabel, resources.GetString("_descriptionLabel.HelpString"));
            resources.ApplyResources(this._descriptionLabel, "_descriptionLabel");
            this._descriptionLabel.Name = "_descriptionLabel";
            this._mozartHelp.SetShowHelp(this._descriptionLabel, ((bool)(resources.GetObject("_descriptionLabel.ShowHelp"))));
            // 
            // _nameLabel
            // 
            this._mozartHelp.SetHelpString(this._nameLabel, resources.GetString("_nameLabel.HelpString"));
            resources.ApplyResources(this._nameLabel, "_nameLabel");
            this._nameLabel.Name = "_nameLabel";
            this._mozartHelp.SetShowHelp(this._nameLabel, ((bool)(resources.GetObject("_nameLabel.ShowHelp"))));
            // 
            // _statusBar
            // 
            resources.ApplyResources(this._statusBar, "_statusBar");
            this._statusBar.Name = "_statusBar";
            this._mozartHelp.SetShowHelp(this._statusBar, ((bool)(resources.GetObject("_statusBar.ShowHelp"))));
            this._statusBar.SizingGrip = false;
            // 
            // _findNowButton
            // 
            resources.ApplyResources(this._findNowButton, "_findNowButton");
            this._mozartHelp.SetHelpString(this._findNowButton, resources.GetString("_findNowButton.HelpString"));
            this._findNowButton.Name = "_findNowButton";
            this._mozartHelp.SetShowHelp(this._findNowButton, ((bool)(resources.GetObject("_findNowButton.ShowHelp"))));
            this._findNowButton.Click += new System.EventHandler(this._findNowButton_Click);
            // 
            // _newSearchButton
            // 
            resources.ApplyResources(this._newSearchButton, "_newSearchButton");
            this._mozartHelp.SetHelpString(this._newSearchButton, resources.GetString("_newSearchButton.HelpString"));
            this._newSearchButton.Name = "_newSearchButton";
            this._mozartHelp.SetShowHelp(this._newSearchButton, ((bool)(resources.GetObject("_newSearchButton.ShowHelp"))));
            this._newSearchButton.Click += new System.EventHandler(this._newSearchButton_Click);
            // 
            // _objectTypesGroup
            // 
            this._objectTypesGroup.Controls.Add(this._objectTypeList);
            this._mozartHelp.SetHelpString(this._objectTypesGroup, resources.GetString("_objectTypesGroup.HelpString"));
            resources.ApplyResources(this._objectTypesGroup, "_objectTypesGroup");
            this._objectTypesGroup.Name = "_objectTypesGroup";
            this._mozartHelp.SetShowHelp(this._objectTypesGroup, ((bool)(resources.GetObject("_objectTypesGroup.ShowHelp"))));
            this._objectTypesGroup.TabStop = false;
            // 
            // _objectTypeList
            // 
            this._objectTypeList.CheckBoxes = true;
            this._objectTypeList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._objectTypeListTypeCol});
            this._objectTypeList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._mozartHelp.SetHelpString(this._objectTypeList, resources.GetString("_objectTypeList.HelpString"));
            this._objectTypeList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("_objectTypeList.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("_objectTypeList.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("_objectTypeList.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("_objectTypeList.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("_objectTypeList.Items4"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("_objectTypeList.Items5"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("_objectTypeList.Items6")))});
            resources.ApplyResources(this._objectTypeList, "_objectTypeList");
            this._objectTypeList.Name = "_objectTypeList";
            this._mozartHelp.SetShowHelp(this._objectTypeList, ((bool)(resources.GetObject("_objectTypeList.ShowHelp"))));
            this._objectTypeList.SmallImageList = this._imageListSmall;
            this._objectTypeList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this._objectTypeList.UseCompatibleStateImageBehavior = false;
            this._objectTypeList.View = System.Windows.Forms.View.Details;
            // 
            // _objectTypeListTypeCol
            // 
            resources.ApplyResources(this._objectTypeListTypeCol, "_objectTypeListTypeCol");
            // 
            // _ownerGroup
            // 
            this._ownerGroup.Controls.Add(this._ownerNamedText);
            this._ownerGroup.Controls.Add(this._ownerNamedRadio);
            this._ownerGroup.Controls.Add(this._ownerMeRadio);
            this._ownerGroup.Controls.Add(this._ownerAnyRadio);
            this._mozartHelp.SetHelpString(this._ownerGroup, resources.GetString("_ownerGroup.HelpString"));
            resources.ApplyResources(this._ownerGroup, "_ownerGroup");
            this._ownerGroup.Name = "_ownerGroup";
            this._mozartHelp.SetShowHelp(this._ownerGroup, ((bool)(resources.GetObject("_ownerGroup.ShowHelp"))));
            this._ownerGroup.TabStop = false;
            // 
            // _ownerNamedText
            // 
            resources.ApplyResources(this._ownerNamedText, "_ownerNamedText");
            this._mozartHelp.SetHelpString(this._ownerNamedText, resources.GetString("_ownerNamedText.HelpString"));
            this._ownerNamedText.Name = "_ownerNamedText";
            this._mozartHelp.SetShowHelp(this._ownerNamedText, ((bool)(resources.GetObject("_ownerNamedText.ShowHelp"))));
            // 
            // _ownerNamedRadio
            // 
            this._mozartHelp.SetHelpString(this._ownerNamedRadio, resources.GetString("_ownerNamedRadio.HelpString"));
            resources.ApplyResources(this._ownerNamedRadio, "_ownerNamedRadio");
            this._ownerNamedRadio.Name = "_ownerNamedRadio";
            this._mozartHelp.SetShowHelp(this._ownerNamedRadio, ((bool)(resources.GetObject("_ownerNamedRadio.ShowHelp"))));
            this._ownerNamedRadio.CheckedChanged += new System.EventHandler(this._ownerNamedRadio_CheckedChanged);
            // 
            // _ownerMeRadio
            // 
            this._mozartHelp.SetHelpString(this._ownerMeRadio, resources.GetString("_ownerMeRadio.HelpString"));
            resources.ApplyResources(this._ownerMeRadio, "_ownerMeRadio");
            this._ownerMeRadio.Name = "_ownerMeRadio";
            this._mozartHelp.SetShowHelp(this._ownerMeRadio, ((bool)(resources.GetObject("_ownerMeRadio.ShowHelp"))));
            // 
            // _ownerAnyRadio
            // 
            this._ownerAnyRadio.Checked = true;
            this._mozartHelp.SetHelpString(this._ownerAnyRadio, resources.GetString("_ownerAnyRadio.HelpString"));
            resources.ApplyResources(this._ownerAnyRadio, "_ownerAnyRadio");
            this._ownerAnyRadio.Name = "_ownerAnyRadio";
            this._mozartHelp.SetShowHelp(this._ownerAnyRadio, ((bool)(resources.GetObject("_ownerAnyRadio.ShowHelp"))));
            this._ownerAnyRadio.TabStop = true;
            // 
            // _advancedExpandButton
            // 
            this._mozartHelp.SetHelpString(this._advancedExpandButton, resources.GetString("_advancedExpandButton.HelpString"));
            resources.ApplyResources(this._advancedExpandButton, "_advancedExpandButton");
            this._advancedExpandButton.Name = "_advancedExpandButton";
            this._mozartHelp.SetShowHelp(this._advancedExpandButton, ((bool)(resources.GetObject("_advancedExpandButton.ShowHelp"))));
            this._advancedExpandButton.Click += new System.EventHandler(this._advancedExpandButton_Click);
            // 
            // _advancedCollapseButton
            // 
            this._mozartHelp.SetHelpString(this._advancedCollapseButton, resources.GetString("_advancedCollapseButton.HelpString"));
            resources.ApplyResources(this._advancedCollapseButton, "_advancedCollapseButton");
            this._advancedCollapseButton.Name = "_advancedCollapseButton";
            this._mozartHelp.SetShowHelp(this._advancedCollapseButton, ((bool)(resources.GetObject("_advancedCollapseButton.ShowHelp"))));
            this._advancedCollapseButton.Click += new System.EventHandler(this._advancedCollapseButton_Click);
            // 
            // _searchLimitLabel1
            // 
            this._mozartHelp.SetHelpString(this._searchLimitLabel1, resources.GetString("_searchLimitLabel1.HelpString"));
            resources.ApplyResources(this._searchLimitLabel1, "_searchLimitLabel1");
            this._searchLimitLabel1.Name = "_searchLimitLabel1";
            this._mozartHelp.SetShowHelp(this._searchLimitLabel1, ((bool)(resources.GetObject("_searchLimitLabel1.ShowHelp"))));
            // 
            // _searchLimitSpin
            // 
            this._mozartHelp.SetHelpString(this._searchLimitSpin, resources.GetString("_searchLimitSpin.HelpString"));
            resources.ApplyResources(this._searchLimitSpin, "_searchLimitSpin");
            this._searchLimitSpin.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._searchLimitSpin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._searchLimitSpin.Name = "_searchLimitSpin";
            this._mozartHelp.SetShowHelp(this._searchLimitSpin, ((bool)(resources.GetObject("_searchLimitSpin.ShowHelp"))));
            this._searchLimitSpin.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // _searchLimitLabel2
            // 
            this._mozartHelp.SetHelpString(this._searchLimitLabel2, resources.GetString("_searchLimitLabel2.HelpString"));
            resources.ApplyResources(this._searchLimitLabel2, "_searchLimitLabel2");
            this._searchLimitLabel2.Name = "_searchLimitLabel2";
            this._mozartHelp.SetShowHelp(this._searchLimitLabel2, ((bool)(resources.GetObject("_searchLimitLabel2.ShowHelp"))));
            // 
            // _closeDialogCheck
            // 
            this._closeDialogCheck.Checked = true;
            this._closeDialogCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._mozartHelp.SetHelpString(this._closeDialogCheck, resources.GetString("_closeDialogCheck.HelpString"));
            resources.ApplyResources(this._closeDialogCheck, "_closeDialogCheck");
            this._closeDialogCheck.Name = "_closeDialogCheck";
            this._mozartHelp.SetShowHelp(this._closeDialogCheck, ((bool)(resources.GetObject("_closeDialogCheck.ShowHelp"))));
            this._closeDialogCheck.CheckedChanged += new System.EventHandler(this._closeDialogCheck_CheckedChanged);
            // 
            // _basicHeightPicture
            // 
            resources.ApplyResources(this._basicHeightPicture, "_basicHeightPicture");
            this._basicHeightPicture.Name = "_basicHeightPicture";
            this._mozartHelp.SetShowHelp(this._basicHeightPicture, ((bool)(resources.GetObject("_basicHeightPicture.ShowHelp"))));
            this._basicHeightPicture.TabStop = false;
            // 
            // _advancedHeightPicture
            // 
            resources.ApplyResources(this._advancedHeightPicture, "_advancedHeightPicture");
            this._advancedHeightPicture.Name = "_advancedHeightPicture";
            this._mozartHelp.SetShowHelp(this._advancedHeightPicture, ((bool)(resources.GetObject("_advancedHeightPicture.ShowHelp"))));
            this._advancedHeightPicture.TabStop = false;
            // 
            // _closeButton
            // 
            this._mozartHelp.SetHelpString(this._closeButton, resources.GetString("_closeButton.HelpString"));
            resources.ApplyResources(this._closeButton, "_closeButton");
            this._closeButton.Name = "_closeButton";
            this._mozartHelp.SetShowHelp(this._closeButton, ((bool)(resources.GetObject("_closeButton.ShowHelp"))));
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // SearchDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._closeButton);
            this.Controls.Add(this._advancedHeightPicture);
            this.Controls.Add(this._basicHeightPicture);
            this.Controls.Add(this._closeDialogCheck);
            this.Controls.Add(this._searchLimitLabel2);
            this.Controls.Add(this._searchLimitSpin);
            this.Controls.Add(this._searchLimitLabel1);
            this.Controls.Add(this._ownerGroup);
            this.Controls.Add(this._objectTypesGroup);
            this.Controls.Add(this._statusBar);
            this.Controls.Add(this._newSearchButton);
            this.Controls.Add(this._findNowButton);
            this.Controls.Add(this._searchForGroup);
            this.Controls.Add(this._advancedCollapseButton);
            this.Controls.Add(this._advancedExpandButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchDialog";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SearchDialog_Load);
            this.SizeChanged += new System.EventHandler(this.SearchDialog_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.SearchDialog_VisibleChanged);
            this.LocationChanged += new System.EventHandler(this.SearchDialog_LocationChanged);
            this._searchForGroup.ResumeLayout(false);
            this._objectTypesGroup.ResumeLayout(false);
            this._ownerGroup.ResumeLayout(false);
            this._ownerGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._searchLimitSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._basicHeightPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._advancedHeightPicture)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns the image list, before the
            // base form's disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
