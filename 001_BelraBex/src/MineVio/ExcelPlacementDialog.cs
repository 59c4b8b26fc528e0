using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sheets = Microsoft.Office.Interop.Excel.Sheets;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;

using BelraBex;

namespace MineVio
{
	/// <summary>
	/// Asks where a report result goes in the workbook when the placement option is "prompt": a
	/// worksheet (an existing one from the list, or a new name) and the top left cell. The caller
	/// reads IsCancelled, ExcelSheet and ExcelCell after the dialog closes.
	/// </summary>
	internal class ExcelPlacementDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label _messageLabel;
		private System.Windows.Forms.Label _sheetLabel;
		private System.Windows.Forms.ComboBox _sheetCombo;
		private System.Windows.Forms.Label _cellLabel;
		private System.Windows.Forms.TextBox _cellText;
		private System.Windows.Forms.Button _okButton;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.HelpProvider _mozartHelp;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private string _excelSheet = string.Empty;
		private string _excelCell = string.Empty;
		/// <summary>
		/// Stays true unless OK is pressed with a valid sheet and cell.
		/// </summary>
		private bool _isCancelled = true;

		public ExcelPlacementDialog()
		{
			InitializeComponent();

			// update helpfile information
			_mozartHelp.HelpNamespace = Utils.GetHelpFilePath();
		}

		/// <summary>
		/// Fills the dialog before it is shown.
		/// </summary>
		/// <param name="sheetName">The proposed sheet, usually a new sheet name for the report.</param>
		/// <param name="cellName">The proposed top left cell, for example "A1".</param>
		/// <param name="sheets">The sheets of the workbook; its worksheets are offered in the list.</param>
		/// <param name="message">Names the result being placed, for example the report and page.</param>
		internal void Initialize(string sheetName, string cellName, Sheets sheets, string message)
		{
			this.Text = Utils.GetEVRELOROfficeString("MOZ_EXCEL_PLACEMENT_DIALOG_CAPTION", message);
			_messageLabel.Text = message;

			_sheetCombo.Items.Clear();
			if (sheets != null)
			{
				// Sheets is 1-based. Chart sheets are left out since a result starts at a cell.
				for (int i = 1; i <= sheets.Count; i++)
				{
					Worksheet worksheet = sheets.get_Item(i) as Worksheet;
					if (worksheet != null)
					{
						_sheetCombo.Items.Add(worksheet.Name);
					}
				}
			}
			_sheetCombo.Text = sheetName;
			_cellText.Text = cellName;

			_excelSheet = sheetName;
			_excelCell = cellName;
			_isCancelled = true;
			EnableControls();
		}

		/// <summary>
		/// True unless the dialog was closed with OK.
		/// </summary>
		internal bool IsCancelled
		{
			get
			{
				return _isCancelled;
			}
		}

		/// <summary>
		/// The chosen worksheet name; it may name a sheet that does not exist yet.
		/// </summary>
		internal string ExcelSheet
		{
			get
			{
				return _excelSheet;
			}
		}

		/// <summary>
		/// The chosen top left cell, in A1 notation.
		/// </summary>
		internal string ExcelCell
		{
			get
			{
				return _excelCell;
			}
		}

		/// <summary>
		/// OK needs both a sheet and a cell.
		/// </summary>
		private void EnableControls()
		{
			_okButton.Enabled = _sheetCombo.Text.Trim().Length > 0 && _cellText.Text.Trim().Length > 0;
		}

