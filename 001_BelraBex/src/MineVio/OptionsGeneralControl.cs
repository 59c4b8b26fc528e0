/*
 * Shows and edits the general options page of an Options dialog: whether the add-in loads with
 * Excel, PowerPoint and Word, refresh-on-open behaviour, the default view, the default
 * presentation type and a concurrent-report limit. Initialize fills the combo boxes and spin
 * limits. PopulateConfigOptions then copies values from ConfigOptions and the LocalMachine
 * registry into the controls and enables each control per EnableConfigOption. SaveOptions writes
 * the controls back to those two stores and returns the restart messages collected in
 * _restartOptions. The text shown in each combo box is also the key for its stored value, so the
 * methods that fill the lists and the string/enum converters must use the same resource names and
 * the same converter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using BelraBex;

namespace MineVio
{
	/// <summary>
	/// Initialize is expected to run before the page is used, because it fills the lists and limits
	/// that the save path later reads back.
	/// </summary>
	internal class OptionsGeneralControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Host application adapter, read only to disable refresh-on-open when the host is the Word
		/// adapter with an Office version below 10; a null value skips that check.
		/// </summary>
		private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Restart messages joined by Environment.NewLine; set to empty in Initialize and again at
		/// the start of every SaveOptions.
		/// </summary>
		private string _restartOptions;

		private System.Windows.Forms.GroupBox _generalGroup;
		private System.Windows.Forms.GroupBox _loadGroup;
		private System.Windows.Forms.CheckBox _loadWordCheck;
		private System.Windows.Forms.CheckBox _loadPowerPointCheck;
		private System.Windows.Forms.CheckBox _loadExcelCheck;
		/// <summary>
		/// Supplies the help strings, keywords and navigators that InitializeComponent loads from
		/// the resource file for each control.
		/// </summary>
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.CheckBox _refreshOnOpenCheck;
		private System.Windows.Forms.CheckBox _refreshOnOpenPromptCheck;
		private System.Windows.Forms.GroupBox _defaultsGroup;
		private System.Windows.Forms.ComboBox _defaultViewCombo;
		private System.Windows.Forms.Label _defaultViewLabel;
		private System.Windows.Forms.Label _defaultDisplayLabel;
		private System.Windows.Forms.ComboBox _defaultDisplayCombo;
		private System.Windows.Forms.GroupBox _refreshGroup;
		private System.Windows.Forms.GroupBox _performanceGroup;
		/// <summary>
		/// Bounds come from SetLimits; SaveOptions casts its decimal Value to int, which drops any
		/// fractional part.
		/// </summary>
		private System.Windows.Forms.NumericUpDown _maxConcurrentReportsSpin;
		private System.Windows.Forms.Label _maxConcurrentReportsLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public OptionsGeneralControl()
		{
			// Builds every child control with designer defaults, including all three load boxes
			// checked; the real values arrive only when Initialize runs.
			InitializeComponent();
		}

		/// <summary>
		/// Set up component to display and edit the settings in the Options dialog box.
		/// </summary>
		/// <param name="appAssist">OfficeAdapters.ApplicationAssistant object for the hosting application.</param>
		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			// Reset here so that AddRestartOption can test Length without a null check.
			_restartOptions = string.Empty;

			// Populate the combo boxes
			PopulateDefaultViewNames();
			// Both lists must be filled before PopulateConfigOptions assigns Text, because the
			// combos are DropDownList style and can show only an existing item.
			PopulateDefaultDisplayTypeNames();

			// The limits are set before PopulateConfigOptions sets the spin value, so the stored
			// value is checked against the configured range rather than the designer range.
			SetLimits();

			try
			{
				// A failure here is shown to the user and swallowed, so the page can be left
				// partly filled; the list and limit steps above sit outside the try and still
				// propagate their exceptions.
				PopulateConfigOptions();
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(e.Message);
			}
		}

		/// <summary>
		/// Set the minimum and maximum config option limits.
		/// </summary>
		private void SetLimits()
		{
			// Set the minimum number of concurrent documents
			_maxConcurrentReportsSpin.Minimum
				= BelraBex.Kernel.ConfigOptions.MaximumConcurrentReportsMinimum;
			// Minimum is assigned first; if it exceeded the current Maximum, NumericUpDown would
			// raise Maximum to match before this line replaces it.
			_maxConcurrentReportsSpin.Maximum
				= BelraBex.Kernel.ConfigOptions.MaximumConcurrentReportsMaximum;
		}

		/// <summary>
		/// Setvthe users setting to the local config object.
		/// </summary>
		/// <returns>The warning for which the user needs to restart the application</returns>
		internal string SaveOptions()
		{
			// Cleared first so the returned text covers only messages added after this point.
			_restartOptions = string.Empty;
			
			// Registry writes come first; their failures are only logged, so the remaining
			// settings are still saved.
			SaveLoadOptions();

			// Refresh:
			BelraBex.Kernel.ConfigOptions.RefreshOnOpen = _refreshOnOpenCheck.Checked;
			// Saved as displayed even while the prompt box is disabled, because a disabled
			// checkbox keeps its Checked state.
			BelraBex.Kernel.ConfigOptions.RefreshOnOpenPrompt = _refreshOnOpenPromptCheck.Checked;

			// Default view and display:
			ConfigOptions.DefaultView = GetDefaultView();
			// Both values are read back from the combo text; view text that matches no known name
			// becomes SHARED_REPORTS in GetDefaultView.
			BelraBex.Kernel.ConfigOptions.PresentationType = GetDefaultDisplayType();

			// Maximum number of documents loaded at a time in performance mode:
			BelraBex.Kernel.ConfigOptions.MaximumConcurrentReports = (int)_maxConcurrentReportsSpin.Value;
			// An empty string means there is no restart message.
			return _restartOptions;
		}

		/// <summary>
		/// Add the passed string to the restart information
		/// </summary>
		/// <param name="option">The user text information that states what document has been registered to load with an Office application. When set this will tell the user that they should restart the application.</param>
		internal void AddRestartOption(string option)
		{
			// Empty options are dropped so no blank lines appear; a null option throws here.
			if (option.Length == 0)
				return;

			// Example: adding "A" and then "B" gives "A", a newline and "B"; the separator goes
			// only between entries, never before the first.
			if (_restartOptions.Length == 0)
				_restartOptions = option;
			else
				_restartOptions += System.Environment.NewLine + option;
		}

		#region Populate & Convert
		/// <summary>
		/// Populate the default view combo box
		/// </summary>
		private void PopulateDefaultViewNames()
		{
			// Each resource key here must also appear in GetDefaultViewString and GetDefaultView,
			// because the selected text is matched back to the enum by string equality.
			string[] items = {
			Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_MY_REPORTS"),
			Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_SHARED_REPORTS"),
			Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_REPORTS"),
			Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_HISTORY_LIST"),
			Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_PROJECTS"),
			Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_CREATE_REPORT"),
			Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_CREATE_DOCUMENT")
			};
			// Cleared first so that repeated Initialize calls do not duplicate entries.
			this._defaultViewCombo.Items.Clear();
			this._defaultViewCombo.Items.AddRange(items);
		}

		/// <summary>
		/// Populate the default display type combo box
		/// </summary>
		private void PopulateDefaultDisplayTypeNames()
		{
			// All the possible presentation types the user may choose from
			string[] items = {
			TypeDescriptor.GetConverter(typeof(EnumPresentAs)).ConvertToString(EnumPresentAs.PRESENTAS_CHART),
			TypeDescriptor.GetConverter(typeof(EnumPresentAs)).ConvertToString(EnumPresentAs.PRESENTAS_CSV_GRID),		
			TypeDescriptor.GetConverter(typeof(EnumPresentAs)).ConvertToString(EnumPresentAs.PRESENTAS_FLATTENED),
			TypeDescriptor.GetConverter(typeof(EnumPresentAs)).ConvertToString(EnumPresentAs.PRESENTAS_GRID),
			TypeDescriptor.GetConverter(typeof(EnumPresentAs)).ConvertToString(EnumPresentAs.PRESENTAS_GRID_CHART),
			TypeDescriptor.GetConverter(typeof(EnumPresentAs)).ConvertToString(EnumPresentAs.PRESENTAS_IMPLICIT),		
			TypeDescriptor.GetConverter(typeof(EnumPresentAs)).ConvertToString(EnumPresentAs.PRESENTAS_OUTLINE_MODE),
			TypeDescriptor.GetConverter(typeof(EnumPresentAs)).ConvertToString(EnumPresentAs.PRESENTAS_PIVOTCHART),
			TypeDescriptor.GetConverter(typeof(EnumPresentAs)).ConvertToString(EnumPresentAs.PRESENTAS_PIVOTTABLE),
			TypeDescriptor.GetConverter(typeof(EnumPresentAs)).ConvertToString(EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART),
			};
			// InitializeComponent sets Sorted on this combo, so entries appear alphabetically by
			// converted name rather than in array order; PRESENTAS_IMPLICIT is listed because it
			// is the fallback value.
			this._defaultDisplayCombo.Items.Clear();
			this._defaultDisplayCombo.Items.AddRange(items);
		}

		#endregion

		#region Get & Set Config Options

		/// <summary>
		/// Sets the user interface for the Options Dialog box with the current locally stored config options.
		/// </summary>
		internal void PopulateConfigOptions()
		{
			// Load:
			SetLoadOptions();

			// Refresh:
			_refreshOnOpenCheck.Checked = BelraBex.Kernel.ConfigOptions.RefreshOnOpen;
			_refreshOnOpenPromptCheck.Checked = BelraBex.Kernel.ConfigOptions.RefreshOnOpenPrompt;

			// Prompt for Refresh only enabled if Refresh checked:
			_refreshOnOpenPromptCheck.Enabled = _refreshOnOpenCheck.Checked;

			// Disable refresh on open for Word 2000
			if(_applicationAssistant != null && _applicationAssistant is OfficeAdapters.AssistWord	&& Utils.OfficeAppVersion < 10)
			{
				// Applies only when the host adapter is the Word adapter and
				// Utils.OfficeAppVersion is below 10.
				_refreshOnOpenCheck.Enabled = false;
			}

			// Default view and display:
			_defaultViewCombo.Text = GetDefaultViewString(ConfigOptions.DefaultView);
			// Each value is turned into its display name; unknown views and unsupported
			// presentation types show the fallback names chosen by the two converters.
			_defaultDisplayCombo.Text = GetDefaultDisplayTypeString(BelraBex.Kernel.ConfigOptions.PresentationType);

			// Maximum number of documents loaded at a time in performance mode:
			Utils.SetSpinValue(_maxConcurrentReportsSpin, BelraBex.Kernel.ConfigOptions.MaximumConcurrentReports);

			// Runs last so the enable flags use the Checked states just loaded, which matters for
			// the prompt box.
			EnableConfigOptions();
		}

		/// <summary>
		/// Enables the folder config opions based on the config options
		/// forced in the mozart config ini file's [Configuration] section
		/// </summary>
		private void EnableConfigOptions()
		{
			// Load
			_loadExcelCheck.Enabled = ConfigOptions.EnableConfigOption("Load In Excel");
			_loadPowerPointCheck.Enabled = ConfigOptions.EnableConfigOption("Load In PowerPoint");
			_loadWordCheck.Enabled = ConfigOptions.EnableConfigOption("Load In Word");

			// Refresh
			_refreshOnOpenCheck.Enabled = ConfigOptions.EnableConfigOption("Refresh On Open");
			// The prompt box needs both a checked refresh box and its own config flag.
			_refreshOnOpenPromptCheck.Enabled = _refreshOnOpenCheck.Checked && ConfigOptions.EnableConfigOption("Refresh On Open Prompt");
			
			// Default View
			_defaultViewCombo.Enabled = ConfigOptions.EnableConfigOption("Default View");
			// Each label follows its control, so a locked setting also greys out its caption.
			_defaultViewLabel.Enabled = _defaultViewCombo.Enabled;

			// Default DisplayType
			_defaultDisplayCombo.Enabled = ConfigOptions.EnableConfigOption("Default Presentation");
			_defaultDisplayLabel.Enabled = _defaultDisplayCombo.Enabled;

			// Performance - only load X reports at a time
			_maxConcurrentReportsSpin.Enabled = ConfigOptions.EnableConfigOption("Maximum Concurrent Reports");
			_maxConcurrentReportsLabel.Enabled = _maxConcurrentReportsSpin.Enabled;
		}

		/// <summary>
		/// Set the check mark according to which applications the add-in is registered to load with.
		/// </summary>
		private void SetLoadOptions()
		{
			// Reads HKEY_LOCAL_MACHINE, so this reflects the machine-wide registration rather than
			// a per-user one.
			RegistryKey rkLocalMachine = Registry.LocalMachine;

			//  Determine if Mozart registered to load in Excel.
			bool loadInExcel = false;
			try
			{
				// OpenSubKey returns null when the key is absent; the GetValue call then throws,
				// and the catch reports false.
				RegistryKey appSettings = rkLocalMachine.OpenSubKey(@"Software\Microsoft\Office\Excel\AddIns\MozartAddIn.MozartAddIn");
				// Only an int LoadBehavior of exactly 3 counts as loading; a missing value or a
				// value of another type fails the cast and lands in the catch.
				loadInExcel = (((int)appSettings.GetValue("LoadBehavior")) == 3);
			}
			catch (Exception ex)
			{
				// The failure is logged and treated as not loading, so the dialog still opens.
				Logger.WriteLogEntry("Office", "Error", "MineVio.OptionsGeneralControl.SetLoadOptions", "Error getting Excel load behavior from registry: " + ex.Message);
				loadInExcel = false;
			}
			
			// Determine if Mozart registered to load in Power Point.
			bool loadInPowerPoint = false;
			try
			{
				RegistryKey appSettings = rkLocalMachine.OpenSubKey(@"Software\Microsoft\Office\PowerPoint\AddIns\MozartAddIn.MozartAddIn");
				loadInPowerPoint = (((int)appSettings.GetValue("LoadBehavior")) == 3);
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Office", "Error", "MineVio.OptionsGeneralControl.SetLoadOptions", "Error getting PowerPoint load behavior from registry: " + ex.Message);	
				loadInPowerPoint = false;
			}

			// Determine if Mozart registered to load in Word.
			bool loadInWord = false;
			try
			{
				RegistryKey appSettings = rkLocalMachine.OpenSubKey(@"Software\Microsoft\Office\Word\AddIns\MozartAddIn.MozartAddIn");
				loadInWord = (((int)appSettings.GetValue("LoadBehavior")) == 3);
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Office", "Error", "MineVio.OptionsGeneralControl.SetLoadOptions", "Error getting Word load behavior from registry: " + ex.Message);	
				loadInWord = false;
			}
			// A box is checked only when the registry holds 3 and the saved ConfigOptions flag
			// agrees; for example, registry 3 with LoadInExcel false leaves the Excel box clear.
			loadInExcel = loadInExcel && BelraBex.Kernel.ConfigOptions.LoadInExcel;
			loadInPowerPoint = loadInPowerPoint && BelraBex.Kernel.ConfigOptions.LoadInPowerPoint;
			loadInWord = loadInWord && BelraBex.Kernel.ConfigOptions.LoadInWord;

			// Set the check boxes based on whether add-in registered to load.
			_loadExcelCheck.Checked = loadInExcel;
			_loadPowerPointCheck.Checked = loadInPowerPoint;
			_loadWordCheck.Checked = loadInWord;
		}

		/// <summary>
		/// Set the load behavior in the registry based on the users selection
		/// </summary>
		private void SaveLoadOptions()
		{
			// A checked box maps to 3 and an unchecked one to 2, the pair that SetLoadOptions
			// reads back.
			int wordLoadBehavior;
			int excelLoadBehavior;
			int pptLoadBehavior;
			
			// Get the users input
			if(_loadWordCheck.Checked)
				wordLoadBehavior = 3;
			else
				wordLoadBehavior = 2;

			if(_loadExcelCheck.Checked)
				excelLoadBehavior = 3;
			else
				excelLoadBehavior = 2;

			if(_loadPowerPointCheck.Checked)
				pptLoadBehavior = 3;
			else
				pptLoadBehavior = 2;

			// Get the local registry information
			RegistryKey rkLM = Registry.LocalMachine;
			RegistryKey currentRKL;

			// Update or create as required the registry settings for Excel
			try
			{
				// Opened writable; a missing key yields null, so SetValue throws and the catch
				// below creates the key.
				currentRKL = rkLM.OpenSubKey(@"Software\Microsoft\Office\Excel\AddIns\MozartAddIn.MozartAddIn", true);
				currentRKL.SetValue("LoadBehavior", excelLoadBehavior);
			}
            catch
            {
				// The bare catch takes any failure of the open-and-set step, not only a missing
				// key, and tries to create the key instead.
				try 
				{
					// A newly created key also gets Description and FriendlyName from
					// Utils.ProductName; an existing key keeps the values it already has.
					currentRKL = rkLM.CreateSubKey(@"Software\Microsoft\Office\Excel\AddIns\MozartAddIn.MozartAddIn");
					currentRKL.SetValue("LoadBehavior", excelLoadBehavior);
					currentRKL.SetValue("Description", Utils.ProductName + " [Excel]");
					currentRKL.SetValue("FriendlyName", Utils.ProductName);
				}
				catch(Exception ex)
				{
					// Only logged: nothing is added to the restart messages, and the other
					// applications are still processed.
					Logger.WriteLogEntry("Office", "Error", "MineVio.OptionsGeneralControl.SaveLoadOptions", "Error setting Excel load behavior in registry: " + ex.Message);
				}
			}

			// Update or create as required the registry settings for PowerPoint
			try
			{
				// Same open-or-create sequence as for Excel, with the PowerPoint label in
				// Description.
				currentRKL = rkLM.OpenSubKey(@"Software\Microsoft\Office\PowerPoint\AddIns\MozartAddIn.MozartAddIn", true);
				currentRKL.SetValue("LoadBehavior", pptLoadBehavior);
			}
            catch
            {
				try
				{
					currentRKL = rkLM.CreateSubKey(@"Software\Microsoft\Office\PowerPoint\AddIns\MozartAddIn.MozartAddIn");
					currentRKL.SetValue("LoadBehavior", pptLoadBehavior);
					currentRKL.SetValue("Description", Utils.ProductName + " [PowerPoint]");
					currentRKL.SetValue("FriendlyName", Utils.ProductName);
				}
				catch(Exception ex)
				{
					Logger.WriteLogEntry("Office", "Error", "MineVio.OptionsGeneralControl.SaveLoadOptions", "Error setting PowerPoint load behavior in registry: " + ex.Message);	
				}
			}
            
			// Update or create as required the registry settings for Word
			try
			{
				// Same open-or-create sequence as for Excel, with the Word label in Description.
				currentRKL = rkLM.OpenSubKey(@"Software\Microsoft\Office\Word\AddIns\MozartAddIn.MozartAddIn", true);
				currentRKL.SetValue("LoadBehavior", wordLoadBehavior);
			}
            catch
            {
				try
				{
					currentRKL = rkLM.CreateSubKey(@"Software\Microsoft\Office\Word\AddIns\MozartAddIn.MozartAddIn");
					currentRKL.SetValue("LoadBehavior", wordLoadBehavior);
					currentRKL.SetValue("Description", Utils.ProductName + " [Word]");
					currentRKL.SetValue("FriendlyName", Utils.ProductName);
				}
				catch(Exception ex)
				{
					Logger.WriteLogEntry("Office", "Error", "MineVio.OptionsGeneralControl.SaveLoadOptions", "Error setting Word load behavior in registry: " + ex.Message);	
				}
			}
			//persist the users load input for backup if the registry is edited by other means
			BelraBex.Kernel.ConfigOptions.LoadInExcel = _loadExcelCheck.Checked;
			BelraBex.Kernel.ConfigOptions.LoadInPowerPoint = _loadPowerPointCheck.Checked;
			BelraBex.Kernel.ConfigOptions.LoadInWord = _loadWordCheck.Checked;
		}

		/// <summary>
		/// Convert EnumDefaultView to its string representation for the default view combobox.
		/// </summary>
		/// <param name="defaultView">EnumDefaultView value</param>
		/// <returns>String representing the EnumDefaultView value</returns>
		private string GetDefaultViewString(EnumDefaultView defaultView)
		{
			// Any EnumDefaultView value not tested below falls through to the Shared Reports name,
			// which matches the fallback in GetDefaultView.
			if (defaultView == EnumDefaultView.MY_REPORTS)
				return Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_MY_REPORTS");

			if (defaultView == EnumDefaultView.SHARED_REPORTS)
				return Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_SHARED_REPORTS");

			if (defaultView == EnumDefaultView.REPORTS_LIST)
				return Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_REPORTS");

			if (defaultView == EnumDefaultView.HISTORY_LIST)
				return Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_HISTORY_LIST");

			if (defaultView == EnumDefaultView.PROJECTS)
				return Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_PROJECTS");

			if (defaultView == EnumDefaultView.CREATE_REPORT)
				return Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_CREATE_REPORT");

			if (defaultView == EnumDefaultView.CREATE_DOCUMENT)
				return Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_CREATE_DOCUMENT");

			// If all else fails, default to Shared Reports view.
			return Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_SHARED_REPORTS");
		}

		/// <summary>
		/// Get the default view from the combo box
		/// </summary>
		/// <returns>The selected default view</returns>
		private EnumDefaultView GetDefaultView()
		{
			// Compared against resource strings looked up again here, so a match relies on the
			// lookup returning the same text as when the list was filled.
			string defaultViewText = _defaultViewCombo.Text;

			if (defaultViewText == Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_MY_REPORTS"))
				return EnumDefaultView.MY_REPORTS;

			if (defaultViewText == Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_SHARED_REPORTS"))
				return EnumDefaultView.SHARED_REPORTS;

			if (defaultViewText == Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_REPORTS"))
				return EnumDefaultView.REPORTS_LIST;

			if (defaultViewText == Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_HISTORY_LIST"))
				return EnumDefaultView.HISTORY_LIST;

			if (defaultViewText == Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_PROJECTS"))
				return EnumDefaultView.PROJECTS;

			if (defaultViewText == Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_CREATE_REPORT"))
				return EnumDefaultView.CREATE_REPORT;

			if (defaultViewText == Utils.GetEVRELOROfficeString("MOZ_DEFAULT_VIEW_CREATE_DOCUMENT"))
				return EnumDefaultView.CREATE_DOCUMENT;

			// If all else fails, default to Shared Reports.
			return EnumDefaultView.SHARED_REPORTS;
		}

		/// <summary>
		/// Convert EnumPresentAs to its string representation for the default display type combobox.
		/// </summary>
		/// <param name="defaultDisplayType">EnumPresentAs value</param>
		/// <returns>String representing the EnumPresentAs value</returns>
		private string GetDefaultDisplayTypeString(EnumPresentAs defaultDisplayType)
		{
			// Only the listed values are converted directly; PRESENTAS_IMPLICIT and any other
			// value take the default branch, which also yields the IMPLICIT name, so the result is
			// always one of the ten combo entries.
			switch (defaultDisplayType)
			{
				// Valid values for the combobox.
				case EnumPresentAs.PRESENTAS_CHART:
				case EnumPresentAs.PRESENTAS_CSV_GRID:
				case EnumPresentAs.PRESENTAS_GRID:
				case EnumPresentAs.PRESENTAS_FLATTENED:
				case EnumPresentAs.PRESENTAS_GRID_CHART:
				case EnumPresentAs.PRESENTAS_OUTLINE_MODE:
				case EnumPresentAs.PRESENTAS_PIVOTCHART:
				case EnumPresentAs.PRESENTAS_PIVOTTABLE:
				case EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART:
				{
					// GetConverter on the value resolves the enum converter that was also used to
					// fill the list, so the text matches a combo item.
					return TypeDescriptor.GetConverter(defaultDisplayType).ConvertToString(defaultDisplayType);
				}

				// Default to PRESENTAS_IMPLICIT
				default:
				{
					return TypeDescriptor.GetConverter(typeof(EnumPresentAs)).ConvertToString(EnumPresentAs.PRESENTAS_IMPLICIT);
				}
			}
		}

		/// <summary>
		/// Get the default presentation from the combo box
		/// </summary>
		/// <returns>The selected presentation type</returns>
		private EnumPresentAs GetDefaultDisplayType()
		{
			// This local only selects the enum converter; its value is not the result.
			EnumPresentAs enumDefaultasPresentation = EnumPresentAs.PRESENTAS_IMPLICIT;
			// Reverses the ConvertToString calls that built the list, turning the selected name
			// back into an EnumPresentAs value.
			return (EnumPresentAs)TypeDescriptor.GetConverter(enumDefaultasPresentation).ConvertFromString(this._defaultDisplayCombo.Text);
		}

		#endregion

		/// <summary>
		/// Verify the value in a NumericUpDown control.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ValidateSpinControl(object sender, System.EventArgs e)
		{
			// Validate that the value is between the min and max
			NumericUpDown ctrl = (NumericUpDown) sender;
			// The range in the message is the control's own Minimum and Maximum, which SetLimits
			// sets for the concurrent-report spin.
			if (!Utils.IsValidSpinText(ctrl))
			{
				Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_INT_OUT_OF_RANGE",ctrl.Text, ctrl.Minimum.ToString(), ctrl.Maximum.ToString()));
				// Focus returns to the control and all of its text is selected, so the user can
				// type the value again.
				ctrl.Focus();
				ctrl.Select(0, ctrl.Text.Length);
			}
		}

		/// <summary>
		/// Enable/Disable dependent options.
		/// Only enable refresh on open prompt if refresh on open is checked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _refreshOnOpenCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// Enable Prompt for Refresh only if Refresh on Open is checked
			_refreshOnOpenPromptCheck.Enabled = _refreshOnOpenCheck.Checked;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsGeneralControl));
			this._generalGroup = new System.Windows.Forms.GroupBox();
			this._performanceGroup = new System.Windows.Forms.GroupBox();
			this._maxConcurrentReportsSpin = new System.Windows.Forms.NumericUpDown();
			this._maxConcurrentReportsLabel = new System.Windows.Forms.Label();
			this._defaultsGroup = new System.Windows.Forms.GroupBox();
			this._defaultDisplayCombo = new System.Windows.Forms.ComboBox();
			this._defaultDisplayLabel = new System.Windows.Forms.Label();
			this._defaultViewCombo = new System.Windows.Forms.ComboBox();
			this._defaultViewLabel = new System.Windows.Forms.Label();
			this._refreshGroup = new System.Windows.Forms.GroupBox();
			this._refreshOnOpenPromptCheck = new System.Windows.Forms.CheckBox();
			this._refreshOnOpenCheck = new System.Windows.Forms.CheckBox();
			this._loadGroup = new System.Windows.Forms.GroupBox();
			this._loadWordCheck = new System.Windows.Forms.CheckBox();
			this._loadPowerPointCheck = new System.Windows.Forms.CheckBox();
			this._loadExcelCheck = new System.Windows.Forms.CheckBox();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._generalGroup.SuspendLayout();
			this._performanceGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._maxConcurrentReportsSpin)).BeginInit();
			this._defaultsGroup.SuspendLayout();
			this._refreshGroup.SuspendLayout();
			this._loadGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _generalGroup
			// 
			this._generalGroup.AccessibleDescription = null;
			this._generalGroup.AccessibleName = null;
			resources.ApplyResources(this._generalGroup, "_generalGroup");
			this._generalGroup.BackgroundImage = null;
			this._generalGroup.Controls.Add(this._performanceGroup);
			this._generalGroup.Controls.Add(this._defaultsGroup);
			this._generalGroup.Controls.Add(this._refreshGroup);
			this._generalGroup.Controls.Add(this._loadGroup);
			this._generalGroup.Font = null;
			this._mozartHelp.SetHelpKeyword(this._generalGroup, null);
			this._mozartHelp.SetHelpNavigator(this._generalGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_generalGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._generalGroup, resources.GetString("_generalGroup.HelpString"));
			this._generalGroup.Name = "_generalGroup";
			this._mozartHelp.SetShowHelp(this._generalGroup, ((bool)(resources.GetObject("_generalGroup.ShowHelp"))));
			this._generalGroup.TabStop = false;
			// 
			// _performanceGroup
			// 
			this._performanceGroup.AccessibleDescription = null;
			this._performanceGroup.AccessibleName = null;
			resources.ApplyResources(this._performanceGroup, "_performanceGroup");
			this._performanceGroup.BackgroundImage = null;
			this._performanceGroup.Controls.Add(this._maxConcurrentReportsSpin);
			this._performanceGroup.Controls.Add(this._maxConcurrentReportsLabel);
			this._performanceGroup.Font = null;
			this._mozartHelp.SetHelpKeyword(this._performanceGroup, null);
			this._mozartHelp.SetHelpNavigator(this._performanceGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_performanceGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._performanceGroup, null);
			this._performanceGroup.Name = "_performanceGroup";
			this._mozartHelp.SetShowHelp(this._performanceGroup, ((bool)(resources.GetObject("_performanceGroup.ShowHelp"))));
			this._performanceGroup.TabStop = false;
			// 
			// _maxConcurrentReportsSpin
			// 
			this._maxConcurrentReportsSpin.AccessibleDescription = null;
			this._maxConcurrentReportsSpin.AccessibleName = null;
			resources.ApplyResources(this._maxConcurrentReportsSpin, "_maxConcurrentReportsSpin");
			this._maxConcurrentReportsSpin.Font = null;
			this._mozartHelp.SetHelpKeyword(this._maxConcurrentReportsSpin, null);
			this._mozartHelp.SetHelpNavigator(this._maxConcurrentReportsSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_maxConcurrentReportsSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._maxConcurrentReportsSpin, resources.GetString("_maxConcurrentReportsSpin.HelpString"));
			this._maxConcurrentReportsSpin.Name = "_maxConcurrentReportsSpin";
			this._mozartHelp.SetShowHelp(this._maxConcurrentReportsSpin, ((bool)(resources.GetObject("_maxConcurrentReportsSpin.ShowHelp"))));
			// 
			// _maxConcurrentReportsLabel
			// 
			this._maxConcurrentReportsLabel.AccessibleDescription = null;
			this._maxConcurrentReportsLabel.AccessibleName = null;
			resources.ApplyResources(this._maxConcurrentReportsLabel, "_maxConcurrentReportsLabel");
			this._maxConcurrentReportsLabel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._maxConcurrentReportsLabel, null);
			this._mozartHelp.SetHelpNavigator(this._maxConcurrentReportsLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_maxConcurrentReportsLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._maxConcurrentReportsLabel, resources.GetString("_maxConcurrentReportsLabel.HelpString"));
			this._maxConcurrentReportsLabel.Name = "_maxConcurrentReportsLabel";
			this._mozartHelp.SetShowHelp(this._maxConcurrentReportsLabel, ((bool)(resources.GetObject("_maxConcurrentReportsLabel.ShowHelp"))));
			// 
			// _defaultsGroup
			// 
			this._defaultsGroup.AccessibleDescription = null;
			this._defaultsGroup.AccessibleName = null;
			resources.ApplyResources(this._defaultsGroup, "_defaultsGroup");
			this._defaultsGroup.BackgroundImage = null;
			this._defaultsGroup.Controls.Add(this._defaultDisplayCombo);
			this._defaultsGroup.Controls.Add(this._defaultDisplayLabel);
			this._defaultsGroup.Controls.Add(this._defaultViewCombo);
			this._defaultsGroup.Controls.Add(this._defaultViewLabel);
			this._defaultsGroup.Font = null;
			this._mozartHelp.SetHelpKeyword(this._defaultsGroup, null);
			this._mozartHelp.SetHelpNavigator(this._defaultsGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_defaultsGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._defaultsGroup, resources.GetString("_defaultsGroup.HelpString"));
			this._defaultsGroup.Name = "_defaultsGroup";
			this._mozartHelp.SetShowHelp(this._defaultsGroup, ((bool)(resources.GetObject("_defaultsGroup.ShowHelp"))));
			this._defaultsGroup.TabStop = false;
			// 
			// _defaultDisplayCombo
			// 
			this._defaultDisplayCombo.AccessibleDescription = null;
			this._defaultDisplayCombo.AccessibleName = null;
			resources.ApplyResources(this._defaultDisplayCombo, "_defaultDisplayCombo");
			this._defaultDisplayCombo.BackgroundImage = null;
			this._defaultDisplayCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._defaultDisplayCombo.Font = null;
			this._mozartHelp.SetHelpKeyword(this._defaultDisplayCombo, null);
			this._mozartHelp.SetHelpNavigator(this._defaultDisplayCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_defaultDisplayCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._defaultDisplayCombo, resources.GetString("_defaultDisplayCombo.HelpString"));
			this._defaultDisplayCombo.Name = "_defaultDisplayCombo";
			this._mozartHelp.SetShowHelp(this._defaultDisplayCombo, ((bool)(resources.GetObject("_defaultDisplayCombo.ShowHelp"))));
			this._defaultDisplayCombo.Sorted = true;
			// 
			// _defaultDisplayLabel
			// 
			this._defaultDisplayLabel.AccessibleDescription = null;
			this._defaultDisplayLabel.AccessibleName = null;
			resources.ApplyResources(this._defaultDisplayLabel, "_defaultDisplayLabel");
			this._defaultDisplayLabel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._defaultDisplayLabel, null);
			this._mozartHelp.SetHelpNavigator(this._defaultDisplayLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_defaultDisplayLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._defaultDisplayLabel, resources.GetString("_defaultDisplayLabel.HelpString"));
			this._defaultDisplayLabel.Name = "_defaultDisplayLabel";
			this._mozartHelp.SetShowHelp(this._defaultDisplayLabel, ((bool)(resources.GetObject("_defaultDisplayLabel.ShowHelp"))));
			// 
			// _defaultViewCombo
			// 
			this._defaultViewCombo.AccessibleDescription = null;
			this._defaultViewCombo.AccessibleName = null;
			resources.ApplyResources(this._defaultViewCombo, "_defaultViewCombo");
			this._defaultViewCombo.BackgroundImage = null;
			this._defaultViewCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._defaultViewCombo.Font = null;
			this._mozartHelp.SetHelpKeyword(this._defaultViewCombo, null);
			this._mozartHelp.SetHelpNavigator(this._defaultViewCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_defaultViewCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._defaultViewCombo, resources.GetString("_defaultViewCombo.HelpString"));
			this._defaultViewCombo.Name = "_defaultViewCombo";
			this._mozartHelp.SetShowHelp(this._defaultViewCombo, ((bool)(resources.GetObject("_defaultViewCombo.ShowHelp"))));
			// 
			// _defaultViewLabel
			// 
			this._defaultViewLabel.AccessibleDescription = null;
			this._defaultViewLabel.AccessibleName = null;
			resources.ApplyResources(this._defaultViewLabel, "_defaultViewLabel");
			this._defaultViewLabel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._defaultViewLabel, null);
			this._mozartHelp.SetHelpNavigator(this._defaultViewLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_defaultViewLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._defaultViewLabel, resources.GetString("_defaultViewLabel.HelpString"));
			this._defaultViewLabel.Name = "_defaultViewLabel";
			this._mozartHelp.SetShowHelp(this._defaultViewLabel, ((bool)(resources.GetObject("_defaultViewLabel.ShowHelp"))));
			// 
			// _refreshGroup
			// 
			this._refreshGroup.AccessibleDescription = null;
			this._refreshGroup.AccessibleName = null;
			resources.ApplyResources(this._refreshGroup, "_refreshGroup");
			this._refreshGroup.BackgroundImage = null;
			this._refreshGroup.Controls.Add(this._refreshOnOpenPromptCheck);
			this._refreshGroup.Controls.Add(this._refreshOnOpenCheck);
			this._refreshGroup.Font = null;
			this._mozartHelp.SetHelpKeyword(this._refreshGroup, null);
			this._mozartHelp.SetHelpNavigator(this._refreshGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_refreshGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._refreshGroup, resources.GetString("_refreshGroup.HelpString"));
			this._refreshGroup.Name = "_refreshGroup";
			this._mozartHelp.SetShowHelp(this._refreshGroup, ((bool)(resources.GetObject("_refreshGroup.ShowHelp"))));
			this._refreshGroup.TabStop = false;
			// 
			// _refreshOnOpenPromptCheck
			// 
			this._refreshOnOpenPromptCheck.AccessibleDescription = null;
			this._refreshOnOpenPromptCheck.AccessibleName = null;
			resources.ApplyResources(this._refreshOnOpenPromptCheck, "_refreshOnOpenPromptCheck");
			this._refreshOnOpenPromptCheck.BackgroundImage = null;
			this._refreshOnOpenPromptCheck.Font = null;
			this._mozartHelp.SetHelpKeyword(this._refreshOnOpenPromptCheck, null);
			this._mozartHelp.SetHelpNavigator(this._refreshOnOpenPromptCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_refreshOnOpenPromptCheck.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._refreshOnOpenPromptCheck, resources.GetString("_refreshOnOpenPromptCheck.HelpString"));
			this._refreshOnOpenPromptCheck.Name = "_refreshOnOpenPromptCheck";
			this._mozartHelp.SetShowHelp(this._refreshOnOpenPromptCheck, ((bool)(resources.GetObject("_refreshOnOpenPromptCheck.ShowHelp"))));
			// 
			// _refreshOnOpenCheck
			// 
			this._refreshOnOpenCheck.AccessibleDescription = null;
			this._refreshOnOpenCheck.AccessibleName = null;
			resources.ApplyResources(this._refreshOnOpenCheck, "_refreshOnOpenCheck");
			this._refreshOnOpenCheck.BackgroundImage = null;
			this._refreshOnOpenCheck.Font = null;
			this._mozartHelp.SetHelpKeyword(this._refreshOnOpenCheck, null);
			this._mozartHelp.SetHelpNavigator(this._refreshOnOpenCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_refreshOnOpenCheck.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._refreshOnOpenCheck, resources.GetString("_refreshOnOpenCheck.HelpString"));
			this._refreshOnOpenCheck.Name = "_refreshOnOpenCheck";
			this._mozartHelp.SetShowHelp(this._refreshOnOpenCheck, ((bool)(resources.GetObject("_refreshOnOpenCheck.ShowHelp"))));
			this._refreshOnOpenCheck.CheckedChanged += new System.EventHandler(this._refreshOnOpenCheck_CheckedChanged);
			// 
			// _loadGroup
			// 
			this._loadGroup.AccessibleDescription = null;
			this._loadGroup.AccessibleName = null;
			resources.ApplyResources(this._loadGroup, "_loadGroup");
			this._loadGroup.BackgroundImage = null;
			this._loadGroup.Controls.Add(this._loadWordCheck);
			this._loadGroup.Controls.Add(this._loadPowerPointCheck);
			this._loadGroup.Controls.Add(this._loadExcelCheck);
			this._loadGroup.Font = null;
			this._mozartHelp.SetHelpKeyword(this._loadGroup, null);
			this._mozartHelp.SetHelpNavigator(this._loadGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_loadGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._loadGroup, resources.GetString("_loadGroup.HelpString"));
			this._loadGroup.Name = "_loadGroup";
			this._mozartHelp.SetShowHelp(this._loadGroup, ((bool)(resources.GetObject("_loadGroup.ShowHelp"))));
			this._loadGroup.TabStop = false;
			// 
			// _loadWordCheck
			// 
			this._loadWordCheck.AccessibleDescription = null;
			this._loadWordCheck.AccessibleName = null;
			resources.ApplyResources(this._loadWordCheck, "_loadWordCheck");
			this._loadWordCheck.BackgroundImage = null;
			this._loadWordCheck.Checked = true;
			this._loadWordCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._loadWordCheck.Font = null;
			this._mozartHelp.SetHelpKeyword(this._loadWordCheck, null);
			this._mozartHelp.SetHelpNavigator(this._loadWordCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_loadWordCheck.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._loadWordCheck, resources.GetString("_loadWordCheck.HelpString"));
			this._loadWordCheck.Name = "_loadWordCheck";
			this._mozartHelp.SetShowHelp(this._loadWordCheck, ((bool)(resources.GetObject("_loadWordCheck.ShowHelp"))));
			// 
			// _loadPowerPointCheck
			// 
			this._loadPowerPointCheck.AccessibleDescription = null;
			this._loadPowerPointCheck.AccessibleName = null;
			resources.ApplyResources(this._loadPowerPointCheck, "_loadPowerPointCheck");
			this._loadPowerPointCheck.BackgroundImage = null;
			this._loadPowerPointCheck.Checked = true;
			this._loadPowerPointCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._loadPowerPointCheck.Font = null;
			this._mozartHelp.SetHelpKeyword(this._loadPowerPointCheck, null);
			this._mozartHelp.SetHelpNavigator(this._loadPowerPointCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_loadPowerPointCheck.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._loadPowerPointCheck, resources.GetString("_loadPowerPointCheck.HelpString"));
			this._loadPowerPointCheck.Name = "_loadPowerPointCheck";
			this._mozartHelp.SetShowHelp(this._loadPowerPointCheck, ((bool)(resources.GetObject("_loadPowerPointCheck.ShowHelp"))));
			// 
			// _loadExcelCheck
			// 
			this._loadExcelCheck.AccessibleDescription = null;
			this._loadExcelCheck.AccessibleName = null;
			resources.ApplyResources(this._loadExcelCheck, "_loadExcelCheck");
			this._loadExcelCheck.BackgroundImage = null;
			this._loadExcelCheck.Checked = true;
			this._loadExcelCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._loadExcelCheck.Font = null;
			this._mozartHelp.SetHelpKeyword(this._loadExcelCheck, null);
			this._mozartHelp.SetHelpNavigator(this._loadExcelCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_loadExcelCheck.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._loadExcelCheck, resources.GetString("_loadExcelCheck.HelpString"));
			this._loadExcelCheck.Name = "_loadExcelCheck";
			this._mozartHelp.SetShowHelp(this._loadExcelCheck, ((bool)(resources.GetObject("_loadExcelCheck.ShowHelp"))));
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			// 
			// OptionsGeneralControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this._generalGroup);
			this.Font = null;
			this._mozartHelp.SetHelpKeyword(this, null);
			this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "OptionsGeneralControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this._generalGroup.ResumeLayout(false);
			this._performanceGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._maxConcurrentReportsSpin)).EndInit();
			this._defaultsGroup.ResumeLayout(false);
			this._refreshGroup.ResumeLayout(false);
			this._loadGroup.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on explicit disposal, not from the finalizer;
			// base.Dispose releases the child controls.
			if( disposing )
			{
				// components stays null here, because InitializeComponent never assigns a
				// container.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
