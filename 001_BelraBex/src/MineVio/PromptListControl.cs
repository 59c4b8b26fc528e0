/*
 * Lays out a vertical list of prompts inside a WinForms user control. Each row is a pair of child
 * controls appended to Controls after the fixed header and the hidden icon templates: first an
 * icon PictureBox (or, in web style, a bold number Label), then a text Label whose Tag holds the
 * Prompt, or null for the summary row. Callers set the style before adding rows, because AddPrompt
 * reads _style and _top when it positions and fills each row. Selection, lookups, clicks and
 * resizing walk Controls in steps of CONTROLS_PER_PROMPT from _fixedControls, so the pair order
 * must stay intact. Selection is stored as the index of a pair's first control and reported
 * through PromptSelectionChanged.
 */
using System;
using BelraBex;

 
namespace MineVio
{ 
   /// <summary>
   /// The class is marked as not visible to COM. All row bookkeeping below is done through indexes
   /// into the inherited Controls collection rather than through a separate list.
   /// </summary>
   [System.Runtime.InteropServices.ComVisible(false)]
   internal class PromptListControl : System.Windows.Forms.UserControl
   {
      /// <summary>
      /// Y position of the first row. In desktop style, SetPromptListStyle pushes it down by the
      /// header height.
      /// </summary>
      private int _top = 8;
      private int _left = 8;
      /// <summary>
      /// Space kept free at the right edge when label widths are computed.
      /// </summary>
      private int _rightMargin = 16;
      /// <summary>
      /// Vertical gap between the bottom of one row's label and the top of the next row.
      /// </summary>
      private int _spacer = 4;
      /// <summary>
      /// Horizontal gap between a row's icon or number and its text label.
      /// </summary>
      private int _picSpacer = 4;
      /// <summary>
      /// Next number shown in front of a web-style prompt. It starts at 1 and advances only for
      /// non-summary rows in web mode.
      /// </summary>
      private int _promptNumber = 1;
      /// <summary>
      /// Index in Controls of the first control of the selected pair, or -1 when no row is
      /// selected.
      /// </summary>
      private int _selectedPromptControl = -1;
      /// <summary>
      /// Index in Controls of the summary row's first control, or -1 until AddPrompt adds a
      /// summary.
      /// </summary>
      private int _summaryControl = -1;
      /// <summary>
      /// Each row adds exactly two controls, so row k starts at _fixedControls + 2k and its
      /// prompt-carrying label sits one index later.
      /// </summary>
      private const int CONTROLS_PER_PROMPT = 2;
      /// <summary>
      /// Icon states chosen by GetPromptIcon from whether a prompt is required and whether it has a
      /// non-empty answer.
      /// </summary>
      internal enum EnumPromptIcon 
      {
         PROMPT_ICON_REQUIRED_ANSWERED = 0,
         PROMPT_ICON_NOT_REQUIRED_ANSWERED = 1,
         PROMPT_ICON_REQUIRED = 2,
         PROMPT_ICON_SUMMARY = 3,
         PROMPT_ICON_NONE = 4
      }
      /// <summary>
      /// Desktop style shows a header and puts the summary last. Web style hides the header,
      /// numbers the prompts, underlines them and puts the summary first.
      /// </summary>
      internal enum EnumPromptStyle
      {
         PROMPT_STYLE_DESKTOP = 0,
         PROMPT_STYLE_WEB = 1
      }
      /// <summary>
      /// Number of controls present before any rows were added. This is 7 after construction, and 0
      /// after Clear, because Clear removes the header and templates as well.
      /// </summary>
      private int _fixedControls;
      private EnumPromptStyle _style;
      /// <summary>
      /// Counts every row added, the summary row included, so Count is one higher than the number
      /// of real prompts once a summary exists.
      /// </summary>
      private int _numberOfPrompts;
   
      /// <summary>
      /// Text label of the most recently added row. The next row is placed below its bottom edge.
      /// </summary>
      System.Windows.Forms.Label _lastLabel = null;