		private void _okButton_Click(object sender, System.EventArgs e)
		{
			string sheetName = _sheetCombo.Text.Trim();
			string cellName = _cellText.Text.Trim();

			// ValidSheetName offers a corrected name and returns false when the user declines it;
			// ValidCellName shows why the cell is refused. The dialog stays open in both cases.
			if (!Utils.ValidSheetName(ref sheetName))
			{
				_sheetCombo.Focus();
				return;
			}
			if (!Utils.ValidCellName(cellName))
			{
				_cellText.Focus();
				return;
			}

			_excelSheet = sheetName;
			_excelCell = cellName;
			_isCancelled = false;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			_isCancelled = true;
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void _sheetCombo_TextChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		private void _cellText_TextChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelPlacementDialog));
			this._messageLabel = new System.Windows.Forms.Label();
			this._sheetLabel = new System.Windows.Forms.Label();
			this._sheetCombo = new System.Windows.Forms.ComboBox();
			this._cellLabel = new System.Windows.Forms.Label();
			this._cellText = new System.Windows.Forms.TextBox();
			this._okButton = new System.Windows.Forms.Button();
			this._cancelButton = new System.Windows.Forms.Button();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// _messageLabel
			// 
			resources.ApplyResources(this._messageLabel, "_messageLabel");
			this._messageLabel.Name = "_messageLabel";
			this._mozartHelp.SetShowHelp(this._messageLabel, ((bool)(resources.GetObject("_messageLabel.ShowHelp"))));
			// 
			// _sheetLabel
			// 
			this._mozartHelp.SetHelpString(this._sheetLabel, resources.GetString("_sheetLabel.HelpString"));
			resources.ApplyResources(this._sheetLabel, "_sheetLabel");
			this._sheetLabel.Name = "_sheetLabel";
			this._mozartHelp.SetShowHelp(this._sheetLabel, ((bool)(resources.GetObject("_sheetLabel.ShowHelp"))));
			// 
			// _sheetCombo
			// 
			this._mozartHelp.SetHelpString(this._sheetCombo, resources.GetString("_sheetCombo.HelpString"));
			resources.ApplyResources(this._sheetCombo, "_sheetCombo");
			this._sheetCombo.Name = "_sheetCombo";
			this._mozartHelp.SetShowHelp(this._sheetCombo, ((bool)(resources.GetObject("_sheetCombo.ShowHelp"))));
			this._sheetCombo.TextChanged += new System.EventHandler(this._sheetCombo_TextChanged);
			// 
			// _cellLabel
			// 
			this._mozartHelp.SetHelpString(this._cellLabel, resources.GetString("_cellLabel.HelpString"));
			resources.ApplyResources(this._cellLabel, "_cellLabel");
			this._cellLabel.Name = "_cellLabel";
			this._mozartHelp.SetShowHelp(this._cellLabel, ((bool)(resources.GetObject("_cellLabel.ShowHelp"))));
			// 
			// _cellText
			// 
			this._mozartHelp.SetHelpString(this._cellText, resources.GetString("_cellText.HelpString"));
			resources.ApplyResources(this._cellText, "_cellText");
			this._cellText.Name = "_cellText";
			this._mozartHelp.SetShowHelp(this._cellText, ((bool)(resources.GetObject("_cellText.ShowHelp"))));
			this._cellText.TextChanged += new System.EventHandler(this._cellText_TextChanged);
			// 
			// _okButton
			// 
			resources.ApplyResources(this._okButton, "_okButton");
			this._mozartHelp.SetHelpString(this._okButton, resources.GetString("_okButton.HelpString"));
			this._okButton.Name = "_okButton";
			this._mozartHelp.SetShowHelp(this._okButton, ((bool)(resources.GetObject("_okButton.ShowHelp"))));
			this._okButton.Click += new System.EventHandler(this._okButton_Click);
			// 
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._mozartHelp.SetHelpString(this._cancelButton, resources.GetString("_cancelButton.HelpString"));
			this._cancelButton.Name = "_cancelButton";
			this._mozartHelp.SetShowHelp(this._cancelButton, ((bool)(resources.GetObject("_cancelButton.ShowHelp"))));
			this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
			// 
			// ExcelPlacementDialog
			// 
			this.AcceptButton = this._okButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this._cancelButton;
			this.Controls.Add(this._cancelButton);
			this.Controls.Add(this._okButton);
			this.Controls.Add(this._cellText);
			this.Controls.Add(this._cellLabel);
			this.Controls.Add(this._sheetCombo);
			this.Controls.Add(this._sheetLabel);
			this.Controls.Add(this._messageLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExcelPlacementDialog";
			this.ShowInTaskbar = false;
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
