/*
 * Lets the user edit the default answer of a date/time prompt, either as a fixed date or as a
 * dynamic date worked out from today, plus a fixed or relative hour and minute. Initialize copies
 * the prompt's DateTimePrompt settings into the controls while _initialized is false, so the
 * change events raised during loading only adjust enabling and the previews. After loading, each
 * control event writes its value back into DateTimePrompt and refreshes the preview text boxes
 * from ResolveDynamicDate. Week, month and year rules come from three sub-controls, and only one
 * of them is visible at a time. OK builds a summary string that callers read through
 * DynamicDateText, and Initialize must run before the dialog is shown because every handler reads
 * _prompt.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace MineVio
{
	/// <summary>
	/// Summary description for PromptDateTimeDialog.
	/// </summary>
	internal class PromptDateTimeDialog : Form
	{
		/// <summary>
		/// Shared state for the whole dialog: Initialize reads its DateTimePrompt to fill the
		/// controls, and every handler writes back into that same object once _initialized is true.
		/// </summary>
		private BelraBex.Prompt _prompt = null;
		/// <summary>
		/// Guards write-back: while it is false, the events raised by Initialize setting control
		/// values only refresh the previews and leave the prompt's stored answer alone.
		/// </summary>
		private bool _initialized = false;
		//this is the dynamic date the user has chosen
		private string _dynamicDateText = null;
		/// <summary>
		/// Help provider that InitializeComponent attaches keywords, navigators and help strings to
		/// for each control, using resource values.
		/// </summary>
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.Button _okButton;
		private System.Windows.Forms.TabControl _dateTimeTabControl;
		private System.Windows.Forms.TabPage _dateTabPage;
		private System.Windows.Forms.TabPage _timeTabPage;
		private System.Windows.Forms.GroupBox _dateGroupBox;
		/// <summary>
		/// The date radio buttons and the week, month and year radio buttons have AutoCheck turned
		/// off in InitializeComponent, so their Checked state changes only through code such as the
		/// Click handlers below.
		/// </summary>
		private System.Windows.Forms.RadioButton _dynamicDateRadioButton;
		private System.Windows.Forms.DateTimePicker _dateTimePicker;
		private System.Windows.Forms.RadioButton _staticDateRadioButton;
		private System.Windows.Forms.GroupBox _timeGroupBox;
		private System.Windows.Forms.Label _hoursLabel;
		private System.Windows.Forms.Label _thisHourLabel;
		/// <summary>
		/// Static hour picker, limited to 1–12 in InitializeComponent; AM/PM comes from
		/// _amPmComboBox, where index 1 means PM.
		/// </summary>
		private System.Windows.Forms.NumericUpDown _hourNumericUpDown;
		private System.Windows.Forms.ComboBox _amPmComboBox;
		private System.Windows.Forms.Label _minutesLabel;
		private System.Windows.Forms.NumericUpDown _dynamicMinuteNumericUpDown;
		private System.Windows.Forms.ComboBox _minuteComboBox;
		/// <summary>
		/// Hour offset count, 0–99999; the sign comes from _hourComboBox, where index 0 is plus and
		/// index 1 is minus, as for the day, month and minute offsets.
		/// </summary>
		private System.Windows.Forms.NumericUpDown _hoursNumericUpDown;
		private System.Windows.Forms.ComboBox _hourComboBox;
		private System.Windows.Forms.RadioButton _dynamicHourRadioButton;
		private System.Windows.Forms.RadioButton _staticHourRadioButton;
		private System.Windows.Forms.RadioButton _monthlyRadioButton;
		private System.Windows.Forms.RadioButton _weeklyRadioButton;
		private System.Windows.Forms.ComboBox _daysComboBox;
		private System.Windows.Forms.NumericUpDown _daysNumericUpDown;
		private System.Windows.Forms.ComboBox _monthsComboBox;
		private System.Windows.Forms.Label _daysLabel;		
		private System.Windows.Forms.NumericUpDown _monthsNumericUpDown;
		private System.Windows.Forms.Label _monthsLabel;
		private System.Windows.Forms.Label _todayLabel;
		private System.Windows.Forms.Label _viewPointLabel;
		private System.Windows.Forms.CheckBox _dateAdjustmentCheckBox;
		private System.Windows.Forms.RadioButton _yearlyRadioButton;
		private System.Windows.Forms.GroupBox _hourGroupBox;
		private System.Windows.Forms.Label _hourLabel;
		private System.Windows.Forms.GroupBox _minuteGroupBox;
		private System.Windows.Forms.Label _minuteLabel;
		private System.Windows.Forms.RadioButton _staticMinuteRadioButton;
		private System.Windows.Forms.NumericUpDown _minuteNumericUpDown;
		private System.Windows.Forms.RadioButton _dynamicMinuteRadioButton;
		private System.Windows.Forms.Label _thisMinuteLabel;
		/// <summary>
		/// Editors for the week, month and year rules; EnableDynamicDateControls shows only the one
		/// whose radio button is checked.
		/// </summary>
		private PromptDynamicWeekControl _promptDynamicWeekControl;
		private PromptDynamicYearControl _promptDynamicYearControl;
		private PromptDynamicMonthControl _promptDynamicMonthControl;
		private System.Windows.Forms.GroupBox _datePreviewGroupBox;
		private System.Windows.Forms.Label _dynamicDateLabel;
		private System.Windows.Forms.Label _currentDateLabel;
		private System.Windows.Forms.TextBox _resolvedDateTextBox;
		private System.Windows.Forms.TextBox _currentDateTextBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox _resolvedTimeTextBox;
		private System.Windows.Forms.TextBox _currentTimeTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

		public PromptDateTimeDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Loads the prompt into the controls, sets picker limits, drops the time tab when no time
		/// is shown, and then fills in either the stored default answer or the current clock time;
		/// _initialized is set only at the end.
		/// </summary>
		internal void Initialize( string dateString, string timeString, BelraBex.Prompt prompt)
		{
			// Assigned first because the Checked assignments below raise handlers that call
			// UpdateDynamicDate, which dereferences _prompt.
			_prompt = prompt;
			// Starts every section in static mode; the default-answer branch below switches to
			// dynamic where the prompt asks for it.
			_staticDateRadioButton.Checked = true;
			_staticHourRadioButton.Checked = true;
			_staticMinuteRadioButton.Checked = true;
			_promptDynamicWeekControl.Visible = true;
			_promptDynamicMonthControl.Visible = false;
			_promptDynamicYearControl.Visible = false;
			// Each sub-control gets the prompt and this dialog before any of its values are read
			// by UpdateDynamicWeekMonthYear.
			_promptDynamicMonthControl.Initialize(prompt, this);
			_promptDynamicWeekControl.Initialize(prompt, this);
			_promptDynamicYearControl.Initialize(prompt, this);
			_dateAdjustmentCheckBox.Checked = false;
			_daysComboBox.SelectedIndex = 0;
			_monthsComboBox.SelectedIndex = 0;
			_hourComboBox.SelectedIndex = 0;
			_minuteComboBox.SelectedIndex = 0;
			// A throwaway picker parses the Minimum and Maximum strings through its Text property,
			// so the real picker is limited only when the parse succeeds.
			DateTimePicker tempDateTimePicker = new DateTimePicker();
			try
			{
				// A limit that is null, empty or unparsable is skipped by the catch, and the
				// picker keeps its existing range.
				if(_prompt.Minimum != null && _prompt.Minimum.Length > 0)
				{
					tempDateTimePicker.Text = _prompt.Minimum;
					_dateTimePicker.MinDate = tempDateTimePicker.Value;
				}
			}
			catch
			{
				//can't do anything, just won't set to min
			}//end catch

			try
			{
				if(_prompt.Maximum != null && _prompt.Maximum.Length > 0)
				{
					tempDateTimePicker.Text = _prompt.Maximum;
					_dateTimePicker.MaxDate = tempDateTimePicker.Value;
				}
			}
			catch
			{
				//can't do anything, just won't set to max
			}//end catch
			if(!_prompt.DateTimePrompt.ShowTime)
			{
				// Index 1 is _timeTabPage, the second page added in InitializeComponent; after
				// removal, only the date tab remains.
				_dateTimeTabControl.TabPages.RemoveAt(1);
			}//end if


			// Without a stored default answer, the else branch seeds the static hour and minute
			// from the clock instead.
			if(_prompt.DateTimePrompt.HasDefaultAnswer)
			{
				if(_prompt.DateTimePrompt.IsStaticDate)
				{
					try
					{
						if(_prompt.DateTimePrompt.Answer != null)
						{
							// Answer takes priority over StaticDate; a value that the picker
							// cannot parse lands in the catch and leaves the picker unchanged.
							_dateTimePicker.Text = _prompt.DateTimePrompt.Answer;
							// Writes the parsed date back as a short date string, so StaticDate
							// takes the same form that the picker handler stores later.
							_prompt.DateTimePrompt.StaticDate = _dateTimePicker.Value.ToShortDateString();
						}
						else
						{
							_dateTimePicker.Text = _prompt.DateTimePrompt.StaticDate;
						}
					}
					catch
					{
						//just won't set the value
					}
				}
				else
				{
					// Dynamic sub-controls start disabled; they become enabled again only if one
					// of the rule branches below checks _dateAdjustmentCheckBox before the dynamic
					// handler runs.
					_promptDynamicMonthControl.Enabled = false;
					_promptDynamicWeekControl.Enabled = false;
					_promptDynamicYearControl.Enabled = false;

					// Offsets are split into a magnitude and a sign; for example, AdditionalDays =
					// -3 gives 3 in the up-down control and index 1 (minus) in the combo box.
					if(_prompt.DateTimePrompt.AdditionalDays != 0)
					{
						_daysNumericUpDown.Value = Math.Abs(_prompt.DateTimePrompt.AdditionalDays);
					}
					else
					{
						_daysNumericUpDown.Value = 0;
					}

					// Only a negative offset changes the combo box; zero or positive values keep
					// index 0 (plus), set earlier in this method.
					if(_prompt.DateTimePrompt.AdditionalDays < 0)
					{
						_daysComboBox.SelectedIndex = 1;
					}

					if(_prompt.DateTimePrompt.AdditionalMonths != 0)
					{
						_monthsNumericUpDown.Value = Math.Abs(_prompt.DateTimePrompt.AdditionalMonths);
					}
					else
					{
						_monthsNumericUpDown.Value = 0;
					}

					if(_prompt.DateTimePrompt.AdditionalMonths < 0)
					{
						_monthsComboBox.SelectedIndex = 1;
					}
					// A rule of week, month or year checks _dateAdjustmentCheckBox and the
					// matching radio button; any other type leaves the checkbox unchecked from
					// earlier in this method.
					if (_prompt.DateTimePrompt.DynamicDateType == BelraBex.EnumDynamicDateType.DYNAMIC_DATE_WEEK)
					{
						_dateAdjustmentCheckBox.Checked = true;
						_weeklyRadioButton.Checked = true;
						_monthlyRadioButton.Checked = false;
						_yearlyRadioButton.Checked = false;
					}
					else if (_prompt.DateTimePrompt.DynamicDateType == BelraBex.EnumDynamicDateType.DYNAMIC_DATE_MONTH)
					{
						_dateAdjustmentCheckBox.Checked = true;
						_weeklyRadioButton.Checked = false;
						_monthlyRadioButton.Checked = true;
						_yearlyRadioButton.Checked = false;
					}
					else if (_prompt.DateTimePrompt.DynamicDateType == BelraBex.EnumDynamicDateType.DYNAMIC_DATE_YEAR)
					{
						_dateAdjustmentCheckBox.Checked = true;
						_weeklyRadioButton.Checked = false;
						_monthlyRadioButton.Checked = false;
						_yearlyRadioButton.Checked = true;
					}
				   // The date radio buttons do not uncheck each other (AutoCheck is off), so both
				   // states are set explicitly.
				   _staticDateRadioButton.Checked = false;
				   _dynamicDateRadioButton.Checked = true;
				   // Runs the dynamic handler directly, whether or not the assignment above raised
				   // CheckedChanged, so the week, month and year controls are enabled to match the
				   // checkbox.
				   _dynamicDateRadioButton_CheckedChanged(null,null);
				}

				// The hour is either an offset split into magnitude and sign, like the day offset,
				// or a fixed clock hour.
				if(_prompt.DateTimePrompt.IsDynamicHour)
				{
					if(_prompt.DateTimePrompt.AdditionalHours != 0)
					{
						_hoursNumericUpDown.Value = Math.Abs(_prompt.DateTimePrompt.AdditionalHours);
					}
					else
					{
						_hoursNumericUpDown.Value = 0;
					}
					if(_prompt.DateTimePrompt.AdditionalHours < 0)
					{
						_hourComboBox.SelectedIndex = 1;
					}
					_dynamicHourRadioButton.Checked = true;
				}
				else
				{
					// StaticHour can arrive as a 24-hour value; for example, 15 sets IsHourPM and
					// shows 3, 12 stays 12 with the stored flag, and 24 shows 12 without setting
					// the flag.
					int hour = _prompt.DateTimePrompt.StaticHour;
					if(hour > 12)
					{
						if(hour < 24)
						{
							_prompt.DateTimePrompt.IsHourPM = true;
						}
						//hour should be between 0 and 12
						hour = _prompt.DateTimePrompt.StaticHour - 12;
					}
					// The up-down control's minimum is 1, so an hour of 0 is skipped and the
					// control keeps its current value.
					if(hour > 0)
					{
						_hourNumericUpDown.Value = hour;
					}
					// AM/PM combo box index 1 is PM and index 0 is AM, matching how
					// UpdateStaticHour reads it back.
					if(_prompt.DateTimePrompt.IsHourPM)
					{
						_amPmComboBox.SelectedIndex = 1;
					}
					else
					{
						_amPmComboBox.SelectedIndex = 0;
					}
					_staticHourRadioButton.Checked = true;
				}

				if(_prompt.DateTimePrompt.IsDynamicMinute)
				{
					_dynamicMinuteRadioButton.Checked = true;
					if(_prompt.DateTimePrompt.AdditionalMinutes != 0)
					{
						_dynamicMinuteNumericUpDown.Value = Math.Abs(_prompt.DateTimePrompt.AdditionalMinutes);
					}
					else
					{
						_dynamicMinuteNumericUpDown.Value = 0;
					}
					if(_prompt.DateTimePrompt.AdditionalMinutes < 0)
					{
						_minuteComboBox.SelectedIndex = 1;
					}
				}
				else
				{
					_minuteNumericUpDown.Value = _prompt.DateTimePrompt.StaticMinute;
					_staticMinuteRadioButton.Checked = true;
				}
			}
			else
			{
				// With no default answer, the current clock time is converted to 12-hour form; for
				// example, 14:05 gives PM and hour 2, 12:30 gives PM and hour 12, and 0:10 gives
				// hour 12.
				int defaultHour = DateTime.Now.Hour;
				// Any hour from 12 upward is PM, but only hours above 12 are reduced by 12.
				if(defaultHour > 11)
				{
					_amPmComboBox.SelectedIndex = 1;
					_prompt.DateTimePrompt.IsHourPM = true;
					if(defaultHour > 12)
					{
						defaultHour = defaultHour - 12;
					}
				}
				else if(defaultHour == 0)
				{
					defaultHour = 12;
				}
				_hourNumericUpDown.Value = defaultHour;
				// Written directly because _initialized is still false, so the up-down control's
				// ValueChanged handler does not store the value.
				_prompt.DateTimePrompt.StaticHour =defaultHour;
				_minuteNumericUpDown.Value = DateTime.Now.Minute;
				_prompt.DateTimePrompt.StaticMinute = Convert.ToInt32(_minuteNumericUpDown.Value);
			}
			
			// Fills both preview pairs once the controls reflect the prompt; the time preview is
			// filled only when the time tab was kept.
			UpdateDynamicDate();
			if(_prompt.DateTimePrompt.ShowTime)
			{
				UpdateDynamicTime();
			}
			// Set last, so that from now on control events write into the prompt.
			_initialized = true;
		}

		/// <summary>
		/// Shows today's long date next to the date from ResolveDynamicDate; it is internal, unlike
		/// the other update methods, so it can be called from outside this class.
		/// </summary>
		internal void UpdateDynamicDate()
		{
			_currentDateTextBox.Text = System.DateTime.Now.ToLongDateString();
			DateTime resolvedDate = _prompt.DateTimePrompt.ResolveDynamicDate();
			_resolvedDateTextBox.Text = resolvedDate.ToLongDateString();		
		}

		/// <summary>
		/// Uses the same ResolveDynamicDate result as the date preview and shows only its time part
		/// beside the current clock time.
		/// </summary>
		private void UpdateDynamicTime()
		{
			_currentTimeTextBox.Text =DateTime.Now.ToLongTimeString();
			DateTime resolvedDate = _prompt.DateTimePrompt.ResolveDynamicDate();
			_resolvedTimeTextBox.Text = resolvedDate.ToLongTimeString();		
		}

		/// <summary>
		/// Turns the day magnitude and sign into a signed AdditionalDays value; for example, 5 with
		/// index 1 stores -5, and 0 stores 0 whatever the sign is. The preview is refreshed even
		/// before initialization.
		/// </summary>
		private void UpdateDynamicDays()
		{
			if(_initialized)
			{
				// A zero magnitude always stores 0, so the sign combo box has no effect at zero.
				if(_daysNumericUpDown.Value > 0)
				{
					if(_daysComboBox.SelectedIndex == 0)
					{
						//plus sign
						_prompt.DateTimePrompt.AdditionalDays = Convert.ToInt32(_daysNumericUpDown.Value);
					}
					else
					{
						_prompt.DateTimePrompt.AdditionalDays = -1 * Convert.ToInt32(_daysNumericUpDown.Value);
					}
				}
				else
				{
					_prompt.DateTimePrompt.AdditionalDays = 0;
				}
			}
			UpdateDynamicDate();
		}

		/// <summary>
		/// Same magnitude-and-sign conversion as UpdateDynamicDays, applied to AdditionalMonths.
		/// </summary>
		private void UpdateDynamicMonths()
		{
			if(_initialized)
			{
				if(_monthsNumericUpDown.Value > 0)
				{
					if(_monthsComboBox.SelectedIndex == 0)
					{
						//plus sign
						_prompt.DateTimePrompt.AdditionalMonths = Convert.ToInt32(_monthsNumericUpDown.Value);
					}
					else
					{
						_prompt.DateTimePrompt.AdditionalMonths = -1 * Convert.ToInt32(_monthsNumericUpDown.Value);
					}
				}
				else
				{
					_prompt.DateTimePrompt.AdditionalMonths = 0;
				}
			}
			UpdateDynamicDate();
		}

		/// <summary>
		/// Copies the week, month or year rule from the visible sub-control into the prompt, based
		/// on the checkbox and the checked radio button.
		/// </summary>
		private void UpdateDynamicWeekMonthYear()
		{	
			if(_initialized)
			{
				// With the checkbox cleared, the rule type becomes DYNAMIC_DATE_TODAY and the
				// sub-control values are ignored.
				if(!_dateAdjustmentCheckBox.Checked)
				{
					//dynamic date is today
					_prompt.DateTimePrompt.DynamicDateType = BelraBex.EnumDynamicDateType.DYNAMIC_DATE_TODAY;
				}
				else if(_weeklyRadioButton.Checked)
				{
					//dynamic date is week, day of week
					
					_prompt.DateTimePrompt.DynamicDateType =BelraBex.EnumDynamicDateType.DYNAMIC_DATE_WEEK;
	
					_prompt.DateTimePrompt.DayOfWeek = _promptDynamicWeekControl.DayOfWeek;
				}
				else if(_monthlyRadioButton.Checked)
				{
					//dynamic date is month, specific day or or specific day of week
					_prompt.DateTimePrompt.DynamicDateType = BelraBex.EnumDynamicDateType.DYNAMIC_DATE_MONTH;
					// The month sub-control offers three forms: a specific day, a weekday in a
					// numbered week, or a reverse form. Each branch writes only the fields that
					// form uses and zeroes some of the others.
					if(_promptDynamicMonthControl.IsSpecificDay)
					{
						_prompt.DateTimePrompt.SpecificDayOfMonth = _promptDynamicMonthControl.SpecificDayOfMonth;
					}
					else if(_promptDynamicMonthControl.IsSpecificDayOfWeek)
					{
						_prompt.DateTimePrompt.WeekNumber = _promptDynamicMonthControl.WeekNumber;
						_prompt.DateTimePrompt.DayOfWeek = _promptDynamicMonthControl.DayOfWeek;
						_prompt.DateTimePrompt.SpecificDayOfMonth = 0;
					}
					else
					{
						//reverse date
						_prompt.DateTimePrompt.MonthOfYear = _promptDynamicMonthControl.ReverseMonth * -1; 
						// Together with the line above, this stores the reverse month and day as
						// negative numbers; for example, ReverseMonth 2 and ReverseDay 5 become
						// MonthOfYear -2 and SpecificDayOfMonth -5.
						_prompt.DateTimePrompt.SpecificDayOfMonth = _promptDynamicMonthControl.ReverseDay * -1;
						_prompt.DateTimePrompt.WeekNumber = 0;
						
					}	
				}
				else if(_yearlyRadioButton.Checked)
				{				
					//dynamic date is year, specific date or specific day of week
					_prompt.DateTimePrompt.DynamicDateType = BelraBex.EnumDynamicDateType.DYNAMIC_DATE_YEAR;
					// The year rule is either a month and day, or a week number, weekday and month
					// with SpecificDayOfMonth set to 0.
					if(_promptDynamicYearControl.IsSpecificDate)
					{
						_prompt.DateTimePrompt.MonthOfYear = _promptDynamicYearControl.MonthOfYear;
						_prompt.DateTimePrompt.SpecificDayOfMonth = _promptDynamicYearControl.SpecificDayOfMonth;
					}
					else
					{
						_prompt.DateTimePrompt.WeekNumber = _promptDynamicYearControl.WeekNumber;
						_prompt.DateTimePrompt.DayOfWeek = _promptDynamicYearControl.DayOfWeek;
						_prompt.DateTimePrompt.MonthOfYear = _promptDynamicYearControl.WeekMonth;
						_prompt.DateTimePrompt.SpecificDayOfMonth = 0;
					}
				}
			}
			
			UpdateDynamicDate();
		}

		/// <summary>
		/// Stores the 1–12 hour and the AM/PM flag; unlike Initialize, this method does not convert
		/// the hour to 24-hour form.
		/// </summary>
		private void UpdateStaticHour()
		{
			if(_initialized)
			{
				_prompt.DateTimePrompt.StaticHour = Convert.ToInt32(_hourNumericUpDown.Value);		
				// Any index other than 1, including no selection, is treated as AM.
				if(_amPmComboBox.SelectedIndex == 1)
				{
					_prompt.DateTimePrompt.IsHourPM = true;
				}
				else
				{
					_prompt.DateTimePrompt.IsHourPM = false;
				}
			}
			UpdateDynamicTime();
		}

		/// <summary>
		/// Same magnitude-and-sign conversion as the day offset, applied to AdditionalHours; the
		/// time preview is refreshed afterwards.
		/// </summary>
		private void UpdateDynamicHour()
		{
			if(_initialized)
			{
				if(_hoursNumericUpDown.Value > 0)
				{
					if(_hourComboBox.SelectedIndex == 0)
					{
						_prompt.DateTimePrompt.AdditionalHours = Convert.ToInt32(_hoursNumericUpDown.Value);
					}
					else
					{
						_prompt.DateTimePrompt.AdditionalHours = -1 *Convert.ToInt32(_hoursNumericUpDown.Value);
					}
				}
				else
				{
					_prompt.DateTimePrompt.AdditionalHours = 0;
				}
			}			
			UpdateDynamicTime();
		}

		/// <summary>
		/// Same magnitude-and-sign conversion, applied to AdditionalMinutes from the minute offset
		/// up-down control.
		/// </summary>
		private void UpdateDynamicMinute()
		{
			if(_initialized)
			{
				if(_dynamicMinuteNumericUpDown.Value > 0)
				{
					if(_minuteComboBox.SelectedIndex == 0)
					{
						_prompt.DateTimePrompt.AdditionalMinutes = Convert.ToInt32(_dynamicMinuteNumericUpDown.Value);
					}
					else
					{
						_prompt.DateTimePrompt.AdditionalMinutes = -1 *Convert.ToInt32(_dynamicMinuteNumericUpDown.Value);
					}
				}
				else
				{
					_prompt.DateTimePrompt.AdditionalMinutes = 0;
				}
			}			
			UpdateDynamicTime();
		}


		/// <summary>
		/// When the user clicks OK, the Dialog is closed and readback is this string.
		/// It represents the user's choice for a dynamic date.
		/// </summary>
		internal string DynamicDateText
		{
			get
			{
				return _dynamicDateText;
			}
		}

        /// <summary>
        /// Enables the picker only in static mode and every dynamic-date control only in dynamic
        /// mode; the dynamic handler then narrows week, month and year enabling to the checkbox.
        /// </summary>
        private void EnableDateControls()
        {
            _dateTimePicker.Enabled = _staticDateRadioButton.Checked;
            _viewPointLabel.Enabled = !_staticDateRadioButton.Checked;
            _todayLabel.Enabled = !_staticDateRadioButton.Checked;
            _dateAdjustmentCheckBox.Enabled = !_staticDateRadioButton.Checked;
            _daysComboBox.Enabled = !_staticDateRadioButton.Checked;
            _daysNumericUpDown.Enabled = !_staticDateRadioButton.Checked;
            _daysLabel.Enabled = !_staticDateRadioButton.Checked;
            _monthsComboBox.Enabled = !_staticDateRadioButton.Checked;
            _monthsLabel.Enabled = !_staticDateRadioButton.Checked;
            _monthsNumericUpDown.Enabled = !_staticDateRadioButton.Checked;
            _weeklyRadioButton.Enabled = !_staticDateRadioButton.Checked;
            _monthlyRadioButton.Enabled = !_staticDateRadioButton.Checked;
            _yearlyRadioButton.Enabled = !_staticDateRadioButton.Checked;
        }
        /// <summary>
        /// Shows the sub-control that matches the checked rule radio button; since these radio
        /// buttons have AutoCheck off, more than one could be visible if more than one were
        /// checked.
        /// </summary>
        private void EnableDynamicDateControls()
        {
            _promptDynamicWeekControl.Visible = _weeklyRadioButton.Checked;
            _promptDynamicMonthControl.Visible = _monthlyRadioButton.Checked;
            _promptDynamicYearControl.Visible = _yearlyRadioButton.Checked;
        }

        /// <summary>
        /// Raised both when static is checked and when it is unchecked, so it updates enabling and,
        /// once initialized, either stores the picker date or copies all dynamic settings.
        /// </summary>
        private void _staticDateRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            EnableDateControls();

            _promptDynamicMonthControl.Enabled = !_staticDateRadioButton.Checked;
            _promptDynamicWeekControl.Enabled = !_staticDateRadioButton.Checked;
            _promptDynamicYearControl.Enabled = !_staticDateRadioButton.Checked;

            // IsStaticDate follows the radio button; switching to dynamic re-runs the three
            // dynamic updates so the prompt matches what the controls show.
            if (_initialized)
            {
                //reset all the values
                _prompt.DateTimePrompt.IsStaticDate = _staticDateRadioButton.Checked;

                if (_prompt.DateTimePrompt.IsStaticDate)
                {
                    _prompt.DateTimePrompt.StaticDate = _dateTimePicker.Value.ToShortDateString();
                }
                else
                {
                    UpdateDynamicDays();
                    UpdateDynamicMonths();
                    UpdateDynamicWeekMonthYear();
                }
            }
            UpdateDynamicDate();
        }

        /// <summary>
        /// Mirror of the static handler; it also enables the week, month and year controls only
        /// when the date adjustment checkbox is checked.
        /// </summary>
        private void _dynamicDateRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            EnableDateControls();
            // Overrides EnableDateControls, which enabled these controls whenever the dynamic mode
            // was selected.
            _weeklyRadioButton.Enabled = _dateAdjustmentCheckBox.Checked;
            _monthlyRadioButton.Enabled = _dateAdjustmentCheckBox.Checked;
            _yearlyRadioButton.Enabled = _dateAdjustmentCheckBox.Checked;
            _promptDynamicMonthControl.Enabled = _dateAdjustmentCheckBox.Checked;
            _promptDynamicWeekControl.Enabled = _dateAdjustmentCheckBox.Checked;
            _promptDynamicYearControl.Enabled = _dateAdjustmentCheckBox.Checked;
            if (_initialized)
            {
                //reset all the values
                _prompt.DateTimePrompt.IsStaticDate = !_dynamicDateRadioButton.Checked;

                if (_prompt.DateTimePrompt.IsStaticDate)
                {
                    _prompt.DateTimePrompt.StaticDate = _dateTimePicker.Value.ToShortDateString();
                }
                else
                {
                    UpdateDynamicDays();
                    UpdateDynamicMonths();
                    UpdateDynamicWeekMonthYear();
                }
            }
            UpdateDynamicDate();
        }

        /// <summary>
        /// Fixed-hour controls are enabled when the static hour radio button is checked, and offset
        /// controls are enabled otherwise.
        /// </summary>
        private void EnableHoursControls()
        {
            _hourLabel.Enabled = _staticHourRadioButton.Checked;
            _hourNumericUpDown.Enabled = _staticHourRadioButton.Checked;
            _amPmComboBox.Enabled = _staticHourRadioButton.Checked;

            _thisHourLabel.Enabled = !_staticHourRadioButton.Checked;
            _hourComboBox.Enabled = !_staticHourRadioButton.Checked;
            _hoursNumericUpDown.Enabled = !_staticHourRadioButton.Checked;
            _hoursLabel.Enabled = !_staticHourRadioButton.Checked;
        }

        private void EnableMinutesControls()
        {
            _minuteLabel.Enabled = _staticMinuteRadioButton.Checked;
            _minuteNumericUpDown.Enabled = _staticMinuteRadioButton.Checked;

            _thisMinuteLabel.Enabled = !_staticMinuteRadioButton.Checked;
            _minuteComboBox.Enabled = !_staticMinuteRadioButton.Checked;
            _dynamicMinuteNumericUpDown.Enabled = !_staticMinuteRadioButton.Checked;
            _minutesLabel.Enabled = !_staticMinuteRadioButton.Checked;
        }

		/// <summary>
		/// The button's DialogResult is Cancel in InitializeComponent; values that handlers already
		/// wrote into the prompt are not restored here.
		/// </summary>
		private void _cancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Marks the prompt as having a default answer, so reopening the dialog on it loads these
		/// settings in Initialize.
		/// </summary>
		private void _okButton_Click(object sender, EventArgs e)
		{
			_prompt.DateTimePrompt.HasDefaultAnswer = true;
			// The summary is captured before closing so that DynamicDateText can return it after
			// ShowDialog returns.
			_dynamicDateText = _prompt.DateTimePrompt.GenerateDynamicDateTimeSummary(false);
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Both checking and unchecking refresh which sub-control is visible, but only checking
		/// sets the rule type; the sub-control's own fields are copied later by
		/// UpdateDynamicWeekMonthYear.
		/// </summary>
		private void _weeklyRadioButton_CheckedChanged(object sender, EventArgs e)
		{
           EnableDynamicDateControls();
			if(_initialized && _weeklyRadioButton.Checked)
			{
				_prompt.DateTimePrompt.DynamicDateType = BelraBex.EnumDynamicDateType.DYNAMIC_DATE_WEEK;
            }
            UpdateDynamicDate();
		}

		private void _monthlyRadioButton_CheckedChanged(object sender, EventArgs e)
		{
            EnableDynamicDateControls();
			if(_initialized && _monthlyRadioButton.Checked)
			{
				_prompt.DateTimePrompt.DynamicDateType = BelraBex.EnumDynamicDateType.DYNAMIC_DATE_MONTH;
            }
            UpdateDynamicDate();
		}

		private void _yearlyRadioButton_CheckedChanged(object sender, EventArgs e)
		{
            EnableDynamicDateControls();
			if(_initialized && _yearlyRadioButton.Checked)
			{
				_prompt.DateTimePrompt.DynamicDateType = BelraBex.EnumDynamicDateType.DYNAMIC_DATE_YEAR;
            }
            UpdateDynamicDate();
		}

		/// <summary>
		/// Enables or disables the rule controls together and re-stores the rule, so clearing the
		/// checkbox sets the type to today.
		/// </summary>
		private void _dateAdjustmentCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			_weeklyRadioButton.Enabled = _dateAdjustmentCheckBox.Checked;
			_monthlyRadioButton.Enabled = _dateAdjustmentCheckBox.Checked;
			_yearlyRadioButton.Enabled = _dateAdjustmentCheckBox.Checked;
			_promptDynamicMonthControl.Enabled = _dateAdjustmentCheckBox.Checked;
			_promptDynamicWeekControl.Enabled = _dateAdjustmentCheckBox.Checked;
			_promptDynamicYearControl.Enabled = _dateAdjustmentCheckBox.Checked;
			UpdateDynamicWeekMonthYear();
		}

		/// <summary>
		/// IsDynamicHour follows the inverse of this button; UpdateStaticHour runs in both
		/// directions, so the fixed hour and AM/PM are stored even when switching to the offset.
		/// </summary>
		private void _staticHourRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			EnableHoursControls();
			
			if(_initialized)
			{
				_prompt.DateTimePrompt.IsDynamicHour = !_staticHourRadioButton.Checked;
			}
			UpdateStaticHour();
			
		}

		/// <summary>
		/// Once initialized, this stores either the fixed hour or the signed offset, depending on
		/// which mode is now selected.
		/// </summary>
		private void _dynamicHourRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			EnableHoursControls();
			
			if(_initialized)
			{
				_prompt.DateTimePrompt.IsDynamicHour = _dynamicHourRadioButton.Checked;
				if(!_prompt.DateTimePrompt.IsDynamicHour)
				{
					UpdateStaticHour();
				}
				else
				{
					UpdateDynamicHour();
				}
			}
			UpdateDynamicTime();					
		}

		/// <summary>
		/// Only adjusts enabling; the minute mode is stored by the dynamic minute handler, which is
		/// also raised when this button's state changes because the pair auto-checks within its
		/// group box.
		/// </summary>
		private void _staticMinuteRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			EnableMinutesControls();		
		}

		/// <summary>
		/// Once initialized, this stores either the fixed minute (0–59) or the signed minute
		/// offset, and then refreshes the time preview.
		/// </summary>
		private void _dynamicMinuteRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			EnableMinutesControls();
			
			if(_initialized)
			{
				_prompt.DateTimePrompt.IsDynamicMinute = _dynamicMinuteRadioButton.Checked;

				if(!_prompt.DateTimePrompt.IsDynamicMinute)
				{
					_prompt.DateTimePrompt.StaticMinute = Convert.ToInt32(_minuteNumericUpDown.Value);
				}
				else
				{
					UpdateDynamicMinute();
				}
			}
			UpdateDynamicTime();					
		}

		/// <summary>
		/// Because AutoCheck is off, a click does not change the state by itself; this handler and
		/// the four below set each button of the group explicitly, which raises their
		/// CheckedChanged handlers.
		/// </summary>
		private void _staticDateRadioButton_Click(object sender, EventArgs e)
		{
			//correct for what appears to be a system bug.. even though one is checked,
			//we may need to set it manually
			_dynamicDateRadioButton.Checked = false;
			_staticDateRadioButton.Checked = true;
		}

		private void _weeklyRadioButton_Click(object sender, EventArgs e)
		{
			//correct for what appears to be a system bug.. even though one is checked,
			//we may need to set it manually
			_weeklyRadioButton.Checked = true;
			_monthlyRadioButton.Checked = false;
			_yearlyRadioButton.Checked = false;
		}

		private void _monthlyRadioButton_Click(object sender, EventArgs e)
		{
			//correct for what appears to be a system bug.. even though one is checked,
			//we may need to set it manually
			_weeklyRadioButton.Checked = false;
			_monthlyRadioButton.Checked = true;
			_yearlyRadioButton.Checked = false;

		}

		private void _yearlyRadioButton_Click(object sender, EventArgs e)
		{
			//correct for what appears to be a system bug.. even though one is checked,
			//we may need to set it manually
			_weeklyRadioButton.Checked = false;
			_monthlyRadioButton.Checked = false;
			_yearlyRadioButton.Checked = true;
		}

		private void _dynamicDateRadioButton_Click(object sender, EventArgs e)
		{
				//correct for what appears to be a system bug.. even though one is checked,
			//we may need to set it manually
			_staticDateRadioButton.Checked = false;
			_dynamicDateRadioButton.Checked = true;
		}

		/// <summary>
		/// Stores the picked date as a short date string only after loading; during Initialize, the
		/// preview is still refreshed.
		/// </summary>
		private void _dateTimePicker_ValueChanged(object sender, EventArgs e)
		{
			
			if(_initialized)
			{
				_prompt.DateTimePrompt.StaticDate = _dateTimePicker.Value.ToShortDateString();
			}
			UpdateDynamicDate();
		}

		/// <summary>
		/// The sign combo box and magnitude up-down control both route to the same update, so
		/// either change recomputes the signed offset.
		/// </summary>
		private void _daysComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateDynamicDays();
		}

		private void _daysNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			UpdateDynamicDays();
		}

		private void _monthsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateDynamicMonths();
		}

		private void _monthsNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			UpdateDynamicMonths();
		}

		private void _hourNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			UpdateStaticHour();
		}

		private void _amPmComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateStaticHour();
		}

		private void _hourComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateDynamicHour();
		}

		private void _hoursNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			UpdateDynamicHour();
		}

		/// <summary>
		/// Fixed minute changes are stored directly, without the magnitude and sign split used for
		/// offsets.
		/// </summary>
		private void _minuteNumericUpDown_ValueChanged(object sender, EventArgs e)
		{

			if(_initialized)
			{
				_prompt.DateTimePrompt.StaticMinute = Convert.ToInt32(_minuteNumericUpDown.Value);
			}
			UpdateDynamicTime();					
		}

		private void _minuteComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateDynamicMinute();
		}

		private void _dynamicMinuteNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			UpdateDynamicMinute();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components in the designer container are disposed only on an explicit Dispose call,
            // not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PromptDateTimeDialog ) );
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._cancelButton = new System.Windows.Forms.Button();
            this._okButton = new System.Windows.Forms.Button();
            this._timeGroupBox = new System.Windows.Forms.GroupBox();
            this._minuteGroupBox = new System.Windows.Forms.GroupBox();
            this._thisMinuteLabel = new System.Windows.Forms.Label();
            this._minuteLabel = new System.Windows.Forms.Label();
            this._staticMinuteRadioButton = new System.Windows.Forms.RadioButton();
            this._minuteNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this._dynamicMinuteRadioButton = new System.Windows.Forms.RadioButton();
            this._dynamicMinuteNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this._minuteComboBox = new System.Windows.Forms.ComboBox();
            this._minutesLabel = new System.Windows.Forms.Label();
            this._hourGroupBox = new System.Windows.Forms.GroupBox();
            this._hourLabel = new System.Windows.Forms.Label();
            this._staticHourRadioButton = new System.Windows.Forms.RadioButton();
            this._amPmComboBox = new System.Windows.Forms.ComboBox();
            this._hourNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this._hoursLabel = new System.Windows.Forms.Label();
            this._dynamicHourRadioButton = new System.Windows.Forms.RadioButton();
            this._thisHourLabel = new System.Windows.Forms.Label();
            this._hoursNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this._hourComboBox = new System.Windows.Forms.ComboBox();
            this._dateGroupBox = new System.Windows.Forms.GroupBox();
            this._promptDynamicYearControl = new MineVio.PromptDynamicYearControl();
            this._promptDynamicMonthControl = new MineVio.PromptDynamicMonthControl();
            this._promptDynamicWeekControl = new MineVio.PromptDynamicWeekControl();
            this._yearlyRadioButton = new System.Windows.Forms.RadioButton();
            this._dateAdjustmentCheckBox = new System.Windows.Forms.CheckBox();
            this._todayLabel = new System.Windows.Forms.Label();
            this._viewPointLabel = new System.Windows.Forms.Label();
            this._monthlyRadioButton = new System.Windows.Forms.RadioButton();
            this._weeklyRadioButton = new System.Windows.Forms.RadioButton();
            this._daysComboBox = new System.Windows.Forms.ComboBox();
            this._dynamicDateRadioButton = new System.Windows.Forms.RadioButton();
            this._dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this._daysNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this._staticDateRadioButton = new System.Windows.Forms.RadioButton();
            this._monthsComboBox = new System.Windows.Forms.ComboBox();
            this._daysLabel = new System.Windows.Forms.Label();
            this._monthsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this._monthsLabel = new System.Windows.Forms.Label();
            this._currentDateLabel = new System.Windows.Forms.Label();
            this._dynamicDateLabel = new System.Windows.Forms.Label();
            this._resolvedDateTextBox = new System.Windows.Forms.TextBox();
            this._resolvedTimeTextBox = new System.Windows.Forms.TextBox();
            this._currentTimeTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this._dateTimeTabControl = new System.Windows.Forms.TabControl();
            this._dateTabPage = new System.Windows.Forms.TabPage();
            this._datePreviewGroupBox = new System.Windows.Forms.GroupBox();
            this._currentDateTextBox = new System.Windows.Forms.TextBox();
            this._timeTabPage = new System.Windows.Forms.TabPage();
            this._timeGroupBox.SuspendLayout();
            this._minuteGroupBox.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize ) ( this._minuteNumericUpDown ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize ) ( this._dynamicMinuteNumericUpDown ) ).BeginInit();
            this._hourGroupBox.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize ) ( this._hourNumericUpDown ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize ) ( this._hoursNumericUpDown ) ).BeginInit();
            this._dateGroupBox.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize ) ( this._daysNumericUpDown ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize ) ( this._monthsNumericUpDown ) ).BeginInit();
            this.groupBox1.SuspendLayout();
            this._dateTimeTabControl.SuspendLayout();
            this._dateTabPage.SuspendLayout();
            this._datePreviewGroupBox.SuspendLayout();
            this._timeTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mozartHelp
            // 
            resources.ApplyResources( this._mozartHelp, "_mozartHelp" );
            // 
            // _cancelButton
            // 
            resources.ApplyResources( this._cancelButton, "_cancelButton" );
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._mozartHelp.SetHelpKeyword( this._cancelButton, resources.GetString( "_cancelButton.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._cancelButton, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_cancelButton.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._cancelButton, resources.GetString( "_cancelButton.HelpString" ) );
            this._cancelButton.Name = "_cancelButton";
            this._mozartHelp.SetShowHelp( this._cancelButton, ( ( bool ) ( resources.GetObject( "_cancelButton.ShowHelp" ) ) ) );
            this._cancelButton.UseVisualStyleBackColor = true;
            this._cancelButton.Click += new System.EventHandler( this._cancelButton_Click );
            // 
            // _okButton
            // 
            resources.ApplyResources( this._okButton, "_okButton" );
            this._mozartHelp.SetHelpKeyword( this._okButton, resources.GetString( "_okButton.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._okButton, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_okButton.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._okButton, resources.GetString( "_okButton.HelpString" ) );
            this._okButton.Name = "_okButton";
            this._mozartHelp.SetShowHelp( this._okButton, ( ( bool ) ( resources.GetObject( "_okButton.ShowHelp" ) ) ) );
            this._okButton.UseVisualStyleBackColor = true;
            this._okButton.Click += new System.EventHandler( this._okButton_Click );
            // 
            // _timeGroupBox
            // 
            resources.ApplyResources( this._timeGroupBox, "_timeGroupBox" );
            this._timeGroupBox.Controls.Add( this._minuteGroupBox );
            this._timeGroupBox.Controls.Add( this._hourGroupBox );
            this._mozartHelp.SetHelpKeyword( this._timeGroupBox, resources.GetString( "_timeGroupBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._timeGroupBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_timeGroupBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._timeGroupBox, resources.GetString( "_timeGroupBox.HelpString" ) );
            this._timeGroupBox.Name = "_timeGroupBox";
            this._mozartHelp.SetShowHelp( this._timeGroupBox, ( ( bool ) ( resources.GetObject( "_timeGroupBox.ShowHelp" ) ) ) );
            this._timeGroupBox.TabStop = false;
            // 
            // _minuteGroupBox
            // 
            resources.ApplyResources( this._minuteGroupBox, "_minuteGroupBox" );
            this._minuteGroupBox.Controls.Add( this._thisMinuteLabel );
            this._minuteGroupBox.Controls.Add( this._minuteLabel );
            this._minuteGroupBox.Controls.Add( this._staticMinuteRadioButton );
            this._minuteGroupBox.Controls.Add( this._minuteNumericUpDown );
            this._minuteGroupBox.Controls.Add( this._dynamicMinuteRadioButton );
            this._minuteGroupBox.Controls.Add( this._dynamicMinuteNumericUpDown );
            this._minuteGroupBox.Controls.Add( this._minuteComboBox );
            this._minuteGroupBox.Controls.Add( this._minutesLabel );
            this._mozartHelp.SetHelpKeyword( this._minuteGroupBox, resources.GetString( "_minuteGroupBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._minuteGroupBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_minuteGroupBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._minuteGroupBox, resources.GetString( "_minuteGroupBox.HelpString" ) );
            this._minuteGroupBox.Name = "_minuteGroupBox";
            this._minuteGroupBox.TabStop = false;
            // 
            // _thisMinuteLabel
            // 
            resources.ApplyResources( this._thisMinuteLabel, "_thisMinuteLabel" );
            this._mozartHelp.SetHelpKeyword( this._thisMinuteLabel, resources.GetString( "_thisMinuteLabel.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._thisMinuteLabel, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_thisMinuteLabel.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._thisMinuteLabel, resources.GetString( "_thisMinuteLabel.HelpString" ) );
            this._thisMinuteLabel.Name = "_thisMinuteLabel";
            this._mozartHelp.SetShowHelp( this._thisMinuteLabel, ( ( bool ) ( resources.GetObject( "_thisMinuteLabel.ShowHelp" ) ) ) );
            // 
            // _minuteLabel
            // 
            resources.ApplyResources( this._minuteLabel, "_minuteLabel" );
            this._mozartHelp.SetHelpKeyword( this._minuteLabel, resources.GetString( "_minuteLabel.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._minuteLabel, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_minuteLabel.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._minuteLabel, resources.GetString( "_minuteLabel.HelpString" ) );
            this._minuteLabel.Name = "_minuteLabel";
            this._mozartHelp.SetShowHelp( this._minuteLabel, ( ( bool ) ( resources.GetObject( "_minuteLabel.ShowHelp" ) ) ) );
            // 
            // _staticMinuteRadioButton
            // 
            resources.ApplyResources( this._staticMinuteRadioButton, "_staticMinuteRadioButton" );
            this._mozartHelp.SetHelpKeyword( this._staticMinuteRadioButton, resources.GetString( "_staticMinuteRadioButton.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._staticMinuteRadioButton, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_staticMinuteRadioButton.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._staticMinuteRadioButton, resources.GetString( "_staticMinuteRadioButton.HelpString" ) );
            this._staticMinuteRadioButton.Name = "_staticMinuteRadioButton";
            this._mozartHelp.SetShowHelp( this._staticMinuteRadioButton, ( ( bool ) ( resources.GetObject( "_staticMinuteRadioButton.ShowHelp" ) ) ) );
            this._staticMinuteRadioButton.TabStop = true;
            this._staticMinuteRadioButton.UseVisualStyleBackColor = true;
            this._staticMinuteRadioButton.CheckedChanged += new System.EventHandler( this._staticMinuteRadioButton_CheckedChanged );
            // 
            // _minuteNumericUpDown
            // 
            resources.ApplyResources( this._minuteNumericUpDown, "_minuteNumericUpDown" );
            this._mozartHelp.SetHelpKeyword( this._minuteNumericUpDown, resources.GetString( "_minuteNumericUpDown.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._minuteNumericUpDown, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_minuteNumericUpDown.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._minuteNumericUpDown, resources.GetString( "_minuteNumericUpDown.HelpString" ) );
            this._minuteNumericUpDown.Maximum = new decimal( new int[] {
            59,
            0,
            0,
            0} );
            this._minuteNumericUpDown.Name = "_minuteNumericUpDown";
            this._mozartHelp.SetShowHelp( this._minuteNumericUpDown, ( ( bool ) ( resources.GetObject( "_minuteNumericUpDown.ShowHelp" ) ) ) );
            this._minuteNumericUpDown.ValueChanged += new System.EventHandler( this._minuteNumericUpDown_ValueChanged );
            // 
            // _dynamicMinuteRadioButton
            // 
            resources.ApplyResources( this._dynamicMinuteRadioButton, "_dynamicMinuteRadioButton" );
            this._mozartHelp.SetHelpKeyword( this._dynamicMinuteRadioButton, resources.GetString( "_dynamicMinuteRadioButton.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._dynamicMinuteRadioButton, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_dynamicMinuteRadioButton.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._dynamicMinuteRadioButton, resources.GetString( "_dynamicMinuteRadioButton.HelpString" ) );
            this._dynamicMinuteRadioButton.Name = "_dynamicMinuteRadioButton";
            this._mozartHelp.SetShowHelp( this._dynamicMinuteRadioButton, ( ( bool ) ( resources.GetObject( "_dynamicMinuteRadioButton.ShowHelp" ) ) ) );
            this._dynamicMinuteRadioButton.TabStop = true;
            this._dynamicMinuteRadioButton.UseVisualStyleBackColor = true;
            this._dynamicMinuteRadioButton.CheckedChanged += new System.EventHandler( this._dynamicMinuteRadioButton_CheckedChanged );
            // 
            // _dynamicMinuteNumericUpDown
            // 
            resources.ApplyResources( this._dynamicMinuteNumericUpDown, "_dynamicMinuteNumericUpDown" );
            this._mozartHelp.SetHelpKeyword( this._dynamicMinuteNumericUpDown, resources.GetString( "_dynamicMinuteNumericUpDown.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._dynamicMinuteNumericUpDown, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_dynamicMinuteNumericUpDown.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._dynamicMinuteNumericUpDown, resources.GetString( "_dynamicMinuteNumericUpDown.HelpString" ) );
            this._dynamicMinuteNumericUpDown.Maximum = new decimal( new int[] {
            99999,
            0,
            0,
            0} );
            this._dynamicMinuteNumericUpDown.Name = "_dynamicMinuteNumericUpDown";
            this._mozartHelp.SetShowHelp( this._dynamicMinuteNumericUpDown, ( ( bool ) ( resources.GetObject( "_dynamicMinuteNumericUpDown.ShowHelp" ) ) ) );
            this._dynamicMinuteNumericUpDown.ValueChanged += new System.EventHandler( this._dynamicMinuteNumericUpDown_ValueChanged );
            // 
            // _minuteComboBox
            // 
            resources.ApplyResources( this._minuteComboBox, "_minuteComboBox" );
            this._minuteComboBox.FormattingEnabled = true;
            this._mozartHelp.SetHelpKeyword( this._minuteComboBox, resources.GetString( "_minuteComboBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._minuteComboBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_minuteComboBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._minuteComboBox, resources.GetString( "_minuteComboBox.HelpString" ) );
            this._minuteComboBox.Items.AddRange( new object[] {
            resources.GetString( "_minuteComboBox.Items" ),
            resources.GetString( "_minuteComboBox.Items1" )} );
            this._minuteComboBox.Name = "_minuteComboBox";
            this._mozartHelp.SetShowHelp( this._minuteComboBox, ( ( bool ) ( resources.GetObject( "_minuteComboBox.ShowHelp" ) ) ) );
            this._minuteComboBox.SelectedIndexChanged += new System.EventHandler( this._minuteComboBox_SelectedIndexChanged );
            // 
            // _minutesLabel
            // 
            resources.ApplyResources( this._minutesLabel, "_minutesLabel" );
            this._mozartHelp.SetHelpKeyword( this._minutesLabel, resources.GetString( "_minutesLabel.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._minutesLabel, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_minutesLabel.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._minutesLabel, resources.GetString( "_minutesLabel.HelpString" ) );
            this._minutesLabel.Name = "_minutesLabel";
            this._mozartHelp.SetShowHelp( this._minutesLabel, ( ( bool ) ( resources.GetObject( "_minutesLabel.ShowHelp" ) ) ) );
            // 
            // _hourGroupBox
            // 
            resources.ApplyResources( this._hourGroupBox, "_hourGroupBox" );
            this._hourGroupBox.Controls.Add( this._hourLabel );
            this._hourGroupBox.Controls.Add( this._staticHourRadioButton );
            this._hourGroupBox.Controls.Add( this._amPmComboBox );
            this._hourGroupBox.Controls.Add( this._hourNumericUpDown );
            this._hourGroupBox.Controls.Add( this._hoursLabel );
            this._hourGroupBox.Controls.Add( this._dynamicHourRadioButton );
            this._hourGroupBox.Controls.Add( this._thisHourLabel );
            this._hourGroupBox.Controls.Add( this._hoursNumericUpDown );
            this._hourGroupBox.Controls.Add( this._hourComboBox );
            this._mozartHelp.SetHelpKeyword( this._hourGroupBox, resources.GetString( "_hourGroupBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._hourGroupBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_hourGroupBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._hourGroupBox, resources.GetString( "_hourGroupBox.HelpString" ) );
            this._hourGroupBox.Name = "_hourGroupBox";
            this._hourGroupBox.TabStop = false;
            // 
            // _hourLabel
            // 
            resources.ApplyResources( this._hourLabel, "_hourLabel" );
            this._mozartHelp.SetHelpKeyword( this._hourLabel, resources.GetString( "_hourLabel.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._hourLabel, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_hourLabel.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._hourLabel, resources.GetString( "_hourLabel.HelpString" ) );
            this._hourLabel.Name = "_hourLabel";
            this._mozartHelp.SetShowHelp( this._hourLabel, ( ( bool ) ( resources.GetObject( "_hourLabel.ShowHelp" ) ) ) );
            // 
            // _staticHourRadioButton
            // 
            resources.ApplyResources( this._staticHourRadioButton, "_staticHourRadioButton" );
            this._mozartHelp.SetHelpKeyword( this._staticHourRadioButton, resources.GetString( "_staticHourRadioButton.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._staticHourRadioButton, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_staticHourRadioButton.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._staticHourRadioButton, resources.GetString( "_staticHourRadioButton.HelpString" ) );
            this._staticHourRadioButton.Name = "_staticHourRadioButton";
            this._mozartHelp.SetShowHelp( this._staticHourRadioButton, ( ( bool ) ( resources.GetObject( "_staticHourRadioButton.ShowHelp" ) ) ) );
            this._staticHourRadioButton.TabStop = true;
            this._staticHourRadioButton.UseVisualStyleBackColor = true;
            this._staticHourRadioButton.CheckedChanged += new System.EventHandler( this._staticHourRadioButton_CheckedChanged );
            // 
            // _amPmComboBox
            // 
            resources.ApplyResources( this._amPmComboBox, "_amPmComboBox" );
            this._amPmComboBox.FormattingEnabled = true;
            this._mozartHelp.SetHelpKeyword( this._amPmComboBox, resources.GetString( "_amPmComboBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._amPmComboBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_amPmComboBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._amPmComboBox, resources.GetString( "_amPmComboBox.HelpString" ) );
            this._amPmComboBox.Items.AddRange( new object[] {
            resources.GetString( "_amPmComboBox.Items" ),
            resources.GetString( "_amPmComboBox.Items1" )} );
            this._amPmComboBox.Name = "_amPmComboBox";
            this._mozartHelp.SetShowHelp( this._amPmComboBox, ( ( bool ) ( resources.GetObject( "_amPmComboBox.ShowHelp" ) ) ) );
            this._amPmComboBox.SelectedIndexChanged += new System.EventHandler( this._amPmComboBox_SelectedIndexChanged );
            // 
            // _hourNumericUpDown
            // 
            resources.ApplyResources( this._hourNumericUpDown, "_hourNumericUpDown" );
            this._mozartHelp.SetHelpKeyword( this._hourNumericUpDown, resources.GetString( "_hourNumericUpDown.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._hourNumericUpDown, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_hourNumericUpDown.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._hourNumericUpDown, resources.GetString( "_hourNumericUpDown.HelpString" ) );
            this._hourNumericUpDown.Maximum = new decimal( new int[] {
            12,
            0,
            0,
            0} );
            this._hourNumericUpDown.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this._hourNumericUpDown.Name = "_hourNumericUpDown";
            this._mozartHelp.SetShowHelp( this._hourNumericUpDown, ( ( bool ) ( resources.GetObject( "_hourNumericUpDown.ShowHelp" ) ) ) );
            this._hourNumericUpDown.Value = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this._hourNumericUpDown.ValueChanged += new System.EventHandler( this._hourNumericUpDown_ValueChanged );
            // 
            // _hoursLabel
            // 
            resources.ApplyResources( this._hoursLabel, "_hoursLabel" );
            this._mozartHelp.SetHelpKeyword( this._hoursLabel, resources.GetString( "_hoursLabel.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._hoursLabel, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_hoursLabel.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._hoursLabel, resources.GetString( "_hoursLabel.HelpString" ) );
            this._hoursLabel.Name = "_hoursLabel";
            this._mozartHelp.SetShowHelp( this._hoursLabel, ( ( bool ) ( resources.GetObject( "_hoursLabel.ShowHelp" ) ) ) );
            // 
            // _dynamicHourRadioButton
            // 
            resources.ApplyResources( this._dynamicHourRadioButton, "_dynamicHourRadioButton" );
            this._mozartHelp.SetHelpKeyword( this._dynamicHourRadioButton, resources.GetString( "_dynamicHourRadioButton.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._dynamicHourRadioButton, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_dynamicHourRadioButton.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._dynamicHourRadioButton, resources.GetString( "_dynamicHourRadioButton.HelpString" ) );
            this._dynamicHourRadioButton.Name = "_dynamicHourRadioButton";
            this._mozartHelp.SetShowHelp( this._dynamicHourRadioButton, ( ( bool ) ( resources.GetObject( "_dynamicHourRadioButton.ShowHelp" ) ) ) );
            this._dynamicHourRadioButton.TabStop = true;
            this._dynamicHourRadioButton.UseVisualStyleBackColor = true;
            this._dynamicHourRadioButton.CheckedChanged += new System.EventHandler( this._dynamicHourRadioButton_CheckedChanged );
            // 
            // _thisHourLabel
            // 
            resources.ApplyResources( this._thisHourLabel, "_thisHourLabel" );
            this._mozartHelp.SetHelpKeyword( this._thisHourLabel, resources.GetString( "_thisHourLabel.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._thisHourLabel, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_thisHourLabel.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._thisHourLabel, resources.GetString( "_thisHourLabel.HelpString" ) );
            this._thisHourLabel.Name = "_thisHourLabel";
            this._mozartHelp.SetShowHelp( this._thisHourLabel, ( ( bool ) ( resources.GetObject( "_thisHourLabel.ShowHelp" ) ) ) );
            // 
            // _hoursNumericUpDown
            // 
            resources.ApplyResources( this._hoursNumericUpDown, "_hoursNumericUpDown" );
            this._mozartHelp.SetHelpKeyword( this._hoursNumericUpDown, resources.GetString( "_hoursNumericUpDown.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._hoursNumericUpDown, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_hoursNumericUpDown.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._hoursNumericUpDown, resources.GetString( "_hoursNumericUpDown.HelpString" ) );
            this._hoursNumericUpDown.Maximum = new decimal( new int[] {
            99999,
            0,
            0,
            0} );
            this._hoursNumericUpDown.Name = "_hoursNumericUpDown";
            this._mozartHelp.SetShowHelp( this._hoursNumericUpDown, ( ( bool ) ( resources.GetObject( "_hoursNumericUpDown.ShowHelp" ) ) ) );
            this._hoursNumericUpDown.ValueChanged += new System.EventHandler( this._hoursNumericUpDown_ValueChanged );
            // 
            // _hourComboBox
            // 
            resources.ApplyResources( this._hourComboBox, "_hourComboBox" );
            this._hourComboBox.FormattingEnabled = true;
            this._mozartHelp.SetHelpKeyword( this._hourComboBox, resources.GetString( "_hourComboBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._hourComboBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_hourComboBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._hourComboBox, resources.GetString( "_hourComboBox.HelpString" ) );
            this._hourComboBox.Items.AddRange( new object[] {
            resources.GetString( "_hourComboBox.Items" ),
            resources.GetString( "_hourComboBox.Items1" )} );
            this._hourComboBox.Name = "_hourComboBox";
            this._mozartHelp.SetShowHelp( this._hourComboBox, ( ( bool ) ( resources.GetObject( "_hourComboBox.ShowHelp" ) ) ) );
            this._hourComboBox.SelectedIndexChanged += new System.EventHandler( this._hourComboBox_SelectedIndexChanged );
            // 
            // _dateGroupBox
            // 
            resources.ApplyResources( this._dateGroupBox, "_dateGroupBox" );
            this._dateGroupBox.Controls.Add( this._promptDynamicYearControl );
            this._dateGroupBox.Controls.Add( this._promptDynamicMonthControl );
            this._dateGroupBox.Controls.Add( this._promptDynamicWeekControl );
            this._dateGroupBox.Controls.Add( this._yearlyRadioButton );
            this._dateGroupBox.Controls.Add( this._dateAdjustmentCheckBox );
            this._dateGroupBox.Controls.Add( this._todayLabel );
            this._dateGroupBox.Controls.Add( this._viewPointLabel );
            this._dateGroupBox.Controls.Add( this._monthlyRadioButton );
            this._dateGroupBox.Controls.Add( this._weeklyRadioButton );
            this._dateGroupBox.Controls.Add( this._daysComboBox );
            this._dateGroupBox.Controls.Add( this._dynamicDateRadioButton );
            this._dateGroupBox.Controls.Add( this._dateTimePicker );
            this._dateGroupBox.Controls.Add( this._daysNumericUpDown );
            this._dateGroupBox.Controls.Add( this._staticDateRadioButton );
            this._dateGroupBox.Controls.Add( this._monthsComboBox );
            this._dateGroupBox.Controls.Add( this._daysLabel );
            this._dateGroupBox.Controls.Add( this._monthsNumericUpDown );
            this._dateGroupBox.Controls.Add( this._monthsLabel );
            this._mozartHelp.SetHelpKeyword( this._dateGroupBox, resources.GetString( "_dateGroupBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._dateGroupBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_dateGroupBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._dateGroupBox, resources.GetString( "_dateGroupBox.HelpString" ) );
            this._dateGroupBox.Name = "_dateGroupBox";
            this._mozartHelp.SetShowHelp( this._dateGroupBox, ( ( bool ) ( resources.GetObject( "_dateGroupBox.ShowHelp" ) ) ) );
            this._dateGroupBox.TabStop = false;
            // 
            // _promptDynamicYearControl
            // 
            resources.ApplyResources( this._promptDynamicYearControl, "_promptDynamicYearControl" );
            this._mozartHelp.SetHelpKeyword( this._promptDynamicYearControl, resources.GetString( "_promptDynamicYearControl.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._promptDynamicYearControl, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_promptDynamicYearControl.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._promptDynamicYearControl, resources.GetString( "_promptDynamicYearControl.HelpString" ) );
            this._promptDynamicYearControl.Name = "_promptDynamicYearControl";
            // 
            // _promptDynamicMonthControl
            // 
            resources.ApplyResources( this._promptDynamicMonthControl, "_promptDynamicMonthControl" );
            this._mozartHelp.SetHelpKeyword( this._promptDynamicMonthControl, resources.GetString( "_promptDynamicMonthControl.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._promptDynamicMonthControl, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_promptDynamicMonthControl.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._promptDynamicMonthControl, resources.GetString( "_promptDynamicMonthControl.HelpString" ) );
            this._promptDynamicMonthControl.Name = "_promptDynamicMonthControl";
            // 
            // _promptDynamicWeekControl
            // 
            resources.ApplyResources( this._promptDynamicWeekControl, "_promptDynamicWeekControl" );
            this._mozartHelp.SetHelpKeyword( this._promptDynamicWeekControl, resources.GetString( "_promptDynamicWeekControl.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._promptDynamicWeekControl, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_promptDynamicWeekControl.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._promptDynamicWeekControl, resources.GetString( "_promptDynamicWeekControl.HelpString" ) );
            this._promptDynamicWeekControl.Name = "_promptDynamicWeekControl";
            // 
            // _yearlyRadioButton
            // 
            resources.ApplyResources( this._yearlyRadioButton, "_yearlyRadioButton" );
            this._yearlyRadioButton.AutoCheck = false;
            this._mozartHelp.SetHelpKeyword( this._yearlyRadioButton, resources.GetString( "_yearlyRadioButton.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._yearlyRadioButton, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_yearlyRadioButton.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._yearlyRadioButton, resources.GetString( "_yearlyRadioButton.HelpString" ) );
            this._yearlyRadioButton.Name = "_yearlyRadioButton";
            this._mozartHelp.SetShowHelp( this._yearlyRadioButton, ( ( bool ) ( resources.GetObject( "_yearlyRadioButton.ShowHelp" ) ) ) );
            this._yearlyRadioButton.TabStop = true;
            this._yearlyRadioButton.UseVisualStyleBackColor = true;
            this._yearlyRadioButton.CheckedChanged += new System.EventHandler( this._yearlyRadioButton_CheckedChanged );
            this._yearlyRadioButton.Click += new System.EventHandler( this._yearlyRadioButton_Click );
            // 
            // _dateAdjustmentCheckBox
            // 
            resources.ApplyResources( this._dateAdjustmentCheckBox, "_dateAdjustmentCheckBox" );
            this._dateAdjustmentCheckBox.Checked = true;
            this._dateAdjustmentCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._mozartHelp.SetHelpKeyword( this._dateAdjustmentCheckBox, resources.GetString( "_dateAdjustmentCheckBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._dateAdjustmentCheckBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_dateAdjustmentCheckBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._dateAdjustmentCheckBox, resources.GetString( "_dateAdjustmentCheckBox.HelpString" ) );
            this._dateAdjustmentCheckBox.Name = "_dateAdjustmentCheckBox";
            this._mozartHelp.SetShowHelp( this._dateAdjustmentCheckBox, ( ( bool ) ( resources.GetObject( "_dateAdjustmentCheckBox.ShowHelp" ) ) ) );
            this._dateAdjustmentCheckBox.UseVisualStyleBackColor = true;
            this._dateAdjustmentCheckBox.CheckedChanged += new System.EventHandler( this._dateAdjustmentCheckBox_CheckedChanged );
            // 
            // _todayLabel
            // 
            resources.ApplyResources( this._todayLabel, "_todayLabel" );
            this._mozartHelp.SetHelpKeyword( this._todayLabel, resources.GetString( "_todayLabel.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._todayLabel, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_todayLabel.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._todayLabel, resources.GetString( "_todayLabel.HelpString" ) );
            this._todayLabel.Name = "_todayLabel";
            // 
            // _viewPointLabel
            // 
            resources.ApplyResources( this._viewPointLabel, "_viewPointLabel" );
            this._mozartHelp.SetHelpKeyword( this._viewPointLabel, resources.GetString( "_viewPointLabel.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._viewPointLabel, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_viewPointLabel.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._viewPointLabel, resources.GetString( "_viewPointLabel.HelpString" ) );
            this._viewPointLabel.Name = "_viewPointLabel";
            // 
            // _monthlyRadioButton
            // 
            resources.ApplyResources( this._monthlyRadioButton, "_monthlyRadioButton" );
            this._monthlyRadioButton.AutoCheck = false;
            this._mozartHelp.SetHelpKeyword( this._monthlyRadioButton, resources.GetString( "_monthlyRadioButton.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._monthlyRadioButton, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_monthlyRadioButton.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._monthlyRadioButton, resources.GetString( "_monthlyRadioButton.HelpString" ) );
            this._monthlyRadioButton.Name = "_monthlyRadioButton";
            this._mozartHelp.SetShowHelp( this._monthlyRadioButton, ( ( bool ) ( resources.GetObject( "_monthlyRadioButton.ShowHelp" ) ) ) );
            this._monthlyRadioButton.TabStop = true;
            this._monthlyRadioButton.UseVisualStyleBackColor = true;
            this._monthlyRadioButton.CheckedChanged += new System.EventHandler( this._monthlyRadioButton_CheckedChanged );
            this._monthlyRadioButton.Click += new System.EventHandler( this._monthlyRadioButton_Click );
            // 
            // _weeklyRadioButton
            // 
            resources.ApplyResources( this._weeklyRadioButton, "_weeklyRadioButton" );
            this._weeklyRadioButton.AutoCheck = false;
            this._weeklyRadioButton.Checked = true;
            this._mozartHelp.SetHelpKeyword( this._weeklyRadioButton, resources.GetString( "_weeklyRadioButton.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._weeklyRadioButton, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_weeklyRadioButton.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._weeklyRadioButton, resources.GetString( "_weeklyRadioButton.HelpString" ) );
            this._weeklyRadioButton.Name = "_weeklyRadioButton";
            this._mozartHelp.SetShowHelp( this._weeklyRadioButton, ( ( bool ) ( resources.GetObject( "_weeklyRadioButton.ShowHelp" ) ) ) );
            this._weeklyRadioButton.TabStop = true;
            this._weeklyRadioButton.UseVisualStyleBackColor = true;
            this._weeklyRadioButton.CheckedChanged += new System.EventHandler( this._weeklyRadioButton_CheckedChanged );
            this._weeklyRadioButton.Click += new System.EventHandler( this._weeklyRadioButton_Click );
            // 
            // _daysComboBox
            // 
            resources.ApplyResources( this._daysComboBox, "_daysComboBox" );
            this._daysComboBox.FormattingEnabled = true;
            this._mozartHelp.SetHelpKeyword( this._daysComboBox, resources.GetString( "_daysComboBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._daysComboBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_daysComboBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._daysComboBox, resources.GetString( "_daysComboBox.HelpString" ) );
            this._daysComboBox.Items.AddRange( new object[] {
            resources.GetString( "_daysComboBox.Items" ),
            resources.GetString( "_daysComboBox.Items1" )} );
            this._daysComboBox.Name = "_daysComboBox";
            this._mozartHelp.SetShowHelp( this._daysComboBox, ( ( bool ) ( resources.GetObject( "_daysComboBox.ShowHelp" ) ) ) );
            this._daysComboBox.SelectedIndexChanged += new System.EventHandler( this._daysComboBox_SelectedIndexChanged );
            // 
            // _dynamicDateRadioButton
            // 
            resources.ApplyResources( this._dynamicDateRadioButton, "_dynamicDateRadioButton" );
            this._dynamicDateRadioButton.AutoCheck = false;
            this._mozartHelp.SetHelpKeyword( this._dynamicDateRadioButton, resources.GetString( "_dynamicDateRadioButton.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._dynamicDateRadioButton, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_dynamicDateRadioButton.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._dynamicDateRadioButton, resources.GetString( "_dynamicDateRadioButton.HelpString" ) );
            this._dynamicDateRadioButton.Name = "_dynamicDateRadioButton";
            this._mozartHelp.SetShowHelp( this._dynamicDateRadioButton, ( ( bool ) ( resources.GetObject( "_dynamicDateRadioButton.ShowHelp" ) ) ) );
            this._dynamicDateRadioButton.TabStop = true;
            this._dynamicDateRadioButton.UseVisualStyleBackColor = true;
            this._dynamicDateRadioButton.CheckedChanged += new System.EventHandler( this._dynamicDateRadioButton_CheckedChanged );
            this._dynamicDateRadioButton.Click += new System.EventHandler( this._dynamicDateRadioButton_Click );
            // 
            // _dateTimePicker
            // 
            resources.ApplyResources( this._dateTimePicker, "_dateTimePicker" );
            this._dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._mozartHelp.SetHelpKeyword( this._dateTimePicker, resources.GetString( "_dateTimePicker.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._dateTimePicker, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_dateTimePicker.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._dateTimePicker, resources.GetString( "_dateTimePicker.HelpString" ) );
            this._dateTimePicker.Name = "_dateTimePicker";
            this._mozartHelp.SetShowHelp( this._dateTimePicker, ( ( bool ) ( resources.GetObject( "_dateTimePicker.ShowHelp" ) ) ) );
            this._dateTimePicker.ValueChanged += new System.EventHandler( this._dateTimePicker_ValueChanged );
            // 
            // _daysNumericUpDown
            // 
            resources.ApplyResources( this._daysNumericUpDown, "_daysNumericUpDown" );
            this._mozartHelp.SetHelpKeyword( this._daysNumericUpDown, resources.GetString( "_daysNumericUpDown.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._daysNumericUpDown, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_daysNumericUpDown.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._daysNumericUpDown, resources.GetString( "_daysNumericUpDown.HelpString" ) );
            this._daysNumericUpDown.Maximum = new decimal( new int[] {
            99999,
            0,
            0,
            0} );
            this._daysNumericUpDown.Name = "_daysNumericUpDown";
            this._mozartHelp.SetShowHelp( this._daysNumericUpDown, ( ( bool ) ( resources.GetObject( "_daysNumericUpDown.ShowHelp" ) ) ) );
            this._daysNumericUpDown.ValueChanged += new System.EventHandler( this._daysNumericUpDown_ValueChanged );
            // 
            // _monthsNumericUpDown
            // 
            resources.ApplyResources( this._monthsNumericUpDown, "_monthsNumericUpDown" );
            this._mozartHelp.SetHelpKeyword( this._monthsNumericUpDown, resources.GetString( "_monthsNumericUpDown.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._monthsNumericUpDown, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_monthsNumericUpDown.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._monthsNumericUpDown, resources.GetString( "_monthsNumericUpDown.HelpString" ) );
            this._monthsNumericUpDown.Maximum = new decimal( new int[] {
            99999,
            0,
            0,
            0} );
            this._monthsNumericUpDown.Name = "_monthsNumericUpDown";
            this._mozartHelp.SetShowHelp( this._monthsNumericUpDown, ( ( bool ) ( resources.GetObject( "_monthsNumericUpDown.ShowHelp" ) ) ) );
            this._monthsNumericUpDown.ValueChanged += new System.EventHandler( this._monthsNumericUpDown_ValueChanged );
            // 
            // _staticDateRadioButton
            // 
            resources.ApplyResources( this._staticDateRadioButton, "_staticDateRadioButton" );
            this._staticDateRadioButton.AutoCheck = false;
            this._mozartHelp.SetHelpKeyword( this._staticDateRadioButton, resources.GetString( "_staticDateRadioButton.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._staticDateRadioButton, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_staticDateRadioButton.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._staticDateRadioButton, resources.GetString( "_staticDateRadioButton.HelpString" ) );
            this._staticDateRadioButton.Name = "_staticDateRadioButton";
            this._mozartHelp.SetShowHelp( this._staticDateRadioButton, ( ( bool ) ( resources.GetObject( "_staticDateRadioButton.ShowHelp" ) ) ) );
            this._staticDateRadioButton.TabStop = true;
            this._staticDateRadioButton.UseVisualStyleBackColor = true;
            this._staticDateRadioButton.CheckedChanged += new System.EventHandler( this._staticDateRadioButton_CheckedChanged );
            this._staticDateRadioButton.Click += new System.EventHandler( this._staticDateRadioButton_Click );
            // 
            // _monthsComboBox
            // 
            resources.ApplyResources( this._monthsComboBox, "_monthsComboBox" );
            this._monthsComboBox.FormattingEnabled = true;
            this._mozartHelp.SetHelpKeyword( this._monthsComboBox, resources.GetString( "_monthsComboBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._monthsComboBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_monthsComboBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._monthsComboBox, resources.GetString( "_monthsComboBox.HelpString" ) );
            this._monthsComboBox.Items.AddRange( new object[] {
            resources.GetString( "_monthsComboBox.Items" ),
            resources.GetString( "_monthsComboBox.Items1" )} );
            this._monthsComboBox.Name = "_monthsComboBox";
            this._mozartHelp.SetShowHelp( this._monthsComboBox, ( ( bool ) ( resources.GetObject( "_monthsComboBox.ShowHelp" ) ) ) );
            this._monthsComboBox.SelectedIndexChanged += new System.EventHandler( this._monthsComboBox_SelectedIndexChanged );
            // 
            // _daysLabel
            // 
            resources.ApplyResources( this._daysLabel, "_daysLabel" );
            this._mozartHelp.SetHelpKeyword( this._daysLabel, resources.GetString( "_daysLabel.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._daysLabel, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_daysLabel.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._daysLabel, resources.GetString( "_daysLabel.HelpString" ) );
            this._daysLabel.Name = "_daysLabel";
            this._mozartHelp.SetShowHelp( this._daysLabel, ( ( bool ) ( resources.GetObject( "_daysLabel.ShowHelp" ) ) ) );
            // 
            // _monthsNumericUpDown
            // 
            resources.ApplyResources( this._monthsNumericUpDown, "_monthsNumericUpDown" );
            this._mozartHelp.SetHelpKeyword( this._monthsNumericUpDown, resources.GetString( "_monthsNumericUpDown.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._monthsNumericUpDown, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_monthsNumericUpDown.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._monthsNumericUpDown, resources.GetString( "_monthsNumericUpDown.HelpString" ) );
            this._monthsNumericUpDown.Name = "_monthsNumericUpDown";
            this._mozartHelp.SetShowHelp( this._monthsNumericUpDown, ( ( bool ) ( resources.GetObject( "_monthsNumericUpDown.ShowHelp" ) ) ) );
            this._monthsNumericUpDown.ValueChanged += new System.EventHandler( this._monthsNumericUpDown_ValueChanged );
            // 
            // _monthsLabel
            // 
            resources.ApplyResources( this._monthsLabel, "_monthsLabel" );
            this._mozartHelp.SetHelpKeyword( this._monthsLabel, resources.GetString( "_monthsLabel.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._monthsLabel, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_monthsLabel.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._monthsLabel, resources.GetString( "_monthsLabel.HelpString" ) );
            this._monthsLabel.Name = "_monthsLabel";
            this._mozartHelp.SetShowHelp( this._monthsLabel, ( ( bool ) ( resources.GetObject( "_monthsLabel.ShowHelp" ) ) ) );
            // 
            // _currentDateLabel
            // 
            resources.ApplyResources( this._currentDateLabel, "_currentDateLabel" );
            this._mozartHelp.SetHelpKeyword( this._currentDateLabel, resources.GetString( "_currentDateLabel.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._currentDateLabel, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_currentDateLabel.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._currentDateLabel, resources.GetString( "_currentDateLabel.HelpString" ) );
            this._currentDateLabel.Name = "_currentDateLabel";
            this._mozartHelp.SetShowHelp( this._currentDateLabel, ( ( bool ) ( resources.GetObject( "_currentDateLabel.ShowHelp" ) ) ) );
            // 
            // _dynamicDateLabel
            // 
            resources.ApplyResources( this._dynamicDateLabel, "_dynamicDateLabel" );
            this._mozartHelp.SetHelpKeyword( this._dynamicDateLabel, resources.GetString( "_dynamicDateLabel.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._dynamicDateLabel, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_dynamicDateLabel.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._dynamicDateLabel, resources.GetString( "_dynamicDateLabel.HelpString" ) );
            this._dynamicDateLabel.Name = "_dynamicDateLabel";
            this._mozartHelp.SetShowHelp( this._dynamicDateLabel, ( ( bool ) ( resources.GetObject( "_dynamicDateLabel.ShowHelp" ) ) ) );
            // 
            // _resolvedDateTextBox
            // 
            resources.ApplyResources( this._resolvedDateTextBox, "_resolvedDateTextBox" );
            this._mozartHelp.SetHelpKeyword( this._resolvedDateTextBox, resources.GetString( "_resolvedDateTextBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._resolvedDateTextBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_resolvedDateTextBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._resolvedDateTextBox, resources.GetString( "_resolvedDateTextBox.HelpString" ) );
            this._resolvedDateTextBox.Name = "_resolvedDateTextBox";
            this._resolvedDateTextBox.ReadOnly = true;
            this._mozartHelp.SetShowHelp( this._resolvedDateTextBox, ( ( bool ) ( resources.GetObject( "_resolvedDateTextBox.ShowHelp" ) ) ) );
            // 
            // _resolvedTimeTextBox
            // 
            resources.ApplyResources( this._resolvedTimeTextBox, "_resolvedTimeTextBox" );
            this._mozartHelp.SetHelpKeyword( this._resolvedTimeTextBox, resources.GetString( "_resolvedTimeTextBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._resolvedTimeTextBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_resolvedTimeTextBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._resolvedTimeTextBox, resources.GetString( "_resolvedTimeTextBox.HelpString" ) );
            this._resolvedTimeTextBox.Name = "_resolvedTimeTextBox";
            this._resolvedTimeTextBox.ReadOnly = true;
            this._mozartHelp.SetShowHelp( this._resolvedTimeTextBox, ( ( bool ) ( resources.GetObject( "_resolvedTimeTextBox.ShowHelp" ) ) ) );
            // 
            // _currentTimeTextBox
            // 
            resources.ApplyResources( this._currentTimeTextBox, "_currentTimeTextBox" );
            this._mozartHelp.SetHelpKeyword( this._currentTimeTextBox, resources.GetString( "_currentTimeTextBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._currentTimeTextBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_currentTimeTextBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._currentTimeTextBox, resources.GetString( "_currentTimeTextBox.HelpString" ) );
            this._currentTimeTextBox.Name = "_currentTimeTextBox";
            this._currentTimeTextBox.ReadOnly = true;
            this._mozartHelp.SetShowHelp( this._currentTimeTextBox, ( ( bool ) ( resources.GetObject( "_currentTimeTextBox.ShowHelp" ) ) ) );
            // 
            // label1
            // 
            resources.ApplyResources( this.label1, "label1" );
            this._mozartHelp.SetHelpKeyword( this.label1, resources.GetString( "label1.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this.label1, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "label1.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this.label1, resources.GetString( "label1.HelpString" ) );
            this.label1.Name = "label1";
            this._mozartHelp.SetShowHelp( this.label1, ( ( bool ) ( resources.GetObject( "label1.ShowHelp" ) ) ) );
            // 
            // groupBox1
            // 
            resources.ApplyResources( this.groupBox1, "groupBox1" );
            this.groupBox1.Controls.Add( this._resolvedTimeTextBox );
            this.groupBox1.Controls.Add( this._currentTimeTextBox );
            this.groupBox1.Controls.Add( this.label1 );
            this.groupBox1.Controls.Add( this.label2 );
            this._mozartHelp.SetHelpKeyword( this.groupBox1, resources.GetString( "groupBox1.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this.groupBox1, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "groupBox1.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this.groupBox1, resources.GetString( "groupBox1.HelpString" ) );
            this.groupBox1.Name = "groupBox1";
            this._mozartHelp.SetShowHelp( this.groupBox1, ( ( bool ) ( resources.GetObject( "groupBox1.ShowHelp" ) ) ) );
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources( this.label2, "label2" );
            this._mozartHelp.SetHelpKeyword( this.label2, resources.GetString( "label2.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this.label2, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "label2.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this.label2, resources.GetString( "label2.HelpString" ) );
            this.label2.Name = "label2";
            this._mozartHelp.SetShowHelp( this.label2, ( ( bool ) ( resources.GetObject( "label2.ShowHelp" ) ) ) );
            // 
            // _dateTimeTabControl
            // 
            resources.ApplyResources( this._dateTimeTabControl, "_dateTimeTabControl" );
            this._dateTimeTabControl.Controls.Add( this._dateTabPage );
            this._dateTimeTabControl.Controls.Add( this._timeTabPage );
            this._mozartHelp.SetHelpKeyword( this._dateTimeTabControl, resources.GetString( "_dateTimeTabControl.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._dateTimeTabControl, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_dateTimeTabControl.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._dateTimeTabControl, resources.GetString( "_dateTimeTabControl.HelpString" ) );
            this._dateTimeTabControl.Name = "_dateTimeTabControl";
            this._dateTimeTabControl.SelectedIndex = 0;
            // 
            // _dateTabPage
            // 
            resources.ApplyResources( this._dateTabPage, "_dateTabPage" );
            this._dateTabPage.Controls.Add( this._datePreviewGroupBox );
            this._dateTabPage.Controls.Add( this._dateGroupBox );
            this._mozartHelp.SetHelpKeyword( this._dateTabPage, resources.GetString( "_dateTabPage.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._dateTabPage, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_dateTabPage.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._dateTabPage, resources.GetString( "_dateTabPage.HelpString" ) );
            this._dateTabPage.Name = "_dateTabPage";
            this._dateTabPage.UseVisualStyleBackColor = true;
            // 
            // _datePreviewGroupBox
            // 
            resources.ApplyResources( this._datePreviewGroupBox, "_datePreviewGroupBox" );
            this._datePreviewGroupBox.Controls.Add( this._resolvedDateTextBox );
            this._datePreviewGroupBox.Controls.Add( this._currentDateTextBox );
            this._datePreviewGroupBox.Controls.Add( this._dynamicDateLabel );
            this._datePreviewGroupBox.Controls.Add( this._currentDateLabel );
            this._mozartHelp.SetHelpKeyword( this._datePreviewGroupBox, resources.GetString( "_datePreviewGroupBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._datePreviewGroupBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_datePreviewGroupBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._datePreviewGroupBox, resources.GetString( "_datePreviewGroupBox.HelpString" ) );
            this._datePreviewGroupBox.Name = "_datePreviewGroupBox";
            this._datePreviewGroupBox.TabStop = false;
            // 
            // _currentDateTextBox
            // 
            resources.ApplyResources( this._currentDateTextBox, "_currentDateTextBox" );
            this._mozartHelp.SetHelpKeyword( this._currentDateTextBox, resources.GetString( "_currentDateTextBox.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._currentDateTextBox, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_currentDateTextBox.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._currentDateTextBox, resources.GetString( "_currentDateTextBox.HelpString" ) );
            this._currentDateTextBox.Name = "_currentDateTextBox";
            this._currentDateTextBox.ReadOnly = true;
            // 
            // _timeTabPage
            // 
            resources.ApplyResources( this._timeTabPage, "_timeTabPage" );
            this._timeTabPage.Controls.Add( this.groupBox1 );
            this._timeTabPage.Controls.Add( this._timeGroupBox );
            this._mozartHelp.SetHelpKeyword( this._timeTabPage, resources.GetString( "_timeTabPage.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this._timeTabPage, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "_timeTabPage.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this._timeTabPage, resources.GetString( "_timeTabPage.HelpString" ) );
            this._timeTabPage.Name = "_timeTabPage";
            this._timeTabPage.UseVisualStyleBackColor = true;
            // 
            // PromptDateTimeDialog
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this._dateTimeTabControl );
            this.Controls.Add( this._cancelButton );
            this.Controls.Add( this._okButton );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this._mozartHelp.SetHelpKeyword( this, resources.GetString( "$this.HelpKeyword" ) );
            this._mozartHelp.SetHelpNavigator( this, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "$this.HelpNavigator" ) ) ) );
            this._mozartHelp.SetHelpString( this, resources.GetString( "$this.HelpString" ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PromptDateTimeDialog";
            this._mozartHelp.SetShowHelp( this, ( ( bool ) ( resources.GetObject( "$this.ShowHelp" ) ) ) );
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this._timeGroupBox.ResumeLayout( false );
            this._minuteGroupBox.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._minuteNumericUpDown ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize ) ( this._dynamicMinuteNumericUpDown ) ).EndInit();
            this._hourGroupBox.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._hourNumericUpDown ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize ) ( this._hoursNumericUpDown ) ).EndInit();
            this._dateGroupBox.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this._daysNumericUpDown ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize ) ( this._monthsNumericUpDown ) ).EndInit();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this._dateTimeTabControl.ResumeLayout( false );
            this._dateTabPage.ResumeLayout( false );
            this._datePreviewGroupBox.ResumeLayout( false );
            this._datePreviewGroupBox.PerformLayout();
            this._timeTabPage.ResumeLayout( false );
            this.ResumeLayout( false );

        }
		#endregion
	}
}
