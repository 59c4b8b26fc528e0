/*
 * Loads and saves the toolbar and menubar display settings on an options page. Initialize stores
 * the application assistant, fills the four button-style combos with three localized captions, and
 * then copies the current ConfigOptions values into the controls. SaveOptions writes the controls
 * back to ConfigOptions, asks the assistant to rebuild the toolbar and menubar, and returns any
 * restart notices. Whether a control is enabled depends on both the EnableConfigOption switches
 * and the toolbar checkbox. The two CheckedChanged handlers keep the toolbar check and its four
 * button checks consistent with each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Office = Microsoft.Office.Core;


namespace MineVio
{
	internal partial class OptionsCustomizationControl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Set only by Initialize. While it is null, SaveCustomizationOptions skips the toolbar and
        /// menubar updates, and reading Toolbar in PopulateConfigOptions throws, so the stored
        /// setting is used instead.
        /// </summary>
        private OfficeAdapters.ApplicationAssistant _applicationAssistant = null;

		/// <summary>
		/// Once set, later saves in the same session do not add the menu restart notice again;
		/// Initialize clears it.
		/// </summary>
		private bool _warnedMenu = false;
		/// <summary>
		/// Restart notices separated by newlines, built during SaveOptions; it stays empty when
		/// nothing needs a restart.
		/// </summary>
		private string _restartOptions;

        public OptionsCustomizationControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Resets the per-session state and fills the combos before applying the stored values. Any
		/// exception is shown to the user rather than thrown, so the controls may be left only
		/// partly filled.
		/// </summary>
		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
            _applicationAssistant = appAssist;			
			_restartOptions = "";
			_warnedMenu = false;
			try
			{
				PopulateButtonStyleCombos();
				PopulateConfigOptions();
			}
			catch(Exception err)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(err.Message);
			}
		}
		/// <summary>
		/// The menu comparison runs before ShowOfficeMenu is overwritten near the end; after that
		/// write the two values would always match. For example, toggling the menubar check and
		/// saving returns the menu notice, while a second save in the same session returns "".
		/// </summary>
		internal string SaveOptions()
		{
			_restartOptions = "";

			// Only prompt the user for a restart when the menubar settings require it
			if(!_warnedMenu && (BelraBex.ConfigOptions.ShowOfficeMenu != _showMenubarCheck.Checked))
			{
				AddRestartOption(BelraBex.Utils.GetEVRELOROfficeString("MOZ_RESTART_OPTION_MENU"));
				_warnedMenu = true;
			}

			// Save Toolbar Settings
			BelraBex.ConfigOptions.ShowOfficeToolbar = _showToolbarCheck.Checked;
			BelraBex.ConfigOptions.ShowCallaViaButton = _showEVRELORButtonCheck.Checked;
			BelraBex.ConfigOptions.ShowRefreshButton = _showRefreshButtonCheck.Checked;
			BelraBex.ConfigOptions.ShowReportsButton = _showReportsButtonCheck.Checked;
			BelraBex.ConfigOptions.ShowOptionsButton = _showOptionsButtonCheck.Checked;
			BelraBex.ConfigOptions.CallaViaButtonStyle = GetAnswerCombo(_showEVRELORButtonCombo);
			BelraBex.ConfigOptions.RefreshButtonStyle = GetAnswerCombo(_showRefreshButtonCombo);
			BelraBex.ConfigOptions.ReportsButtonStyle = GetAnswerCombo(_showReportsButtonCombo);
			BelraBex.ConfigOptions.OptionsButtonStyle = GetAnswerCombo(_showOptionsButtonCombo);
			// Save Menubar Settings
			BelraBex.ConfigOptions.ShowOfficeMenu = _showMenubarCheck.Checked;

			// Runs after every setting above is stored, so the assistant's updates see the new
			// values.
			SaveCustomizationOptions();

			return _restartOptions;
		}
		/// <summary>
		/// Empty options are ignored. Adding "A" and then "B" gives "A", a NewLine, and "B".
		/// </summary>
		internal void AddRestartOption(string option)
		{
			if(option.Length == 0)
				return;

			if(_restartOptions.Length == 0)
				_restartOptions = option;
			else
				_restartOptions += System.Environment.NewLine + option;
		}

		#region Private Methods

		internal void PopulateConfigOptions()
		{
			// Set Toolbar Settings
			_showEVRELORButtonCheck.Checked = BelraBex.ConfigOptions.ShowCallaViaButton;
			_showRefreshButtonCheck.Checked = BelraBex.ConfigOptions.ShowRefreshButton;
			_showReportsButtonCheck.Checked = BelraBex.ConfigOptions.ShowReportsButton;
			_showOptionsButtonCheck.Checked = BelraBex.ConfigOptions.ShowOptionsButton;
			SetAnswerCombo(_showEVRELORButtonCombo, BelraBex.ConfigOptions.CallaViaButtonStyle);
			SetAnswerCombo(_showRefreshButtonCombo, BelraBex.ConfigOptions.RefreshButtonStyle);
			SetAnswerCombo(_showReportsButtonCombo, BelraBex.ConfigOptions.ReportsButtonStyle);
			SetAnswerCombo(_showOptionsButtonCombo, BelraBex.ConfigOptions.OptionsButtonStyle);						
			// Setting Checked fires the handlers. If all four stored button flags are false, the
			// fourth assignment clears the toolbar check. A visible toolbar then re-checks all
			// four buttons.
			try
			{
				_showToolbarCheck.Checked = _applicationAssistant.Toolbar.Visible;
			}
			catch
			{
				_showToolbarCheck.Checked = BelraBex.ConfigOptions.ShowOfficeToolbar;
			}
			// Set Menubar Settings
			_showMenubarCheck.Checked = BelraBex.ConfigOptions.ShowOfficeMenu;

			// SetToolbarCheckStates runs last and overrides the enablement of the button checks
			// and combos set by EnableConfigOptions, based on what is currently checked.
			EnableConfigOptions();
			SetToolbarCheckStates();
		}

		/// <summary>
		/// The same array is added to all four combos. Its three captions are the texts that
		/// SetAnswerCombo and GetAnswerCombo map to MsoButtonStyle values.
		/// </summary>
		private void PopulateButtonStyleCombos()
		{
			var comboItems = new string[]{
				BelraBex.Utils.GetEVRELOROfficeString("MOZ_BUTTON_STYLE_ICON"),
				BelraBex.Utils.GetEVRELOROfficeString("MOZ_BUTTON_STYLE_CAPTION"),
				BelraBex.Utils.GetEVRELOROfficeString("MOZ_BUTTON_STYLE_ICON_CAPTION")
			};
			_showEVRELORButtonCombo.Items.AddRange(comboItems);
			_showRefreshButtonCombo.Items.AddRange(comboItems);
			_showReportsButtonCombo.Items.AddRange(comboItems);
			_showOptionsButtonCombo.Items.AddRange(comboItems);
		}

		/// <summary>
		/// Any style other than icon or caption shows the icon-and-caption text.
		/// </summary>
		private void SetAnswerCombo(ComboBox answerCombo, Office.MsoButtonStyle answer)
		{
			if(answer == Office.MsoButtonStyle.msoButtonIcon)
				answerCombo.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_BUTTON_STYLE_ICON");
			else if(answer == Office.MsoButtonStyle.msoButtonCaption)
				answerCombo.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_BUTTON_STYLE_CAPTION");
			else
				answerCombo.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_BUTTON_STYLE_ICON_CAPTION");
		}
		/// <summary>
		/// Matches on the displayed text. Text that matches neither caption, including an empty
		/// string, yields msoButtonIconAndCaption.
		/// </summary>
		private Office.MsoButtonStyle GetAnswerCombo(ComboBox answerCombo)
		{
			if(answerCombo.Text ==  BelraBex.Utils.GetEVRELOROfficeString("MOZ_BUTTON_STYLE_ICON"))
				return Office.MsoButtonStyle.msoButtonIcon;
			if(answerCombo.Text ==  BelraBex.Utils.GetEVRELOROfficeString("MOZ_BUTTON_STYLE_CAPTION"))
				return Office.MsoButtonStyle.msoButtonCaption;
			return Office.MsoButtonStyle.msoButtonIconAndCaption;
		}

		/// <summary>
		/// Each button check needs the toolbar check enabled plus its own switch, and each combo
		/// needs its button check enabled. If "Show Office Toolbar" is switched off, all eight
		/// button controls are greyed.
		/// </summary>
		private void EnableConfigOptions()
		{
			// Enable Toolbar Settings
			_showToolbarCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Show Office Toolbar");
			_showEVRELORButtonCheck.Enabled = _showToolbarCheck.Enabled && BelraBex.ConfigOptions.EnableConfigOption("CallaVia Button");
			_showEVRELORButtonCombo.Enabled = _showEVRELORButtonCheck.Enabled && BelraBex.ConfigOptions.EnableConfigOption("CallaVia Button Style");
			_showRefreshButtonCheck.Enabled = _showToolbarCheck.Enabled && BelraBex.ConfigOptions.EnableConfigOption("Refresh Button");
			_showRefreshButtonCombo.Enabled = _showRefreshButtonCheck.Enabled && BelraBex.ConfigOptions.EnableConfigOption("Refresh Button Style");
			_showReportsButtonCheck.Enabled = _showToolbarCheck.Enabled && BelraBex.ConfigOptions.EnableConfigOption("Reports Button");
			_showReportsButtonCombo.Enabled = _showReportsButtonCheck.Enabled && BelraBex.ConfigOptions.EnableConfigOption("Reports Button Style");
			_showOptionsButtonCheck.Enabled = _showToolbarCheck.Enabled && BelraBex.ConfigOptions.EnableConfigOption("Options Button");
			_showOptionsButtonCombo.Enabled = _showOptionsButtonCheck.Enabled && BelraBex.ConfigOptions.EnableConfigOption("Options Button Style");
			// Enable Menubar Settings
			_showMenubarCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Show Office Menu");
		}

		/// <summary>
		/// Repeats the toolbar and menubar writes from SaveOptions and then refreshes both bars
		/// through the assistant, if there is one.
		/// </summary>
		private void SaveCustomizationOptions()
		{
			// Save Toolbar Settings
			BelraBex.ConfigOptions.ShowOfficeToolbar = _showToolbarCheck.Checked;
			// Save Menubar Settings
			BelraBex.ConfigOptions.ShowOfficeMenu = _showMenubarCheck.Checked;

            if (_applicationAssistant != null)
			{
                _applicationAssistant.UpdateToolbar();
                _applicationAssistant.UpdateMenubar();
			}
		}
		
		/// <summary>
		/// Uses the toolbar check's Checked state rather than its Enabled state. Unchecking the
		/// toolbar disables the four button checks and, through them, their combos. A combo also
		/// stays disabled while its own button is unchecked.
		/// </summary>
		private void SetToolbarCheckStates()
		{
			_showEVRELORButtonCheck.Enabled = _showToolbarCheck.Checked && BelraBex.ConfigOptions.EnableConfigOption("CallaVia Button");
			_showRefreshButtonCheck.Enabled = _showToolbarCheck.Checked && BelraBex.ConfigOptions.EnableConfigOption("Refresh Button");
			_showReportsButtonCheck.Enabled = _showToolbarCheck.Checked && BelraBex.ConfigOptions.EnableConfigOption("Reports Button");
			_showOptionsButtonCheck.Enabled = _showToolbarCheck.Checked && BelraBex.ConfigOptions.EnableConfigOption("Options Button");

			_showEVRELORButtonCombo.Enabled = _showEVRELORButtonCheck.Checked && _showEVRELORButtonCheck.Enabled && BelraBex.ConfigOptions.EnableConfigOption("CallaVia Button Style");
			_showRefreshButtonCombo.Enabled = _showRefreshButtonCheck.Checked && _showRefreshButtonCheck.Enabled && BelraBex.ConfigOptions.EnableConfigOption("Refresh Button Style");
			_showReportsButtonCombo.Enabled = _showReportsButtonCheck.Checked && _showReportsButtonCheck.Enabled && BelraBex.ConfigOptions.EnableConfigOption("Reports Button Style");
			_showOptionsButtonCombo.Enabled = _showOptionsButtonCheck.Checked && _showOptionsButtonCheck.Enabled && BelraBex.ConfigOptions.EnableConfigOption("Options Button Style");
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Checking the toolbar while all four buttons are unchecked turns all four back on, so the
		/// toolbar is never shown empty. Each of those assignments also runs
		/// ToolbarButtonsCheck_CheckedChanged.
		/// </summary>
		private void _showToolbarCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			if(_showToolbarCheck.Checked)
				if(!_showEVRELORButtonCheck.Checked && !_showRefreshButtonCheck.Checked && !_showReportsButtonCheck.Checked && !_showOptionsButtonCheck.Checked)
				{
					_showEVRELORButtonCheck.Checked = true;
					_showRefreshButtonCheck.Checked = true;
					_showReportsButtonCheck.Checked = true;
					_showOptionsButtonCheck.Checked = true;
				}

			SetToolbarCheckStates();
		}

		/// <summary>
		/// Shared by the four button checks. Unchecking the last checked one clears the toolbar
		/// check, which runs the toolbar handler; since the toolbar is now unchecked, that handler
		/// only refreshes the enabled states.
		/// </summary>
		private void ToolbarButtonsCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!_showEVRELORButtonCheck.Checked && !_showRefreshButtonCheck.Checked && !_showReportsButtonCheck.Checked && !_showOptionsButtonCheck.Checked)
				_showToolbarCheck.Checked = false;

			SetToolbarCheckStates();
		}
		#endregion	     

		/// <summary>
		/// Releases the designer container only on an explicit dispose, then lets the base class
		/// release the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
