/*
 * Windows Forms dialogs and an owner-drawn combo box. The two download dialogs each open a web
 * page and then swap their Cancel button for OK. ImageCombo paints ImageComboItem entries with an
 * optional image, colour, bold mark and indent. LayoutSelectDialog lists a document's layout
 * options as check boxes, flags the layouts already in use, lets the user reorder them and builds
 * SelectedLayouts when OK is pressed. LoginDialog collects a login ID and password; the caller
 * reads LoginID, Password and IsCancelled after it closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using MozartAddIn.EVRELORWebServices;

namespace MineVio
{
	internal class GetFlashPlayerDialog : Form
	{
		private Label _labelNeedFlash;

		private Button _cancelButton;

		private HelpProvider _mozartHelp;

		private Button _okButton;

		private Button _getFlashButton;

		internal GetFlashPlayerDialog()
		{
			InitializeComponent();
			// OK starts hidden, so until the download page is opened the user sees only Cancel and
			// the download button.
			_okButton.Visible = false;
		}

		private void _getFlashButton_Click(object sender, EventArgs e)
		{
			// After the page is launched, Cancel is hidden and OK shown; OK's DialogResult closes
			// the dialog with DialogResult.OK.
			BelraBex.Utils.LaunchInternetExplorer("http://www.adobe.com/go/getflashplayer");
			_cancelButton.Visible = false;
			_okButton.Visible = true;
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(GetFlashPlayerDialog));
			_labelNeedFlash = new Label();
			_getFlashButton = new Button();
			_cancelButton = new Button();
			_mozartHelp = new HelpProvider();
			_okButton = new Button();
			SuspendLayout();
			componentResourceManager.ApplyResources(_labelNeedFlash, "_labelNeedFlash");
			_labelNeedFlash.Name = "_labelNeedFlash";
			_mozartHelp.SetShowHelp(_labelNeedFlash, (bool)componentResourceManager.GetObject("_labelNeedFlash.ShowHelp"));
			componentResourceManager.ApplyResources(_getFlashButton, "_getFlashButton");
			_getFlashButton.Name = "_getFlashButton";
			_mozartHelp.SetShowHelp(_getFlashButton, (bool)componentResourceManager.GetObject("_getFlashButton.ShowHelp"));
			_getFlashButton.Click += _getFlashButton_Click;
			_cancelButton.DialogResult = DialogResult.Cancel;
			componentResourceManager.ApplyResources(_cancelButton, "_cancelButton");
			_cancelButton.Name = "_cancelButton";
			_mozartHelp.SetShowHelp(_cancelButton, (bool)componentResourceManager.GetObject("_cancelButton.ShowHelp"));
			_okButton.DialogResult = DialogResult.OK;
			componentResourceManager.ApplyResources(_okButton, "_okButton");
			_okButton.Name = "_okButton";
			_mozartHelp.SetShowHelp(_okButton, (bool)componentResourceManager.GetObject("_okButton.ShowHelp"));
			AutoScaleMode = AutoScaleMode.None;
			CancelButton = _cancelButton;
			componentResourceManager.ApplyResources(this, "$this");
			ControlBox = false;
			Controls.Add(_okButton);
			Controls.Add(_cancelButton);
			Controls.Add(_getFlashButton);
			Controls.Add(_labelNeedFlash);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "GetFlashPlayerDialog";
			_mozartHelp.SetShowHelp(this, (bool)componentResourceManager.GetObject("$this.ShowHelp"));
			ShowInTaskbar = false;
			ResumeLayout(false);
		}
	}

	internal class GetPDFReaderDialog : Form
	{
		private Label _labelNeedReader;

		private Button _cancelButton;

		private HelpProvider _mozartHelp;

		private Button _okButton;

		private Button _getReaderButton;

		internal GetPDFReaderDialog()
		{
			InitializeComponent();
			_okButton.Visible = false;
		}

		private void _getReaderButton_Click(object sender, EventArgs e)
		{
			// Passes the page address to Process.Start, which opens it with the system's default
			// handler.
			Process.Start("http://www.adobe.com/products/acrobat/readstep2.html");
			_cancelButton.Visible = false;
			_okButton.Visible = true;
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(GetPDFReaderDialog));
			_labelNeedReader = new Label();
			_getReaderButton = new Button();
			_cancelButton = new Button();
			_mozartHelp = new HelpProvider();
			_okButton = new Button();
			SuspendLayout();
			componentResourceManager.ApplyResources(_labelNeedReader, "_labelNeedReader");
			_labelNeedReader.Name = "_labelNeedReader";
			_mozartHelp.SetShowHelp(_labelNeedReader, (bool)componentResourceManager.GetObject("_labelNeedReader.ShowHelp"));
			componentResourceManager.ApplyResources(_getReaderButton, "_getReaderButton");
			_getReaderButton.Name = "_getReaderButton";
			_mozartHelp.SetShowHelp(_getReaderButton, (bool)componentResourceManager.GetObject("_getReaderButton.ShowHelp"));
			_getReaderButton.Click += _getReaderButton_Click;
			_cancelButton.DialogResult = DialogResult.Cancel;
			componentResourceManager.ApplyResources(_cancelButton, "_cancelButton");
			_cancelButton.Name = "_cancelButton";
			_mozartHelp.SetShowHelp(_cancelButton, (bool)componentResourceManager.GetObject("_cancelButton.ShowHelp"));
			_okButton.DialogResult = DialogResult.OK;
			componentResourceManager.ApplyResources(_okButton, "_okButton");
			_okButton.Name = "_okButton";
			_mozartHelp.SetShowHelp(_okButton, (bool)componentResourceManager.GetObject("_okButton.ShowHelp"));
			AutoScaleMode = AutoScaleMode.None;
			CancelButton = _cancelButton;
			componentResourceManager.ApplyResources(this, "$this");
			ControlBox = false;
			Controls.Add(_okButton);
			Controls.Add(_cancelButton);
			Controls.Add(_getReaderButton);
			Controls.Add(_labelNeedReader);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "GetPDFReaderDialog";
			_mozartHelp.SetShowHelp(this, (bool)componentResourceManager.GetObject("$this.ShowHelp"));
			ShowInTaskbar = false;
			ResumeLayout(false);
		}
	}

	public class ImageCombo : ComboBox
	{
		/// <summary>
		/// When true, each item's image and text are shifted right by 4 pixels per item index.
		/// </summary>
		private bool _indent;

		private ImageList _imgs = new ImageList();

		/// <summary>
		/// OwnerDrawFixed makes the ComboBox call OnDrawItem for every item, so all painting goes
		/// through the override below.
		/// </summary>
		public ImageCombo() => DrawMode = DrawMode.OwnerDrawFixed;

		public ImageList ImageList
		{
			get => _imgs;
			set => _imgs = value;
		}

		public bool Indent
		{
			get => _indent;
			set => _indent = value;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			e.DrawFocusRectangle();
			// An index below zero means no item is being drawn, as in the edit area with nothing
			// selected; the combo's Text is drawn offset by the image width so it lines up with
			// item text.
			if (e.Index < 0)
			{
				e.Graphics.DrawString(base.Text, e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left + _imgs.ImageSize.Width, e.Bounds.Top);
			}
			else
			{
				if (base.Items[e.Index].GetType() == typeof(ImageComboItem))
				{
					ImageComboItem imageComboItem = (ImageComboItem)base.Items[e.Index];
					// Transparent serves as the "no colour chosen" value, so such items use the
					// default foreground colour.
					Color color = ((imageComboItem.ForeColor == Color.FromKnownColor(KnownColor.Transparent)) ? e.ForeColor : imageComboItem.ForeColor);
					Font font = ((!imageComboItem.Mark) ? e.Font : new Font(e.Font, FontStyle.Bold));
					// ImageIndex -1 means no image, but the text is still offset by the image
					// width so all item text starts in the same column.
					if (imageComboItem.ImageIndex != -1)
					{
						int imageLeft = e.Bounds.Left;
						if (_indent)
						{
							// For example, the item at index 3 is drawn 12 pixels further right.
							int indentWidth = e.Index * 4;
							imageLeft += indentWidth;
						}
						ImageList.Draw(e.Graphics, imageLeft, e.Bounds.Top, imageComboItem.ImageIndex);
						e.Graphics.DrawString(imageComboItem.Text, font, new SolidBrush(color), imageLeft + _imgs.ImageSize.Width, e.Bounds.Top);
					}
					else
					{
						e.Graphics.DrawString(imageComboItem.Text, font, new SolidBrush(color), e.Bounds.Left + _imgs.ImageSize.Width, e.Bounds.Top);
					}
				}
				else
				{
					// Items that are not ImageComboItem are drawn with ToString, the default font
					// and colour, and no image.
					e.Graphics.DrawString(base.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left + _imgs.ImageSize.Width, e.Bounds.Top);
				}
			}
			base.OnDrawItem(e);
		}
	}

	internal class ImageComboItem
	{
		private bool mark;

		private object tag;

		private string text;

		/// <summary>
		/// Transparent is the default meaning "use the list's foreground colour" when drawn by
		/// ImageCombo.
		/// </summary>
		private Color forecolor = Color.FromKnownColor(KnownColor.Transparent);

		/// <summary>
		/// -1 is the default meaning "no image".
		/// </summary>
		private int imageindex = -1;

		public ImageComboItem()
		{
		}

		public ImageComboItem(string Text) => text = Text;

		public ImageComboItem(string Text, int ImageIndex)
		{
			text = Text;
			imageindex = ImageIndex;
		}

		public ImageComboItem(string Text, int ImageIndex, object Tag)
		{
			text = Text;
			imageindex = ImageIndex;
			tag = Tag;
		}

		public ImageComboItem(string Text, int ImageIndex, bool Mark)
		{
			text = Text;
			imageindex = ImageIndex;
			mark = Mark;
		}

		public ImageComboItem(string Text, int ImageIndex, bool Mark, Color ForeColor)
		{
			text = Text;
			imageindex = ImageIndex;
			mark = Mark;
			forecolor = ForeColor;
		}

		public ImageComboItem(string Text, int ImageIndex, bool Mark, Color ForeColor, object Tag)
		{
			text = Text;
			imageindex = ImageIndex;
			mark = Mark;
			forecolor = ForeColor;
			tag = Tag;
		}

		public Color ForeColor
		{
			get => forecolor;
			set => forecolor = value;
		}

		public int ImageIndex
		{
			get => imageindex;
			set => imageindex = value;
		}

		public bool Mark
		{
			get => mark;
			set => mark = value;
		}

		public object Tag
		{
			get => tag;
			set => tag = value;
		}

		public string Text
		{
			get => text;
			set => text = value;
		}

		public override string ToString() => text;
	}

	internal class LayoutSelectDialog : Form
	{
		protected BelraBex.RSLocation _rsLoc;

		protected BelraBex.RSDocumentInstance _docInstance;

		/// <summary>
		/// Stays null until OK is pressed, then holds the layouts to apply, in list order.
		/// </summary>
		protected List<BelraBex.LayoutInfo> _selectedLayouts;

		private IContainer components;

		private Button _okButton;

		private Button _cancelButton;

		private Label _availableLayoutsLabel;

		private ListView _availableLayoutsList;

		private ImageList _imageListSmall;

		private HelpProvider _mozartHelp;

		private Button _moveDownButton;

		private Button _moveUpButton;

		internal LayoutSelectDialog(BelraBex.RSLocation rsLoc, BelraBex.RSDocumentInstance docInstance)
		{
			Initialize(rsLoc, docInstance);
			_mozartHelp.HelpNamespace = BelraBex.Utils.GetHelpFilePath();
			Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_LAYOUT_SELECT_DIALOG_CAPTION", docInstance.DocumentName);
		}

		/// <summary>
		/// Adds one checked list item per layout option, keyed by its ID with the LayoutInfo as
		/// Tag, then flags as REFRESH each layout the location already uses. Those used layouts are
		/// looked up by ID key, so each must match an option added here, or the key lookup returns
		/// null and reading Tag throws.
		/// </summary>
		protected bool Initialize(BelraBex.RSLocation rsLoc, BelraBex.RSDocumentInstance docInstance)
		{
			ListViewItem listViewItem = null;
			_rsLoc = rsLoc;
			_docInstance = docInstance;
			InitializeComponent();
			foreach (MWSRSLayoutInfo layoutOption in docInstance.LayoutOptions)
			{
				BelraBex.LayoutInfo layoutInfo = new BelraBex.LayoutInfo(layoutOption);
				listViewItem = _availableLayoutsList.Items.Add(layoutInfo.ID, layoutInfo.Name, 0);
				listViewItem.Tag = layoutInfo;
				listViewItem.Checked = true;
			}
			List<BelraBex.LayoutInfo> layoutsUsed = null;
			// Passed by reference to DetermineLayoutsUsed; its value after the call is not read
			// here.
			bool throwExceptionOnWarning = true;
			rsLoc.DetermineLayoutsUsed(ref layoutsUsed, ref throwExceptionOnWarning);
			if (layoutsUsed.Count > 0)
			{
				BelraBex.LayoutInfo layoutInfo2 = null;
				for (int i = 0; i < layoutsUsed.Count; i++)
				{
					layoutInfo2 = (BelraBex.LayoutInfo)_availableLayoutsList.Items[layoutsUsed[i].ID].Tag;
					layoutInfo2.SelectionType = BelraBex.LayoutInfo.EnumSelectionType.LAYOUTSELECTION_REFRESH;
					_availableLayoutsList.Items[layoutsUsed[i].ID].Checked = true;
				}
			}
			// The move buttons stay disabled until exactly one item is selected.
			_moveDownButton.Enabled = false;
			_moveUpButton.Enabled = false;
			return true;
		}

		internal List<BelraBex.LayoutInfo> SelectedLayouts => _selectedLayouts;

		/// <summary>
		/// With a status dialog, the form is shown through that dialog's Invoke and
		/// ShowDialogDelegate so it opens on the status dialog's thread; otherwise ShowDialog gets
		/// a null owner. The result is always true; callers read DialogResult and SelectedLayouts
		/// instead.
		/// </summary>
		internal bool Display()
		{
			if (_docInstance.ExecuteStatusDialog != null)
			{
				object[] args = new object[1] { this };
				_docInstance.ExecuteStatusDialog.Invoke(_docInstance.ExecuteStatusDialog.ShowDialogDelegate, args);
			}
			else
			{
				ShowDialog(_docInstance.ExecuteStatusDialog);
			}
			return true;
		}

		/// <summary>
		/// Moves the selected item by removing and reinserting it; move is -1 or +1. For example,
		/// the item at index 2 with move -1 is removed and reinserted at index 1. The sorter is
		/// cleared so the new position sticks, exceptions are swallowed, and EndUpdate always runs.
		/// </summary>
		private void MoveSelectedLayout(int move)
		{
			try
			{
				_availableLayoutsList.BeginUpdate();
				_availableLayoutsList.ListViewItemSorter = null;
				int selectedIndex = _availableLayoutsList.SelectedIndices[0];
				ListViewItem selectedItem = _availableLayoutsList.Items[selectedIndex];
				_availableLayoutsList.Items.RemoveAt(selectedIndex);
				_availableLayoutsList.Items.Insert(selectedIndex + move, selectedItem);
				_availableLayoutsList.Select();
			}
			catch
			{
			}
			finally
			{
				_availableLayoutsList.EndUpdate();
			}
		}

		/// <summary>
		/// Checked items are added as they are. An unchecked item flagged REFRESH is switched to
		/// CLEAR and added too, while other unchecked items are left out. The list order, including
		/// any moves, becomes the order of SelectedLayouts.
		/// </summary>
		private void _okButton_Click(object sender, EventArgs e)
		{
			_selectedLayouts = new List<BelraBex.LayoutInfo>();
			BelraBex.LayoutInfo layoutInfo = null;
			for (int i = 0; i < _availableLayoutsList.Items.Count; i++)
			{
				if (_availableLayoutsList.Items[i].Checked)
				{
					_selectedLayouts.Add((BelraBex.LayoutInfo)_availableLayoutsList.Items[i].Tag);
					continue;
				}
				layoutInfo = (BelraBex.LayoutInfo)_availableLayoutsList.Items[i].Tag;
				if (layoutInfo.SelectionType == BelraBex.LayoutInfo.EnumSelectionType.LAYOUTSELECTION_REFRESH)
				{
					layoutInfo.SelectionType = BelraBex.LayoutInfo.EnumSelectionType.LAYOUTSELECTION_CLEAR;
					_selectedLayouts.Add(layoutInfo);
				}
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void _cancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void _moveUpButton_Click(object sender, EventArgs e) => MoveSelectedLayout(-1);

		private void _moveDownButton_Click(object sender, EventArgs e) => MoveSelectedLayout(1);

		/// <summary>
		/// Up is enabled only off the first row and Down only off the last. For example, with three
		/// items and index 0 selected, only Down is enabled.
		/// </summary>
		private void _availableLayoutsList_SelectedIndexChanged(object sender, EventArgs e)
		{
			_moveDownButton.Enabled = false;
			_moveUpButton.Enabled = false;
			if (_availableLayoutsList.Items.Count > 1 && _availableLayoutsList.SelectedIndices.Count == 1)
			{
				if (_availableLayoutsList.SelectedIndices[0] > 0)
				{
					_moveUpButton.Enabled = true;
				}
				if (_availableLayoutsList.SelectedIndices[0] < _availableLayoutsList.Items.Count - 1)
				{
					_moveDownButton.Enabled = true;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components owns _imageListSmall, so disposing it also frees the image list.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(LayoutSelectDialog));
			_okButton = new Button();
			_cancelButton = new Button();
			_availableLayoutsLabel = new Label();
			_availableLayoutsList = new ListView();
			_imageListSmall = new ImageList(components);
			_mozartHelp = new HelpProvider();
			_moveDownButton = new Button();
			_moveUpButton = new Button();
			SuspendLayout();
			componentResourceManager.ApplyResources(_okButton, "_okButton");
			_okButton.DialogResult = DialogResult.OK;
			_mozartHelp.SetHelpString(_okButton, componentResourceManager.GetString("_okButton.HelpString"));
			_okButton.Name = "_okButton";
			_mozartHelp.SetShowHelp(_okButton, (bool)componentResourceManager.GetObject("_okButton.ShowHelp"));
			_okButton.UseVisualStyleBackColor = true;
			_okButton.Click += _okButton_Click;
			componentResourceManager.ApplyResources(_cancelButton, "_cancelButton");
			_cancelButton.DialogResult = DialogResult.Cancel;
			_mozartHelp.SetHelpString(_cancelButton, componentResourceManager.GetString("_cancelButton.HelpString"));
			_cancelButton.Name = "_cancelButton";
			_mozartHelp.SetShowHelp(_cancelButton, (bool)componentResourceManager.GetObject("_cancelButton.ShowHelp"));
			_cancelButton.UseVisualStyleBackColor = true;
			_cancelButton.Click += _cancelButton_Click;
			_mozartHelp.SetHelpString(_availableLayoutsLabel, componentResourceManager.GetString("_availableLayoutsLabel.HelpString"));
			componentResourceManager.ApplyResources(_availableLayoutsLabel, "_availableLayoutsLabel");
			_availableLayoutsLabel.Name = "_availableLayoutsLabel";
			_mozartHelp.SetShowHelp(_availableLayoutsLabel, (bool)componentResourceManager.GetObject("_availableLayoutsLabel.ShowHelp"));
			_availableLayoutsList.AllowDrop = true;
			componentResourceManager.ApplyResources(_availableLayoutsList, "_availableLayoutsList");
			_availableLayoutsList.CheckBoxes = true;
			_mozartHelp.SetHelpString(_availableLayoutsList, componentResourceManager.GetString("_availableLayoutsList.HelpString"));
			_availableLayoutsList.Name = "_availableLayoutsList";
			_mozartHelp.SetShowHelp(_availableLayoutsList, (bool)componentResourceManager.GetObject("_availableLayoutsList.ShowHelp"));
			_availableLayoutsList.SmallImageList = _imageListSmall;
			_availableLayoutsList.UseCompatibleStateImageBehavior = false;
			_availableLayoutsList.View = View.List;
			_availableLayoutsList.SelectedIndexChanged += _availableLayoutsList_SelectedIndexChanged;
			_imageListSmall.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("_imageListSmall.ImageStream");
			_imageListSmall.TransparentColor = Color.Transparent;
			_imageListSmall.Images.SetKeyName(0, "RSDocument.ico");
			componentResourceManager.ApplyResources(_moveDownButton, "_moveDownButton");
			_mozartHelp.SetHelpString(_moveDownButton, componentResourceManager.GetString("_moveDownButton.HelpString"));
			_moveDownButton.Name = "_moveDownButton";
			_mozartHelp.SetShowHelp(_moveDownButton, (bool)componentResourceManager.GetObject("_moveDownButton.ShowHelp"));
			_moveDownButton.Click += _moveDownButton_Click;
			componentResourceManager.ApplyResources(_moveUpButton, "_moveUpButton");
			_mozartHelp.SetHelpString(_moveUpButton, componentResourceManager.GetString("_moveUpButton.HelpString"));
			_moveUpButton.Name = "_moveUpButton";
			_mozartHelp.SetShowHelp(_moveUpButton, (bool)componentResourceManager.GetObject("_moveUpButton.ShowHelp"));
			_moveUpButton.Click += _moveUpButton_Click;
			AutoScaleMode = AutoScaleMode.None;
			componentResourceManager.ApplyResources(this, "$this");
			Controls.Add(_moveDownButton);
			Controls.Add(_moveUpButton);
			Controls.Add(_availableLayoutsList);
			Controls.Add(_availableLayoutsLabel);
			Controls.Add(_cancelButton);
			Controls.Add(_okButton);
			HelpButton = true;
			_mozartHelp.SetHelpString(this, componentResourceManager.GetString("$this.HelpString"));
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "LayoutSelectDialog";
			_mozartHelp.SetShowHelp(this, (bool)componentResourceManager.GetObject("$this.ShowHelp"));
			SizeGripStyle = SizeGripStyle.Hide;
			ResumeLayout(false);
		}
	}

	internal class LoginDialog : Form
	{
		private string _loginID;

		private string _password;

		private EnumMWSAuthMode _authMode;

		/// <summary>
		/// Starts true and becomes false only in the OK handler, so closing the dialog any other
		/// way reports a cancel.
		/// </summary>
		private bool _isCancelled;

		private Button _okButton;

		private Button _cancelButton;

		private HelpProvider _mozartHelp;

		private TextBox _loginIDText;

		private TextBox _passwordText;

		private Label _loginIDLabel;

		private Label _passwordLabel;

		private Label _infoLabel;

		private Container components;

		internal LoginDialog(EnumMWSAuthMode authMode, string loginID, string password, string projectName)
		{
			InitializeComponent();
			// The window stays above others when the AlwaysOnTop option is set.
			TopMost = BelraBex.ConfigOptions.AlwaysOnTop;
			Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOGIN_DIALOG_CAPTION", projectName);
			_infoLabel.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOGIN_DIALOG_INFO", BelraBex.WebServicesHelper.ToString(authMode));
			_loginID = loginID;
			_password = password;
			_authMode = authMode;
			_loginIDText.Text = _loginID;
			_passwordText.Text = _password;
			EnableControls();
			// Focus goes to the login ID box when it is empty, otherwise straight to the password
			// box.
			if (_loginIDText.Text.Length == 0)
			{
				ActiveControl = _loginIDText;
			}
			else
			{
				ActiveControl = _passwordText;
			}
			_isCancelled = true;
			_mozartHelp.HelpNamespace = BelraBex.Utils.GetHelpFilePath();
		}

		internal string LoginID => _loginID;

		internal string Password => _password;

		internal bool IsCancelled => _isCancelled;

		/// <summary>
		/// OK is enabled only for a non-empty login ID. For the NT credential and integrated modes,
		/// the password box is disabled when Utils reports the ID as already authenticated.
		/// AcceptButton follows OK, so Enter presses OK only when OK is allowed, and cancels
		/// otherwise.
		/// </summary>
		internal void EnableControls()
		{
			_okButton.Enabled = _loginIDText.Text.Length > 0;
			if (_authMode == EnumMWSAuthMode.MWSNTCredential || _authMode == EnumMWSAuthMode.MWSIntegrated)
			{
				_passwordLabel.Enabled = !BelraBex.Utils.AuthenticatedNTLoginID(_loginIDText.Text);
				_passwordText.Enabled = _passwordLabel.Enabled;
			}
			if (_okButton.Enabled)
			{
				AcceptButton = _okButton;
			}
			else
			{
				AcceptButton = _cancelButton;
			}
		}

		private void _okButton_Click(object sender, EventArgs e)
		{
			// The typed ID goes through AdjustLoginDomain for the auth mode. LoginID and Password
			// change only here, so after a cancel they keep the values passed to the constructor.
			_loginID = BelraBex.Utils.AdjustLoginDomain(_loginIDText.Text, _authMode);
			_password = _passwordText.Text;
			_isCancelled = false;
			Close();
		}

		private void _cancelButton_Click(object sender, EventArgs e)
		{
			_isCancelled = true;
			Close();
		}

		/// <summary>
		/// Re-runs the enable rules on every keystroke in the login ID box.
		/// </summary>
		private void _loginIDText_TextChanged(object sender, EventArgs e) => EnableControls();

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(LoginDialog));
			_mozartHelp = new HelpProvider();
			_okButton = new Button();
			_cancelButton = new Button();
			_loginIDText = new TextBox();
			_passwordText = new TextBox();
			_loginIDLabel = new Label();
			_passwordLabel = new Label();
			_infoLabel = new Label();
			SuspendLayout();
			componentResourceManager.ApplyResources(_mozartHelp, "_mozartHelp");
			componentResourceManager.ApplyResources(_okButton, "_okButton");
			_mozartHelp.SetHelpString(_okButton, componentResourceManager.GetString("_okButton.HelpString"));
			_okButton.Name = "_okButton";
			_mozartHelp.SetShowHelp(_okButton, (bool)componentResourceManager.GetObject("_okButton.ShowHelp"));
			_okButton.Click += _okButton_Click;
			componentResourceManager.ApplyResources(_cancelButton, "_cancelButton");
			_mozartHelp.SetHelpString(_cancelButton, componentResourceManager.GetString("_cancelButton.HelpString"));
			_cancelButton.Name = "_cancelButton";
			_mozartHelp.SetShowHelp(_cancelButton, (bool)componentResourceManager.GetObject("_cancelButton.ShowHelp"));
			_cancelButton.Click += _cancelButton_Click;
			_mozartHelp.SetHelpString(_loginIDText, componentResourceManager.GetString("_loginIDText.HelpString"));
			componentResourceManager.ApplyResources(_loginIDText, "_loginIDText");
			_loginIDText.Name = "_loginIDText";
			_mozartHelp.SetShowHelp(_loginIDText, (bool)componentResourceManager.GetObject("_loginIDText.ShowHelp"));
			_loginIDText.TextChanged += _loginIDText_TextChanged;
			_mozartHelp.SetHelpString(_passwordText, componentResourceManager.GetString("_passwordText.HelpString"));
			componentResourceManager.ApplyResources(_passwordText, "_passwordText");
			_passwordText.Name = "_passwordText";
			_mozartHelp.SetShowHelp(_passwordText, (bool)componentResourceManager.GetObject("_passwordText.ShowHelp"));
			_mozartHelp.SetHelpString(_loginIDLabel, componentResourceManager.GetString("_loginIDLabel.HelpString"));
			componentResourceManager.ApplyResources(_loginIDLabel, "_loginIDLabel");
			_loginIDLabel.Name = "_loginIDLabel";
			_mozartHelp.SetShowHelp(_loginIDLabel, (bool)componentResourceManager.GetObject("_loginIDLabel.ShowHelp"));
			_mozartHelp.SetHelpString(_passwordLabel, componentResourceManager.GetString("_passwordLabel.HelpString"));
			componentResourceManager.ApplyResources(_passwordLabel, "_passwordLabel");
			_passwordLabel.Name = "_passwordLabel";
			_mozartHelp.SetShowHelp(_passwordLabel, (bool)componentResourceManager.GetObject("_passwordLabel.ShowHelp"));
			_mozartHelp.SetHelpString(_infoLabel, componentResourceManager.GetString("_infoLabel.HelpString"));
			componentResourceManager.ApplyResources(_infoLabel, "_infoLabel");
			_infoLabel.Name = "_infoLabel";
			_mozartHelp.SetShowHelp(_infoLabel, (bool)componentResourceManager.GetObject("_infoLabel.ShowHelp"));
			AutoScaleMode = AutoScaleMode.None;
			componentResourceManager.ApplyResources(this, "$this");
			Controls.Add(_infoLabel);
			Controls.Add(_passwordLabel);
			Controls.Add(_loginIDLabel);
			Controls.Add(_passwordText);
			Controls.Add(_loginIDText);
			Controls.Add(_cancelButton);
			Controls.Add(_okButton);
			HelpButton = true;
			_mozartHelp.SetHelpString(this, componentResourceManager.GetString("$this.HelpString"));
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "LoginDialog";
			_mozartHelp.SetShowHelp(this, (bool)componentResourceManager.GetObject("$this.ShowHelp"));
			SizeGripStyle = SizeGripStyle.Hide;
			ResumeLayout(false);
			PerformLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
