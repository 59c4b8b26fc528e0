/*
 * Lets the user choose the weekday (0 for Sunday through 6 for Saturday) used by a prompt's weekly
 * dynamic date default. Initialize loads the stored day into seven radio buttons and links the
 * control to its owner dialog. Each button's CheckedChanged handler records its index in
 * _dayOfWeek and calls UpdateResolvedDate, which writes that index back to the prompt and asks the
 * dialog to recompute the dynamic date. When the control becomes visible, it rereads the checked
 * button so the prompt and dialog match the screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;

namespace MineVio
{
	/// <summary>
	/// Control for editing a specific week dynamic date in a prompt
	/// </summary>
	internal class PromptDynamicWeekControl : UserControl
	{
		//
		// Fields
		//
		private BelraBex.Prompt _prompt = null;
		/// <summary>
		/// Index of the last checked button, 0 to 6, in Sunday-first order.
		/// </summary>
		private int _dayOfWeek;
		/// <summary>
		/// Stays false while Initialize sets the buttons, so UpdateResolvedDate does not write to
		/// the prompt during loading.
		/// </summary>
		private bool _initialized = false;
		private PromptDateTimeDialog _ownerDialog;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox _weekGroupBox;
		private System.Windows.Forms.RadioButton _saturdayRadioButton;
		private System.Windows.Forms.RadioButton _fridayRadioButton;
		private System.Windows.Forms.RadioButton _thursdayRadioButton;
		private System.Windows.Forms.RadioButton _wednesdayRadioButton;
		private System.Windows.Forms.RadioButton _tuesdayRadioButton;
		private System.Windows.Forms.RadioButton _mondayRadioButton;
		private System.Windows.Forms.RadioButton _sundayRadio;
		private System.Windows.Forms.Label _weeklyExplanationLabel;
		private System.Windows.Forms.HelpProvider _mozartHelpProvider;

		//
		// Constructor
		//
		internal PromptDynamicWeekControl()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Day of week for prompt default
		/// </summary>
		public int DayOfWeek
		{
			get { return _dayOfWeek;}
		}

		/// <summary>
		/// Initializes this dynamic date control
		/// </summary>
		/// <param name="prompt">Prompt being edited</param>
		/// <param name="ownerDialog">reference to parent dialog that has event to broadcast the prompt value resolution is needed</param>
		internal void Initialize(BelraBex.Prompt prompt, PromptDateTimeDialog ownerDialog)
		{
			_prompt = prompt;
			_ownerDialog = ownerDialog;

			// Sunday is the fallback when the prompt has no default or its dynamic date is not of
			// the weekly type.
			_sundayRadio.Checked = true;
			// The stored DayOfWeek is read only for weekly defaults; any value outside 0 to 6,
			// such as 9, ends in the final else and selects Sunday.
			if (_prompt.DateTimePrompt.HasDefaultAnswer == true && _prompt.DateTimePrompt.DynamicDateType == BelraBex.EnumDynamicDateType.DYNAMIC_DATE_WEEK)
			{
				if (_prompt.DateTimePrompt.DayOfWeek == 0)
				{
					_sundayRadio.Checked = true;
				}
				else if (_prompt.DateTimePrompt.DayOfWeek == 1)
				{
					_mondayRadioButton.Checked = true;
				}
				else if (_prompt.DateTimePrompt.DayOfWeek == 2)
				{
					_tuesdayRadioButton.Checked = true;
				}
				else if (_prompt.DateTimePrompt.DayOfWeek == 3)
				{
					_wednesdayRadioButton.Checked = true;
				}
				else if (_prompt.DateTimePrompt.DayOfWeek == 4)
				{
					_thursdayRadioButton.Checked = true;
				}
				else if (_prompt.DateTimePrompt.DayOfWeek == 5)
				{
					_fridayRadioButton.Checked = true;
				}
				else if (_prompt.DateTimePrompt.DayOfWeek == 6)
				{
					_saturdayRadioButton.Checked = true;
				}
				else
				{
					_sundayRadio.Checked = true;
				}
			}


			// Set only after the buttons are chosen, so the CheckedChanged events raised above
			// still notify the owner dialog but leave the prompt's DayOfWeek as it was.
			_initialized = true;
		}

		/// <summary>
		/// Event for handling when a radio button is checked
		/// </summary>
		private void _sundayRadio_CheckedChanged(object sender, EventArgs e)
		{
			// Fires on both checking and unchecking; only checking changes _dayOfWeek, but
			// UpdateResolvedDate runs either way.
			if (_sundayRadio.Checked == true)
			{
				_dayOfWeek = 0;
			}
			UpdateResolvedDate();
		}

		private void _mondayRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (_mondayRadioButton.Checked == true)
			{
				_dayOfWeek = 1;
			}
			UpdateResolvedDate();
		}

		private void _tuesdayRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (_tuesdayRadioButton.Checked == true)
			{
				_dayOfWeek = 2;
			}
			UpdateResolvedDate();
		}

		private void _wednesdayRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (_wednesdayRadioButton.Checked == true)
			{
				_dayOfWeek = 3;
			}
			UpdateResolvedDate();
		}

		private void _thursdayRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (_thursdayRadioButton.Checked == true)
			{
				_dayOfWeek = 4;
			}
			UpdateResolvedDate();
		}

		private void _fridayRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (_fridayRadioButton.Checked == true)
			{
				_dayOfWeek = 5;
			}
			UpdateResolvedDate();
		}

		private void _saturdayRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (_saturdayRadioButton.Checked == true)
			{
				_dayOfWeek = 6;
			}
			UpdateResolvedDate();
		}

        private void UpdateResolvedDate()
        {
			// For example, after Initialize, clicking Friday writes 5 to the prompt before the
			// dialog recomputes.
			if (_initialized == true)
			{
				_prompt.DateTimePrompt.DayOfWeek = _dayOfWeek;
			}

			// Null until Initialize has run, so events raised before that reach no dialog.
			if (_ownerDialog != null)
			{
				_ownerDialog.UpdateDynamicDate();
			}
        }

        private void PromptDynamicWeekControl_VisibleChanged(object sender, EventArgs e)
        {
            // For example, if Wednesday is checked when the control is shown, _dayOfWeek becomes 3
            // and is pushed to the prompt and dialog.
            if (this.Visible == true)
            {
                if (_sundayRadio.Checked == true)
                {
                    _dayOfWeek = 0;
                }
                else if (_mondayRadioButton.Checked == true)
                {
                    _dayOfWeek = 1;
                }
                else if (_tuesdayRadioButton.Checked == true)
                {
                    _dayOfWeek = 2;
                }
                else if (_wednesdayRadioButton.Checked == true)
                {
                    _dayOfWeek = 3;
                }
                else if (_thursdayRadioButton.Checked == true)
                {
                    _dayOfWeek = 4;
                }
                else if (_fridayRadioButton.Checked == true)
                {
                    _dayOfWeek = 5;
                }
                else
                {
                    // Reached for Saturday and also when no button is checked.
                    _dayOfWeek = 6;
                }
                
                UpdateResolvedDate();
            }
        }

		#region Dispose
		/// <summary>
		/// Releases the designer's component container before the base control disposes its child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Generated Code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptDynamicWeekControl));
            this._weekGroupBox = new System.Windows.Forms.GroupBox();
            this._weeklyExplanationLabel = new System.Windows.Forms.Label();
            this._saturdayRadioButton = new System.Windows.Forms.RadioButton();
            this._fridayRadioButton = new System.Windows.Forms.RadioButton();
            this._thursdayRadioButton = new System.Windows.Forms.RadioButton();
            this._wednesdayRadioButton = new System.Windows.Forms.RadioButton();
            this._tuesdayRadioButton = new System.Windows.Forms.RadioButton();
            this._mondayRadioButton = new System.Windows.Forms.RadioButton();
            this._sundayRadio = new System.Windows.Forms.RadioButton();
            this._mozartHelpProvider = new System.Windows.Forms.HelpProvider();
            this._weekGroupBox.SuspendLayout();
            this.SuspendLayout();
            this._weekGroupBox.AccessibleDescription = null;
            this._weekGroupBox.AccessibleName = null;
            resources.ApplyResources(this._weekGroupBox, "_weekGroupBox");
            this._weekGroupBox.BackgroundImage = null;
            this._weekGroupBox.Controls.Add(this._weeklyExplanationLabel);
            this._weekGroupBox.Controls.Add(this._saturdayRadioButton);
            this._weekGroupBox.Controls.Add(this._fridayRadioButton);
            this._weekGroupBox.Controls.Add(this._thursdayRadioButton);
            this._weekGroupBox.Controls.Add(this._wednesdayRadioButton);
            this._weekGroupBox.Controls.Add(this._tuesdayRadioButton);
            this._weekGroupBox.Controls.Add(this._mondayRadioButton);
            this._weekGroupBox.Controls.Add(this._sundayRadio);
            this._weekGroupBox.Font = null;
            this._mozartHelpProvider.SetHelpKeyword(this._weekGroupBox, null);
            this._mozartHelpProvider.SetHelpNavigator(this._weekGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_weekGroupBox.HelpNavigator"))));
            this._mozartHelpProvider.SetHelpString(this._weekGroupBox, null);
            this._weekGroupBox.Name = "_weekGroupBox";
            this._mozartHelpProvider.SetShowHelp(this._weekGroupBox, ((bool)(resources.GetObject("_weekGroupBox.ShowHelp"))));
            this._weekGroupBox.TabStop = false;
            this._weeklyExplanationLabel.AccessibleDescription = null;
            this._weeklyExplanationLabel.AccessibleName = null;
            resources.ApplyResources(this._weeklyExplanationLabel, "_weeklyExplanationLabel");
            this._weeklyExplanationLabel.AutoEllipsis = true;
            this._weeklyExplanationLabel.Font = null;
            this._mozartHelpProvider.SetHelpKeyword(this._weeklyExplanationLabel, null);
            this._mozartHelpProvider.SetHelpNavigator(this._weeklyExplanationLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_weeklyExplanationLabel.HelpNavigator"))));
            this._mozartHelpProvider.SetHelpString(this._weeklyExplanationLabel, null);
            this._weeklyExplanationLabel.Name = "_weeklyExplanationLabel";
            this._mozartHelpProvider.SetShowHelp(this._weeklyExplanationLabel, ((bool)(resources.GetObject("_weeklyExplanationLabel.ShowHelp"))));
            this._saturdayRadioButton.AccessibleDescription = null;
            this._saturdayRadioButton.AccessibleName = null;
            resources.ApplyResources(this._saturdayRadioButton, "_saturdayRadioButton");
            this._saturdayRadioButton.BackgroundImage = null;
            this._saturdayRadioButton.Font = null;
            this._mozartHelpProvider.SetHelpKeyword(this._saturdayRadioButton, null);
            this._mozartHelpProvider.SetHelpNavigator(this._saturdayRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_saturdayRadioButton.HelpNavigator"))));
            this._mozartHelpProvider.SetHelpString(this._saturdayRadioButton, resources.GetString("_saturdayRadioButton.HelpString"));
            this._saturdayRadioButton.Name = "_saturdayRadioButton";
            this._mozartHelpProvider.SetShowHelp(this._saturdayRadioButton, ((bool)(resources.GetObject("_saturdayRadioButton.ShowHelp"))));
            this._saturdayRadioButton.TabStop = true;
            this._saturdayRadioButton.UseVisualStyleBackColor = true;
            this._saturdayRadioButton.CheckedChanged += new System.EventHandler(this._saturdayRadioButton_CheckedChanged);
            this._fridayRadioButton.AccessibleDescription = null;
            this._fridayRadioButton.AccessibleName = null;
            resources.ApplyResources(this._fridayRadioButton, "_fridayRadioButton");
            this._fridayRadioButton.BackgroundImage = null;
            this._fridayRadioButton.Font = null;
            this._mozartHelpProvider.SetHelpKeyword(this._fridayRadioButton, null);
            this._mozartHelpProvider.SetHelpNavigator(this._fridayRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_fridayRadioButton.HelpNavigator"))));
            this._mozartHelpProvider.SetHelpString(this._fridayRadioButton, resources.GetString("_fridayRadioButton.HelpString"));
            this._fridayRadioButton.Name = "_fridayRadioButton";
            this._mozartHelpProvider.SetShowHelp(this._fridayRadioButton, ((bool)(resources.GetObject("_fridayRadioButton.ShowHelp"))));
            this._fridayRadioButton.TabStop = true;
            this._fridayRadioButton.UseVisualStyleBackColor = true;
            this._fridayRadioButton.CheckedChanged += new System.EventHandler(this._fridayRadioButton_CheckedChanged);
            this._thursdayRadioButton.AccessibleDescription = null;
            this._thursdayRadioButton.AccessibleName = null;
            resources.ApplyResources(this._thursdayRadioButton, "_thursdayRadioButton");
            this._thursdayRadioButton.BackgroundImage = null;
            this._thursdayRadioButton.Font = null;
            this._mozartHelpProvider.SetHelpKeyword(this._thursdayRadioButton, null);
            this._mozartHelpProvider.SetHelpNavigator(this._thursdayRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_thursdayRadioButton.HelpNavigator"))));
            this._mozartHelpProvider.SetHelpString(this._thursdayRadioButton, resources.GetString("_thursdayRadioButton.HelpString"));
            this._thursdayRadioButton.Name = "_thursdayRadioButton";
            this._mozartHelpProvider.SetShowHelp(this._thursdayRadioButton, ((bool)(resources.GetObject("_thursdayRadioButton.ShowHelp"))));
            this._thursdayRadioButton.TabStop = true;
            this._thursdayRadioButton.UseVisualStyleBackColor = true;
            this._thursdayRadioButton.CheckedChanged += new System.EventHandler(this._thursdayRadioButton_CheckedChanged);
            this._wednesdayRadioButton.AccessibleDescription = null;
            this._wednesdayRadioButton.AccessibleName = null;
            resources.ApplyResources(this._wednesdayRadioButton, "_wednesdayRadioButton");
            this._wednesdayRadioButton.BackgroundImage = null;
            this._wednesdayRadioButton.Font = null;
            this._mozartHelpProvider.SetHelpKeyword(this._wednesdayRadioButton, null);
            this._mozartHelpProvider.SetHelpNavigator(this._wednesdayRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wednesdayRadioButton.HelpNavigator"))));
            this._mozartHelpProvider.SetHelpString(this._wednesdayRadioButton, resources.GetString("_wednesdayRadioButton.HelpString"));
            this._wednesdayRadioButton.Name = "_wednesdayRadioButton";
            this._mozartHelpProvider.SetShowHelp(this._wednesdayRadioButton, ((bool)(resources.GetObject("_wednesdayRadioButton.ShowHelp"))));
            this._wednesdayRadioButton.TabStop = true;
            this._wednesdayRadioButton.UseVisualStyleBackColor = true;
            this._wednesdayRadioButton.CheckedChanged += new System.EventHandler(this._wednesdayRadioButton_CheckedChanged);
            this._tuesdayRadioButton.AccessibleDescription = null;
            this._tuesdayRadioButton.AccessibleName = null;
            resources.ApplyResources(this._tuesdayRadioButton, "_tuesdayRadioButton");
            this._tuesdayRadioButton.BackgroundImage = null;
            this._tuesdayRadioButton.Font = null;
            this._mozartHelpProvider.SetHelpKeyword(this._tuesdayRadioButton, null);
            this._mozartHelpProvider.SetHelpNavigator(this._tuesdayRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_tuesdayRadioButton.HelpNavigator"))));
            this._mozartHelpProvider.SetHelpString(this._tuesdayRadioButton, resources.GetString("_tuesdayRadioButton.HelpString"));
            this._tuesdayRadioButton.Name = "_tuesdayRadioButton";
            this._mozartHelpProvider.SetShowHelp(this._tuesdayRadioButton, ((bool)(resources.GetObject("_tuesdayRadioButton.ShowHelp"))));
            this._tuesdayRadioButton.TabStop = true;
            this._tuesdayRadioButton.UseVisualStyleBackColor = true;
            this._tuesdayRadioButton.CheckedChanged += new System.EventHandler(this._tuesdayRadioButton_CheckedChanged);
            this._mondayRadioButton.AccessibleDescription = null;
            this._mondayRadioButton.AccessibleName = null;
            resources.ApplyResources(this._mondayRadioButton, "_mondayRadioButton");
            this._mondayRadioButton.BackgroundImage = null;
            this._mondayRadioButton.Font = null;
            this._mozartHelpProvider.SetHelpKeyword(this._mondayRadioButton, null);
            this._mozartHelpProvider.SetHelpNavigator(this._mondayRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_mondayRadioButton.HelpNavigator"))));
            this._mozartHelpProvider.SetHelpString(this._mondayRadioButton, resources.GetString("_mondayRadioButton.HelpString"));
            this._mondayRadioButton.Name = "_mondayRadioButton";
            this._mozartHelpProvider.SetShowHelp(this._mondayRadioButton, ((bool)(resources.GetObject("_mondayRadioButton.ShowHelp"))));
            this._mondayRadioButton.TabStop = true;
            this._mondayRadioButton.UseVisualStyleBackColor = true;
            this._mondayRadioButton.CheckedChanged += new System.EventHandler(this._mondayRadioButton_CheckedChanged);
            this._sundayRadio.AccessibleDescription = null;
            this._sundayRadio.AccessibleName = null;
            resources.ApplyResources(this._sundayRadio, "_sundayRadio");
            this._sundayRadio.BackgroundImage = null;
            this._sundayRadio.Font = null;
            this._mozartHelpProvider.SetHelpKeyword(this._sundayRadio, null);
            this._mozartHelpProvider.SetHelpNavigator(this._sundayRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_sundayRadio.HelpNavigator"))));
            this._mozartHelpProvider.SetHelpString(this._sundayRadio, resources.GetString("_sundayRadio.HelpString"));
            this._sundayRadio.Name = "_sundayRadio";
            this._mozartHelpProvider.SetShowHelp(this._sundayRadio, ((bool)(resources.GetObject("_sundayRadio.ShowHelp"))));
            this._sundayRadio.TabStop = true;
            this._sundayRadio.UseVisualStyleBackColor = true;
            this._sundayRadio.CheckedChanged += new System.EventHandler(this._sundayRadio_CheckedChanged);
            this._mozartHelpProvider.HelpNamespace = null;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this._weekGroupBox);
            this.Font = null;
            this._mozartHelpProvider.SetHelpKeyword(this, null);
            this._mozartHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this._mozartHelpProvider.SetHelpString(this, null);
            this.Name = "PromptDynamicWeekControl";
            this._mozartHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.VisibleChanged += new System.EventHandler(this.PromptDynamicWeekControl_VisibleChanged);
            this._weekGroupBox.ResumeLayout(false);
            this._weekGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