      System.Windows.Forms.PictureBox _promptsPicture;
      /// <summary>
      /// Hidden template PictureBoxes. SetIcon copies their Image and Size into each row's icon.
      /// The fields keep their references even after Clear removes them from Controls.
      /// </summary>
      System.Windows.Forms.PictureBox _promptRequiredAnsweredIcon;
      System.Windows.Forms.PictureBox _promptNotRequiredAnsweredIcon;
      System.Windows.Forms.PictureBox _promptRequiredIcon;
      System.Windows.Forms.PictureBox _promptSummaryIcon;
      System.Windows.Forms.PictureBox _promptSummaryWebIcon;
      System.Windows.Forms.Label _promptsLabel;
      private System.ComponentModel.Container components = null;
      
      internal PromptListControl()
      {
         /* This call is required by the Windows.Forms Designer. */
         InitializeComponent();
      
         /* Set labels to localized strings */
         _promptsLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPTS_HEADER");
      
         /* Store the number of controls on the form before we start adding prompts */
         _fixedControls = Controls.Count;
      }
      
      internal int Count
      {
         get
         {
            return _numberOfPrompts;
         }
      }
      
      /// <summary>
      /// promptNumber is zero-based. Example with 7 fixed controls: in desktop style, prompt 0 is
      /// read from Controls[8]; in web style the summary pair comes first and is skipped by adding
      /// 2, giving Controls[10].
      /// </summary>
      internal Prompt GetPrompt(int promptNumber)
      {
         int _displayedControl;
      
         _displayedControl = _fixedControls;
         if (_style == EnumPromptStyle.PROMPT_STYLE_WEB)
         {
            _displayedControl += CONTROLS_PER_PROMPT;
         }
      
         // The +1 selects the text label of the pair, because only that control carries the Prompt
         // in its Tag.
         return (Prompt)Controls[_displayedControl + CONTROLS_PER_PROMPT * promptNumber + 1].Tag;
      }
      
      internal delegate void PromptSelectionChangedEventHandler(Prompt prompt);
      internal event PromptSelectionChangedEventHandler PromptSelectionChanged;
      
      /// <summary>
      /// Call this before adding rows. Changing the style afterwards does not move or rebuild rows
      /// that already exist.
      /// </summary>
      internal void SetPromptListStyle(EnumPromptStyle style)
      {
         _style = style;
      
         if (style == EnumPromptStyle.PROMPT_STYLE_WEB)
         {
            _promptsLabel.Visible = false;
            _promptsPicture.Visible = false;
         }
         else
         {
            // In desktop style the first row starts below the header picture, which the designer
            // sizes at 32 pixels high.
            _top += _promptsPicture.Height;
         }
      }
      
      internal void Clear()
      {
         // Removes the header and template controls too, which is why _fixedControls is
         // recomputed, normally to 0, so later index arithmetic starts at the first row.
         Controls.Clear();
         _fixedControls = Controls.Count;
         _lastLabel = null;
         _promptNumber = 1;
         _selectedPromptControl = -1;
         _summaryControl = -1;
         _numberOfPrompts = 0;
      }
      
      /// <summary>
      /// A null prompt marks the summary row. It gets the summary icon, the localized summary text
      /// and a null Tag.
      /// </summary>
      internal void AddSummary()
      {
         AddPrompt(null /*summary*/);
      }
      
      internal void AddPrompts(Prompts prompts)
      {
         // The summary position differs by style: first in web style, as GetPrompt's offset of 2
         // expects, and last in desktop style.
         if (_style == EnumPromptStyle.PROMPT_STYLE_WEB)
         {
            AddSummary();
         }
      
         /* We now need to support listing prompts in order... */
         if (Kernel.ConfigOptions.ListRequiredPromptsFirst)
         {
            for (int i = 0; i < prompts.Count; i++)
            {
               if (prompts.Item(i).Required)
               {
                  AddPrompt(prompts.Item(i));
               }
            }
      
            for (int i = 0; i < prompts.Count; i++)
            {
               if (!prompts.Item(i).Required)
               {
                  AddPrompt(prompts.Item(i));
               }
            }
         }
         else
         {
            for (int i = 0; i < prompts.Count; i++)
            {
               AddPrompt(prompts.Item(i));
            }
         }
      
         if (_style == EnumPromptStyle.PROMPT_STYLE_DESKTOP)
         {
            AddSummary();
         }
      }
      
