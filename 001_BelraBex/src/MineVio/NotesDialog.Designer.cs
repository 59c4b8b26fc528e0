namespace MineVio
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using BelraBex;

    public class NotesDialog : Form
    {
        private IContainer components;
        private NotesControl _notesControl;
        private Button _okButton;
        private HelpProvider _mozartHelp;
        private PictureBox _linePictureBox;

        public NotesDialog(Project project, string objectID, string objectName, bool isRSDocument)
        {
            InitializeComponent();

            // Populate the association notes
            if (_notesControl.Populate(project, objectID, isRSDocument, this))
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }

            // Set the dialog title.
            this.Text = Utils.GetEVRELOROfficeString("MOZ_NOTES_DIALOG_CAPTION", new object[] { objectName});

            // Self-assign the help namespace property.
            _mozartHelp.HelpNamespace = Utils.GetHelpFilePath();
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NotesDialog));
            this._okButton = new Button();
            this._mozartHelp = new HelpProvider();
            this._linePictureBox = new PictureBox();
            this._notesControl = new NotesControl();
            ((ISupportInitialize) this._linePictureBox).BeginInit();
            this.SuspendLayout();

            // _okButton
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.Name = "_okButton";
            this._okButton.UseVisualStyleBackColor = true;
            this._okButton.Click += new EventHandler(this._okButton_Click);

            // _linePictureBox
            resources.ApplyResources(this._linePictureBox, "_linePictureBox");
            this._linePictureBox.BackColor = System.Drawing.SystemColors.Control;
            this._linePictureBox.Name = "_linePictureBox";
            this._mozartHelp.SetShowHelp(this._linePictureBox, (bool) resources.GetObject("_linePictureBox.ShowHelp"));
            this._linePictureBox.TabStop = false;

            // _notesControl
            resources.ApplyResources(this._notesControl, "_notesControl");
            this._notesControl.Name = "_notesControl";

            // NotesDialog
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._linePictureBox);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._notesControl);
            this.HelpButton = true;
            this.MinimizeBox = false;
            this.Name = "NotesDialog";
            this._mozartHelp.SetShowHelp(this, (bool) resources.GetObject("$this.ShowHelp"));
            this.SizeGripStyle = SizeGripStyle.Hide;
            ((ISupportInitialize) this._linePictureBox).EndInit();
            this.ResumeLayout(false);
        }
    }
}
