using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using BelraBex;

namespace MineVio
{
    internal class SplashDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Static, so it is shared by every SplashDialog instance and is never reset.
        /// </summary>
        private static bool _splashShown;
        private Label _protectionLabel;
        private Label _copyrightLabel;
        private Label _microsoftCopyrightLabel;
        private Label _customTextLabel;
        private DelegateCloseDialog _closeDialogDelegate;

        internal delegate void DelegateCloseDialog();

        internal SplashDialog()
        {
            InitializeComponent();

            Text = Utils.ProductName; 
            _copyrightLabel.Text = Utils.GetEVRELOROfficeString("MOZ_COPYRIGHT2", "2003-2024");
            _microsoftCopyrightLabel.Text = Utils.GetEVRELOROfficeString("MOZ_MICROSOFT_COPYRIGHT");
            _protectionLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROTECTION_SPLASH");

            try
            {
                string customSplashImagePath = Utils.GetCustomSplashImagePath();
                // An empty path keeps the designer image and labels. Custom text is read only when
                // a custom image path is set.
                if (customSplashImagePath.Length > 0)
                {
                    // Any failure here, such as a missing file, is caught below. If the image
                    // itself fails to load, the default image and labels remain.
                    BackgroundImage = Image.FromFile(customSplashImagePath);
                    //
                    // also look for custom splash text
                    //
                    string customText = Utils.GetCustomSplashText();
                    if (customText.Length > 0)
                    {
                        _copyrightLabel.Visible = false;
                        _microsoftCopyrightLabel.Visible = false;
                        _protectionLabel.Visible = false;
                        _customTextLabel.Text = customText;
                        _customTextLabel.Visible = true;
                    }
                }
            }
            catch
            {
                //
                // use default splash image - do nothing on exception
                //
            }
            //
            // setup delegate
            //
            _closeDialogDelegate = new DelegateCloseDialog(Close);
            //
            BringToFront();
        }
        
        internal void Display()
        {
            if (! _splashShown)
            {
                _splashShown = true;
                base.Show();
                // Forces an immediate repaint, so the splash appears before the calling thread
                // goes on with other work.
                Refresh();
            }
        }

        internal void Conceal()
        {
            base.Hide();
        }

        internal DelegateCloseDialog CloseDialogDelegate
        {
            get { return _closeDialogDelegate; }
        }

        private void SplashDialog_SizeChanged(object sender, System.EventArgs e)
        {
            // Label positions follow the form height. At the designer height of 260, the Y values
            // are 84, 125 and 166, which match the designer layout.
            _copyrightLabel.Location = new System.Drawing.Point(76, Height - 176);
            _microsoftCopyrightLabel.Location = new System.Drawing.Point(76, Height - 135);
            _protectionLabel.Location = new System.Drawing.Point(76, Height - 94);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashDialog));
            this._copyrightLabel = new System.Windows.Forms.Label();
            this._protectionLabel = new System.Windows.Forms.Label();
            this._microsoftCopyrightLabel = new System.Windows.Forms.Label();
            this._customTextLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _copyrightLabel
            // 
            this._copyrightLabel.AllowDrop = true;
            this._copyrightLabel.BackColor = System.Drawing.Color.Transparent;
            this._copyrightLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._copyrightLabel.Location = new System.Drawing.Point(76, 84);
            this._copyrightLabel.Name = "_copyrightLabel";
            this._copyrightLabel.Size = new System.Drawing.Size(362, 36);
            this._copyrightLabel.TabIndex = 2;
            this._copyrightLabel.Text = "Copyright © 2003-???? CallaVia, Inc.  All rights reserved.";
            // 
            // _protectionLabel
            // 
            this._protectionLabel.AllowDrop = true;
            this._protectionLabel.BackColor = System.Drawing.Color.Transparent;
            this._protectionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._protectionLabel.Location = new System.Drawing.Point(76, 166);
            this._protectionLabel.Name = "_protectionLabel";
            this._protectionLabel.Size = new System.Drawing.Size(362, 36);
            this._protectionLabel.TabIndex = 1;
            this._protectionLabel.Text = "This program is protected by US and International Laws as described in Help About" +
    "";
            // 
            // _microsoftCopyrightLabel
            // 
            this._microsoftCopyrightLabel.AllowDrop = true;
            this._microsoftCopyrightLabel.BackColor = System.Drawing.Color.Transparent;
            this._microsoftCopyrightLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._microsoftCopyrightLabel.Location = new System.Drawing.Point(76, 125);
            this._microsoftCopyrightLabel.Name = "_microsoftCopyrightLabel";
            this._microsoftCopyrightLabel.Size = new System.Drawing.Size(362, 36);
            this._microsoftCopyrightLabel.TabIndex = 3;
            this._microsoftCopyrightLabel.Text = "This product contains redistributable components copyrighted by Microsoft.  All r" +
    "ights reserved.";
            // 
            // _customTextLabel
            // 
            this._customTextLabel.BackColor = System.Drawing.Color.Transparent;
            this._customTextLabel.Location = new System.Drawing.Point(76, 56);
            this._customTextLabel.Name = "_customTextLabel";
            this._customTextLabel.Size = new System.Drawing.Size(365, 164);
            this._customTextLabel.TabIndex = 4;
            this._customTextLabel.Visible = false;
            // 
            // SplashDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(450, 260);
            this.Controls.Add(this._microsoftCopyrightLabel);
            this.Controls.Add(this._copyrightLabel);
            this.Controls.Add(this._protectionLabel);
            this.Controls.Add(this._customTextLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(450, 260);
            this.Name = "SplashDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.SizeChanged += new System.EventHandler(this.SplashDialog_SizeChanged);
            this.ResumeLayout(false);

        }
        #endregion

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