      /// <summary>
      /// Appends one row pair in the order icon-or-number then text label. Every index-based method
      /// relies on that order.
      /// </summary>
      internal void AddPrompt(Prompt prompt)
      {
         System.Windows.Forms.Label newLabel = null;
         System.Windows.Forms.PictureBox newPicture = null;
         int currentTop;
         int newControlOffset;
         bool isSummary = prompt == null;
         bool inWebMode = _style == EnumPromptStyle.PROMPT_STYLE_WEB;
      
         // Rows flow top to bottom: the first row uses _top, and later rows start _spacer pixels
         // below the previous label, so a row's height comes from its label.
         if (_lastLabel == null)
         {
            currentTop = _top;
         }
         else
         {
            currentTop = _lastLabel.Top + _lastLabel.Height + _spacer;
         }
      
         if (isSummary)
         {
            // Recorded before anything is added, so it is the index of the summary pair's first
            // control.
            _summaryControl = Controls.Count;
         }
      
         // Desktop rows and the summary row get an icon. Web prompt rows get a bold "n." label
         // instead.
         if (!inWebMode || isSummary)
         {
            newPicture = new System.Windows.Forms.PictureBox();
            SetIcon(newPicture, GetPromptIcon(prompt));
            newPicture.Top = currentTop;
            newPicture.Left = _left;
            newPicture.Click += new System.EventHandler(this.PromptListControl_Click);
            Controls.Add(newPicture);
      
            // SetIcon gives each icon the 16 by 16 size of a template, so the text label is
            // shifted by that width.
            newControlOffset = newPicture.Width;
         }
         else
         {
            newLabel = new System.Windows.Forms.Label();
            newLabel.AutoSize = true;
            newLabel.Text = _promptNumber.ToString() + ".";
            newLabel.Left = _left;
            newLabel.Top = currentTop;
            newLabel.Font = new System.Drawing.Font(newLabel.Font, (newLabel.Font.Style | System.Drawing.FontStyle.Bold));
            newLabel.Click += new System.EventHandler(this.PromptListControl_Click);
            Controls.Add(newLabel);
      
            newControlOffset = newLabel.Width;
            _promptNumber++;
         }
      
         newLabel = new System.Windows.Forms.Label();
         newLabel.Top = currentTop;
      
         if (isSummary)
         {
            newLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_SUMMARY");
         }
         else
         {
            newLabel.Text = GetLabelText(prompt);
         }
      
         // Example with _left 8 and a 16-pixel icon: Left is 8 + 16 + 4 = 28.
         newLabel.Left = _left + newControlOffset + _picSpacer;
      
         // Web-style prompt rows look like links: underlined, and recoloured on hover by the
         // MouseEnter and MouseLeave handlers.
         if (inWebMode && !isSummary)
         {
            newLabel.Font = new System.Drawing.Font(newLabel.Font, (newLabel.Font.Style | System.Drawing.FontStyle.Underline));
            newLabel.MouseEnter += new System.EventHandler(this.newLabel_MouseEnter);
            newLabel.MouseLeave += new System.EventHandler(this.newLabel_MouseLeave);
         }
      
         // Fills the control's width minus both spacers. For a 136-pixel control and Left 28, the
         // width is 136 - 28 - 16 - 4 = 88.
         newLabel.Width = Width - newLabel.Left - _rightMargin - _picSpacer;
         // Height is measured for the text wrapped at that width, capped at a 500-pixel layout
         // height, so long prompt names take several lines.
         newLabel.Height = FitHeight(newLabel.Text, newLabel, newLabel.Width, 500);
         newLabel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            
         newLabel.Click += new System.EventHandler(this.PromptListControl_Click);
         newLabel.Tag = prompt;
         Controls.Add(newLabel);
      
         _lastLabel = newLabel;
         _numberOfPrompts += 1;
      }
      
      private string GetLabelText(Prompt prompt)
      {
         string promptLabel;
         
         // Desktop rows show the prompt's Name. Web rows show its Title, with an asterisk and the
         // localized required text appended for required prompts.
         if (_style == EnumPromptStyle.PROMPT_STYLE_DESKTOP)
         {
            promptLabel = prompt.Name;
         }
         else
         {
            promptLabel = prompt.Title;
            if (prompt.Required) {
               promptLabel = promptLabel + "* (" + Utils.GetEVRELOROfficeString("MOZ_PROMPT_REQUIRED") + ")";
            }
         }
      
         return promptLabel;
      }
      
