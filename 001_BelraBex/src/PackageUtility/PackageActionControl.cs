/*
 * A Windows Forms user control that offers a choice between two actions through a pair of radio
 * buttons and reports that choice through the Package and Extract properties. Text, images and
 * layout come from the control's resource file, applied in InitializeComponent, which the
 * constructor must call before either property is read.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PackageUtility
{
  /// <summary>
  /// Summary description for PackageActionControl.
  /// </summary>
  public class PackageActionControl : System.Windows.Forms.UserControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label _actionLabel;
    private System.Windows.Forms.Label _actionDescriptionLabel;
    private System.Windows.Forms.RadioButton _packageRadioButton;
    private System.Windows.Forms.RadioButton _extractRadioButton;
    private System.Windows.Forms.Label _packageDescLabel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.PictureBox _mozartIcon;

    public PackageActionControl()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    
    /// <summary>
    /// The package button starts checked, so a new control reports true here and false for Extract
    /// until the user switches buttons.
    /// </summary>
    internal bool Package
    {
      get
      {
        return _packageRadioButton.Checked;
      }
    }

    internal bool Extract
    {
      get
      {
        return _extractRadioButton.Checked;
      }
    }

    /// <summary>
    /// Components are released only when disposing is true, which is an explicit Dispose rather
    /// than finalization; the base call then disposes the child controls.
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



    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageActionControl));
      this.panel1 = new System.Windows.Forms.Panel();
      this._mozartIcon = new System.Windows.Forms.PictureBox();
      this._actionDescriptionLabel = new System.Windows.Forms.Label();
      this._actionLabel = new System.Windows.Forms.Label();
      this._packageRadioButton = new System.Windows.Forms.RadioButton();
      this._extractRadioButton = new System.Windows.Forms.RadioButton();
      this._packageDescLabel = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._mozartIcon)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.panel1.Controls.Add(this._mozartIcon);
      this.panel1.Controls.Add(this._actionDescriptionLabel);
      this.panel1.Controls.Add(this._actionLabel);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // _mozartIcon
      // 
      resources.ApplyResources(this._mozartIcon, "_mozartIcon");
      this._mozartIcon.InitialImage = null;
      this._mozartIcon.Name = "_mozartIcon";
      this._mozartIcon.TabStop = false;
      // 
      // _actionDescriptionLabel
      // 
      resources.ApplyResources(this._actionDescriptionLabel, "_actionDescriptionLabel");
      this._actionDescriptionLabel.Name = "_actionDescriptionLabel";
      // 
      // _actionLabel
      // 
      resources.ApplyResources(this._actionLabel, "_actionLabel");
      this._actionLabel.Name = "_actionLabel";
      // 
      // _packageRadioButton
      // 
      this._packageRadioButton.Checked = true;
      resources.ApplyResources(this._packageRadioButton, "_packageRadioButton");
      this._packageRadioButton.Name = "_packageRadioButton";
      this._packageRadioButton.TabStop = true;
      this._packageRadioButton.UseVisualStyleBackColor = true;
      // 
      // _extractRadioButton
      // 
      resources.ApplyResources(this._extractRadioButton, "_extractRadioButton");
      this._extractRadioButton.Name = "_extractRadioButton";
      this._extractRadioButton.TabStop = true;
      this._extractRadioButton.UseVisualStyleBackColor = true;
      // 
      // _packageDescLabel
      // 
      resources.ApplyResources(this._packageDescLabel, "_packageDescLabel");
      this._packageDescLabel.Name = "_packageDescLabel";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // PackageActionControl
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.label1);
      this.Controls.Add(this._packageDescLabel);
      this.Controls.Add(this._extractRadioButton);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this._packageRadioButton);
      this.Name = "PackageActionControl";
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._mozartIcon)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
