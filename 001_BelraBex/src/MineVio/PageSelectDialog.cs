/*
 * Lets the user build a list of report pages, where each page is one combination of elements
 * across the report's page-by attributes, and turns the checked pages into page specifications.
 * Initialization reads the page-by attributes from the report instance and restores the window
 * position and size from saved config options. Display preselects either the default page or the
 * pages the report location currently shows, then shows the form modally. Added selections are
 * expanded into every element combination by an index counter, and each row's Tag keeps its
 * element-index array for duplicate checks and for building the specifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BelraBex;
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;
using OfficeAdapters;

namespace MineVio
{
	internal class PageSelectDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Width of each attribute column when there are four or more page-by attributes; with
		/// fewer, the columns share the list's width instead.
		/// </summary>
		private const int ATTR_COLUMN_WIDTH = 152;

		private System.Windows.Forms.Button _addSelectionsButton;
		private System.Windows.Forms.Panel _availablePagesPanel;
		private System.Windows.Forms.Splitter _splitter;
		private System.Windows.Forms.Panel _selectedPagesPanel;
		private System.Windows.Forms.ListView _selectedPagesList;
		private System.Windows.Forms.StatusBar _statusBar;
		private System.Windows.Forms.Button _okButton;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.Button _clearSelectionsButton;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.StatusBarPanel _statusPanelSelectedPages;
		private System.Windows.Forms.StatusBarPanel _statusPanelPageLimit;
		private System.Windows.Forms.Button _moveUpButton;
		private System.Windows.Forms.Button _moveDownButton;
		private PageSelectControl _availablePages;

		private OfficeAdapters.Pages _displayedPages = null;

		/// <summary>
		/// Most pages the specifications may hold without asking the user; it also decides whether
		/// the status icon shows a check or an X.
		/// </summary>
		private int _pageLimit;

		/// <summary>
		/// One entry per page-by attribute; position i here matches column i of the list and slot i
		/// of every row's index array.
		/// </summary>
		private MWSPageByInfo[] _pageByInfo = null;
		private OfficeAdapters.PageSpecifications _pageSpecs = null;
		private int _dimensionality = 0;
		/// <summary>
		/// Product of every attribute's element count, kept as a double; for example, attributes
		/// with 10, 20 and 5 elements give 1000.
		/// </summary>
		private double _totalPages = 1.0;
		private ReportInstance _reportInstance = null;

		private System.Windows.Forms.ImageList _smallImageList;
		/// <summary>
		/// Tooltip state kept between MouseMove calls and updated by reference in Utils.SetToolTip;
		/// -1 is the starting value.
		/// </summary>
		private int _lastIndex = -1;
		private int _lastColumnIndex = -1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip _toolTip;



		/// <summary>
		/// Positions of images in _smallImageList, so the order must match the image stream.
		/// </summary>
		private enum EnumSmallIcons
		{
			ICO_ELEMENT = 0,
			ICO_CHECK = 1,
			ICO_X = 2,
			ICO_PAGES = 3,
			ICO_PAGE = 4,
		}

		/// <summary>
		/// Releases the icon handle created by GetHicon in SetSelectedPagesStatus.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "DestroyIcon")]
		public static extern bool DestroyIcon(IntPtr handle);
		#region Constructors
		/// <summary>
		/// With no report location, _displayedPages stays null, so Display preselects the default
		/// page.
		/// </summary>
		internal PageSelectDialog(ReportInstance reportInstance, int pageLimit)
		{
			Initialize(null, reportInstance, pageLimit);
		}

		/// <summary>
		/// The location's displayed pages become the initial selection.
		/// </summary>
		internal PageSelectDialog(ReportLocation reportLocation, int pageLimit)
		{
			Initialize(reportLocation, reportLocation.ReportInstance, pageLimit);
		}
		#endregion

		#region Public Properties
		internal OfficeAdapters.PageSpecifications PageSpecs
		{
			get
			{
				return _pageSpecs;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns false if the list could not be prefilled or an exception was shown to the user.
		/// It returns true once the dialog closes, whether by OK or Cancel, so callers must check
		/// DialogResult and PageSpecs.
		/// </summary>
		internal bool Display()
		{
			try
			{
				if (!InitializeSelections())
					return false;

				_statusPanelPageLimit.Text = Utils.GetEVRELOROfficeString("MOZ_PAGE_PANEL_LIMIT") + "  " + _pageLimit.ToString();
				SetSelectedPagesStatus();

				if (_reportInstance.ExecuteStatusDialog != null)
				{
					// When a status dialog exists, its ShowDialogDelegate is run through Invoke
					// with this form as the argument.
					_reportInstance.ExecuteStatusDialog.Invoke(_reportInstance.ExecuteStatusDialog.ShowDialogDelegate, new object[] { this });
				}
				else
				{
					ShowDialog(_reportInstance.ExecuteStatusDialog);
				}

				return true;
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(e.Message);
				return false;
			}
		}
		/// <summary>
		/// Adds every combination, then builds the specifications without a Cancel choice. If the
		/// user declines the page-limit question, the specifications are cleared and null is
		/// returned.
		/// </summary>
		internal OfficeAdapters.PageSpecifications GetAllPageSpecs()
		{
			if (AddAllSelections())
			{
				GeneratePageSpecs(false);
				if (_pageSpecs == null || _pageSpecs.Count == 0)
					return null;
				else
					return _pageSpecs;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Unlike GetAllPageSpecs, this does not turn an empty result into null.
		/// </summary>
		internal OfficeAdapters.PageSpecifications GetDefaultPageSpec()
		{
			if (AddDefaultSelection())
			{
				GeneratePageSpecs(false);
				return _pageSpecs;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Removing every row makes the count zero, so SetSelectedPagesStatus disables OK.
		/// </summary>
		internal void ClearSelections()
		{
			_selectedPagesList.Items.Clear();
			SetSelectedPagesStatus();
			_moveDownButton.Enabled = false;
			_moveUpButton.Enabled = false;
		}
		#endregion

		#region Private Methods
		private void Initialize(ReportLocation reportLocation, ReportInstance reportInstance, int pageLimit)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Initialize Members
			_reportInstance = reportInstance;
            // Negative saved coordinates are clamped to 0, and sizes at or below MinimumSize are
            // raised to it.
            int startX = ConfigOptions.PageSelectDialogX;
            int startY = ConfigOptions.PageSelectDialogY;
            int width = ConfigOptions.PageSelectDialogWidth;
            int height = ConfigOptions.PageSelectDialogHeight;

            this.Location = new System.Drawing.Point((startX >= 0) ? startX : 0, (startY >= 0) ? startY : 0);
            this.Size = new System.Drawing.Size(width <= this.MinimumSize.Width ? this.MinimumSize.Width : width, height <= this.MinimumSize.Height ? this.MinimumSize.Height : height);
            _pageSpecs = null;
			_pageLimit = pageLimit;

			// _dimensionality is the length of every index array used below.
			_pageByInfo = reportInstance.InitialExecutionInfo.ResultsInfo.PageByInfo;
			_dimensionality = _pageByInfo.Length;
			_availablePages.PageByInfo = _pageByInfo;

			_totalPages = 1.0;
			for (int i = 0; i < _dimensionality; i++)
			{
				_totalPages *= _pageByInfo[i].Elements.Length;
			}

			if (reportLocation == null)
				_displayedPages = null;
			else
				_displayedPages = reportLocation.DisplayedPages;

			this.Text = Utils.GetEVRELOROfficeString("MOZ_PAGE_SELECT_DIALOG_CAPTION", reportInstance.ReportName);
			_moveDownButton.Enabled = false;
			_moveUpButton.Enabled = false;

			// Enter adds the current selection rather than confirming the dialog.
			this.AcceptButton = _addSelectionsButton;

			_toolTip.InitialDelay = 500;
			_toolTip.ReshowDelay = 500;
			_toolTip.AutoPopDelay = 10000;
			_toolTip.Active = true;
			_mozartHelp.HelpNamespace = Utils.GetHelpFilePath();
		}

		/// <summary>
		/// Linear scan of the rows. When a row matches, it is checked again as a side effect, so
		/// re-adding an unchecked page turns it back on.
		/// </summary>
		private bool PageExists(int[] pageByIndex)
		{
			for (int i = 0; i < _selectedPagesList.Items.Count; i++)
			{
				if (PageByIndexEqual((int[])_selectedPagesList.Items[i].Tag, pageByIndex))
				{
					_selectedPagesList.Items[i].Checked = true;
					return true;
				}
			}
			return false;
		}

		private bool PageByIndexEqual(int[] index1, int[] index2)
		{
			if (index1.Length != index2.Length)
				return false;
			for (int i = 0; i < index1.Length; i++)
			{
				if (index1[i] != index2[i])
					return false;
			}

			return true;
		}

		/// <summary>
		/// selections[i] holds the chosen element indexes for attribute i, and selectionsIndex[i]
		/// picks one of them. For example, selections {{2,5},{0}} with index {1,0} gives page
		/// {5,0}. Returns false for a duplicate, or for an out-of-range index, which is logged.
		/// </summary>
		private bool AddPage(int[][] selections, int[] selectionsIndex, bool checkDuplicates)
		{
			ListViewItem item;
			int[] pageByIndex = new int[_dimensionality];
			string[] pageByName = new string[_dimensionality];

			try
			{
				for (int i = 0; i < _dimensionality; i++)
				{
					pageByIndex[i] = selections[i][selectionsIndex[i]];
					pageByName[i] = _pageByInfo[i].Elements[selections[i][selectionsIndex[i]]].DisplayName;
				}

				if (checkDuplicates && PageExists(pageByIndex))
					return false;

				// The first attribute's element name is the item text and the remaining ones
				// become subitems.
				item = _selectedPagesList.Items.Add(pageByName[0], (int)EnumSmallIcons.ICO_PAGE);
				for (int i = 1; i < selectionsIndex.Length; i++)
				{
					item.SubItems.Add(pageByName[i]);
				}
				item.Checked = true;
				// The index array is kept so later lookups need no name matching.
				item.Tag = pageByIndex;
				return true;
			}
			catch (Exception ex)
			{
				string reportGUID = "";
				if (_reportInstance != null)
					reportGUID = _reportInstance.Guid;

				Logger.WriteLogEntry("Display", "Error", "MineVio.PageSelectDialog.AddPage", reportGUID, ex.Message);
				return false;
			}
		}

		private bool InitializeSelections()
		{
			ColumnHeader header = null;
			int dimensionColumnWidth = ATTR_COLUMN_WIDTH;

			// Fewer than four attributes split the list width, less a small margin; for example,
			// width 600 with 2 attributes gives 300 - 3 = 297.
			if (_dimensionality < 4)
			{
				dimensionColumnWidth = _selectedPagesList.Width / _dimensionality - (5 - _dimensionality);
			}

			for (int i = 0; i < _dimensionality; i++)
			{
				header = new ColumnHeader();
				header.Text = _pageByInfo[i].AttrName;
				header.TextAlign = HorizontalAlignment.Left;
				header.Width = dimensionColumnWidth;
				_selectedPagesList.Columns.Add(header);
			}

			if (!_availablePages.Populate())
				return false;

			// The report location decides which rows start out selected.
			if (_displayedPages == null)
				return AddDefaultSelection();
			else
				return AddDisplayedSelection();
		}

		/// <summary>
		/// Rebuilds _pageSpecs from the checked rows in list order. When the limit is already
		/// reached and another checked row remains, the user is asked: Yes keeps the first
		/// _pageLimit specifications and returns true. No clears them and returns true, while
		/// Cancel clears them and returns false. For example, limit 2 with 3 checked rows asks at
		/// the third row.
		/// </summary>
		private bool GeneratePageSpecs(bool allowCancel)
		{
			_pageSpecs = new OfficeAdapters.PageSpecifications();

			OfficeAdapters.PageSpecification pageSpec = null;
			int[] pageByIndex = new int[_dimensionality];

			OfficeAdapters.AttributeElement attrElement;
			MessageBoxButtons qFlags;

			if (allowCancel)
				qFlags = MessageBoxButtons.YesNoCancel;
			else
				qFlags = MessageBoxButtons.YesNo;

			try
			{
				DialogResult r;

				for (int p = 0; p < _selectedPagesList.Items.Count; p++)
				{
					if (_selectedPagesList.Items[p].Checked)
					{
						// The check runs before adding, so the question appears only when more
						// rows are checked than the limit allows.
						if (_pageSpecs.Count == _pageLimit)
						{
							if ((r = Utils.DisplayEVRELOROfficeQuestion(this, Utils.GetEVRELOROfficeString("MOZ_QUESTION_DISPLAY_PAGE_LIMIT", _selectedPagesList.CheckedItems.Count.ToString("n0"), _pageLimit), qFlags, MessageBoxIcon.Question, DialogResult.Yes, BelraBex.Kernel.ConfigOptions.MessageDisplayPageOverLimit)) == DialogResult.Yes)
							{
								return true;
							}
							else
							{
								_pageSpecs.Clear();
								return r == DialogResult.No;
							}
						}
						pageSpec = new OfficeAdapters.PageSpecification(_dimensionality);
						// SubItems includes the item text itself, so this runs once per attribute.
						for (int i = 0; i < _selectedPagesList.Items[p].SubItems.Count; i++)
						{
							pageByIndex = (int[])_selectedPagesList.Items[p].Tag;
							attrElement = new OfficeAdapters.AttributeElement(_pageByInfo[i].AttrName, _pageByInfo[i].Elements[pageByIndex[i]].DisplayName, _pageByInfo[i].Elements[pageByIndex[i]].ElemID);
							pageSpec.Add(attrElement);
						}
						_pageSpecs.Add(pageSpec);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				string reportGUID = "";
				if (_reportInstance != null)
					reportGUID = _reportInstance.Guid;

				Logger.WriteLogEntry("Display", "Error", "MineVio.PageSelectDialog.GeneratePageSpecs", reportGUID, ex.Message);
				return false;
			}
		}
		/// <summary>
		/// Works like an odometer: the last position increments, and a position at its end resets
		/// to 0 and carries left. For example, with lengths {2,3}, {0,2} becomes {1,0}, and {1,2}
		/// wraps to {0,0}.
		/// </summary>
		private void AdjustIndex(int[][] selections, ref int[] selectionsIndex)
		{
			for (int i = selectionsIndex.Length - 1; i >= 0; i--)
			{
				if (selectionsIndex[i] >= selections[i].Length - 1)
				{
					selectionsIndex[i] = 0;
					continue;
				}
				else
				{
					selectionsIndex[i]++;
					break;
				}
			}
		}
		private bool AddAllSelections()
		{
			return AddSelections(_availablePages.GetAllPages());
		}
		private bool AddDefaultSelection()
		{
			return AddSelections(_availablePages.GetDefaultPage());
		}

		private bool AddDisplayedSelection()
		{
			// Each displayed page is written into column 0 of a one-wide selection with all-zero
			// indexes, so AddPage adds exactly that page. Element e of the page's spec fills
			// attribute slot e. A page that fails to add is only logged, and the method still
			// returns true.
			int[][] selections = new int[_dimensionality][];
			int[] selectionsIndex = new int[_dimensionality];

			try
			{
				for (int i = 0; i < _dimensionality; i++)
				{
					selections[i] = new int[_displayedPages.Count];
					selectionsIndex[i] = 0;
				}

				for (int p = 0; p < _displayedPages.Count; p++)
				{
					for (int e = 0; e < _displayedPages.Item(p).PageSpec.Dimensionality; e++)
					{
						selections[e][0] = GetPageByIndex(_displayedPages.Item(p).PageSpec.Item(e).AttributeName, _displayedPages.Item(p).PageSpec.Item(e).ElementID);
					}

					AddPage(selections, selectionsIndex, true);
				}
				return true;
			}
			catch (Exception ex)
			{
				string reportGUID = "";
				if (_reportInstance != null)
					reportGUID = _reportInstance.Guid;

				Logger.WriteLogEntry("Display", "Error", "MineVio.PageSelectDialog.AddDisplayedSelection", reportGUID, ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Returns the element's position within the first attribute with that name that has a
		/// matching element ID, or -1 if none matches.
		/// </summary>
		private int GetPageByIndex(string attributeName, string elementID)
		{
			for (int i = 0; i < _pageByInfo.Length; i++)
			{
				if (_pageByInfo[i].AttrName == attributeName)
				{
					for (int j = 0; j < _pageByInfo[i].Elements.Length; j++)
					{
						if (OfficeAdapters.AttributeElement.MatchElementID(_pageByInfo[i].Elements[j].ElemID, elementID))
						{
							return j;
						}
					}
				}
			}
			return -1;
		}

		private bool AddUserSelections()
		{
			return AddSelections(_availablePages.GetSelections());
		}
		/// <summary>
		/// Adds one row per combination of the chosen elements; for example, 2 and 3 chosen
		/// elements give 6 rows. The count is a long product, and an attribute with nothing chosen
		/// makes it 0, so nothing is added. Duplicates are checked only if the list already had
		/// rows when the call started.
		/// </summary>
		private bool AddSelections(int[][] selections)
		{
			bool retCode;
			long permutations;
			int addedCount = 0;
			bool checkDuplicates = _selectedPagesList.Items.Count > 0;

			try
			{
				permutations = 1;
				int[] selectionsIndex = new int[selections.Length];
				for (int i = 0; i < selections.Length; i++)
				{
					selectionsIndex[i] = 0;
					permutations *= selections[i].Length;
				}

				// BeginUpdate suspends repainting during bulk adds; the finally block always
				// restores it.
				_selectedPagesList.BeginUpdate();

				for (long p = 0; p < permutations; p++)
				{
					if (AddPage(selections, selectionsIndex, checkDuplicates))
					{
						addedCount++;
					}

					// After the last combination the counter wraps back to all zeros.
					AdjustIndex(selections, ref selectionsIndex);
				}

				retCode = true;
			}
			catch (Exception ex)
			{
				string reportGUID = "";
				if (_reportInstance != null)
					reportGUID = _reportInstance.Guid;

				Logger.WriteLogEntry("Display", "Error", "MineVio.PageSelectDialog.AddUserSelections", reportGUID, ex.Message);
				retCode = false;
			}
			finally
			{
				_selectedPagesList.EndUpdate();
			}
			return retCode;
		}

		/// <summary>
		/// Counts the checked rows, shows that count against _totalPages, and sets the icon: a
		/// check for 1 to _pageLimit pages, otherwise an X.
		/// </summary>
		private void SetSelectedPagesStatus()
		{
			int cnt = 0;
			for (int i = 0; i < _selectedPagesList.Items.Count; i++)
			{
				if (_selectedPagesList.Items[i].Checked)
				{
					cnt++;
				}
			}
			_statusPanelSelectedPages.Text = Utils.GetEVRELOROfficeString("MOZ_PAGE_PANEL_SELECTED", cnt.ToString("n0"), _totalPages.ToString("n0"));

			IntPtr h;
			if (cnt > 0 && cnt <= _pageLimit)
			{
				h = new Bitmap(_smallImageList.Images[(int)EnumSmallIcons.ICO_CHECK]).GetHicon();
			}
			else
			{
				h = new Bitmap(_smallImageList.Images[(int)EnumSmallIcons.ICO_X]).GetHicon();
			}
			// The previous icon's handle is destroyed before it is replaced, so repeated refreshes
			// do not pile up icon handles.
			if (System.IntPtr.Zero != _statusPanelPageLimit.Icon.Handle)
			{
				DestroyIcon(_statusPanelPageLimit.Icon.Handle);
			}
			_statusPanelPageLimit.Icon = Icon.FromHandle(h);

			// OK stays enabled even above the limit, because GeneratePageSpecs handles the limit.
			_okButton.Enabled = (cnt > 0);
		}

		private void _addSelectionsButton_Click(object sender, System.EventArgs e)
		{
			AddUserSelections();
			SetSelectedPagesStatus();
		}

		/// <summary>
		/// Centers the Add and Clear buttons on the form's midline with a 6-pixel gap and saves the
		/// size, except while minimized.
		/// </summary>
		private void PageSelectDialog_SizeChanged(object sender, System.EventArgs e)
		{
			if (this.WindowState != FormWindowState.Minimized)
			{
				_addSelectionsButton.Left = (this.Width / 2) - _addSelectionsButton.Width - 3;
				_clearSelectionsButton.Left = (this.Width / 2) + 3;
				ConfigOptions.PageSelectDialogWidth = this.Width;
				ConfigOptions.PageSelectDialogHeight = this.Height;
			}
		}

		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// If the user cancels the limit question or an error is logged, the dialog stays open.
		/// </summary>
		private void _okButton_Click(object sender, System.EventArgs e)
		{
			if (GeneratePageSpecs(true))
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void _selectedPagesList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Column values are compared as text.
			Utils.SortListViewColumns(_selectedPagesList, e.Column, ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_TEXT);
		}

		private void _clearSelectionsButton_Click(object sender, System.EventArgs e)
		{
			ClearSelections();
		}

		/// <summary>
		/// Double-clicking a row can toggle its checkbox, so the count is refreshed.
		/// </summary>
		private void _selectedPagesList_DoubleClick(object sender, System.EventArgs e)
		{
			SetSelectedPagesStatus();
		}

		/// <summary>
		/// A keyboard toggle such as the space bar also changes the count.
		/// </summary>
		private void _selectedPagesList_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			SetSelectedPagesStatus();
		}

		private void _selectedPagesList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// move is -1 or +1. The sorter is cleared first so the inserted row stays at its new
		/// position rather than being re-sorted. Button enabling in SelectedIndexChanged keeps the
		/// target index inside the list.
		/// </summary>
		private void MoveSelectedPage(int move)
		{
			try
			{
				_selectedPagesList.BeginUpdate();
				_selectedPagesList.ListViewItemSorter = null;
				int newItemIndex = _selectedPagesList.SelectedIndices[0];
				ListViewItem itemToMove = _selectedPagesList.Items[newItemIndex];

				_selectedPagesList.Items.RemoveAt(newItemIndex);
				_selectedPagesList.Items.Insert(newItemIndex + move, itemToMove);
				_selectedPagesList.Select();
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "MineVio.PageSelectDialog.MoveSelectedPage", ex.Message);
			}
			finally
			{
				_selectedPagesList.EndUpdate();
			}
		}
		private void _moveUpButton_Click(object sender, System.EventArgs e)
		{
			MoveSelectedPage(-1);
		}

		private void _moveDownButton_Click(object sender, System.EventArgs e)
		{
			MoveSelectedPage(1);
		}

		/// <summary>
		/// Moving is offered only with exactly one selected row among two or more, and only toward
		/// a side that has a neighbor.
		/// </summary>
		private void _selectedPagesList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_moveDownButton.Enabled = false;
			_moveUpButton.Enabled = false;
			if (_selectedPagesList.Items.Count > 1 && _selectedPagesList.SelectedIndices.Count == 1)
			{
				if (_selectedPagesList.SelectedIndices[0] > 0)
					_moveUpButton.Enabled = true;
				if (_selectedPagesList.SelectedIndices[0] < _selectedPagesList.Items.Count - 1)
					_moveDownButton.Enabled = true;
			}
		}

		/// <summary>
		/// Saves the position for the next time the dialog opens, except while minimized.
		/// </summary>
		private void PageSelectDialog_LocationChanged(object sender, System.EventArgs e)
		{
			if (this.WindowState != FormWindowState.Minimized)
			{
				ConfigOptions.PageSelectDialogX = this.Location.X;
				ConfigOptions.PageSelectDialogY = this.Location.Y;
			}
		}

		/// <summary>
		/// Keeps the status bar and OK button in step with every checkbox change.
		/// </summary>
		private void _selectedPagesList_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			SetSelectedPagesStatus();
		}

		private void _selectedPagesList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Utils.SetToolTip(_selectedPagesList, _toolTip, e.X, e.Y, ref _lastIndex, ref _lastColumnIndex);
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSelectDialog));
            this._availablePagesPanel = new System.Windows.Forms.Panel();
            this._availablePages = new MineVio.PageSelectControl();
            this._splitter = new System.Windows.Forms.Splitter();
            this._selectedPagesPanel = new System.Windows.Forms.Panel();
            this._moveDownButton = new System.Windows.Forms.Button();
            this._moveUpButton = new System.Windows.Forms.Button();
            this._clearSelectionsButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this._okButton = new System.Windows.Forms.Button();
            this._addSelectionsButton = new System.Windows.Forms.Button();
            this._selectedPagesList = new System.Windows.Forms.ListView();
            this._smallImageList = new System.Windows.Forms.ImageList(this.components);
            this._statusBar = new System.Windows.Forms.StatusBar();
            this._statusPanelSelectedPages = new System.Windows.Forms.StatusBarPanel();
            this._statusPanelPageLimit = new System.Windows.Forms.StatusBarPanel();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._availablePagesPanel.SuspendLayout();
            this._selectedPagesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._statusPanelSelectedPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusPanelPageLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // _availablePagesPanel
            // 
            this._availablePagesPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._availablePagesPanel.Controls.Add(this._availablePages);
            resources.ApplyResources(this._availablePagesPanel, "_availablePagesPanel");
            this._mozartHelp.SetHelpString(this._availablePagesPanel, resources.GetString("_availablePagesPanel.HelpString"));
            this._availablePagesPanel.Name = "_availablePagesPanel";
            this._mozartHelp.SetShowHelp(this._availablePagesPanel, ((bool)(resources.GetObject("_availablePagesPanel.ShowHelp"))));
            // 
            // _availablePages
            // 
            resources.ApplyResources(this._availablePages, "_availablePages");
            this._availablePages.BackColor = System.Drawing.SystemColors.ControlDark;
            this._availablePages.ForeColor = System.Drawing.SystemColors.ControlLight;
            this._availablePages.Name = "_availablePages";
            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.Name = "_splitter";
            this._mozartHelp.SetShowHelp(this._splitter, ((bool)(resources.GetObject("_splitter.ShowHelp"))));
            this._splitter.TabStop = false;
            // 
            // _selectedPagesPanel
            // 
            this._selectedPagesPanel.Controls.Add(this._moveDownButton);
            this._selectedPagesPanel.Controls.Add(this._moveUpButton);
            this._selectedPagesPanel.Controls.Add(this._clearSelectionsButton);
            this._selectedPagesPanel.Controls.Add(this._cancelButton);
            this._selectedPagesPanel.Controls.Add(this._okButton);
            this._selectedPagesPanel.Controls.Add(this._addSelectionsButton);
            this._selectedPagesPanel.Controls.Add(this._selectedPagesList);
            resources.ApplyResources(this._selectedPagesPanel, "_selectedPagesPanel");
            this._mozartHelp.SetHelpString(this._selectedPagesPanel, resources.GetString("_selectedPagesPanel.HelpString"));
            this._selectedPagesPanel.MinimumSize = new System.Drawing.Size(608, 256);
            this._selectedPagesPanel.Name = "_selectedPagesPanel";
            this._mozartHelp.SetShowHelp(this._selectedPagesPanel, ((bool)(resources.GetObject("_selectedPagesPanel.ShowHelp"))));
            // 
            // _moveDownButton
            // 
            resources.ApplyResources(this._moveDownButton, "_moveDownButton");
            this._mozartHelp.SetHelpString(this._moveDownButton, resources.GetString("_moveDownButton.HelpString"));
            this._moveDownButton.Name = "_moveDownButton";
            this._mozartHelp.SetShowHelp(this._moveDownButton, ((bool)(resources.GetObject("_moveDownButton.ShowHelp"))));
            this._moveDownButton.Click += new System.EventHandler(this._moveDownButton_Click);
            // 
            // _moveUpButton
            // 
            resources.ApplyResources(this._moveUpButton, "_moveUpButton");
            this._mozartHelp.SetHelpString(this._moveUpButton, resources.GetString("_moveUpButton.HelpString"));
            this._moveUpButton.Name = "_moveUpButton";
            this._mozartHelp.SetShowHelp(this._moveUpButton, ((bool)(resources.GetObject("_moveUpButton.ShowHelp"))));
            this._moveUpButton.Click += new System.EventHandler(this._moveUpButton_Click);
            // 
            // _clearSelectionsButton
            // 
            this._mozartHelp.SetHelpString(this._clearSelectionsButton, resources.GetString("_clearSelectionsButton.HelpString"));
            resources.ApplyResources(this._clearSelectionsButton, "_clearSelectionsButton");
            this._clearSelectionsButton.Name = "_clearSelectionsButton";
            this._mozartHelp.SetShowHelp(this._clearSelectionsButton, ((bool)(resources.GetObject("_clearSelectionsButton.ShowHelp"))));
            this._clearSelectionsButton.Click += new System.EventHandler(this._clearSelectionsButton_Click);
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._mozartHelp.SetHelpString(this._cancelButton, resources.GetString("_cancelButton.HelpString"));
            this._cancelButton.Name = "_cancelButton";
            this._mozartHelp.SetShowHelp(this._cancelButton, ((bool)(resources.GetObject("_cancelButton.ShowHelp"))));
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // _okButton
            // 
            resources.ApplyResources(this._okButton, "_okButton");
            this._mozartHelp.SetHelpString(this._okButton, resources.GetString("_okButton.HelpString"));
            this._okButton.Name = "_okButton";
            this._mozartHelp.SetShowHelp(this._okButton, ((bool)(resources.GetObject("_okButton.ShowHelp"))));
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _addSelectionsButton
            // 
            resources.ApplyResources(this._addSelectionsButton, "_addSelectionsButton");
            this._mozartHelp.SetHelpString(this._addSelectionsButton, resources.GetString("_addSelectionsButton.HelpString"));
            this._addSelectionsButton.Name = "_addSelectionsButton";
            this._mozartHelp.SetShowHelp(this._addSelectionsButton, ((bool)(resources.GetObject("_addSelectionsButton.ShowHelp"))));
            this._addSelectionsButton.Click += new System.EventHandler(this._addSelectionsButton_Click);
            // 
            // _selectedPagesList
            // 
            resources.ApplyResources(this._selectedPagesList, "_selectedPagesList");
            this._selectedPagesList.CheckBoxes = true;
            this._selectedPagesList.FullRowSelect = true;
            this._mozartHelp.SetHelpString(this._selectedPagesList, resources.GetString("_selectedPagesList.HelpString"));
            this._selectedPagesList.Name = "_selectedPagesList";
            this._mozartHelp.SetShowHelp(this._selectedPagesList, ((bool)(resources.GetObject("_selectedPagesList.ShowHelp"))));
            this._selectedPagesList.SmallImageList = this._smallImageList;
            this._selectedPagesList.UseCompatibleStateImageBehavior = false;
            this._selectedPagesList.View = System.Windows.Forms.View.Details;
            this._selectedPagesList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this._selectedPagesList_ItemChecked);
            this._selectedPagesList.SelectedIndexChanged += new System.EventHandler(this._selectedPagesList_SelectedIndexChanged);
            this._selectedPagesList.DoubleClick += new System.EventHandler(this._selectedPagesList_DoubleClick);
            this._selectedPagesList.MouseUp += new System.Windows.Forms.MouseEventHandler(this._selectedPagesList_MouseUp);
            this._selectedPagesList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._selectedPagesList_ColumnClick);
            this._selectedPagesList.MouseMove += new System.Windows.Forms.MouseEventHandler(this._selectedPagesList_MouseMove);
            this._selectedPagesList.KeyUp += new System.Windows.Forms.KeyEventHandler(this._selectedPagesList_KeyUp);
            // 
            // _smallImageList
            // 
            this._smallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_smallImageList.ImageStream")));
            this._smallImageList.TransparentColor = System.Drawing.Color.Transparent;
            this._smallImageList.Images.SetKeyName(0, "");
            this._smallImageList.Images.SetKeyName(1, "");
            this._smallImageList.Images.SetKeyName(2, "");
            this._smallImageList.Images.SetKeyName(3, "");
            this._smallImageList.Images.SetKeyName(4, "");
            // 
            // _statusBar
            // 
            this._mozartHelp.SetHelpString(this._statusBar, resources.GetString("_statusBar.HelpString"));
            resources.ApplyResources(this._statusBar, "_statusBar");
            this._statusBar.Name = "_statusBar";
            this._statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this._statusPanelSelectedPages,
            this._statusPanelPageLimit});
            this._mozartHelp.SetShowHelp(this._statusBar, ((bool)(resources.GetObject("_statusBar.ShowHelp"))));
            this._statusBar.ShowPanels = true;
            // 
            // _statusPanelSelectedPages
            // 
            this._statusPanelSelectedPages.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            resources.ApplyResources(this._statusPanelSelectedPages, "_statusPanelSelectedPages");
            // 
            // _statusPanelPageLimit
            // 
            resources.ApplyResources(this._statusPanelPageLimit, "_statusPanelPageLimit");
            // 
            // PageSelectDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._statusBar);
            this.Controls.Add(this._selectedPagesPanel);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._availablePagesPanel);
            this.MinimizeBox = false;
            this.Name = "PageSelectDialog";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.SizeChanged += new System.EventHandler(this.PageSelectDialog_SizeChanged);
            this.LocationChanged += new System.EventHandler(this.PageSelectDialog_LocationChanged);
            this._availablePagesPanel.ResumeLayout(false);
            this._selectedPagesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._statusPanelSelectedPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusPanelPageLimit)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the components container, which owns the image list and tooltip.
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