      /// <summary>
      /// Matches by reference against each pair's label Tag, so passing null selects the summary
      /// row. If nothing matches, the current selection is left unchanged.
      /// </summary>
      internal void SelectPrompt(Prompt prompt)
      {
         /* We start at _fixedControls to skip past the banner crap, and
          * we need  to increment by CONTROLS_PER_PROMPT so that i points to the
          * first control of each prompt. */
         for (int i = _fixedControls; i < Controls.Count; i += CONTROLS_PER_PROMPT)
         {
            if ((Prompt)Controls[i + 1].Tag == prompt)
            {
               if (_selectedPromptControl > -1)
               {
                  UnSelectPromptControl(_selectedPromptControl);
               }
               SelectPromptControl(i);
               return;
            }
         }
      }
      
      /// <summary>
      /// Moves the selection one pair down, or does nothing when no row is selected. The previous
      /// row is unselected first, which also refreshes its icon in desktop style.
      /// </summary>
      internal void SelectNextPrompt()
      {
         int nextControl = _selectedPromptControl;
      
         if (nextControl != -1)
         {
            UnSelectPromptControl(nextControl);
            SelectPromptControl(nextControl + CONTROLS_PER_PROMPT);
         }
      }
      
      /// <summary>
      /// Same as SelectNextPrompt but one pair up.
      /// </summary>
      internal void SelectPreviousPrompt()
      {
         int lastControl = _selectedPromptControl;
      
         if (lastControl != -1)
         {
            UnSelectPromptControl(lastControl);
            SelectPromptControl(lastControl - CONTROLS_PER_PROMPT);
         }
      }
      
      /// <summary>
      /// Unselects the current row first, so only one label carries the selection border.
      /// </summary>
      internal void SelectSummary()
      {
         if (_selectedPromptControl != -1)
         {
            UnSelectPromptControl(_selectedPromptControl);
         }
         SelectPromptControl(_summaryControl);
      }
      
      /// <summary>
      /// Returns the first row's Tag. In web style that row is the summary, so the result is null.
      /// </summary>
      internal Prompt FirstItem()
      {
         return (Prompt)Controls[_fixedControls + 1].Tag;
      }
      
      /// <summary>
      /// Reads the last control, which is always a row's text label. In desktop style, after
      /// AddPrompts, that is the summary, so the result is null.
      /// </summary>
      internal Prompt LastItem()
      {
         return (Prompt)Controls[Controls.Count - 1].Tag;
      }
      
      /// <summary>
      /// An answer counts only when GetPromptAnswerString returns a non-null, non-empty string. An
      /// optional prompt without one gets PROMPT_ICON_NONE.
      /// </summary>
      private EnumPromptIcon GetPromptIcon(Prompt prompt)
      {
         if (prompt == null)
         {
            return EnumPromptIcon.PROMPT_ICON_SUMMARY;
         }
         else if (prompt.Required)
         {
            if (prompt.GetPromptAnswerString() != null && prompt.GetPromptAnswerString().Length > 0)
            {
               return EnumPromptIcon.PROMPT_ICON_REQUIRED_ANSWERED;
            }
            return EnumPromptIcon.PROMPT_ICON_REQUIRED;
         }
         else
         {
            if (prompt.GetPromptAnswerString() != null && prompt.GetPromptAnswerString().Length > 0)
            {
               return EnumPromptIcon.PROMPT_ICON_NOT_REQUIRED_ANSWERED;
            }
            return EnumPromptIcon.PROMPT_ICON_NONE;
         }
      }
      
      /// <summary>
      /// Copies the chosen template's image and size into picture. For PROMPT_ICON_NONE only the
      /// size is set, so an unanswered optional prompt shows blank space of icon width and its
      /// label stays aligned with the others.
      /// </summary>
      private void SetIcon(System.Windows.Forms.PictureBox picture, EnumPromptIcon icon)
      {
         bool inWebMode = _style == EnumPromptStyle.PROMPT_STYLE_WEB;
      
         if (icon == EnumPromptIcon.PROMPT_ICON_NOT_REQUIRED_ANSWERED)
         {
            picture.Image = _promptNotRequiredAnsweredIcon.Image;
            picture.Size = _promptNotRequiredAnsweredIcon.Size;
         }
         else if (icon == EnumPromptIcon.PROMPT_ICON_REQUIRED)
         {
            picture.Image = _promptRequiredIcon.Image;
            picture.Size = _promptRequiredIcon.Size;
         }
         else if (icon == EnumPromptIcon.PROMPT_ICON_REQUIRED_ANSWERED)
         {
            picture.Image = _promptRequiredAnsweredIcon.Image;
            picture.Size = _promptRequiredAnsweredIcon.Size;
         }
         else if (icon == EnumPromptIcon.PROMPT_ICON_SUMMARY && !inWebMode)
         {
            picture.Image = _promptSummaryIcon.Image;
            picture.Size = _promptSummaryIcon.Size;
         }
         else if (icon == EnumPromptIcon.PROMPT_ICON_SUMMARY && inWebMode)
         {
            picture.Image = _promptSummaryWebIcon.Image;
            picture.Size = _promptSummaryWebIcon.Size;
         }
         else
         {
            picture.Size = _promptSummaryIcon.Size;
         }
      }
      
