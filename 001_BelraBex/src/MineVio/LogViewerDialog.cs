/*
 * A modal Windows Forms dialog that shows log entries either as a sortable list or as the raw text
 * of the first log file. The constructor restores position, size and column widths from
 * BelraBex.ConfigOptions. DisplayLog, DisplayXML or DisplayLogFromMemory then sets the caption,
 * brings the matching control to the front, fills it and calls ShowDialog. PopulateLogView reads
 * "mi/li" nodes from each file, or parses the strings in BelraBex.Logger.LogMessages when no file
 * array was given, and can keep only the nodes whose id attribute equals a filter. Context-menu
 * handlers rerun it with other filters or copy the selected rows, and the window writes its
 * location, size and column widths back to the config options as they change.
 */
using System;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace MineVio
{
   /// <summary>
	/// Summary description for LogViewerDialog.
	/// </summary>
   internal class LogViewerDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Values are indexes into _imageListSmall, so this order must match the order of the eight
        /// images in its image stream (keys 0 to 7).
        /// </summary>
        private enum EnumSmallIcons
        {
            ICO_DEBUG = 0,
            ICO_ERROR = 1,
            ICO_FATAL = 2,
            ICO_INFO = 3,
            ICO_PROFILE = 4,
            ICO_SECURITY = 5,
            ICO_WARNING = 6,
            ICO_I18N = 7
        }

        // Last item index in which tooltip was shown
        private int _lastIndex = -1;
        /// <summary>
        /// Together with _lastIndex, this is passed by reference to BelraBex.Utils.SetToolTip, so
        /// the helper can keep the last hovered cell across mouse moves; -1 means none yet.
        /// </summary>
        private int _lastColumnIndex = -1;
        private ToolTip _toolTip = new ToolTip();
        
        /// <summary>
        /// Caption fragment: the first file's name, with " ..." added when there are more files;
        /// null when there are none.
        /// </summary>
        private string _xmlFilesString;
        /// <summary>
        /// When null, PopulateLogView reads the in-memory log messages instead of files.
        /// </summary>
        private string[] _xmlFiles;
        /// <summary>
        /// Default filter for the first load and for Refresh; an empty string means no filter.
        /// </summary>
        private string _instanceID;
		
		private PrintDocument _printDocument;
		private ListView _logList;
		private ColumnHeader _logListTimeCol;
		private ColumnHeader _logListTextCol;
		private ColumnHeader _logListEventCol;
		private ColumnHeader _logListComponentCol;
		private ColumnHeader _logListMethodCol;
		private ImageList _imageListSmall;
		private HelpProvider _mozartHelp;
		private Button _okButton;
        private RichTextBox _xmlDisplay;
        private PrintDialog _printDialog;
        private ColumnHeader _operationIDCol;
        private Label _statusLabel;
        private ContextMenuStrip _contextMenu;
        private ToolStripMenuItem _contextMenuSelectAll;
        private ToolStripMenuItem _contextMenuCopy;
        private ToolStripMenuItem _contextMenuCopyText;
        private ToolStripSeparator _contextMenuSep1;
        private ToolStripMenuItem _contextMenuShowAll;
        private ToolStripMenuItem _contextMenuFilterSelection;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem _contextMenuRefresh;
        private System.ComponentModel.IContainer components;

        internal LogViewerDialog(string[] xmlFiles, string instanceID)
		{

			// These are read into locals first, because once InitializeComponent has wired the
			// LocationChanged and SizeChanged handlers, assigning Location and Size below writes
			// the clamped values back to these same options.
			int nX = BelraBex.ConfigOptions.LogViewerDialogX;
			int nY = BelraBex.ConfigOptions.LogViewerDialogY;
			int nHeight = BelraBex.ConfigOptions.LogViewerDialogHeight;
			int nWidth = BelraBex.ConfigOptions.LogViewerDialogWidth;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Set position on the screen
			Location = new System.Drawing.Point(nX >= 0? nX: 0, nY >= 0? nY: 0);
			
			//If the size is less than the minimum size of the form
			//set it to the minimum size
			Size = new System.Drawing.Size( ( (nWidth <= this.MinimumSize.Width) ? this.MinimumSize.Width: nWidth), 
				( (nHeight <= this.MinimumSize.Height) ? this.MinimumSize.Height: nHeight));
		
			// Must follow InitializeComponent, because the columns only exist after it runs.
			SetColumnWidths();
		
			//Set AlwaysOnTopparameter
			TopMost = BelraBex.ConfigOptions.AlwaysOnTop; 

			_xmlFiles = xmlFiles;

            if (xmlFiles != null && xmlFiles.Length > 0)
            {
                // Example: {"C:\logs\a.xml", "b.xml"} gives "a.xml ...".
                _xmlFilesString = Path.GetFileName(_xmlFiles[0]);
                if (_xmlFiles.Length > 1)
                {
                    _xmlFilesString += " ...";
                }
            }
            else
            {
                _xmlFilesString = null;
            }
			// With no sorter, rows stay in the order they were added until a column header is
			// clicked.
			_logList.ListViewItemSorter = null;

			// The one-argument constructor passes "", so that dialog starts unfiltered.
			_instanceID = instanceID;

            {
                //set up the tooltip stuff            
                _toolTip.InitialDelay = 500;
                // Delays are in milliseconds; AutoPopDelay keeps a tip visible for 10 seconds.
                _toolTip.ReshowDelay = 500;
                _toolTip.AutoPopDelay = 10000;
                _toolTip.Active = true;
            }

			_mozartHelp.HelpNamespace = BelraBex.Utils.GetHelpFilePath();

		}

        /// <summary>
        /// Chains with an empty instance ID, so every entry is shown.
        /// </summary>
        internal LogViewerDialog(string[] xmlFiles) : this(xmlFiles, "")
        {

        }

        /// <summary>
        /// Called from the Deactivate handler; internal so that callers can also save the widths.
        /// </summary>
        internal void SaveColumnWidths()
        {
            BelraBex.ConfigOptions.LogViewerDialogColumnWidths = BelraBex.Utils.GetColumnWidths(_logList);
        }

        private void SetColumnWidths()
        {
            BelraBex.Utils.SetColumnWidths(ref _logList, BelraBex.ConfigOptions.LogViewerDialogColumnWidths);
        }

        /// <summary>
        /// Both the list and the text box are in the form's Controls, so BringToFront decides which
        /// one is visible. ShowDialog blocks until the dialog closes. Any exception is shown
        /// through the error helper instead of propagating to the caller.
        /// </summary>
        internal void DisplayLog()
        {
            try
            {
                Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOG_VIEWER_CAPTION", new object[] { BelraBex.Utils.ProductName, _xmlFilesString });
                _logList.BringToFront();
                PopulateLogView(_instanceID);
                this.ShowDialog();

            }
            catch (Exception ex)
            {
                BelraBex.Utils.DisplayEVRELOROfficeError(ex.Message);
            }
        }

        /// <summary>
        /// Same sequence as DisplayLog, but the XML text box is brought forward and filled from the
        /// first file.
        /// </summary>
        internal void DisplayXML()
        {
            try
            {
                Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_XML_VIEWER_CAPTION", new object[] { BelraBex.Utils.ProductName, _xmlFilesString });
                _xmlDisplay.BringToFront();
                PopulateXMLView();
                this.ShowDialog();

            }
            catch (Exception ex)
            {
                BelraBex.Utils.DisplayEVRELOROfficeError(ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when at least one row was loaded and the dialog was shown. It reads
        /// from memory only when the dialog was built with a null file array; otherwise it reads
        /// the files as DisplayLog does.
        /// </summary>
        internal bool DisplayLogFromMemory(string name)
        {
            bool displayedDialog = false;
            try
            {
                Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOG_VIEWER_CAPTION", new object[] { BelraBex.Utils.ProductName, name });
                _logList.BringToFront();
                PopulateLogView(_instanceID);
                // With no rows, the dialog is not shown and false is returned.
                if (_logList.Items.Count > 0)
                {
                    this.ShowDialog();
                    displayedDialog = true;
                }
            }
            catch (Exception ex)
            {
                BelraBex.Utils.DisplayEVRELOROfficeError(ex.Message);
            }
            
            return displayedDialog;
        }
        
        /// <summary>
        /// filterID must not be null, because its Length is read both inside and after the try
        /// block. An empty value keeps every entry; otherwise only nodes whose id attribute equals
        /// it exactly are added.
        /// </summary>
        private void PopulateLogView(string filterID)
        {

            // Old rows are cleared first, so every call rebuilds the list from its source.
            _logList.Items.Clear();

            try
            {
                XmlDocument xmlDoc = null;

                // Paired with EndUpdate in the finally block, so repainting resumes even if
                // loading throws.
                _logList.BeginUpdate();
                if (_xmlFiles != null)
                {
                    for (int j = 0; j < _xmlFiles.Length; j++)
                    {
                        // A file that this helper reports as not loaded is skipped, and the next
                        // file is tried.
                        if (BelraBex.Logger.LoadLogFileIntoDOM(ref xmlDoc, _xmlFiles[j]))
                        {

                            XmlNodeList list;
                            // Relative to the document node, this selects the li children of the
                            // root mi element.
                            list = xmlDoc.SelectNodes("mi/li");

                            for (int i = 0; i < list.Count; i++)
                            {
                                try
                                {

                                    // When a filter is set and a node has no id attribute,
                                    // GetNamedItem returns null and the exception is swallowed by
                                    // the empty catch, so that node is skipped.
                                    if (filterID.Length > 0 && list.Item(i).Attributes.GetNamedItem("id").InnerText != filterID)
                                        continue;

                                    PopulateLoggerListItem(list.Item(i));
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                else
                {
                    // get log messages from memory
                    xmlDoc = new XmlDocument();
                    // A single XmlDocument is reused; each LoadXml call replaces its whole content
                    // with one stored message.
                    for (int i = 0; i < BelraBex.Logger.LogMessages.Count; i++)
                    {
                        try
                        {
                            string xml = (string)BelraBex.Logger.LogMessages[i];
                            xmlDoc.LoadXml(xml);
                            // The document's last top-level node is taken as the log element,
                            // which steps past any leading XML declaration.
                            XmlNode node = xmlDoc.LastChild;

                            if (filterID.Length > 0 && node.Attributes.GetNamedItem("id").InnerText != filterID)
                                continue;

                            PopulateLoggerListItem(node);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {

            }
            finally
            {
                // EndUpdate runs on every path because it sits in the finally block.
                _logList.EndUpdate();
            }

            // update the status indicator
            string filterString;

            // The status line reports how many rows survived the filter and which filter is
            // active.
            if (filterID.Length > 0)
            {
                filterString = BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOG_FILTER_ID", new object[] {filterID});
            }
            else
            {
                filterString = BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOG_FILTER_NONE");
            }

            _statusLabel.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOG_ENTRIES", new object[] {_logList.Items.Count, filterString});
        }

        /// <summary>
        /// Fills the columns in header order: event label with icon, ts, cmp, mth, id and message
        /// text, at indexes 0 to 5. CopySelectedLogEntries reads index 5 and the filter-selection
        /// handler reads index 4, so these positions must stay fixed.
        /// </summary>
        private void PopulateLoggerListItem(XmlNode node)
        {
            try
            {
                ListViewItem li = _logList.Items.Add(GetEventString(node.Attributes.GetNamedItem("evt").InnerText), GetEventIcon(node.Attributes.GetNamedItem("evt").InnerText));
                li.SubItems.Add(node.Attributes.GetNamedItem("ts").InnerText);                    
                li.SubItems.Add(node.Attributes.GetNamedItem("cmp").InnerText);
                li.SubItems.Add(node.Attributes.GetNamedItem("mth").InnerText);

                // id is optional here. An empty cell keeps the message text at index 5.
                XmlNode idNode = node.Attributes.GetNamedItem("id");
                if (idNode != null)
                {
                    li.SubItems.Add(idNode.InnerText);                    
                }
                else
                {
                    li.SubItems.Add("");
                }

                // InnerText joins all text inside the element, and that joined text becomes the
                // message column.
                li.SubItems.Add(node.InnerText);
            }
            catch
            {
            }

        }


        /// <summary>
        /// Shows only the first file, as plain text. Any read failure, including a null file array,
        /// leaves the box empty.
        /// </summary>
        private void PopulateXMLView()
        {
            StreamReader sr = null;
            _xmlDisplay.Text = "";

            try
            {
                sr = new StreamReader(_xmlFiles[0]);
                _xmlDisplay.Text = sr.ReadToEnd();
                sr.Close();
            }
            catch
            {
            }
            finally
            {
                // The reader is closed in finally as well, so a failed read does not leave the
                // file open.
                if (sr != null)
                    sr.Close();
            }

        }

        /// <summary>
        /// Maps the evt attribute to a localized label using exact, case-sensitive matching;
        /// unknown codes fall back to the information label.
        /// </summary>
        private string GetEventString(string eventCode)
        {

            switch (eventCode)
            {
                case "Debug":
                    return BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOG_EVENT_DEBUG");
                case "Error":
                    return BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOG_EVENT_ERROR");
                case "Fatal":
                    return BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOG_EVENT_FATAL");
                case "Information":
                    return BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOG_EVENT_INFO");
                case "Profile":
                    return BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOG_EVENT_PROFILE");
                case "Security":
                    return BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOG_EVENT_SECURITY");
                case "Warning":
                    return BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOG_EVENT_WARNING");
                case "International":
                    return BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOG_EVENT_I18N");
                default:
                    return BelraBex.Utils.GetEVRELOROfficeString("MOZ_LOG_EVENT_INFO");

            }
        }

        /// <summary>
        /// Uses the same cases and the same fallback as GetEventString, so a row's label and icon
        /// always agree.
        /// </summary>
        private int GetEventIcon(string eventCode)
        {

            switch (eventCode)
            {
                case "Debug":
                    return (int) EnumSmallIcons.ICO_DEBUG;
                case "Error":
                    return (int) EnumSmallIcons.ICO_ERROR;
                case "Fatal":
                    return (int) EnumSmallIcons.ICO_FATAL;
                case "Information":
                    return (int) EnumSmallIcons.ICO_INFO;
                case "Profile":
                    return (int) EnumSmallIcons.ICO_PROFILE;
                case "Security":
                    return (int) EnumSmallIcons.ICO_SECURITY;
                case "Warning":
                    return (int) EnumSmallIcons.ICO_WARNING;
                case "International":
                    return (int) EnumSmallIcons.ICO_I18N;
                default:
                    return (int) EnumSmallIcons.ICO_INFO;

            }
        }

        /// <summary>
        /// Selects every row one by one; the list allows multiple selection by default.
        /// </summary>
        private void SelectAll()
        {
            for (int i=0; i < _logList.Items.Count; i++)
            {
                _logList.Items[i].Selected = true;
            }

        }

        /// <summary>
        /// With textOnly set, copies only the message column (index 5). Otherwise every column is
        /// copied, separated by four spaces. Rows are joined with Environment.NewLine and no
        /// newline is added at the end. Example: two rows give "row1cols" + NewLine + "row2cols".
        /// </summary>
        private void CopySelectedLogEntries(bool textOnly)
        {
            /*
             * Due to the inability to introduce additional text to a text list view item
             * we could not use HTML formatting.
             */
            if (_logList.SelectedItems != null)
            {
                if (_logList.SelectedItems.Count > 0)
                {
                    // The capacity is only an estimate of 500 characters per row; the builder
                    // grows if more is needed.
                    StringBuilder sb = new StringBuilder(_logList.SelectedItems.Count * 500);

                    // main body
                    for (int nIndex = 0; nIndex < _logList.SelectedItems.Count; nIndex++)
                    {
                        if (nIndex > 0)
                        {
                            sb.Append(Environment.NewLine); // new line
                        }

                        if (textOnly)
                        {
                            sb.Append(_logList.SelectedItems[nIndex].SubItems[5].Text);
                        }
                        else
                        {
                            sb.Append(_logList.SelectedItems[nIndex].Text); // subitem 0
                            for (int i=1; i < _logList.SelectedItems[nIndex].SubItems.Count; i++)
                            {
                                sb.Append( "    " + _logList.SelectedItems[nIndex].SubItems[i].Text);
                            }
                        }

                    }


                    // false means the text is not kept on the clipboard after the application
                    // exits.
                    Clipboard.SetDataObject(sb.ToString(0, sb.Length), false);


                }
            }

        }


        private void _okButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// e.Column is compared with the time header's Index; that column sorts as date-time values
        /// and every other column sorts as text.
        /// </summary>
        private void _logList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {

            // Determine whether the clicked column is the time column.
            if (e.Column == _logListTimeCol.Index)
            {
                // Sort by datetime
                BelraBex.Utils.SortListViewColumns(_logList,
                    e.Column, BelraBex.ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_DATETIME); 
                        
            }
            else
            {
                // Sort as text
                BelraBex.Utils.SortListViewColumns(_logList,
                    e.Column, BelraBex.ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_TEXT); 
                      
            }
        }

        private void _logList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }


        /// <summary>
        /// Builds the selected rows in the same four-space format as a full copy and draws them
        /// with 10-point Arial at point (10, 10); any drawing error is swallowed.
        /// </summary>
        private void _printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draw the output multiline string to the printerinto a rectangle at point (x, y),
            // where x = 10 and y = 10.
            Font font = new Font("Arial", 10, System.Drawing.FontStyle.Regular);
            StringBuilder sb = new StringBuilder(_logList.SelectedItems.Count * 500);

            try
            {

                for (int nIndex = 0; nIndex < _logList.SelectedItems.Count; nIndex++)
                {
                    if (nIndex > 0)
                    {
                        sb.Append(Environment.NewLine); // new line
                    }

                    sb.Append(_logList.SelectedItems[nIndex].Text); // subitem 0
                    for (int i=1; i < _logList.SelectedItems[nIndex].SubItems.Count; i++)
                    {
                        sb.Append( "    " + _logList.SelectedItems[nIndex].SubItems[i].Text);
                    }

                    e.Graphics.DrawString(sb.ToString(0, sb.Length), font, Brushes.Black, 10, 10);

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each mouse move passes the pointer position and the last hovered cell to the shared
        /// tooltip helper.
        /// </summary>
        private void _logList_MouseMove(object sender, MouseEventArgs e)
        {
            // Show tooltip for long texts of each ListView control
            BelraBex.Utils.SetToolTip(_logList, _toolTip, e.X, e.Y, ref _lastIndex, ref _lastColumnIndex);
        }

        private void _contextMenuSelectAll_Click(object sender, System.EventArgs e)
        {
            SelectAll();


        }

        /// <summary>
        /// Copies every column of the selected rows, while the next handler copies only the message
        /// text.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CopySelectedLogEntries(false);
        }

        private void copyTextToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CopySelectedLogEntries(true);
        }

        /// <summary>
        /// An empty filter lists every entry, while Refresh goes back to _instanceID.
        /// </summary>
        private void _contextMenuShowAll_Click(object sender, System.EventArgs e)
        {
            PopulateLogView(string.Empty);
        }

        /// <summary>
        /// Filters on the operation-ID cell (index 4) of the first selected row. A row with an
        /// empty ID produces an empty filter, which shows every entry. With nothing selected, it
        /// falls back to _instanceID.
        /// </summary>
        private void _contextMenuFilterSelection_Click(object sender, System.EventArgs e)
        {
            if (_logList.SelectedItems.Count>0)
            {
                PopulateLogView(_logList.SelectedItems[0].SubItems[4].Text);
            }
            else
            {
                PopulateLogView(_instanceID);
            }
        }

        private void _contextMenuRefresh_Click(object sender, System.EventArgs e)
        {
            PopulateLogView(_instanceID);
        }

        /// <summary>
        /// Both copy items are enabled only while at least one row is selected.
        /// </summary>
        private void _contextMenu_Click(object sender, EventArgs e)
        {
            _contextMenuCopy.Enabled = _logList.SelectedItems.Count > 0;
            _contextMenuCopyText.Enabled = _contextMenuCopy.Enabled;
        }

        /// <summary>
        /// A minimized window's location is not saved, so the stored position stays usable for the
        /// next open.
        /// </summary>
        private void LogViewerDialog_LocationChanged(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                BelraBex.ConfigOptions.LogViewerDialogX = Location.X;
                BelraBex.ConfigOptions.LogViewerDialogY = Location.Y;
            }
        }

        /// <summary>
        /// Like the location handler, this skips the minimized state so the stored size stays
        /// usable.
        /// </summary>
        private void LogViewerDialog_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                BelraBex.ConfigOptions.LogViewerDialogWidth = Size.Width;
                BelraBex.ConfigOptions.LogViewerDialogHeight = Size.Height;
            }
        }

        /// <summary>
        /// Column widths are saved every time the dialog loses activation.
        /// </summary>
        private void LogViewerDialog_Deactivate(object sender, EventArgs e)
        {
            SaveColumnWidths();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu and the image list, which were created with it; the
            // controls themselves are disposed through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogViewerDialog));
            this._logList = new System.Windows.Forms.ListView();
            this._logListEventCol = new System.Windows.Forms.ColumnHeader();
            this._logListTimeCol = new System.Windows.Forms.ColumnHeader();
            this._logListComponentCol = new System.Windows.Forms.ColumnHeader();
            this._logListMethodCol = new System.Windows.Forms.ColumnHeader();
            this._operationIDCol = new System.Windows.Forms.ColumnHeader();
            this._logListTextCol = new System.Windows.Forms.ColumnHeader();
            this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._contextMenuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this._contextMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this._contextMenuCopyText = new System.Windows.Forms.ToolStripMenuItem();
            this._contextMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._contextMenuShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this._contextMenuFilterSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this._contextMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this._imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._okButton = new System.Windows.Forms.Button();
            this._xmlDisplay = new System.Windows.Forms.RichTextBox();
            this._printDocument = new System.Drawing.Printing.PrintDocument();
            this._printDialog = new System.Windows.Forms.PrintDialog();
            this._statusLabel = new System.Windows.Forms.Label();
            this._contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _logList
            // 
            resources.ApplyResources(this._logList, "_logList");
            this._logList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._logListEventCol,
            this._logListTimeCol,
            this._logListComponentCol,
            this._logListMethodCol,
            this._operationIDCol,
            this._logListTextCol});
            this._logList.ContextMenuStrip = this._contextMenu;
            this._logList.FullRowSelect = true;
            this._logList.Name = "_logList";
            this._logList.SmallImageList = this._imageListSmall;
            this._logList.UseCompatibleStateImageBehavior = false;
            this._logList.View = System.Windows.Forms.View.Details;
            this._logList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._logList_ColumnClick);
            this._logList.KeyDown += new System.Windows.Forms.KeyEventHandler(this._logList_KeyDown);
            this._logList.MouseMove += new System.Windows.Forms.MouseEventHandler(this._logList_MouseMove);
            // 
            // _logListEventCol
            // 
            resources.ApplyResources(this._logListEventCol, "_logListEventCol");
            // 
            // _logListTimeCol
            // 
            resources.ApplyResources(this._logListTimeCol, "_logListTimeCol");
            // 
            // _logListComponentCol
            // 
            resources.ApplyResources(this._logListComponentCol, "_logListComponentCol");
            // 
            // _logListMethodCol
            // 
            resources.ApplyResources(this._logListMethodCol, "_logListMethodCol");
            // 
            // _operationIDCol
            // 
            resources.ApplyResources(this._operationIDCol, "_operationIDCol");
            // 
            // _logListTextCol
            // 
            resources.ApplyResources(this._logListTextCol, "_logListTextCol");
            // 
            // _contextMenu
            // 
            this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._contextMenuSelectAll,
            this._contextMenuCopy,
            this._contextMenuCopyText,
            this._contextMenuSep1,
            this._contextMenuShowAll,
            this._contextMenuFilterSelection,
            this.toolStripMenuItem1,
            this._contextMenuRefresh});
            this._contextMenu.Name = "_contextMenu";
            resources.ApplyResources(this._contextMenu, "_contextMenu");
            this._contextMenu.Click += new System.EventHandler(this._contextMenu_Click);
            // 
            // _contextMenuSelectAll
            // 
            resources.ApplyResources(this._contextMenuSelectAll, "_contextMenuSelectAll");
            this._contextMenuSelectAll.Name = "_contextMenuSelectAll";
            this._contextMenuSelectAll.Click += new System.EventHandler(this._contextMenuSelectAll_Click);
            // 
            // _contextMenuCopy
            // 
            resources.ApplyResources(this._contextMenuCopy, "_contextMenuCopy");
            this._contextMenuCopy.Name = "_contextMenuCopy";
            this._contextMenuCopy.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // _contextMenuCopyText
            // 
            resources.ApplyResources(this._contextMenuCopyText, "_contextMenuCopyText");
            this._contextMenuCopyText.Name = "_contextMenuCopyText";
            this._contextMenuCopyText.Click += new System.EventHandler(this.copyTextToolStripMenuItem_Click);
            // 
            // _contextMenuSep1
            // 
            this._contextMenuSep1.Name = "_contextMenuSep1";
            resources.ApplyResources(this._contextMenuSep1, "_contextMenuSep1");
            // 
            // _contextMenuShowAll
            // 
            this._contextMenuShowAll.Name = "_contextMenuShowAll";
            resources.ApplyResources(this._contextMenuShowAll, "_contextMenuShowAll");
            this._contextMenuShowAll.Click += new System.EventHandler(this._contextMenuShowAll_Click);
            // 
            // _contextMenuFilterSelection
            // 
            this._contextMenuFilterSelection.Name = "_contextMenuFilterSelection";
            resources.ApplyResources(this._contextMenuFilterSelection, "_contextMenuFilterSelection");
            this._contextMenuFilterSelection.Click += new System.EventHandler(this._contextMenuFilterSelection_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // _contextMenuRefresh
            // 
            this._contextMenuRefresh.Name = "_contextMenuRefresh";
            resources.ApplyResources(this._contextMenuRefresh, "_contextMenuRefresh");
            this._contextMenuRefresh.Click += new System.EventHandler(this._contextMenuRefresh_Click);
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
            this._imageListSmall.Images.SetKeyName(5, "");
            this._imageListSmall.Images.SetKeyName(6, "");
            this._imageListSmall.Images.SetKeyName(7, "");
            // 
            // _okButton
            // 
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.Name = "_okButton";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _xmlDisplay
            // 
            resources.ApplyResources(this._xmlDisplay, "_xmlDisplay");
            this._xmlDisplay.Name = "_xmlDisplay";
            // 
            // _printDocument
            // 
            this._printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this._printDocument_PrintPage);
            // 
            // _statusLabel
            // 
            resources.ApplyResources(this._statusLabel, "_statusLabel");
            this._statusLabel.Name = "_statusLabel";
            // 
            // LogViewerDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._statusLabel);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._logList);
            this.Controls.Add(this._xmlDisplay);
            this.MinimizeBox = false;
            this.Name = "LogViewerDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Deactivate += new System.EventHandler(this.LogViewerDialog_Deactivate);
            this.LocationChanged += new System.EventHandler(this.LogViewerDialog_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.LogViewerDialog_SizeChanged);
            this._contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

	}
}
