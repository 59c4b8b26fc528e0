/*
 * A Windows Forms panel for choosing where results are placed in a Word document, for the first
 * result and for later results, and whether the anchor is locked. Initialize loads the current
 * values from BelraBex.Kernel.ConfigOptions into the radio buttons and check box, then turns each
 * radio group on or off by a named config switch. SaveOptions writes the controls back to the same
 * config properties and returns the restart messages gathered by AddRestartOption. Initialize must
 * run before AddRestartOption or SaveOptions, because it is what sets _restartOptions to an empty
 * string; until then the field is null.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace MineVio
{
	internal class OptionsWordPlacementControl : System.Windows.Forms.UserControl
	{
		private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Restart messages joined by Environment.NewLine; an empty string means none have been
		/// added.
		/// </summary>
		private string _restartOptions;

		private System.Windows.Forms.RadioButton _wordCursorRadio;
		private System.Windows.Forms.RadioButton _wordEndDocumentRadio;
		private System.Windows.Forms.RadioButton _wordStartDocumentRadio;
		private System.Windows.Forms.RadioButton _wordNewParagraphRadio;
		
		private System.Windows.Forms.RadioButton _wordNewPageRadio;
		private System.Windows.Forms.GroupBox    _wordPlacementGroup;
		
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox _wordSingleReportPlacementGroup;
		private System.Windows.Forms.RadioButton _wordMultipleNewPageRadio;
		private System.Windows.Forms.RadioButton _wordMultipleCursorRadio;
		private System.Windows.Forms.GroupBox _wordMultipleReportPlacementGroup;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.RadioButton _wordMultipleNewParagraphRadio;
		private System.Windows.Forms.CheckBox _lockAnchorCheck;

		public OptionsWordPlacementControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// The restart list is reset before loading, so each Initialize starts with no messages.
		/// Any exception while loading is shown in an error message rather than thrown, which can
		/// leave some controls at their designer defaults, such as the lock anchor box checked.
		/// </summary>
		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;

			_restartOptions = String.Empty;
			try
			{
				// get the setting from the config file
				PopulateConfigOptions();	
			}
			catch (Exception e)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(e.Message);
			}
		}	

		/// <summary>
		/// Values are written straight into the shared config even for disabled groups; a disabled
		/// group still holds the selection loaded by PopulateConfigOptions, so it writes back the
		/// value it loaded, or its fallback when that value had no button.
		/// </summary>
		internal string SaveOptions()
		{
			// word parameters
			BelraBex.Kernel.ConfigOptions.WordPlacementFirstResult = GetWordSingleResultPlacement();
			BelraBex.Kernel.ConfigOptions.WordPlacementSubsequentResults = GetWordMultipleResultPlacement();
			BelraBex.Kernel.ConfigOptions.WordLockAnchor = _lockAnchorCheck.Checked;
		
			return _restartOptions;
		}

		internal void AddRestartOption(string option)
		{
			// Empty options are skipped so no blank lines appear. For example, adding "A", then
			// "", then "B" yields "A", a newline, then "B".
			if(option.Length == 0) return; 
			
			if(_restartOptions.Length == 0)
				_restartOptions = option;
			else
				_restartOptions += Environment.NewLine + option;
		}

		internal void PopulateConfigOptions()
		{
			//	get the Word config options
			SetWordSingleResultPlacement(BelraBex.Kernel.ConfigOptions.WordPlacementFirstResult);
			SetWordMultipleResultPlacement(BelraBex.Kernel.ConfigOptions.WordPlacementSubsequentResults);
			_lockAnchorCheck.Checked = BelraBex.Kernel.ConfigOptions.WordLockAnchor;

			// enable or disable the config options
			EnableConfigOptions();	
		}

		/// <summary>
		/// Each group follows one switch: the first button's Enabled value is copied to the rest,
		/// so all five single-result buttons, or all three multiple-result buttons, are on or off
		/// together.
		/// </summary>
		private void EnableConfigOptions()
		{
			// single result word placement option buttons
			_wordCursorRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Word Single Result Placement");
			_wordNewPageRadio.Enabled = _wordCursorRadio.Enabled;
			_wordNewParagraphRadio.Enabled = _wordCursorRadio.Enabled;
			_wordStartDocumentRadio.Enabled = _wordCursorRadio.Enabled;
			_wordEndDocumentRadio.Enabled = _wordCursorRadio.Enabled;

			// multiple result word placement option buttons
			_wordMultipleCursorRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Word Multiple Result Placement");
			_wordMultipleNewPageRadio.Enabled = _wordMultipleCursorRadio.Enabled;
			_wordMultipleNewParagraphRadio.Enabled = _wordMultipleCursorRadio.Enabled;
		}

		/// <summary>
		/// Any value without a matching button here falls back to the cursor button.
		/// </summary>
		private void SetWordSingleResultPlacement(BelraBex.EnumResultPlacement resultPlacement)
		{
			if (resultPlacement == BelraBex.EnumResultPlacement.PLACEMENT_CURRENT_LOCATION)
			{
				_wordCursorRadio.Checked = true;
			}
			else if(resultPlacement == BelraBex.EnumResultPlacement.PLACEMENT_WORD_NEW_PAGE)
			{
				_wordNewPageRadio.Checked = true;
			}
			else if(resultPlacement == BelraBex.EnumResultPlacement.PLACEMENT_WORD_NEW_PARAGRAPH)
			{
				_wordNewParagraphRadio.Checked = true;
			}

			else if(resultPlacement == BelraBex.EnumResultPlacement.PLACEMENT_WORD_DOCUMENT_START)
			{
				_wordStartDocumentRadio.Checked = true;
			}
			else if(resultPlacement == BelraBex.EnumResultPlacement.PLACEMENT_WORD_DOCUMENT_END)
			{
				_wordEndDocumentRadio.Checked = true;
			}
			else
			{
				// default the result placement to cursor
				_wordCursorRadio.Checked = true;
			}
		}

		/// <summary>
		/// This group has no document start or end buttons, so those values, and any other
		/// unmatched value, select new page.
		/// </summary>
		private void SetWordMultipleResultPlacement(BelraBex.EnumResultPlacement resultPlacement)
		{
			if (resultPlacement == BelraBex.EnumResultPlacement.PLACEMENT_CURRENT_LOCATION)
			{
				_wordMultipleCursorRadio.Checked = true;
			}
			else if(resultPlacement == BelraBex.EnumResultPlacement.PLACEMENT_WORD_NEW_PAGE)
			{
				_wordMultipleNewPageRadio.Checked = true;
			}
			else if(resultPlacement == BelraBex.EnumResultPlacement.PLACEMENT_WORD_NEW_PARAGRAPH)
			{
				_wordMultipleNewParagraphRadio.Checked = true;
			}
			else
			{
				// default the subsequent result placement to new page
				_wordMultipleNewPageRadio.Checked = true;
			}
		}

		/// <summary>
		/// Radio buttons in one group box exclude each other when checked, so at most one branch
		/// matches; the cursor fallback applies only when none is checked.
		/// </summary>
		private BelraBex.EnumResultPlacement GetWordSingleResultPlacement()
		{
			BelraBex.EnumResultPlacement resultPlacement;
			
			if(_wordCursorRadio.Checked == true)
			{
				resultPlacement = BelraBex.EnumResultPlacement.PLACEMENT_CURRENT_LOCATION;
			}
			else if(_wordNewPageRadio.Checked == true)
			{
				resultPlacement = BelraBex.EnumResultPlacement.PLACEMENT_WORD_NEW_PAGE;
			}
			else if(_wordNewParagraphRadio.Checked == true)
			{
				resultPlacement = BelraBex.EnumResultPlacement.PLACEMENT_WORD_NEW_PARAGRAPH;
			}
			else if(_wordStartDocumentRadio.Checked == true)
			{
				resultPlacement = BelraBex.EnumResultPlacement.PLACEMENT_WORD_DOCUMENT_START;
			}
			else if(_wordEndDocumentRadio.Checked == true)
			{
				resultPlacement = BelraBex.EnumResultPlacement.PLACEMENT_WORD_DOCUMENT_END;
			}
			else
			{
				// just default the result placement to cursor in case of error
				resultPlacement = BelraBex.EnumResultPlacement.PLACEMENT_CURRENT_LOCATION;
			}

			return resultPlacement;
		}

		/// <summary>
		/// The new page fallback matches the setter's default, so loading and saving a config value
		/// with no button here stores new page.
		/// </summary>
		private BelraBex.EnumResultPlacement GetWordMultipleResultPlacement()
		{
			BelraBex.EnumResultPlacement resultPlacement;
			
			if(_wordMultipleCursorRadio.Checked == true)
			{
				resultPlacement = BelraBex.EnumResultPlacement.PLACEMENT_CURRENT_LOCATION;
			}
			else if(_wordMultipleNewPageRadio.Checked == true)
			{
				resultPlacement = BelraBex.EnumResultPlacement.PLACEMENT_WORD_NEW_PAGE;
			}
			else if(_wordMultipleNewParagraphRadio.Checked == true)
			{
				resultPlacement = BelraBex.EnumResultPlacement.PLACEMENT_WORD_NEW_PARAGRAPH;
			}
			else
			{
				// just default the result placement to new page in case of error
				resultPlacement = BelraBex.EnumResultPlacement.PLACEMENT_WORD_NEW_PAGE;
			}

			return resultPlacement;
		}
	
		#region Component Designer generated code
		/// <summary>
		/// This method is required for Windows.Forms Designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsWordPlacementControl));
			this._wordPlacementGroup = new System.Windows.Forms.GroupBox();
			this._lockAnchorCheck = new System.Windows.Forms.CheckBox();
			this._wordMultipleReportPlacementGroup = new System.Windows.Forms.GroupBox();
			this._wordMultipleNewParagraphRadio = new System.Windows.Forms.RadioButton();
			this._wordMultipleNewPageRadio = new System.Windows.Forms.RadioButton();
			this._wordMultipleCursorRadio = new System.Windows.Forms.RadioButton();
			this._wordSingleReportPlacementGroup = new System.Windows.Forms.GroupBox();
			this._wordCursorRadio = new System.Windows.Forms.RadioButton();
			this._wordEndDocumentRadio = new System.Windows.Forms.RadioButton();
			this._wordStartDocumentRadio = new System.Windows.Forms.RadioButton();
			this._wordNewParagraphRadio = new System.Windows.Forms.RadioButton();
			this._wordNewPageRadio = new System.Windows.Forms.RadioButton();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._wordPlacementGroup.SuspendLayout();
			this._wordMultipleReportPlacementGroup.SuspendLayout();
			this._wordSingleReportPlacementGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _wordPlacementGroup
			// 
			this._wordPlacementGroup.Controls.Add(this._lockAnchorCheck);
			this._wordPlacementGroup.Controls.Add(this._wordMultipleReportPlacementGroup);
			this._wordPlacementGroup.Controls.Add(this._wordSingleReportPlacementGroup);
			this._mozartHelp.SetHelpString(this._wordPlacementGroup, resources.GetString("_wordPlacementGroup.HelpString"));
			resources.ApplyResources(this._wordPlacementGroup, "_wordPlacementGroup");
			this._wordPlacementGroup.Name = "_wordPlacementGroup";
			this._mozartHelp.SetShowHelp(this._wordPlacementGroup, ((bool)(resources.GetObject("_wordPlacementGroup.ShowHelp"))));
			this._wordPlacementGroup.TabStop = false;
			// 
			// _lockAnchorCheck
			// 
			this._lockAnchorCheck.Checked = true;
			this._lockAnchorCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._mozartHelp.SetHelpString(this._lockAnchorCheck, resources.GetString("_lockAnchorCheck.HelpString"));
			resources.ApplyResources(this._lockAnchorCheck, "_lockAnchorCheck");
			this._lockAnchorCheck.Name = "_lockAnchorCheck";
			this._mozartHelp.SetShowHelp(this._lockAnchorCheck, ((bool)(resources.GetObject("_lockAnchorCheck.ShowHelp"))));
			this._lockAnchorCheck.UseVisualStyleBackColor = true;
			// 
			// _wordMultipleReportPlacementGroup
			// 
			this._wordMultipleReportPlacementGroup.Controls.Add(this._wordMultipleNewParagraphRadio);
			this._wordMultipleReportPlacementGroup.Controls.Add(this._wordMultipleNewPageRadio);
			this._wordMultipleReportPlacementGroup.Controls.Add(this._wordMultipleCursorRadio);
			this._mozartHelp.SetHelpString(this._wordMultipleReportPlacementGroup, resources.GetString("_wordMultipleReportPlacementGroup.HelpString"));
			resources.ApplyResources(this._wordMultipleReportPlacementGroup, "_wordMultipleReportPlacementGroup");
			this._wordMultipleReportPlacementGroup.Name = "_wordMultipleReportPlacementGroup";
			this._mozartHelp.SetShowHelp(this._wordMultipleReportPlacementGroup, ((bool)(resources.GetObject("_wordMultipleReportPlacementGroup.ShowHelp"))));
			this._wordMultipleReportPlacementGroup.TabStop = false;
			// 
			// _wordMultipleNewParagraphRadio
			// 
			this._mozartHelp.SetHelpString(this._wordMultipleNewParagraphRadio, resources.GetString("_wordMultipleNewParagraphRadio.HelpString"));
			resources.ApplyResources(this._wordMultipleNewParagraphRadio, "_wordMultipleNewParagraphRadio");
			this._wordMultipleNewParagraphRadio.Name = "_wordMultipleNewParagraphRadio";
			this._mozartHelp.SetShowHelp(this._wordMultipleNewParagraphRadio, ((bool)(resources.GetObject("_wordMultipleNewParagraphRadio.ShowHelp"))));
			// 
			// _wordMultipleNewPageRadio
			// 
			this._mozartHelp.SetHelpString(this._wordMultipleNewPageRadio, resources.GetString("_wordMultipleNewPageRadio.HelpString"));
			resources.ApplyResources(this._wordMultipleNewPageRadio, "_wordMultipleNewPageRadio");
			this._wordMultipleNewPageRadio.Name = "_wordMultipleNewPageRadio";
			this._mozartHelp.SetShowHelp(this._wordMultipleNewPageRadio, ((bool)(resources.GetObject("_wordMultipleNewPageRadio.ShowHelp"))));
			// 
			// _wordMultipleCursorRadio
			// 
			this._mozartHelp.SetHelpString(this._wordMultipleCursorRadio, resources.GetString("_wordMultipleCursorRadio.HelpString"));
			resources.ApplyResources(this._wordMultipleCursorRadio, "_wordMultipleCursorRadio");
			this._wordMultipleCursorRadio.Name = "_wordMultipleCursorRadio";
			this._mozartHelp.SetShowHelp(this._wordMultipleCursorRadio, ((bool)(resources.GetObject("_wordMultipleCursorRadio.ShowHelp"))));
			// 
			// _wordSingleReportPlacementGroup
			// 
			this._wordSingleReportPlacementGroup.Controls.Add(this._wordCursorRadio);
			this._wordSingleReportPlacementGroup.Controls.Add(this._wordEndDocumentRadio);
			this._wordSingleReportPlacementGroup.Controls.Add(this._wordStartDocumentRadio);
			this._wordSingleReportPlacementGroup.Controls.Add(this._wordNewParagraphRadio);
			this._wordSingleReportPlacementGroup.Controls.Add(this._wordNewPageRadio);
			this._mozartHelp.SetHelpString(this._wordSingleReportPlacementGroup, resources.GetString("_wordSingleReportPlacementGroup.HelpString"));
			resources.ApplyResources(this._wordSingleReportPlacementGroup, "_wordSingleReportPlacementGroup");
			this._wordSingleReportPlacementGroup.Name = "_wordSingleReportPlacementGroup";
			this._mozartHelp.SetShowHelp(this._wordSingleReportPlacementGroup, ((bool)(resources.GetObject("_wordSingleReportPlacementGroup.ShowHelp"))));
			this._wordSingleReportPlacementGroup.TabStop = false;
			// 
			// _wordCursorRadio
			// 
			this._mozartHelp.SetHelpString(this._wordCursorRadio, resources.GetString("_wordCursorRadio.HelpString"));
			resources.ApplyResources(this._wordCursorRadio, "_wordCursorRadio");
			this._wordCursorRadio.Name = "_wordCursorRadio";
			this._mozartHelp.SetShowHelp(this._wordCursorRadio, ((bool)(resources.GetObject("_wordCursorRadio.ShowHelp"))));
			// 
			// _wordEndDocumentRadio
			// 
			this._mozartHelp.SetHelpString(this._wordEndDocumentRadio, resources.GetString("_wordEndDocumentRadio.HelpString"));
			resources.ApplyResources(this._wordEndDocumentRadio, "_wordEndDocumentRadio");
			this._wordEndDocumentRadio.Name = "_wordEndDocumentRadio";
			this._mozartHelp.SetShowHelp(this._wordEndDocumentRadio, ((bool)(resources.GetObject("_wordEndDocumentRadio.ShowHelp"))));
			// 
			// _wordStartDocumentRadio
			// 
			this._mozartHelp.SetHelpString(this._wordStartDocumentRadio, resources.GetString("_wordStartDocumentRadio.HelpString"));
			resources.ApplyResources(this._wordStartDocumentRadio, "_wordStartDocumentRadio");
			this._wordStartDocumentRadio.Name = "_wordStartDocumentRadio";
			this._mozartHelp.SetShowHelp(this._wordStartDocumentRadio, ((bool)(resources.GetObject("_wordStartDocumentRadio.ShowHelp"))));
			// 
			// _wordNewParagraphRadio
			// 
			this._mozartHelp.SetHelpString(this._wordNewParagraphRadio, resources.GetString("_wordNewParagraphRadio.HelpString"));
			resources.ApplyResources(this._wordNewParagraphRadio, "_wordNewParagraphRadio");
			this._wordNewParagraphRadio.Name = "_wordNewParagraphRadio";
			this._mozartHelp.SetShowHelp(this._wordNewParagraphRadio, ((bool)(resources.GetObject("_wordNewParagraphRadio.ShowHelp"))));
			// 
			// _wordNewPageRadio
			// 
			this._mozartHelp.SetHelpString(this._wordNewPageRadio, resources.GetString("_wordNewPageRadio.HelpString"));
			resources.ApplyResources(this._wordNewPageRadio, "_wordNewPageRadio");
			this._wordNewPageRadio.Name = "_wordNewPageRadio";
			this._mozartHelp.SetShowHelp(this._wordNewPageRadio, ((bool)(resources.GetObject("_wordNewPageRadio.ShowHelp"))));
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			// 
			// OptionsWordPlacementControl
			// 
			this.Controls.Add(this._wordPlacementGroup);
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "OptionsWordPlacementControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this._wordPlacementGroup.ResumeLayout(false);
			this._wordMultipleReportPlacementGroup.ResumeLayout(false);
			this._wordSingleReportPlacementGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is disposed here; the child controls are handled by
			// base.Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