      /**
       * Returns the width needed to display theString sans any hyphenation
       */
      private int FitWidth(string theString, System.Windows.Forms.Label theLabel, int maxWidth, int maxHeight)
      {
         System.Drawing.SizeF sizef;
      
         // MeasureString wraps the text within the maxWidth by maxHeight box and returns a
         // floating-point size.
         sizef = theLabel.CreateGraphics().MeasureString(theString, theLabel.Font, new System.Drawing.SizeF(maxWidth, maxHeight));
      
         // Adding 1 before truncating rounds fractional widths up, and 2 pixels of padding are
         // added. Example: 40.3 becomes 41, and the method returns 43. Wider text is clamped to
         // maxWidth + 2.
         if ((int)(sizef.Width + 1) <= maxWidth)
         {
            return (int)(sizef.Width + 1) + 2;
         }
      
         return maxWidth + 2;
      }
      
      /**
       * Returns the height needed to display theString within maxWidth
       */
      private int FitHeight(string theString, System.Windows.Forms.Label theLabel, int maxWidth, int maxHeight)
      {
         // Same rounding as FitWidth, applied to the height. Example: a measured height of 13.6
         // gives 14 + 2 = 16.
         return (int)(theLabel.CreateGraphics().MeasureString(theString, theLabel.Font, new System.Drawing.SizeF(maxWidth, maxHeight)).Height + 1) + 2;
      }
      
      /// <summary>
      /// controlNumber must be the index of a pair's first control. The event receives the label's
      /// Tag, which is null for the summary row.
      /// </summary>
      private void SelectPromptControl(int controlNumber)
      {
         // Only desktop style marks the selection visually, with a border around the text label.
         if (_style == EnumPromptStyle.PROMPT_STYLE_DESKTOP)
         {
            ((System.Windows.Forms.Label)(Controls[controlNumber + 1])).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         }
      
         _selectedPromptControl = controlNumber;
      
         if (PromptSelectionChanged != null)
         {
            PromptSelectionChanged((Prompt)Controls[controlNumber + 1].Tag);
         }
      }
      
      private void UnSelectPromptControl(int controlNumber)
      {
         // Clears the stored selection only when the row being unselected is the current one. The
         // click handler unselects every other row as well.
         if (controlNumber == _selectedPromptControl)
         {
            _selectedPromptControl = -1;
         }
      
         // The icon is refreshed here because the prompt's answer may have changed while it was
         // selected. This is limited to desktop style, where a pair's first control is a
         // PictureBox; in web style it is a number Label.
         if (_style == EnumPromptStyle.PROMPT_STYLE_DESKTOP)
         {
            ((System.Windows.Forms.Label)(Controls[controlNumber + 1])).BorderStyle = System.Windows.Forms.BorderStyle.None;
            SetIcon((System.Windows.Forms.PictureBox)Controls[controlNumber], GetPromptIcon((Prompt)Controls[controlNumber + 1].Tag));
         }
      }
      
      /// <summary>
      /// Shared by both controls of every row. The row containing the sender is selected and every
      /// other row is unselected, so only one border remains.
      /// </summary>
      private void PromptListControl_Click (object sender, System.EventArgs e)
      {
         /* We start at _fixedControls to skip past the banner crap, and
          * we need  to increment by CONTROLS_PER_PROMPT so that i points to the
          * first control of each prompt. */
         for (int i = _fixedControls; i < Controls.Count; i += CONTROLS_PER_PROMPT)
         {
            // The second control of each pair is the text label that carries the Prompt, and the
            // rows loop starts past the header and templates.
            if (Controls[i + 1].GetType() == typeof(System.Windows.Forms.Label))
            {
                if (Controls[i] == sender || Controls[i + 1] == sender)
               {
                  SelectPromptControl(i);
               }
               else
               {
                  UnSelectPromptControl(i);
               }
            }
         }
      }
      
