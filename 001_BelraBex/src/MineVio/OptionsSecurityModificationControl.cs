/*
 * A WinForms user control that lets the user choose how report content is pasted into Word or
 * PowerPoint: as an embedded OLE object through the workbook radio, or as a picture whose kind is
 * picked in the combo under the bitmap radio. Initialize fills the combo and reads the current
 * paste types from Kernel.ConfigOptions for the chosen application. It then enables the controls
 * according to ConfigOptions.EnableConfigOption. SaveOptions writes the chosen type back and
 * returns the restart text gathered by AddRestartOption. Initialize must run first, because it
 * sets the PowerPoint flag that decides which settings are read and written.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using BelraBex;
using OfficeAdapters;

namespace MineVio
{
	/// <summary>
	/// Summary description for OptionsSecurityModificationControl.
	/// </summary>
	internal class OptionsSecurityModificationControl : System.Windows.Forms.UserControl
	{
		// The object model interface
		private ApplicationAssistant _applicationAssistant = null;
		/// <summary>
		/// Newline-separated restart options returned by SaveOptions; Initialize resets it to empty
		/// each time.
		/// </summary>
		private string _restartOptions = string.Empty;

		// Flag to determine which app this is
		private bool _isPowerPoint = false;

		private System.Windows.Forms.GroupBox _securityModificationGroup;
		private System.Windows.Forms.GroupBox _reportSecurityGroup;
		/// <summary>
		/// Checking this radio selects a picture paste whose kind is read from
		/// _reportModificationPictureTypeCombo.
		/// </summary>
		private System.Windows.Forms.RadioButton _reportModificationBitmapRadio;
		/// <summary>
		/// Checking this radio selects PASTE_OLE_OBJECT on save.
		/// </summary>
		private System.Windows.Forms.RadioButton _reportModificationWorkbookRadio;
		private System.Windows.Forms.Label _wordPowerPointLabel;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		/// <summary>
		/// Holds the three localized picture-type names; on save its Text is matched against those
		/// strings.
		/// </summary>
		private System.Windows.Forms.ComboBox _reportModificationPictureTypeCombo;

		public OptionsSecurityModificationControl()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}

		internal void Initialize (ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			_restartOptions = string.Empty;
			try
			{
				// The combo must be filled before the options are loaded, since filling it resets
				// its Text to bitmap and would overwrite the loaded choice.
				PopulateReportModificationPictureTypeCombo ();
				// Only an AssistPowerPoint instance selects PowerPoint; any other assistant, null
				// included, is treated as Word.
				PopulateConfigOptions ((appAssist is AssistPowerPoint));
			}
			catch (Exception exc)
			{
				// Any exception from either step is shown and swallowed, so the control may be
				// left partly set up.
				Utils.DisplayEVRELOROfficeError (exc.Message);
			}
		}

		internal string SaveOptions ()
		{
			SaveReportPasteTypeOptions ();

			return _restartOptions;
		}

		/// <summary>
		/// The option must not be null, because its Length is read. An empty option is ignored. For
		/// example, adding "A" and then "B" gives "A", a newline, then "B".
		/// </summary>
		internal void AddRestartOption (string option)
		{
			// If no option, return
			if (option.Length == 0)
			{
				return;
			}

			// If no restart options, simply add
			if (_restartOptions.Length == 0)
			{
				_restartOptions = option;
			}

			// Otherwise, add an new line, and then the option!
			else
			{
				_restartOptions = _restartOptions + Environment.NewLine + option;
			}

			return;
		}

		internal void PopulateConfigOptions (bool isPowerPoint)
		{
			// Store value for later use
			_isPowerPoint = isPowerPoint;

			// Update some labels
			if (isPowerPoint == true)
			{
				// The localized application name is passed as a second argument to the label and
				// group templates.
				_wordPowerPointLabel.Text = Utils.GetEVRELOROfficeString ("MOZ_INCLUDE_REPORT_TEXT", Utils.GetEVRELOROfficeString ("MOZ_OPTIONS_NODE_POWERPOINT"));
				_securityModificationGroup.Text = Utils.GetEVRELOROfficeString ("MOZ_SECURITY_GROUP_NAME", Utils.GetEVRELOROfficeString ("MOZ_OPTIONS_NODE_POWERPOINT"));
			}
			else
			{
				_wordPowerPointLabel.Text = Utils.GetEVRELOROfficeString ("MOZ_INCLUDE_REPORT_TEXT", Utils.GetEVRELOROfficeString ("MOZ_OPTIONS_NODE_WORD"));
				_securityModificationGroup.Text = Utils.GetEVRELOROfficeString ("MOZ_SECURITY_GROUP_NAME", Utils.GetEVRELOROfficeString ("MOZ_OPTIONS_NODE_WORD"));
			}

			// Initialize all controls
			SetReportPasteTypeOptions ();

			// Finally update each control based on the config options are
			EnableConfigOptions ();
		}

		/// <summary>
		/// The radios are enabled only when both the chart and grid options for the current
		/// application are enabled. The combo additionally needs the bitmap radio to be checked.
		/// </summary>
		private void EnableConfigOptions ()
		{
			// Word / Ppoint Grid Config
			if (_isPowerPoint)
				_reportModificationWorkbookRadio.Enabled = ConfigOptions.EnableConfigOption ("PowerPoint Chart Paste Type") &&
					ConfigOptions.EnableConfigOption ("PowerPoint Grid Paste Type");
			else
				_reportModificationWorkbookRadio.Enabled = ConfigOptions.EnableConfigOption ("Word Chart Paste Type") &&
					ConfigOptions.EnableConfigOption ("Word Grid Paste Type");

			_reportModificationBitmapRadio.Enabled = _reportModificationWorkbookRadio.Enabled;
			_reportModificationPictureTypeCombo.Enabled = _reportModificationBitmapRadio.Checked && _reportModificationBitmapRadio.Enabled;
			_wordPowerPointLabel.Enabled = _reportModificationWorkbookRadio.Enabled;
		}

		// ==========================================
		// Initialization helper methods
		// ==========================================
		private void SetReportPasteTypeOptions ()
		{
			// Set Report Paste Type
			if (_isPowerPoint)
			{
				// The workbook radio is chosen if either the chart or the grid type is OLE.
				// Otherwise the combo text comes from the grid type alone, and any unmatched value
				// falls back to bitmap.
				if ((Kernel.ConfigOptions.PowerPointChartPasteType == EnumPasteType.PASTE_OLE_OBJECT) ||
					(Kernel.ConfigOptions.PowerPointGridPasteType == EnumPasteType.PASTE_OLE_OBJECT))
				{
					_reportModificationWorkbookRadio.Checked = true;
					_reportModificationPictureTypeCombo.Enabled = false;
				}
				else
				{
					// Checking this radio also raises its CheckedChanged handler, which sets the
					// combo's Enabled state as well.
					_reportModificationBitmapRadio.Checked = true;
					_reportModificationPictureTypeCombo.Enabled = true;
					if (Kernel.ConfigOptions.PowerPointGridPasteType == EnumPasteType.PASTE_BITMAP)
						_reportModificationPictureTypeCombo.Text = Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_BITMAP");
					else if (Kernel.ConfigOptions.PowerPointGridPasteType == EnumPasteType.PASTE_ENHANCED_METAFILE)
						_reportModificationPictureTypeCombo.Text = Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_ENHANCED_METAFILE");
					else if (Kernel.ConfigOptions.PowerPointGridPasteType == EnumPasteType.PASTE_PICTURE)
						_reportModificationPictureTypeCombo.Text = Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_PICTURE");
					else
						// this should be the default case
						_reportModificationPictureTypeCombo.Text = Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_BITMAP");
				}
			}
			else
			{
				if ((Kernel.ConfigOptions.WordChartPasteType == EnumPasteType.PASTE_OLE_OBJECT) ||
					(Kernel.ConfigOptions.WordGridPasteType == EnumPasteType.PASTE_OLE_OBJECT))
				{
					_reportModificationWorkbookRadio.Checked = true;
					_reportModificationPictureTypeCombo.Enabled = false;
				}
				else
				{
					_reportModificationBitmapRadio.Checked = true;
					_reportModificationPictureTypeCombo.Enabled = true;
					if (Kernel.ConfigOptions.WordGridPasteType == EnumPasteType.PASTE_BITMAP)
						_reportModificationPictureTypeCombo.Text = Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_BITMAP");
					else if (Kernel.ConfigOptions.WordGridPasteType == EnumPasteType.PASTE_ENHANCED_METAFILE)
						_reportModificationPictureTypeCombo.Text = Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_ENHANCED_METAFILE");
					else if (Kernel.ConfigOptions.WordGridPasteType == EnumPasteType.PASTE_PICTURE)
						_reportModificationPictureTypeCombo.Text = Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_PICTURE");
					else
						// this should be the default case
						_reportModificationPictureTypeCombo.Text = Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_BITMAP");
				}
			}
		}

		// ==========================================
		// SaveOptions() helper methods
		// ==========================================
		private void SaveReportPasteTypeOptions ()
		{
			// Bitmap is the result when neither radio is checked or the combo text matches none of
			// the three localized names.
			EnumPasteType pasteType = EnumPasteType.PASTE_BITMAP;

			if (_reportModificationWorkbookRadio.Checked)
			{
				pasteType = EnumPasteType.PASTE_OLE_OBJECT;
			}
			else if (_reportModificationBitmapRadio.Checked)
			{
				if (_reportModificationPictureTypeCombo.Text ==
					Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_BITMAP"))
				{
					pasteType = EnumPasteType.PASTE_BITMAP;
				}
				else if (_reportModificationPictureTypeCombo.Text ==
					Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_PICTURE"))
				{
					pasteType = EnumPasteType.PASTE_PICTURE;
				}
				else if (_reportModificationPictureTypeCombo.Text ==
					Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_ENHANCED_METAFILE"))
				{
					pasteType = EnumPasteType.PASTE_ENHANCED_METAFILE;
				}
				else
				{
					pasteType = EnumPasteType.PASTE_BITMAP;
				}
			}

			// Modify the value in kernel
			if (_isPowerPoint)
			{
				// A single type is written to both chart and grid. For example, chart OLE with
				// grid bitmap loads as the workbook radio and saves as OLE for both.
				Kernel.ConfigOptions.PowerPointChartPasteType = pasteType;
				Kernel.ConfigOptions.PowerPointGridPasteType = pasteType;
			}
			else
			{
				Kernel.ConfigOptions.WordChartPasteType = pasteType;
				Kernel.ConfigOptions.WordGridPasteType = pasteType;
			}
		}

		private void PopulateReportModificationPictureTypeCombo ()
		{
			// Clearing first keeps repeated Initialize calls from duplicating items. The insertion
			// order does not matter, because the combo is Sorted.
			_reportModificationPictureTypeCombo.Items.Clear ();
			_reportModificationPictureTypeCombo.Items.Add (Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_PICTURE"));
			_reportModificationPictureTypeCombo.Items.Add (Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_BITMAP")); 
			_reportModificationPictureTypeCombo.Items.Add (Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_ENHANCED_METAFILE"));
			_reportModificationPictureTypeCombo.Text = Utils.GetEVRELOROfficeString ("MOZ_PASTETYPE_BITMAP");
		}

		private void _reportModificationBitmapRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			// The combo is enabled whenever the bitmap radio becomes checked and disabled when the
			// workbook radio takes the check.
			_reportModificationPictureTypeCombo.Enabled = _reportModificationBitmapRadio.Checked;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (OptionsSecurityModificationControl));
			this._securityModificationGroup = new System.Windows.Forms.GroupBox();
			this._reportSecurityGroup = new System.Windows.Forms.GroupBox();
			this._reportModificationPictureTypeCombo = new System.Windows.Forms.ComboBox();
			this._reportModificationBitmapRadio = new System.Windows.Forms.RadioButton();
			this._reportModificationWorkbookRadio = new System.Windows.Forms.RadioButton();
			this._wordPowerPointLabel = new System.Windows.Forms.Label();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._securityModificationGroup.SuspendLayout();
			this._reportSecurityGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _securityModificationGroup
			// 
			this._securityModificationGroup.Controls.Add(this._reportSecurityGroup);
			this._mozartHelp.SetHelpString(this._securityModificationGroup, resources.GetString("_securityModificationGroup.HelpString"));
			resources.ApplyResources(this._securityModificationGroup, "_securityModificationGroup");
			this._securityModificationGroup.Name = "_securityModificationGroup";
			this._mozartHelp.SetShowHelp(this._securityModificationGroup, ((bool)(resources.GetObject("_securityModificationGroup.ShowHelp"))));
			this._securityModificationGroup.TabStop = false;
			// 
			// _reportSecurityGroup
			// 
			this._reportSecurityGroup.Controls.Add(this._reportModificationPictureTypeCombo);
			this._reportSecurityGroup.Controls.Add(this._reportModificationBitmapRadio);
			this._reportSecurityGroup.Controls.Add(this._reportModificationWorkbookRadio);
			this._reportSecurityGroup.Controls.Add(this._wordPowerPointLabel);
			this._mozartHelp.SetHelpString(this._reportSecurityGroup, resources.GetString("_reportSecurityGroup.HelpString"));
			resources.ApplyResources(this._reportSecurityGroup, "_reportSecurityGroup");
			this._reportSecurityGroup.Name = "_reportSecurityGroup";
			this._mozartHelp.SetShowHelp(this._reportSecurityGroup, ((bool)(resources.GetObject("_reportSecurityGroup.ShowHelp"))));
			this._reportSecurityGroup.TabStop = false;
			// 
			// _reportModificationPictureTypeCombo
			// 
			this._mozartHelp.SetHelpString(this._reportModificationPictureTypeCombo, resources.GetString("_reportModificationPictureTypeCombo.HelpString"));
			resources.ApplyResources(this._reportModificationPictureTypeCombo, "_reportModificationPictureTypeCombo");
			this._reportModificationPictureTypeCombo.Name = "_reportModificationPictureTypeCombo";
			this._mozartHelp.SetShowHelp(this._reportModificationPictureTypeCombo, ((bool)(resources.GetObject("_reportModificationPictureTypeCombo.ShowHelp"))));
			this._reportModificationPictureTypeCombo.Sorted = true;
			// 
			// _reportModificationBitmapRadio
			// 
			this._mozartHelp.SetHelpString(this._reportModificationBitmapRadio, resources.GetString("_reportModificationBitmapRadio.HelpString"));
			resources.ApplyResources(this._reportModificationBitmapRadio, "_reportModificationBitmapRadio");
			this._reportModificationBitmapRadio.Name = "_reportModificationBitmapRadio";
			this._mozartHelp.SetShowHelp(this._reportModificationBitmapRadio, ((bool)(resources.GetObject("_reportModificationBitmapRadio.ShowHelp"))));
			this._reportModificationBitmapRadio.CheckedChanged += new System.EventHandler(this._reportModificationBitmapRadio_CheckedChanged);
			// 
			// _reportModificationWorkbookRadio
			// 
			this._reportModificationWorkbookRadio.Checked = true;
			this._mozartHelp.SetHelpString(this._reportModificationWorkbookRadio, resources.GetString("_reportModificationWorkbookRadio.HelpString"));
			resources.ApplyResources(this._reportModificationWorkbookRadio, "_reportModificationWorkbookRadio");
			this._reportModificationWorkbookRadio.Name = "_reportModificationWorkbookRadio";
			this._mozartHelp.SetShowHelp(this._reportModificationWorkbookRadio, ((bool)(resources.GetObject("_reportModificationWorkbookRadio.ShowHelp"))));
			this._reportModificationWorkbookRadio.TabStop = true;
			// 
			// _wordPowerPointLabel
			// 
			this._mozartHelp.SetHelpString(this._wordPowerPointLabel, resources.GetString("_wordPowerPointLabel.HelpString"));
			resources.ApplyResources(this._wordPowerPointLabel, "_wordPowerPointLabel");
			this._wordPowerPointLabel.Name = "_wordPowerPointLabel";
			this._mozartHelp.SetShowHelp(this._wordPowerPointLabel, ((bool)(resources.GetObject("_wordPowerPointLabel.ShowHelp"))));
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			//
			// OptionsSecurityModificationControl
			//
			this.Controls.Add(this._securityModificationGroup);
			this.Name = "OptionsSecurityModificationControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this._securityModificationGroup.ResumeLayout(false);
			this._reportSecurityGroup.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The components container is disposed only on an explicit dispose, while the base class
		/// is always called.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
