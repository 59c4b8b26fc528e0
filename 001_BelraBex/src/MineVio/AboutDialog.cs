/*
 * Builds and shows a modal about box. The constructor first lets the designer code create the
 * controls, then fills them with localized strings. It swaps in a custom icon or custom about text
 * when one is supplied, and points the help provider at the help file. Display applies the
 * always-on-top option before showing the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelraBex;

namespace MineVio
{
	/// <summary>
	/// Display the about dlg box
	/// </summary>
	internal class AboutDialog : Form
	{
		private PictureBox      _mozartPicture;
		private Label           _productVersionLabel;
		private Label           _copyrightLabel;
		private Button          _okButton;
		private Label           _warningLabel;
		private Label           _patentLabel;
		private HelpProvider    _mozartHelp;
		private Label           _microsoftCopyrightLabel;
		private PictureBox      _separatorPicture;
		private RichTextBox     _customText;
		/// <summary>
		/// The Designer's variable
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The "Powered By" label
		/// </summary>
		private Label _poweredByLabel;

		/// <summary>
		/// Constructor
		/// </summary>
		internal AboutDialog()
		{
			// The labels and help provider used below are created here, so touching them before
			// this call would hit null fields.
			InitializeComponent();//Must be first line
			this.Text = Utils.GetEVRELOROfficeString("MOZ_ABOUT_DIALOG_CAPTION", Utils.ProductName);
            // Chooses the 64-bit or 32-bit version string key to match the installation, then
            // fills it with the version and build.
            _productVersionLabel.Text = Utils.GetEVRELOROfficeString(Utils.Is64BitInstallation() ? "MOZ_FULL_VERSION_64" : "MOZ_FULL_VERSION_32", Utils.Version, Utils.Build);
			_copyrightLabel.Text = Utils.GetEVRELOROfficeString("MOZ_COPYRIGHT2", "2003-2024");
			_microsoftCopyrightLabel.Text = Utils.GetEVRELOROfficeString("MOZ_MICROSOFT_COPYRIGHT");
			_warningLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROTECTION_WARNING");
			_patentLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PATENT_INFO");

			// Customize the icon if necessary
			Icon icon = Utils.GetCustomIcon("office");
			// A null icon means no customization, so the icon loaded from resources stays.
			if(icon != null) this.Icon = icon;

			// Customize the text if necessary
			string str = Utils.GetCustomAboutText();
			// Non-empty custom text hides the product picture and shows the text box, separator
			// and powered-by label in its place; an empty string keeps the default layout.
			if(str.Length > 0)
			{
				_mozartPicture.Visible        = false;
				_customText.Text              = str;
				_customText.Visible           = true;
				_separatorPicture.Visible     = true;
				_poweredByLabel.Visible       = true;
			}

			_mozartHelp.HelpNamespace = Utils.GetHelpFilePath();
		}
		#region Methods
		/// <summary>
		/// Show the dialog box
		/// </summary>
		internal void Display()
		{
			// Read on each call, so a changed always-on-top option takes effect the next time the
			// box is shown; ShowDialog blocks until the form closes.
			this.TopMost = ConfigOptions.AlwaysOnTop;
			ShowDialog();
		}

		/// <summary>
		/// Event handler for the OK button's Click event
		/// </summary>
		/// <param name="sender">The control where the event originated</param>
		/// <param name="e">Parameter for the event</param>
		private void _okButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
			this._mozartPicture = new System.Windows.Forms.PictureBox();
			this._productVersionLabel = new System.Windows.Forms.Label();
			this._copyrightLabel = new System.Windows.Forms.Label();
			this._okButton = new System.Windows.Forms.Button();
			this._warningLabel = new System.Windows.Forms.Label();
			this._patentLabel = new System.Windows.Forms.Label();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._microsoftCopyrightLabel = new System.Windows.Forms.Label();
			this._customText = new System.Windows.Forms.RichTextBox();
			this._separatorPicture = new System.Windows.Forms.PictureBox();
			this._poweredByLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this._mozartPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._separatorPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// _mozartPicture
			// 
			resources.ApplyResources(this._mozartPicture, "_mozartPicture");
			this._mozartPicture.Name = "_mozartPicture";
			this._mozartHelp.SetShowHelp(this._mozartPicture, ((bool)(resources.GetObject("_mozartPicture.ShowHelp"))));
			this._mozartPicture.TabStop = false;
			// 
			// _productVersionLabel
			// 
			resources.ApplyResources(this._productVersionLabel, "_productVersionLabel");
			this._productVersionLabel.Name = "_productVersionLabel";
			this._mozartHelp.SetShowHelp(this._productVersionLabel, ((bool)(resources.GetObject("_productVersionLabel.ShowHelp"))));
			// 
			// _copyrightLabel
			// 
			resources.ApplyResources(this._copyrightLabel, "_copyrightLabel");
			this._copyrightLabel.Name = "_copyrightLabel";
			this._mozartHelp.SetShowHelp(this._copyrightLabel, ((bool)(resources.GetObject("_copyrightLabel.ShowHelp"))));
			// 
			// _okButton
			// 
			resources.ApplyResources(this._okButton, "_okButton");
			this._okButton.BackColor = System.Drawing.SystemColors.Control;
			this._okButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this._mozartHelp.SetHelpString(this._okButton, resources.GetString("_okButton.HelpString"));
			this._okButton.Name = "_okButton";
			this._mozartHelp.SetShowHelp(this._okButton, ((bool)(resources.GetObject("_okButton.ShowHelp"))));
			this._okButton.UseVisualStyleBackColor = false;
			this._okButton.Click += new System.EventHandler(this._okButton_Click);
			// 
			// _warningLabel
			// 
			resources.ApplyResources(this._warningLabel, "_warningLabel");
			this._warningLabel.Name = "_warningLabel";
			this._mozartHelp.SetShowHelp(this._warningLabel, ((bool)(resources.GetObject("_warningLabel.ShowHelp"))));
			// 
			// _patentLabel
			// 
			resources.ApplyResources(this._patentLabel, "_patentLabel");
			this._patentLabel.Name = "_patentLabel";
			this._mozartHelp.SetShowHelp(this._patentLabel, ((bool)(resources.GetObject("_patentLabel.ShowHelp"))));
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			// 
			// _microsoftCopyrightLabel
			// 
			resources.ApplyResources(this._microsoftCopyrightLabel, "_microsoftCopyrightLabel");
			this._microsoftCopyrightLabel.Name = "_microsoftCopyrightLabel";
			this._mozartHelp.SetShowHelp(this._microsoftCopyrightLabel, ((bool)(resources.GetObject("_microsoftCopyrightLabel.ShowHelp"))));
			// 
			// _customText
			// 
			this._customText.BackColor = System.Drawing.SystemColors.Window;
			this._customText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this._customText, "_customText");
			this._customText.Name = "_customText";
			this._customText.ReadOnly = true;
			this._mozartHelp.SetShowHelp(this._customText, ((bool)(resources.GetObject("_customText.ShowHelp"))));
			// 
			// _separatorPicture
			// 
			this._separatorPicture.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			resources.ApplyResources(this._separatorPicture, "_separatorPicture");
			this._separatorPicture.Name = "_separatorPicture";
			this._mozartHelp.SetShowHelp(this._separatorPicture, ((bool)(resources.GetObject("_separatorPicture.ShowHelp"))));
			this._separatorPicture.TabStop = false;
			// 
			// _poweredByLabel
			// 
			resources.ApplyResources(this._poweredByLabel, "_poweredByLabel");
			this._poweredByLabel.Name = "_poweredByLabel";
			this._mozartHelp.SetShowHelp(this._poweredByLabel, ((bool)(resources.GetObject("_poweredByLabel.ShowHelp"))));
			// 
			// AboutDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._mozartPicture);
			this.Controls.Add(this._separatorPicture);
			this.Controls.Add(this._microsoftCopyrightLabel);
			this.Controls.Add(this._patentLabel);
			this.Controls.Add(this._warningLabel);
			this.Controls.Add(this._okButton);
			this.Controls.Add(this._copyrightLabel);
			this.Controls.Add(this._productVersionLabel);
			this.Controls.Add(this._poweredByLabel);
			this.Controls.Add(this._customText);
			this.ForeColor = System.Drawing.Color.DimGray;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDialog";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			((System.ComponentModel.ISupportInitialize)(this._mozartPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._separatorPicture)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Destructor
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		#endregion

	}

}
