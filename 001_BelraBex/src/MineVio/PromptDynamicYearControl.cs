/*
 * A WinForms control for picking a yearly dynamic date in one of two modes: a month and a day
 * number ("on"), or a week ordinal, weekday and month ("the"). Initialize must run after
 * construction. It loads localized list text, restores any saved year answer from the prompt, and
 * only then lets edits write back. Each change handler stores its control's value in a field, then
 * calls UpdateDynamicYear. That method copies the active mode's fields into the prompt's
 * DateTimePrompt and asks the owner dialog to refresh.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelraBex;

namespace MineVio
{
	internal class PromptDynamicYearControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox _yearGroupBox;
		private System.Windows.Forms.ComboBox _yearWeekMonthOfYearComboBox;
		private System.Windows.Forms.Label _ofLabel;
		private System.Windows.Forms.ComboBox _yearDayofWeekComboBox;
		private System.Windows.Forms.ComboBox _yearWeekComboBox;
		private System.Windows.Forms.RadioButton _yearTheRadioButton;
		private System.Windows.Forms.ComboBox _yearMonthOfYearComboBox;
		private System.Windows.Forms.NumericUpDown _yearMonthDayNumericControl;
		private Prompt _prompt;
		private System.Windows.Forms.RadioButton _yearOnRadioButton;

		private PromptDateTimeDialog _ownerDialog;
		private System.Windows.Forms.HelpProvider _mozartHelpProvider;

		/// <summary>
		/// Set by the radio button handlers; the two flags are set to opposite values, and both
		/// stay false until one of those handlers runs.
		/// </summary>
		private bool _isSpecificDate;
		private bool _isSpecificWeek;
		/// <summary>
		/// Stays false while Initialize sets the starting selections, so the change events fired by
		/// that setup do not write into the prompt.
		/// </summary>
		private bool _initialized;

		// Dynamic Date fields
		private int _monthOfYear = 1;
		/// <summary>
		/// The stored values are one-based, except _dayOfWeek, which is the zero-based weekday
		/// index with Sunday as 0.
		/// </summary>
		private int _specificDayOfMonth = 1;
		private int _weekNumber = 1;
		private int _dayOfWeek = 1;
		/// <summary>
		/// The month for the "the" mode, kept apart from _monthOfYear so each mode keeps its own
		/// month choice.
		/// </summary>
		private int _weekMonth = 1;

		internal PromptDynamicYearControl()
		{
			this.InitializeComponent();
		}

		public bool IsSpecificDate
		{
			get
			{
				return this._isSpecificDate;
			}
		}

		public bool IsSpecificWeek
		{
			get
			{
				return this._isSpecificWeek;
			}
		}

		public int MonthOfYear
		{
			get
			{
				return this._monthOfYear;
			}
		}

		public int SpecificDayOfMonth
		{
			get
			{
				return this._specificDayOfMonth;
			}
		}

		public int WeekNumber
		{
			get
			{
				return this._weekNumber;
			}
		}

		public int DayOfWeek
		{
			get
			{
				return this._dayOfWeek;
			}
		}

		public int WeekMonth
		{
			get
			{
				return this._weekMonth;
			}
		}

		/// <summary>
		/// Requires a non-null prompt, since DateTimePrompt is read directly. Setting SelectedIndex
		/// and Value below fires the change handlers, which fill the fields and call the owner
		/// dialog while _initialized is still false.
		/// </summary>
		internal void Initialize(Prompt prompt, PromptDateTimeDialog ownerDialog)
		{
			this._prompt = prompt;
			this._ownerDialog = ownerDialog;

			// Must utilize CallaVia supported strings to keep up with potential changes in the resource file.
			this.PopulateLocalizedLists();

			// Initialize control settings to first index items.
			this._yearMonthOfYearComboBox.SelectedIndex = 0;
			this._yearWeekComboBox.SelectedIndex = 0;
			this._yearWeekMonthOfYearComboBox.SelectedIndex = 0;
			this._yearDayofWeekComboBox.SelectedIndex = 0;
			this._yearMonthDayNumericControl.Value = 1;

			// Attempt to reconstruct any existing answers.
			if (prompt.DateTimePrompt.HasDefaultAnswer && prompt.DateTimePrompt.DynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_YEAR)
			{
				// A positive day of month marks a saved "on" answer; a stored month of 3 selects
				// combo index 2.
				if (prompt.DateTimePrompt.SpecificDayOfMonth > 0)
				{
					// This was a "on" type qualification.
					this._yearOnRadioButton.Checked = true;
					this._yearMonthDayNumericControl.Value = prompt.DateTimePrompt.SpecificDayOfMonth;
					this._yearMonthOfYearComboBox.SelectedIndex = prompt.DateTimePrompt.MonthOfYear - 1;
				}
				else
				{
					// This was a "the" type qualification.
					this._yearTheRadioButton.Checked = true;
					// A week number of -1 leaves the first entry selected.
					if (prompt.DateTimePrompt.WeekNumber > -1)
						this._yearWeekComboBox.SelectedIndex = prompt.DateTimePrompt.WeekNumber - 1;
					// The stored weekday is zero-based, so it is used as the index without an
					// offset.
					this._yearDayofWeekComboBox.SelectedIndex = prompt.DateTimePrompt.DayOfWeek;
					this._yearWeekMonthOfYearComboBox.SelectedIndex = prompt.DateTimePrompt.MonthOfYear - 1;
				}
			}
			else
			{
				// No default, start fresh with "on" rather than "the".
				this._yearOnRadioButton.Checked = true;
			}

			// Everything is loaded, enable functionality.
			this._initialized = true;
		}

		/// <summary>
		/// Replaces the items loaded from designer resources with strings from Utils. The handlers
		/// turn indices into numbers, so the list order matters: month and week are index + 1, and
		/// weekday is the index itself. The month array fills both month combo boxes.
		/// </summary>
		private void PopulateLocalizedLists()
		{
			string[] months = 
			{
				Utils.GetEVRELOROfficeString("MOZ_JANUARY"),
				Utils.GetEVRELOROfficeString("MOZ_FEBRUARY"),
				Utils.GetEVRELOROfficeString("MOZ_MARCH"),
				Utils.GetEVRELOROfficeString("MOZ_APRIL"),
				Utils.GetEVRELOROfficeString("MOZ_MAY"),
				Utils.GetEVRELOROfficeString("MOZ_JUNE"),
				Utils.GetEVRELOROfficeString("MOZ_JULY"),
				Utils.GetEVRELOROfficeString("MOZ_AUGUST"),
				Utils.GetEVRELOROfficeString("MOZ_SEPTEMBER"),
				Utils.GetEVRELOROfficeString("MOZ_OCTOBER"),
				Utils.GetEVRELOROfficeString("MOZ_NOVEMBER"),
				Utils.GetEVRELOROfficeString("MOZ_DECEMBER")
			};
			this._yearMonthOfYearComboBox.Items.Clear();
			this._yearMonthOfYearComboBox.Items.AddRange(months);

			string[] weeks = 
			{
				Utils.GetEVRELOROfficeString("MOZ_FIRST"),
				Utils.GetEVRELOROfficeString("MOZ_SECOND"),
				Utils.GetEVRELOROfficeString("MOZ_THIRD"),
				Utils.GetEVRELOROfficeString("MOZ_FOURTH"),
				Utils.GetEVRELOROfficeString("MOZ_FIFTH")
			};
			this._yearWeekComboBox.Items.Clear();
			this._yearWeekComboBox.Items.AddRange(weeks);

			// CallaVia API uses Sunday as the starting day of the week.
			string[] daysOfWeek = 
			{
				Utils.GetEVRELOROfficeString("MOZ_SUNDAY"),
				Utils.GetEVRELOROfficeString("MOZ_MONDAY"),
				Utils.GetEVRELOROfficeString("MOZ_TUESDAY"),
				Utils.GetEVRELOROfficeString("MOZ_WEDNESDAY"),
				Utils.GetEVRELOROfficeString("MOZ_THURSDAY"),
				Utils.GetEVRELOROfficeString("MOZ_FRIDAY"),
				Utils.GetEVRELOROfficeString("MOZ_SATURDAY")
			};
			this._yearDayofWeekComboBox.Items.Clear();
			this._yearDayofWeekComboBox.Items.AddRange(daysOfWeek);

			this._yearWeekMonthOfYearComboBox.Items.Clear();
			this._yearWeekMonthOfYearComboBox.Items.AddRange(months);
		}

		/// <summary>
		/// Driven only by the "on" button's state; both radio buttons sit in the same group box, so
		/// checking one clears the other.
		/// </summary>
		private void EnableYearControls()
		{
			// "On" Type
			this._yearMonthOfYearComboBox.Enabled = this._yearOnRadioButton.Checked;
			this._yearMonthDayNumericControl.Enabled = this._yearOnRadioButton.Checked;

			// "The" Type
			this._yearWeekComboBox.Enabled = !this._yearOnRadioButton.Checked;
			this._yearDayofWeekComboBox.Enabled = !this._yearOnRadioButton.Checked;
			this._ofLabel.Enabled = !this._yearOnRadioButton.Checked;
			this._yearWeekMonthOfYearComboBox.Enabled = !this._yearOnRadioButton.Checked;
		}

		/// <summary>
		/// Before initialization only the owner dialog is refreshed. A SpecificDayOfMonth of 0 is
		/// the marker that Initialize reads to restore the "the" mode.
		/// </summary>
		private void UpdateDynamicYear()
		{
			if (this._initialized == true)
			{
				// Apply this prompt's answer to the parent prompt as well.
				if (this._isSpecificDate)
				{
					this._prompt.DateTimePrompt.MonthOfYear = this._monthOfYear;
					this._prompt.DateTimePrompt.SpecificDayOfMonth = this._specificDayOfMonth;
				}
				else
				{
					this._prompt.DateTimePrompt.WeekNumber = this._weekNumber;
					this._prompt.DateTimePrompt.DayOfWeek = this._dayOfWeek;
					this._prompt.DateTimePrompt.MonthOfYear = this._weekMonth;
					// This must be called last, for the logic to work correctly.
					this._prompt.DateTimePrompt.SpecificDayOfMonth = 0;
				}
			}

			if (this._ownerDialog != null)
			{
				this._ownerDialog.UpdateDynamicDate();
			}
		}

		/// <summary>
		/// Switching to "on" sets the mode flags first, so UpdateDynamicYear writes the month/day
		/// pair.
		/// </summary>
		private void _yearOnRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			this._isSpecificDate = true;
			this._isSpecificWeek = false;
			this.EnableYearControls();
			this.UpdateDynamicYear();
		}

		/// <summary>
		/// Switching to "the" sets the mode flags first, so UpdateDynamicYear writes the week,
		/// weekday and month.
		/// </summary>
		private void _yearTheRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			this._isSpecificDate = false;
			this._isSpecificWeek = true;
			this.EnableYearControls();
			this.UpdateDynamicYear();
		}

		/// <summary>
		/// Choosing April (index 3) gives month 4 and a maximum of 30. If the day shown is above
		/// the new maximum, the NumericUpDown lowers it to the maximum, which raises ValueChanged
		/// and updates _specificDayOfMonth.
		/// </summary>
		private void _yearMonthOfYearComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index is zero based. CallaVia is one based, so everything is offset by 1.
			this._monthOfYear = this._yearMonthOfYearComboBox.SelectedIndex + 1;

			// Disable days that cannot exist for the current year.
			if (this._monthOfYear == 2)
				this._yearMonthDayNumericControl.Maximum = 29; // Worst case scenario, leap-year Feb.
			else if ((this._monthOfYear == 4) || (this._monthOfYear == 6) || (this._monthOfYear == 9) || (this._monthOfYear == 11))
				this._yearMonthDayNumericControl.Maximum = 30;
			else
				this._yearMonthDayNumericControl.Maximum = 31;

			this.UpdateDynamicYear();
		}

		private void _yearMonthDayNumericControl_ValueChanged(object sender, System.EventArgs e)
		{
			// The designer limits the value to the range 1 to 31, so the conversion to int cannot
			// overflow.
			this._specificDayOfMonth = Convert.ToInt32(this._yearMonthDayNumericControl.Value);
			this.UpdateDynamicYear();
		}

		private void _yearWeekComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index is zero based. CallaVia is one based, so everything is offset by 1.
			this._weekNumber = this._yearWeekComboBox.SelectedIndex + 1;
			this.UpdateDynamicYear();
		}

		private void _yearDayofWeekComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The day of the week, which unlike the other select options is zero based!
			this._dayOfWeek = this._yearDayofWeekComboBox.SelectedIndex;
			this.UpdateDynamicYear();
		}

		private void _yearWeekMonthOfYearComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index is zero based. CallaVia is one based, so everything is offset by 1.
			this._weekMonth = this._yearWeekMonthOfYearComboBox.SelectedIndex + 1;
			this.UpdateDynamicYear();
		}

		/// <summary>
		/// Re-reads the active mode's selections from the controls into the fields, then pushes
		/// them to the prompt. The prompt then holds this control's answer again after another view
		/// has been shown.
		/// </summary>
		private void PromptDynamicYearControl_VisibleChanged(object sender, System.EventArgs e)
		{
			// When the user switches back to this tab, update the parent prompt to the correct answer.
			if (this.Visible)
			{
				if (this._isSpecificDate)
				{
					this._monthOfYear = this._yearMonthOfYearComboBox.SelectedIndex + 1;
					this._specificDayOfMonth = Convert.ToInt32(this._yearMonthDayNumericControl.Value);
				}
				else
				{
					this._weekMonth = this._yearWeekMonthOfYearComboBox.SelectedIndex + 1;
					this._dayOfWeek = this._yearDayofWeekComboBox.SelectedIndex;
					this._prompt.DateTimePrompt.MonthOfYear = this._weekMonth;
					// This must be called last, for the logic to work correctly.
					this._prompt.DateTimePrompt.SpecificDayOfMonth = 0;
				}

				// Writes to the prompt only once _initialized is true; the owner dialog is
				// refreshed either way.
				this.UpdateDynamicYear();
			}
		}

		/// <summary>
		/// Releases the components container created by the designer code, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout, help settings and event wiring from the class's resources. The
		/// numeric control gets a range of 1 to 31 and starts at 1. The combo items added here are
		/// replaced later by PopulateLocalizedLists.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptDynamicYearControl));
			this._yearGroupBox = new System.Windows.Forms.GroupBox();
			this._yearWeekMonthOfYearComboBox = new System.Windows.Forms.ComboBox();
			this._ofLabel = new System.Windows.Forms.Label();
			this._yearDayofWeekComboBox = new System.Windows.Forms.ComboBox();
			this._yearWeekComboBox = new System.Windows.Forms.ComboBox();
			this._yearTheRadioButton = new System.Windows.Forms.RadioButton();
			this._yearMonthOfYearComboBox = new System.Windows.Forms.ComboBox();
			this._yearMonthDayNumericControl = new System.Windows.Forms.NumericUpDown();
			this._yearOnRadioButton = new System.Windows.Forms.RadioButton();
			this._mozartHelpProvider = new System.Windows.Forms.HelpProvider();
			this._yearGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._yearMonthDayNumericControl)).BeginInit();
			this.SuspendLayout();
			// 
			// _yearGroupBox
			// 
			this._yearGroupBox.AccessibleDescription = null;
			this._yearGroupBox.AccessibleName = null;
			resources.ApplyResources(this._yearGroupBox, "_yearGroupBox");
			this._yearGroupBox.BackgroundImage = null;
			this._yearGroupBox.Controls.Add(this._yearWeekMonthOfYearComboBox);
			this._yearGroupBox.Controls.Add(this._ofLabel);
			this._yearGroupBox.Controls.Add(this._yearDayofWeekComboBox);
			this._yearGroupBox.Controls.Add(this._yearWeekComboBox);
			this._yearGroupBox.Controls.Add(this._yearTheRadioButton);
			this._yearGroupBox.Controls.Add(this._yearMonthOfYearComboBox);
			this._yearGroupBox.Controls.Add(this._yearMonthDayNumericControl);
			this._yearGroupBox.Controls.Add(this._yearOnRadioButton);
			this._yearGroupBox.Font = null;
			this._mozartHelpProvider.SetHelpKeyword(this._yearGroupBox, null);
			this._mozartHelpProvider.SetHelpNavigator(this._yearGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_yearGroupBox.HelpNavigator"))));
			this._mozartHelpProvider.SetHelpString(this._yearGroupBox, null);
			this._yearGroupBox.Name = "_yearGroupBox";
			this._mozartHelpProvider.SetShowHelp(this._yearGroupBox, ((bool)(resources.GetObject("_yearGroupBox.ShowHelp"))));
			this._yearGroupBox.TabStop = false;
			// 
			// _yearWeekMonthOfYearComboBox
			// 
			this._yearWeekMonthOfYearComboBox.AccessibleDescription = null;
			this._yearWeekMonthOfYearComboBox.AccessibleName = null;
			resources.ApplyResources(this._yearWeekMonthOfYearComboBox, "_yearWeekMonthOfYearComboBox");
			this._yearWeekMonthOfYearComboBox.BackgroundImage = null;
			this._yearWeekMonthOfYearComboBox.Font = null;
			this._yearWeekMonthOfYearComboBox.FormattingEnabled = true;
			this._mozartHelpProvider.SetHelpKeyword(this._yearWeekMonthOfYearComboBox, null);
			this._mozartHelpProvider.SetHelpNavigator(this._yearWeekMonthOfYearComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_yearWeekMonthOfYearComboBox.HelpNavigator"))));
			this._mozartHelpProvider.SetHelpString(this._yearWeekMonthOfYearComboBox, resources.GetString("_yearWeekMonthOfYearComboBox.HelpString"));
			this._yearWeekMonthOfYearComboBox.Items.AddRange(new object[] {
																			  resources.GetString("_yearWeekMonthOfYearComboBox.Items"),
																			  resources.GetString("_yearWeekMonthOfYearComboBox.Items1"),
																			  resources.GetString("_yearWeekMonthOfYearComboBox.Items2"),
																			  resources.GetString("_yearWeekMonthOfYearComboBox.Items3"),
																			  resources.GetString("_yearWeekMonthOfYearComboBox.Items4"),
																			  resources.GetString("_yearWeekMonthOfYearComboBox.Items5"),
																			  resources.GetString("_yearWeekMonthOfYearComboBox.Items6"),
																			  resources.GetString("_yearWeekMonthOfYearComboBox.Items7"),
																			  resources.GetString("_yearWeekMonthOfYearComboBox.Items8"),
																			  resources.GetString("_yearWeekMonthOfYearComboBox.Items9"),
																			  resources.GetString("_yearWeekMonthOfYearComboBox.Items10"),
																			  resources.GetString("_yearWeekMonthOfYearComboBox.Items11")});
			this._yearWeekMonthOfYearComboBox.Name = "_yearWeekMonthOfYearComboBox";
			this._mozartHelpProvider.SetShowHelp(this._yearWeekMonthOfYearComboBox, ((bool)(resources.GetObject("_yearWeekMonthOfYearComboBox.ShowHelp"))));
			this._yearWeekMonthOfYearComboBox.SelectedIndexChanged += new System.EventHandler(this._yearWeekMonthOfYearComboBox_SelectedIndexChanged);
			// 
			// _ofLabel
			// 
			this._ofLabel.AccessibleDescription = null;
			this._ofLabel.AccessibleName = null;
			resources.ApplyResources(this._ofLabel, "_ofLabel");
			this._ofLabel.Font = null;
			this._mozartHelpProvider.SetHelpKeyword(this._ofLabel, null);
			this._mozartHelpProvider.SetHelpNavigator(this._ofLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_ofLabel.HelpNavigator"))));
			this._mozartHelpProvider.SetHelpString(this._ofLabel, null);
			this._ofLabel.Name = "_ofLabel";
			this._mozartHelpProvider.SetShowHelp(this._ofLabel, ((bool)(resources.GetObject("_ofLabel.ShowHelp"))));
			// 
			// _yearDayofWeekComboBox
			// 
			this._yearDayofWeekComboBox.AccessibleDescription = null;
			this._yearDayofWeekComboBox.AccessibleName = null;
			resources.ApplyResources(this._yearDayofWeekComboBox, "_yearDayofWeekComboBox");
			this._yearDayofWeekComboBox.BackgroundImage = null;
			this._yearDayofWeekComboBox.Font = null;
			this._yearDayofWeekComboBox.FormattingEnabled = true;
			this._mozartHelpProvider.SetHelpKeyword(this._yearDayofWeekComboBox, null);
			this._mozartHelpProvider.SetHelpNavigator(this._yearDayofWeekComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_yearDayofWeekComboBox.HelpNavigator"))));
			this._mozartHelpProvider.SetHelpString(this._yearDayofWeekComboBox, resources.GetString("_yearDayofWeekComboBox.HelpString"));
			this._yearDayofWeekComboBox.Items.AddRange(new object[] {
																		resources.GetString("_yearDayofWeekComboBox.Items"),
																		resources.GetString("_yearDayofWeekComboBox.Items1"),
																		resources.GetString("_yearDayofWeekComboBox.Items2"),
																		resources.GetString("_yearDayofWeekComboBox.Items3"),
																		resources.GetString("_yearDayofWeekComboBox.Items4"),
																		resources.GetString("_yearDayofWeekComboBox.Items5"),
																		resources.GetString("_yearDayofWeekComboBox.Items6")});
			this._yearDayofWeekComboBox.Name = "_yearDayofWeekComboBox";
			this._mozartHelpProvider.SetShowHelp(this._yearDayofWeekComboBox, ((bool)(resources.GetObject("_yearDayofWeekComboBox.ShowHelp"))));
			this._yearDayofWeekComboBox.SelectedIndexChanged += new System.EventHandler(this._yearDayofWeekComboBox_SelectedIndexChanged);
			// 
			// _yearWeekComboBox
			// 
			this._yearWeekComboBox.AccessibleDescription = null;
			this._yearWeekComboBox.AccessibleName = null;
			resources.ApplyResources(this._yearWeekComboBox, "_yearWeekComboBox");
			this._yearWeekComboBox.BackgroundImage = null;
			this._yearWeekComboBox.Font = null;
			this._yearWeekComboBox.FormattingEnabled = true;
			this._mozartHelpProvider.SetHelpKeyword(this._yearWeekComboBox, null);
			this._mozartHelpProvider.SetHelpNavigator(this._yearWeekComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_yearWeekComboBox.HelpNavigator"))));
			this._mozartHelpProvider.SetHelpString(this._yearWeekComboBox, resources.GetString("_yearWeekComboBox.HelpString"));
			this._yearWeekComboBox.Items.AddRange(new object[] {
																   resources.GetString("_yearWeekComboBox.Items"),
																   resources.GetString("_yearWeekComboBox.Items1"),
																   resources.GetString("_yearWeekComboBox.Items2"),
																   resources.GetString("_yearWeekComboBox.Items3"),
																   resources.GetString("_yearWeekComboBox.Items4")});
			this._yearWeekComboBox.Name = "_yearWeekComboBox";
			this._mozartHelpProvider.SetShowHelp(this._yearWeekComboBox, ((bool)(resources.GetObject("_yearWeekComboBox.ShowHelp"))));
			this._yearWeekComboBox.SelectedIndexChanged += new System.EventHandler(this._yearWeekComboBox_SelectedIndexChanged);
			// 
			// _yearTheRadioButton
			// 
			this._yearTheRadioButton.AccessibleDescription = null;
			this._yearTheRadioButton.AccessibleName = null;
			resources.ApplyResources(this._yearTheRadioButton, "_yearTheRadioButton");
			this._yearTheRadioButton.BackgroundImage = null;
			this._yearTheRadioButton.Font = null;
			this._mozartHelpProvider.SetHelpKeyword(this._yearTheRadioButton, null);
			this._mozartHelpProvider.SetHelpNavigator(this._yearTheRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_yearTheRadioButton.HelpNavigator"))));
			this._mozartHelpProvider.SetHelpString(this._yearTheRadioButton, resources.GetString("_yearTheRadioButton.HelpString"));
			this._yearTheRadioButton.Name = "_yearTheRadioButton";
			this._mozartHelpProvider.SetShowHelp(this._yearTheRadioButton, ((bool)(resources.GetObject("_yearTheRadioButton.ShowHelp"))));
			this._yearTheRadioButton.TabStop = true;
			this._yearTheRadioButton.UseVisualStyleBackColor = true;
			this._yearTheRadioButton.CheckedChanged += new System.EventHandler(this._yearTheRadioButton_CheckedChanged);
			// 
			// _yearMonthOfYearComboBox
			// 
			this._yearMonthOfYearComboBox.AccessibleDescription = null;
			this._yearMonthOfYearComboBox.AccessibleName = null;
			resources.ApplyResources(this._yearMonthOfYearComboBox, "_yearMonthOfYearComboBox");
			this._yearMonthOfYearComboBox.BackgroundImage = null;
			this._yearMonthOfYearComboBox.Font = null;
			this._yearMonthOfYearComboBox.FormattingEnabled = true;
			this._mozartHelpProvider.SetHelpKeyword(this._yearMonthOfYearComboBox, null);
			this._mozartHelpProvider.SetHelpNavigator(this._yearMonthOfYearComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_yearMonthOfYearComboBox.HelpNavigator"))));
			this._mozartHelpProvider.SetHelpString(this._yearMonthOfYearComboBox, resources.GetString("_yearMonthOfYearComboBox.HelpString"));
			this._yearMonthOfYearComboBox.Items.AddRange(new object[] {
																		  resources.GetString("_yearMonthOfYearComboBox.Items"),
																		  resources.GetString("_yearMonthOfYearComboBox.Items1"),
																		  resources.GetString("_yearMonthOfYearComboBox.Items2"),
																		  resources.GetString("_yearMonthOfYearComboBox.Items3"),
																		  resources.GetString("_yearMonthOfYearComboBox.Items4"),
																		  resources.GetString("_yearMonthOfYearComboBox.Items5"),
																		  resources.GetString("_yearMonthOfYearComboBox.Items6"),
																		  resources.GetString("_yearMonthOfYearComboBox.Items7"),
																		  resources.GetString("_yearMonthOfYearComboBox.Items8"),
																		  resources.GetString("_yearMonthOfYearComboBox.Items9"),
																		  resources.GetString("_yearMonthOfYearComboBox.Items10"),
																		  resources.GetString("_yearMonthOfYearComboBox.Items11")});
			this._yearMonthOfYearComboBox.Name = "_yearMonthOfYearComboBox";
			this._mozartHelpProvider.SetShowHelp(this._yearMonthOfYearComboBox, ((bool)(resources.GetObject("_yearMonthOfYearComboBox.ShowHelp"))));
			this._yearMonthOfYearComboBox.SelectedIndexChanged += new System.EventHandler(this._yearMonthOfYearComboBox_SelectedIndexChanged);
			// 
			// _yearMonthDayNumericControl
			// 
			this._yearMonthDayNumericControl.AccessibleDescription = null;
			this._yearMonthDayNumericControl.AccessibleName = null;
			resources.ApplyResources(this._yearMonthDayNumericControl, "_yearMonthDayNumericControl");
			this._yearMonthDayNumericControl.Font = null;
			this._mozartHelpProvider.SetHelpKeyword(this._yearMonthDayNumericControl, null);
			this._mozartHelpProvider.SetHelpNavigator(this._yearMonthDayNumericControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_yearMonthDayNumericControl.HelpNavigator"))));
			this._mozartHelpProvider.SetHelpString(this._yearMonthDayNumericControl, resources.GetString("_yearMonthDayNumericControl.HelpString"));
			this._yearMonthDayNumericControl.Maximum = new System.Decimal(new int[] {
																						31,
																						0,
																						0,
																						0});
			this._yearMonthDayNumericControl.Minimum = new System.Decimal(new int[] {
																						1,
																						0,
																						0,
																						0});
			this._yearMonthDayNumericControl.Name = "_yearMonthDayNumericControl";
			this._mozartHelpProvider.SetShowHelp(this._yearMonthDayNumericControl, ((bool)(resources.GetObject("_yearMonthDayNumericControl.ShowHelp"))));
			this._yearMonthDayNumericControl.Value = new System.Decimal(new int[] {
																					  1,
																					  0,
																					  0,
																					  0});
			this._yearMonthDayNumericControl.ValueChanged += new System.EventHandler(this._yearMonthDayNumericControl_ValueChanged);
			// 
			// _yearOnRadioButton
			// 
			this._yearOnRadioButton.AccessibleDescription = null;
			this._yearOnRadioButton.AccessibleName = null;
			resources.ApplyResources(this._yearOnRadioButton, "_yearOnRadioButton");
			this._yearOnRadioButton.BackgroundImage = null;
			this._yearOnRadioButton.Font = null;
			this._mozartHelpProvider.SetHelpKeyword(this._yearOnRadioButton, null);
			this._mozartHelpProvider.SetHelpNavigator(this._yearOnRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_yearOnRadioButton.HelpNavigator"))));
			this._mozartHelpProvider.SetHelpString(this._yearOnRadioButton, resources.GetString("_yearOnRadioButton.HelpString"));
			this._yearOnRadioButton.Name = "_yearOnRadioButton";
			this._mozartHelpProvider.SetShowHelp(this._yearOnRadioButton, ((bool)(resources.GetObject("_yearOnRadioButton.ShowHelp"))));
			this._yearOnRadioButton.TabStop = true;
			this._yearOnRadioButton.UseVisualStyleBackColor = true;
			this._yearOnRadioButton.CheckedChanged += new System.EventHandler(this._yearOnRadioButton_CheckedChanged);
			// 
			// _mozartHelpProvider
			// 
			this._mozartHelpProvider.HelpNamespace = null;
			// 
			// PromptDynamicYearControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this._yearGroupBox);
			this.Font = null;
			this._mozartHelpProvider.SetHelpKeyword(this, null);
			this._mozartHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this._mozartHelpProvider.SetHelpString(this, null);
			this.Name = "PromptDynamicYearControl";
			this._mozartHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.VisibleChanged += new System.EventHandler(this.PromptDynamicYearControl_VisibleChanged);
			this._yearGroupBox.ResumeLayout(false);
			this._yearGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._yearMonthDayNumericControl)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