      /// <summary>
      /// Hover colouring is wired only to web-style prompt labels in AddPrompt.
      /// </summary>
      private void newLabel_MouseEnter(object sender, System.EventArgs e)
      {
         ((System.Windows.Forms.Label)sender).ForeColor = System.Drawing.Color.Blue;
      }
      
      private void newLabel_MouseLeave(object sender, System.EventArgs e)
      {
         ((System.Windows.Forms.Label)sender).ForeColor = System.Drawing.SystemColors.ControlText;
      }

      /// <summary>
      /// Re-flows the rows after a resize: tops are recomputed from scratch and label widths and
      /// heights are re-measured for the new width.
      /// </summary>
      private void PromptListControl_SizeChanged (object sender, System.EventArgs e)
      {
         int topValue = 0;
         int _displayedControl;
      
         _displayedControl = _fixedControls;
      
         try
         {
            for (int i = _displayedControl; i < Controls.Count; i += CONTROLS_PER_PROMPT)
            {
                // True only on the first iteration, so the running top starts once from _top.
                // AutoScrollPosition.Y is zero or negative when scrolled, which shifts all rows up
                // by the scrolled amount.
                if (i == _displayedControl)
               {
                  /* Are you kidding me?  I have to call System.Windows.Form.Control::set_Top
                   * manually rather than getting it for  free by anchoring? */
                  topValue = this.AutoScrollPosition.Y + _top;
               }
      
               Controls[i].Top = topValue;
               Controls[i + 1].Top = topValue;
      
               if (Controls[i + 1].GetType() == typeof(System.Windows.Forms.Label))
               {
                  // Recomputed from the new control width, so wrapped labels can grow or shrink in
                  // height.
                  Controls[i + 1].Width = Width - Controls[i + 1].Left - _rightMargin;
                  Controls[i + 1].Height = FitHeight(((System.Windows.Forms.Label)Controls[i + 1]).Text, (System.Windows.Forms.Label)Controls[i + 1], Controls[i + 1].Width, 500);
               }
      
               // The next row starts below this label's new height plus _spacer, the same rule
               // AddPrompt uses.
               topValue += Controls[i + 1].Height + _spacer;
            }
         }
         catch
         {
         }
      }
      
