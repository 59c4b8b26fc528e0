/*
 * A Windows Forms options page that mirrors the Excel macro settings kept in Kernel.ConfigOptions.
 * Initialize resets the restart notes and calls PopulateConfigOptions, which copies the stored
 * values into the controls and then sets which controls are enabled. SaveOptions writes the
 * control values back and returns any restart notes collected by AddRestartOption.
 * MacroCheckedChanged keeps each macro text box enabled only while its checkbox is both enabled
 * and checked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WinForms = System.Windows.Forms;
using BelraBex;
using OfficeAdapters;

namespace MineVio
{
	internal class OptionsExcelMacroControl : System.Windows.Forms.UserControl
	{
		private ApplicationAssistant			_applicationAssistant;
		/// <summary>
		/// Restart notes separated by Environment.NewLine, or empty when there are none. Initialize
		/// resets it, AddRestartOption appends to it and SaveOptions returns it.
		/// </summary>
		private string							_restartOptions;
		private System.ComponentModel.Container	components;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.GroupBox _excelReportMacroGroup;
		private System.Windows.Forms.GroupBox _excelMacroGroup;
		private System.Windows.Forms.GroupBox _excelDocumentMacroGroup;
		private System.Windows.Forms.TextBox _excelDocumentPostDisplayMacroText;
		private System.Windows.Forms.TextBox _excelDocumentPreDisplayMacroText;
		private System.Windows.Forms.TextBox _excelDocumentPreExecuteMacroText;
		private System.Windows.Forms.TextBox _excelReportPostDisplayMacroText;
		private System.Windows.Forms.TextBox _excelReportPreDisplayMacroText;
		private System.Windows.Forms.TextBox _excelReportPreExecuteMacroText;
		private System.Windows.Forms.CheckBox _excelDocumentPostDisplayMacroCheck;
		private System.Windows.Forms.CheckBox _excelDocumentPreDisplayMacroCheck;
		private System.Windows.Forms.CheckBox _excelDocumentPreExecuteMacroCheck;
		private System.Windows.Forms.CheckBox _excelReportPostDisplayMacroCheck;
		private System.Windows.Forms.CheckBox _excelReportPreDisplayMacroCheck;
		private System.Windows.Forms.CheckBox _excelReportPreExecuteMacroCheck;
		private System.Windows.Forms.CheckBox _excelMacroCancelOnErrorCheck;

		public OptionsExcelMacroControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Must run after the constructor, because PopulateConfigOptions reads controls that
		/// InitializeComponent creates. If populating throws, the message is shown instead of
		/// rethrown, so some controls may keep their designer defaults.
		/// </summary>
		internal void Initialize( ApplicationAssistant appAssist )
		{ 
			_applicationAssistant = appAssist;

			// Until this runs the field is null, and AddRestartOption would fail on its Length
			// check, so Initialize must come first.
			_restartOptions = String.Empty;

			try
			{
				PopulateConfigOptions();
			}
			catch( Exception e )
			{
				Utils.DisplayEVRELOROfficeError( e.Message );
			}
		}

		/// <summary>
		/// Each text box is saved even when it is disabled or its checkbox is cleared, so a macro
		/// name typed earlier is kept while it is switched off.
		/// </summary>
		internal string SaveOptions()
		{
			// Report-group controls map to the unsuffixed properties, and document-group controls
			// map to the properties ending in RS.
			Kernel.ConfigOptions.ExcelMacroRunPreExecute = _excelReportPreExecuteMacroCheck.Checked;
			Kernel.ConfigOptions.ExcelMacroPreExecute = _excelReportPreExecuteMacroText.Text;

			Kernel.ConfigOptions.ExcelMacroRunPreDisplay = _excelReportPreDisplayMacroCheck.Checked;
			Kernel.ConfigOptions.ExcelMacroPreDisplay = _excelReportPreDisplayMacroText.Text;

			Kernel.ConfigOptions.ExcelMacroRunPostDisplay = _excelReportPostDisplayMacroCheck.Checked;
			Kernel.ConfigOptions.ExcelMacroPostDisplay = _excelReportPostDisplayMacroText.Text;

			Kernel.ConfigOptions.ExcelMacroRunPreExecuteRS = _excelDocumentPreExecuteMacroCheck.Checked;
			Kernel.ConfigOptions.ExcelMacroPreExecuteRS = _excelDocumentPreExecuteMacroText.Text;

			Kernel.ConfigOptions.ExcelMacroRunPreDisplayRS = _excelDocumentPreDisplayMacroCheck.Checked;
			Kernel.ConfigOptions.ExcelMacroPreDisplayRS = _excelDocumentPreDisplayMacroText.Text;

			Kernel.ConfigOptions.ExcelMacroRunPostDisplayRS = _excelDocumentPostDisplayMacroCheck.Checked;
			Kernel.ConfigOptions.ExcelMacroPostDisplayRS = _excelDocumentPostDisplayMacroText.Text;

			Kernel.ConfigOptions.ExcelMacroCancelOnError = _excelMacroCancelOnErrorCheck.Checked;

			return _restartOptions;
		}

		/// <summary>
		/// Empty options are skipped and option must not be null. For example, "A" then "" then "B"
		/// yields "A", a newline, then "B".
		/// </summary>
		internal void AddRestartOption( string option )
		{
			if( option.Length == 0 )
			{
				return;
			}

			if( _restartOptions.Length == 0 )
			{
				_restartOptions = option;
			}
			else
			{
				_restartOptions += Environment.NewLine + option;
			}
		}

		/// <summary>
		/// Setting Checked raises CheckedChanged only when the value changes. The final
		/// EnableConfigOptions call then sets every enabled state, whether or not an event fired.
		/// </summary>
		internal void PopulateConfigOptions()
		{
			_excelReportPreExecuteMacroCheck.Checked = Kernel.ConfigOptions.ExcelMacroRunPreExecute;
			_excelReportPreExecuteMacroText.Text = Kernel.ConfigOptions.ExcelMacroPreExecute;

			_excelReportPreDisplayMacroCheck.Checked = Kernel.ConfigOptions.ExcelMacroRunPreDisplay;
			_excelReportPreDisplayMacroText.Text = Kernel.ConfigOptions.ExcelMacroPreDisplay;

			_excelReportPostDisplayMacroCheck.Checked = Kernel.ConfigOptions.ExcelMacroRunPostDisplay;
			_excelReportPostDisplayMacroText.Text = Kernel.ConfigOptions.ExcelMacroPostDisplay;

			_excelDocumentPreExecuteMacroCheck.Checked = Kernel.ConfigOptions.ExcelMacroRunPreExecuteRS;
			_excelDocumentPreExecuteMacroText.Text = Kernel.ConfigOptions.ExcelMacroPreExecuteRS;

			_excelDocumentPreDisplayMacroCheck.Checked = Kernel.ConfigOptions.ExcelMacroRunPreDisplayRS;
			_excelDocumentPreDisplayMacroText.Text = Kernel.ConfigOptions.ExcelMacroPreDisplayRS;

			_excelDocumentPostDisplayMacroCheck.Checked = Kernel.ConfigOptions.ExcelMacroRunPostDisplayRS;
			_excelDocumentPostDisplayMacroText.Text = Kernel.ConfigOptions.ExcelMacroPostDisplayRS;

			_excelMacroCancelOnErrorCheck.Checked = Kernel.ConfigOptions.ExcelMacroCancelOnError;

			this.EnableConfigOptions();
		}

		/// <summary>
		/// Each checkbox's Enabled value comes from ConfigOptions.EnableConfigOption with a fixed
		/// key. Each text box reads that Enabled value afterwards, so the checkbox line must stay
		/// before its text box line. The cancel-on-error checkbox has no paired text box.
		/// </summary>
		private void EnableConfigOptions()
		{
			_excelReportPreExecuteMacroCheck.Enabled = ConfigOptions.EnableConfigOption( "Excel Pre-Execute Macro" );
			_excelReportPreExecuteMacroText.Enabled = _excelReportPreExecuteMacroCheck.Enabled && _excelReportPreExecuteMacroCheck.Checked;

			_excelReportPreDisplayMacroCheck.Enabled = ConfigOptions.EnableConfigOption( "Excel Pre-Display Macro" );
			_excelReportPreDisplayMacroText.Enabled = _excelReportPreDisplayMacroCheck.Enabled && _excelReportPreDisplayMacroCheck.Checked;

			_excelReportPostDisplayMacroCheck.Enabled = ConfigOptions.EnableConfigOption( "Excel Post-Display Macro" );
			_excelReportPostDisplayMacroText.Enabled = _excelReportPostDisplayMacroCheck.Enabled && _excelReportPostDisplayMacroCheck.Checked;


			_excelDocumentPreExecuteMacroCheck.Enabled = ConfigOptions.EnableConfigOption( "Excel Pre-Execute Macro RS" );
			_excelDocumentPreExecuteMacroText.Enabled = _excelDocumentPreExecuteMacroCheck.Enabled && _excelDocumentPreExecuteMacroCheck.Checked;

			_excelDocumentPreDisplayMacroCheck.Enabled = ConfigOptions.EnableConfigOption( "Excel Pre-Display Macro RS" );
			_excelDocumentPreDisplayMacroText.Enabled = _excelDocumentPreDisplayMacroCheck.Enabled && _excelDocumentPreDisplayMacroCheck.Checked;

			_excelDocumentPostDisplayMacroCheck.Enabled = ConfigOptions.EnableConfigOption( "Excel Post-Display Macro RS" );
			_excelDocumentPostDisplayMacroText.Enabled = _excelDocumentPostDisplayMacroCheck.Enabled && _excelDocumentPostDisplayMacroCheck.Checked;

			_excelMacroCancelOnErrorCheck.Enabled = ConfigOptions.EnableConfigOption( "Excel Macro Cancel On Error Excel" );
		}

		/// <summary>
		/// Shared handler for the six macro checkboxes but not cancel-on-error. It recomputes all
		/// six text boxes rather than only the sender's, and leaves the checkbox Enabled values
		/// untouched.
		/// </summary>
		private void MacroCheckedChanged(object sender, System.EventArgs e)
		{
			_excelReportPreExecuteMacroText.Enabled = _excelReportPreExecuteMacroCheck.Enabled && _excelReportPreExecuteMacroCheck.Checked;
			_excelReportPreDisplayMacroText.Enabled = _excelReportPreDisplayMacroCheck.Enabled && _excelReportPreDisplayMacroCheck.Checked;
			_excelReportPostDisplayMacroText.Enabled = _excelReportPostDisplayMacroCheck.Enabled && _excelReportPostDisplayMacroCheck.Checked;

			_excelDocumentPreExecuteMacroText.Enabled = _excelDocumentPreExecuteMacroCheck.Enabled && _excelDocumentPreExecuteMacroCheck.Checked;
			_excelDocumentPreDisplayMacroText.Enabled = _excelDocumentPreDisplayMacroCheck.Enabled && _excelDocumentPreDisplayMacroCheck.Checked;
			_excelDocumentPostDisplayMacroText.Enabled = _excelDocumentPostDisplayMacroCheck.Enabled && _excelDocumentPostDisplayMacroCheck.Checked;
		}

		/// <summary>
		/// Texts, positions and help settings come from the resource file through ApplyResources
		/// and the HelpProvider. Layout is suspended until all children are added, and the six
		/// macro checkboxes are wired to MacroCheckedChanged here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsExcelMacroControl));
			this._excelMacroGroup = new System.Windows.Forms.GroupBox();
			this._excelMacroCancelOnErrorCheck = new System.Windows.Forms.CheckBox();
			this._excelDocumentMacroGroup = new System.Windows.Forms.GroupBox();
			this._excelDocumentPostDisplayMacroCheck = new System.Windows.Forms.CheckBox();
			this._excelDocumentPreDisplayMacroCheck = new System.Windows.Forms.CheckBox();
			this._excelDocumentPreExecuteMacroCheck = new System.Windows.Forms.CheckBox();
			this._excelDocumentPostDisplayMacroText = new System.Windows.Forms.TextBox();
			this._excelDocumentPreDisplayMacroText = new System.Windows.Forms.TextBox();
			this._excelDocumentPreExecuteMacroText = new System.Windows.Forms.TextBox();
			this._excelReportMacroGroup = new System.Windows.Forms.GroupBox();
			this._excelReportPostDisplayMacroCheck = new System.Windows.Forms.CheckBox();
			this._excelReportPreDisplayMacroCheck = new System.Windows.Forms.CheckBox();
			this._excelReportPreExecuteMacroCheck = new System.Windows.Forms.CheckBox();
			this._excelReportPostDisplayMacroText = new System.Windows.Forms.TextBox();
			this._excelReportPreDisplayMacroText = new System.Windows.Forms.TextBox();
			this._excelReportPreExecuteMacroText = new System.Windows.Forms.TextBox();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._excelMacroGroup.SuspendLayout();
			this._excelDocumentMacroGroup.SuspendLayout();
			this._excelReportMacroGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _excelMacroGroup
			// 
			this._excelMacroGroup.Controls.Add(this._excelMacroCancelOnErrorCheck);
			this._excelMacroGroup.Controls.Add(this._excelDocumentMacroGroup);
			this._excelMacroGroup.Controls.Add(this._excelReportMacroGroup);
			resources.ApplyResources(this._excelMacroGroup, "_excelMacroGroup");
			this._excelMacroGroup.Name = "_excelMacroGroup";
			this._mozartHelp.SetShowHelp(this._excelMacroGroup, ((bool)(resources.GetObject("_excelMacroGroup.ShowHelp"))));
			this._excelMacroGroup.TabStop = false;
			// 
			// _excelMacroCancelOnErrorCheck
			// 
			this._mozartHelp.SetHelpString(this._excelMacroCancelOnErrorCheck, resources.GetString("_excelMacroCancelOnErrorCheck.HelpString"));
			resources.ApplyResources(this._excelMacroCancelOnErrorCheck, "_excelMacroCancelOnErrorCheck");
			this._excelMacroCancelOnErrorCheck.Name = "_excelMacroCancelOnErrorCheck";
			this._mozartHelp.SetShowHelp(this._excelMacroCancelOnErrorCheck, ((bool)(resources.GetObject("_excelMacroCancelOnErrorCheck.ShowHelp"))));
			this._excelMacroCancelOnErrorCheck.UseVisualStyleBackColor = true;
			// 
			// _excelDocumentMacroGroup
			// 
			this._excelDocumentMacroGroup.Controls.Add(this._excelDocumentPostDisplayMacroCheck);
			this._excelDocumentMacroGroup.Controls.Add(this._excelDocumentPreDisplayMacroCheck);
			this._excelDocumentMacroGroup.Controls.Add(this._excelDocumentPreExecuteMacroCheck);
			this._excelDocumentMacroGroup.Controls.Add(this._excelDocumentPostDisplayMacroText);
			this._excelDocumentMacroGroup.Controls.Add(this._excelDocumentPreDisplayMacroText);
			this._excelDocumentMacroGroup.Controls.Add(this._excelDocumentPreExecuteMacroText);
			this._mozartHelp.SetHelpString(this._excelDocumentMacroGroup, resources.GetString("_excelDocumentMacroGroup.HelpString"));
			resources.ApplyResources(this._excelDocumentMacroGroup, "_excelDocumentMacroGroup");
			this._excelDocumentMacroGroup.Name = "_excelDocumentMacroGroup";
			this._mozartHelp.SetShowHelp(this._excelDocumentMacroGroup, ((bool)(resources.GetObject("_excelDocumentMacroGroup.ShowHelp"))));
			this._excelDocumentMacroGroup.TabStop = false;
			// 
			// _excelDocumentPostDisplayMacroCheck
			// 
			this._mozartHelp.SetHelpString(this._excelDocumentPostDisplayMacroCheck, resources.GetString("_excelDocumentPostDisplayMacroCheck.HelpString"));
			resources.ApplyResources(this._excelDocumentPostDisplayMacroCheck, "_excelDocumentPostDisplayMacroCheck");
			this._excelDocumentPostDisplayMacroCheck.Name = "_excelDocumentPostDisplayMacroCheck";
			this._mozartHelp.SetShowHelp(this._excelDocumentPostDisplayMacroCheck, ((bool)(resources.GetObject("_excelDocumentPostDisplayMacroCheck.ShowHelp"))));
			this._excelDocumentPostDisplayMacroCheck.UseVisualStyleBackColor = true;
			this._excelDocumentPostDisplayMacroCheck.CheckedChanged += new System.EventHandler(this.MacroCheckedChanged);
			// 
			// _excelDocumentPreDisplayMacroCheck
			// 
			this._mozartHelp.SetHelpString(this._excelDocumentPreDisplayMacroCheck, resources.GetString("_excelDocumentPreDisplayMacroCheck.HelpString"));
			resources.ApplyResources(this._excelDocumentPreDisplayMacroCheck, "_excelDocumentPreDisplayMacroCheck");
			this._excelDocumentPreDisplayMacroCheck.Name = "_excelDocumentPreDisplayMacroCheck";
			this._mozartHelp.SetShowHelp(this._excelDocumentPreDisplayMacroCheck, ((bool)(resources.GetObject("_excelDocumentPreDisplayMacroCheck.ShowHelp"))));
			this._excelDocumentPreDisplayMacroCheck.UseVisualStyleBackColor = true;
			this._excelDocumentPreDisplayMacroCheck.CheckedChanged += new System.EventHandler(this.MacroCheckedChanged);
			// 
			// _excelDocumentPreExecuteMacroCheck
			// 
			this._mozartHelp.SetHelpString(this._excelDocumentPreExecuteMacroCheck, resources.GetString("_excelDocumentPreExecuteMacroCheck.HelpString"));
			resources.ApplyResources(this._excelDocumentPreExecuteMacroCheck, "_excelDocumentPreExecuteMacroCheck");
			this._excelDocumentPreExecuteMacroCheck.Name = "_excelDocumentPreExecuteMacroCheck";
			this._mozartHelp.SetShowHelp(this._excelDocumentPreExecuteMacroCheck, ((bool)(resources.GetObject("_excelDocumentPreExecuteMacroCheck.ShowHelp"))));
			this._excelDocumentPreExecuteMacroCheck.UseVisualStyleBackColor = true;
			this._excelDocumentPreExecuteMacroCheck.CheckedChanged += new System.EventHandler(this.MacroCheckedChanged);
			// 
			// _excelDocumentPostDisplayMacroText
			// 
			this._mozartHelp.SetHelpString(this._excelDocumentPostDisplayMacroText, resources.GetString("_excelDocumentPostDisplayMacroText.HelpString"));
			resources.ApplyResources(this._excelDocumentPostDisplayMacroText, "_excelDocumentPostDisplayMacroText");
			this._excelDocumentPostDisplayMacroText.Name = "_excelDocumentPostDisplayMacroText";
			this._mozartHelp.SetShowHelp(this._excelDocumentPostDisplayMacroText, ((bool)(resources.GetObject("_excelDocumentPostDisplayMacroText.ShowHelp"))));
			// 
			// _excelDocumentPreDisplayMacroText
			// 
			this._mozartHelp.SetHelpString(this._excelDocumentPreDisplayMacroText, resources.GetString("_excelDocumentPreDisplayMacroText.HelpString"));
			resources.ApplyResources(this._excelDocumentPreDisplayMacroText, "_excelDocumentPreDisplayMacroText");
			this._excelDocumentPreDisplayMacroText.Name = "_excelDocumentPreDisplayMacroText";
			this._mozartHelp.SetShowHelp(this._excelDocumentPreDisplayMacroText, ((bool)(resources.GetObject("_excelDocumentPreDisplayMacroText.ShowHelp"))));
			// 
			// _excelDocumentPreExecuteMacroText
			// 
			this._mozartHelp.SetHelpString(this._excelDocumentPreExecuteMacroText, resources.GetString("_excelDocumentPreExecuteMacroText.HelpString"));
			resources.ApplyResources(this._excelDocumentPreExecuteMacroText, "_excelDocumentPreExecuteMacroText");
			this._excelDocumentPreExecuteMacroText.Name = "_excelDocumentPreExecuteMacroText";
			this._mozartHelp.SetShowHelp(this._excelDocumentPreExecuteMacroText, ((bool)(resources.GetObject("_excelDocumentPreExecuteMacroText.ShowHelp"))));
			// 
			// _excelReportMacroGroup
			// 
			this._excelReportMacroGroup.Controls.Add(this._excelReportPostDisplayMacroCheck);
			this._excelReportMacroGroup.Controls.Add(this._excelReportPreDisplayMacroCheck);
			this._excelReportMacroGroup.Controls.Add(this._excelReportPreExecuteMacroCheck);
			this._excelReportMacroGroup.Controls.Add(this._excelReportPostDisplayMacroText);
			this._excelReportMacroGroup.Controls.Add(this._excelReportPreDisplayMacroText);
			this._excelReportMacroGroup.Controls.Add(this._excelReportPreExecuteMacroText);
			this._mozartHelp.SetHelpString(this._excelReportMacroGroup, resources.GetString("_excelReportMacroGroup.HelpString"));
			resources.ApplyResources(this._excelReportMacroGroup, "_excelReportMacroGroup");
			this._excelReportMacroGroup.Name = "_excelReportMacroGroup";
			this._mozartHelp.SetShowHelp(this._excelReportMacroGroup, ((bool)(resources.GetObject("_excelReportMacroGroup.ShowHelp"))));
			this._excelReportMacroGroup.TabStop = false;
			// 
			// _excelReportPostDisplayMacroCheck
			// 
			this._mozartHelp.SetHelpString(this._excelReportPostDisplayMacroCheck, resources.GetString("_excelReportPostDisplayMacroCheck.HelpString"));
			resources.ApplyResources(this._excelReportPostDisplayMacroCheck, "_excelReportPostDisplayMacroCheck");
			this._excelReportPostDisplayMacroCheck.Name = "_excelReportPostDisplayMacroCheck";
			this._mozartHelp.SetShowHelp(this._excelReportPostDisplayMacroCheck, ((bool)(resources.GetObject("_excelReportPostDisplayMacroCheck.ShowHelp"))));
			this._excelReportPostDisplayMacroCheck.UseVisualStyleBackColor = true;
			this._excelReportPostDisplayMacroCheck.CheckedChanged += new System.EventHandler(this.MacroCheckedChanged);
			// 
			// _excelReportPreDisplayMacroCheck
			// 
			this._mozartHelp.SetHelpString(this._excelReportPreDisplayMacroCheck, resources.GetString("_excelReportPreDisplayMacroCheck.HelpString"));
			resources.ApplyResources(this._excelReportPreDisplayMacroCheck, "_excelReportPreDisplayMacroCheck");
			this._excelReportPreDisplayMacroCheck.Name = "_excelReportPreDisplayMacroCheck";
			this._mozartHelp.SetShowHelp(this._excelReportPreDisplayMacroCheck, ((bool)(resources.GetObject("_excelReportPreDisplayMacroCheck.ShowHelp"))));
			this._excelReportPreDisplayMacroCheck.UseVisualStyleBackColor = true;
			this._excelReportPreDisplayMacroCheck.CheckedChanged += new System.EventHandler(this.MacroCheckedChanged);
			// 
			// _excelReportPreExecuteMacroCheck
			// 
			this._mozartHelp.SetHelpString(this._excelReportPreExecuteMacroCheck, resources.GetString("_excelReportPreExecuteMacroCheck.HelpString"));
			resources.ApplyResources(this._excelReportPreExecuteMacroCheck, "_excelReportPreExecuteMacroCheck");
			this._excelReportPreExecuteMacroCheck.Name = "_excelReportPreExecuteMacroCheck";
			this._mozartHelp.SetShowHelp(this._excelReportPreExecuteMacroCheck, ((bool)(resources.GetObject("_excelReportPreExecuteMacroCheck.ShowHelp"))));
			this._excelReportPreExecuteMacroCheck.UseVisualStyleBackColor = true;
			this._excelReportPreExecuteMacroCheck.CheckedChanged += new System.EventHandler(this.MacroCheckedChanged);
			// 
			// _excelReportPostDisplayMacroText
			// 
			this._mozartHelp.SetHelpString(this._excelReportPostDisplayMacroText, resources.GetString("_excelReportPostDisplayMacroText.HelpString"));
			resources.ApplyResources(this._excelReportPostDisplayMacroText, "_excelReportPostDisplayMacroText");
			this._excelReportPostDisplayMacroText.Name = "_excelReportPostDisplayMacroText";
			this._mozartHelp.SetShowHelp(this._excelReportPostDisplayMacroText, ((bool)(resources.GetObject("_excelReportPostDisplayMacroText.ShowHelp"))));
			// 
			// _excelReportPreDisplayMacroText
			// 
			this._mozartHelp.SetHelpString(this._excelReportPreDisplayMacroText, resources.GetString("_excelReportPreDisplayMacroText.HelpString"));
			resources.ApplyResources(this._excelReportPreDisplayMacroText, "_excelReportPreDisplayMacroText");
			this._excelReportPreDisplayMacroText.Name = "_excelReportPreDisplayMacroText";
			this._mozartHelp.SetShowHelp(this._excelReportPreDisplayMacroText, ((bool)(resources.GetObject("_excelReportPreDisplayMacroText.ShowHelp"))));
			// 
			// _excelReportPreExecuteMacroText
			// 
			this._mozartHelp.SetHelpString(this._excelReportPreExecuteMacroText, resources.GetString("_excelReportPreExecuteMacroText.HelpString"));
			resources.ApplyResources(this._excelReportPreExecuteMacroText, "_excelReportPreExecuteMacroText");
			this._excelReportPreExecuteMacroText.Name = "_excelReportPreExecuteMacroText";
			this._mozartHelp.SetShowHelp(this._excelReportPreExecuteMacroText, ((bool)(resources.GetObject("_excelReportPreExecuteMacroText.ShowHelp"))));
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			// 
			// OptionsExcelMacroControl
			// 
			this.Controls.Add(this._excelMacroGroup);
			this.Name = "OptionsExcelMacroControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this._excelMacroGroup.ResumeLayout(false);
			this._excelDocumentMacroGroup.ResumeLayout(false);
			this._excelDocumentMacroGroup.PerformLayout();
			this._excelReportMacroGroup.ResumeLayout(false);
			this._excelReportMacroGroup.PerformLayout();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// The base call disposes the child controls held in Controls. components is disposed
		/// separately, only when disposing is true and it is not null.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
