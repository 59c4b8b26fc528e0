/*
 * Edits the monthly form of a dynamic date on a prompt's DateTimePrompt, with three modes chosen
 * by radio buttons: a fixed day of the month, an nth weekday of the month, or a reverse count of
 * months and days. Initialize must run first; it fills the week and weekday lists, loads any
 * month-type default answer into the controls, and then sets _initialized. After that, each
 * control event refreshes a cached field and calls UpdateDynamicMonth, which writes the active
 * mode into the prompt and asks the owner dialog to refresh. Reverse mode is stored as negative
 * numbers, and Initialize turns them back with absolute values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BelraBex;
using Microsoft.Win32;
namespace MineVio
{
    internal class PromptDynamicMonthControl : System.Windows.Forms.UserControl
    {
        #region Constructor, Dispose
        internal PromptDynamicMonthControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Attributes
        private BelraBex.Prompt _prompt = null;
        private PromptDateTimeDialog _ownerDialog = null;
        /// <summary>
        /// Gates writes to the prompt: events raised while Initialize fills the controls change
        /// only the cached fields, not the prompt.
        /// </summary>
        private bool _initialized = false;
        private bool _isSpecificDay = false;
        private bool _isSpecificDayOfWeek = false;
        /// <summary>
        /// The three mode flags all start false; each radio handler and the VisibleChanged handler
        /// set exactly one of them to true.
        /// </summary>
        private bool _isReverse = false;
        private int _specificDayOfMonth = 1;
        private int _weekNumber = 1;
        private int _dayOfWeek = 1;
        /// <summary>
        /// Reverse values are kept positive here, as the spin controls show them, and are negated
        /// only when written to the prompt.
        /// </summary>
        private int _reverseMonth = 0;
        private int _reverseDay = 1;
        #endregion

        #region Properties
        /// <summary>
        /// The getters expose the cached mode and values; UpdateDynamicMonth reads the mode through
        /// these properties.
        /// </summary>
        public bool IsSpecificDay
        {
            get { return _isSpecificDay; }
        }
        public bool IsSpecificDayOfWeek
        {
            get { return _isSpecificDayOfWeek; }
        }
        public bool IsReverse
        {
            get { return _isReverse; }
        }
        public int SpecificDayOfMonth
        {
            get { return _specificDayOfMonth; }
        }
        public int WeekNumber
        {
            get { return _weekNumber; }
        }
        public int DayOfWeek
        {
            get { return _dayOfWeek; }
        }
        public int ReverseMonth
        {
            get { return _reverseMonth; }
        }
        public int ReverseDay
        {
            get { return _reverseDay; }
        }
        #endregion

        #region Initialize
        internal void Initialize(BelraBex.Prompt prompt, PromptDateTimeDialog ownerDialog)
        {
            _prompt = prompt;
            _ownerDialog = ownerDialog;
            PopulateLocalizedLists();
            _monthDateNumericControl.Value = 1;
            _monthWeekComboBox.SelectedIndex = 0;
            _monthDayOfWeekComboBox.SelectedIndex = 0;
            // The prompt's stored values are used only for a default answer of the month type; in
            // any other case the control opens in fixed-day mode.
            if (_prompt.DateTimePrompt.HasDefaultAnswer && (_prompt.DateTimePrompt.DynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_MONTH))
            {
                // The mode is inferred from signs: a positive day means fixed day, else a positive
                // week number means nth weekday, else reverse. For example, reverse 2 months and 5
                // days is saved as MonthOfYear -2 and SpecificDayOfMonth -5 with WeekNumber 0, so
                // it lands in the last branch and loads as 2 and 5.
                if (_prompt.DateTimePrompt.SpecificDayOfMonth > 0)
                {
                    _monthDayRadioButton.Checked = true;
                    _monthDateNumericControl.Value = _prompt.DateTimePrompt.SpecificDayOfMonth;
                }
                else if (_prompt.DateTimePrompt.WeekNumber > 0)
                {
                    _monthTheRadioButton.Checked = true;
                    if (_prompt.DateTimePrompt.WeekNumber > -1)
                    {
                        // Week numbers 1 to 5 map to list indexes 0 to 4.
                        _monthWeekComboBox.SelectedIndex = _prompt.DateTimePrompt.WeekNumber - 1;
                    }
                    // The weekday is used directly as the list index, where 0 is Sunday and 6 is
                    // Saturday.
                    _monthDayOfWeekComboBox.SelectedIndex = _prompt.DateTimePrompt.DayOfWeek;
                }
                else
                {
                    _reverseRadioButton.Checked = true;
                    if (_prompt.DateTimePrompt.MonthOfYear != 0)
                    {
                        _reverseMonthsNumericUpDown.Value = System.Math.Abs(_prompt.DateTimePrompt.MonthOfYear);
                    }
                    else
                    {
                        _reverseMonthsNumericUpDown.Value = 0;
                    }

                    if (_prompt.DateTimePrompt.SpecificDayOfMonth != 0)
                    {
                        _reverseDaysNumericControl.Value = System.Math.Abs(_prompt.DateTimePrompt.SpecificDayOfMonth);
                    }
                    else
                    {
                        _reverseDaysNumericControl.Value = 0;
                    }
                }
            }
            else
            {
                _monthDayRadioButton.Checked = true;
            }
            // Set last, so the events raised above do not write the partly loaded values back into
            // the prompt.
            _initialized = true;
        }

        private void PopulateLocalizedLists()
        {
            // The order of both arrays matters, because list indexes become the stored week number
            // (index + 1) and weekday (index, Sunday = 0). These localized strings replace the
            // items the designer loads from resources.
            string[] weeks = {Utils.GetEVRELOROfficeString("MOZ_FIRST"),
                              Utils.GetEVRELOROfficeString("MOZ_SECOND"),
                              Utils.GetEVRELOROfficeString("MOZ_THIRD"),
                              Utils.GetEVRELOROfficeString("MOZ_FOURTH"),
                              Utils.GetEVRELOROfficeString("MOZ_FIFTH")};
            _monthWeekComboBox.Items.Clear();
            _monthWeekComboBox.Items.AddRange(weeks);
            string[] days = {Utils.GetEVRELOROfficeString("MOZ_SUNDAY"),
                             Utils.GetEVRELOROfficeString("MOZ_MONDAY"),
                             Utils.GetEVRELOROfficeString("MOZ_TUESDAY"),
                             Utils.GetEVRELOROfficeString("MOZ_WEDNESDAY"),
                             Utils.GetEVRELOROfficeString("MOZ_THURSDAY"),
                             Utils.GetEVRELOROfficeString("MOZ_FRIDAY"),
                             Utils.GetEVRELOROfficeString("MOZ_SATURDAY")};
            _monthDayOfWeekComboBox.Items.Clear();
            _monthDayOfWeekComboBox.Items.AddRange(days);
        }

        private void EnableMonthControls()
        {
            // Only the inputs and labels of the checked mode are enabled, so the user can edit
            // just one mode's values.
            _monthDateNumericControl.Enabled = _monthDayRadioButton.Checked;
            _monthWeekComboBox.Enabled = _monthTheRadioButton.Checked;
            _monthDayOfWeekComboBox.Enabled = _monthTheRadioButton.Checked;
            _monthMonthLabel.Enabled = _monthTheRadioButton.Checked;
            _reverseDaysNumericControl.Enabled = _reverseRadioButton.Checked;
            _monthDaysLabel.Enabled = _reverseRadioButton.Checked;
            _reverseMonthsNumericUpDown.Enabled = _reverseRadioButton.Checked;
            _monthLabel.Enabled = _reverseRadioButton.Checked;
        }
        #endregion

        #region Update DynamicMonth
        private void UpdateDynamicMonth()
        {
            if (_initialized)
            {
                // Only the active mode's fields are written, and WeekNumber or SpecificDayOfMonth
                // is set to 0 so that Initialize picks the same mode when the prompt is loaded
                // again.
                if (IsSpecificDay)
                {
                    _prompt.DateTimePrompt.SpecificDayOfMonth = _specificDayOfMonth;
                    _prompt.DateTimePrompt.WeekNumber = 0;
                }
                else if (IsSpecificDayOfWeek)
                {
                    _prompt.DateTimePrompt.WeekNumber = _weekNumber;
                    _prompt.DateTimePrompt.DayOfWeek = _dayOfWeek;
                    _prompt.DateTimePrompt.SpecificDayOfMonth = 0;
                }
                else
                {
                    // Both spin controls have a minimum of 0, so these stored values are zero or
                    // negative; for example, 3 months and 10 days are stored as -3 and -10.
                    _prompt.DateTimePrompt.MonthOfYear = _reverseMonth * -1;
                    _prompt.DateTimePrompt.SpecificDayOfMonth = _reverseDay * -1;
                    _prompt.DateTimePrompt.WeekNumber = 0;
                }
            }
            // The owner dialog is notified even before initialization, so events raised during
            // Initialize still refresh it.
            if (_ownerDialog != null)
            {
                _ownerDialog.UpdateDynamicDate();
            }
        }
        #endregion

        #region event handlers for customized ui
        /// <summary>
        /// Raised when the button is checked and also when it is unchecked; the flags are set
        /// without reading Checked, and the VisibleChanged handler rebuilds them from the real
        /// radio states.
        /// </summary>
        private void _monthDayRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            _isSpecificDay = true;
            _isSpecificDayOfWeek = false;
            _isReverse = false;
            EnableMonthControls();
            UpdateDynamicMonth();
        }

        private void _monthTheRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            _isSpecificDay = false;
            _isSpecificDayOfWeek = true;
            _isReverse = false;
            EnableMonthControls();
            UpdateDynamicMonth();
        }

        private void _monthDateNumericControl_ValueChanged(object sender, System.EventArgs e)
        {
            _specificDayOfMonth = System.Convert.ToInt32(_monthDateNumericControl.Value);
            UpdateDynamicMonth();
        }

        private void _monthWeekComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 gives week 1; an empty selection (-1) gives 0.
            _weekNumber = _monthWeekComboBox.SelectedIndex + 1;
            UpdateDynamicMonth();
        }

        private void _monthDayOfWeekComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _dayOfWeek = _monthDayOfWeekComboBox.SelectedIndex;
            UpdateDynamicMonth();
        }

        private void _reverseRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            _isSpecificDay = false;
            _isSpecificDayOfWeek = false;
            _isReverse = true;
            //  set the reverse day
            _reverseDay = System.Convert.ToInt32(_reverseDaysNumericControl.Value);
            EnableMonthControls();
            UpdateDynamicMonth();
        }

        private void _reverseDaysNumericControl_ValueChanged(object sender, System.EventArgs e)
        {
            _reverseDay = System.Convert.ToInt32(_reverseDaysNumericControl.Value);
            UpdateDynamicMonth();
        }

        private void _reverseMonthsNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            _reverseMonth = System.Convert.ToInt32(_reverseMonthsNumericUpDown.Value);
            UpdateDynamicMonth();
        }

        private void PromptDynamicMonthControl_VisibleChanged(object sender, System.EventArgs e)
        {
            // When the control is shown, every cached value and mode flag is rebuilt from the
            // controls, so the write below matches what the user sees. If no radio button is
            // checked, fixed-day mode is assumed.
            if (this.Visible == true)
            {
                _specificDayOfMonth = System.Convert.ToInt32(_monthDateNumericControl.Value);
                _weekNumber = _monthWeekComboBox.SelectedIndex + 1;
                _dayOfWeek = _monthDayOfWeekComboBox.SelectedIndex;
                if (_reverseRadioButton.Checked)
                {
                    _isSpecificDay = false;
                    _isSpecificDayOfWeek = false;
                    _isReverse = true;
                    //  set the reverse day
                    _reverseDay = System.Convert.ToInt32(_reverseDaysNumericControl.Value);
                    _reverseMonth = System.Convert.ToInt32(_reverseMonthsNumericUpDown.Value);
                }
                else if (_monthTheRadioButton.Checked)
                {
                    _isSpecificDay = false;
                    _isSpecificDayOfWeek = true;
                    _isReverse = false;
                }
                else
                {
                    _isSpecificDay = true;
                    _isSpecificDayOfWeek = false;
                    _isReverse = false;
                }
            }
            // Runs on both showing and hiding, so the prompt and owner dialog are updated either
            // way.
            UpdateDynamicMonth();
        }
        #endregion

        #region Dispose & components
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit Dispose call, not when the call
            // comes from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox _monthGroupBox;

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptDynamicMonthControl));
            this._monthGroupBox = new System.Windows.Forms.GroupBox();
            this._monthLabel = new System.Windows.Forms.Label();
            this._reverseMonthsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this._reverseRadioButton = new System.Windows.Forms.RadioButton();
            this._monthMonthLabel = new System.Windows.Forms.Label();
            this._monthDayOfWeekComboBox = new System.Windows.Forms.ComboBox();
            this._monthWeekComboBox = new System.Windows.Forms.ComboBox();
            this._monthDateNumericControl = new System.Windows.Forms.NumericUpDown();
            this._monthTheRadioButton = new System.Windows.Forms.RadioButton();
            this._monthDayRadioButton = new System.Windows.Forms.RadioButton();
            this._reverseDaysNumericControl = new System.Windows.Forms.NumericUpDown();
            this._monthDaysLabel = new System.Windows.Forms.Label();
            this._mozartHelpProvider = new System.Windows.Forms.HelpProvider();
            this._monthGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._reverseMonthsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._monthDateNumericControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._reverseDaysNumericControl)).BeginInit();
            this.SuspendLayout();
            // 
            // _monthGroupBox
            // 
            this._monthGroupBox.Controls.Add(this._monthLabel);
            this._monthGroupBox.Controls.Add(this._reverseMonthsNumericUpDown);
            this._monthGroupBox.Controls.Add(this._reverseRadioButton);
            this._monthGroupBox.Controls.Add(this._monthMonthLabel);
            this._monthGroupBox.Controls.Add(this._monthDayOfWeekComboBox);
            this._monthGroupBox.Controls.Add(this._monthWeekComboBox);
            this._monthGroupBox.Controls.Add(this._monthDateNumericControl);
            this._monthGroupBox.Controls.Add(this._monthTheRadioButton);
            this._monthGroupBox.Controls.Add(this._monthDayRadioButton);
            this._monthGroupBox.Controls.Add(this._reverseDaysNumericControl);
            this._monthGroupBox.Controls.Add(this._monthDaysLabel);
            resources.ApplyResources(this._monthGroupBox, "_monthGroupBox");
            this._monthGroupBox.Name = "_monthGroupBox";
            this._mozartHelpProvider.SetShowHelp(this._monthGroupBox, ((bool)(resources.GetObject("_monthGroupBox.ShowHelp"))));
            this._monthGroupBox.TabStop = false;
            // 
            // _monthLabel
            // 
            resources.ApplyResources(this._monthLabel, "_monthLabel");
            this._monthLabel.Name = "_monthLabel";
            this._mozartHelpProvider.SetShowHelp(this._monthLabel, ((bool)(resources.GetObject("_monthLabel.ShowHelp"))));
            // 
            // _reverseMonthsNumericUpDown
            // 
            resources.ApplyResources(this._reverseMonthsNumericUpDown, "_reverseMonthsNumericUpDown");
            this._reverseMonthsNumericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this._reverseMonthsNumericUpDown.Name = "_reverseMonthsNumericUpDown";
            this._mozartHelpProvider.SetShowHelp(this._reverseMonthsNumericUpDown, ((bool)(resources.GetObject("_reverseMonthsNumericUpDown.ShowHelp"))));
            this._reverseMonthsNumericUpDown.ValueChanged += new System.EventHandler(this._reverseMonthsNumericUpDown_ValueChanged);
            // 
            // _reverseRadioButton
            // 
            resources.ApplyResources(this._reverseRadioButton, "_reverseRadioButton");
            this._reverseRadioButton.Name = "_reverseRadioButton";
            this._mozartHelpProvider.SetShowHelp(this._reverseRadioButton, ((bool)(resources.GetObject("_reverseRadioButton.ShowHelp"))));
            this._reverseRadioButton.TabStop = true;
            this._reverseRadioButton.UseVisualStyleBackColor = true;
            this._reverseRadioButton.CheckedChanged += new System.EventHandler(this._reverseRadioButton_CheckedChanged);
            // 
            // _monthMonthLabel
            // 
            resources.ApplyResources(this._monthMonthLabel, "_monthMonthLabel");
            this._monthMonthLabel.Name = "_monthMonthLabel";
            this._mozartHelpProvider.SetShowHelp(this._monthMonthLabel, ((bool)(resources.GetObject("_monthMonthLabel.ShowHelp"))));
            // 
            // _monthDayOfWeekComboBox
            // 
            this._monthDayOfWeekComboBox.FormattingEnabled = true;
            this._mozartHelpProvider.SetHelpString(this._monthDayOfWeekComboBox, resources.GetString("_monthDayOfWeekComboBox.HelpString"));
            this._monthDayOfWeekComboBox.Items.AddRange(new object[] {
            resources.GetString("_monthDayOfWeekComboBox.Items"),
            resources.GetString("_monthDayOfWeekComboBox.Items1"),
            resources.GetString("_monthDayOfWeekComboBox.Items2"),
            resources.GetString("_monthDayOfWeekComboBox.Items3"),
            resources.GetString("_monthDayOfWeekComboBox.Items4"),
            resources.GetString("_monthDayOfWeekComboBox.Items5"),
            resources.GetString("_monthDayOfWeekComboBox.Items6")});
            resources.ApplyResources(this._monthDayOfWeekComboBox, "_monthDayOfWeekComboBox");
            this._monthDayOfWeekComboBox.Name = "_monthDayOfWeekComboBox";
            this._mozartHelpProvider.SetShowHelp(this._monthDayOfWeekComboBox, ((bool)(resources.GetObject("_monthDayOfWeekComboBox.ShowHelp"))));
            this._monthDayOfWeekComboBox.SelectedIndexChanged += new System.EventHandler(this._monthDayOfWeekComboBox_SelectedIndexChanged);
            // 
            // _monthWeekComboBox
            // 
            this._monthWeekComboBox.FormattingEnabled = true;
            this._mozartHelpProvider.SetHelpString(this._monthWeekComboBox, resources.GetString("_monthWeekComboBox.HelpString"));
            this._monthWeekComboBox.Items.AddRange(new object[] {
            resources.GetString("_monthWeekComboBox.Items"),
            resources.GetString("_monthWeekComboBox.Items1"),
            resources.GetString("_monthWeekComboBox.Items2"),
            resources.GetString("_monthWeekComboBox.Items3"),
            resources.GetString("_monthWeekComboBox.Items4")});
            resources.ApplyResources(this._monthWeekComboBox, "_monthWeekComboBox");
            this._monthWeekComboBox.Name = "_monthWeekComboBox";
            this._mozartHelpProvider.SetShowHelp(this._monthWeekComboBox, ((bool)(resources.GetObject("_monthWeekComboBox.ShowHelp"))));
            this._monthWeekComboBox.SelectedIndexChanged += new System.EventHandler(this._monthWeekComboBox_SelectedIndexChanged);
            // 
            // _monthDateNumericControl
            // 
            resources.ApplyResources(this._monthDateNumericControl, "_monthDateNumericControl");
            this._monthDateNumericControl.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this._monthDateNumericControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._monthDateNumericControl.Name = "_monthDateNumericControl";
            this._mozartHelpProvider.SetShowHelp(this._monthDateNumericControl, ((bool)(resources.GetObject("_monthDateNumericControl.ShowHelp"))));
            this._monthDateNumericControl.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._monthDateNumericControl.ValueChanged += new System.EventHandler(this._monthDateNumericControl_ValueChanged);
            // 
            // _monthTheRadioButton
            // 
            this._mozartHelpProvider.SetHelpString(this._monthTheRadioButton, resources.GetString("_monthTheRadioButton.HelpString"));
            resources.ApplyResources(this._monthTheRadioButton, "_monthTheRadioButton");
            this._monthTheRadioButton.Name = "_monthTheRadioButton";
            this._mozartHelpProvider.SetShowHelp(this._monthTheRadioButton, ((bool)(resources.GetObject("_monthTheRadioButton.ShowHelp"))));
            this._monthTheRadioButton.TabStop = true;
            this._monthTheRadioButton.UseVisualStyleBackColor = true;
            this._monthTheRadioButton.CheckedChanged += new System.EventHandler(this._monthTheRadioButton_CheckedChanged);
            // 
            // _monthDayRadioButton
            // 
            this._mozartHelpProvider.SetHelpString(this._monthDayRadioButton, resources.GetString("_monthDayRadioButton.HelpString"));
            resources.ApplyResources(this._monthDayRadioButton, "_monthDayRadioButton");
            this._monthDayRadioButton.Name = "_monthDayRadioButton";
            this._mozartHelpProvider.SetShowHelp(this._monthDayRadioButton, ((bool)(resources.GetObject("_monthDayRadioButton.ShowHelp"))));
            this._monthDayRadioButton.TabStop = true;
            this._monthDayRadioButton.UseVisualStyleBackColor = true;
            this._monthDayRadioButton.CheckedChanged += new System.EventHandler(this._monthDayRadioButton_CheckedChanged);
            // 
            // _reverseDaysNumericControl
            // 
            resources.ApplyResources(this._reverseDaysNumericControl, "_reverseDaysNumericControl");
            this._reverseDaysNumericControl.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this._reverseDaysNumericControl.Name = "_reverseDaysNumericControl";
            this._mozartHelpProvider.SetShowHelp(this._reverseDaysNumericControl, ((bool)(resources.GetObject("_reverseDaysNumericControl.ShowHelp"))));
            this._reverseDaysNumericControl.ValueChanged += new System.EventHandler(this._reverseDaysNumericControl_ValueChanged);
            // 
            // _monthDaysLabel
            // 
            resources.ApplyResources(this._monthDaysLabel, "_monthDaysLabel");
            this._monthDaysLabel.Name = "_monthDaysLabel";
            this._mozartHelpProvider.SetShowHelp(this._monthDaysLabel, ((bool)(resources.GetObject("_monthDaysLabel.ShowHelp"))));
            // 
            // PromptDynamicMonthControl
            // 
            this.Controls.Add(this._monthGroupBox);
            this.Name = "PromptDynamicMonthControl";
            this._mozartHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this.VisibleChanged += new System.EventHandler(this.PromptDynamicMonthControl_VisibleChanged);
            this._monthGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._reverseMonthsNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._monthDateNumericControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._reverseDaysNumericControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region controls
        private System.Windows.Forms.Label _monthMonthLabel;
        private System.Windows.Forms.ComboBox _monthDayOfWeekComboBox;
        private System.Windows.Forms.ComboBox _monthWeekComboBox;
        /// <summary>
        /// Limited to 1 through 31 by the designer settings, so a fixed day is always positive and
        /// Initialize reads it back as fixed-day mode.
        /// </summary>
        private System.Windows.Forms.NumericUpDown _monthDateNumericControl;
        private System.Windows.Forms.RadioButton _monthTheRadioButton;
        private System.Windows.Forms.RadioButton _monthDayRadioButton;
        /// <summary>
        /// Allows 0 through 31; 0 is stored as 0, not as a negative number.
        /// </summary>
        private System.Windows.Forms.NumericUpDown _reverseDaysNumericControl;
        private System.Windows.Forms.Label _monthDaysLabel;
        private System.Windows.Forms.RadioButton _reverseRadioButton;
        /// <summary>
        /// Allows 0 through 99999 months back.
        /// </summary>
        private System.Windows.Forms.NumericUpDown _reverseMonthsNumericUpDown;
        private System.Windows.Forms.Label _monthLabel;
        /// <summary>
        /// Supplies the resource help strings and show-help settings for the child controls.
        /// </summary>
        private System.Windows.Forms.HelpProvider _mozartHelpProvider;
        #endregion
    }
}
