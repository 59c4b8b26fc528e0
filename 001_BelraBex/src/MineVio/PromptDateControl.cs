/*
 * Edits the answer of a date-time prompt in one of two modes. Static mode uses date and optional
 * time pickers bounded by the prompt's minimum and maximum; dynamic mode shows a read-only summary
 * and the date it currently resolves to. Initialize chooses the mode from the prompt and runs only
 * once until ResetAnswer clears its flag, after which the picker change handlers keep the prompt's
 * answer string and static fields in step. The button opens PromptDateTimeDialog, the view is then
 * rebuilt from the settings read back from the prompt, and ValidateAnswer writes the final answer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BelraBex;

namespace MineVio
{
	[ComVisible(false)]
	internal class PromptDateControl : System.Windows.Forms.UserControl
	{
		private BelraBex.Prompt _prompt;
		private System.Windows.Forms.DateTimePicker _dateTimePicker;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.DateTimePicker _timePicker;
		private System.Windows.Forms.Button _openDateDialogButton;
		private System.Windows.Forms.TextBox _dynamicTextBox;
		private System.Windows.Forms.Label _resolvedDateLabel;
		/// <summary>
		/// Set only at the end of Initialize, so ValueChanged events raised while Initialize fills
		/// the pickers do not overwrite the prompt's answer; it also makes repeated Initialize
		/// calls do nothing.
		/// </summary>
		private bool _isInitialized;
		/// <summary>
		/// Static mode needs a static date, a fixed hour and minute, and a default answer. Anything
		/// else, including a static date with no default, falls to the dynamic view.
		/// </summary>
		public void Initialize (BelraBex.Prompt prompt)
		{
			if (_isInitialized)
			{
				return;
			}
			_prompt = prompt;

			_resolvedDateLabel.Visible = false;
			string answer = prompt.DateTimePrompt.Answer;
			if (_prompt.DateTimePrompt.IsStaticDate 
				&& !_prompt.DateTimePrompt.IsDynamicHour 
				&& !_prompt.DateTimePrompt.IsDynamicMinute
				&& _prompt.DateTimePrompt.HasDefaultAnswer)
			{
				// A scratch picker parses each bound as picker text. Each bound has its own try,
				// so an unparsable minimum or maximum is only logged and leaves that limit
				// unchanged.
				DateTimePicker tempDateTimePicker = new DateTimePicker();
				_dateTimePicker.Text = answer;
				_timePicker.Text = answer;
				try
				{
					tempDateTimePicker.Text = _prompt.Minimum;
					_dateTimePicker.MinDate = tempDateTimePicker.Value;
				}
				catch (System.Exception e)
				{
					Logger.WriteLogEntry("Prompt", "Error", "MineVio.PromptDateControl.Initialize", e.Message);
				}
				try
				{
					tempDateTimePicker.Text = _prompt.Maximum;
					_dateTimePicker.MaxDate = tempDateTimePicker.Value;
				}
				catch (System.Exception e)
				{
					Logger.WriteLogEntry("Prompt", "Error", "MineVio.PromptDateControl.Initialize", e.Message);
				}
				try
				{
					tempDateTimePicker.Text = _prompt.Minimum;
					_timePicker.MinDate = tempDateTimePicker.Value;
				}
				catch (System.Exception e)
				{
					Logger.WriteLogEntry("Prompt", "Error", "MineVio.PromptDateControl.Initialize", e.Message);
				}
				try
				{
					tempDateTimePicker.Text = _prompt.Maximum;
					_timePicker.MaxDate = tempDateTimePicker.Value;
				}
				catch (System.Exception e)
				{
					Logger.WriteLogEntry("Prompt", "Error", "MineVio.PromptDateControl.Initialize", e.Message);
				}
				_dateTimePicker.Visible = true;
				_dynamicTextBox.Visible = false;

				if (_prompt.DateTimePrompt.ShowTime)
				{
					_timePicker.Visible = true;
					// With the time picker shown, the button sits 6 pixels to its right; otherwise
					// it takes the time picker's place.
					_openDateDialogButton.Left = _timePicker.Right + 6;
					_openDateDialogButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
				}
				else
				{
					_timePicker.Visible = false;
					_openDateDialogButton.Left = _timePicker.Left;
					_openDateDialogButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
				}
			}
			else
			{
				_dateTimePicker.Visible = false;
				_timePicker.Visible = false;
				if (_prompt.DateTimePrompt.HasDefaultAnswer)
				{
					string dynamicAnswer = _prompt.DateTimePrompt.GenerateDynamicDateTimeSummary(false);
					_dynamicTextBox.Text = dynamicAnswer;

					DateTime resolvedDate = _prompt.DateTimePrompt.ResolveDynamicDate();
					_resolvedDateLabel.Text = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_RESOLVED_TO",
											resolvedDate.ToShortDateString());
					if (_prompt.DateTimePrompt.ShowTime
						&& !_prompt.DateTimePrompt.IsDynamicHour
						&& !_prompt.DateTimePrompt.IsDynamicMinute)								
					{
						_resolvedDateLabel.Text += " " + resolvedDate.ToLongTimeString();
					}
					_resolvedDateLabel.Visible = true;
				}
				else
				{
					_dynamicTextBox.Text = Utils.GetEVRELOROfficeString("MOZ_NO_DEFAULT_DATE_SELECTED");
				}
				// The literal answer is cleared in dynamic mode, and ValidateAnswer does not
				// refill it because its picker branch needs static mode.
				prompt.DateTimePrompt.Answer = null;
				_dynamicTextBox.Visible = true;
			}
			// The date picker bounds are set again in both modes, this time with
			// Convert.ToDateTime, which parses with the current culture; a failure is only logged.
			try
			{
				_dateTimePicker.MinDate = Convert.ToDateTime(prompt.Minimum);
			}
			catch (System.Exception e)
			{
				Logger.WriteLogEntry("Prompt", "Error", "MineVio.PromptDateControl.Initialize", e.Message);
			}
			try
			{
				_dateTimePicker.MaxDate = Convert.ToDateTime(prompt.Maximum);
			}
			catch (System.Exception e)
			{
				Logger.WriteLogEntry("Prompt", "Error", "MineVio.PromptDateControl.Initialize", e.Message);
			}
			_isInitialized = true;
		}

		/// <summary>
		/// Clears the guard so Initialize rebuilds the view from the prompt's current settings.
		/// </summary>
		internal void ResetAnswer()
		{
			_isInitialized = false;
			this.Initialize(_prompt);
		}

		public bool ValidateAnswer()
		{
			// The picker text is used only in static mode, and the time is added only when it is
			// shown and fixed. This always returns true, after the answer XML has been built.
			if (_prompt.DateTimePrompt.IsStaticDate
				&& !_prompt.DateTimePrompt.IsDynamicHour
				&& !_prompt.DateTimePrompt.IsDynamicMinute)
			{
				_prompt.DateTimePrompt.Answer = _dateTimePicker.Text;
				if (_prompt.DateTimePrompt.ShowTime
					&& !_prompt.DateTimePrompt.IsDynamicHour
					&& !_prompt.DateTimePrompt.IsDynamicMinute)
				{
					_prompt.DateTimePrompt.Answer += " " + _timePicker.Value.ToLongTimeString();
				}
			}

            _prompt.DateTimePrompt.FormulateAnswerXML();
            _prompt.HasAnswer = true;
			return true;
		}
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptDateControl));
            this._dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._timePicker = new System.Windows.Forms.DateTimePicker();
            this._openDateDialogButton = new System.Windows.Forms.Button();
            this._dynamicTextBox = new System.Windows.Forms.TextBox();
            this._resolvedDateLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _dateTimePicker
            // 
            this._dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._mozartHelp.SetHelpString(this._dateTimePicker, resources.GetString("_dateTimePicker.HelpString"));
            resources.ApplyResources(this._dateTimePicker, "_dateTimePicker");
            this._dateTimePicker.Name = "_dateTimePicker";
            this._mozartHelp.SetShowHelp(this._dateTimePicker, ((bool)(resources.GetObject("_dateTimePicker.ShowHelp"))));
            this._dateTimePicker.ValueChanged += new System.EventHandler(this._dateTimePicker_ValueChanged);
            // 
            // _mozartHelp
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            // 
            // _timePicker
            // 
            this._timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this._mozartHelp.SetHelpString(this._timePicker, resources.GetString("_timePicker.HelpString"));
            resources.ApplyResources(this._timePicker, "_timePicker");
            this._timePicker.Name = "_timePicker";
            this._mozartHelp.SetShowHelp(this._timePicker, ((bool)(resources.GetObject("_timePicker.ShowHelp"))));
            this._timePicker.ShowUpDown = true;
            this._timePicker.ValueChanged += new System.EventHandler(this._timePicker_ValueChanged);
            // 
            // _openDateDialogButton
            // 
            resources.ApplyResources(this._openDateDialogButton, "_openDateDialogButton");
            this._openDateDialogButton.FlatAppearance.BorderSize = 0;
            this._mozartHelp.SetHelpString(this._openDateDialogButton, resources.GetString("_openDateDialogButton.HelpString"));
            this._openDateDialogButton.Name = "_openDateDialogButton";
            this._mozartHelp.SetShowHelp(this._openDateDialogButton, ((bool)(resources.GetObject("_openDateDialogButton.ShowHelp"))));
            this._openDateDialogButton.UseVisualStyleBackColor = true;
            this._openDateDialogButton.Click += new System.EventHandler(this._openDateDialogButton_Click);
            // 
            // _dynamicTextBox
            // 
            resources.ApplyResources(this._dynamicTextBox, "_dynamicTextBox");
            this._mozartHelp.SetHelpString(this._dynamicTextBox, resources.GetString("_dynamicTextBox.HelpString"));
            this._dynamicTextBox.Name = "_dynamicTextBox";
            this._dynamicTextBox.ReadOnly = true;
            this._mozartHelp.SetShowHelp(this._dynamicTextBox, ((bool)(resources.GetObject("_dynamicTextBox.ShowHelp"))));
            // 
            // _resolvedDateLabel
            // 
            resources.ApplyResources(this._resolvedDateLabel, "_resolvedDateLabel");
            this._resolvedDateLabel.AutoEllipsis = true;
            this._resolvedDateLabel.Name = "_resolvedDateLabel";
            // 
            // PromptDateControl
            // 
            this.Controls.Add(this._resolvedDateLabel);
            this.Controls.Add(this._dynamicTextBox);
            this.Controls.Add(this._openDateDialogButton);
            this.Controls.Add(this._timePicker);
            this.Controls.Add(this._dateTimePicker);
            this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "PromptDateControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Ignored until Initialize has finished. The answer includes the long time string, after a
        /// space, only while the time picker is shown.
        /// </summary>
        private void _dateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			if (_isInitialized)
			{
				if (_timePicker.Visible)
				{
					_prompt.DateTimePrompt.Answer = _dateTimePicker.Value.ToShortDateString() + " " 
													+ _timePicker.Value.ToLongTimeString();
				}
				else
				{
					_prompt.DateTimePrompt.Answer = _dateTimePicker.Value.ToShortDateString();
				}
				_prompt.DateTimePrompt.StaticDate = _dateTimePicker.Value.ToShortDateString();
			}
		}

		private void _timePicker_ValueChanged(object sender, System.EventArgs e)
		{
			if (_isInitialized)
			{
				if (_timePicker.Visible)
				{
					_prompt.DateTimePrompt.Answer = _dateTimePicker.Value.ToShortDateString() + " " 
						+ _timePicker.Value.ToLongTimeString();
				}
				else
				{
					_prompt.DateTimePrompt.Answer = _dateTimePicker.Value.ToShortDateString();
				}
				// Value.Hour runs from 0 to 23, so StaticHour is stored in 24-hour form here.
				_prompt.DateTimePrompt.StaticHour = _timePicker.Value.Hour;
				_prompt.DateTimePrompt.StaticMinute = _timePicker.Value.Minute;
			}
		}

		/// <summary>
		/// On OK the view is rebuilt from the prompt's DateTimePrompt settings as they stand after
		/// the dialog closes; Cancel leaves everything untouched.
		/// </summary>
		private void _openDateDialogButton_Click(object sender, System.EventArgs e)
		{
			PromptDateTimeDialog promptDateTimeDlg = new PromptDateTimeDialog();

			promptDateTimeDlg.Initialize(this._dateTimePicker.Value.ToShortDateString(),
				this._timePicker.Value.ToLongTimeString(), _prompt);

			DialogResult dlgResult = promptDateTimeDlg.ShowDialog();
			if (dlgResult == DialogResult.OK)
			{
				if (_prompt.DateTimePrompt.IsStaticDate 
					&& !_prompt.DateTimePrompt.IsDynamicHour 
					&& !_prompt.DateTimePrompt.IsDynamicMinute)
				{
					DateTimePicker tempDateTimePicker = new DateTimePicker();
					tempDateTimePicker.Text = _prompt.DateTimePrompt.StaticDate;
					// A date outside the picker's range is reported and the picker keeps its
					// previous date, but the static view is still shown.
					if (tempDateTimePicker.Value < _dateTimePicker.MinDate)
					{
						Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_PROMPT_UNDER_MIN_DATE"));
					}
					else if (tempDateTimePicker.Value > _dateTimePicker.MaxDate)
					{
						Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_PROMPT_OVER_MAX_DATE"));
					}
					else
					{
						_dateTimePicker.Text = _prompt.DateTimePrompt.StaticDate;
					}
					_dateTimePicker.Visible = true;
					_dynamicTextBox.Visible = false;
					_resolvedDateLabel.Visible = false;

					if (_prompt.DateTimePrompt.ShowTime)
					{
						// IsHourPM turns a 12-hour StaticHour into 24-hour form: 3 with PM gives
						// 15, and 12 without PM gives 0. A 12 with PM, or any hour already above
						// 12, stays as it is.
						int hour = _prompt.DateTimePrompt.StaticHour;

						if (_prompt.DateTimePrompt.IsHourPM && hour < 12)
						{
							hour = hour + 12;
						}
						if (!_prompt.DateTimePrompt.IsHourPM && hour == 12)
						{
							hour = 0;
						}
						// Seconds are fixed at 0 and the date comes from the date picker, so only
						// the time part of this value matters to the time picker.
						DateTime dt = new DateTime(_dateTimePicker.Value.Year, _dateTimePicker.Value.Month, _dateTimePicker.Value.Day,
							hour, _prompt.DateTimePrompt.StaticMinute, 0);
						_timePicker.Text = dt.ToLongTimeString();
						_timePicker.Visible = true;

						_openDateDialogButton.Left = _timePicker.Right + 6;
						_openDateDialogButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
					}
					else
					{
						_timePicker.Visible = false;
						_openDateDialogButton.Left = _timePicker.Left;
						_openDateDialogButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
					}

				}
				else
				{
					_dateTimePicker.Visible = false;
					_timePicker.Visible = false;
					_dynamicTextBox.Visible = true;
					// In dynamic mode the button follows the text box and anchors right, unlike
					// the left anchor used beside the pickers.
					_openDateDialogButton.Left = _dynamicTextBox.Right + 6;
					_openDateDialogButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;

					DateTime resolvedDate = _prompt.DateTimePrompt.ResolveDynamicDate();
					_resolvedDateLabel.Text = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_RESOLVED_TO", resolvedDate.ToShortDateString());
					if (_prompt.DateTimePrompt.ShowTime)
					{
						_resolvedDateLabel.Text += " " + resolvedDate.ToLongTimeString();
						
					}
					_resolvedDateLabel.Visible = true;

					// The dialog's summary text becomes both the shown text and the prompt's
					// answer string.
					_dynamicTextBox.Text = promptDateTimeDlg.DynamicDateText;
					_prompt.DateTimePrompt.Answer = promptDateTimeDlg.DynamicDateText;
				}
			}

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.Container components = null;

		public PromptDateControl()
		{
			InitializeComponent();
		}
	}
}
