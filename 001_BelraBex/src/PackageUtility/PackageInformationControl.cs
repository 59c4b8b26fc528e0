/*
 * A static wizard welcome page that builds its labels and picture entirely from designer
 * resources. It holds no state and has no behaviour beyond creating its controls and freeing them
 * on dispose.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PackageUtility
{
	public class PackageInformationControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private Label _descriptionLabel;
		private PictureBox _packagePictureBox;
		private Label _welcomeLabel;
		private Label _continueLabel;

		public PackageInformationControl()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageInformationControl));
			this._descriptionLabel = new System.Windows.Forms.Label();
			this._packagePictureBox = new System.Windows.Forms.PictureBox();
			this._welcomeLabel = new System.Windows.Forms.Label();
			this._continueLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this._packagePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// _descriptionLabel
			// 
			resources.ApplyResources(this._descriptionLabel, "_descriptionLabel");
			this._descriptionLabel.Name = "_descriptionLabel";
			// 
			// _packagePictureBox
			// 
			this._packagePictureBox.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this._packagePictureBox, "_packagePictureBox");
			this._packagePictureBox.Name = "_packagePictureBox";
			this._packagePictureBox.TabStop = false;
			// 
			// _welcomeLabel
			// 
			resources.ApplyResources(this._welcomeLabel, "_welcomeLabel");
			this._welcomeLabel.Name = "_welcomeLabel";
			// 
			// _continueLabel
			// 
			resources.ApplyResources(this._continueLabel, "_continueLabel");
			this._continueLabel.Name = "_continueLabel";
			// 
			// PackageInformationControl
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this._continueLabel);
			this.Controls.Add(this._welcomeLabel);
			this.Controls.Add(this._descriptionLabel);
			this.Controls.Add(this._packagePictureBox);
			this.Name = "PackageInformationControl";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this._packagePictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
