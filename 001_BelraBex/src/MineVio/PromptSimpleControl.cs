/*
 * Shows one text box for answering a single prompt, checks the typed answer against the prompt's
 * limits and writes it back to the prompt. Initialize must run first, since both the text-changed
 * handler and ValidateAnswer read the stored prompt.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BelraBex;

namespace MineVio
{
    [System.Runtime.InteropServices.ComVisible(false)]
    internal class PromptSimpleControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The prompt being answered; null until Initialize is called.
        /// </summary>
        Prompt _prompt = null;

        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.TextBox _answer;

        public PromptSimpleControl()
        {
            InitializeComponent();
        }

        public void Initialize(Prompt prompt)
        {
            // Stored before the text is set, because setting Text raises TextChanged, whose
            // handler writes through this field.
            _prompt = prompt;
            _answer.Text = prompt.SimplePrompt.Answer;
        }

        /// <summary>
        /// Returns true and commits the answer only when it passes the range checks. Any failure
        /// shows an error and returns false, and HasAnswer is left as it was.
        /// </summary>
        public bool ValidateAnswer()
        {						
            try
            {
                // Validate that the simple answer falls within the min and max range if applicable
                if (_prompt.PromptType != EnumMOIPromptType.MOIPromptTypeString)
                {
                    if ( (_prompt.Minimum != Utils.GetEVRELOROfficeString("MOZ_PROMPT_NOT_SET") ) && (System.Convert.ToDouble(_answer.Text) < System.Convert.ToDouble(_prompt.Minimum)) )
                    {
                        Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_PROMPT_ANSWER_UNDER_MIN", _prompt.Name));
                        return false;
                    }
                    else if ( (_prompt.Maximum != Utils.GetEVRELOROfficeString("MOZ_PROMPT_NOT_SET")) && (System.Convert.ToDouble(_answer.Text) > System.Convert.ToDouble(_prompt.Maximum)) )
                    {
                        Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_PROMPT_ANSWER_OVER_MAX", _prompt.Name));
                        return false;
                    }
                }

                // Validate that the length of the string answer falls within the min and max range if applicable
                if (_prompt.PromptType == EnumMOIPromptType.MOIPromptTypeString)
                {
                    // For string prompts the limits bound the length of the text instead: a
                    // Maximum of "4" rejects "hello" because 5 > 4.
                    if ( (_prompt.Minimum != Utils.GetEVRELOROfficeString("MOZ_PROMPT_NOT_SET")) && (_answer.Text.Length < System.Convert.ToDouble(_prompt.Minimum)) )
                    {
                        Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_PROMPT_UNDER_MIN_LENGTH2", _prompt.Name));
                        return false;
                    }
                    else if ( (_prompt.Maximum != Utils.GetEVRELOROfficeString("MOZ_PROMPT_NOT_SET")) && (_answer.Text.Length > System.Convert.ToDouble(_prompt.Maximum)) )
                    {
                        Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_PROMPT_OVER_MAX_LENGTH2", _prompt.Name));
                        return false;
                    }
                }
                
                // Update the prompt answer object
                _prompt.SimplePrompt.Answer = _answer.Text;
                _prompt.SimplePrompt.FormulateAnswerXML();
                _prompt.HasAnswer = true;

                return true;
            }
            catch (Exception ex)  
            {
                Utils.DisplayEVRELOROfficeError(ex.Message);
                return false;
            }		
        }

        private void _answer_TextChanged(object sender, System.EventArgs e)
        {
            // Copies every edit into the prompt without validation, so Answer can hold text that
            // ValidateAnswer would reject.
            _prompt.SimplePrompt.Answer = _answer.Text;		
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PromptSimpleControl));
            this._answer = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _answer
            // 
            this._answer.AccessibleDescription = resources.GetString("_answer.AccessibleDescription");
            this._answer.AccessibleName = resources.GetString("_answer.AccessibleName");
            this._answer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_answer.Anchor")));
            this._answer.AutoSize = ((bool)(resources.GetObject("_answer.AutoSize")));
            this._answer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_answer.BackgroundImage")));
            this._answer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_answer.Dock")));
            this._answer.Enabled = ((bool)(resources.GetObject("_answer.Enabled")));
            this._answer.Font = ((System.Drawing.Font)(resources.GetObject("_answer.Font")));
            this._answer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_answer.ImeMode")));
            this._answer.Location = ((System.Drawing.Point)(resources.GetObject("_answer.Location")));
            this._answer.MaxLength = ((int)(resources.GetObject("_answer.MaxLength")));
            this._answer.Multiline = ((bool)(resources.GetObject("_answer.Multiline")));
            this._answer.Name = "_answer";
            this._answer.PasswordChar = ((char)(resources.GetObject("_answer.PasswordChar")));
            this._answer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_answer.RightToLeft")));
            this._answer.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("_answer.ScrollBars")));
            this._answer.Size = ((System.Drawing.Size)(resources.GetObject("_answer.Size")));
            this._answer.TabIndex = ((int)(resources.GetObject("_answer.TabIndex")));
            this._answer.Text = resources.GetString("_answer.Text");
            this._answer.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_answer.TextAlign")));
            this._answer.Visible = ((bool)(resources.GetObject("_answer.Visible")));
            this._answer.WordWrap = ((bool)(resources.GetObject("_answer.WordWrap")));
            this._answer.TextChanged += new System.EventHandler(this._answer_TextChanged);
            // 
            // PromptSimpleControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this._answer);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PromptSimpleControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