      /// <summary>
      /// Designer-built layout: five hidden 16 by 16 icon templates loaded from resources, a white
      /// bold header label over a blue header picture, and the SizeChanged hook. These seven
      /// controls are the ones counted as fixed by the constructor.
      /// </summary>
      private void InitializeComponent()
      {
          System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PromptListControl));
          this._promptsPicture = new System.Windows.Forms.PictureBox();
          this._promptsLabel = new System.Windows.Forms.Label();
          this._promptRequiredAnsweredIcon = new System.Windows.Forms.PictureBox();
          this._promptNotRequiredAnsweredIcon = new System.Windows.Forms.PictureBox();
          this._promptRequiredIcon = new System.Windows.Forms.PictureBox();
          this._promptSummaryIcon = new System.Windows.Forms.PictureBox();
          this._promptSummaryWebIcon = new System.Windows.Forms.PictureBox();
          this.SuspendLayout();
          // 
          // _promptsPicture
          // 
          this._promptsPicture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
          this._promptsPicture.BackColor = System.Drawing.Color.MediumBlue;
          this._promptsPicture.Location = new System.Drawing.Point(0, 0);
          this._promptsPicture.Name = "_promptsPicture";
          this._promptsPicture.Size = new System.Drawing.Size(136, 32);
          this._promptsPicture.TabIndex = 0;
          this._promptsPicture.TabStop = false;
          // 
          // _promptsLabel
          // 
          this._promptsLabel.AutoSize = true;
          this._promptsLabel.BackColor = System.Drawing.Color.MediumBlue;
          this._promptsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this._promptsLabel.ForeColor = System.Drawing.Color.White;
          this._promptsLabel.Location = new System.Drawing.Point(16, 8);
          this._promptsLabel.Name = "_promptsLabel";
          this._promptsLabel.Size = new System.Drawing.Size(51, 16);
          this._promptsLabel.TabIndex = 1;
          this._promptsLabel.Text = "Prompts:";
          // 
          // _promptRequiredAnsweredIcon
          // 
          this._promptRequiredAnsweredIcon.Image = ((System.Drawing.Image)(resources.GetObject("_promptRequiredAnsweredIcon.Image")));
          this._promptRequiredAnsweredIcon.Location = new System.Drawing.Point(8, 248);
          this._promptRequiredAnsweredIcon.Name = "_promptRequiredAnsweredIcon";
          this._promptRequiredAnsweredIcon.Size = new System.Drawing.Size(16, 16);
          this._promptRequiredAnsweredIcon.TabIndex = 2;
          this._promptRequiredAnsweredIcon.TabStop = false;
          this._promptRequiredAnsweredIcon.Visible = false;
          // 
          // _promptNotRequiredAnsweredIcon
          // 
          this._promptNotRequiredAnsweredIcon.Image = ((System.Drawing.Image)(resources.GetObject("_promptNotRequiredAnsweredIcon.Image")));
          this._promptNotRequiredAnsweredIcon.Location = new System.Drawing.Point(32, 248);
          this._promptNotRequiredAnsweredIcon.Name = "_promptNotRequiredAnsweredIcon";
          this._promptNotRequiredAnsweredIcon.Size = new System.Drawing.Size(16, 16);
          this._promptNotRequiredAnsweredIcon.TabIndex = 3;
          this._promptNotRequiredAnsweredIcon.TabStop = false;
          this._promptNotRequiredAnsweredIcon.Visible = false;
          // 
          // _promptRequiredIcon
          // 
          this._promptRequiredIcon.Image = ((System.Drawing.Image)(resources.GetObject("_promptRequiredIcon.Image")));
          this._promptRequiredIcon.Location = new System.Drawing.Point(56, 248);
          this._promptRequiredIcon.Name = "_promptRequiredIcon";
          this._promptRequiredIcon.Size = new System.Drawing.Size(16, 16);
          this._promptRequiredIcon.TabIndex = 4;
          this._promptRequiredIcon.TabStop = false;
          this._promptRequiredIcon.Visible = false;
          // 
          // _promptSummaryIcon
          // 
          this._promptSummaryIcon.Image = ((System.Drawing.Image)(resources.GetObject("_promptSummaryIcon.Image")));
          this._promptSummaryIcon.Location = new System.Drawing.Point(80, 248);
          this._promptSummaryIcon.Name = "_promptSummaryIcon";
          this._promptSummaryIcon.Size = new System.Drawing.Size(16, 16);
          this._promptSummaryIcon.TabIndex = 5;
          this._promptSummaryIcon.TabStop = false;
          this._promptSummaryIcon.Visible = false;
          // 
          // _promptSummaryWebIcon
          // 
          this._promptSummaryWebIcon.Image = ((System.Drawing.Image)(resources.GetObject("_promptSummaryWebIcon.Image")));
          this._promptSummaryWebIcon.Location = new System.Drawing.Point(104, 248);
          this._promptSummaryWebIcon.Name = "_promptSummaryWebIcon";
          this._promptSummaryWebIcon.Size = new System.Drawing.Size(16, 16);
          this._promptSummaryWebIcon.TabIndex = 6;
          this._promptSummaryWebIcon.TabStop = false;
          this._promptSummaryWebIcon.Visible = false;
          // 
          // PromptListControl
          // 
          this.BackColor = System.Drawing.SystemColors.Window;
          this.Controls.Add(this._promptSummaryWebIcon);
          this.Controls.Add(this._promptSummaryIcon);
          this.Controls.Add(this._promptRequiredIcon);
          this.Controls.Add(this._promptNotRequiredAnsweredIcon);
          this.Controls.Add(this._promptRequiredAnsweredIcon);
          this.Controls.Add(this._promptsLabel);
          this.Controls.Add(this._promptsPicture);
          this.Name = "PromptListControl";
          this.Size = new System.Drawing.Size(136, 288);
          this.SizeChanged += new System.EventHandler(this.PromptListControl_SizeChanged);
          this.ResumeLayout(false);

      }
      /* Clean up any resources being used. */
      protected override void Dispose(bool disposing)
      {
         // Managed resources are released only when disposing explicitly. The base call then
         // disposes the control itself and its children.
         if (disposing)
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }
   }
}
