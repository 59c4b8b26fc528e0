/*
 * A wait dialog that shows a message, an optional progress bar, one of several pictures and a
 * spinning animation while other work runs. Both constructors reset the application's shared
 * cancel event, set the title and decide whether progress is shown, then CreateDelegates wraps
 * CloseDialog, SetMessage, UpdateProgress and SetWaitMessage in delegates that callers read
 * through the properties and post back to the dialog. The Cancel button signals that cancel event,
 * and CloseDialog later reads it to choose between Cancel and OK. A form timer cycles twelve
 * frames through _waitPicture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MineVio
{
	internal class WaitDialog : Form
	{
		internal delegate void DelegateCloseDialog();
		internal delegate void DelegateSetMessage(string message);
		internal delegate void DelegateUpdateProgress(int percentComplete);

		/// <summary>
		/// When true, the Cancel button closes the dialog with Cancel; when false, it only asks
		/// _mozartDialog to show its previous view.
		/// </summary>
		private bool _canAbort = false;
		protected DelegateCloseDialog _closeDialogDelegate;
		protected DelegateSetMessage _setMessageDelegate;
		protected DelegateSetMessage _setWaitMessageDelegate;
		protected DelegateUpdateProgress _updateProgressDelegate;
		/// <summary>
		/// Frame sources, built on the first StartWaitAnimation; _waitIndex stays in 0..11 and
		/// survives restarts, so the animation resumes where it stopped.
		/// </summary>
		private PictureBox[] _waitPictures;
		private int _waitIndex;
		internal MozartDialog _mozartDialog;
		private Label _waitLabel;
		private PictureBox _webServicesPicture;
		private PictureBox _waitPicture;
		private ProgressBar _percentDoneProgress;
		private Label _percentDoneLabel;
		private Button _cancelButton;
		private PictureBox _mozartPicture;
		private PictureBox _folderBrowsePicture;
		private PictureBox _sharedReportsPicture;
		private PictureBox _myReportsPicture;
		private PictureBox _createReportPicture;
		private PictureBox _createDocumentPicture;
		private System.Windows.Forms.Timer _clockTimer;
		private PictureBox _clockPicture1;
		private PictureBox _clockPicture2;
		private PictureBox _clockPicture3;
		private PictureBox _clockPicture4;
		private PictureBox _clockPicture5;
		private PictureBox _clockPicture6;
		private PictureBox _clockPicture7;
		private PictureBox _clockPicture8;
		private PictureBox _clockPicture9;
		private PictureBox _clockPicture10;
		private PictureBox _clockPicture11;
		private PictureBox _clockPicture12;
		private PictureBox _spinPicture1;
		private PictureBox _spinPicture2;
		private PictureBox _spinPicture3;
		private PictureBox _spinPicture4;
		private PictureBox _spinPicture5;
		private PictureBox _spinPicture6;
		private PictureBox _spinPicture7;
		private PictureBox _spinPicture8;
		private PictureBox _spinPicture9;
		private PictureBox _spinPicture10;
		private PictureBox _spinPicture11;
		private PictureBox _spinPicture12;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public WaitDialog(string waitMessage)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Clears a cancel left over from an earlier dialog, which would otherwise make
			// CloseDialog report Cancel.
			BelraBex.Kernel.ApplicationAssistant.CancelEvent.Reset();

			this.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_WEB_SERVICES_WAIT", BelraBex.Utils.WebServicesName);
            
			_waitLabel.Text = waitMessage;
			_webServicesPicture.BringToFront();

			_percentDoneLabel.Visible = false;
			_percentDoneProgress.Visible = false;

			_percentDoneProgress.Minimum = 0;
			// While hidden the range is 0 to 1, so UpdateProgress accepts only 0 or 1.
			_percentDoneProgress.Maximum = 1;

			//The Cancel button must function by default.
			this.DialogResult = DialogResult.OK;

			CreateDelegates();
		}

		public WaitDialog(string waitMessage, int minValue, int maxValue)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			BelraBex.Kernel.ApplicationAssistant.CancelEvent.Reset();

			this.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_WEB_SERVICES_WAIT", BelraBex.Utils.WebServicesName);
			
			_waitLabel.Text = waitMessage;
			_webServicesPicture.BringToFront();

			// When maxValue is not above minValue, the dialog behaves like the one-argument
			// constructor and shows no progress.
			if (maxValue > minValue)
			{
				_percentDoneLabel.Visible = true;
				_percentDoneProgress.Visible = true;
				// The minimum sits one below minValue, but never below zero, so that minValue itself
				// already counts as progress. For example, minValue 1 and maxValue 4 give a range of
				// 0 to 4, so a value of 2 shows 50%.
				_percentDoneProgress.Minimum = Math.Max(minValue - 1, 0);
				_percentDoneProgress.Maximum = maxValue;
				_percentDoneLabel.Text = "0%";
			}
			else
			{
				_percentDoneLabel.Visible = false;
				_percentDoneProgress.Visible = false;
				_percentDoneProgress.Minimum = 0;
				_percentDoneProgress.Maximum = 1;
			}

			//The Cancel button must function by default.
			this.DialogResult = DialogResult.OK;

			CreateDelegates();
		}

		internal DelegateCloseDialog CloseDialogDelegate
		{
			get 
			{
				return _closeDialogDelegate;
			}
		}

		internal DelegateSetMessage SetMessageDelegate
		{
			get 
			{
				return _setMessageDelegate;
			}
		}

		internal DelegateSetMessage SetWaitMessageDelegate
		{
			get 
			{
				return _setWaitMessageDelegate;
			}
		}

		internal DelegateUpdateProgress UpdateProgressDelegate
		{
			get 
			{
				return _updateProgressDelegate;
			}
		}

		internal MozartDialog MozartDialog
		{
			get
			{
				return _mozartDialog;
			}
			set 
			{
				_mozartDialog = value;
			}
		}

		internal bool CanAbort
		{
			get
			{
				return _canAbort;
			}
			set 
			{
				_canAbort = value;
			}
		}

		/// <summary>
		/// Refresh paints the label at once, so the text appears even if the calling thread keeps
		/// the message loop busy.
		/// </summary>
		public string Message
		{
			set 
			{
				_waitLabel.Text = value;
				Refresh();
				this.BringToFront();
			}
		}

		public string Caption
		{
			set 
			{
				this.Text = value;
				Refresh();
				this.BringToFront();
			}
		}

		public int ProgressMinimum
		{
			get 
			{
				return _percentDoneProgress.Minimum;
			}
		}

		public int ProgressMaximum
		{
			get 
			{
				return _percentDoneProgress.Maximum;
			}
		}

		public int ProgressValue
		{
			get 
			{
				return _percentDoneProgress.Value;
			}
		}

		/// <summary>
		/// Shows the dialog modelessly and hands back the wait cursor for the caller to apply; the
		/// cursor is not set here.
		/// </summary>
		public Cursor Display()
		{
			Show();
			Refresh();
			this.BringToFront();
			return Cursors.WaitCursor;
		}

		/// <summary>
		/// WaitOne(0, false) polls the cancel event without blocking. A signalled event wins and
		/// gives Cancel. Otherwise an Abort or Cancel set earlier is kept, and anything else
		/// becomes OK.
		/// </summary>
		public void CloseDialog()
		{
			if (BelraBex.Kernel.ApplicationAssistant != null && ((BelraBex.Kernel.ApplicationAssistant != null) && (BelraBex.Kernel.ApplicationAssistant.CancelEvent.WaitOne(0,false))))
			{
				this.DialogResult = DialogResult.Cancel;
			}
			else 
			if (this.DialogResult != DialogResult.Abort && this.DialogResult != DialogResult.Cancel) 
			{
				this.DialogResult = DialogResult.OK;
			}
			Close();
		}

		/// <summary>
		/// Writes the window caption, not the label; SetWaitMessage writes the label and, unlike
		/// Message, does not repaint.
		/// </summary>
		public void SetMessage(string message)
		{
			Caption = message;
		}

		public void SetWaitMessage(string message)
		{
			_waitLabel.Text = message;
		}

		/// <summary>
		/// Closes with OK whatever the cancel event holds, unlike CloseDialog.
		/// </summary>
		public void Conceal()
		{
            this.DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Each Show*Picture method brings one picture to the top of the z-order, then repaints and
		/// raises the dialog.
		/// </summary>
		internal void ShowWebServicesPicture()
		{
			_webServicesPicture.BringToFront();
			Refresh();
			this.BringToFront();
		}

		internal void ShowWaitPicture()
		{
			_waitPicture.BringToFront();
			Refresh();
			this.BringToFront();
		}

		/// <summary>
		/// Unlike ShowWaitPicture, this also starts the timer that swaps frames into _waitPicture.
		/// </summary>
		internal void ShowWaitAnimation()
		{
			_waitPicture.BringToFront();
			StartWaitAnimation();
			Refresh();
			this.BringToFront();
		}

		internal void ShowMozartPicture()
		{
			_mozartPicture.BringToFront();
			Refresh();
			this.BringToFront();
		}

		internal void ShowFolderBrowsePicture()
		{
			_folderBrowsePicture.BringToFront();
			Refresh();
			this.BringToFront();
		}

		internal void ShowSharedReportsPicture()
		{
			_sharedReportsPicture.BringToFront();
			Refresh();
			this.BringToFront();
		}

		internal void ShowMyReportsPicture()
		{
			_myReportsPicture.BringToFront();
			Refresh();
			this.BringToFront();
		}

		internal void ShowCreateReportPicture()
		{
			_createReportPicture.BringToFront();
			Refresh();
			this.BringToFront();
		}

		internal void ShowCreateDocumentPicture()
		{
			_createDocumentPicture.BringToFront();
			Refresh();
			this.BringToFront();
		}

		/// <summary>
		/// Values outside Minimum..Maximum are ignored, leaving the bar and label as they were.
		/// </summary>
		public void UpdateProgress(int newValue)
		{
			double percent = 0;
			if (newValue >= _percentDoneProgress.Minimum && newValue <= _percentDoneProgress.Maximum)
			{
				try
				{
					// Fraction of the range covered. For example, with a range of 0 to 4 and
					// newValue 3, this gives 0.75, which "p0" shows with no decimals as 75%.
					percent = (double)(newValue - _percentDoneProgress.Minimum) / (double)(_percentDoneProgress.Maximum - _percentDoneProgress.Minimum);
				}
				catch
				{
					// If the calculation throws, nothing is updated.
					return;
				}
				_percentDoneProgress.Value = newValue;
				_percentDoneLabel.Text = percent.ToString("p0");
				Refresh();
				this.BringToFront();
			}
		}

		private void CreateDelegates()
		{
			_closeDialogDelegate = new DelegateCloseDialog(CloseDialog);
			_setMessageDelegate = new DelegateSetMessage(SetMessage);
			_updateProgressDelegate = new DelegateUpdateProgress(UpdateProgress);
			_setWaitMessageDelegate = new DelegateSetMessage(SetWaitMessage);
			// Workers post these delegates as soon as the dialog is Visible, which Mono reports before the
			// window exists; the window is made here, on the dialog's thread, so that the posts always land.
			CreateHandle();
		}

		private void StartWaitAnimation()
		{
			// Always true, so the spin frames are used and the clock frames are never loaded.
			bool isNotClock = true;

			if (_waitPictures == null)
			{
				// Set up the picture boxes we will use, any one of them can get
				// loaded into the _waitPicture property at any time.
				_waitPictures = new PictureBox[12];
				_waitPictures[0] = isNotClock ? _spinPicture1 : _clockPicture1;
				_waitPictures[1] = isNotClock ? _spinPicture2 : _clockPicture2;
				_waitPictures[2] = isNotClock ? _spinPicture3 : _clockPicture3;
				_waitPictures[3] = isNotClock ? _spinPicture4 : _clockPicture4;
				_waitPictures[4] = isNotClock ? _spinPicture5 : _clockPicture5;
				_waitPictures[5] = isNotClock ? _spinPicture6 : _clockPicture6;
				_waitPictures[6] = isNotClock ? _spinPicture7 : _clockPicture7;
				_waitPictures[7] = isNotClock ? _spinPicture8 : _clockPicture8;
				_waitPictures[8] = isNotClock ? _spinPicture9 : _clockPicture9;
				_waitPictures[9] = isNotClock ? _spinPicture10 : _clockPicture10;
				_waitPictures[10] = isNotClock ? _spinPicture11 : _clockPicture11;
				_waitPictures[11] = isNotClock ? _spinPicture12 : _clockPicture12;
				_waitIndex = 0;
			}
			
			// Shows the current frame at once instead of waiting for the first tick; the timer
			// keeps its default 100 ms interval because none is set.
			_waitPicture.Image = _waitPictures[_waitIndex].Image;

			_clockTimer.Start();
		}

		private void StopWaitAnimation()
		{
			_clockTimer.Stop();
		}

		private void _clockTimer_Tick(object sender, EventArgs e)
		{
			// Increments before the bounds check, wrapping 11 back to 0 so all twelve frames
			// repeat.
			if (++_waitIndex > 11)
			{
				_waitIndex = 0;
			}

			_waitPicture.Image = _waitPictures[_waitIndex].Image;
		}

		/// <summary>
		/// Handles the Cancel button.
		/// </summary>
		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			// However the dialog was closed, notify the rest of the application
			if (BelraBex.Kernel.ApplicationAssistant != null )
				BelraBex.Kernel.ApplicationAssistant.CancelEvent.Set();

			if (_canAbort)
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
			else
			{
				// With _canAbort false and no _mozartDialog, the click only signals the event.
				if (_mozartDialog != null)
				{
					_mozartDialog.ShowPreviousView();
				}
			}
		}

		private void WaitDialog_Load(object sender, System.EventArgs e)
		{
			// Centres on the owner when the form loads.
			CenterToParent();
		}

		/// <summary>
		/// Builds the controls and reads their layout, text and images from the form's resources.
		/// Later Controls.Add calls sit lower in the z-order, so _mozartPicture starts at the
		/// bottom until a Show*Picture call raises another picture.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitDialog));
			this._webServicesPicture = new System.Windows.Forms.PictureBox();
			this._waitLabel = new System.Windows.Forms.Label();
			this._waitPicture = new System.Windows.Forms.PictureBox();
			this._percentDoneProgress = new System.Windows.Forms.ProgressBar();
			this._percentDoneLabel = new System.Windows.Forms.Label();
			this._cancelButton = new System.Windows.Forms.Button();
			this._mozartPicture = new System.Windows.Forms.PictureBox();
			this._folderBrowsePicture = new System.Windows.Forms.PictureBox();
			this._sharedReportsPicture = new System.Windows.Forms.PictureBox();
			this._myReportsPicture = new System.Windows.Forms.PictureBox();
			this._createReportPicture = new System.Windows.Forms.PictureBox();
			this._createDocumentPicture = new System.Windows.Forms.PictureBox();
			this._clockTimer = new System.Windows.Forms.Timer(components);
			this._clockPicture1 = new System.Windows.Forms.PictureBox();
			this._clockPicture2 = new System.Windows.Forms.PictureBox();
			this._clockPicture3 = new System.Windows.Forms.PictureBox();
			this._clockPicture4 = new System.Windows.Forms.PictureBox();
			this._clockPicture5 = new System.Windows.Forms.PictureBox();
			this._clockPicture6 = new System.Windows.Forms.PictureBox();
			this._clockPicture7 = new System.Windows.Forms.PictureBox();
			this._clockPicture8 = new System.Windows.Forms.PictureBox();
			this._clockPicture9 = new System.Windows.Forms.PictureBox();
			this._clockPicture10 = new System.Windows.Forms.PictureBox();
			this._clockPicture11 = new System.Windows.Forms.PictureBox();
			this._clockPicture12 = new System.Windows.Forms.PictureBox();
			this._spinPicture1 = new System.Windows.Forms.PictureBox();
			this._spinPicture2 = new System.Windows.Forms.PictureBox();
			this._spinPicture3 = new System.Windows.Forms.PictureBox();
			this._spinPicture4 = new System.Windows.Forms.PictureBox();
			this._spinPicture5 = new System.Windows.Forms.PictureBox();
			this._spinPicture6 = new System.Windows.Forms.PictureBox();
			this._spinPicture7 = new System.Windows.Forms.PictureBox();
			this._spinPicture8 = new System.Windows.Forms.PictureBox();
			this._spinPicture9 = new System.Windows.Forms.PictureBox();
			this._spinPicture10 = new System.Windows.Forms.PictureBox();
			this._spinPicture11 = new System.Windows.Forms.PictureBox();
			this._spinPicture12 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this._webServicesPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._waitPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._mozartPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._folderBrowsePicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._sharedReportsPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._myReportsPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._createReportPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._createDocumentPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture12)).BeginInit();
			this.SuspendLayout();
			// 
			// _webServicesPicture
			// 
			resources.ApplyResources(this._webServicesPicture, "_webServicesPicture");
			this._webServicesPicture.Name = "_webServicesPicture";
			this._webServicesPicture.TabStop = false;
			// 
			// _waitLabel
			// 
			resources.ApplyResources(this._waitLabel, "_waitLabel");
			this._waitLabel.Name = "_waitLabel";
			// 
			// _waitPicture
			// 
			resources.ApplyResources(this._waitPicture, "_waitPicture");
			this._waitPicture.Name = "_waitPicture";
			this._waitPicture.TabStop = false;
			// 
			// _percentDoneProgress
			// 
			resources.ApplyResources(this._percentDoneProgress, "_percentDoneProgress");
			this._percentDoneProgress.Name = "_percentDoneProgress";
			// 
			// _percentDoneLabel
			// 
			resources.ApplyResources(this._percentDoneLabel, "_percentDoneLabel");
			this._percentDoneLabel.Name = "_percentDoneLabel";
			// 
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.Name = "_cancelButton";
			this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
			// 
			// _mozartPicture
			// 
			resources.ApplyResources(this._mozartPicture, "_mozartPicture");
			this._mozartPicture.Name = "_mozartPicture";
			this._mozartPicture.TabStop = false;
			// 
			// _folderBrowsePicture
			// 
			resources.ApplyResources(this._folderBrowsePicture, "_folderBrowsePicture");
			this._folderBrowsePicture.Name = "_folderBrowsePicture";
			this._folderBrowsePicture.TabStop = false;
			// 
			// _sharedReportsPicture
			// 
			resources.ApplyResources(this._sharedReportsPicture, "_sharedReportsPicture");
			this._sharedReportsPicture.Name = "_sharedReportsPicture";
			this._sharedReportsPicture.TabStop = false;
			// 
			// _myReportsPicture
			// 
			resources.ApplyResources(this._myReportsPicture, "_myReportsPicture");
			this._myReportsPicture.Name = "_myReportsPicture";
			this._myReportsPicture.TabStop = false;
			// 
			// _createReportPicture
			// 
			resources.ApplyResources(this._createReportPicture, "_createReportPicture");
			this._createReportPicture.Name = "_createReportPicture";
			this._createReportPicture.TabStop = false;
			// 
			// _createDocumentPicture
			// 
			resources.ApplyResources(this._createDocumentPicture, "_createDocumentPicture");
			this._createDocumentPicture.Name = "_createDocumentPicture";
			this._createDocumentPicture.TabStop = false;
			// 
			// _clockTimer
			// 
			this._clockTimer.Tick += new System.EventHandler(this._clockTimer_Tick);
			// 
			// _clockPicture1
			// 
			resources.ApplyResources(this._clockPicture1, "_clockPicture1");
			this._clockPicture1.Name = "_clockPicture1";
			this._clockPicture1.TabStop = false;
			// 
			// _clockPicture2
			// 
			resources.ApplyResources(this._clockPicture2, "_clockPicture2");
			this._clockPicture2.Name = "_clockPicture2";
			this._clockPicture2.TabStop = false;
			// 
			// _clockPicture3
			// 
			resources.ApplyResources(this._clockPicture3, "_clockPicture3");
			this._clockPicture3.Name = "_clockPicture3";
			this._clockPicture3.TabStop = false;
			// 
			// _clockPicture4
			// 
			resources.ApplyResources(this._clockPicture4, "_clockPicture4");
			this._clockPicture4.Name = "_clockPicture4";
			this._clockPicture4.TabStop = false;
			// 
			// _clockPicture5
			// 
			resources.ApplyResources(this._clockPicture5, "_clockPicture5");
			this._clockPicture5.Name = "_clockPicture5";
			this._clockPicture5.TabStop = false;
			// 
			// _clockPicture6
			// 
			resources.ApplyResources(this._clockPicture6, "_clockPicture6");
			this._clockPicture6.Name = "_clockPicture6";
			this._clockPicture6.TabStop = false;
			// 
			// _clockPicture7
			// 
			resources.ApplyResources(this._clockPicture7, "_clockPicture7");
			this._clockPicture7.Name = "_clockPicture7";
			this._clockPicture7.TabStop = false;
			// 
			// _clockPicture8
			// 
			resources.ApplyResources(this._clockPicture8, "_clockPicture8");
			this._clockPicture8.Name = "_clockPicture8";
			this._clockPicture8.TabStop = false;
			// 
			// _clockPicture9
			// 
			resources.ApplyResources(this._clockPicture9, "_clockPicture9");
			this._clockPicture9.Name = "_clockPicture9";
			this._clockPicture9.TabStop = false;
			// 
			// _clockPicture10
			// 
			resources.ApplyResources(this._clockPicture10, "_clockPicture10");
			this._clockPicture10.Name = "_clockPicture10";
			this._clockPicture10.TabStop = false;
			// 
			// _clockPicture11
			// 
			resources.ApplyResources(this._clockPicture11, "_clockPicture11");
			this._clockPicture11.Name = "_clockPicture11";
			this._clockPicture11.TabStop = false;
			// 
			// _clockPicture12
			// 
			resources.ApplyResources(this._clockPicture12, "_clockPicture12");
			this._clockPicture12.Name = "_clockPicture12";
			this._clockPicture12.TabStop = false;
			// 
			// _spinPicture1
			// 
			resources.ApplyResources(this._spinPicture1, "_spinPicture1");
			this._spinPicture1.Name = "_spinPicture1";
			this._spinPicture1.TabStop = false;
			// 
			// _spinPicture2
			// 
			resources.ApplyResources(this._spinPicture2, "_spinPicture2");
			this._spinPicture2.Name = "_spinPicture2";
			this._spinPicture2.TabStop = false;
			// 
			// _spinPicture3
			// 
			resources.ApplyResources(this._spinPicture3, "_spinPicture3");
			this._spinPicture3.Name = "_spinPicture3";
			this._spinPicture3.TabStop = false;
			// 
			// _spinPicture4
			// 
			resources.ApplyResources(this._spinPicture4, "_spinPicture4");
			this._spinPicture4.Name = "_spinPicture4";
			this._spinPicture4.TabStop = false;
			// 
			// _spinPicture5
			// 
			resources.ApplyResources(this._spinPicture5, "_spinPicture5");
			this._spinPicture5.Name = "_spinPicture5";
			this._spinPicture5.TabStop = false;
			// 
			// _spinPicture6
			// 
			resources.ApplyResources(this._spinPicture6, "_spinPicture6");
			this._spinPicture6.Name = "_spinPicture6";
			this._spinPicture6.TabStop = false;
			// 
			// _spinPicture7
			// 
			resources.ApplyResources(this._spinPicture7, "_spinPicture7");
			this._spinPicture7.Name = "_spinPicture7";
			this._spinPicture7.TabStop = false;
			// 
			// _spinPicture8
			// 
			resources.ApplyResources(this._spinPicture8, "_spinPicture8");
			this._spinPicture8.Name = "_spinPicture8";
			this._spinPicture8.TabStop = false;
			// 
			// _spinPicture9
			// 
			resources.ApplyResources(this._spinPicture9, "_spinPicture9");
			this._spinPicture9.Name = "_spinPicture9";
			this._spinPicture9.TabStop = false;
			// 
			// _spinPicture10
			// 
			resources.ApplyResources(this._spinPicture10, "_spinPicture10");
			this._spinPicture10.Name = "_spinPicture10";
			this._spinPicture10.TabStop = false;
			// 
			// _spinPicture11
			// 
			resources.ApplyResources(this._spinPicture11, "_spinPicture11");
			this._spinPicture11.Name = "_spinPicture11";
			this._spinPicture11.TabStop = false;
			// 
			// _spinPicture12
			// 
			resources.ApplyResources(this._spinPicture12, "_spinPicture12");
			this._spinPicture12.Name = "_spinPicture12";
			this._spinPicture12.TabStop = false;
			// 
			// WaitDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this._spinPicture12);
			this.Controls.Add(this._spinPicture11);
			this.Controls.Add(this._spinPicture10);
			this.Controls.Add(this._spinPicture9);
			this.Controls.Add(this._spinPicture8);
			this.Controls.Add(this._spinPicture7);
			this.Controls.Add(this._spinPicture6);
			this.Controls.Add(this._spinPicture5);
			this.Controls.Add(this._spinPicture4);
			this.Controls.Add(this._spinPicture3);
			this.Controls.Add(this._spinPicture2);
			this.Controls.Add(this._spinPicture1);
			this.Controls.Add(this._clockPicture12);
			this.Controls.Add(this._clockPicture11);
			this.Controls.Add(this._clockPicture10);
			this.Controls.Add(this._clockPicture9);
			this.Controls.Add(this._clockPicture8);
			this.Controls.Add(this._clockPicture7);
			this.Controls.Add(this._clockPicture6);
			this.Controls.Add(this._clockPicture5);
			this.Controls.Add(this._clockPicture4);
			this.Controls.Add(this._clockPicture3);
			this.Controls.Add(this._clockPicture2);
			this.Controls.Add(this._clockPicture1);
			this.Controls.Add(this._cancelButton);
			this.Controls.Add(this._percentDoneLabel);
			this.Controls.Add(this._percentDoneProgress);
			this.Controls.Add(this._waitLabel);
			this.Controls.Add(this._waitPicture);
			this.Controls.Add(this._webServicesPicture);
			this.Controls.Add(this._folderBrowsePicture);
			this.Controls.Add(this._createDocumentPicture);
			this.Controls.Add(this._createReportPicture);
			this.Controls.Add(this._myReportsPicture);
			this.Controls.Add(this._sharedReportsPicture);
			this.Controls.Add(this._mozartPicture);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WaitDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.WaitDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this._webServicesPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._waitPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._mozartPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._folderBrowsePicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._sharedReportsPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._myReportsPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._createReportPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._createDocumentPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._clockPicture12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinPicture12)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing the container also frees the timer, which InitializeComponent created
			// inside components.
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
