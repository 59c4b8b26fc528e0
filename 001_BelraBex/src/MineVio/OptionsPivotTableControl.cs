/*
 * A settings page for pivot tables that copies three values between Kernel.ConfigOptions and its
 * controls: the auto-format choice in a combo box, the layout choice in three radio buttons, and
 * the show-items-with-no-data flag in a checkbox. The host calls Initialize first; it resets the
 * restart text, loads the config values into the controls, enables or disables each control, then
 * fills the combo's item list. Later, SaveOptions writes the controls back into
 * Kernel.ConfigOptions and returns the restart text gathered by AddRestartOption. The combo's
 * display text is the only link between a shown choice and its enum value, so the populate, save
 * and preview methods compare against strings fetched again from Utils.GetEVRELOROfficeString each
 * time.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelraBex;
using OfficeAdapters;

namespace MineVio
{
	/// <summary>
	/// Keeps no copy of the pivot-table settings; every value is read from and written to
	/// Kernel.ConfigOptions directly, so the controls and that object only agree right after
	/// PopulateConfigOptions or SaveOptions.
	/// </summary>
	class OptionsPivotTableControl : UserControl
	{
		private ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Newline-separated text returned by SaveOptions; it is null until Initialize sets it to
		/// empty, so AddRestartOption must not run before Initialize, since it reads Length.
		/// </summary>
		private string _restartOptions;

		/// <summary>
		/// Attaches the help strings and show-help flags loaded from resources in
		/// InitializeComponent to each group, control and the page itself.
		/// </summary>
		private HelpProvider _mozartHelp;
		private GroupBox _formattingGroup;
		private GroupBox _pivotTableGroup;
		private GroupBox _layoutGroup;
		private ComboBox _autoFormatCombo;
		private RadioButton _layoutReportRadio;
		private RadioButton _layoutEmptyRadio;
		/// <summary>
		/// All twenty-two preview pictures sit in _formattingGroup; the auto-format handler picks
		/// the visible one only by z-order, through BringToFront, and never changes Visible.
		/// </summary>
		private PictureBox _autoFormatPictureReport2;
		private PictureBox _autoFormatPictureReport1;
		private PictureBox _autoFormatPictureReport3;
		private PictureBox _autoFormatPictureReport4;
		private PictureBox _autoFormatPictureReport5;
		private PictureBox _autoFormatPictureReport6;
		private PictureBox _autoFormatPictureReport7;
		private PictureBox _autoFormatPictureReport8;
		private PictureBox _autoFormatPictureReport9;
		private PictureBox _autoFormatPictureReport10;
		private PictureBox _autoFormatPictureTable1;
		private PictureBox _autoFormatPictureTable2;
		private PictureBox _autoFormatPictureTable3;
		private PictureBox _autoFormatPictureTable4;
		private PictureBox _autoFormatPictureTable5;
		private PictureBox _autoFormatPictureTable6;
		private PictureBox _autoFormatPictureTable7;
		private PictureBox _autoFormatPictureTable8;
		private PictureBox _autoFormatPictureTable9;
		private PictureBox _autoFormatPictureTable10;
		private PictureBox _autoFormatPictureClassic;
		private PictureBox _autoFormatPictureNone;
		private RadioButton _layoutCompactRadio;
		private GroupBox _refreshGroup;
		private CheckBox _showItemsCheckbox;

		/// <summary>
		/// Stays null in the code here, so Dispose skips it; designer components added to it would
		/// be disposed with the page.
		/// </summary>
		private Container components = null;

		/// <summary>
		/// Only builds the controls with their designer defaults, such as the compact radio being
		/// checked; config values are loaded later by Initialize.
		/// </summary>
		public OptionsPivotTableControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Must be called before SaveOptions or AddRestartOption. The config values are loaded
		/// before the combo's item list is built, and any exception from either step is caught and
		/// shown as a message rather than rethrown, which can leave the page partly filled.
		/// </summary>
		internal void Initialize(ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			// Resetting here means calling Initialize again drops any restart messages gathered
			// before.
			_restartOptions = "";
			try
			{
				PopulateConfigOptions();
				// Clears the item list before refilling it, so calling Initialize more than once
				// does not duplicate the twenty-two entries.
				PopulateAutoFormatCombo();
			}
			catch (Exception err)
			{
				// Only the exception message is shown; the stack and type are lost and the caller
				// sees Initialize return normally.
				Utils.DisplayEVRELOROfficeError(err.Message);
			}

		}

		/// <summary>
		/// Converts the combo text to an enum by testing it against each localized name in the same
		/// order as the item list, and the first match wins. For example, text equal to the TABLE_X
		/// string with 3 reaches the thirteenth branch and stores PIVOTTABLE_AUTOFORMAT_TABLE_3.
		/// Text that matches no name, such as empty text, leaves PivotTableAutoFormat as it was,
		/// and the same holds for the layout when no radio is checked.
		/// </summary>
		internal string SaveOptions()
		{
			// Translate user interface into MOZART values.
			if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 1))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_1;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 2))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_2;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 3))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_3;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 4))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_4;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 5))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_5;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 6))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_6;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 7))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_7;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 8))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_8;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 9))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_9;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 10))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_10;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 1))
			{
				// The TABLE_X series starts here. It uses the same numbers 1 to 10 as REPORT_X
				// under a different resource key, so the two series are told apart only by that
				// key.
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_1;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 2))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_2;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 3))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_3;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 4))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_4;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 5))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_5;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 6))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_6;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 7))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_7;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 8))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_8;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 9))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_9;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 10))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_10;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_CLASSIC"))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_CLASSIC;
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_NONE"))
			{
				Kernel.ConfigOptions.PivotTableAutoFormat = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_NONE;
			}

			// The three radios share _layoutGroup, so at most one is checked; the designer default
			// makes compact checked unless PopulateConfigOptions changed it.
			if (_layoutEmptyRadio.Checked)
			{
				Kernel.ConfigOptions.PivotTableLayout = EnumPivotTableLayout.PIVOTTABLE_LAYOUT_EMPTY;
			}
			else if (_layoutReportRadio.Checked)
			{
				Kernel.ConfigOptions.PivotTableLayout = EnumPivotTableLayout.PIVOTTABLE_LAYOUT_REPORT;
			}
			else if (_layoutCompactRadio.Checked)
			{
				Kernel.ConfigOptions.PivotTableLayout = EnumPivotTableLayout.PIVOTTABLE_LAYOUT_COMPACT;
			}

			// Unlike the two enum settings, the checkbox value is always written, whether or not
			// the user changed it.
			Kernel.ConfigOptions.PivotTableShowItemWithNoData = _showItemsCheckbox.Checked;

			// Returns an empty string when no restart option was added since Initialize.
			return _restartOptions;
		}

		/// <summary>
		/// Ignores empty options and joins the others with Environment.NewLine and no trailing
		/// separator. For example, adding "A", then "", then "B" gives "A", a newline, then "B". A
		/// null option throws at the Length check.
		/// </summary>
		internal void AddRestartOption(string option)
		{
			if (option.Length == 0)
				return;

			if(_restartOptions.Length == 0)
				_restartOptions = option;
			else
				_restartOptions = _restartOptions + Environment.NewLine + option;
		}

		/// <summary>
		/// Reverse of SaveOptions: it maps the stored enum to its localized display string and sets
		/// the combo text. An enum value outside the twenty-two handled cases leaves the combo text
		/// unchanged. Enabling runs last, after every value is set.
		/// </summary>
		internal void PopulateConfigOptions()
		{
			if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_1)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X" ,1);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_2)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X" ,2);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_3)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X" ,3);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_4)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X" ,4);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_5)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X" ,5);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_6)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X" ,6);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_7)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X" ,7);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_8)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X" ,8);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_9)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X" ,9);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_10)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X" ,10);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_1)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X" ,1);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_2)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X" ,2);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_3)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X" ,3);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_4)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X" ,4);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_5)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X" ,5);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_6)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X" ,6);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_7)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X" ,7);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_8)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X" ,8);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_9)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X" ,9);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_10)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X" ,10);
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_CLASSIC)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_CLASSIC");
			}
			else if (Kernel.ConfigOptions.PivotTableAutoFormat == EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_NONE)
			{
				_autoFormatCombo.Text = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_NONE");
			}

			// Exactly one radio is set to true here; checking one radio in a group clears the
			// others, so there is no need to uncheck the rest.
			if (Kernel.ConfigOptions.PivotTableLayout == EnumPivotTableLayout.PIVOTTABLE_LAYOUT_EMPTY)
			{
				_layoutEmptyRadio.Checked = true;
			}
			else if (Kernel.ConfigOptions.PivotTableLayout == EnumPivotTableLayout.PIVOTTABLE_LAYOUT_REPORT)
			{
				_layoutReportRadio.Checked = true;
			}
			else if (Kernel.ConfigOptions.PivotTableLayout == EnumPivotTableLayout.PIVOTTABLE_LAYOUT_COMPACT)
			{
				_layoutCompactRadio.Checked = true;
			}
			else
			{
				// Any layout value other than the three handled falls back to compact, the same
				// choice the designer checks by default.
				_layoutCompactRadio.Checked = true;
			}
	
			_showItemsCheckbox.Checked = Kernel.ConfigOptions.PivotTableShowItemWithNoData;

			// Runs on every populate, so the enabled state follows the current answers of
			// ConfigOptions.EnableConfigOption and not only the first load.
			EnableConfigOptions();
		}

		/// <summary>
		/// Queries ConfigOptions.EnableConfigOption with three fixed option names; these strings
		/// must match the names that method expects, or the controls get whatever it returns for an
		/// unknown name.
		/// </summary>
		private void EnableConfigOptions()
		{
			_layoutEmptyRadio.Enabled = ConfigOptions.EnableConfigOption("PivotTable Layout");
			// The three layout radios share one answer, taken from the first lookup, so they are
			// always enabled or disabled together.
			_layoutReportRadio.Enabled = _layoutEmptyRadio.Enabled;
			_layoutCompactRadio.Enabled = _layoutEmptyRadio.Enabled;

			_autoFormatCombo.Enabled = ConfigOptions.EnableConfigOption("PivotTable AutoFormat");

			_showItemsCheckbox.Enabled = ConfigOptions.EnableConfigOption("PivotTable Show No Data");
		}

		/// <summary>
		/// Fills a twenty-two slot array in the same order the branches test. Slots 0 to 9 hold
		/// REPORT 1 to 10 through i-1, slots 10 to 19 hold TABLE 1 to 10 through i+9, slot 20 holds
		/// CLASSIC and slot 21 holds NONE. For example, TABLE with i equal to 1 lands in slot 10
		/// and i equal to 10 lands in slot 19.
		/// </summary>
		private void PopulateAutoFormatCombo()
		{
			var items = new string[22];

			// The bound i < 11 runs i from 1 through 10, matching the ten numbered names in each
			// series.
			for (int i = 1; i < 11; i++)
			{
				items[i-1] = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", i);
			}

			for (int i = 1; i < 11; i++)
			{
				// The offset of 9 puts the TABLE series right after the ten REPORT entries without
				// overlap; changing either series' count means changing this offset and the array
				// size together.
				items[i+9] = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", i);
			}

			items[20] = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_CLASSIC");
			items[21] = Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_NONE");

			// Clearing before AddRange replaces the list as a whole; AddRange adds the strings in
			// array order, which sets the order the user sees.
			_autoFormatCombo.Items.Clear();
            _autoFormatCombo.Items.AddRange(items);
		}

		/// <summary>
		/// Wired to SelectedIndexChanged in InitializeComponent. It finds the preview for the
		/// current text by the same string comparisons as SaveOptions and raises that picture box
		/// to the top of _formattingGroup's z-order. Text that matches no name leaves whichever
		/// picture was on top before.
		/// </summary>
		private void _autoFormatCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 1))
			{
				_autoFormatPictureReport1.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 2))
			{
				_autoFormatPictureReport2.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 3))
			{
				_autoFormatPictureReport3.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 4))
			{
				_autoFormatPictureReport4.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 5))
			{
				_autoFormatPictureReport5.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 6))
			{
				_autoFormatPictureReport6.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 7))
			{
				_autoFormatPictureReport7.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 8))
			{
				_autoFormatPictureReport8.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 9))
			{
				_autoFormatPictureReport9.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_REPORT_X", 10))
			{
				_autoFormatPictureReport10.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 1))
			{
				_autoFormatPictureTable1.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 2))
			{
				_autoFormatPictureTable2.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 3))
			{
				_autoFormatPictureTable3.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 4))
			{
				_autoFormatPictureTable4.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 5))
			{
				_autoFormatPictureTable5.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 6))
			{
				_autoFormatPictureTable6.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 7))
			{
				_autoFormatPictureTable7.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 8))
			{
				_autoFormatPictureTable8.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 9))
			{
				_autoFormatPictureTable9.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_TABLE_X", 10))
			{
				_autoFormatPictureTable10.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_CLASSIC"))
			{
				_autoFormatPictureClassic.BringToFront();
			}
			else if (_autoFormatCombo.Text == Utils.GetEVRELOROfficeString("MOZ_PIVOTTABLE_AUTOFORMAT_NONE"))
			{
				_autoFormatPictureNone.BringToFront();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsPivotTableControl));
			this._pivotTableGroup = new System.Windows.Forms.GroupBox();
			this._refreshGroup = new System.Windows.Forms.GroupBox();
			this._showItemsCheckbox = new System.Windows.Forms.CheckBox();
			this._layoutGroup = new System.Windows.Forms.GroupBox();
			this._layoutCompactRadio = new System.Windows.Forms.RadioButton();
			this._layoutReportRadio = new System.Windows.Forms.RadioButton();
			this._layoutEmptyRadio = new System.Windows.Forms.RadioButton();
			this._formattingGroup = new System.Windows.Forms.GroupBox();
			this._autoFormatPictureClassic = new System.Windows.Forms.PictureBox();
			this._autoFormatCombo = new System.Windows.Forms.ComboBox();
			this._autoFormatPictureNone = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureTable10 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureTable9 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureTable8 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureTable7 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureTable6 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureTable5 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureTable4 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureTable3 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureTable2 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureTable1 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureReport10 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureReport9 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureReport8 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureReport7 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureReport6 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureReport5 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureReport4 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureReport3 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureReport1 = new System.Windows.Forms.PictureBox();
			this._autoFormatPictureReport2 = new System.Windows.Forms.PictureBox();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._pivotTableGroup.SuspendLayout();
			this._refreshGroup.SuspendLayout();
			this._layoutGroup.SuspendLayout();
			this._formattingGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureClassic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureNone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport2)).BeginInit();
			this.SuspendLayout();
			// 
			// _pivotTableGroup
			// 
			this._pivotTableGroup.Controls.Add(this._refreshGroup);
			this._pivotTableGroup.Controls.Add(this._layoutGroup);
			this._pivotTableGroup.Controls.Add(this._formattingGroup);
			this._mozartHelp.SetHelpString(this._pivotTableGroup, resources.GetString("_pivotTableGroup.HelpString"));
			resources.ApplyResources(this._pivotTableGroup, "_pivotTableGroup");
			this._pivotTableGroup.Name = "_pivotTableGroup";
			this._mozartHelp.SetShowHelp(this._pivotTableGroup, ((bool)(resources.GetObject("_pivotTableGroup.ShowHelp"))));
			this._pivotTableGroup.TabStop = false;
			// 
			// _refreshGroup
			// 
			this._refreshGroup.Controls.Add(this._showItemsCheckbox);
			this._mozartHelp.SetHelpString(this._refreshGroup, resources.GetString("_refreshGroup.HelpString"));
			resources.ApplyResources(this._refreshGroup, "_refreshGroup");
			this._refreshGroup.Name = "_refreshGroup";
			this._mozartHelp.SetShowHelp(this._refreshGroup, ((bool)(resources.GetObject("_refreshGroup.ShowHelp"))));
			this._refreshGroup.TabStop = false;
			// 
			// _showItemsCheckbox
			// 
			this._mozartHelp.SetHelpString(this._showItemsCheckbox, resources.GetString("_showItemsCheckbox.HelpString"));
			resources.ApplyResources(this._showItemsCheckbox, "_showItemsCheckbox");
			this._showItemsCheckbox.Name = "_showItemsCheckbox";
			this._mozartHelp.SetShowHelp(this._showItemsCheckbox, ((bool)(resources.GetObject("_showItemsCheckbox.ShowHelp"))));
			// 
			// _layoutGroup
			// 
			this._layoutGroup.Controls.Add(this._layoutCompactRadio);
			this._layoutGroup.Controls.Add(this._layoutReportRadio);
			this._layoutGroup.Controls.Add(this._layoutEmptyRadio);
			this._mozartHelp.SetHelpString(this._layoutGroup, resources.GetString("_layoutGroup.HelpString"));
			resources.ApplyResources(this._layoutGroup, "_layoutGroup");
			this._layoutGroup.Name = "_layoutGroup";
			this._mozartHelp.SetShowHelp(this._layoutGroup, ((bool)(resources.GetObject("_layoutGroup.ShowHelp"))));
			this._layoutGroup.TabStop = false;
			// 
			// _layoutCompactRadio
			// 
			this._layoutCompactRadio.Checked = true;
			this._mozartHelp.SetHelpString(this._layoutCompactRadio, resources.GetString("_layoutCompactRadio.HelpString"));
			resources.ApplyResources(this._layoutCompactRadio, "_layoutCompactRadio");
			this._layoutCompactRadio.Name = "_layoutCompactRadio";
			this._mozartHelp.SetShowHelp(this._layoutCompactRadio, ((bool)(resources.GetObject("_layoutCompactRadio.ShowHelp"))));
			this._layoutCompactRadio.TabStop = true;
			// 
			// _layoutReportRadio
			// 
			this._mozartHelp.SetHelpString(this._layoutReportRadio, resources.GetString("_layoutReportRadio.HelpString"));
			resources.ApplyResources(this._layoutReportRadio, "_layoutReportRadio");
			this._layoutReportRadio.Name = "_layoutReportRadio";
			this._mozartHelp.SetShowHelp(this._layoutReportRadio, ((bool)(resources.GetObject("_layoutReportRadio.ShowHelp"))));
			// 
			// _layoutEmptyRadio
			// 
			this._mozartHelp.SetHelpString(this._layoutEmptyRadio, resources.GetString("_layoutEmptyRadio.HelpString"));
			resources.ApplyResources(this._layoutEmptyRadio, "_layoutEmptyRadio");
			this._layoutEmptyRadio.Name = "_layoutEmptyRadio";
			this._mozartHelp.SetShowHelp(this._layoutEmptyRadio, ((bool)(resources.GetObject("_layoutEmptyRadio.ShowHelp"))));
			// 
			// _formattingGroup
			// 
			this._formattingGroup.Controls.Add(this._autoFormatPictureClassic);
			this._formattingGroup.Controls.Add(this._autoFormatCombo);
			this._formattingGroup.Controls.Add(this._autoFormatPictureNone);
			this._formattingGroup.Controls.Add(this._autoFormatPictureTable10);
			this._formattingGroup.Controls.Add(this._autoFormatPictureTable9);
			this._formattingGroup.Controls.Add(this._autoFormatPictureTable8);
			this._formattingGroup.Controls.Add(this._autoFormatPictureTable7);
			this._formattingGroup.Controls.Add(this._autoFormatPictureTable6);
			this._formattingGroup.Controls.Add(this._autoFormatPictureTable5);
			this._formattingGroup.Controls.Add(this._autoFormatPictureTable4);
			this._formattingGroup.Controls.Add(this._autoFormatPictureTable3);
			this._formattingGroup.Controls.Add(this._autoFormatPictureTable2);
			this._formattingGroup.Controls.Add(this._autoFormatPictureTable1);
			this._formattingGroup.Controls.Add(this._autoFormatPictureReport10);
			this._formattingGroup.Controls.Add(this._autoFormatPictureReport9);
			this._formattingGroup.Controls.Add(this._autoFormatPictureReport8);
			this._formattingGroup.Controls.Add(this._autoFormatPictureReport7);
			this._formattingGroup.Controls.Add(this._autoFormatPictureReport6);
			this._formattingGroup.Controls.Add(this._autoFormatPictureReport5);
			this._formattingGroup.Controls.Add(this._autoFormatPictureReport4);
			this._formattingGroup.Controls.Add(this._autoFormatPictureReport3);
			this._formattingGroup.Controls.Add(this._autoFormatPictureReport1);
			this._formattingGroup.Controls.Add(this._autoFormatPictureReport2);
			this._mozartHelp.SetHelpString(this._formattingGroup, resources.GetString("_formattingGroup.HelpString"));
			resources.ApplyResources(this._formattingGroup, "_formattingGroup");
			this._formattingGroup.Name = "_formattingGroup";
			this._mozartHelp.SetShowHelp(this._formattingGroup, ((bool)(resources.GetObject("_formattingGroup.ShowHelp"))));
			this._formattingGroup.TabStop = false;
			// 
			// _autoFormatPictureClassic
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureClassic, resources.GetString("_autoFormatPictureClassic.HelpString"));
			resources.ApplyResources(this._autoFormatPictureClassic, "_autoFormatPictureClassic");
			this._autoFormatPictureClassic.Name = "_autoFormatPictureClassic";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureClassic, ((bool)(resources.GetObject("_autoFormatPictureClassic.ShowHelp"))));
			this._autoFormatPictureClassic.TabStop = false;
			// 
			// _autoFormatCombo
			// 
			this._mozartHelp.SetHelpString(this._autoFormatCombo, resources.GetString("_autoFormatCombo.HelpString"));
			resources.ApplyResources(this._autoFormatCombo, "_autoFormatCombo");
			this._autoFormatCombo.Name = "_autoFormatCombo";
			this._mozartHelp.SetShowHelp(this._autoFormatCombo, ((bool)(resources.GetObject("_autoFormatCombo.ShowHelp"))));
			this._autoFormatCombo.SelectedIndexChanged += new System.EventHandler(this._autoFormatCombo_SelectedIndexChanged);
			// 
			// _autoFormatPictureNone
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureNone, resources.GetString("_autoFormatPictureNone.HelpString"));
			resources.ApplyResources(this._autoFormatPictureNone, "_autoFormatPictureNone");
			this._autoFormatPictureNone.Name = "_autoFormatPictureNone";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureNone, ((bool)(resources.GetObject("_autoFormatPictureNone.ShowHelp"))));
			this._autoFormatPictureNone.TabStop = false;
			// 
			// _autoFormatPictureTable10
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureTable10, resources.GetString("_autoFormatPictureTable10.HelpString"));
			resources.ApplyResources(this._autoFormatPictureTable10, "_autoFormatPictureTable10");
			this._autoFormatPictureTable10.Name = "_autoFormatPictureTable10";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureTable10, ((bool)(resources.GetObject("_autoFormatPictureTable10.ShowHelp"))));
			this._autoFormatPictureTable10.TabStop = false;
			// 
			// _autoFormatPictureTable9
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureTable9, resources.GetString("_autoFormatPictureTable9.HelpString"));
			resources.ApplyResources(this._autoFormatPictureTable9, "_autoFormatPictureTable9");
			this._autoFormatPictureTable9.Name = "_autoFormatPictureTable9";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureTable9, ((bool)(resources.GetObject("_autoFormatPictureTable9.ShowHelp"))));
			this._autoFormatPictureTable9.TabStop = false;
			// 
			// _autoFormatPictureTable8
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureTable8, resources.GetString("_autoFormatPictureTable8.HelpString"));
			resources.ApplyResources(this._autoFormatPictureTable8, "_autoFormatPictureTable8");
			this._autoFormatPictureTable8.Name = "_autoFormatPictureTable8";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureTable8, ((bool)(resources.GetObject("_autoFormatPictureTable8.ShowHelp"))));
			this._autoFormatPictureTable8.TabStop = false;
			// 
			// _autoFormatPictureTable7
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureTable7, resources.GetString("_autoFormatPictureTable7.HelpString"));
			resources.ApplyResources(this._autoFormatPictureTable7, "_autoFormatPictureTable7");
			this._autoFormatPictureTable7.Name = "_autoFormatPictureTable7";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureTable7, ((bool)(resources.GetObject("_autoFormatPictureTable7.ShowHelp"))));
			this._autoFormatPictureTable7.TabStop = false;
			// 
			// _autoFormatPictureTable6
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureTable6, resources.GetString("_autoFormatPictureTable6.HelpString"));
			resources.ApplyResources(this._autoFormatPictureTable6, "_autoFormatPictureTable6");
			this._autoFormatPictureTable6.Name = "_autoFormatPictureTable6";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureTable6, ((bool)(resources.GetObject("_autoFormatPictureTable6.ShowHelp"))));
			this._autoFormatPictureTable6.TabStop = false;
			// 
			// _autoFormatPictureTable5
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureTable5, resources.GetString("_autoFormatPictureTable5.HelpString"));
			resources.ApplyResources(this._autoFormatPictureTable5, "_autoFormatPictureTable5");
			this._autoFormatPictureTable5.Name = "_autoFormatPictureTable5";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureTable5, ((bool)(resources.GetObject("_autoFormatPictureTable5.ShowHelp"))));
			this._autoFormatPictureTable5.TabStop = false;
			// 
			// _autoFormatPictureTable4
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureTable4, resources.GetString("_autoFormatPictureTable4.HelpString"));
			resources.ApplyResources(this._autoFormatPictureTable4, "_autoFormatPictureTable4");
			this._autoFormatPictureTable4.Name = "_autoFormatPictureTable4";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureTable4, ((bool)(resources.GetObject("_autoFormatPictureTable4.ShowHelp"))));
			this._autoFormatPictureTable4.TabStop = false;
			// 
			// _autoFormatPictureTable3
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureTable3, resources.GetString("_autoFormatPictureTable3.HelpString"));
			resources.ApplyResources(this._autoFormatPictureTable3, "_autoFormatPictureTable3");
			this._autoFormatPictureTable3.Name = "_autoFormatPictureTable3";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureTable3, ((bool)(resources.GetObject("_autoFormatPictureTable3.ShowHelp"))));
			this._autoFormatPictureTable3.TabStop = false;
			// 
			// _autoFormatPictureTable2
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureTable2, resources.GetString("_autoFormatPictureTable2.HelpString"));
			resources.ApplyResources(this._autoFormatPictureTable2, "_autoFormatPictureTable2");
			this._autoFormatPictureTable2.Name = "_autoFormatPictureTable2";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureTable2, ((bool)(resources.GetObject("_autoFormatPictureTable2.ShowHelp"))));
			this._autoFormatPictureTable2.TabStop = false;
			// 
			// _autoFormatPictureTable1
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureTable1, resources.GetString("_autoFormatPictureTable1.HelpString"));
			resources.ApplyResources(this._autoFormatPictureTable1, "_autoFormatPictureTable1");
			this._autoFormatPictureTable1.Name = "_autoFormatPictureTable1";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureTable1, ((bool)(resources.GetObject("_autoFormatPictureTable1.ShowHelp"))));
			this._autoFormatPictureTable1.TabStop = false;
			// 
			// _autoFormatPictureReport10
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureReport10, resources.GetString("_autoFormatPictureReport10.HelpString"));
			resources.ApplyResources(this._autoFormatPictureReport10, "_autoFormatPictureReport10");
			this._autoFormatPictureReport10.Name = "_autoFormatPictureReport10";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureReport10, ((bool)(resources.GetObject("_autoFormatPictureReport10.ShowHelp"))));
			this._autoFormatPictureReport10.TabStop = false;
			// 
			// _autoFormatPictureReport9
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureReport9, resources.GetString("_autoFormatPictureReport9.HelpString"));
			resources.ApplyResources(this._autoFormatPictureReport9, "_autoFormatPictureReport9");
			this._autoFormatPictureReport9.Name = "_autoFormatPictureReport9";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureReport9, ((bool)(resources.GetObject("_autoFormatPictureReport9.ShowHelp"))));
			this._autoFormatPictureReport9.TabStop = false;
			// 
			// _autoFormatPictureReport8
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureReport8, resources.GetString("_autoFormatPictureReport8.HelpString"));
			resources.ApplyResources(this._autoFormatPictureReport8, "_autoFormatPictureReport8");
			this._autoFormatPictureReport8.Name = "_autoFormatPictureReport8";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureReport8, ((bool)(resources.GetObject("_autoFormatPictureReport8.ShowHelp"))));
			this._autoFormatPictureReport8.TabStop = false;
			// 
			// _autoFormatPictureReport7
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureReport7, resources.GetString("_autoFormatPictureReport7.HelpString"));
			resources.ApplyResources(this._autoFormatPictureReport7, "_autoFormatPictureReport7");
			this._autoFormatPictureReport7.Name = "_autoFormatPictureReport7";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureReport7, ((bool)(resources.GetObject("_autoFormatPictureReport7.ShowHelp"))));
			this._autoFormatPictureReport7.TabStop = false;
			// 
			// _autoFormatPictureReport6
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureReport6, resources.GetString("_autoFormatPictureReport6.HelpString"));
			resources.ApplyResources(this._autoFormatPictureReport6, "_autoFormatPictureReport6");
			this._autoFormatPictureReport6.Name = "_autoFormatPictureReport6";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureReport6, ((bool)(resources.GetObject("_autoFormatPictureReport6.ShowHelp"))));
			this._autoFormatPictureReport6.TabStop = false;
			// 
			// _autoFormatPictureReport5
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureReport5, resources.GetString("_autoFormatPictureReport5.HelpString"));
			resources.ApplyResources(this._autoFormatPictureReport5, "_autoFormatPictureReport5");
			this._autoFormatPictureReport5.Name = "_autoFormatPictureReport5";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureReport5, ((bool)(resources.GetObject("_autoFormatPictureReport5.ShowHelp"))));
			this._autoFormatPictureReport5.TabStop = false;
			// 
			// _autoFormatPictureReport4
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureReport4, resources.GetString("_autoFormatPictureReport4.HelpString"));
			resources.ApplyResources(this._autoFormatPictureReport4, "_autoFormatPictureReport4");
			this._autoFormatPictureReport4.Name = "_autoFormatPictureReport4";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureReport4, ((bool)(resources.GetObject("_autoFormatPictureReport4.ShowHelp"))));
			this._autoFormatPictureReport4.TabStop = false;
			// 
			// _autoFormatPictureReport3
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureReport3, resources.GetString("_autoFormatPictureReport3.HelpString"));
			resources.ApplyResources(this._autoFormatPictureReport3, "_autoFormatPictureReport3");
			this._autoFormatPictureReport3.Name = "_autoFormatPictureReport3";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureReport3, ((bool)(resources.GetObject("_autoFormatPictureReport3.ShowHelp"))));
			this._autoFormatPictureReport3.TabStop = false;
			// 
			// _autoFormatPictureReport1
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureReport1, resources.GetString("_autoFormatPictureReport1.HelpString"));
			resources.ApplyResources(this._autoFormatPictureReport1, "_autoFormatPictureReport1");
			this._autoFormatPictureReport1.Name = "_autoFormatPictureReport1";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureReport1, ((bool)(resources.GetObject("_autoFormatPictureReport1.ShowHelp"))));
			this._autoFormatPictureReport1.TabStop = false;
			// 
			// _autoFormatPictureReport2
			// 
			this._mozartHelp.SetHelpString(this._autoFormatPictureReport2, resources.GetString("_autoFormatPictureReport2.HelpString"));
			resources.ApplyResources(this._autoFormatPictureReport2, "_autoFormatPictureReport2");
			this._autoFormatPictureReport2.Name = "_autoFormatPictureReport2";
			this._mozartHelp.SetShowHelp(this._autoFormatPictureReport2, ((bool)(resources.GetObject("_autoFormatPictureReport2.ShowHelp"))));
			this._autoFormatPictureReport2.TabStop = false;
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			// 
			// OptionsPivotTableControl
			// 
			this.Controls.Add(this._pivotTableGroup);
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "OptionsPivotTableControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this._pivotTableGroup.ResumeLayout(false);
			this._refreshGroup.ResumeLayout(false);
			this._layoutGroup.ResumeLayout(false);
			this._formattingGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureClassic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureNone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._autoFormatPictureReport2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disposes the components container only when disposing is true and it exists; the base
		/// call then disposes the child controls added to Controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
