/*
 * Shows the progress of a batch of objects as they are executed and displayed in an Office host,
 * and gives worker code a way to run its list, progress and Office calls on the dialog's thread.
 * The constructor wraps the dialog's own methods in delegates, which read-only properties hand out
 * to workers. The object list is also guarded by Monitor, because list updates run from more than
 * one path. Overall progress is a running total of percentage points: AddObjectInstance sizes each
 * step, InitFetchAndPage and UpdateFetchStatus split a step into fetch shares, and
 * UpdateStatusColumns closes each step. Manual fetching is paced by an AutoResetEvent that the
 * Fetch Next, Smart Fetch and Stop controls set, and closing is refused while the OK button is
 * disabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.Threading;

using Excel = Microsoft.Office.Interop.Excel;

using BelraBex;
using OfficeAdapters;
using OfficeAdapters.AdapterDisplay;

namespace MineVio
{
	/// <summary>
	/// Modeless status form for one execution run. It holds the object list, three progress bars
	/// (overall, fetch, page), the wait animation and the fetch-mode controls. Apart from the
	/// designer call, the public surface is mostly delegate properties plus a few internal methods
	/// that callers reach through those delegates.
	/// </summary>
	public class ExecuteStatusDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// The delegate types below each match one method of this dialog. The constructor creates
		/// exactly one instance of each, and the matching property returns that same instance on
		/// every read.
		/// </summary>
		internal delegate void BooleanDelegate(Boolean enable);
		/// <summary>
		/// Matches ExcelApplyStyle, which forwards every argument unchanged to
		/// ExcelHelpers.ExcelGridCalls.ApplyStyle and returns its result.
		/// </summary>
		internal delegate bool DelegateExcelApplyStyle (	Excel.Range cell, 
															int startRow, int startColumn, 
															int numRowsInRange, int numColumnsInRange,
															bool merge,
															string styleName,
															bool useStyles,
															string reportGuid);

		internal delegate void DelegateCloseDialog();
		internal delegate void ObjectInstanceDelegate(ObjectInstance objectInstance, bool param, int rank);

		/// <summary>
		/// The chart delegates take the renderer as their first argument, so the wrapper that runs
		/// on the dialog's thread can call back into that renderer.
		/// </summary>
		internal delegate bool DelegateExcelSetChartProperties (RenderExcelGridToExcelChart render);
		/// <summary>
		/// Series name, value and X-value delegates share one parameter list (sheet, anchor cell,
		/// row/column bounds, subtotal flag). Each one forwards to the RenderExcelGridToExcelChart
		/// method of the same name.
		/// </summary>
		internal delegate void DelegateExcelSetSeriesName (RenderExcelGridToExcelChart render, Excel.Series series, 
				string sheetName, string cell, int startRow, int startColumn, int endRow, int endColumn, bool subtotalRelated);
		internal delegate void DelegateExcelSetSeriesValues (RenderExcelGridToExcelChart render, Excel.Series series, 
				string sheetName, string cell, int startRow, int startColumn, int endRow, int endColumn, bool subtotalRelated);
		internal delegate void DelegateExcelSetSeriesXValues (RenderExcelGridToExcelChart render, Excel.Series series, 
				string sheetName, string cell, int startRow, int startColumn, int endRow, int endColumn, bool subtotalRelated);
	
		internal delegate string DelegateGetFontName();
		internal delegate void DelegateInitFetchAndPage(int fetchMinValue, int fetchMaxValue, int pageMinValue, 
																			int pageMaxValue, string reportName);
		internal delegate void IntIntDelegate(Int32 param, Int32 param2);
		internal delegate double DelegateGetFontSize();

		/// <summary>
		/// Returns the opened workbook, or null when the open fails; OpenWorkbook logs the error
		/// instead of throwing.
		/// </summary>
		internal delegate Excel.Workbook DelegateOpenWorkbook(String param);
		/// <summary>
		/// These three return a DialogResult, so the user's answer reaches the caller only through
		/// a synchronous invoke.
		/// </summary>
		internal delegate DialogResult DelegateShowMessageBox(String message, MessageBoxButtons buttons, MessageBoxIcon icon);
		internal delegate DialogResult DelegateShowDialog(Form dialog);
		internal delegate DialogResult DelegateShowPromptDialog(Prompts prompts, ObjectInstance objectInstance, int initialIndex, int requiredIndex);

		internal delegate bool DelegateSetValueArray ( Excel.Range cell, 
													int startRow, int startColumn, 
													int numRows, int numColumns, 
													Object array);

		/// <summary>
		/// currentFetchValue moves the fetch bar when positive; status replaces the fetch label
		/// unless null; totalFetches and completedFetches drive the time estimate and the split of
		/// progress points.
		/// </summary>
		internal delegate void DelegateUpdateFetchStatus(Int32 currentFetchValue, String status, DateTime startTime, Int32 totalFetches, Int32 completedFetches );
		/// <summary>
		/// The four time strings are appended as list sub-items when they are not null, in the
		/// order start execution, end execution, start display, end display.
		/// </summary>
		internal delegate void DelegateUpdateStatus(ObjectInstance objectInstance, String executionStartTime, String executionEndTime, String displayStartTime, String displayEndTime);
		internal delegate void IntDelegate(Int32 param);
		internal delegate void StringIntDelegate(String status, Int32 percentDone);
		internal delegate void StringDelegate(String param);
		internal delegate void VoidDelegate();

		/// <summary>
		/// One delegate instance per wrapped method, created in the constructor and never replaced.
		/// </summary>
		private DelegateSetValueArray _excelSetValueArrayDelegate;
		private DelegateExcelApplyStyle _excelApplyStyleDelegate;
		private ObjectInstanceDelegate	_addObjectDelegate;
		private DelegateCloseDialog _closeDialogDelegate;
		private BooleanDelegate _enableOKDelegate;
		private DelegateInitFetchAndPage _initFetchAndPageDelegate;
		private IntIntDelegate _resetFetchRangeDelegate;
		private BooleanDelegate	_showFetchDelegate;
		private DelegateUpdateFetchStatus _updateFetchStatusDelegate;
		private DelegateUpdateStatus _updateObjectStatusDelegate;
		private IntDelegate _updatePageProgressDelegate;
		private StringDelegate _updatePageStatusDelegate;
		private DelegateOpenWorkbook _openWorkbookDelegate;
		private BooleanDelegate _setGridLinesDelegate;
		private StringDelegate _setMessageDelegate;
		private BooleanDelegate _setScreenUpdatingDelegate;

		private DelegateGetFontName _getAppFontNameDelegate;
		private DelegateGetFontSize _getAppFontSizeDelegate;
		private VoidDelegate _resetMessageDelegate;
		private VoidDelegate _cancelAllDelegate;
		private DelegateShowMessageBox _showMessageBoxDelegate;
		private DelegateShowDialog _showDialogDelegate;
		private DelegateShowPromptDialog _showPromptDialogDelegate;

		private DelegateExcelSetSeriesXValues _excelSetSeriesXValuesDelegate;
		private DelegateExcelSetSeriesValues _excelSetSeriesValuesDelegate;
		private DelegateExcelSetSeriesName _excelSetSeriesNameDelegate;
		private DelegateExcelSetChartProperties _excelSetChartPropertiesDelegate;
		
		/// <summary>
		/// Win32 FlashWindow, called by _flashTimer_Tick with an alternating bInvert so the title
		/// bar blinks while a manual fetch waits for the user.
		/// </summary>
		[DllImport("user32.DLL")] 
		public static extern bool FlashWindow(IntPtr hwnd, bool bInvert);

		private string _reportName;
		/// <summary>
		/// Current fetch mode. UpdateFetchStatus and PopulateControls read this field directly; the
		/// radio handlers go through the locked FetchType property.
		/// </summary>
		private EnumDataFetch _fetchType;
		/// <summary>
		/// Created unsignaled. Each Set releases one waiter and resets itself, so one click of
		/// Fetch Next allows exactly one more fetch.
		/// </summary>
		private AutoResetEvent _fetchNextEvent;
		/// <summary>
		/// Row and column under the mouse as last reported by Utils.SetToolTip, which updates them
		/// by ref; -1 until the mouse has been over the list.
		/// </summary>
		private int _lastIndex				= -1;
		private int _lastColumnIndex		= -1;
		/// <summary>
		/// Overall progress in percentage points, 0 to about 100. It is rounded with
		/// Convert.ToInt32 before it is shown on _percentDoneProgress.
		/// </summary>
		private double _completedSteps		= 0;
		/// <summary>
		/// Number of progress steps in the run: one per object when objects only go to the history
		/// list, otherwise two (execute and display).
		/// </summary>
		private int _stepsToComplete		= 1;
		/// <summary>
		/// Counts the fetches and pages already credited for the current object, starting at 1.
		/// UpdateStatusColumns uses it to make an object's display step add up to exactly one step.
		/// </summary>
		private int _actualNumberOfFetches	= 1;
		/// <summary>
		/// 100 divided by _stepsToComplete; for example 3 displayed objects give 6 steps of about
		/// 16.67 points.
		/// </summary>
		private double _pointsForEachStep	= 100.0;
		/// <summary>
		/// Share of a step credited per fetch. InitFetchAndPage sets it to the whole step, and
		/// UpdateFetchStatus divides it once the number of fetches is known.
		/// </summary>
		private double _pointsForEachFetch	= 100.0;

		/// <summary>
		/// True keeps the rank column, which moves the status column from index 2 to index 3 and
		/// shifts every later column by one.
		/// </summary>
		private bool _refreshing;
		private bool _flash;
		/// <summary>
		/// Object whose display the Stop button stops; it must be set before the Stop button can be
		/// clicked.
		/// </summary>
		private ObjectInstance _currentObjectInstance;
		/// <summary>
		/// Twelve animation frames, built on the first StartWaitAnimation and reused afterwards.
		/// </summary>
		private PictureBox[] _waitPictures;
		
		/// <summary>
		/// Current frame, 0 to 11, advanced by _clockTimer_Tick.
		/// </summary>
		private int _waitIndex;
		/// <summary>
		/// Last positive fetch value. DetermineTimeRemaining only estimates remaining fetches once
		/// it is above 0.
		/// </summary>
		private int _completedCells;
		/// <summary>
		/// totalFetches from the previous UpdateFetchStatus call. DetermineTimeRemaining uses it
		/// for its fallback step time and for each remaining page.
		/// </summary>
		private int _totalFetches;
		private DateTime _startTime;
		private String _originalDialogTitle;
		/// <summary>
		/// Shows per-cell text and error tooltips on the object list; it is separate from the
		/// designer's _pageToolTip.
		/// </summary>
		private ToolTip _toolTip				= new ToolTip();
		/// <summary>
		/// Width of the removed rank column; 0 when the column is kept, which tells
		/// SaveColumnWidths there is nothing to reinsert.
		/// </summary>
		private int _rankColumnWidth;
		/// <summary>
		/// Pages seen for the current object, reset by InitFetchAndPage and incremented by
		/// UpdatePageProgress.
		/// </summary>
		private int _pageNumber;
		/// <summary>
		/// Set by UpdateStatus for error, cancel and stopped states, and never cleared. It keeps
		/// EnableOKButton from auto-closing the dialog, so the user can read the failure.
		/// </summary>
		private bool _errorOccurred;
		/// <summary>
		/// Single slot for the text SetMessage replaced. A second SetMessage before ResetMessage
		/// overwrites it, so ResetMessage restores only the most recent previous text.
		/// </summary>
		private String _originalStatusMessage = null;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.Label _percentDoneLabel;
		private System.Windows.Forms.ProgressBar _percentDoneProgress;
		private System.Windows.Forms.Label _waitLabel;
		private System.Windows.Forms.PictureBox _waitPicture;
		private System.Windows.Forms.RichTextBox _pageStatusText;
		private System.Windows.Forms.Label _fetchStatusLabel;
		private System.Windows.Forms.Button _okButton;
		private System.Windows.Forms.ImageList _imageListSmall;
		private System.Windows.Forms.Button _cancelAllButton;
		private System.Windows.Forms.ColumnHeader _objectNameColumn;
		private System.Windows.Forms.ColumnHeader _objectStatusColumn;
		private System.Windows.Forms.Button _fetchNextButton;
		private System.Windows.Forms.ColumnHeader _startTimeColumn;
		private System.Windows.Forms.ColumnHeader _endTimeColumn;
		private System.Windows.Forms.ListView _objectExecutionList;
		private System.Windows.Forms.ColumnHeader _displayStartTimeColumn;
		private System.Windows.Forms.ColumnHeader _displayEndTimeColumn;
		private System.Windows.Forms.ColumnHeader _displayTypeColumn;
		private System.Windows.Forms.ColumnHeader _rankColumn;
		private System.Windows.Forms.Button _fetchDetailsCollapseButton;
		private System.Windows.Forms.Button _fetchDetailsExpandButton;
		private System.Windows.Forms.ColumnHeader _idColumn;
		private System.Windows.Forms.CheckBox _closeWhenCompleteCheck;
		private System.Windows.Forms.Label _pageProgressPercent;
		private System.Windows.Forms.Label _fetchProgressPercent;
		private System.Windows.Forms.Label _pageProgressLabel;
		private System.Windows.Forms.Label _fetchProgressLabel;
		private System.Windows.Forms.ProgressBar _pageProgress;
		private System.Windows.Forms.ProgressBar _fetchProgress;
		private System.Windows.Forms.GroupBox _fetchPageGroupBox;
		private System.Windows.Forms.Button _stopFetchButton;
		private System.Windows.Forms.RadioButton _smartFetchRadio;
		private System.Windows.Forms.RadioButton _manualRadio;
		private System.Windows.Forms.GroupBox _fetchTypeGroupBox;
		private System.Windows.Forms.Timer _flashTimer;
		private System.Windows.Forms.Timer _clockTimer;
		private System.Windows.Forms.PictureBox _clockPicture1;
		private System.Windows.Forms.PictureBox _clockPicture2;
		private System.Windows.Forms.PictureBox _clockPicture3;
		private System.Windows.Forms.PictureBox _clockPicture4;
		private System.Windows.Forms.PictureBox _clockPicture5;
		private System.Windows.Forms.PictureBox _clockPicture6;
		private System.Windows.Forms.PictureBox _clockPicture7;
		private System.Windows.Forms.PictureBox _clockPicture8;
		private System.Windows.Forms.PictureBox _clockPicture9;
		private System.Windows.Forms.PictureBox _clockPicture10;
		private System.Windows.Forms.PictureBox _clockPicture11;
		private System.Windows.Forms.PictureBox _clockPicture12;
		private System.Windows.Forms.Label _timeRemainingLabel;
		private System.Windows.Forms.ContextMenuStrip _contextMenu;
		private System.Windows.Forms.ToolStripMenuItem _contextMenuShowSelectedDiagnostics;
		private System.Windows.Forms.ToolStripMenuItem _contextMenuShowAllDiagnostics;
		private System.Windows.Forms.PictureBox _spinPicture1;
		private System.Windows.Forms.PictureBox _spinPicture2;
		private System.Windows.Forms.PictureBox _spinPicture3;
		private System.Windows.Forms.PictureBox _spinPicture4;
		private System.Windows.Forms.PictureBox _spinPicture5;
		private System.Windows.Forms.PictureBox _spinPicture6;
		private System.Windows.Forms.PictureBox _spinPicture7;
		private System.Windows.Forms.PictureBox _spinPicture8;
		private System.Windows.Forms.PictureBox _spinPicture9;
		private System.Windows.Forms.PictureBox _spinPicture10;
		private System.Windows.Forms.PictureBox _spinPicture11;
		private System.Windows.Forms.PictureBox _spinPicture12;
		private System.Windows.Forms.ToolStripSeparator _contextMenuSep1;
		private System.Windows.Forms.ToolStripMenuItem _contextMenuShowLogFile;
		private System.Windows.Forms.ToolTip _pageToolTip;
		private System.Windows.Forms.CheckBox _screenUpdateCheck;

		/// <summary>
		/// Builds the form, restores its saved placement, wires every worker delegate, sets all run
		/// controls to their idle state and starts the wait animation. fetchType is the initial
		/// fetch mode; refreshing chooses whether the rank column is shown.
		/// </summary>
		public ExecuteStatusDialog(EnumDataFetch fetchType, bool refreshing)
		{
			InitializeComponent();
			// Saved placement from configuration. Negative coordinates are pulled back to 0, and
			// sizes below MinimumSize are raised to it.
			int x = ConfigOptions.ExecutionStatusDialogX;
			int y = ConfigOptions.ExecutionStatusDialogY;
			int width = ConfigOptions.ExecutionStatusDialogWidth;
			int height = ConfigOptions.ExecutionStatusDialogHeight;

			this.Location = new Point(x >= 0? x: 0, y >= 0? y: 0);
			// Example: a saved width of 100 with a minimum width of 400 restores as 400, while a
			// saved 650 is kept.
			this.Size = new Size(width <= this.MinimumSize.Width? this.MinimumSize.Width: width, height <= this.MinimumSize.Height? this.MinimumSize.Height: height);
			_fetchType = fetchType;
			_fetchNextEvent = new AutoResetEvent(false);

			// Clears a cancel left from an earlier run; CancelAll sets this event again.
			Kernel.ApplicationAssistant.CancelEvent.Reset();

			// The delegates are created after InitializeComponent, so every control they touch
			// already exists.
			_addObjectDelegate = new ObjectInstanceDelegate(AddObjectInstance);

			_closeDialogDelegate = new DelegateCloseDialog(this.Close);
			_enableOKDelegate = new BooleanDelegate(this.EnableOKButton);

			_initFetchAndPageDelegate = new DelegateInitFetchAndPage(InitFetchAndPage);

			_resetFetchRangeDelegate = new IntIntDelegate(ResetFetchRange);

			_showFetchDelegate = new BooleanDelegate(this.ShowFetchInformation);
			
			_updateFetchStatusDelegate = new DelegateUpdateFetchStatus (UpdateFetchStatus);

			_updateObjectStatusDelegate = new DelegateUpdateStatus(UpdateObjectStatus);

			_updatePageStatusDelegate = new StringDelegate(UpdatePageStatus);
			_updatePageProgressDelegate = new IntDelegate(UpdatePageProgress);

			_openWorkbookDelegate = new DelegateOpenWorkbook(OpenWorkbook);

			_setGridLinesDelegate = new BooleanDelegate(SetExcelGridLines);

			_setMessageDelegate = new StringDelegate(SetMessage);

			_setScreenUpdatingDelegate = new BooleanDelegate(SetScreenUpdating);

			_getAppFontNameDelegate = new DelegateGetFontName(GetAppFontName);
			_getAppFontSizeDelegate = new DelegateGetFontSize(GetAppFontSize);

			_excelApplyStyleDelegate = new DelegateExcelApplyStyle(ExcelApplyStyle);
			_excelSetValueArrayDelegate = new DelegateSetValueArray(ExcelSetValueArray);

			_excelSetSeriesXValuesDelegate = new DelegateExcelSetSeriesXValues(ExcelSetSeriesXValues);
			_excelSetSeriesValuesDelegate = new DelegateExcelSetSeriesValues(ExcelSetSeriesValues);
			_excelSetSeriesNameDelegate = new DelegateExcelSetSeriesName(ExcelSetSeriesName);
			_excelSetChartPropertiesDelegate = new DelegateExcelSetChartProperties(ExcelSetChartProperties);

			_resetMessageDelegate = new VoidDelegate(ResetMessage);
			_cancelAllDelegate = new VoidDelegate(CancelAll);
			_showMessageBoxDelegate = new DelegateShowMessageBox(ShowMessageBox);
			_showDialogDelegate = new DelegateShowDialog(ShowDialog);
			_showPromptDialogDelegate = new DelegateShowPromptDialog(ShowPromptDialog);
			// Workers invoke these delegates as soon as the dialog is Visible, which Mono reports before the window
			// exists; the window is made here, on the dialog's thread, so that the invokes always land.
			CreateHandle();

			// manage the controls
			_percentDoneLabel.Text = "0 %";
			// Run controls start disabled; EnableOKButton(false) enables them once work begins,
			// and EnableOKButton(true) disables them again at the end.
			_cancelButton.Enabled = false;

			_fetchNextButton.Enabled = false;

			_stopFetchButton.Enabled = false;

			_fetchPageGroupBox.Enabled = false;
			_manualRadio.Enabled = false;
			_smartFetchRadio.Enabled = false;
			_fetchTypeGroupBox.Enabled = false;
			_fetchProgressLabel.Enabled = false;
			_fetchStatusLabel.Enabled = false;
			_fetchProgressPercent.Enabled = false;
			_fetchProgress.Enabled = false;
			_pageProgressLabel.Enabled = false;
			_pageStatusText.Enabled = false;
			_pageProgressPercent.Enabled = false;
			_pageProgress.Enabled = false;
			_fetchDetailsCollapseButton.Visible = true;
			_fetchDetailsExpandButton.Visible = false;

			_refreshing = refreshing;

			// Starts the spinner at once; UpdateFetchStatus stops it while a manual fetch waits,
			// and the Fetch Next and Smart Fetch handlers restart it.
			StartWaitAnimation();

			ShowFetchInformation(false);
			ShowPageInformation(false);

			_closeWhenCompleteCheck.Checked = ConfigOptions.ExecutionStatusDialogAutoClose;

			_screenUpdateCheck.Checked = ConfigOptions.ExecutionStatusDialogScreenUpdating;
			// The screen-updating checkbox is hidden when the assistant is an AssistPowerPoint;
			// for every other assistant the saved setting is applied to the host straight away.
			if(Kernel.ApplicationAssistant is AssistPowerPoint)
				_screenUpdateCheck.Visible = false;
			else
				Kernel.ApplicationAssistant.OfficeUIInterface.SetScreenUpdating(ConfigOptions.ExecutionStatusDialogScreenUpdating);

			// Tooltip delays in milliseconds: half a second to appear or reappear, ten seconds
			// before it hides.
			_toolTip.InitialDelay = 500;
			_toolTip.ReshowDelay = 500;

			_toolTip.AutoPopDelay = 10000;

			_toolTip.Active = true;
			// Restores user column widths from a colon-separated string; SaveColumnWidths writes
			// the same format back.
			Utils.SetColumnWidths(ref _objectExecutionList, ConfigOptions.ExecutionStatusDialogColumnWidths);

			// HACK - If SubmitToMWSDialog - remove Rank column
			if(!refreshing)
			{
				// Column 2 is the rank column in designer order. Its width is kept so
				// SaveColumnWidths can put it back into the saved string, and the form narrows by
				// the same amount.
				_rankColumnWidth = _objectExecutionList.Columns[2].Width;
				_objectExecutionList.Columns.RemoveAt(2);
				Width -= _rankColumnWidth;
			}

			// Lets the logger reach this dialog while it is open.
			BelraBex.Logger.ExecutionStatusDialog = this;

			_fetchPageGroupBox.Width = _objectExecutionList.Width;
			_originalDialogTitle = Text;

			// changeHeight is false because the restored Size already includes the saved panel
			// state. When collapsed, only the list grows into the space the panel leaves.
			FetchDetailsExpandCollapse(ConfigOptions.ExecutionStatusDialogShowFetch, false);
		}

		/// <summary>
		/// Disposes the designer's component container (timers, image list, context menu, page
		/// tooltip) before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout, loaded from the form's resources. The list's column order (name, type,
		/// rank, status, id, execution start and end, display start and end) is relied on by
		/// UpdateStatus, the column-click sorter and SaveColumnWidths. Both sub-progress bars start
		/// at Maximum 1, and the image list holds 21 images in EnumSmallIcons order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExecuteStatusDialog));
			this._cancelButton = new System.Windows.Forms.Button();
			this._percentDoneLabel = new System.Windows.Forms.Label();
			this._percentDoneProgress = new System.Windows.Forms.ProgressBar();
			this._waitLabel = new System.Windows.Forms.Label();
			this._waitPicture = new System.Windows.Forms.PictureBox();
			this._cancelAllButton = new System.Windows.Forms.Button();
			this._pageStatusText = new System.Windows.Forms.RichTextBox();
			this._fetchStatusLabel = new System.Windows.Forms.Label();
			this._okButton = new System.Windows.Forms.Button();
			this._objectExecutionList = new System.Windows.Forms.ListView();
			this._objectNameColumn = new System.Windows.Forms.ColumnHeader();
			this._displayTypeColumn = new System.Windows.Forms.ColumnHeader();
			this._rankColumn = new System.Windows.Forms.ColumnHeader();
			this._objectStatusColumn = new System.Windows.Forms.ColumnHeader();
			this._idColumn = new System.Windows.Forms.ColumnHeader();
			this._startTimeColumn = new System.Windows.Forms.ColumnHeader();
			this._endTimeColumn = new System.Windows.Forms.ColumnHeader();
			this._displayStartTimeColumn = new System.Windows.Forms.ColumnHeader();
			this._displayEndTimeColumn = new System.Windows.Forms.ColumnHeader();
			this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._contextMenuShowSelectedDiagnostics = new System.Windows.Forms.ToolStripMenuItem();
			this._contextMenuShowAllDiagnostics = new System.Windows.Forms.ToolStripMenuItem();
			this._contextMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
			this._contextMenuShowLogFile = new System.Windows.Forms.ToolStripMenuItem();
			this._imageListSmall = new System.Windows.Forms.ImageList(this.components);
			this._fetchNextButton = new System.Windows.Forms.Button();
			this._fetchDetailsCollapseButton = new System.Windows.Forms.Button();
			this._fetchDetailsExpandButton = new System.Windows.Forms.Button();
			this._closeWhenCompleteCheck = new System.Windows.Forms.CheckBox();
			this._pageProgressPercent = new System.Windows.Forms.Label();
			this._fetchProgressPercent = new System.Windows.Forms.Label();
			this._pageProgressLabel = new System.Windows.Forms.Label();
			this._fetchProgressLabel = new System.Windows.Forms.Label();
			this._pageProgress = new System.Windows.Forms.ProgressBar();
			this._fetchProgress = new System.Windows.Forms.ProgressBar();
			this._fetchPageGroupBox = new System.Windows.Forms.GroupBox();
			this._timeRemainingLabel = new System.Windows.Forms.Label();
			this._fetchTypeGroupBox = new System.Windows.Forms.GroupBox();
			this._smartFetchRadio = new System.Windows.Forms.RadioButton();
			this._manualRadio = new System.Windows.Forms.RadioButton();
			this._stopFetchButton = new System.Windows.Forms.Button();
			this._flashTimer = new System.Windows.Forms.Timer(this.components);
			this._clockTimer = new System.Windows.Forms.Timer(this.components);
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
			this._pageToolTip = new System.Windows.Forms.ToolTip(this.components);
			this._screenUpdateCheck = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this._waitPicture)).BeginInit();
			this._contextMenu.SuspendLayout();
			this._fetchPageGroupBox.SuspendLayout();
			this._fetchTypeGroupBox.SuspendLayout();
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
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.Name = "_cancelButton";
			this._pageToolTip.SetToolTip(this._cancelButton, resources.GetString("_cancelButton.ToolTip"));
			this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
			// 
			// _percentDoneLabel
			// 
			resources.ApplyResources(this._percentDoneLabel, "_percentDoneLabel");
			this._percentDoneLabel.Name = "_percentDoneLabel";
			this._pageToolTip.SetToolTip(this._percentDoneLabel, resources.GetString("_percentDoneLabel.ToolTip"));
			// 
			// _percentDoneProgress
			// 
			resources.ApplyResources(this._percentDoneProgress, "_percentDoneProgress");
			this._percentDoneProgress.Name = "_percentDoneProgress";
			this._pageToolTip.SetToolTip(this._percentDoneProgress, resources.GetString("_percentDoneProgress.ToolTip"));
			// 
			// _waitLabel
			// 
			resources.ApplyResources(this._waitLabel, "_waitLabel");
			this._waitLabel.Name = "_waitLabel";
			this._pageToolTip.SetToolTip(this._waitLabel, resources.GetString("_waitLabel.ToolTip"));
			// 
			// _waitPicture
			// 
			resources.ApplyResources(this._waitPicture, "_waitPicture");
			this._waitPicture.Name = "_waitPicture";
			this._waitPicture.TabStop = false;
			this._pageToolTip.SetToolTip(this._waitPicture, resources.GetString("_waitPicture.ToolTip"));
			// 
			// _cancelAllButton
			// 
			resources.ApplyResources(this._cancelAllButton, "_cancelAllButton");
			this._cancelAllButton.Name = "_cancelAllButton";
			this._pageToolTip.SetToolTip(this._cancelAllButton, resources.GetString("_cancelAllButton.ToolTip"));
			this._cancelAllButton.Click += new System.EventHandler(this._cancelAllButton_Click);
			// 
			// _pageStatusText
			// 
			resources.ApplyResources(this._pageStatusText, "_pageStatusText");
			this._pageStatusText.BackColor = System.Drawing.SystemColors.Control;
			this._pageStatusText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._pageStatusText.Name = "_pageStatusText";
			this._pageToolTip.SetToolTip(this._pageStatusText, resources.GetString("_pageStatusText.ToolTip"));
			// 
			// _fetchStatusLabel
			// 
			resources.ApplyResources(this._fetchStatusLabel, "_fetchStatusLabel");
			this._fetchStatusLabel.Name = "_fetchStatusLabel";
			this._pageToolTip.SetToolTip(this._fetchStatusLabel, resources.GetString("_fetchStatusLabel.ToolTip"));
			// 
			// _okButton
			// 
			resources.ApplyResources(this._okButton, "_okButton");
			this._okButton.Name = "_okButton";
			this._pageToolTip.SetToolTip(this._okButton, resources.GetString("_okButton.ToolTip"));
			this._okButton.Click += new System.EventHandler(this._okButton_Click);
			// 
			// _objectExecutionList
			// 
			resources.ApplyResources(this._objectExecutionList, "_objectExecutionList");
			this._objectExecutionList.AutoArrange = false;
			this._objectExecutionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this._objectNameColumn,
				this._displayTypeColumn,
				this._rankColumn,
				this._objectStatusColumn,
				this._idColumn,
				this._startTimeColumn,
				this._endTimeColumn,
				this._displayStartTimeColumn,
				this._displayEndTimeColumn});
			this._objectExecutionList.ContextMenuStrip = this._contextMenu;
			this._objectExecutionList.FullRowSelect = true;
			this._objectExecutionList.GridLines = true;
			this._objectExecutionList.Name = "_objectExecutionList";
			this._objectExecutionList.SmallImageList = this._imageListSmall;
			this._pageToolTip.SetToolTip(this._objectExecutionList, resources.GetString("_objectExecutionList.ToolTip"));
			this._objectExecutionList.UseCompatibleStateImageBehavior = false;
			this._objectExecutionList.View = System.Windows.Forms.View.Details;
			this._objectExecutionList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._objectExecutionList_ColumnClick);
			this._objectExecutionList.SelectedIndexChanged += new System.EventHandler(this._objectExecutionList_SelectedIndexChanged);
			this._objectExecutionList.DoubleClick += new System.EventHandler(this._objectExecutionList_DoubleClick);
			this._objectExecutionList.MouseMove += new System.Windows.Forms.MouseEventHandler(this._objectExecutionList_MouseMove);
			// 
			// columns
			// 
			resources.ApplyResources(this._objectNameColumn, "_objectNameColumn");
			resources.ApplyResources(this._displayTypeColumn, "_displayTypeColumn");
			resources.ApplyResources(this._rankColumn, "_rankColumn");
			resources.ApplyResources(this._objectStatusColumn, "_objectStatusColumn");
			resources.ApplyResources(this._idColumn, "_idColumn");
			resources.ApplyResources(this._startTimeColumn, "_startTimeColumn");
			resources.ApplyResources(this._endTimeColumn, "_endTimeColumn");
			resources.ApplyResources(this._displayStartTimeColumn, "_displayStartTimeColumn");
			resources.ApplyResources(this._displayEndTimeColumn, "_displayEndTimeColumn");
			// 
			// _contextMenu
			// 
			resources.ApplyResources(this._contextMenu, "_contextMenu");
			this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._contextMenuShowSelectedDiagnostics,
				this._contextMenuShowAllDiagnostics,
				this._contextMenuSep1,
				this._contextMenuShowLogFile});
			this._contextMenu.Name = "_contextMenu";
			this._pageToolTip.SetToolTip(this._contextMenu, resources.GetString("_contextMenu.ToolTip"));
			this._contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this._contextMenu_Opening);
			// 
			// _contextMenuShowSelectedDiagnostics
			// 
			resources.ApplyResources(this._contextMenuShowSelectedDiagnostics, "_contextMenuShowSelectedDiagnostics");
			this._contextMenuShowSelectedDiagnostics.Name = "_contextMenuShowSelectedDiagnostics";
			this._contextMenuShowSelectedDiagnostics.Click += new System.EventHandler(this._contextMenuShowSelectedDiagnostics_Click);
			// 
			// _contextMenuShowAllDiagnostics
			// 
			resources.ApplyResources(this._contextMenuShowAllDiagnostics, "_contextMenuShowAllDiagnostics");
			this._contextMenuShowAllDiagnostics.Name = "_contextMenuShowAllDiagnostics";
			this._contextMenuShowAllDiagnostics.Click += new System.EventHandler(this._contextMenuShowAllDiagnostics_Click);
			// 
			// _contextMenuSep1
			// 
			resources.ApplyResources(this._contextMenuSep1, "_contextMenuSep1");
			this._contextMenuSep1.Name = "_contextMenuSep1";
			// 
			// _contextMenuShowLogFile
			// 
			resources.ApplyResources(this._contextMenuShowLogFile, "_contextMenuShowLogFile");
			this._contextMenuShowLogFile.Name = "_contextMenuShowLogFile";
			this._contextMenuShowLogFile.Click += new System.EventHandler(this._contextMenuShowLogFile_Click);
			// 
			// _imageListSmall
			// 
			this._imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListSmall.ImageStream")));
			this._imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
			this._imageListSmall.Images.SetKeyName(0, "");
			this._imageListSmall.Images.SetKeyName(1, "");
			this._imageListSmall.Images.SetKeyName(2, "");
			this._imageListSmall.Images.SetKeyName(3, "");
			this._imageListSmall.Images.SetKeyName(4, "");
			this._imageListSmall.Images.SetKeyName(5, "Prompt.ico");
			this._imageListSmall.Images.SetKeyName(6, "");
			this._imageListSmall.Images.SetKeyName(7, "");
			this._imageListSmall.Images.SetKeyName(8, "");
			this._imageListSmall.Images.SetKeyName(9, "");
			this._imageListSmall.Images.SetKeyName(10, "");
			this._imageListSmall.Images.SetKeyName(11, "");
			this._imageListSmall.Images.SetKeyName(12, "");
			this._imageListSmall.Images.SetKeyName(13, "");
			this._imageListSmall.Images.SetKeyName(14, "");
			this._imageListSmall.Images.SetKeyName(15, "");
			this._imageListSmall.Images.SetKeyName(16, "");
			this._imageListSmall.Images.SetKeyName(17, "");
			this._imageListSmall.Images.SetKeyName(18, "");
			this._imageListSmall.Images.SetKeyName(19, "");
			this._imageListSmall.Images.SetKeyName(20, "");
			// 
			// _fetchNextButton
			// 
			resources.ApplyResources(this._fetchNextButton, "_fetchNextButton");
			this._fetchNextButton.Name = "_fetchNextButton";
			this._pageToolTip.SetToolTip(this._fetchNextButton, resources.GetString("_fetchNextButton.ToolTip"));
			this._fetchNextButton.Click += new System.EventHandler(this._fetchNextButton_Click);
			// 
			// _fetchDetailsCollapseButton
			// 
			resources.ApplyResources(this._fetchDetailsCollapseButton, "_fetchDetailsCollapseButton");
			this._fetchDetailsCollapseButton.Name = "_fetchDetailsCollapseButton";
			this._pageToolTip.SetToolTip(this._fetchDetailsCollapseButton, resources.GetString("_fetchDetailsCollapseButton.ToolTip"));
			this._fetchDetailsCollapseButton.Click += new System.EventHandler(this._fetchDetailsCollapseButton_Click);
			// 
			// _fetchDetailsExpandButton
			// 
			resources.ApplyResources(this._fetchDetailsExpandButton, "_fetchDetailsExpandButton");
			this._fetchDetailsExpandButton.Name = "_fetchDetailsExpandButton";
			this._pageToolTip.SetToolTip(this._fetchDetailsExpandButton, resources.GetString("_fetchDetailsExpandButton.ToolTip"));
			this._fetchDetailsExpandButton.Click += new System.EventHandler(this._fetchDetailsExpandButton_Click);
			// 
			// _closeWhenCompleteCheck
			// 
			resources.ApplyResources(this._closeWhenCompleteCheck, "_closeWhenCompleteCheck");
			this._closeWhenCompleteCheck.Name = "_closeWhenCompleteCheck";
			this._pageToolTip.SetToolTip(this._closeWhenCompleteCheck, resources.GetString("_closeWhenCompleteCheck.ToolTip"));
			this._closeWhenCompleteCheck.CheckedChanged += new System.EventHandler(this._closeWhenCompleteCheck_CheckedChanged);
			// 
			// _pageProgressPercent
			// 
			resources.ApplyResources(this._pageProgressPercent, "_pageProgressPercent");
			this._pageProgressPercent.Name = "_pageProgressPercent";
			this._pageToolTip.SetToolTip(this._pageProgressPercent, resources.GetString("_pageProgressPercent.ToolTip"));
			// 
			// _fetchProgressPercent
			// 
			resources.ApplyResources(this._fetchProgressPercent, "_fetchProgressPercent");
			this._fetchProgressPercent.Name = "_fetchProgressPercent";
			this._pageToolTip.SetToolTip(this._fetchProgressPercent, resources.GetString("_fetchProgressPercent.ToolTip"));
			// 
			// _pageProgressLabel
			// 
			resources.ApplyResources(this._pageProgressLabel, "_pageProgressLabel");
			this._pageProgressLabel.Name = "_pageProgressLabel";
			this._pageToolTip.SetToolTip(this._pageProgressLabel, resources.GetString("_pageProgressLabel.ToolTip"));
			// 
			// _fetchProgressLabel
			// 
			resources.ApplyResources(this._fetchProgressLabel, "_fetchProgressLabel");
			this._fetchProgressLabel.Name = "_fetchProgressLabel";
			this._pageToolTip.SetToolTip(this._fetchProgressLabel, resources.GetString("_fetchProgressLabel.ToolTip"));
			// 
			// _pageProgress
			// 
			resources.ApplyResources(this._pageProgress, "_pageProgress");
			this._pageProgress.Maximum = 1;
			this._pageProgress.Name = "_pageProgress";
			this._pageToolTip.SetToolTip(this._pageProgress, resources.GetString("_pageProgress.ToolTip"));
			// 
			// _fetchProgress
			// 
			resources.ApplyResources(this._fetchProgress, "_fetchProgress");
			this._fetchProgress.Maximum = 1;
			this._fetchProgress.Name = "_fetchProgress";
			this._pageToolTip.SetToolTip(this._fetchProgress, resources.GetString("_fetchProgress.ToolTip"));
			// 
			// _fetchPageGroupBox
			// 
			resources.ApplyResources(this._fetchPageGroupBox, "_fetchPageGroupBox");
			this._fetchPageGroupBox.Controls.Add(this._timeRemainingLabel);
			this._fetchPageGroupBox.Controls.Add(this._fetchTypeGroupBox);
			this._fetchPageGroupBox.Controls.Add(this._pageStatusText);
			this._fetchPageGroupBox.Controls.Add(this._pageProgress);
			this._fetchPageGroupBox.Controls.Add(this._fetchProgressPercent);
			this._fetchPageGroupBox.Controls.Add(this._fetchProgress);
			this._fetchPageGroupBox.Controls.Add(this._fetchProgressLabel);
			this._fetchPageGroupBox.Controls.Add(this._pageProgressLabel);
			this._fetchPageGroupBox.Controls.Add(this._fetchStatusLabel);
			this._fetchPageGroupBox.Controls.Add(this._pageProgressPercent);
			this._fetchPageGroupBox.Controls.Add(this._fetchNextButton);
			this._fetchPageGroupBox.Controls.Add(this._stopFetchButton);
			this._fetchPageGroupBox.Name = "_fetchPageGroupBox";
			this._fetchPageGroupBox.TabStop = false;
			this._pageToolTip.SetToolTip(this._fetchPageGroupBox, resources.GetString("_fetchPageGroupBox.ToolTip"));
			// 
			// _timeRemainingLabel
			// 
			resources.ApplyResources(this._timeRemainingLabel, "_timeRemainingLabel");
			this._timeRemainingLabel.Name = "_timeRemainingLabel";
			this._pageToolTip.SetToolTip(this._timeRemainingLabel, resources.GetString("_timeRemainingLabel.ToolTip"));
			// 
			// _fetchTypeGroupBox
			// 
			resources.ApplyResources(this._fetchTypeGroupBox, "_fetchTypeGroupBox");
			this._fetchTypeGroupBox.Controls.Add(this._smartFetchRadio);
			this._fetchTypeGroupBox.Controls.Add(this._manualRadio);
			this._fetchTypeGroupBox.Name = "_fetchTypeGroupBox";
			this._fetchTypeGroupBox.TabStop = false;
			this._pageToolTip.SetToolTip(this._fetchTypeGroupBox, resources.GetString("_fetchTypeGroupBox.ToolTip"));
			// 
			// _smartFetchRadio
			// 
			resources.ApplyResources(this._smartFetchRadio, "_smartFetchRadio");
			this._smartFetchRadio.Name = "_smartFetchRadio";
			this._pageToolTip.SetToolTip(this._smartFetchRadio, resources.GetString("_smartFetchRadio.ToolTip"));
			this._smartFetchRadio.CheckedChanged += new System.EventHandler(this._smartFetchRadio_CheckedChanged);
			// 
			// _manualRadio
			// 
			resources.ApplyResources(this._manualRadio, "_manualRadio");
			this._manualRadio.Name = "_manualRadio";
			this._pageToolTip.SetToolTip(this._manualRadio, resources.GetString("_manualRadio.ToolTip"));
			this._manualRadio.CheckedChanged += new System.EventHandler(this._manualRadio_CheckedChanged);
			// 
			// _stopFetchButton
			// 
			resources.ApplyResources(this._stopFetchButton, "_stopFetchButton");
			this._stopFetchButton.Name = "_stopFetchButton";
			this._pageToolTip.SetToolTip(this._stopFetchButton, resources.GetString("_stopFetchButton.ToolTip"));
			this._stopFetchButton.Click += new System.EventHandler(this._stopFetchButton_Click);
			// 
			// _flashTimer
			// 
			this._flashTimer.Interval = 200;
			this._flashTimer.Tick += new System.EventHandler(this._flashTimer_Tick);
			// 
			// _clockTimer
			// 
			this._clockTimer.Tick += new System.EventHandler(this._clockTimer_Tick);
			// 
			// _clockPicture1 .. _clockPicture12
			// 
			resources.ApplyResources(this._clockPicture1, "_clockPicture1");
			this._clockPicture1.Name = "_clockPicture1";
			this._clockPicture1.TabStop = false;
			this._pageToolTip.SetToolTip(this._clockPicture1, resources.GetString("_clockPicture1.ToolTip"));
			resources.ApplyResources(this._clockPicture2, "_clockPicture2");
			this._clockPicture2.Name = "_clockPicture2";
			this._clockPicture2.TabStop = false;
			this._pageToolTip.SetToolTip(this._clockPicture2, resources.GetString("_clockPicture2.ToolTip"));
			resources.ApplyResources(this._clockPicture3, "_clockPicture3");
			this._clockPicture3.Name = "_clockPicture3";
			this._clockPicture3.TabStop = false;
			this._pageToolTip.SetToolTip(this._clockPicture3, resources.GetString("_clockPicture3.ToolTip"));
			resources.ApplyResources(this._clockPicture4, "_clockPicture4");
			this._clockPicture4.Name = "_clockPicture4";
			this._clockPicture4.TabStop = false;
			this._pageToolTip.SetToolTip(this._clockPicture4, resources.GetString("_clockPicture4.ToolTip"));
			resources.ApplyResources(this._clockPicture5, "_clockPicture5");
			this._clockPicture5.Name = "_clockPicture5";
			this._clockPicture5.TabStop = false;
			this._pageToolTip.SetToolTip(this._clockPicture5, resources.GetString("_clockPicture5.ToolTip"));
			resources.ApplyResources(this._clockPicture6, "_clockPicture6");
			this._clockPicture6.Name = "_clockPicture6";
			this._clockPicture6.TabStop = false;
			this._pageToolTip.SetToolTip(this._clockPicture6, resources.GetString("_clockPicture6.ToolTip"));
			resources.ApplyResources(this._clockPicture7, "_clockPicture7");
			this._clockPicture7.Name = "_clockPicture7";
			this._clockPicture7.TabStop = false;
			this._pageToolTip.SetToolTip(this._clockPicture7, resources.GetString("_clockPicture7.ToolTip"));
			resources.ApplyResources(this._clockPicture8, "_clockPicture8");
			this._clockPicture8.Name = "_clockPicture8";
			this._clockPicture8.TabStop = false;
			this._pageToolTip.SetToolTip(this._clockPicture8, resources.GetString("_clockPicture8.ToolTip"));
			resources.ApplyResources(this._clockPicture9, "_clockPicture9");
			this._clockPicture9.Name = "_clockPicture9";
			this._clockPicture9.TabStop = false;
			this._pageToolTip.SetToolTip(this._clockPicture9, resources.GetString("_clockPicture9.ToolTip"));
			resources.ApplyResources(this._clockPicture10, "_clockPicture10");
			this._clockPicture10.Name = "_clockPicture10";
			this._clockPicture10.TabStop = false;
			this._pageToolTip.SetToolTip(this._clockPicture10, resources.GetString("_clockPicture10.ToolTip"));
			resources.ApplyResources(this._clockPicture11, "_clockPicture11");
			this._clockPicture11.Name = "_clockPicture11";
			this._clockPicture11.TabStop = false;
			this._pageToolTip.SetToolTip(this._clockPicture11, resources.GetString("_clockPicture11.ToolTip"));
			resources.ApplyResources(this._clockPicture12, "_clockPicture12");
			this._clockPicture12.Name = "_clockPicture12";
			this._clockPicture12.TabStop = false;
			this._pageToolTip.SetToolTip(this._clockPicture12, resources.GetString("_clockPicture12.ToolTip"));
			// 
			// _spinPicture1 .. _spinPicture12
			// 
			resources.ApplyResources(this._spinPicture1, "_spinPicture1");
			this._spinPicture1.Name = "_spinPicture1";
			this._spinPicture1.TabStop = false;
			this._pageToolTip.SetToolTip(this._spinPicture1, resources.GetString("_spinPicture1.ToolTip"));
			resources.ApplyResources(this._spinPicture2, "_spinPicture2");
			this._spinPicture2.Name = "_spinPicture2";
			this._spinPicture2.TabStop = false;
			this._pageToolTip.SetToolTip(this._spinPicture2, resources.GetString("_spinPicture2.ToolTip"));
			resources.ApplyResources(this._spinPicture3, "_spinPicture3");
			this._spinPicture3.Name = "_spinPicture3";
			this._spinPicture3.TabStop = false;
			this._pageToolTip.SetToolTip(this._spinPicture3, resources.GetString("_spinPicture3.ToolTip"));
			resources.ApplyResources(this._spinPicture4, "_spinPicture4");
			this._spinPicture4.Name = "_spinPicture4";
			this._spinPicture4.TabStop = false;
			this._pageToolTip.SetToolTip(this._spinPicture4, resources.GetString("_spinPicture4.ToolTip"));
			resources.ApplyResources(this._spinPicture5, "_spinPicture5");
			this._spinPicture5.Name = "_spinPicture5";
			this._spinPicture5.TabStop = false;
			this._pageToolTip.SetToolTip(this._spinPicture5, resources.GetString("_spinPicture5.ToolTip"));
			resources.ApplyResources(this._spinPicture6, "_spinPicture6");
			this._spinPicture6.Name = "_spinPicture6";
			this._spinPicture6.TabStop = false;
			this._pageToolTip.SetToolTip(this._spinPicture6, resources.GetString("_spinPicture6.ToolTip"));
			resources.ApplyResources(this._spinPicture7, "_spinPicture7");
			this._spinPicture7.Name = "_spinPicture7";
			this._spinPicture7.TabStop = false;
			this._pageToolTip.SetToolTip(this._spinPicture7, resources.GetString("_spinPicture7.ToolTip"));
			resources.ApplyResources(this._spinPicture8, "_spinPicture8");
			this._spinPicture8.Name = "_spinPicture8";
			this._spinPicture8.TabStop = false;
			this._pageToolTip.SetToolTip(this._spinPicture8, resources.GetString("_spinPicture8.ToolTip"));
			resources.ApplyResources(this._spinPicture9, "_spinPicture9");
			this._spinPicture9.Name = "_spinPicture9";
			this._spinPicture9.TabStop = false;
			this._pageToolTip.SetToolTip(this._spinPicture9, resources.GetString("_spinPicture9.ToolTip"));
			resources.ApplyResources(this._spinPicture10, "_spinPicture10");
			this._spinPicture10.Name = "_spinPicture10";
			this._spinPicture10.TabStop = false;
			this._pageToolTip.SetToolTip(this._spinPicture10, resources.GetString("_spinPicture10.ToolTip"));
			resources.ApplyResources(this._spinPicture11, "_spinPicture11");
			this._spinPicture11.Name = "_spinPicture11";
			this._spinPicture11.TabStop = false;
			this._pageToolTip.SetToolTip(this._spinPicture11, resources.GetString("_spinPicture11.ToolTip"));
			resources.ApplyResources(this._spinPicture12, "_spinPicture12");
			this._spinPicture12.Name = "_spinPicture12";
			this._spinPicture12.TabStop = false;
			this._pageToolTip.SetToolTip(this._spinPicture12, resources.GetString("_spinPicture12.ToolTip"));
			// 
			// _screenUpdateCheck
			// 
			resources.ApplyResources(this._screenUpdateCheck, "_screenUpdateCheck");
			this._screenUpdateCheck.Checked = true;
			this._screenUpdateCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._screenUpdateCheck.Name = "_screenUpdateCheck";
			this._pageToolTip.SetToolTip(this._screenUpdateCheck, resources.GetString("_screenUpdateCheck.ToolTip"));
			this._screenUpdateCheck.UseVisualStyleBackColor = true;
			this._screenUpdateCheck.CheckedChanged += new System.EventHandler(this._screenUpdateCheck_CheckedChanged);
			// 
			// ExecuteStatusDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._screenUpdateCheck);
			this.Controls.Add(this._waitPicture);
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
			this.Controls.Add(this._fetchPageGroupBox);
			this.Controls.Add(this._closeWhenCompleteCheck);
			this.Controls.Add(this._objectExecutionList);
			this.Controls.Add(this._okButton);
			this.Controls.Add(this._cancelAllButton);
			this.Controls.Add(this._cancelButton);
			this.Controls.Add(this._percentDoneLabel);
			this.Controls.Add(this._percentDoneProgress);
			this.Controls.Add(this._waitLabel);
			this.Controls.Add(this._fetchDetailsExpandButton);
			this.Controls.Add(this._fetchDetailsCollapseButton);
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
			this.Name = "ExecuteStatusDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this._pageToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ExecuteStatusDialog_Closing);
			this.LocationChanged += new System.EventHandler(this.ExecuteStatusDialog_LocationChanged);
			this.SizeChanged += new System.EventHandler(this.ExecuteStatusDialog_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this._waitPicture)).EndInit();
			this._contextMenu.ResumeLayout(false);
			this._fetchPageGroupBox.ResumeLayout(false);
			this._fetchTypeGroupBox.ResumeLayout(false);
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
		/// Static, so every instance of this dialog shares one lock. A timeout of -1 waits without
		/// limit.
		/// </summary>
		private static ReaderWriterLock _readWriteFetchTypeLock = new ReaderWriterLock();
		/// <summary>
		/// Fetch mode behind a reader/writer lock. The radio handlers compare and set it here while
		/// a fetching thread may read it.
		/// </summary>
		internal EnumDataFetch FetchType
		{
			get 
			{
				try 
				{
					_readWriteFetchTypeLock.AcquireReaderLock(-1);
					return _fetchType;
				}
				finally 
				{
					_readWriteFetchTypeLock.ReleaseReaderLock();
				}
			}
			
			set
			{
				try
				{
					_readWriteFetchTypeLock.AcquireWriterLock(-1);
					_fetchType = value;
				}
				finally 
				{
					_readWriteFetchTypeLock.ReleaseWriterLock();
				}
			}
		}

		/// <summary>
		/// Settable by callers; _stopFetchButton_Click reads it without a null check.
		/// </summary>
		internal ObjectInstance CurrentObjectInstance
		{
			get 
			{
				return _currentObjectInstance; 
			}

			set
			{
				_currentObjectInstance = value;
			}
		}

		internal bool Refreshing
		{
			get { return _refreshing; }
		}
		
		internal ListView ObjectExecutionList
		{
			get { return _objectExecutionList; }
		}

		internal String StatusMessage
		{
			get {return _waitLabel.Text; }
		}

		/// <summary>
		/// Handed to the fetching side. Fetch Next, Smart Fetch and Stop each call Set on it, and
		/// InitFetchAndPage resets it for every new object.
		/// </summary>
		internal AutoResetEvent FetchNextEvent
		{
			get { return _fetchNextEvent; }
		}
		/// <summary>
		/// The properties below return the delegates created in the constructor. Worker threads use
		/// them to run the matching methods on the dialog's thread.
		/// </summary>
		internal DelegateExcelApplyStyle ExcelApplyStyleDelegate
		{
			get { return _excelApplyStyleDelegate; }
		}
		internal DelegateSetValueArray ExcelSetValueArrayDelegate
		{
			get { return _excelSetValueArrayDelegate; }
		}
		internal DelegateExcelSetSeriesXValues ExcelSetSeriesXValuesDelegate
		{
			get { return _excelSetSeriesXValuesDelegate; }
		}
		internal DelegateExcelSetSeriesValues ExcelSetSeriesValuesDelegate
		{
			get { return _excelSetSeriesValuesDelegate; }
		}
		internal DelegateExcelSetSeriesName ExcelSetSeriesNameDelegate
		{
			get { return _excelSetSeriesNameDelegate; }
		}
		internal DelegateExcelSetChartProperties ExcelSetChartPropertiesDelegate
		{
			get { return _excelSetChartPropertiesDelegate; }
		}
		
		internal ObjectInstanceDelegate AddObjectDelegate
		{
			get { return _addObjectDelegate; }
		}
		internal DelegateCloseDialog CloseDialogDelegate
		{
			get { return _closeDialogDelegate; }
		}
		internal BooleanDelegate EnableOKDelegate
		{
			get { return _enableOKDelegate; }
		}
		internal DelegateInitFetchAndPage InitFetchAndPageDelegate
		{
			get {return _initFetchAndPageDelegate;}
		}

		internal IntIntDelegate ResetFetchRangeDelegate
		{
			get {return _resetFetchRangeDelegate;}
		}
        internal StringDelegate SetMessageDelegate
        {
            get { return _setMessageDelegate; }
        }
        internal DelegateShowMessageBox ShowMessageBoxDelegate
        {
            get { return _showMessageBoxDelegate; }
        }
        internal DelegateShowDialog ShowDialogDelegate
        {
            get { return _showDialogDelegate; }
        }
        internal DelegateShowPromptDialog ShowDialogPromptDelegate
        {
            get { return _showPromptDialogDelegate; }
        }
        internal VoidDelegate ResetMessageDelegate
        {
            get { return _resetMessageDelegate; }
        }
        internal VoidDelegate CancelAllDelegate
        {
            get { return _cancelAllDelegate; }
        }
		internal BooleanDelegate ShowFetchDelegate
		{
			get {return _showFetchDelegate;}
		}
		internal DelegateUpdateFetchStatus UpdateFetchStatusDelegate
		{
			get { return _updateFetchStatusDelegate; }
		}
		internal DelegateUpdateStatus UpdateObjectStatusDelegate
		{
			get { return _updateObjectStatusDelegate; }
		}

		internal IntDelegate UpdatePageProgressDelegate
		{
			get { return _updatePageProgressDelegate; }
		}
		internal StringDelegate UpdatePageStatusDelegate
		{
			get { return _updatePageStatusDelegate; }
		}
		
		internal DelegateOpenWorkbook OpenWorkbookDelegate
		{
			get { return _openWorkbookDelegate; }
		}
		internal DelegateGetFontName GetFontNameDelegate
		{
			get { return _getAppFontNameDelegate; }
		}
		internal DelegateGetFontSize GetFontSizeDelegate
		{
			get { return _getAppFontSizeDelegate; }
		}
		internal BooleanDelegate SetGridLinesDelegate
		{
			get { return _setGridLinesDelegate; }
		}
		internal BooleanDelegate SetScreenUpdatingDelegate
		{
			get { return _setScreenUpdatingDelegate; }
		}
		
		/// <summary>
		/// Signals the global cancel event, then marks every row that is still waiting to be
		/// submitted as CANCEL_REQUESTED. Rows in any other state keep their status here, and
		/// failures are logged rather than thrown.
		/// </summary>
		internal void CancelAll()
		{
			try
			{
				Kernel.ApplicationAssistant.CancelEvent.Set();

				_cancelAllButton.Enabled = false;
				// The same lock AddObjectInstance and UpdateObjectStatus take, so rows are not
				// added or updated while this loop walks them.
				Monitor.Enter(_objectExecutionList);
				_objectExecutionList.BeginUpdate();
				for(int i = 0; i < _objectExecutionList.Items.Count; i++)
				{
					ObjectInstance objectInstance = (ObjectInstance)_objectExecutionList.Items[i].Tag;
					if(objectInstance.Status == EnumProcessStatus.WAITING_TO_SUBMIT_TO_MWS)
					{
						objectInstance.Status = EnumProcessStatus.CANCEL_REQUESTED;
						UpdateStatus(_objectExecutionList.Items[i], objectInstance);
					}
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "MineVio.ExecuteStatusDialog.CancelAll", ex.Message);
			}
			finally 
			{
				_objectExecutionList.EndUpdate();
				Monitor.Exit(_objectExecutionList);
			}
		}

		/// <summary>
		/// true ends a run: run controls are disabled, the bars are reset, overall progress is
		/// forced to 100 %, flashing and animation stop, and the dialog may auto-close. false
		/// starts a run and enables the cancel, fetch and stop controls.
		/// </summary>
		internal void EnableOKButton(bool enable)
		{
			_okButton.Enabled = enable;
			_cancelAllButton.Enabled = !enable;
			_cancelButton.Enabled = !enable;
			
			_fetchNextButton.Enabled = !enable;

			_stopFetchButton.Enabled = !enable;

			_fetchPageGroupBox.Enabled = !enable;
			_manualRadio.Enabled = !enable;
			_smartFetchRadio.Enabled = !enable;
			_fetchTypeGroupBox.Enabled = !enable;

			if(enable)
			{
				ShowFetchInformation(false);
				ShowPageInformation(false);
				UpdateFetchStatus(0, string.Empty, DateTime.Now, 0, 0);
				_timeRemainingLabel.Text = string.Empty;

				// Fills the bar to its Maximum whatever _completedSteps reached, so rounding never
				// leaves a finished run below 100 %.
				UpdateProgress(_percentDoneProgress, _percentDoneLabel, _percentDoneProgress.Maximum);
	
				_flashTimer.Stop();
				StopWaitAnimation();
				SetNewDialogTitle();
				// Only when the user turned screen updating off; the host is switched back on so
				// it repaints after the run.
				if(!ConfigOptions.ExecutionStatusDialogScreenUpdating)
					Kernel.ApplicationAssistant.OfficeUIInterface.SetScreenUpdating(true);

				// If error occurred - don't close, even if automatic close is selected
				if(_closeWhenCompleteCheck.Checked && !_errorOccurred)
				{
					SaveColumnWidths();
					DialogResult = DialogResult.OK;
					// Close succeeds here because _okButton was enabled above, and the Closing
					// handler only allows closing when it is enabled.
					Close();
				}
			}
		}

		/// <summary>
		/// Appends a row for one object in the waiting state and resizes every progress step. Call
		/// it for all objects before their fetches start, because InitFetchAndPage copies
		/// _pointsForEachStep.
		/// </summary>
		internal void AddObjectInstance (ObjectInstance objectInstance, bool toHistoryList, int rank)
		{
			try
			{
				// The second argument is the row's icon index, the same waiting icon that is also
				// set below.
				ListViewItem lstVwItem = new ListViewItem(objectInstance.Name, (int) EnumSmallIcons.ICO_WAITING_TO_SUBMIT_TO_MWS);

				lstVwItem.Tag = objectInstance;

				// The display-type text gets true only when the object's runtime type is exactly
				// RSDocumentInstance; subclasses get false.
				lstVwItem.SubItems.Add(PresentEnumConverter.GetPresentAs(objectInstance.PresentAs, 
						   ((objectInstance.GetType() == typeof(RSDocumentInstance)) ?
						   true : false)));

				// The rank sub-item is added only when the rank column is shown, so later
				// sub-items stay under their own columns.
				if(_refreshing)
					lstVwItem.SubItems.Add(rank.ToString());

				// Status text, then the object's Guid. UpdateObjectStatus finds the row by that
				// Guid, and the time columns are appended after it later.
				lstVwItem.SubItems.Add(Utils.GetEVRELOROfficeString("MOZ_STATUS_WAITING_TO_SUBMIT_TO_MWS"));
				lstVwItem.SubItems.Add(objectInstance.Guid);
				lstVwItem.ImageIndex = (int) EnumSmallIcons.ICO_WAITING_TO_SUBMIT_TO_MWS;

				// Taken after the item is built, so only adding the item and recalculating the
				// steps happen under the list lock.
				Monitor.Enter(_objectExecutionList);
				_objectExecutionList.Items.Add(lstVwItem);

				// Update number of objects to increment the progress indicator
				if(toHistoryList)
					_stepsToComplete = _objectExecutionList.Items.Count;
				else
					_stepsToComplete = _objectExecutionList.Items.Count * 2;

				// Example: 3 rows with toHistoryList false give 6 steps of 100/6 ≈ 16.67 points.
				// The flag passed with the latest row decides the count for all rows.
				_pointsForEachStep = 100.0 / Convert.ToDouble(_stepsToComplete);
			}
			finally
			{
				Monitor.Exit(_objectExecutionList);
			}
		}

		/// <summary>
		/// Finds the row whose object has the same Guid and updates its time columns, progress and
		/// status. If no row matches, nothing changes except a repaint.
		/// </summary>
		internal void UpdateObjectStatus(ObjectInstance objectInstance, String startExecutionTime, String endExecutionTime, String startDisplayTime, String endDisplayTime)
		{
			bool found = false;
			ListViewItem lstVwItem = null;

			try
			{
				Monitor.Enter(_objectExecutionList);
				// The loop stops on the first match, so lstVwItem holds the matching row when
				// found is true.
				for(int i = 0; i < _objectExecutionList.Items.Count && !found; i++)
				{
					lstVwItem = _objectExecutionList.Items[i];
	
					ObjectInstance tempObjectInstance = (ObjectInstance) lstVwItem.Tag;
					if(tempObjectInstance.Guid == objectInstance.Guid)
						found = true;
				}

				if(found)
					UpdateStatusColumns(lstVwItem, objectInstance, startExecutionTime, endExecutionTime, startDisplayTime, endDisplayTime);
			}	
			finally
			{
				Monitor.Exit(_objectExecutionList);
				// Repaints even after an exception, once the lock has been released.
				this.Refresh();
			}
		}

		/// <summary>
		/// Prepares the fetch and page bars for the next object, clears the fetch event and the
		/// time-estimate inputs, and gives the new object a whole step per fetch until
		/// UpdateFetchStatus learns how many fetches there are.
		/// </summary>
		internal void InitFetchAndPage(int fetchMinValue, int fetchMaxValue, int pageMinValue, int pageMaxValue, string reportName)
		{
			_reportName = reportName;
			
			// Fetch Progress Bar
			_fetchProgress.Minimum = (fetchMinValue > 0) ? fetchMinValue-1 : 0;
			// Minimum is one below the first value, so the first report already shows progress.
			// Example: min 1, max 5 gives a 0..5 bar, and value 1 shows 20 %.
			_fetchProgress.Maximum = fetchMaxValue;
			_fetchProgress.Value = _fetchProgress.Minimum;
			_fetchProgressPercent.Text = "0 %";

			// Page Progress Bar
			_pageProgress.Minimum = (pageMinValue > 0) ? pageMinValue-1 : 0;
			_pageProgress.Maximum = pageMaxValue;
			_pageProgress.Value = _pageProgress.Minimum;
			_pageProgressPercent.Text = "0 %";

			// Event
			_fetchNextEvent.Reset();

			// Initialize values for time remaining
			_completedCells = 0;
			_totalFetches = 0;
			_startTime = DateTime.Now;

			_pointsForEachFetch = _pointsForEachStep;
			// Starts at 1 so the correction in UpdateStatusColumns adds the final fetch share
			// together with the rest of the step.
			_actualNumberOfFetches = 1;

 			// Page
			_pageNumber = 0;

			PopulateControls();
		}

		/// <summary>
		/// Applies one fetch report: moves the fetch bar, updates the time-remaining label, arms
		/// manual-fetch controls, and either sizes the per-fetch share (first report) or credits
		/// one share to overall progress.
		/// </summary>
		internal void UpdateFetchStatus(Int32 currentFetchValue, String status, DateTime startTime, Int32 totalFetches, Int32 completedFetches)
		{
			String timeRemaining = String.Empty;

			if(status != null)
				_fetchStatusLabel.Text = status;

			// 0 means a reset call (from EnableOKButton or UpdatePageProgress); the bar, fetch
			// counter and time label are left as they are.
			if(currentFetchValue > 0)
			{
				_completedCells = currentFetchValue;
				_actualNumberOfFetches++;
				UpdateProgress(_fetchProgress, _fetchProgressPercent, currentFetchValue);
				TimeSpan timeRemainingAsTimeSpan = DetermineTimeRemaining(startTime, totalFetches, completedFetches);
				if(timeRemainingAsTimeSpan.TotalMinutes >= 1)
				{
					// Convert.ToInt32 rounds to the nearest whole number, half to even, so 90
					// seconds (1.5 minutes) shows as 2 minutes. Under a minute, the seconds part
					// is used when it is above 0; otherwise the label is cleared.
					int minutes = Convert.ToInt32((timeRemainingAsTimeSpan.TotalMinutes));
					timeRemaining = Utils.GetEVRELOROfficeString("MOZ_FETCH_ROWS_MINUTES_REMAINING", minutes);
				}
				else
					if(timeRemainingAsTimeSpan.Seconds > 0)
					timeRemaining = Utils.GetEVRELOROfficeString("MOZ_FETCH_ROWS_SECONDS_REMAINING", timeRemainingAsTimeSpan.Seconds);
			
				_timeRemainingLabel.Text = timeRemaining;
			}

			if (_fetchType == EnumDataFetch.MANUAL_FETCH)
			{
				// With fetches pending, Fetch Next is enabled, the details panel is opened (unless
				// minimized or already visible) and that choice is saved, and the title starts
				// flashing.
				if(totalFetches > 0)
				{
					_fetchNextButton.Enabled = true;

					if(WindowState != FormWindowState.Minimized && !_fetchPageGroupBox.Visible)
					{
						FetchDetailsExpandCollapse(true, true);
						ConfigOptions.ExecutionStatusDialogShowFetch = true;
					}
					_flashTimer.Start();
				}

				// The spinner stops in manual mode because the next fetch now waits for the user.
				StopWaitAnimation();
			}
			// completedFetches 0 marks the first report for an object, so the step is split here.
			// Example: step 16.67 and 4 fetches with no pages give 4.17 per fetch. With pages, the
			// split happens on page 1 only: 16.67 / (4 × 3 pages) ≈ 1.39.
			if(completedFetches == 0)
			{
				if(totalFetches > 0)
				{
					if(_pageProgress.Maximum <= 1)
						_pointsForEachFetch = _pointsForEachStep / (double) totalFetches;
					else
					{
						if(_pageProgress.Value == 1)
							_pointsForEachFetch = _pointsForEachStep / ((double) totalFetches * (double) _pageProgress.Maximum);
					}
				}
			}
			else
			{
				// Each later report adds one share and refreshes the overall bar and title.
				_completedSteps += _pointsForEachFetch;
				UpdateProgress(_percentDoneProgress, _percentDoneLabel, Convert.ToInt32(_completedSteps));
				SetNewDialogTitle();
			}

			// Stored for DetermineTimeRemaining's fallback and per-page estimate on the next call.
			_totalFetches = totalFetches;
			_startTime = startTime;
		}

		/// <summary>
		/// Writes the list's column widths to configuration. When the rank column was removed, its
		/// width is put back at position 2, so the saved string always has the layout with rank.
		/// </summary>
		private void SaveColumnWidths()
		{
			if(_rankColumnWidth != 0)
			{
				// reinsert the rank column
				string newColumnWidths = string.Empty;
				// Example: widths "200:80:90:60" with a rank width of 50 are saved as
				// "200:80:50:90:60". With fewer than three entries, the rank width is not
				// inserted.
				string [] columnWidths = Utils.GetColumnWidths(_objectExecutionList).Split(":".ToCharArray());
				
				for(int i=0; i<columnWidths.Length; i++)
				{
					if(i == 2)
						newColumnWidths += _rankColumnWidth.ToString() + ":";
					newColumnWidths += columnWidths[i];
					if(i < columnWidths.Length-1)
						newColumnWidths += ":";
				}

				ConfigOptions.ExecutionStatusDialogColumnWidths = newColumnWidths;
			}
			else
				ConfigOptions.ExecutionStatusDialogColumnWidths = Utils.GetColumnWidths(_objectExecutionList);
		}

		/// <summary>
		/// Estimates time left from elapsed time: remaining fetches multiplied by the time per
		/// completed fetch, plus one full set of _totalFetches for every page after the current
		/// one.
		/// </summary>
		private TimeSpan DetermineTimeRemaining(DateTime startTime, Int32 totalFetches, Int32 completedFetches)
		{
			TimeSpan tTime2 = DateTime.Now - startTime;

			TimeSpan tTimeSpan3;
			tTimeSpan3 = new TimeSpan();

			double stepTime = 0;
			double remainingTime = 0;

			try
			{
				// Fallback step time, based on the previous call's total; it is the only estimate
				// when no fetch has completed yet.
				if(_totalFetches > 0)
					stepTime = tTime2.TotalSeconds / Convert.ToDouble(_totalFetches);
				if(_completedCells > 0 && completedFetches > 0)
				{
					// Remaining Fetches
					stepTime = tTime2.TotalSeconds / Convert.ToDouble(completedFetches);
					// Example: 30 s elapsed after 3 of 10 fetches gives 10 s per fetch and 70 s
					// for the remaining 7.
					remainingTime = stepTime * Convert.ToDouble(totalFetches - completedFetches);
					TimeSpan tTimeSpan = new TimeSpan(0,0,Convert.ToInt32(remainingTime));
					tTimeSpan3 = tTimeSpan3.Add(tTimeSpan);
				}
			}
			catch
			{
			}

			// Remaining actions in Page
			if(_pageProgress.Maximum > 1)
			{
				// Example: page 1 of 3 with 10 fetches per page at 10 s each adds two pages of 100
				// s, so with the 70 s above the estimate is 270 s.
				for(int i=_pageProgress.Value; i < _pageProgress.Maximum; i++)
				{
					remainingTime = Convert.ToDouble(_totalFetches) * stepTime;
					TimeSpan tTimeSpan = new TimeSpan(0,0,Convert.ToInt32(remainingTime));
					tTimeSpan3 = tTimeSpan3.Add(tTimeSpan);
				}
			}

			return tTimeSpan3;
		}

		/// <summary>
		/// Restarts the fetch bar for the next page or query, with the same minus-one minimum rule
		/// as InitFetchAndPage. The time-remaining text is cleared only before page 2, so a
		/// page-based estimate stays visible on later pages.
		/// </summary>
		internal void ResetFetchRange(Int32 fetchMinValue, Int32 fetchMaxValue)
		{
			// Fetch Progress Bar
			_fetchProgress.Minimum = (fetchMinValue > 0) ? fetchMinValue-1 : 0;
			_fetchProgress.Maximum = fetchMaxValue;
			_fetchProgress.Value = _fetchProgress.Minimum;
			_fetchProgressPercent.Text = "0 %";
			_fetchStatusLabel.Text = string.Empty;

			if (_pageProgress.Value < 2)
				_timeRemainingLabel.Text = string.Empty;
		}

		/// <summary>
		/// Passes page 0, so only the status text and its tooltip change; the page bar stays where
		/// it is.
		/// </summary>
		internal void UpdatePageStatus(String status)
		{
			SetPageStatus(0, status);
		}

		/// <summary>
		/// Handles a page change: resets the fetch bar, counts the page, and from the second page
		/// on credits one fetch share and re-estimates time from _startTime. The page bar follows
		/// the internal _pageNumber count.
		/// </summary>
		internal void UpdatePageProgress(Int32 currentPageValue)
		{
			// Reset the fetch values
			ResetFetchRange(0, 0);

			_pageNumber++;
			if(_pageNumber > 1)
			{
				string timeRemaining = string.Empty;

				_actualNumberOfFetches++;

				_completedSteps += _pointsForEachFetch;
				UpdateProgress(_percentDoneProgress, _percentDoneLabel, Convert.ToInt32(_completedSteps));
				SetNewDialogTitle();

				// completedFetches 0 skips the per-fetch estimate, so only the fallback step time
				// and the remaining pages are counted.
				TimeSpan timeRemainingAsTimeSpan = DetermineTimeRemaining(_startTime, 1, 0);
				if(timeRemainingAsTimeSpan.TotalMinutes >= 1)
				{
					int minutes = Convert.ToInt32((timeRemainingAsTimeSpan.TotalMinutes));
					timeRemaining = Utils.GetEVRELOROfficeString("MOZ_FETCH_ROWS_MINUTES_REMAINING", minutes);
				}
				else
					if(timeRemainingAsTimeSpan.Seconds > 0)
					timeRemaining = Utils.GetEVRELOROfficeString("MOZ_FETCH_ROWS_SECONDS_REMAINING", timeRemainingAsTimeSpan.Seconds);

				_timeRemainingLabel.Text = timeRemaining;
			}

			// This reset sets _totalFetches to 0 and _startTime to now, so timing for the next
			// page starts here.
			UpdateFetchStatus(0, String.Empty, DateTime.Now, 0, 0);
			SetPageStatus(_pageNumber, null);
		}

        /// <summary>
        /// Temporarily replaces the status line (for example while a prompt is shown), keeping the
        /// old text for ResetMessage, and mirrors it in the title.
        /// </summary>
        public void SetMessage(String message)
        {
            _originalStatusMessage = _waitLabel.Text;
            _waitLabel.Text = message;
            SetNewDialogTitle();
        }

        public void ResetMessage()
        {
            _waitLabel.Text = _originalStatusMessage;
            SetNewDialogTitle();
        }
		
		/// <summary>
		/// Builds the title from the overall percentage and the status line. A formatting failure
		/// keeps the previous title.
		/// </summary>
		private void SetNewDialogTitle()
		{
			try
			{
				Text = Utils.GetEVRELOROfficeString("MOZ_EXECUTION_STATUS_DIALOG_CAPTION", _percentDoneLabel.Text, _waitLabel.Text);
			}
			catch
			{
			}	
		}

		/// <summary>
		/// Moves the page bar when the value is positive and replaces the page text unless status
		/// is null. The tooltip puts each comma-separated part on its own line, so "A, B" shows as
		/// two lines.
		/// </summary>
		internal void SetPageStatus(Int32 currentPageValue, String status)
		{
			if(currentPageValue > 0)
				UpdateProgress(_pageProgress, _pageProgressPercent, currentPageValue);

			if(status != null)
			{
				_pageStatusText.Text = status;
				_pageToolTip.SetToolTip(_pageStatusText, status.Replace(", ", Environment.NewLine));
			}
			this.Refresh();
		}

		/// <summary>
		/// Asks the host interface to open the file. Any failure, including a host interface that
		/// is not an ExcelUIInterface, is logged and returns null.
		/// </summary>
		internal Excel.Workbook OpenWorkbook(String filename)
		{
			Excel.Workbook wkb = null;
			try
			{
				wkb = ((ExcelUIInterface)BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface).OpenWorkbook(filename);
			}
			catch(Exception ex)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "MineVio.ExecuteStatusDialog.OpenWorkbook", ex.Message);
			}
			return wkb;
		}

		/// <summary>
		/// Returns an empty string when the host's font name cannot be read; the failure is logged.
		/// </summary>
		internal string GetAppFontName()
		{
			String fontName = string.Empty;
			try
			{
				fontName = ((ExcelUIInterface)BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface).GetFontName();
			}
			catch(Exception ex)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "MineVio.ExecuteStatusDialog.GetAppFontName", ex.Message);
			}
			return fontName;
		
		}

		/// <summary>
		/// Returns 0 when the host's font size cannot be read, so callers should treat 0 as
		/// unknown.
		/// </summary>
		internal Double GetAppFontSize()
		{
			Double size = 0;
			try
			{
				size = ((ExcelUIInterface)BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface).GetFontSize();
			}
			catch(Exception ex)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "MineVio.ExecuteStatusDialog.GetAppFontSize", ex.Message);
			}
			return size;
		
		}

		/// <summary>
		/// Forwards only while the user's screen-updating option is on. With it off, worker
		/// requests are ignored and the host stays frozen until the run ends or the dialog closes.
		/// </summary>
		internal void SetScreenUpdating(bool enable)
		{
			if(ConfigOptions.ExecutionStatusDialogScreenUpdating)
				Kernel.ApplicationAssistant.OfficeUIInterface.SetScreenUpdating(enable);
		}

		/// <summary>
		/// Thin wrapper, so the style call runs on the dialog's thread when it is invoked through
		/// its delegate.
		/// </summary>
		internal bool ExcelApplyStyle	(	Excel.Range cell, 
											int startRow, int startColumn, 
											int numRowsInRange, int numColumnsInRange,
											bool merge,
											string styleName,
											bool useStyles,
											string reportGuid)
		{
			return ExcelHelpers. ExcelGridCalls.ApplyStyle(cell, startRow, startColumn, numRowsInRange, numColumnsInRange,
			                                    	merge, styleName, useStyles, reportGuid);
		}
		
		internal bool ExcelSetValueArray	(  Excel.Range cell, 
												int startRow, int startColumn, 
												int numRows, int numColumns, 
												Object array)
		{
			return ExcelHelpers.ExcelGridCalls.SetValueArray(cell, startRow, startColumn,
															numRows, numColumns, array);
		}

		/// <summary>
		/// The three series wrappers below pass every argument to the renderer unchanged; their
		/// only role is to run the call on the dialog's thread.
		/// </summary>
		internal void ExcelSetSeriesXValues(RenderExcelGridToExcelChart render, 
							Excel.Series series, 
							String sheetName, String cell, 
							int startRow, int startColumn, 
							int endRow, int endColumn, 
							bool subtotalRelated)
		{
			render.SetSeriesXValues(series, sheetName, cell, startRow, startColumn, endRow, endColumn, subtotalRelated);
		}

		internal void ExcelSetSeriesValues(RenderExcelGridToExcelChart render, 
							Excel.Series series, 
							String sheetName, String cell, 
							int startRow, int startColumn, 
							int endRow, int endColumn, 
							bool subtotalRelated)
		{
			render.SetSeriesValues(series, sheetName, cell, startRow, startColumn, endRow, endColumn, subtotalRelated);
		}

		internal void ExcelSetSeriesName(RenderExcelGridToExcelChart render, 
							Excel.Series series, 
							String sheetName, String cell, 
							int startRow, int startColumn, 
							int endRow, int endColumn, 
							bool subtotalRelated)
		{
			render.SetSeriesName(series, sheetName, cell, startRow, startColumn, endRow, endColumn, subtotalRelated);
		}

		internal bool ExcelSetChartProperties(RenderExcelGridToExcelChart render)
		{
			return render.SetProperty();
		}

		/// <summary>
		/// Failures, including a host interface that is not an ExcelUIInterface, are logged and
		/// otherwise ignored.
		/// </summary>
		internal void SetExcelGridLines(bool enable)
		{
			try
			{
				((ExcelUIInterface)BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface).SetGridLines(enable);
			}
			catch(Exception ex)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "MineVio.ExecuteStatusDialog.SetExcelGridLines", ex.Message);
			}
		}
		
		/// <summary>
		/// Appends whichever time values are given and credits overall progress. Sub-items are
		/// appended, not set, so each time must arrive once and in column order to land under the
		/// right header.
		/// </summary>
		private void UpdateStatusColumns(ListViewItem lstVwItem, ObjectInstance objectInstance, String startExecutionTime, String endExecutionTime, String startDisplayTime, String endDisplayTime)
		{
			_objectExecutionList.BeginUpdate();
			if(startExecutionTime != null)
				lstVwItem.SubItems.Add(startExecutionTime);
					
			if(endExecutionTime != null)
			{
				lstVwItem.SubItems.Add(endExecutionTime);

				// End of execution closes one step. A non-history object that failed or was
				// cancelled during execution also gets its display step, since no display will
				// follow.
				_completedSteps += _pointsForEachStep;
				if(!objectInstance.ToHistoryListOnly)
				{
					if(objectInstance.Status ==  EnumProcessStatus.ERROR_DURING_EXECUTION ||
						objectInstance.Status ==  EnumProcessStatus.ERROR_SUBMITTING_TO_MWS ||
						objectInstance.Status ==  EnumProcessStatus.CANCEL_DURING_EXECUTION	)
						_completedSteps += _pointsForEachStep;
				}
				UpdateProgress(_percentDoneProgress, _percentDoneLabel, Convert.ToInt32(_completedSteps));
				SetNewDialogTitle();
			}
			if(startDisplayTime != null)
				lstVwItem.SubItems.Add(startDisplayTime);
			if(endDisplayTime != null)
			{
				lstVwItem.SubItems.Add(endDisplayTime);

				// Makes the display step add up to exactly one step. With step S, share p and k
				// shares already credited (counter 1+k), correction + p = S − k·p. Example: S
				// 16.67, p 4.17, k 3 adds 4.17, for a total of 16.67.
				double correction = _pointsForEachStep - (Convert.ToDouble(_actualNumberOfFetches) * _pointsForEachFetch);
				_completedSteps += correction + _pointsForEachFetch;
				UpdateProgress(_percentDoneProgress, _percentDoneLabel, Convert.ToInt32(_completedSteps));
				SetNewDialogTitle();
			}	
	
			UpdateStatus(lstVwItem, objectInstance);
			_objectExecutionList.EnsureVisible(lstVwItem.Index);
			_objectExecutionList.EndUpdate();
		}

		/// <summary>
		/// Sets a row's icon and status text from the object's status. Error, cancel and
		/// stopped-completed states also set _errorOccurred; a status with no matching case leaves
		/// the row unchanged.
		/// </summary>
		private void UpdateStatus(ListViewItem lstVwItem, ObjectInstance objectInstance)
		{	
			// The status column index depends on whether the rank column was kept.
			int	statusColumn = _refreshing? 3:2;
			switch(objectInstance.Status)
			{
				case EnumProcessStatus.WAITING_TO_SUBMIT_TO_MWS:	
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_WAITING_TO_SUBMIT_TO_MWS;	
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_WAITING_TO_SUBMIT_TO_MWS");
					break;
				case EnumProcessStatus.SUBMITTING_TO_MWS:			
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_SUBMITTING_TO_MWS;			
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_SUBMITTING_TO_MWS");
					break;
				case EnumProcessStatus.ERROR_SUBMITTING_TO_MWS:	
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_ERROR_SUBMITTING_TO_MWS;	
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_ERROR_SUBMITTING_TO_MWS");
					_errorOccurred = true;
					break;
				case EnumProcessStatus.EXECUTING:					
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_EXECUTING;
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_EXECUTING");
					break;
				case EnumProcessStatus.PROMPT_ANSWER_REQUIRED:
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_PROMPT_ANSWER_REQUIRED;	
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_PROMPT_ANSWER_REQUIRED");
					break;
				case EnumProcessStatus.EXECUTION_COMPLETE:	
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_EXECUTION_COMPLETE;	
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_EXECUTION_COMPLETE");
					break;
				case EnumProcessStatus.ERROR_DURING_EXECUTION:		
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_ERROR_DURING_EXECUTION;		
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_ERROR_DURING_EXECUTION");
					_errorOccurred = true;
					break;
				case EnumProcessStatus.CANCEL_DURING_EXECUTION:		
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_CANCEL_DURING_EXECUTION;		
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_CANCEL_EXECUTION");
					_errorOccurred = true;
					break;
				case EnumProcessStatus.DISPLAYING:
					// The displaying icon follows the exact runtime type of the application
					// assistant; unknown types get the default icon.
					if(BelraBex.Kernel.ApplicationAssistant.GetType() == typeof(AssistAccess))
						lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_DISPLAYING_ACCESS;
					else if(BelraBex.Kernel.ApplicationAssistant.GetType() == typeof(AssistExcel))
						lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_DISPLAYING_EXCEL;
					else if(BelraBex.Kernel.ApplicationAssistant.GetType() == typeof(AssistPowerPoint))
							lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_DISPLAYING_POWERPOINT;
						else if(BelraBex.Kernel.ApplicationAssistant.GetType() == typeof(AssistWord))
								lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_DISPLAYING_WORD;
							else
								lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_DISPLAYING_DEFAULT;;
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_DISPLAYING");
					break;
				case EnumProcessStatus.DISPLAY_COMPLETE:	
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_DISPLAY_COMPLETE;	
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_DISPLAY_COMPLETE");
					break;
				case EnumProcessStatus.ERROR_DURING_DISPLAY:		
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_ERROR_DURING_DISPLAY;		
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_ERROR_DURING_DISPLAY");
					_errorOccurred = true;
					break;
				case EnumProcessStatus.CANCEL_DURING_DISPLAY:	
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_CANCEL_DURING_DISPLAY;
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_CANCEL_DURING_DISPLAY");
					_errorOccurred = true;
					break;
				case EnumProcessStatus.CONNECTION_ERROR:
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_CONNECTION_ERROR;
					// The connection-error text includes the object's project name.
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_CONNECTION_ERROR", objectInstance.Project.ProjectName);
					_errorOccurred = true;
					break;
				case EnumProcessStatus.SUBMITTED_TO_HISTORY_LIST:	
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_SUBMITTED_TO_HISTORY_LIST;
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_SUBMITTED_TO_HISTORY_LIST");
					break;
				case EnumProcessStatus.CANCEL_REQUESTED:	
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_CANCEL_REQUESTED;
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_CANCEL_OPERATION_REQUESTED");
					break;
				case EnumProcessStatus.DISPLAY_STOPPED:	
					if(BelraBex.Kernel.ApplicationAssistant.GetType() == typeof(AssistAccess))
						lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_DISPLAYING_ACCESS;
					else if(BelraBex.Kernel.ApplicationAssistant.GetType() == typeof(AssistExcel))
						lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_DISPLAYING_EXCEL;
					else if(BelraBex.Kernel.ApplicationAssistant.GetType() == typeof(AssistPowerPoint))
						lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_DISPLAYING_POWERPOINT;
					else if(BelraBex.Kernel.ApplicationAssistant.GetType() == typeof(AssistWord))
						lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_DISPLAYING_WORD;
					else
						lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_DISPLAYING_DEFAULT;;
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_DISPLAY_STOPPED");
					break;
				case EnumProcessStatus.DISPLAY_STOPPED_COMPLETED:	
					lstVwItem.ImageIndex = (int)EnumSmallIcons.ICO_DISPLAY_STOPPED;	
					lstVwItem.SubItems[statusColumn].Text = Utils.GetEVRELOROfficeString("MOZ_STATUS_DISPLAY_STOPPED_COMPLETED");
					_errorOccurred = true;
					break;
			}
		}

		/// <summary>
		/// Moves a bar and its percent label. A value outside the bar's Minimum..Maximum is
		/// ignored. Example: bar 0..5 and value 2 give 0.4, shown with "p0" as a whole percentage.
		/// </summary>
		private void UpdateProgress(ProgressBar progressIndicator, Label progressPercent, Int32 newValue)
		{
			double percentComplete = 0;

			if((newValue >= progressIndicator.Minimum) && (newValue <= progressIndicator.Maximum))
			{
				try
				{
					percentComplete = (double)(newValue - progressIndicator.Minimum) / (double)(progressIndicator.Maximum - progressIndicator.Minimum);
				}
				catch
				{
					return;
				}
					
				progressIndicator.Value = newValue;
				progressPercent.Text = percentComplete.ToString("p0");

				Refresh();
				// Repaints and raises the dialog on each accepted update, so progress stays in
				// front while the host is busy.
				BringToFront();
			}
		}
		
		/// <summary>
		/// Owned by this dialog so the message box stays above it; the caption is the product name.
		/// </summary>
		internal DialogResult ShowMessageBox(String message,MessageBoxButtons buttons,MessageBoxIcon icon)
		{
			return MessageBox.Show(this,message,Utils.ProductName,buttons,icon);
		}
		internal DialogResult ShowDialog(Form dialog)
		{
			return dialog.ShowDialog(this);
		}
		/// <summary>
		/// Links every prompt to a new PromptDialog and shows it modally with a status message
		/// naming the object. Returns OK without showing it when the object was already cancelled,
		/// and Cancel when anything throws.
		/// </summary>
		internal DialogResult ShowPromptDialog(Prompts prompts, ObjectInstance objectInstance, int initialSelectedPromptIndex, int initialSelectedRequiredPromptIndex)
		{
			DialogResult result = DialogResult.OK;

			try
			{
				PromptDialog dialog = new PromptDialog();
				dialog.Initialize(prompts, objectInstance, 
							initialSelectedPromptIndex, initialSelectedRequiredPromptIndex);
				
				for(int i=0; i<prompts.Count;i++)
					prompts.Item(i).ParentDialog = dialog;

				if(!objectInstance.HasBeenCanceled)
				{
					string statusMessage = string.Empty;

					// Set message
					if(objectInstance is DocumentInstance)
						statusMessage = Utils.GetEVRELOROfficeString("MOZ_WAITING_FOR_HTML_DOCUMENT_PROMPT", objectInstance.Name);
					else
						if(objectInstance is RSDocumentInstance)
						statusMessage = Utils.GetEVRELOROfficeString("MOZ_WAITING_FOR_RS_DOCUMENT_PROMPT", objectInstance.Name);
					else
						statusMessage = Utils.GetEVRELOROfficeString("MOZ_WAITING_FOR_REPORT_PROMPT", objectInstance.Name);

					// The status line names the object while the prompt is open; ResetMessage
					// restores the previous text after it closes.
					SetMessage(statusMessage);

					result = dialog.ShowDialog();

					ResetMessage();
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "MineVio.ExecuteStatusDialog.ShowPromptDialog", ex.Message);
				result = DialogResult.Cancel;
			}

			return result;
		}
		/// <summary>
		/// Signals the cancel event of every selected object. Rows still waiting become
		/// CANCEL_REQUESTED; executed rows become CANCEL_DURING_DISPLAY, which counts as an error
		/// and prevents auto-close. Other rows keep their status.
		/// </summary>
		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<_objectExecutionList.SelectedItems.Count;i++)
			{
				ObjectInstance objectInstance = (ObjectInstance) _objectExecutionList.SelectedItems[i].Tag;
				objectInstance.CancelEvent.Set();
				if(objectInstance.Status == EnumProcessStatus.WAITING_TO_SUBMIT_TO_MWS)
				{
					objectInstance.Status = BelraBex.EnumProcessStatus.CANCEL_REQUESTED;
					UpdateStatus(_objectExecutionList.SelectedItems[i], objectInstance);
					
				}
				else if(objectInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
				{
					objectInstance.Status = BelraBex.EnumProcessStatus.CANCEL_DURING_DISPLAY;
					UpdateStatus(_objectExecutionList.SelectedItems[i], objectInstance);
				}
			}

			// Stays disabled until the selection changes again.
			_cancelButton.Enabled = false;
		}

		private void _cancelAllButton_Click(object sender, System.EventArgs e)
		{
			CancelAll();
		}

		/// <summary>
		/// Saves column widths before closing; the Closing handler allows the close because OK is
		/// enabled.
		/// </summary>
		private void _okButton_Click(object sender, System.EventArgs e)
		{
			SaveColumnWidths();
			DialogResult = DialogResult.OK;
			Close();
		}
	
		/// <summary>
		/// Disabling first prevents a second click from releasing a second fetch, since each Set
		/// lets exactly one wait through.
		/// </summary>
		private void _fetchNextButton_Click(object sender, System.EventArgs e)
		{
			_fetchNextButton.Enabled = false;
			_fetchNextEvent.Set();

			_flashTimer.Stop();
			StartWaitAnimation();
		}

		private void _objectExecutionList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Cancel is available only while a row is selected and the run has not finished.
			if(_objectExecutionList.SelectedItems.Count > 0 && _okButton.Enabled == false)
				_cancelButton.Enabled = true;
			else
				_cancelButton.Enabled = false;
		}

		/// <summary>
		/// Chooses the comparer from the visible column layout. With rank: 0 name, 1 type, 2 rank,
		/// 3 status, 4 id, 5 and up times. Without rank: 0 to 3 as text, 4 and up as times.
		/// </summary>
		private void _objectExecutionList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if(_refreshing && e.Column == 2)
			{
				// RANK
				Utils.SortListViewColumns(_objectExecutionList, e.Column, ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_RANK);
				return;
			}
			if(_refreshing && e.Column > 4 || !_refreshing && e.Column > 3)
			{
				// Column is a date
				Utils.SortListViewColumns(_objectExecutionList, e.Column, ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_DATETIME);
			}
			else
			{
				// Column is a string
				Utils.SortListViewColumns(_objectExecutionList, e.Column, ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_TEXT);
			}
		}

		

		/// <summary>
		/// Both buttons also save the choice, so the next dialog opens the same way.
		/// </summary>
		private void _fetchDetailsCollapseButton_Click(object sender, System.EventArgs e)
		{
			FetchDetailsExpandCollapse(false, true);
			ConfigOptions.ExecutionStatusDialogShowFetch = false;
		}

		private void _fetchDetailsExpandButton_Click(object sender, System.EventArgs e)
		{
			FetchDetailsExpandCollapse(true, true);
			ConfigOptions.ExecutionStatusDialogShowFetch = true;
		}

		/// <summary>
		/// Refuses to close until the run has finished (OK enabled); once it has, clears the run's
		/// log messages. In either case screen updating is switched back on if the user had turned
		/// it off.
		/// </summary>
		private void ExecuteStatusDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(_okButton.Enabled)
			{
				BelraBex.Logger.ClearExecutionLogMessages();
				e.Cancel = false;
			}
			else
				e.Cancel = true;
			if(!ConfigOptions.ExecutionStatusDialogScreenUpdating)
				Kernel.ApplicationAssistant.OfficeUIInterface.SetScreenUpdating(true);
		}

		/// <summary>
		/// Enables the fetch controls for the new object, enables the page controls when there is
		/// more than one page, and checks the radio that matches the fetch mode. The radio handlers
		/// compare against FetchType, so checking the radio of the current mode does not set the
		/// fetch event.
		/// </summary>
		private void PopulateControls()
		{
			// Determine the correct enables on fetch and page statues
			if(_fetchProgress.Minimum > 0)
			{
				_fetchNextButton.Enabled = _fetchType == EnumDataFetch.MANUAL_FETCH;
				// In preview mode the fetch bar and its labels stay disabled, while the stop and
				// mode controls are still enabled.
				_fetchProgress.Enabled = _fetchType != EnumDataFetch.PREVIEW;
				_fetchProgressLabel.Enabled = _fetchProgress.Enabled;
				_fetchProgressPercent.Enabled = _fetchProgress.Enabled;
				_fetchStatusLabel.Enabled = _fetchProgress.Enabled;
				
				_stopFetchButton.Enabled = true;

				_fetchPageGroupBox.Enabled = true;
				_manualRadio.Enabled = true;
				_smartFetchRadio.Enabled = true;
				_fetchTypeGroupBox.Enabled = true;
			}

			ShowPageInformation(_pageProgress.Maximum > 1);

			if (_fetchType == EnumDataFetch.SMART_FETCH)
				_smartFetchRadio.Checked = true;
			else if (_fetchType == EnumDataFetch.MANUAL_FETCH)
				_manualRadio.Checked = true;
			else if (_fetchType == EnumDataFetch.PREVIEW)
				_manualRadio.Checked = true;
		}

		/// <summary>
		/// Shows or hides the fetch/page panel. The area it covers is the panel height plus the gap
		/// down to the auto-close checkbox, for example 120 + 10 = 130 pixels.
		/// </summary>
		private void FetchDetailsExpandCollapse(bool expand, bool changeHeight)
		{
			int fetchPageArea = _fetchPageGroupBox.Height;
			int heightDiff = (_closeWhenCompleteCheck.Location.Y-(_fetchPageGroupBox.Location.Y+_fetchPageGroupBox.Height));
			fetchPageArea += heightDiff;

			_fetchProgressLabel.Visible = expand;
			_fetchStatusLabel.Visible = expand;
			_fetchProgressPercent.Visible = expand;
			_fetchProgress.Visible = expand;
			_pageProgressLabel.Visible = expand;
			_pageStatusText.Visible = expand;
			_pageProgressPercent.Visible = expand;
			_pageProgress.Visible = expand;
			_stopFetchButton.Visible = expand;
			_fetchPageGroupBox.Visible = expand;

			if(expand)
			{
				// Only user-driven toggles resize the form; the constructor's call leaves the
				// restored height alone.
				if (changeHeight)
				{
					this.Height += fetchPageArea;
					_objectExecutionList.Height = _objectExecutionList.Height - fetchPageArea;
				}
				_fetchDetailsCollapseButton.Visible = true;
				_fetchDetailsExpandButton.Visible = false;
			}
			else
			{
				if (changeHeight)
					this.Height -= fetchPageArea;
				// On collapse the list always grows into the freed area, whether or not the form
				// shrinks.
				_objectExecutionList.Height = _objectExecutionList.Height + fetchPageArea;
				_fetchDetailsCollapseButton.Visible = false;
				_fetchDetailsExpandButton.Visible = true; 
			}
		}

		/// <summary>
		/// Enables or disables the fetch controls; when disabling, also resets the fetch bar, its
		/// percent and the time-remaining text.
		/// </summary>
		private void ShowFetchInformation(bool show)
		{
			_fetchProgressLabel.Enabled = show;
			_fetchStatusLabel.Enabled = show;
			_fetchProgressPercent.Enabled = show;
			_fetchProgress.Enabled = show;
			_stopFetchButton.Enabled = show;

			_fetchPageGroupBox.Enabled = show;
			_manualRadio.Enabled = show;
			_smartFetchRadio.Enabled = show;
			_fetchTypeGroupBox.Enabled = show;

			if(!show)
			{
				_fetchProgressPercent.Text = "0 %";
				_fetchProgress.Value = _fetchProgress.Minimum;
				_timeRemainingLabel.Text = string.Empty;
			}
		}

		/// <summary>
		/// Same for the page controls; when disabling, also clears the page bar, its percent and
		/// the page text.
		/// </summary>
		private void ShowPageInformation(bool show)
		{
			_pageProgressLabel.Enabled = show;
			_pageStatusText.Enabled = show;
			_pageProgressPercent.Enabled = show;
			_pageProgress.Enabled = show;

			if(!show)
			{
				_pageProgressPercent.Text = "0 %";
				_pageProgress.Value = _pageProgress.Minimum;
				_pageStatusText.Text = string.Empty;
			}
		}

		/// <summary>
		/// Shows the current frame and starts the frame timer. With spin set to true, the twelve
		/// spin pictures are used as frames.
		/// </summary>
		private void StartWaitAnimation ()
		{
			bool	spin = true;

			if(_waitPictures == null)
			{
				_waitPictures = new PictureBox[12];

				_waitPictures[0] =	spin? _spinPicture1:	_clockPicture1;
				_waitPictures[1] =	spin? _spinPicture2:	_clockPicture2;
				_waitPictures[2] =	spin? _spinPicture3:	_clockPicture3;
				_waitPictures[3] =	spin? _spinPicture4:	_clockPicture4;
				_waitPictures[4] =	spin? _spinPicture5:	_clockPicture5;
				_waitPictures[5] =	spin? _spinPicture6:	_clockPicture6;
				_waitPictures[6] =	spin? _spinPicture7:	_clockPicture7;
				_waitPictures[7] =	spin? _spinPicture8:	_clockPicture8;
				_waitPictures[8] =	spin? _spinPicture9:	_clockPicture9;
				_waitPictures[9] =	spin? _spinPicture10:	_clockPicture10;
				_waitPictures[10] =	spin? _spinPicture11:	_clockPicture11;
				_waitPictures[11] =	spin? _spinPicture12:	_clockPicture12;

				_waitIndex = 0;
			}

			_waitPicture.Image = _waitPictures[_waitIndex].Image;

			_clockTimer.Start();
		}
	
		/// <summary>
		/// Stopping the timer leaves the last frame on screen.
		/// </summary>
		private void StopWaitAnimation ()
		{
			_clockTimer.Stop();
		}

		/// <summary>
		/// Shows in-memory log entries for the selected object, or all entries when showAll is set
		/// or nothing is selected. If nothing is shown, it offers the full log file, or offers to
		/// turn logging on when there is no file and logging is off.
		/// </summary>
		private void ShowDiagnostics(bool showAll)
		{
			try
			{
				string executionID = string.Empty;
				string reportName = string.Empty;
				if(!showAll)
				{
					if(_objectExecutionList.SelectedItems.Count > 0)
					{
						executionID = ((ObjectInstance)_objectExecutionList.SelectedItems[0].Tag).Guid;
						reportName = ((ObjectInstance)_objectExecutionList.SelectedItems[0].Tag).Name;
					}
				}

				LogViewerDialog dialog = new LogViewerDialog(null, executionID);
				if(!dialog.DisplayLogFromMemory(reportName))
				{
					if (BelraBex.Logger.LogFilePath.Length > 0)
					{
						if (Utils.DisplayEVRELOROfficeQuestion(this, Utils.GetEVRELOROfficeString("MOZ_QUESTION_SHOW_FULL_LOG"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							OpenLogViewer();
					}
					else
					{
						if (!BelraBex.Kernel.ConfigOptions.EnableLogging && Utils.DisplayEVRELOROfficeQuestion(this, Utils.GetEVRELOROfficeString("MOZ_QUESTION_NO_FILE_ENABLE_LOGGING"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							BelraBex.Kernel.ConfigOptions.EnableLogging = true;
					}
				}
			}
			catch
			{
			}
		}

		private void _closeWhenCompleteCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			ConfigOptions.ExecutionStatusDialogAutoClose = _closeWhenCompleteCheck.Checked;
		}

		private void _screenUpdateCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			ConfigOptions.ExecutionStatusDialogScreenUpdating = _screenUpdateCheck.Checked;
			// Applied to the host immediately and saved for later runs.
			Kernel.ApplicationAssistant.OfficeUIInterface.SetScreenUpdating(ConfigOptions.ExecutionStatusDialogScreenUpdating);
		}

		private void _objectExecutionList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SetExecutionListToolTip(e.X, e.Y);

		}

		/// <summary>
		/// Updates the cell tooltip for the mouse position. Over the first column of a row with an
		/// error icon, it shows that object's logged error just beside the cursor. Any failure,
		/// such as an index outside the list, is ignored.
		/// </summary>
		private void SetExecutionListToolTip(int xPos, int yPos)
		{
			BelraBex.Utils.SetToolTip(_objectExecutionList, _toolTip, xPos, yPos, ref _lastIndex, ref _lastColumnIndex);

			try
			{
				if(_lastColumnIndex == 0)
				{
					ListViewItem item = _objectExecutionList.Items[_lastIndex];
					if(item.ImageIndex == (int)EnumSmallIcons.ICO_ERROR_DURING_DISPLAY ||
						item.ImageIndex == (int)EnumSmallIcons.ICO_ERROR_DURING_EXECUTION	||
						item.ImageIndex == (int)EnumSmallIcons.ICO_ERROR_SUBMITTING_TO_MWS)
					{
						string statusMessage = Logger.GetErrorString(((ObjectInstance)item.Tag).Guid);
						if(statusMessage.Length>0)
							_toolTip.Show(statusMessage, _objectExecutionList, new Point(xPos+1, yPos+1));
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens the viewer on the current log file; nothing happens when there is no log file
		/// path.
		/// </summary>
		private void OpenLogViewer()
		{
			if (Logger.LogFilePath.Length > 0)
			{
				string[] files = { Logger.LogFilePath };
				LogViewerDialog dialog = new LogViewerDialog(files);
				dialog.DisplayLog();
			}
		}

		/// <summary>
		/// Switching to smart fetch hands control back to the fetching side: Fetch Next is
		/// disabled, flashing stops, the spinner restarts and the event is set, so a waiting fetch
		/// proceeds without a click.
		/// </summary>
		private void _smartFetchRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(FetchType != EnumDataFetch.SMART_FETCH)
			{
				FetchType = EnumDataFetch.SMART_FETCH;
				_fetchNextButton.Enabled = false;
				_flashTimer.Stop();
				StartWaitAnimation();
				_fetchNextEvent.Set();
			}
		}

		/// <summary>
		/// Switching to manual only enables Fetch Next; the event is not set, so the next wait
		/// blocks until the user clicks.
		/// </summary>
		private void _manualRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(FetchType != EnumDataFetch.MANUAL_FETCH)
			{
				FetchType = EnumDataFetch.MANUAL_FETCH;
				_fetchNextButton.Enabled = true;
			}
		}

		/// <summary>
		/// Every 200 ms tick flips _flash, so the title bar alternates between its flashed and
		/// normal state.
		/// </summary>
		private void _flashTimer_Tick(object sender, System.EventArgs e)
		{
			FlashWindow(this.Handle, _flash);
			_flash = !_flash;
		}

		/// <summary>
		/// Marks the current object as stopped and releases the waiting fetch through the event.
		/// The null times leave the time columns unchanged and only refresh the row's status.
		/// </summary>
		private void _stopFetchButton_Click(object sender, System.EventArgs e)
		{
			_currentObjectInstance.Status = EnumProcessStatus.DISPLAY_STOPPED;
			_fetchNextButton.Enabled = false;
			_stopFetchButton.Enabled = false;
		    _fetchNextEvent.Set();

			_flashTimer.Stop();
		    UpdateObjectStatus(_currentObjectInstance, null, null, null, null);
		}

		private void _clockTimer_Tick(object sender, System.EventArgs e)
		{
			// Wraps from frame 11 back to 0.
			if(++_waitIndex > 11)
				_waitIndex = 0;
			_waitPicture.Image = _waitPictures[_waitIndex].Image;
		}

		/// <summary>
		/// Position and size are saved only when not minimized, so a minimized window does not
		/// overwrite the saved placement.
		/// </summary>
		private void ExecuteStatusDialog_LocationChanged(object sender, System.EventArgs e)
		{
			if(this.WindowState != FormWindowState.Minimized)
			{
				ConfigOptions.ExecutionStatusDialogX = Location.X;
				ConfigOptions.ExecutionStatusDialogY = Location.Y;
			}
		}

		private void ExecuteStatusDialog_SizeChanged(object sender, System.EventArgs e)
		{
			if(this.WindowState != FormWindowState.Minimized)
			{
				ConfigOptions.ExecutionStatusDialogWidth = Size.Width;
				ConfigOptions.ExecutionStatusDialogHeight = Size.Height;
			}
		}

		private void _objectExecutionList_DoubleClick(object sender, System.EventArgs e)
		{
			ShowDiagnostics(false);
		}

		private void _contextMenuShowAllDiagnostics_Click(object sender, System.EventArgs e)
		{
			ShowDiagnostics(true);
		}

		private void _contextMenuShowSelectedDiagnostics_Click(object sender, System.EventArgs e)
		{
			ShowDiagnostics(false);
		}

		private void _contextMenuShowLogFile_Click(object sender, System.EventArgs e)
		{
			OpenLogViewer();
		}

		/// <summary>
		/// "Show selected" needs a selected row; "show log file" needs a log file path.
		/// </summary>
		private void _contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			_contextMenuShowSelectedDiagnostics.Enabled = _objectExecutionList.SelectedItems.Count > 0;
			_contextMenuShowLogFile.Enabled = Logger.LogFilePath.Length > 0;
		}

		/// <summary>
		/// Each value is an index into _imageListSmall, which holds 21 images (0 to 20). The order
		/// must match the image list built in InitializeComponent.
		/// </summary>
		private enum EnumSmallIcons : int
		{
			ICO_WAITING_TO_SUBMIT_TO_MWS	= 0,
			ICO_SUBMITTING_TO_MWS			= 1,
			ICO_ERROR_SUBMITTING_TO_MWS		= 2,
			ICO_ERROR_DURING_EXECUTION		= 3,
			ICO_EXECUTING					= 4,
			ICO_PROMPT_ANSWER_REQUIRED		= 5,
			ICO_EXECUTION_COMPLETE			= 6,
			ICO_CANCEL_DURING_EXECUTION		= 7,
			ICO_DISPLAY_COMPLETE			= 8,
			ICO_ERROR_DURING_DISPLAY		= 9,
			ICO_CANCEL_DURING_DISPLAY		= 10,
			ICO_CONNECTION_ERROR			= 11,
			ICO_SUBMITTED_TO_HISTORY_LIST	= 12,
			ICO_CANCEL_REQUESTED			= 13,
			ICO_DISPLAYING_ACCESS			= 14,
			ICO_DISPLAYING_EXCEL			= 15,
			ICO_DISPLAYING_POWERPOINT		= 16,
			ICO_DISPLAYING_WORD				= 17,
			ICO_DISPLAYING_DEFAULT			= 18,
			ICO_DISPLAY_STOPPED				= 19,
			ICO_FETCHING					= 20
		}
	}
}
