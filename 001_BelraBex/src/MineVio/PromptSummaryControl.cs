/*
 * Builds a read-only summary of a prompt collection inside a scrolling panel, with one block per
 * prompt showing its number and title, a required marker, any personal answer and the current
 * answer. Initialize clears the panel and calls GeneratePromptSummary for each prompt. Each call
 * places its new controls by reading the last control already in the panel, so blocks stack
 * downward in the order they are added. When web prompt style is configured, the header is
 * recoloured, required prompts come before optional ones, and each block ends with a thin divider
 * line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelraBex;

namespace MineVio
{
    [System.Runtime.InteropServices.ComVisible(false)]
    internal class PromptSummaryControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.PictureBox _headerpictureBox;
        private System.Windows.Forms.Panel _summaryPanel;
        private System.Windows.Forms.Label _summaryLabel;
        /// <summary>
        /// Holds the label's font as it was first seen. The enlarged web-style font is therefore
        /// always worked out from the original size instead of growing on each Initialize call:
        /// 8.25 pt becomes 10.25 pt every time, never 12.25.
        /// </summary>
        private Font _summaryBaseFont = null;

        internal PromptSummaryControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Can be called more than once because the panel is emptied before it is rebuilt. Any
        /// exception stops the build silently and leaves the blocks already added, while the
        /// finally block still resumes layout.
        /// </summary>
        internal void Initialize(Prompts prompts)
        {
            try
            {

                if ( Kernel.ConfigOptions.WebPromptStyle )
                {
                    _headerpictureBox.BackColor = SystemColors.Window;
                    _summaryLabel.BackColor = SystemColors.Window;
                    _summaryLabel.ForeColor = SystemColors.ControlText;
                    if ( _summaryBaseFont == null )
                        _summaryBaseFont = _summaryLabel.Font;
                    _summaryLabel.Font =  new Font(_summaryBaseFont.Name, (_summaryBaseFont.Size + 2), _summaryBaseFont.Style);
                    _summaryPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }

                SuspendLayout();
                // Clearing also resets the stacking, because GeneratePromptSummary starts at (8,8)
                // when the panel is empty.
                _summaryPanel.Controls.Clear();

                // Draw all required prompts first, followed by the optional prompts, if web prompt style is enabled
                if ( Kernel.ConfigOptions.WebPromptStyle )
                {
                    // Two passes over the same collection keep the order within each group: for
                    // prompts A (optional), B (required) and C (required), the output is B, C, A.
                    for ( int i = 0; i < prompts.Count; i++ )
                    {
                        if ( prompts.Item(i).Required )
                            GeneratePromptSummary(prompts.Item(i));
                    }

                    for ( int i = 0; i < prompts.Count; i++ )
                    {
                        if ( prompts.Item(i).Required == false )
                            GeneratePromptSummary(prompts.Item(i));
                    }
                }
                else   // Draw all prompts within the order it appears in the collection 
                {
                    for ( int i = 0; i < prompts.Count; i++ )
                    {
                        GeneratePromptSummary(prompts.Item(i));
                    }
                }
            }
            catch { return; }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// Lays out one prompt block below the previous one. Controls are added to the panel in
        /// display order, so the last control is the previous block's answer box, or its divider
        /// line in web style.
        /// </summary>
        private void GeneratePromptSummary(Prompt prompt)
        {
            Point lastLocation =  new Point(8,8);
            Point newLocation =  new Point(8,8);
            Font regularFont = null;

            // Get the last label that was added to the Control collection
            if ( _summaryPanel.Controls.Count > 0 )
            {
                Control lastControl = _summaryPanel.Controls[_summaryPanel.Controls.Count-1];

                lastLocation = lastControl.Location;
                // newLocation keeps the previous block's left edge for the answer boxes, while
                // lastLocation moves down to where the new title goes. A last control at (8,40)
                // with a height of 18 puts the title at (8,66).
                newLocation = new Point(lastLocation.X, lastLocation.Y);

                // We need to determine the next location for the next prompt title
                lastLocation.Y = newLocation.Y + lastControl.Size.Height + 8;
            }

            // Add new title label for "Prompt: <prompt title>"
            Label titleLabel = new Label();
            titleLabel.Location = new Point(lastLocation.X, lastLocation.Y);
            titleLabel.Size  = new Size(256,18);
            int promptIndex = (prompt.PromptIndex + 1);
            string buffer = Utils.GetEVRELOROfficeString("MOZ_PROMPT");
            buffer += " " + promptIndex.ToString();
            if ( Kernel.ConfigOptions.WebPromptStyle ) 
                buffer += "    ";
            else
                buffer += ": ";
            buffer += prompt.Title;
            regularFont = titleLabel.Font;
            Font boldFont = new Font(regularFont, regularFont.Style | System.Drawing.FontStyle.Bold);
            // The label is added to the panel here, before its text is set. AutoSize then sizes it
            // to the text, and the required marker's position depends on that width.
            DefineLabel(titleLabel, boldFont);
            titleLabel.Text = buffer;

            // If this parameter is required to have an answer, show "(Required)" notice right after the parameter name in red.
            if ( prompt.Required )
            {
                // The marker starts where the title ends. Outside web style there is a 3-pixel gap
                // and the text begins with a space; in web style it begins with an asterisk.
                int RequiredLabelLeft = lastLocation.X + titleLabel.Size.Width;
                if ( (Kernel.ConfigOptions.WebPromptStyle) == false )
                    RequiredLabelLeft += 3;

                Label requiredLabel = new Label();
                if ( Kernel.ConfigOptions.WebPromptStyle )
                    requiredLabel.Font = new Font(requiredLabel.Font, requiredLabel.Font.Style | System.Drawing.FontStyle.Bold);
                requiredLabel.Location = new Point(RequiredLabelLeft, lastLocation.Y);
                requiredLabel.Size  = new Size(30,18);
                if ( Kernel.ConfigOptions.WebPromptStyle )
                    buffer = "* (" + Utils.GetEVRELOROfficeString("MOZ_PROMPT_REQUIRED") + ")";
                else
                    buffer = " (" + Utils.GetEVRELOROfficeString("MOZ_PROMPT_REQUIRED") + ")";
                requiredLabel.ForeColor = System.Drawing.Color.Red;
                DefineLabel(requiredLabel, requiredLabel.Font);
                requiredLabel.Text = buffer;
            }

            // Tracks the lowest control so far. The answer box goes 1 pixel beneath it, so it sits
            // under the personal answer when there is one and under the title otherwise.
            Control summaryControl = titleLabel;

            // Personal answer does not get set if user is not prompted due to personal default answers
            if ( prompt.SelectedPromptAnswer != null )
            {
                RichTextBox personalAnswerLabel = new RichTextBox();
                int answerLocationY = titleLabel.Location.Y + titleLabel.Size.Height + 1;
                personalAnswerLabel.Location = new Point(newLocation.X, answerLocationY);
                int autoSize = _summaryPanel.Width - 14;
                personalAnswerLabel.Size  = new Size(autoSize,18);
                summaryControl = personalAnswerLabel;

                // for a personal answer note, do the following:
                buffer = Utils.GetEVRELOROfficeString("MOZ_PERSONAL_PROMPT_ANSWER");
                buffer += " " + prompt.GetPromptPersonalAnswerString();

                personalAnswerLabel.Multiline = true;
                personalAnswerLabel.WordWrap = true;
                personalAnswerLabel.AutoSize = true;
                personalAnswerLabel.ScrollBars = RichTextBoxScrollBars.None;
                personalAnswerLabel.BorderStyle = BorderStyle.None;
                personalAnswerLabel.Text = buffer;
                personalAnswerLabel.ReadOnly = true;
                Graphics pad = personalAnswerLabel.CreateGraphics();

                SizeF wid1 = pad.MeasureString(buffer, personalAnswerLabel.Font);
                // Estimates the wrapped line count as the measured text width divided by the box
                // width, rounded down, plus one, then multiplies the 18-pixel height set above.
                // Text 500 px wide in a 286 px box gives 500 / 286 = 1, so 2 lines and a height of
                // 36.
                int recCount1 = Convert.ToInt32( wid1.Width ) / Convert.ToInt32( personalAnswerLabel.Size.Width );
                int recHeight1 = personalAnswerLabel.Height * (recCount1 += 1);
                personalAnswerLabel.Height = recHeight1;  
                _summaryPanel.Controls.Add(personalAnswerLabel);
            }

            // Add prompt answer text			
            RichTextBox answerLabel = new RichTextBox();
            int answerLocationY1 = summaryControl.Location.Y + summaryControl.Size.Height + 1;
            answerLabel.Location = new Point(newLocation.X, answerLocationY1);
            int autoSize1 = _summaryPanel.Width - 14;
            answerLabel.Size  = new Size(autoSize1, 18);

            // for a prompt answer, do the following:
            string answer = prompt.GetPromptAnswerString();
            // A null or empty answer string shows the not-answered text instead of an empty
            // selection.
            if (answer != null && answer.Length > 0 )
            {
                buffer = Utils.GetEVRELOROfficeString("MOZ_PROMPT_YOUR_SELECTION");
                buffer += " ";
                buffer += answer;
            }
            else
            {
                buffer = Utils.GetEVRELOROfficeString("MOZ_PROMPT_NOT_ANSWERED");
            }
            answerLabel.Multiline = true;
            answerLabel.WordWrap = true;
            answerLabel.AutoSize = true;
            answerLabel.ScrollBars = RichTextBoxScrollBars.None;
            answerLabel.BorderStyle = BorderStyle.None;
            answerLabel.Text = buffer;
            answerLabel.ReadOnly = true;
            Graphics gfx = answerLabel.CreateGraphics();

            SizeF wid = gfx.MeasureString(buffer, answerLabel.Font);
            // Same line-count estimate as for the personal answer.
            int recCount = Convert.ToInt32( wid.Width ) / Convert.ToInt32( answerLabel.Size.Width );
            int recHeight = answerLabel.Height * (recCount += 1);
            answerLabel.Height = recHeight;  
            _summaryPanel.Controls.Add(answerLabel);

            // Draw line at the bottom of each summary to help visual segmentation
            if ( Kernel.ConfigOptions.WebPromptStyle )
            {
                PictureBox horizontalLine = new PictureBox();
                horizontalLine.BackColor = SystemColors.ControlDark;

                // Set line height
                horizontalLine.Height = 1;

                // Make the line stretch the entire width of the summary pane minus a bit
                horizontalLine.Width = (_summaryPanel.Width - 32);

                // Add horizontal line at the bottom end
                _summaryPanel.Controls.Add(horizontalLine);
                // Placed 8 pixels below the answer box. Anchoring to left and right makes the line
                // widen and narrow with the panel, keeping it 32 pixels narrower than the panel.
                horizontalLine.Left = 8;
                horizontalLine.Top = answerLabel.Top + answerLabel.Height + 8;                

                horizontalLine.Anchor =  AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right ;
            }
        }

        /// <summary>
        /// Applies the shared label styling and adds the label to the panel, which makes it the
        /// panel's newest control.
        /// </summary>
        private void DefineLabel(Label label, Font font)
        {
            label.AutoSize = true;
            label.Font =  font;
            label.BorderStyle = System.Windows.Forms.BorderStyle.None;
            _summaryPanel.Controls.Add(label);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PromptSummaryControl));
            this._headerpictureBox = new System.Windows.Forms.PictureBox();
            this._summaryPanel = new System.Windows.Forms.Panel();
            this._summaryLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _headerpictureBox
            // 
            this._headerpictureBox.AccessibleDescription = resources.GetString("_headerpictureBox.AccessibleDescription");
            this._headerpictureBox.AccessibleName = resources.GetString("_headerpictureBox.AccessibleName");
            this._headerpictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_headerpictureBox.Anchor")));
            this._headerpictureBox.BackColor = System.Drawing.Color.Black;
            this._headerpictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_headerpictureBox.BackgroundImage")));
            this._headerpictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_headerpictureBox.Dock")));
            this._headerpictureBox.Enabled = ((bool)(resources.GetObject("_headerpictureBox.Enabled")));
            this._headerpictureBox.Font = ((System.Drawing.Font)(resources.GetObject("_headerpictureBox.Font")));
            this._headerpictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_headerpictureBox.Image")));
            this._headerpictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_headerpictureBox.ImeMode")));
            this._headerpictureBox.Location = ((System.Drawing.Point)(resources.GetObject("_headerpictureBox.Location")));
            this._headerpictureBox.Name = "_headerpictureBox";
            this._headerpictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_headerpictureBox.RightToLeft")));
            this._headerpictureBox.Size = ((System.Drawing.Size)(resources.GetObject("_headerpictureBox.Size")));
            this._headerpictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("_headerpictureBox.SizeMode")));
            this._headerpictureBox.TabIndex = ((int)(resources.GetObject("_headerpictureBox.TabIndex")));
            this._headerpictureBox.TabStop = false;
            this._headerpictureBox.Text = resources.GetString("_headerpictureBox.Text");
            this._headerpictureBox.Visible = ((bool)(resources.GetObject("_headerpictureBox.Visible")));
            // 
            // _summaryPanel
            // 
            this._summaryPanel.AccessibleDescription = resources.GetString("_summaryPanel.AccessibleDescription");
            this._summaryPanel.AccessibleName = resources.GetString("_summaryPanel.AccessibleName");
            this._summaryPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_summaryPanel.Anchor")));
            this._summaryPanel.AutoScroll = ((bool)(resources.GetObject("_summaryPanel.AutoScroll")));
            this._summaryPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_summaryPanel.AutoScrollMargin")));
            this._summaryPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_summaryPanel.AutoScrollMinSize")));
            this._summaryPanel.BackColor = System.Drawing.SystemColors.Window;
            this._summaryPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_summaryPanel.BackgroundImage")));
            this._summaryPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._summaryPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_summaryPanel.Dock")));
            this._summaryPanel.Enabled = ((bool)(resources.GetObject("_summaryPanel.Enabled")));
            this._summaryPanel.Font = ((System.Drawing.Font)(resources.GetObject("_summaryPanel.Font")));
            this._summaryPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_summaryPanel.ImeMode")));
            this._summaryPanel.Location = ((System.Drawing.Point)(resources.GetObject("_summaryPanel.Location")));
            this._summaryPanel.Name = "_summaryPanel";
            this._summaryPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_summaryPanel.RightToLeft")));
            this._summaryPanel.Size = ((System.Drawing.Size)(resources.GetObject("_summaryPanel.Size")));
            this._summaryPanel.TabIndex = ((int)(resources.GetObject("_summaryPanel.TabIndex")));
            this._summaryPanel.Text = resources.GetString("_summaryPanel.Text");
            this._summaryPanel.Visible = ((bool)(resources.GetObject("_summaryPanel.Visible")));
            // 
            // _summaryLabel
            // 
            this._summaryLabel.AccessibleDescription = resources.GetString("_summaryLabel.AccessibleDescription");
            this._summaryLabel.AccessibleName = resources.GetString("_summaryLabel.AccessibleName");
            this._summaryLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_summaryLabel.Anchor")));
            this._summaryLabel.AutoSize = ((bool)(resources.GetObject("_summaryLabel.AutoSize")));
            this._summaryLabel.BackColor = System.Drawing.Color.Black;
            this._summaryLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_summaryLabel.Dock")));
            this._summaryLabel.Enabled = ((bool)(resources.GetObject("_summaryLabel.Enabled")));
            this._summaryLabel.Font = ((System.Drawing.Font)(resources.GetObject("_summaryLabel.Font")));
            this._summaryLabel.ForeColor = System.Drawing.Color.White;
            this._summaryLabel.Image = ((System.Drawing.Image)(resources.GetObject("_summaryLabel.Image")));
            this._summaryLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_summaryLabel.ImageAlign")));
            this._summaryLabel.ImageIndex = ((int)(resources.GetObject("_summaryLabel.ImageIndex")));
            this._summaryLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_summaryLabel.ImeMode")));
            this._summaryLabel.Location = ((System.Drawing.Point)(resources.GetObject("_summaryLabel.Location")));
            this._summaryLabel.Name = "_summaryLabel";
            this._summaryLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_summaryLabel.RightToLeft")));
            this._summaryLabel.Size = ((System.Drawing.Size)(resources.GetObject("_summaryLabel.Size")));
            this._summaryLabel.TabIndex = ((int)(resources.GetObject("_summaryLabel.TabIndex")));
            this._summaryLabel.Text = resources.GetString("_summaryLabel.Text");
            this._summaryLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_summaryLabel.TextAlign")));
            this._summaryLabel.Visible = ((bool)(resources.GetObject("_summaryLabel.Visible")));
            // 
            // PromptSummaryControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this._summaryLabel);
            this.Controls.Add(this._summaryPanel);
            this.Controls.Add(this._headerpictureBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PromptSummaryControl";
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
