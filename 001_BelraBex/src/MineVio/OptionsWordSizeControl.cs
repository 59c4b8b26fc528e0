/*
 * A Windows Forms options page that shows seven Word size settings from
 * BelraBex.Kernel.ConfigOptions in numeric spin boxes and writes them back. After construction,
 * Initialize must run: it clears the restart text, applies each box's minimum and maximum from
 * ConfigOptions, then loads the current values and enables each box and its label according to a
 * named option switch. Leaving a spin box checks its text against that range. SaveOptions copies
 * all seven values back and returns any restart messages gathered by AddRestartOption.
 */
using System.ComponentModel;

namespace MineVio
{
	internal class OptionsWordSizeControl : System.Windows.Forms.UserControl
	{
		private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Restart messages separated by newlines. AddRestartOption builds it, SaveOptions returns
		/// it, and Initialize resets it to empty.
		/// </summary>
		private string _restartOptions;
		private System.Windows.Forms.GroupBox _wordResultSizeGroup;
		private System.Windows.Forms.NumericUpDown _wordMaxResultColumnsSpin;
		private System.Windows.Forms.NumericUpDown _wordMaxResultRowsSpin;
		private System.Windows.Forms.Label _wordMaxResultColumnsLabel;
		private System.Windows.Forms.Label _wordMaxResultRowsLabel;
		private System.Windows.Forms.GroupBox _wordSizeGroup;
		private System.Windows.Forms.GroupBox _wordDisplaySizeGroup;
		private System.Windows.Forms.NumericUpDown _wordDisplayColumnsSpin;
		private System.Windows.Forms.Label _wordDisplayColumnsLabel;
		private System.Windows.Forms.NumericUpDown _wordDisplayRowsSpin;
		private System.Windows.Forms.Label _wordDisplayRowsLabel;
		private System.Windows.Forms.NumericUpDown _wordMaxResultPagesSpin;
		private System.Windows.Forms.Label _wordMaxResultPagesLabel;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.GroupBox _wordFlashSizeGroup;
		private System.Windows.Forms.NumericUpDown _wordFlashWidthSpin;
		private System.Windows.Forms.Label _wordFlashWidthLabel;
		private System.Windows.Forms.NumericUpDown _wordFlashHeightSpin;
		private System.Windows.Forms.Label _wordFlashHeightLabel;
		private System.Windows.Forms.Label _wordFlashHeightLabel2;
		private System.Windows.Forms.Label _wordFlashWidthLabel2;
		/// <summary>
		/// Help provider that attaches the resource-supplied help keyword, navigator and string to
		/// each control built in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.HelpProvider _mozartHelp;

		#region WordDimension Initializers

		/// <summary>
		/// Constructor of the Custom User Control.
		/// </summary>
		public OptionsWordSizeControl()
		{
			// This only builds the controls; the spin ranges and values stay at their resource
			// defaults until Initialize runs.
			InitializeComponent();
		}

