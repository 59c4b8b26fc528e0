/*
 * A user control holding a single group box, with every layout, text and accessibility setting
 * read from the control's embedded resources in InitializeComponent. Apart from building those
 * controls and disposing the designer container, it does nothing.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MineVio
{
	internal class OptionsAccessControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox _accessGroup;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OptionsAccessControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsAccessControl));
			this._accessGroup = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// _accessGroup
			// 
			this._accessGroup.AccessibleDescription = resources.GetString("_accessGroup.AccessibleDescription");
			this._accessGroup.AccessibleName = resources.GetString("_accessGroup.AccessibleName");
			this._accessGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_accessGroup.Anchor")));
			this._accessGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_accessGroup.BackgroundImage")));
			this._accessGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_accessGroup.Dock")));
			this._accessGroup.Enabled = ((bool)(resources.GetObject("_accessGroup.Enabled")));
			this._accessGroup.Font = ((System.Drawing.Font)(resources.GetObject("_accessGroup.Font")));
			this._accessGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_accessGroup.ImeMode")));
			this._accessGroup.Location = ((System.Drawing.Point)(resources.GetObject("_accessGroup.Location")));
			this._accessGroup.Name = "_accessGroup";
			this._accessGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_accessGroup.RightToLeft")));
			this._accessGroup.Size = ((System.Drawing.Size)(resources.GetObject("_accessGroup.Size")));
			this._accessGroup.TabIndex = ((int)(resources.GetObject("_accessGroup.TabIndex")));
			this._accessGroup.TabStop = false;
			this._accessGroup.Text = resources.GetString("_accessGroup.Text");
			this._accessGroup.Visible = ((bool)(resources.GetObject("_accessGroup.Visible")));
			// 
			// OptionsAccessControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this._accessGroup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OptionsAccessControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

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
	}
}
