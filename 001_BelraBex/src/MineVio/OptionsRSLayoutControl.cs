/*
 * Presents two radio groups and maps them to and from the two RS layout enum settings on
 * BelraBex.Kernel.ConfigOptions: one group picks which layouts are offered, the other picks what a
 * refresh covers. Initialize must run first. It resets the restart-option text, checks the radios
 * that match the stored settings, and then enables or disables each group as a whole by a named
 * config switch. SaveOptions later reads the radios back, writes both settings and returns any
 * restart messages gathered through AddRestartOption.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MineVio
{
	public class OptionsRSLayoutControl : System.Windows.Forms.UserControl
	{
		// private members
		private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Newline-joined messages collected by AddRestartOption and returned by SaveOptions. It
		/// stays null until Initialize sets it to an empty string, so Initialize must run before
		/// either method.
		/// </summary>
		private string _restartOptions;	
		
		private System.Windows.Forms.GroupBox _rsLayoutGroup;
		private System.Windows.Forms.GroupBox _refreshGroup;
		private System.Windows.Forms.RadioButton _refreshListRadio;
		private System.Windows.Forms.RadioButton _refreshCurrentRadio;

		/// <summary>
		/// The three radios here are mutually exclusive because they share this GroupBox as their
		/// parent.
		/// </summary>
		private System.Windows.Forms.GroupBox _rsLayoutDisplayGroup;
		private System.Windows.Forms.RadioButton _layoutSelectionDefaultRadio;
		private System.Windows.Forms.RadioButton _layoutSelectionListRadio;
		private System.Windows.Forms.RadioButton _layoutSelectionAllRadio;

		/// <summary>
		/// Attaches the per-control help strings loaded from resources in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.RadioButton _refreshAllRadio;

		public OptionsRSLayoutControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region INITIALIZE SETTINGS
		/// <summary>
		/// Pre-Populates the option controls
		/// </summary>
		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
			// Save application assistant
			_applicationAssistant = appAssist;

			// Empty string for restart options
			_restartOptions = "";
			// A failure while reading settings is shown to the user instead of thrown. Any radios
			// not yet set keep their designer defaults, which are Default for selection and
			// Current for refresh.
			try
			 {
			   // Restore saved options
			   PopulateConfigOptions();
			 }
			catch (Exception e) 
			 {
			   BelraBex.Utils.DisplayEVRELOROfficeError(e.Message);
			 }
		}//Initialize EOF
		#endregion

		#region SAVE SETTINGS
		/// <summary>
		/// Writes the checked radios into the settings and returns the restart text, which this
		/// method itself never adds to.
		/// </summary>
		internal string SaveOptions()
		{
			BelraBex.Kernel.ConfigOptions.RSLayoutSelection = GetRSLayoutSelection();
			BelraBex.Kernel.ConfigOptions.RSLayoutRefresh  = GetRSLayoutRefresh();

			return _restartOptions;
		}

		/// <summary>
		/// Appends one message and ignores an empty string. For example, adding "A", then "", then
		/// "B" yields "A", a newline, then "B".
		/// </summary>
		internal void AddRestartOption(string option)
		{
			// Check if option was passed
			if (option.Length == 0) return;

			// The first message is stored without a leading newline.
			if (_restartOptions.Length == 0)
				_restartOptions =  option;
			else
				_restartOptions = _restartOptions + System.Environment.NewLine + option;
		}

		// Get rs layout selection option
		private BelraBex.EnumRSLayoutOptions GetRSLayoutSelection()
		{
			// Check radio button settings to save
			if (_layoutSelectionAllRadio.Checked)
				return BelraBex.EnumRSLayoutOptions.RSLAYOUT_SELECTION_ALL;
			else if (_layoutSelectionDefaultRadio.Checked)
				return BelraBex.EnumRSLayoutOptions.RSLAYOUT_SELECTION_DEFAULT;
			else 
				return BelraBex.EnumRSLayoutOptions.RSLAYOUT_SELECTION_LIST;
		}
		
		/// <summary>
		/// Checks Current, then List, and falls back to REFRESH_ALL when neither is checked.
		/// GetRSLayoutSelection likewise falls back to RSLAYOUT_SELECTION_LIST.
		/// </summary>
		private BelraBex.EnumRSLayoutRefreshOptions GetRSLayoutRefresh()
		{
			// Check radio button settings to save
			if (_refreshCurrentRadio.Checked)
				return BelraBex.EnumRSLayoutRefreshOptions.REFRESH_CURRENT;
			else if (_refreshListRadio.Checked)
				return BelraBex.EnumRSLayoutRefreshOptions.REFRESH_LIST;
			else
				return BelraBex.EnumRSLayoutRefreshOptions.REFRESH_ALL;
		}
		#endregion

		#region INITIALIZE DISPLAY
		/// <summary>
		/// Set Options sheet controls
		/// </summary>
		internal void PopulateConfigOptions()
		{
			// Initialize RS layout selection
			SetRSLayoutSelectionOptions(BelraBex.Kernel.ConfigOptions.RSLayoutSelection);
			// Initialize RS layout refresh
			SetRSLayoutRefreshOptions(BelraBex.Kernel.ConfigOptions.RSLayoutRefresh);
			// Enable controls depending on RegConfig
			EnableConfigOptions();
		}
		
		/// <summary>
		/// Enable Options sheet controls based on RegConfig values
		/// </summary>
		private void EnableConfigOptions()
		{
			// One switch gates the whole selection group, and the other two radios copy its
			// result, so the group is never partly enabled.
			_layoutSelectionAllRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Document Layouts");
			_layoutSelectionDefaultRadio.Enabled = _layoutSelectionAllRadio.Enabled;
			_layoutSelectionListRadio.Enabled = _layoutSelectionAllRadio.Enabled;

			// The refresh group follows the same pattern under its own switch.
			_refreshCurrentRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Document Layouts Refresh");
			_refreshListRadio.Enabled = _refreshCurrentRadio.Enabled;
			_refreshAllRadio.Enabled = _refreshCurrentRadio.Enabled;
		}

		/// <summary>
		/// A value matching none of the three options checks the Default radio, the same one the
		/// designer checks.
		/// </summary>
		private void SetRSLayoutSelectionOptions(BelraBex.EnumRSLayoutOptions rsLayoutOpt)
		{
			//  Check selection and display settings
			if (rsLayoutOpt == BelraBex.EnumRSLayoutOptions.RSLAYOUT_SELECTION_ALL)
				_layoutSelectionAllRadio.Checked = true;
			else if (rsLayoutOpt == BelraBex.EnumRSLayoutOptions.RSLAYOUT_SELECTION_DEFAULT)
				_layoutSelectionDefaultRadio.Checked = true;
			else if (rsLayoutOpt == BelraBex.EnumRSLayoutOptions.RSLAYOUT_SELECTION_LIST)
				_layoutSelectionListRadio.Checked = true;
			else
				_layoutSelectionDefaultRadio.Checked = true;
		}

		/// <summary>
		/// An unmatched value checks the Current radio, which matches the designer default.
		/// </summary>
		private void SetRSLayoutRefreshOptions(BelraBex.EnumRSLayoutRefreshOptions rsLayoutOpt)
		{
			//  Check refresh options
			if (rsLayoutOpt == BelraBex.EnumRSLayoutRefreshOptions.REFRESH_LIST)
				_refreshListRadio.Checked = true;
			else if (rsLayoutOpt == BelraBex.EnumRSLayoutRefreshOptions.REFRESH_CURRENT)
				_refreshCurrentRadio.Checked = true;
			else if (rsLayoutOpt == BelraBex.EnumRSLayoutRefreshOptions.REFRESH_ALL)
				_refreshAllRadio.Checked = true;
			else
				_refreshCurrentRadio.Checked = true;
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsRSLayoutControl));
			this._rsLayoutGroup = new System.Windows.Forms.GroupBox();
			this._refreshGroup = new System.Windows.Forms.GroupBox();
			this._refreshAllRadio = new System.Windows.Forms.RadioButton();
			this._refreshListRadio = new System.Windows.Forms.RadioButton();
			this._refreshCurrentRadio = new System.Windows.Forms.RadioButton();
			this._rsLayoutDisplayGroup = new System.Windows.Forms.GroupBox();
			this._layoutSelectionDefaultRadio = new System.Windows.Forms.RadioButton();
			this._layoutSelectionListRadio = new System.Windows.Forms.RadioButton();
			this._layoutSelectionAllRadio = new System.Windows.Forms.RadioButton();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._rsLayoutGroup.SuspendLayout();
			this._refreshGroup.SuspendLayout();
			this._rsLayoutDisplayGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _rsLayoutGroup
			// 
			this._rsLayoutGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this._refreshGroup,
																						 this._rsLayoutDisplayGroup});
			this._mozartHelp.SetHelpString(this._rsLayoutGroup, resources.GetString("_rsLayoutGroup.HelpString"));
			resources.ApplyResources(this._rsLayoutGroup, "_rsLayoutGroup");
			this._rsLayoutGroup.Name = "_rsLayoutGroup";
			this._mozartHelp.SetShowHelp(this._rsLayoutGroup, ((bool)(resources.GetObject("_rsLayoutGroup.ShowHelp"))));
			this._rsLayoutGroup.TabStop = false;
			// 
			// _refreshGroup
			// 
			this._refreshGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this._refreshAllRadio,
																						this._refreshListRadio,
																						this._refreshCurrentRadio});
			this._mozartHelp.SetHelpString(this._refreshGroup, resources.GetString("_refreshGroup.HelpString"));
			resources.ApplyResources(this._refreshGroup, "_refreshGroup");
			this._refreshGroup.Name = "_refreshGroup";
			this._mozartHelp.SetShowHelp(this._refreshGroup, ((bool)(resources.GetObject("_refreshGroup.ShowHelp"))));
			this._refreshGroup.TabStop = false;
			// 
			// _refreshAllRadio
			// 
			this._mozartHelp.SetHelpString(this._refreshAllRadio, resources.GetString("_refreshAllRadio.HelpString"));
			resources.ApplyResources(this._refreshAllRadio, "_refreshAllRadio");
			this._refreshAllRadio.Name = "_refreshAllRadio";
			this._mozartHelp.SetShowHelp(this._refreshAllRadio, ((bool)(resources.GetObject("_refreshAllRadio.ShowHelp"))));
			// 
			// _refreshListRadio
			// 
			this._mozartHelp.SetHelpString(this._refreshListRadio, resources.GetString("_refreshListRadio.HelpString"));
			resources.ApplyResources(this._refreshListRadio, "_refreshListRadio");
			this._refreshListRadio.Name = "_refreshListRadio";
			this._mozartHelp.SetShowHelp(this._refreshListRadio, ((bool)(resources.GetObject("_refreshListRadio.ShowHelp"))));
			// 
			// _refreshCurrentRadio
			// 
			this._refreshCurrentRadio.Checked = true;
			this._mozartHelp.SetHelpString(this._refreshCurrentRadio, resources.GetString("_refreshCurrentRadio.HelpString"));
			resources.ApplyResources(this._refreshCurrentRadio, "_refreshCurrentRadio");
			this._refreshCurrentRadio.Name = "_refreshCurrentRadio";
			this._mozartHelp.SetShowHelp(this._refreshCurrentRadio, ((bool)(resources.GetObject("_refreshCurrentRadio.ShowHelp"))));
			this._refreshCurrentRadio.TabStop = true;
			// 
			// _rsLayoutDisplayGroup
			// 
			this._rsLayoutDisplayGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this._layoutSelectionDefaultRadio,
																								this._layoutSelectionListRadio,
																								this._layoutSelectionAllRadio});
			this._mozartHelp.SetHelpString(this._rsLayoutDisplayGroup, resources.GetString("_rsLayoutDisplayGroup.HelpString"));
			resources.ApplyResources(this._rsLayoutDisplayGroup, "_rsLayoutDisplayGroup");
			this._rsLayoutDisplayGroup.Name = "_rsLayoutDisplayGroup";
			this._mozartHelp.SetShowHelp(this._rsLayoutDisplayGroup, ((bool)(resources.GetObject("_rsLayoutDisplayGroup.ShowHelp"))));
			this._rsLayoutDisplayGroup.TabStop = false;
			// 
			// _layoutSelectionDefaultRadio
			// 
			this._layoutSelectionDefaultRadio.Checked = true;
			this._mozartHelp.SetHelpString(this._layoutSelectionDefaultRadio, resources.GetString("_layoutSelectionDefaultRadio.HelpString"));
			resources.ApplyResources(this._layoutSelectionDefaultRadio, "_layoutSelectionDefaultRadio");
			this._layoutSelectionDefaultRadio.Name = "_layoutSelectionDefaultRadio";
			this._mozartHelp.SetShowHelp(this._layoutSelectionDefaultRadio, ((bool)(resources.GetObject("_layoutSelectionDefaultRadio.ShowHelp"))));
			this._layoutSelectionDefaultRadio.TabStop = true;
			// 
			// _layoutSelectionListRadio
			// 
			this._mozartHelp.SetHelpString(this._layoutSelectionListRadio, resources.GetString("_layoutSelectionListRadio.HelpString"));
			resources.ApplyResources(this._layoutSelectionListRadio, "_layoutSelectionListRadio");
			this._layoutSelectionListRadio.Name = "_layoutSelectionListRadio";
			this._mozartHelp.SetShowHelp(this._layoutSelectionListRadio, ((bool)(resources.GetObject("_layoutSelectionListRadio.ShowHelp"))));
			// 
			// _layoutSelectionAllRadio
			// 
			this._mozartHelp.SetHelpString(this._layoutSelectionAllRadio, resources.GetString("_layoutSelectionAllRadio.HelpString"));
			resources.ApplyResources(this._layoutSelectionAllRadio, "_layoutSelectionAllRadio");
			this._layoutSelectionAllRadio.Name = "_layoutSelectionAllRadio";
			this._mozartHelp.SetShowHelp(this._layoutSelectionAllRadio, ((bool)(resources.GetObject("_layoutSelectionAllRadio.ShowHelp"))));
			// 
			// OptionsRSLayoutControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this._rsLayoutGroup});
			this.Name = "OptionsRSLayoutControl";
			resources.ApplyResources(this, "$this");
			this._rsLayoutGroup.ResumeLayout(false);
			this._refreshGroup.ResumeLayout(false);
			this._rsLayoutDisplayGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