		/// <summary>
		/// Initializes the WordDimension Class contents and sets up the UI.
		/// </summary>
		/// <param name="appAssist">OfficeAdapters' ApplicationAssistant</param>
		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			_restartOptions = "";
			// Ranges are set before values are loaded, so each value goes into a box whose limits
			// already match ConfigOptions rather than the designer's.
			SetLimits();
			try
			{
				// An exception here is shown to the user instead of propagating. Because
				// EnableConfigOptions runs last, some boxes may then keep their designer values
				// and enabled state.
				PopulateConfigOptions();
			}
			catch (System.Exception e)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(e.Message);
			}
		}
		#endregion



		/// <summary>
		/// Every box is copied whether or not it is enabled, and the decimal Value is cast to int.
		/// The restart text is not cleared, so a second call returns the same messages again.
		/// </summary>
		internal string SaveOptions()
		{
			BelraBex.Kernel.ConfigOptions.WordResultRowLimit = (int)this._wordMaxResultRowsSpin.Value;
			BelraBex.Kernel.ConfigOptions.WordResultColumnLimit = (int)this._wordMaxResultColumnsSpin.Value;
			BelraBex.Kernel.ConfigOptions.WordResultPageLimit = (int)this._wordMaxResultPagesSpin.Value;
			BelraBex.Kernel.ConfigOptions.WordDisplayRow = (int)this._wordDisplayRowsSpin.Value;
			BelraBex.Kernel.ConfigOptions.WordDisplayColumn = (int)this._wordDisplayColumnsSpin.Value;
			BelraBex.Kernel.ConfigOptions.WordFlashHeight = (int)this._wordFlashHeightSpin.Value;
			BelraBex.Kernel.ConfigOptions.WordFlashWidth = (int)this._wordFlashWidthSpin.Value;
			return this._restartOptions;
		}

		internal void AddRestartOption(string option)
		{
			// Empty messages are dropped, so no blank lines appear. A null message throws because
			// Length is read.
			if (option.Length == 0)
			{
				return;
			}
			else
			{
				// The first message is stored without a separator. Adding "A" and then "B" gives
				// "A", a newline, then "B".
				if (this._restartOptions.Length == 0)
				{
					this._restartOptions = option;
				}
				else
				{
					this._restartOptions = this._restartOptions + System.Environment.NewLine + option;
				}
			}
		}

		/// <summary>
		/// Flash height and flash width share one minimum and maximum pair.
		/// </summary>
		private void SetLimits()
		{
			this._wordMaxResultRowsSpin.Minimum = BelraBex.Kernel.ConfigOptions.WordResultRowLimitMinimum;
			this._wordMaxResultRowsSpin.Maximum = BelraBex.Kernel.ConfigOptions.WordResultRowLimitMaximum;
			this._wordMaxResultColumnsSpin.Minimum = BelraBex.Kernel.ConfigOptions.WordResultColumnLimitMinimum;
			this._wordMaxResultColumnsSpin.Maximum = BelraBex.Kernel.ConfigOptions.WordResultColumnLimitMaximum;
			this._wordMaxResultPagesSpin.Minimum = BelraBex.Kernel.ConfigOptions.WordResultPageLimitMinimum;
			this._wordMaxResultPagesSpin.Maximum = BelraBex.Kernel.ConfigOptions.WordResultPageLimitMaximum;
			this._wordDisplayRowsSpin.Minimum = BelraBex.Kernel.ConfigOptions.WordDisplayRowMinimum;
			this._wordDisplayRowsSpin.Maximum = BelraBex.Kernel.ConfigOptions.WordDisplayRowMaximum;
			this._wordDisplayColumnsSpin.Minimum = BelraBex.Kernel.ConfigOptions.WordDisplayColumnMinimum;
			this._wordDisplayColumnsSpin.Maximum = BelraBex.Kernel.ConfigOptions.WordDisplayColumnMaximum;
			this._wordFlashHeightSpin.Minimum = BelraBex.Kernel.ConfigOptions.WordFlashSizeLimitMinimum;
			this._wordFlashHeightSpin.Maximum = BelraBex.Kernel.ConfigOptions.WordFlashSizeLimitMaximum;
			this._wordFlashWidthSpin.Minimum = BelraBex.Kernel.ConfigOptions.WordFlashSizeLimitMinimum;
			this._wordFlashWidthSpin.Maximum = BelraBex.Kernel.ConfigOptions.WordFlashSizeLimitMaximum;
		}

		/// <summary>
		/// Calling this again reloads every box from ConfigOptions, which discards unsaved edits,
		/// and then re-applies the enable switches.
		/// </summary>
		internal void PopulateConfigOptions()
		{
			BelraBex.Utils.SetSpinValue(this._wordMaxResultRowsSpin, BelraBex.Kernel.ConfigOptions.WordResultRowLimit);
			BelraBex.Utils.SetSpinValue(this._wordMaxResultColumnsSpin, BelraBex.Kernel.ConfigOptions.WordResultColumnLimit);
			BelraBex.Utils.SetSpinValue(this._wordMaxResultPagesSpin, BelraBex.Kernel.ConfigOptions.WordResultPageLimit);
			BelraBex.Utils.SetSpinValue(this._wordDisplayRowsSpin, BelraBex.Kernel.ConfigOptions.WordDisplayRow);
			BelraBex.Utils.SetSpinValue(this._wordDisplayColumnsSpin, BelraBex.Kernel.ConfigOptions.WordDisplayColumn);
			BelraBex.Utils.SetSpinValue(this._wordFlashHeightSpin, BelraBex.Kernel.ConfigOptions.WordFlashHeight);
			BelraBex.Utils.SetSpinValue(this._wordFlashWidthSpin, BelraBex.Kernel.ConfigOptions.WordFlashWidth);
			EnableConfigOptions();
		}

		/// <summary>
		/// Each caption label takes the Enabled state of its spin box, so a locked option also
		/// greys its caption. The two second captions in the flash group are left unchanged.
		/// </summary>
		private void EnableConfigOptions()
		{
			this._wordMaxResultRowsSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Word Result Row Limit");
			this._wordMaxResultRowsLabel.Enabled = this._wordMaxResultRowsSpin.Enabled;
			this._wordMaxResultColumnsSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Word Result Column Limit");
			this._wordMaxResultColumnsLabel.Enabled = this._wordMaxResultColumnsSpin.Enabled;
			this._wordMaxResultPagesSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Word Result Page Limit");
			this._wordMaxResultPagesLabel.Enabled = this._wordMaxResultPagesSpin.Enabled;
			this._wordDisplayRowsSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Word Display Rows");
			this._wordDisplayRowsLabel.Enabled = this._wordDisplayRowsSpin.Enabled;
			this._wordDisplayColumnsSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Word Display Columns");
			this._wordDisplayColumnsLabel.Enabled = this._wordDisplayColumnsSpin.Enabled;
			this._wordFlashHeightSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Word Flash Height");
			this._wordFlashHeightLabel.Enabled = this._wordFlashHeightSpin.Enabled;
			this._wordFlashWidthSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Word Flash Width");
			this._wordFlashWidthLabel.Enabled = this._wordFlashWidthSpin.Enabled;
		}

		/// <summary>
		/// This is attached to the Leave event of all seven spin boxes, and the sender is cast to
		/// NumericUpDown. On invalid text it shows the text with the box's minimum and maximum,
		/// then refocuses the box and selects all its text so the user can retype it.
		/// </summary>
		private void ValidateSpinControl(System.Object sender, System.EventArgs e)
		{
			System.Windows.Forms.NumericUpDown spinControl = (System.Windows.Forms.NumericUpDown)sender;
			if (!BelraBex.Utils.IsValidSpinText(spinControl))
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_INT_OUT_OF_RANGE", new object[] {spinControl.Text, spinControl.Minimum.ToString(), spinControl.Maximum.ToString()}));
				spinControl.Focus();
				spinControl.Select(0, spinControl.Text.Length);
			}
		}

		#region Custom User Control generated code

		/// <summary>
		/// Every property is read from the resource manager, and layout and spin initialization
		/// stay suspended until all controls are configured. The fixed maximums given here for
		/// result columns and rows are replaced by SetLimits during Initialize.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsWordSizeControl));
			this._wordSizeGroup = new System.Windows.Forms.GroupBox();
			this._wordFlashSizeGroup = new System.Windows.Forms.GroupBox();
			this._wordFlashWidthSpin = new System.Windows.Forms.NumericUpDown();
			this._wordFlashWidthLabel = new System.Windows.Forms.Label();
			this._wordFlashHeightSpin = new System.Windows.Forms.NumericUpDown();
			this._wordFlashHeightLabel = new System.Windows.Forms.Label();
			this._wordDisplaySizeGroup = new System.Windows.Forms.GroupBox();
			this._wordDisplayColumnsSpin = new System.Windows.Forms.NumericUpDown();
			this._wordDisplayColumnsLabel = new System.Windows.Forms.Label();
			this._wordDisplayRowsSpin = new System.Windows.Forms.NumericUpDown();
			this._wordDisplayRowsLabel = new System.Windows.Forms.Label();
			this._wordResultSizeGroup = new System.Windows.Forms.GroupBox();
			this._wordMaxResultPagesSpin = new System.Windows.Forms.NumericUpDown();
			this._wordMaxResultPagesLabel = new System.Windows.Forms.Label();
			this._wordMaxResultColumnsSpin = new System.Windows.Forms.NumericUpDown();
			this._wordMaxResultRowsSpin = new System.Windows.Forms.NumericUpDown();
			this._wordMaxResultColumnsLabel = new System.Windows.Forms.Label();
			this._wordMaxResultRowsLabel = new System.Windows.Forms.Label();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._wordFlashHeightLabel2 = new System.Windows.Forms.Label();
			this._wordFlashWidthLabel2 = new System.Windows.Forms.Label();
			this._wordSizeGroup.SuspendLayout();
			this._wordFlashSizeGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._wordFlashWidthSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._wordFlashHeightSpin)).BeginInit();
			this._wordDisplaySizeGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._wordDisplayColumnsSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._wordDisplayRowsSpin)).BeginInit();
			this._wordResultSizeGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._wordMaxResultPagesSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._wordMaxResultColumnsSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._wordMaxResultRowsSpin)).BeginInit();
			this.SuspendLayout();
			// 
			// _wordSizeGroup
			// 
			this._wordSizeGroup.AccessibleDescription = resources.GetString("_wordSizeGroup.AccessibleDescription");
			this._wordSizeGroup.AccessibleName = resources.GetString("_wordSizeGroup.AccessibleName");
			this._wordSizeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordSizeGroup.Anchor")));
			this._wordSizeGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_wordSizeGroup.BackgroundImage")));
			this._wordSizeGroup.Controls.Add(this._wordFlashSizeGroup);
			this._wordSizeGroup.Controls.Add(this._wordDisplaySizeGroup);
			this._wordSizeGroup.Controls.Add(this._wordResultSizeGroup);
			this._wordSizeGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordSizeGroup.Dock")));
			this._wordSizeGroup.Enabled = ((bool)(resources.GetObject("_wordSizeGroup.Enabled")));
			this._wordSizeGroup.Font = ((System.Drawing.Font)(resources.GetObject("_wordSizeGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordSizeGroup, resources.GetString("_wordSizeGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordSizeGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordSizeGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordSizeGroup, resources.GetString("_wordSizeGroup.HelpString"));
			this._wordSizeGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordSizeGroup.ImeMode")));
			this._wordSizeGroup.Location = ((System.Drawing.Point)(resources.GetObject("_wordSizeGroup.Location")));
			this._wordSizeGroup.Name = "_wordSizeGroup";
			this._wordSizeGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordSizeGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordSizeGroup, ((bool)(resources.GetObject("_wordSizeGroup.ShowHelp"))));
			this._wordSizeGroup.Size = ((System.Drawing.Size)(resources.GetObject("_wordSizeGroup.Size")));
			this._wordSizeGroup.TabIndex = ((int)(resources.GetObject("_wordSizeGroup.TabIndex")));
			this._wordSizeGroup.TabStop = false;
			this._wordSizeGroup.Text = resources.GetString("_wordSizeGroup.Text");
			this._wordSizeGroup.Visible = ((bool)(resources.GetObject("_wordSizeGroup.Visible")));
			// 
			// _wordFlashSizeGroup
			// 
			this._wordFlashSizeGroup.AccessibleDescription = resources.GetString("_wordFlashSizeGroup.AccessibleDescription");
			this._wordFlashSizeGroup.AccessibleName = resources.GetString("_wordFlashSizeGroup.AccessibleName");
			this._wordFlashSizeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordFlashSizeGroup.Anchor")));
			this._wordFlashSizeGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_wordFlashSizeGroup.BackgroundImage")));
			this._wordFlashSizeGroup.Controls.Add(this._wordFlashWidthLabel2);
			this._wordFlashSizeGroup.Controls.Add(this._wordFlashHeightLabel2);
			this._wordFlashSizeGroup.Controls.Add(this._wordFlashWidthSpin);
			this._wordFlashSizeGroup.Controls.Add(this._wordFlashWidthLabel);
			this._wordFlashSizeGroup.Controls.Add(this._wordFlashHeightSpin);
			this._wordFlashSizeGroup.Controls.Add(this._wordFlashHeightLabel);
			this._wordFlashSizeGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordFlashSizeGroup.Dock")));
			this._wordFlashSizeGroup.Enabled = ((bool)(resources.GetObject("_wordFlashSizeGroup.Enabled")));
			this._wordFlashSizeGroup.Font = ((System.Drawing.Font)(resources.GetObject("_wordFlashSizeGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordFlashSizeGroup, resources.GetString("_wordFlashSizeGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordFlashSizeGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordFlashSizeGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordFlashSizeGroup, resources.GetString("_wordFlashSizeGroup.HelpString"));
			this._wordFlashSizeGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordFlashSizeGroup.ImeMode")));
			this._wordFlashSizeGroup.Location = ((System.Drawing.Point)(resources.GetObject("_wordFlashSizeGroup.Location")));
			this._wordFlashSizeGroup.Name = "_wordFlashSizeGroup";
			this._wordFlashSizeGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordFlashSizeGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordFlashSizeGroup, ((bool)(resources.GetObject("_wordFlashSizeGroup.ShowHelp"))));
			this._wordFlashSizeGroup.Size = ((System.Drawing.Size)(resources.GetObject("_wordFlashSizeGroup.Size")));
			this._wordFlashSizeGroup.TabIndex = ((int)(resources.GetObject("_wordFlashSizeGroup.TabIndex")));
			this._wordFlashSizeGroup.TabStop = false;
			this._wordFlashSizeGroup.Text = resources.GetString("_wordFlashSizeGroup.Text");
			this._wordFlashSizeGroup.Visible = ((bool)(resources.GetObject("_wordFlashSizeGroup.Visible")));
			// 
			// _wordFlashWidthSpin
			// 
			this._wordFlashWidthSpin.AccessibleDescription = resources.GetString("_wordFlashWidthSpin.AccessibleDescription");
			this._wordFlashWidthSpin.AccessibleName = resources.GetString("_wordFlashWidthSpin.AccessibleName");
			this._wordFlashWidthSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordFlashWidthSpin.Anchor")));
			this._wordFlashWidthSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordFlashWidthSpin.Dock")));
			this._wordFlashWidthSpin.Enabled = ((bool)(resources.GetObject("_wordFlashWidthSpin.Enabled")));
			this._wordFlashWidthSpin.Font = ((System.Drawing.Font)(resources.GetObject("_wordFlashWidthSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordFlashWidthSpin, resources.GetString("_wordFlashWidthSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordFlashWidthSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordFlashWidthSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordFlashWidthSpin, resources.GetString("_wordFlashWidthSpin.HelpString"));
			this._wordFlashWidthSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordFlashWidthSpin.ImeMode")));
			this._wordFlashWidthSpin.Location = ((System.Drawing.Point)(resources.GetObject("_wordFlashWidthSpin.Location")));
			this._wordFlashWidthSpin.Name = "_wordFlashWidthSpin";
			this._wordFlashWidthSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordFlashWidthSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordFlashWidthSpin, ((bool)(resources.GetObject("_wordFlashWidthSpin.ShowHelp"))));
			this._wordFlashWidthSpin.Size = ((System.Drawing.Size)(resources.GetObject("_wordFlashWidthSpin.Size")));
			this._wordFlashWidthSpin.TabIndex = ((int)(resources.GetObject("_wordFlashWidthSpin.TabIndex")));
			this._wordFlashWidthSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_wordFlashWidthSpin.TextAlign")));
			this._wordFlashWidthSpin.ThousandsSeparator = ((bool)(resources.GetObject("_wordFlashWidthSpin.ThousandsSeparator")));
			this._wordFlashWidthSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_wordFlashWidthSpin.UpDownAlign")));
			this._wordFlashWidthSpin.Visible = ((bool)(resources.GetObject("_wordFlashWidthSpin.Visible")));
			this._wordFlashWidthSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _wordFlashWidthLabel
			// 
			this._wordFlashWidthLabel.AccessibleDescription = resources.GetString("_wordFlashWidthLabel.AccessibleDescription");
			this._wordFlashWidthLabel.AccessibleName = resources.GetString("_wordFlashWidthLabel.AccessibleName");
			this._wordFlashWidthLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordFlashWidthLabel.Anchor")));
			this._wordFlashWidthLabel.AutoSize = ((bool)(resources.GetObject("_wordFlashWidthLabel.AutoSize")));
			this._wordFlashWidthLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordFlashWidthLabel.Dock")));
			this._wordFlashWidthLabel.Enabled = ((bool)(resources.GetObject("_wordFlashWidthLabel.Enabled")));
			this._wordFlashWidthLabel.Font = ((System.Drawing.Font)(resources.GetObject("_wordFlashWidthLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordFlashWidthLabel, resources.GetString("_wordFlashWidthLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordFlashWidthLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordFlashWidthLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordFlashWidthLabel, resources.GetString("_wordFlashWidthLabel.HelpString"));
			this._wordFlashWidthLabel.Image = ((System.Drawing.Image)(resources.GetObject("_wordFlashWidthLabel.Image")));
			this._wordFlashWidthLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordFlashWidthLabel.ImageAlign")));
			this._wordFlashWidthLabel.ImageIndex = ((int)(resources.GetObject("_wordFlashWidthLabel.ImageIndex")));
			this._wordFlashWidthLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordFlashWidthLabel.ImeMode")));
			this._wordFlashWidthLabel.Location = ((System.Drawing.Point)(resources.GetObject("_wordFlashWidthLabel.Location")));
			this._wordFlashWidthLabel.Name = "_wordFlashWidthLabel";
			this._wordFlashWidthLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordFlashWidthLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordFlashWidthLabel, ((bool)(resources.GetObject("_wordFlashWidthLabel.ShowHelp"))));
			this._wordFlashWidthLabel.Size = ((System.Drawing.Size)(resources.GetObject("_wordFlashWidthLabel.Size")));
			this._wordFlashWidthLabel.TabIndex = ((int)(resources.GetObject("_wordFlashWidthLabel.TabIndex")));
			this._wordFlashWidthLabel.Text = resources.GetString("_wordFlashWidthLabel.Text");
			this._wordFlashWidthLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordFlashWidthLabel.TextAlign")));
			this._wordFlashWidthLabel.Visible = ((bool)(resources.GetObject("_wordFlashWidthLabel.Visible")));
			// 
			// _wordFlashHeightSpin
			// 
			this._wordFlashHeightSpin.AccessibleDescription = resources.GetString("_wordFlashHeightSpin.AccessibleDescription");
			this._wordFlashHeightSpin.AccessibleName = resources.GetString("_wordFlashHeightSpin.AccessibleName");
			this._wordFlashHeightSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordFlashHeightSpin.Anchor")));
			this._wordFlashHeightSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordFlashHeightSpin.Dock")));
			this._wordFlashHeightSpin.Enabled = ((bool)(resources.GetObject("_wordFlashHeightSpin.Enabled")));
			this._wordFlashHeightSpin.Font = ((System.Drawing.Font)(resources.GetObject("_wordFlashHeightSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordFlashHeightSpin, resources.GetString("_wordFlashHeightSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordFlashHeightSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordFlashHeightSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordFlashHeightSpin, resources.GetString("_wordFlashHeightSpin.HelpString"));
			this._wordFlashHeightSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordFlashHeightSpin.ImeMode")));
			this._wordFlashHeightSpin.Location = ((System.Drawing.Point)(resources.GetObject("_wordFlashHeightSpin.Location")));
			this._wordFlashHeightSpin.Name = "_wordFlashHeightSpin";
			this._wordFlashHeightSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordFlashHeightSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordFlashHeightSpin, ((bool)(resources.GetObject("_wordFlashHeightSpin.ShowHelp"))));
			this._wordFlashHeightSpin.Size = ((System.Drawing.Size)(resources.GetObject("_wordFlashHeightSpin.Size")));
			this._wordFlashHeightSpin.TabIndex = ((int)(resources.GetObject("_wordFlashHeightSpin.TabIndex")));
			this._wordFlashHeightSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_wordFlashHeightSpin.TextAlign")));
			this._wordFlashHeightSpin.ThousandsSeparator = ((bool)(resources.GetObject("_wordFlashHeightSpin.ThousandsSeparator")));
			this._wordFlashHeightSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_wordFlashHeightSpin.UpDownAlign")));
			this._wordFlashHeightSpin.Visible = ((bool)(resources.GetObject("_wordFlashHeightSpin.Visible")));
			this._wordFlashHeightSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _wordFlashHeightLabel
			// 
			this._wordFlashHeightLabel.AccessibleDescription = resources.GetString("_wordFlashHeightLabel.AccessibleDescription");
			this._wordFlashHeightLabel.AccessibleName = resources.GetString("_wordFlashHeightLabel.AccessibleName");
			this._wordFlashHeightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordFlashHeightLabel.Anchor")));
			this._wordFlashHeightLabel.AutoSize = ((bool)(resources.GetObject("_wordFlashHeightLabel.AutoSize")));
			this._wordFlashHeightLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordFlashHeightLabel.Dock")));
			this._wordFlashHeightLabel.Enabled = ((bool)(resources.GetObject("_wordFlashHeightLabel.Enabled")));
			this._wordFlashHeightLabel.Font = ((System.Drawing.Font)(resources.GetObject("_wordFlashHeightLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordFlashHeightLabel, resources.GetString("_wordFlashHeightLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordFlashHeightLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordFlashHeightLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordFlashHeightLabel, resources.GetString("_wordFlashHeightLabel.HelpString"));
			this._wordFlashHeightLabel.Image = ((System.Drawing.Image)(resources.GetObject("_wordFlashHeightLabel.Image")));
			this._wordFlashHeightLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordFlashHeightLabel.ImageAlign")));
			this._wordFlashHeightLabel.ImageIndex = ((int)(resources.GetObject("_wordFlashHeightLabel.ImageIndex")));
			this._wordFlashHeightLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordFlashHeightLabel.ImeMode")));
			this._wordFlashHeightLabel.Location = ((System.Drawing.Point)(resources.GetObject("_wordFlashHeightLabel.Location")));
			this._wordFlashHeightLabel.Name = "_wordFlashHeightLabel";
			this._wordFlashHeightLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordFlashHeightLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordFlashHeightLabel, ((bool)(resources.GetObject("_wordFlashHeightLabel.ShowHelp"))));
			this._wordFlashHeightLabel.Size = ((System.Drawing.Size)(resources.GetObject("_wordFlashHeightLabel.Size")));
			this._wordFlashHeightLabel.TabIndex = ((int)(resources.GetObject("_wordFlashHeightLabel.TabIndex")));
			this._wordFlashHeightLabel.Text = resources.GetString("_wordFlashHeightLabel.Text");
			this._wordFlashHeightLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordFlashHeightLabel.TextAlign")));
			this._wordFlashHeightLabel.Visible = ((bool)(resources.GetObject("_wordFlashHeightLabel.Visible")));
			// 
			// _wordDisplaySizeGroup
			// 
			this._wordDisplaySizeGroup.AccessibleDescription = resources.GetString("_wordDisplaySizeGroup.AccessibleDescription");
			this._wordDisplaySizeGroup.AccessibleName = resources.GetString("_wordDisplaySizeGroup.AccessibleName");
			this._wordDisplaySizeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordDisplaySizeGroup.Anchor")));
			this._wordDisplaySizeGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_wordDisplaySizeGroup.BackgroundImage")));
			this._wordDisplaySizeGroup.Controls.Add(this._wordDisplayColumnsSpin);
			this._wordDisplaySizeGroup.Controls.Add(this._wordDisplayColumnsLabel);
			this._wordDisplaySizeGroup.Controls.Add(this._wordDisplayRowsSpin);
			this._wordDisplaySizeGroup.Controls.Add(this._wordDisplayRowsLabel);
			this._wordDisplaySizeGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordDisplaySizeGroup.Dock")));
			this._wordDisplaySizeGroup.Enabled = ((bool)(resources.GetObject("_wordDisplaySizeGroup.Enabled")));
			this._wordDisplaySizeGroup.Font = ((System.Drawing.Font)(resources.GetObject("_wordDisplaySizeGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordDisplaySizeGroup, resources.GetString("_wordDisplaySizeGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordDisplaySizeGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordDisplaySizeGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordDisplaySizeGroup, resources.GetString("_wordDisplaySizeGroup.HelpString"));
			this._wordDisplaySizeGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordDisplaySizeGroup.ImeMode")));
			this._wordDisplaySizeGroup.Location = ((System.Drawing.Point)(resources.GetObject("_wordDisplaySizeGroup.Location")));
			this._wordDisplaySizeGroup.Name = "_wordDisplaySizeGroup";
			this._wordDisplaySizeGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordDisplaySizeGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordDisplaySizeGroup, ((bool)(resources.GetObject("_wordDisplaySizeGroup.ShowHelp"))));
			this._wordDisplaySizeGroup.Size = ((System.Drawing.Size)(resources.GetObject("_wordDisplaySizeGroup.Size")));
			this._wordDisplaySizeGroup.TabIndex = ((int)(resources.GetObject("_wordDisplaySizeGroup.TabIndex")));
			this._wordDisplaySizeGroup.TabStop = false;
			this._wordDisplaySizeGroup.Text = resources.GetString("_wordDisplaySizeGroup.Text");
			this._wordDisplaySizeGroup.Visible = ((bool)(resources.GetObject("_wordDisplaySizeGroup.Visible")));
			// 
			// _wordDisplayColumnsSpin
			// 
			this._wordDisplayColumnsSpin.AccessibleDescription = resources.GetString("_wordDisplayColumnsSpin.AccessibleDescription");
			this._wordDisplayColumnsSpin.AccessibleName = resources.GetString("_wordDisplayColumnsSpin.AccessibleName");
			this._wordDisplayColumnsSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordDisplayColumnsSpin.Anchor")));
			this._wordDisplayColumnsSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordDisplayColumnsSpin.Dock")));
			this._wordDisplayColumnsSpin.Enabled = ((bool)(resources.GetObject("_wordDisplayColumnsSpin.Enabled")));
			this._wordDisplayColumnsSpin.Font = ((System.Drawing.Font)(resources.GetObject("_wordDisplayColumnsSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordDisplayColumnsSpin, resources.GetString("_wordDisplayColumnsSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordDisplayColumnsSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordDisplayColumnsSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordDisplayColumnsSpin, resources.GetString("_wordDisplayColumnsSpin.HelpString"));
			this._wordDisplayColumnsSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordDisplayColumnsSpin.ImeMode")));
			this._wordDisplayColumnsSpin.Location = ((System.Drawing.Point)(resources.GetObject("_wordDisplayColumnsSpin.Location")));
			this._wordDisplayColumnsSpin.Name = "_wordDisplayColumnsSpin";
			this._wordDisplayColumnsSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordDisplayColumnsSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordDisplayColumnsSpin, ((bool)(resources.GetObject("_wordDisplayColumnsSpin.ShowHelp"))));
			this._wordDisplayColumnsSpin.Size = ((System.Drawing.Size)(resources.GetObject("_wordDisplayColumnsSpin.Size")));
			this._wordDisplayColumnsSpin.TabIndex = ((int)(resources.GetObject("_wordDisplayColumnsSpin.TabIndex")));
			this._wordDisplayColumnsSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_wordDisplayColumnsSpin.TextAlign")));
			this._wordDisplayColumnsSpin.ThousandsSeparator = ((bool)(resources.GetObject("_wordDisplayColumnsSpin.ThousandsSeparator")));
			this._wordDisplayColumnsSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_wordDisplayColumnsSpin.UpDownAlign")));
			this._wordDisplayColumnsSpin.Visible = ((bool)(resources.GetObject("_wordDisplayColumnsSpin.Visible")));
			this._wordDisplayColumnsSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _wordDisplayColumnsLabel
			// 
			this._wordDisplayColumnsLabel.AccessibleDescription = resources.GetString("_wordDisplayColumnsLabel.AccessibleDescription");
			this._wordDisplayColumnsLabel.AccessibleName = resources.GetString("_wordDisplayColumnsLabel.AccessibleName");
			this._wordDisplayColumnsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordDisplayColumnsLabel.Anchor")));
			this._wordDisplayColumnsLabel.AutoSize = ((bool)(resources.GetObject("_wordDisplayColumnsLabel.AutoSize")));
			this._wordDisplayColumnsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordDisplayColumnsLabel.Dock")));
			this._wordDisplayColumnsLabel.Enabled = ((bool)(resources.GetObject("_wordDisplayColumnsLabel.Enabled")));
			this._wordDisplayColumnsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_wordDisplayColumnsLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordDisplayColumnsLabel, resources.GetString("_wordDisplayColumnsLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordDisplayColumnsLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordDisplayColumnsLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordDisplayColumnsLabel, resources.GetString("_wordDisplayColumnsLabel.HelpString"));
			this._wordDisplayColumnsLabel.Image = ((System.Drawing.Image)(resources.GetObject("_wordDisplayColumnsLabel.Image")));
			this._wordDisplayColumnsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordDisplayColumnsLabel.ImageAlign")));
			this._wordDisplayColumnsLabel.ImageIndex = ((int)(resources.GetObject("_wordDisplayColumnsLabel.ImageIndex")));
			this._wordDisplayColumnsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordDisplayColumnsLabel.ImeMode")));
			this._wordDisplayColumnsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_wordDisplayColumnsLabel.Location")));
			this._wordDisplayColumnsLabel.Name = "_wordDisplayColumnsLabel";
			this._wordDisplayColumnsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordDisplayColumnsLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordDisplayColumnsLabel, ((bool)(resources.GetObject("_wordDisplayColumnsLabel.ShowHelp"))));
			this._wordDisplayColumnsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_wordDisplayColumnsLabel.Size")));
			this._wordDisplayColumnsLabel.TabIndex = ((int)(resources.GetObject("_wordDisplayColumnsLabel.TabIndex")));
			this._wordDisplayColumnsLabel.Text = resources.GetString("_wordDisplayColumnsLabel.Text");
			this._wordDisplayColumnsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordDisplayColumnsLabel.TextAlign")));
			this._wordDisplayColumnsLabel.Visible = ((bool)(resources.GetObject("_wordDisplayColumnsLabel.Visible")));
			// 
			// _wordDisplayRowsSpin
			// 
			this._wordDisplayRowsSpin.AccessibleDescription = resources.GetString("_wordDisplayRowsSpin.AccessibleDescription");
			this._wordDisplayRowsSpin.AccessibleName = resources.GetString("_wordDisplayRowsSpin.AccessibleName");
			this._wordDisplayRowsSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordDisplayRowsSpin.Anchor")));
			this._wordDisplayRowsSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordDisplayRowsSpin.Dock")));
			this._wordDisplayRowsSpin.Enabled = ((bool)(resources.GetObject("_wordDisplayRowsSpin.Enabled")));
			this._wordDisplayRowsSpin.Font = ((System.Drawing.Font)(resources.GetObject("_wordDisplayRowsSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordDisplayRowsSpin, resources.GetString("_wordDisplayRowsSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordDisplayRowsSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordDisplayRowsSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordDisplayRowsSpin, resources.GetString("_wordDisplayRowsSpin.HelpString"));
			this._wordDisplayRowsSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordDisplayRowsSpin.ImeMode")));
			this._wordDisplayRowsSpin.Location = ((System.Drawing.Point)(resources.GetObject("_wordDisplayRowsSpin.Location")));
			this._wordDisplayRowsSpin.Name = "_wordDisplayRowsSpin";
			this._wordDisplayRowsSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordDisplayRowsSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordDisplayRowsSpin, ((bool)(resources.GetObject("_wordDisplayRowsSpin.ShowHelp"))));
			this._wordDisplayRowsSpin.Size = ((System.Drawing.Size)(resources.GetObject("_wordDisplayRowsSpin.Size")));
			this._wordDisplayRowsSpin.TabIndex = ((int)(resources.GetObject("_wordDisplayRowsSpin.TabIndex")));
			this._wordDisplayRowsSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_wordDisplayRowsSpin.TextAlign")));
			this._wordDisplayRowsSpin.ThousandsSeparator = ((bool)(resources.GetObject("_wordDisplayRowsSpin.ThousandsSeparator")));
			this._wordDisplayRowsSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_wordDisplayRowsSpin.UpDownAlign")));
			this._wordDisplayRowsSpin.Visible = ((bool)(resources.GetObject("_wordDisplayRowsSpin.Visible")));
			this._wordDisplayRowsSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _wordDisplayRowsLabel
			// 
			this._wordDisplayRowsLabel.AccessibleDescription = resources.GetString("_wordDisplayRowsLabel.AccessibleDescription");
			this._wordDisplayRowsLabel.AccessibleName = resources.GetString("_wordDisplayRowsLabel.AccessibleName");
			this._wordDisplayRowsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordDisplayRowsLabel.Anchor")));
			this._wordDisplayRowsLabel.AutoSize = ((bool)(resources.GetObject("_wordDisplayRowsLabel.AutoSize")));
			this._wordDisplayRowsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordDisplayRowsLabel.Dock")));
			this._wordDisplayRowsLabel.Enabled = ((bool)(resources.GetObject("_wordDisplayRowsLabel.Enabled")));
			this._wordDisplayRowsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_wordDisplayRowsLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordDisplayRowsLabel, resources.GetString("_wordDisplayRowsLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordDisplayRowsLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordDisplayRowsLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordDisplayRowsLabel, resources.GetString("_wordDisplayRowsLabel.HelpString"));
			this._wordDisplayRowsLabel.Image = ((System.Drawing.Image)(resources.GetObject("_wordDisplayRowsLabel.Image")));
			this._wordDisplayRowsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordDisplayRowsLabel.ImageAlign")));
			this._wordDisplayRowsLabel.ImageIndex = ((int)(resources.GetObject("_wordDisplayRowsLabel.ImageIndex")));
			this._wordDisplayRowsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordDisplayRowsLabel.ImeMode")));
			this._wordDisplayRowsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_wordDisplayRowsLabel.Location")));
			this._wordDisplayRowsLabel.Name = "_wordDisplayRowsLabel";
			this._wordDisplayRowsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordDisplayRowsLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordDisplayRowsLabel, ((bool)(resources.GetObject("_wordDisplayRowsLabel.ShowHelp"))));
			this._wordDisplayRowsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_wordDisplayRowsLabel.Size")));
			this._wordDisplayRowsLabel.TabIndex = ((int)(resources.GetObject("_wordDisplayRowsLabel.TabIndex")));
			this._wordDisplayRowsLabel.Text = resources.GetString("_wordDisplayRowsLabel.Text");
			this._wordDisplayRowsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordDisplayRowsLabel.TextAlign")));
			this._wordDisplayRowsLabel.Visible = ((bool)(resources.GetObject("_wordDisplayRowsLabel.Visible")));
			// 
			// _wordResultSizeGroup
			// 
			this._wordResultSizeGroup.AccessibleDescription = resources.GetString("_wordResultSizeGroup.AccessibleDescription");
			this._wordResultSizeGroup.AccessibleName = resources.GetString("_wordResultSizeGroup.AccessibleName");
			this._wordResultSizeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordResultSizeGroup.Anchor")));
			this._wordResultSizeGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_wordResultSizeGroup.BackgroundImage")));
			this._wordResultSizeGroup.Controls.Add(this._wordMaxResultPagesSpin);
			this._wordResultSizeGroup.Controls.Add(this._wordMaxResultPagesLabel);
			this._wordResultSizeGroup.Controls.Add(this._wordMaxResultColumnsSpin);
			this._wordResultSizeGroup.Controls.Add(this._wordMaxResultRowsSpin);
			this._wordResultSizeGroup.Controls.Add(this._wordMaxResultColumnsLabel);
			this._wordResultSizeGroup.Controls.Add(this._wordMaxResultRowsLabel);
			this._wordResultSizeGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordResultSizeGroup.Dock")));
			this._wordResultSizeGroup.Enabled = ((bool)(resources.GetObject("_wordResultSizeGroup.Enabled")));
			this._wordResultSizeGroup.Font = ((System.Drawing.Font)(resources.GetObject("_wordResultSizeGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordResultSizeGroup, resources.GetString("_wordResultSizeGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordResultSizeGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordResultSizeGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordResultSizeGroup, resources.GetString("_wordResultSizeGroup.HelpString"));
			this._wordResultSizeGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordResultSizeGroup.ImeMode")));
			this._wordResultSizeGroup.Location = ((System.Drawing.Point)(resources.GetObject("_wordResultSizeGroup.Location")));
			this._wordResultSizeGroup.Name = "_wordResultSizeGroup";
			this._wordResultSizeGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordResultSizeGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordResultSizeGroup, ((bool)(resources.GetObject("_wordResultSizeGroup.ShowHelp"))));
			this._wordResultSizeGroup.Size = ((System.Drawing.Size)(resources.GetObject("_wordResultSizeGroup.Size")));
			this._wordResultSizeGroup.TabIndex = ((int)(resources.GetObject("_wordResultSizeGroup.TabIndex")));
			this._wordResultSizeGroup.TabStop = false;
			this._wordResultSizeGroup.Text = resources.GetString("_wordResultSizeGroup.Text");
			this._wordResultSizeGroup.Visible = ((bool)(resources.GetObject("_wordResultSizeGroup.Visible")));
			// 
			// _wordMaxResultPagesSpin
			// 
			this._wordMaxResultPagesSpin.AccessibleDescription = resources.GetString("_wordMaxResultPagesSpin.AccessibleDescription");
			this._wordMaxResultPagesSpin.AccessibleName = resources.GetString("_wordMaxResultPagesSpin.AccessibleName");
			this._wordMaxResultPagesSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordMaxResultPagesSpin.Anchor")));
			this._wordMaxResultPagesSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordMaxResultPagesSpin.Dock")));
			this._wordMaxResultPagesSpin.Enabled = ((bool)(resources.GetObject("_wordMaxResultPagesSpin.Enabled")));
			this._wordMaxResultPagesSpin.Font = ((System.Drawing.Font)(resources.GetObject("_wordMaxResultPagesSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordMaxResultPagesSpin, resources.GetString("_wordMaxResultPagesSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordMaxResultPagesSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordMaxResultPagesSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordMaxResultPagesSpin, resources.GetString("_wordMaxResultPagesSpin.HelpString"));
			this._wordMaxResultPagesSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordMaxResultPagesSpin.ImeMode")));
			this._wordMaxResultPagesSpin.Location = ((System.Drawing.Point)(resources.GetObject("_wordMaxResultPagesSpin.Location")));
			this._wordMaxResultPagesSpin.Name = "_wordMaxResultPagesSpin";
			this._wordMaxResultPagesSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordMaxResultPagesSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordMaxResultPagesSpin, ((bool)(resources.GetObject("_wordMaxResultPagesSpin.ShowHelp"))));
			this._wordMaxResultPagesSpin.Size = ((System.Drawing.Size)(resources.GetObject("_wordMaxResultPagesSpin.Size")));
			this._wordMaxResultPagesSpin.TabIndex = ((int)(resources.GetObject("_wordMaxResultPagesSpin.TabIndex")));
			this._wordMaxResultPagesSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_wordMaxResultPagesSpin.TextAlign")));
			this._wordMaxResultPagesSpin.ThousandsSeparator = ((bool)(resources.GetObject("_wordMaxResultPagesSpin.ThousandsSeparator")));
			this._wordMaxResultPagesSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_wordMaxResultPagesSpin.UpDownAlign")));
			this._wordMaxResultPagesSpin.Visible = ((bool)(resources.GetObject("_wordMaxResultPagesSpin.Visible")));
			this._wordMaxResultPagesSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _wordMaxResultPagesLabel
			// 
			this._wordMaxResultPagesLabel.AccessibleDescription = resources.GetString("_wordMaxResultPagesLabel.AccessibleDescription");
			this._wordMaxResultPagesLabel.AccessibleName = resources.GetString("_wordMaxResultPagesLabel.AccessibleName");
			this._wordMaxResultPagesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordMaxResultPagesLabel.Anchor")));
			this._wordMaxResultPagesLabel.AutoSize = ((bool)(resources.GetObject("_wordMaxResultPagesLabel.AutoSize")));
			this._wordMaxResultPagesLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordMaxResultPagesLabel.Dock")));
			this._wordMaxResultPagesLabel.Enabled = ((bool)(resources.GetObject("_wordMaxResultPagesLabel.Enabled")));
			this._wordMaxResultPagesLabel.Font = ((System.Drawing.Font)(resources.GetObject("_wordMaxResultPagesLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordMaxResultPagesLabel, resources.GetString("_wordMaxResultPagesLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordMaxResultPagesLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordMaxResultPagesLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordMaxResultPagesLabel, resources.GetString("_wordMaxResultPagesLabel.HelpString"));
			this._wordMaxResultPagesLabel.Image = ((System.Drawing.Image)(resources.GetObject("_wordMaxResultPagesLabel.Image")));
			this._wordMaxResultPagesLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordMaxResultPagesLabel.ImageAlign")));
			this._wordMaxResultPagesLabel.ImageIndex = ((int)(resources.GetObject("_wordMaxResultPagesLabel.ImageIndex")));
			this._wordMaxResultPagesLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordMaxResultPagesLabel.ImeMode")));
			this._wordMaxResultPagesLabel.Location = ((System.Drawing.Point)(resources.GetObject("_wordMaxResultPagesLabel.Location")));
			this._wordMaxResultPagesLabel.Name = "_wordMaxResultPagesLabel";
			this._wordMaxResultPagesLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordMaxResultPagesLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordMaxResultPagesLabel, ((bool)(resources.GetObject("_wordMaxResultPagesLabel.ShowHelp"))));
			this._wordMaxResultPagesLabel.Size = ((System.Drawing.Size)(resources.GetObject("_wordMaxResultPagesLabel.Size")));
			this._wordMaxResultPagesLabel.TabIndex = ((int)(resources.GetObject("_wordMaxResultPagesLabel.TabIndex")));
			this._wordMaxResultPagesLabel.Text = resources.GetString("_wordMaxResultPagesLabel.Text");
			this._wordMaxResultPagesLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordMaxResultPagesLabel.TextAlign")));
			this._wordMaxResultPagesLabel.Visible = ((bool)(resources.GetObject("_wordMaxResultPagesLabel.Visible")));
			// 
			// _wordMaxResultColumnsSpin
			// 
			this._wordMaxResultColumnsSpin.AccessibleDescription = resources.GetString("_wordMaxResultColumnsSpin.AccessibleDescription");
			this._wordMaxResultColumnsSpin.AccessibleName = resources.GetString("_wordMaxResultColumnsSpin.AccessibleName");
			this._wordMaxResultColumnsSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordMaxResultColumnsSpin.Anchor")));
			this._wordMaxResultColumnsSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordMaxResultColumnsSpin.Dock")));
			this._wordMaxResultColumnsSpin.Enabled = ((bool)(resources.GetObject("_wordMaxResultColumnsSpin.Enabled")));
			this._wordMaxResultColumnsSpin.Font = ((System.Drawing.Font)(resources.GetObject("_wordMaxResultColumnsSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordMaxResultColumnsSpin, resources.GetString("_wordMaxResultColumnsSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordMaxResultColumnsSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordMaxResultColumnsSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordMaxResultColumnsSpin, resources.GetString("_wordMaxResultColumnsSpin.HelpString"));
			this._wordMaxResultColumnsSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordMaxResultColumnsSpin.ImeMode")));
			this._wordMaxResultColumnsSpin.Location = ((System.Drawing.Point)(resources.GetObject("_wordMaxResultColumnsSpin.Location")));
			this._wordMaxResultColumnsSpin.Maximum = new decimal(new int[] {
																			   16384,
																			   0,
																			   0,
																			   0});
			this._wordMaxResultColumnsSpin.Name = "_wordMaxResultColumnsSpin";
			this._wordMaxResultColumnsSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordMaxResultColumnsSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordMaxResultColumnsSpin, ((bool)(resources.GetObject("_wordMaxResultColumnsSpin.ShowHelp"))));
			this._wordMaxResultColumnsSpin.Size = ((System.Drawing.Size)(resources.GetObject("_wordMaxResultColumnsSpin.Size")));
			this._wordMaxResultColumnsSpin.TabIndex = ((int)(resources.GetObject("_wordMaxResultColumnsSpin.TabIndex")));
			this._wordMaxResultColumnsSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_wordMaxResultColumnsSpin.TextAlign")));
			this._wordMaxResultColumnsSpin.ThousandsSeparator = ((bool)(resources.GetObject("_wordMaxResultColumnsSpin.ThousandsSeparator")));
			this._wordMaxResultColumnsSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_wordMaxResultColumnsSpin.UpDownAlign")));
			this._wordMaxResultColumnsSpin.Visible = ((bool)(resources.GetObject("_wordMaxResultColumnsSpin.Visible")));
			this._wordMaxResultColumnsSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _wordMaxResultRowsSpin
			// 
			this._wordMaxResultRowsSpin.AccessibleDescription = resources.GetString("_wordMaxResultRowsSpin.AccessibleDescription");
			this._wordMaxResultRowsSpin.AccessibleName = resources.GetString("_wordMaxResultRowsSpin.AccessibleName");
			this._wordMaxResultRowsSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordMaxResultRowsSpin.Anchor")));
			this._wordMaxResultRowsSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordMaxResultRowsSpin.Dock")));
			this._wordMaxResultRowsSpin.Enabled = ((bool)(resources.GetObject("_wordMaxResultRowsSpin.Enabled")));
			this._wordMaxResultRowsSpin.Font = ((System.Drawing.Font)(resources.GetObject("_wordMaxResultRowsSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordMaxResultRowsSpin, resources.GetString("_wordMaxResultRowsSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordMaxResultRowsSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordMaxResultRowsSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordMaxResultRowsSpin, resources.GetString("_wordMaxResultRowsSpin.HelpString"));
			this._wordMaxResultRowsSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordMaxResultRowsSpin.ImeMode")));
			this._wordMaxResultRowsSpin.Location = ((System.Drawing.Point)(resources.GetObject("_wordMaxResultRowsSpin.Location")));
			this._wordMaxResultRowsSpin.Maximum = new decimal(new int[] {
																		   1048576,
																		   0,
																		   0,
																		   0});
			this._wordMaxResultRowsSpin.Name = "_wordMaxResultRowsSpin";
			this._wordMaxResultRowsSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordMaxResultRowsSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordMaxResultRowsSpin, ((bool)(resources.GetObject("_wordMaxResultRowsSpin.ShowHelp"))));
			this._wordMaxResultRowsSpin.Size = ((System.Drawing.Size)(resources.GetObject("_wordMaxResultRowsSpin.Size")));
			this._wordMaxResultRowsSpin.TabIndex = ((int)(resources.GetObject("_wordMaxResultRowsSpin.TabIndex")));
			this._wordMaxResultRowsSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_wordMaxResultRowsSpin.TextAlign")));
			this._wordMaxResultRowsSpin.ThousandsSeparator = ((bool)(resources.GetObject("_wordMaxResultRowsSpin.ThousandsSeparator")));
			this._wordMaxResultRowsSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_wordMaxResultRowsSpin.UpDownAlign")));
			this._wordMaxResultRowsSpin.Visible = ((bool)(resources.GetObject("_wordMaxResultRowsSpin.Visible")));
			this._wordMaxResultRowsSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _wordMaxResultColumnsLabel
			// 
			this._wordMaxResultColumnsLabel.AccessibleDescription = resources.GetString("_wordMaxResultColumnsLabel.AccessibleDescription");
			this._wordMaxResultColumnsLabel.AccessibleName = resources.GetString("_wordMaxResultColumnsLabel.AccessibleName");
			this._wordMaxResultColumnsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordMaxResultColumnsLabel.Anchor")));
			this._wordMaxResultColumnsLabel.AutoSize = ((bool)(resources.GetObject("_wordMaxResultColumnsLabel.AutoSize")));
			this._wordMaxResultColumnsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordMaxResultColumnsLabel.Dock")));
			this._wordMaxResultColumnsLabel.Enabled = ((bool)(resources.GetObject("_wordMaxResultColumnsLabel.Enabled")));
			this._wordMaxResultColumnsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_wordMaxResultColumnsLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordMaxResultColumnsLabel, resources.GetString("_wordMaxResultColumnsLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordMaxResultColumnsLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordMaxResultColumnsLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordMaxResultColumnsLabel, resources.GetString("_wordMaxResultColumnsLabel.HelpString"));
			this._wordMaxResultColumnsLabel.Image = ((System.Drawing.Image)(resources.GetObject("_wordMaxResultColumnsLabel.Image")));
			this._wordMaxResultColumnsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordMaxResultColumnsLabel.ImageAlign")));
			this._wordMaxResultColumnsLabel.ImageIndex = ((int)(resources.GetObject("_wordMaxResultColumnsLabel.ImageIndex")));
			this._wordMaxResultColumnsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordMaxResultColumnsLabel.ImeMode")));
			this._wordMaxResultColumnsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_wordMaxResultColumnsLabel.Location")));
			this._wordMaxResultColumnsLabel.Name = "_wordMaxResultColumnsLabel";
			this._wordMaxResultColumnsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordMaxResultColumnsLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordMaxResultColumnsLabel, ((bool)(resources.GetObject("_wordMaxResultColumnsLabel.ShowHelp"))));
			this._wordMaxResultColumnsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_wordMaxResultColumnsLabel.Size")));
			this._wordMaxResultColumnsLabel.TabIndex = ((int)(resources.GetObject("_wordMaxResultColumnsLabel.TabIndex")));
			this._wordMaxResultColumnsLabel.Text = resources.GetString("_wordMaxResultColumnsLabel.Text");
			this._wordMaxResultColumnsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordMaxResultColumnsLabel.TextAlign")));
			this._wordMaxResultColumnsLabel.Visible = ((bool)(resources.GetObject("_wordMaxResultColumnsLabel.Visible")));
			// 
			// _wordMaxResultRowsLabel
			// 
			this._wordMaxResultRowsLabel.AccessibleDescription = resources.GetString("_wordMaxResultRowsLabel.AccessibleDescription");
			this._wordMaxResultRowsLabel.AccessibleName = resources.GetString("_wordMaxResultRowsLabel.AccessibleName");
			this._wordMaxResultRowsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordMaxResultRowsLabel.Anchor")));
			this._wordMaxResultRowsLabel.AutoSize = ((bool)(resources.GetObject("_wordMaxResultRowsLabel.AutoSize")));
			this._wordMaxResultRowsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordMaxResultRowsLabel.Dock")));
			this._wordMaxResultRowsLabel.Enabled = ((bool)(resources.GetObject("_wordMaxResultRowsLabel.Enabled")));
			this._wordMaxResultRowsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_wordMaxResultRowsLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordMaxResultRowsLabel, resources.GetString("_wordMaxResultRowsLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordMaxResultRowsLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordMaxResultRowsLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordMaxResultRowsLabel, resources.GetString("_wordMaxResultRowsLabel.HelpString"));
			this._wordMaxResultRowsLabel.Image = ((System.Drawing.Image)(resources.GetObject("_wordMaxResultRowsLabel.Image")));
			this._wordMaxResultRowsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordMaxResultRowsLabel.ImageAlign")));
			this._wordMaxResultRowsLabel.ImageIndex = ((int)(resources.GetObject("_wordMaxResultRowsLabel.ImageIndex")));
			this._wordMaxResultRowsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordMaxResultRowsLabel.ImeMode")));
			this._wordMaxResultRowsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_wordMaxResultRowsLabel.Location")));
			this._wordMaxResultRowsLabel.Name = "_wordMaxResultRowsLabel";
			this._wordMaxResultRowsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordMaxResultRowsLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordMaxResultRowsLabel, ((bool)(resources.GetObject("_wordMaxResultRowsLabel.ShowHelp"))));
			this._wordMaxResultRowsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_wordMaxResultRowsLabel.Size")));
			this._wordMaxResultRowsLabel.TabIndex = ((int)(resources.GetObject("_wordMaxResultRowsLabel.TabIndex")));
			this._wordMaxResultRowsLabel.Text = resources.GetString("_wordMaxResultRowsLabel.Text");
			this._wordMaxResultRowsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordMaxResultRowsLabel.TextAlign")));
			this._wordMaxResultRowsLabel.Visible = ((bool)(resources.GetObject("_wordMaxResultRowsLabel.Visible")));
			// 
			// _mozartHelp
			// 
			this._mozartHelp.HelpNamespace = resources.GetString("_mozartHelp.HelpNamespace");
			// 
			// _wordFlashHeightLabel2
			// 
			this._wordFlashHeightLabel2.AccessibleDescription = resources.GetString("_wordFlashHeightLabel2.AccessibleDescription");
			this._wordFlashHeightLabel2.AccessibleName = resources.GetString("_wordFlashHeightLabel2.AccessibleName");
			this._wordFlashHeightLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordFlashHeightLabel2.Anchor")));
			this._wordFlashHeightLabel2.AutoSize = ((bool)(resources.GetObject("_wordFlashHeightLabel2.AutoSize")));
			this._wordFlashHeightLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordFlashHeightLabel2.Dock")));
			this._wordFlashHeightLabel2.Enabled = ((bool)(resources.GetObject("_wordFlashHeightLabel2.Enabled")));
			this._wordFlashHeightLabel2.Font = ((System.Drawing.Font)(resources.GetObject("_wordFlashHeightLabel2.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordFlashHeightLabel2, resources.GetString("_wordFlashHeightLabel2.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordFlashHeightLabel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordFlashHeightLabel2.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordFlashHeightLabel2, resources.GetString("_wordFlashHeightLabel2.HelpString"));
			this._wordFlashHeightLabel2.Image = ((System.Drawing.Image)(resources.GetObject("_wordFlashHeightLabel2.Image")));
			this._wordFlashHeightLabel2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordFlashHeightLabel2.ImageAlign")));
			this._wordFlashHeightLabel2.ImageIndex = ((int)(resources.GetObject("_wordFlashHeightLabel2.ImageIndex")));
			this._wordFlashHeightLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordFlashHeightLabel2.ImeMode")));
			this._wordFlashHeightLabel2.Location = ((System.Drawing.Point)(resources.GetObject("_wordFlashHeightLabel2.Location")));
			this._wordFlashHeightLabel2.Name = "_wordFlashHeightLabel2";
			this._wordFlashHeightLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordFlashHeightLabel2.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordFlashHeightLabel2, ((bool)(resources.GetObject("_wordFlashHeightLabel2.ShowHelp"))));
			this._wordFlashHeightLabel2.Size = ((System.Drawing.Size)(resources.GetObject("_wordFlashHeightLabel2.Size")));
			this._wordFlashHeightLabel2.TabIndex = ((int)(resources.GetObject("_wordFlashHeightLabel2.TabIndex")));
			this._wordFlashHeightLabel2.Text = resources.GetString("_wordFlashHeightLabel2.Text");
			this._wordFlashHeightLabel2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordFlashHeightLabel2.TextAlign")));
			this._wordFlashHeightLabel2.Visible = ((bool)(resources.GetObject("_wordFlashHeightLabel2.Visible")));
			// 
			// _wordFlashWidthLabel2
			// 
			this._wordFlashWidthLabel2.AccessibleDescription = resources.GetString("_wordFlashWidthLabel2.AccessibleDescription");
			this._wordFlashWidthLabel2.AccessibleName = resources.GetString("_wordFlashWidthLabel2.AccessibleName");
			this._wordFlashWidthLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_wordFlashWidthLabel2.Anchor")));
			this._wordFlashWidthLabel2.AutoSize = ((bool)(resources.GetObject("_wordFlashWidthLabel2.AutoSize")));
			this._wordFlashWidthLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_wordFlashWidthLabel2.Dock")));
			this._wordFlashWidthLabel2.Enabled = ((bool)(resources.GetObject("_wordFlashWidthLabel2.Enabled")));
			this._wordFlashWidthLabel2.Font = ((System.Drawing.Font)(resources.GetObject("_wordFlashWidthLabel2.Font")));
			this._mozartHelp.SetHelpKeyword(this._wordFlashWidthLabel2, resources.GetString("_wordFlashWidthLabel2.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._wordFlashWidthLabel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordFlashWidthLabel2.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordFlashWidthLabel2, resources.GetString("_wordFlashWidthLabel2.HelpString"));
			this._wordFlashWidthLabel2.Image = ((System.Drawing.Image)(resources.GetObject("_wordFlashWidthLabel2.Image")));
			this._wordFlashWidthLabel2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordFlashWidthLabel2.ImageAlign")));
			this._wordFlashWidthLabel2.ImageIndex = ((int)(resources.GetObject("_wordFlashWidthLabel2.ImageIndex")));
			this._wordFlashWidthLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_wordFlashWidthLabel2.ImeMode")));
			this._wordFlashWidthLabel2.Location = ((System.Drawing.Point)(resources.GetObject("_wordFlashWidthLabel2.Location")));
			this._wordFlashWidthLabel2.Name = "_wordFlashWidthLabel2";
			this._wordFlashWidthLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_wordFlashWidthLabel2.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._wordFlashWidthLabel2, ((bool)(resources.GetObject("_wordFlashWidthLabel2.ShowHelp"))));
			this._wordFlashWidthLabel2.Size = ((System.Drawing.Size)(resources.GetObject("_wordFlashWidthLabel2.Size")));
			this._wordFlashWidthLabel2.TabIndex = ((int)(resources.GetObject("_wordFlashWidthLabel2.TabIndex")));
			this._wordFlashWidthLabel2.Text = resources.GetString("_wordFlashWidthLabel2.Text");
			this._wordFlashWidthLabel2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_wordFlashWidthLabel2.TextAlign")));
			this._wordFlashWidthLabel2.Visible = ((bool)(resources.GetObject("_wordFlashWidthLabel2.Visible")));
			// 
			// OptionsWordSizeControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this._wordSizeGroup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this._mozartHelp.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OptionsWordSizeControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this._wordSizeGroup.ResumeLayout(false);
			this._wordFlashSizeGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._wordFlashWidthSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._wordFlashHeightSpin)).EndInit();
			this._wordDisplaySizeGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._wordDisplayColumnsSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._wordDisplayRowsSpin)).EndInit();
			this._wordResultSizeGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._wordMaxResultPagesSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._wordMaxResultColumnsSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._wordMaxResultRowsSpin)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region Middle Tier Routines

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit Dispose(true) and only when
			// it is non-null.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
