/*
 * Modal dialog that renders an HTML string in an embedded browser, with an OK button that closes
 * it; set Title before calling ShowMessage.
 */
using System;
using System.Windows.Forms;

namespace MineVio
{
	internal class HTMLMessageDialog : Form
	{
		private System.ComponentModel.IContainer components;
		private Button _okButton;
		private WebBrowser _browser;
		#region Public methods
		internal HTMLMessageDialog()
		{
			InitializeComponent();
		}
		internal string Title { get; set; }
		/// <summary>
		/// Show HTML in the browser.
		/// </summary>
		/// <param name="htmlMessage">String</param>
		internal void ShowMessage(string htmlMessage)
		{
			// Title is read only at show time, so later changes do not affect an open dialog.
			this.Text = Title;
			// The browser renders the string as its document, and ShowDialog then blocks until the
			// dialog closes.
			_browser.DocumentText = htmlMessage;
			this.ShowDialog();
		}
        #endregion

        #region overrides and event handlers
		private void _okButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
        #endregion

        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HTMLMessageDialog));
			this._okButton = new System.Windows.Forms.Button();
			this._browser = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// _okButton
			// 
			resources.ApplyResources(this._okButton, "_okButton");
			this._okButton.Name = "_okButton";
			this._okButton.UseVisualStyleBackColor = true;
			this._okButton.Click += new System.EventHandler(this._okButton_Click);
			// 
			// _browser
			// 
			resources.ApplyResources(this._browser, "_browser");
			this._browser.Name = "_browser";
			// 
			// HTMLMessageDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._browser);
			this.Controls.Add(this._okButton);
			this.MinimizeBox = false;
			this.Name = "HTMLMessageDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.ResumeLayout(false);
		}
	}
}
