/*
 * Shows report or smart-tag settings in a PropertyGrid, with extra tabs for report details, the
 * query string and notes. A caller builds the dialog, then calls DefineSelectedObject or one of
 * the DefineSelectedObjects overloads. It may also call DefineQueryString, and later
 * SaveReportDetails to push detail edits back. Each grid edit raises PropertyValueChanged, which
 * branches on the concrete ReportProperties subtype. Helpers then compare the changed item's label
 * with localized strings and ask the properties object to rescale or reposition. The notes tab is
 * filled only the first time it is selected, using a project looked up once and cached in
 * _noteProject.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BelraBex;

namespace MineVio
{
	/// <summary>
	/// Dialog showing the properties, details, query string and notes of reports or smart tags.
	/// </summary>
	internal class PropertiesDialog : System.Windows.Forms.Form
	{
        /// <summary>
        /// Set after the notes tab has been populated once, so switching back to it never calls
        /// PopulateNote again.
        /// </summary>
        private bool _loadedAnnotation;
        /// <summary>
        /// Cache for GetNoteProject. Because the cache test is on null, a failed lookup leaves it
        /// null and the next call tries again.
        /// </summary>
        private Project _noteProject;

        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.Container components;

		private System.Windows.Forms.Button _OKButton;
        private System.Windows.Forms.TabControl _propertiesTab;
        private System.Windows.Forms.TabPage _propertiesTabProperties;
        private System.Windows.Forms.TabPage _propertiesTabQueryString;
        private System.Windows.Forms.RichTextBox _queryStringText;
        /// <summary>
        /// Internal rather than private, so other code in the assembly can reach the grid directly.
        /// </summary>
        internal System.Windows.Forms.PropertyGrid _propertyGrid;
        private System.Windows.Forms.TabPage _propertiesTabAnnotation;
        private NotesControl _notesControl;
        private System.Windows.Forms.TabPage _propertiesTabReportDetails;
        private OptionsDetailControl _reportDetailsControl;
        private System.Windows.Forms.Button _cancelButton;
	

		internal PropertiesDialog()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Subscribed after InitializeComponent, because the grid only exists once that has
            // run.
            this._propertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(_propertyGrid_PropertyValueChanged);

            // Caption with an empty name, kept until a Define method supplies the real one.
            this.Text = Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_DIALOG_CAPTION", new Object[] { String.Empty});

		}

        void _propertyGrid_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // Smart tags, or anything else that is not ReportProperties, get no adjustment.
            ReportProperties reportProperties = _propertyGrid.SelectedObject as ReportProperties;
            if (reportProperties == null)
                return;

            // Check if user has selected any invalid categories
            // If any invalid category has been selected then the categories are changed to empty 
            reportProperties.CheckValidSelection(e);
                         
            // Scale value adjustment for Excel Report Properties
            if (reportProperties is ExcelReportProperties)
            {
                ExcelReportProperties excelProperties = reportProperties as ExcelReportProperties;
                AdjustExcelScaleValues(ref excelProperties, e);
            }

            // Scale value adjustment for PowerPoint Report Properties
            if (reportProperties is PowerPointReportProperties)
            {
                PowerPointReportProperties powerPointProperties = reportProperties as PowerPointReportProperties;
                AdjustPowerPointScaleValues(ref powerPointProperties, e);
                // PowerPoint is the only format whose position values are also adjusted.
                AdjustPowerPointPositionValues(ref powerPointProperties, e);
            }

            // Scale value adjustment for Word Report Properties
            if (reportProperties is WordReportProperties)
            {
                WordReportProperties wordProperties = reportProperties as WordReportProperties;
                AdjustWordScaleValues(ref wordProperties, e);
            }
        }

        /// <summary>
        /// Adjusts the Excel scale values checking for ratio and fixed size unit change
        /// </summary>
        /// <param name="excelProperties">ExcelReportProperties parameter passed as reference variable which to be changed</param>
        /// <param name="e">PropertyValueChangedEventArgs parameter defines, which property has been changed</param>
        private void AdjustExcelScaleValues(ref ExcelReportProperties excelProperties, PropertyValueChangedEventArgs e)
        {
            // Matching uses the displayed label against localized resource strings, looked up on
            // every event. If a property's display name and its resource text drift apart, the
            // adjustment silently stops happening.
            if ((e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_WIDTH_RATIO", new Object[] { }))
                || (e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_HEIGHT_RATIO", new Object[] { })))
            {
                // Unboxing to int throws InvalidCastException unless the ratio properties really
                // hold int values. Refresh redraws the grid so that values changed by
                // AdjustRatioValue become visible.
                excelProperties.AdjustRatioValue((int)e.ChangedItem.Value);
                _propertyGrid.Refresh();
            }

            if ((e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_SIZE_UNIT", new Object[] { })))
            {
                // Passes the unit as it was before the edit; the grid has already stored the new
                // unit on the object.
                excelProperties.AdjustFixedSizeUnitValue((EnumScaleFixedSizeUnit)e.OldValue);
            }
        }

        /// <summary>
        /// Adjusts the PowerPoint scale values checking for ratio and fixed size unit change
        /// </summary>
        /// <param name="powerPointProperties">PowerPointReportProperties parameter passed as reference variable which to be changed</param>
        /// <param name="e">PropertyValueChangedEventArgs parameter defines, which property has been changed</param>
        private void AdjustPowerPointScaleValues(ref PowerPointReportProperties powerPointProperties, PropertyValueChangedEventArgs e)
        {
            if ((e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_WIDTH_RATIO", new Object[] { }))
                || (e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_HEIGHT_RATIO", new Object[] { })))
            {
                // The bool selects the graph settings (true) rather than the non-graph settings
                // (false), as the label names show.
                powerPointProperties.AdjustRatioValue((int)e.ChangedItem.Value, true);
                _propertyGrid.Refresh();
            }

            if ((e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_SIZE_UNIT", new Object[] { })))
            {
                powerPointProperties.AdjustFixedSizeUnitValue((EnumScaleFixedSizeUnit)e.OldValue, true);
            }

            if ((e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_WIDTH_RATIO", new Object[] { }))
                || (e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_HEIGHT_RATIO", new Object[] { })))
            {
                // Non-graph ratio labels take the same path with false.
                powerPointProperties.AdjustRatioValue((int)e.ChangedItem.Value, false);
                _propertyGrid.Refresh();
            }

            if ((e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_SIZE_UNIT", new Object[] { })))
            {
                powerPointProperties.AdjustFixedSizeUnitValue((EnumScaleFixedSizeUnit)e.OldValue, false);
            }
        }

        /// <summary>
        /// Adjusts the PowerPoint position values resetting the assosiate property values when ReferenecPageHorizontal or
        /// ReferencePageVertical is changed
        /// </summary>
        /// <param name="powerPointProperties">PowerPointReportProperties parameter passed as reference variable which to be changed</param>
        /// <param name="e">PropertyValueChangedEventArgs parameter defines, which property has been changed</param>
        private void AdjustPowerPointPositionValues(ref PowerPointReportProperties powerPointProperties, PropertyValueChangedEventArgs e)
        {
            if ((e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_FROM", new Object[] { })))
            {
                // true for the horizontal reference, false for the vertical one below.
                powerPointProperties.AdjustReferencePosition(true);
            }

            if ((e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_FROM", new Object[] { })))
            {
                powerPointProperties.AdjustReferencePosition(false);
            }
        }

        /// <summary>
        /// Adjusts the Word scale values checking for ratio and fixed size unit change
        /// </summary>
        /// <param name="wordProperties">WordReportProperties parameter passed as reference variable which to be changed</param>
        /// <param name="e">PropertyValueChangedEventArgs parameter defines, which property has been changed</param>
        private void AdjustWordScaleValues(ref WordReportProperties wordProperties, PropertyValueChangedEventArgs e)
        {
            if ((e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_WIDTH_RATIO", new Object[] { }))
               || (e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_HEIGHT_RATIO", new Object[] { })))
            {
                // Mirrors the PowerPoint scale handling: true for graph labels, false for
                // non-graph labels.
                wordProperties.AdjustRatioValue((int)e.ChangedItem.Value, true);
                _propertyGrid.Refresh();
            }

            if ((e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_SIZE_UNIT", new Object[] { })))
            {
                wordProperties.AdjustFixedSizeUnitValue((EnumScaleFixedSizeUnit)e.OldValue, true);
            }

            if ((e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_WIDTH_RATIO", new Object[] { }))
               || (e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_HEIGHT_RATIO", new Object[] { })))
            {
                wordProperties.AdjustRatioValue((int)e.ChangedItem.Value, false);
                _propertyGrid.Refresh();
            }

            if ((e.ChangedItem.Label == BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_SIZE_UNIT", new Object[] { })))
            {
                wordProperties.AdjustFixedSizeUnitValue((EnumScaleFixedSizeUnit)e.OldValue, false);
            }
        }
        

        /// <summary>
        /// Populates the property grid with the ReportProperties object
        /// </summary>
        /// <param name="reportProperties">The report properties object</param>
        internal void DefineSelectedObject(ReportProperties reportProperties)
		{

			// Single-report path: every tab starts present, and only the notes tab may be removed
			// below.
			this._propertyGrid.SelectedObject = reportProperties;
            this._propertyGrid.PropertySort = PropertySort.CategorizedAlphabetical;

            _reportDetailsControl.Initialize(reportProperties.ReportingElement);

            // May call Kernel to locate the project. The result is cached, so the later
            // PopulateNote reuses it.
            Project project = GetNoteProject(reportProperties);

            // The notes tab is removed only when add, edit and view are all refused. A null
            // project is still passed to these checks.
            if (!WebServicesHelper.AllowNotesAdd(project)
                && !WebServicesHelper.AllowNotesEdit(project)
                && !WebServicesHelper.AllowNotesView(project))
            {
                this._propertiesTab.TabPages.Remove(this._propertiesTabAnnotation);
            }

			// Replaces the empty caption set in the constructor with the report's name.
			this.Text = Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_DIALOG_CAPTION", new Object[] {reportProperties.ReportName});
		}

        /// <summary>
        /// Populates the property grid with the ReportProperties object array when more than one report is selected.
        /// </summary>
        /// <param name="reportPropertiesArray">The report properties object array</param>
        internal void DefineSelectedObjects(ReportProperties[] reportPropertiesArray)
        {

            this._propertyGrid.SelectedObjects = reportPropertiesArray;
            this._propertyGrid.PropertySort = PropertySort.CategorizedAlphabetical;
            // With two or more reports the caption shows the first name followed by "..."; an
            // empty array throws IndexOutOfRangeException here.
            this.Text = Utils.GetEVRELOROfficeString("MOZ_REPORT_PROPERTIES_DIALOG_CAPTION",
                new Object[] { (reportPropertiesArray.Length > 1) ? reportPropertiesArray[0].ReportName + "..." : reportPropertiesArray[0].ReportName });

            // Several reports are gathered into one ReportingElements collection for the details
            // control. This branch does not check notes permissions, so the notes tab stays.
            if (reportPropertiesArray.Length > 1)
            {
                ReportingElements reportingElements = new ReportingElements();
                for (int i = 0; i < reportPropertiesArray.Length; i++)
                {
                    reportingElements.Add(reportPropertiesArray[i].ReportingElement, false);
                }

                _reportDetailsControl.Initialize(reportingElements);
            }
            else
            {
                _reportDetailsControl.Initialize(reportPropertiesArray[0].ReportingElement);

                // One-element arrays follow the same notes-permission check as
                // DefineSelectedObject.
                Project project = GetNoteProject(reportPropertiesArray[0]);

                if (!WebServicesHelper.AllowNotesAdd(project)
                    && !WebServicesHelper.AllowNotesEdit(project)
                    && !WebServicesHelper.AllowNotesView(project))
                {
                    this._propertiesTab.TabPages.Remove(this._propertiesTabAnnotation);
                }
            }
        }

        /// <summary>
        /// Smart tags have no query, notes or report details, so only the Properties tab remains.
        /// </summary>
        internal void DefineSelectedObjects(SmartTag[] smartTagArray)
        {

            this._propertyGrid.SelectedObjects = smartTagArray;
            this._propertyGrid.PropertySort = PropertySort.CategorizedAlphabetical;
            this.Text = Utils.GetEVRELOROfficeString("MOZ_SMART_TAGS_PROPERTIES_DIALOG_CAPTION",
                new Object[] { (smartTagArray.Length > 1) ? smartTagArray[0].AliasName + "..." : smartTagArray[0].AliasName });
            this._propertiesTab.TabPages.Remove(this._propertiesTabQueryString);
            this._propertiesTab.TabPages.Remove(this._propertiesTabAnnotation);
            this._propertiesTab.TabPages.Remove(this._propertiesTabReportDetails);
        }

        internal void DefineQueryString(String[] queryString)
        {
            // The tab is dropped for a multi-report selection or a missing query. An empty array
            // throws IndexOutOfRangeException here, since this check is outside the try.
            if (queryString.Length > 1 || queryString[0] == null || queryString[0].Length == 0)
            {
                this._propertiesTab.TabPages.Remove(this._propertiesTabQueryString);
                return;
            }

            // Any failure to parse the XML removes the query-string tab instead of showing raw
            // text.
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // The guard above makes Length exactly 1, so this loop runs once and reads element
                // 0.
                for (int i = 0; i < queryString.Length; ++i)
                {
                    doc.LoadXml(queryString[0]);
                    // "./sqls" selects the root element only if it is named sqls. Its InnerText
                    // flattens any nested markup into the plain text shown.
                    System.Xml.XmlNodeList nodeList = doc.SelectNodes("./sqls");
                    for (int j = 0; j < nodeList.Count; ++j)
                        this._queryStringText.Text = nodeList[j].InnerText;
                }

                // let's display SQL or MDX in the tab text title
                try
                {
                    // An mdx value of "0" gives the SQL title, and any other value gives the MDX
                    // title. A missing node or attribute throws NullReferenceException. The empty
                    // catch swallows it, so the tab keeps its resource title but still shows the
                    // query.
                    if (doc.SelectSingleNode("./sqls").Attributes.GetNamedItem("mdx").Value == "0")
                    {
                        this._propertiesTabQueryString.Text = Utils.GetEVRELOROfficeString("MOZ_QUERY_STRING_SQL", new Object[] { });
                    }
                    else
                    {
                        this._propertiesTabQueryString.Text = Utils.GetEVRELOROfficeString("MOZ_QUERY_STRING_MDX", new Object[] { });
                    }
                }
                catch
                {
                }
            }
            catch
            {
                this._propertiesTab.TabPages.Remove(this._propertiesTabQueryString);
            }
        }

        /// <summary>
        /// Copies edits made in the details control into the reporting element(s) it was
        /// initialized with. The dialog never calls this itself.
        /// </summary>
        internal void SaveReportDetails()
        {
            _reportDetailsControl.SaveOptionstoReportingElement();
        }

        private void PopulateNote()
        {
            // Every selected object is cast, so a non-report object would throw
            // InvalidCastException. Smart-tag dialogs remove the notes tab, so in practice this
            // runs only for reports. Only the first report is used.
            ReportProperties[] reportPropertiesArray = Array.ConvertAll(_propertyGrid.SelectedObjects, item => (ReportProperties)item);

            Project project = GetNoteProject(reportPropertiesArray[0]);

            // The notes control is disabled both when no project was found and when Populate
            // reports failure.
            if (project != null)
            {
                if (!_notesControl.Populate(project, reportPropertiesArray[0].ReportID, reportPropertiesArray[0].IsReportRSDocument(), this))
                {
                    _notesControl.Enabled = false;
                }
            }
            else
            {
                _notesControl.Enabled = false;
            }
        }

        private Project GetNoteProject(ReportProperties props)
        {
            // A cached project is returned without contacting Kernel again.
            if (_noteProject != null)
                return _noteProject;

            try
            {
                Kernel.Initialize();
                // The out argument writes straight into the cache, so a nonzero error code must
                // reset it to null. Any exception also ends with null.
                int err = (int)Kernel.FindProject(this, props.Server, props.ProjectSource, props.Project, props.ProjectID, props.LoginID, String.Empty, props.AuthMode, out _noteProject);
                if (err != 0)
                    _noteProject = null;
            }
            catch
            {
                _noteProject = null;
            }
            return _noteProject;
        }

		private void _OKButton_Click(object sender, System.EventArgs e)
		{
            // Validate the Excel worksheet name and cell before closing

            if (_propertyGrid.SelectedObjects[0].GetType() == typeof(ExcelReportProperties))
            {
                ExcelReportProperties properties = (ExcelReportProperties)_propertyGrid.SelectedObjects[0];

                String sheetName = properties.WorksheetName;

                // ValidSheetName takes the name by ref and may change it. If either check fails,
                // the dialog stays open with no result set.
                if (Utils.ValidSheetName(ref sheetName) && Utils.ValidCellName(properties.Cell))
                {
                    // Stores the possibly adjusted sheet name back before closing.
                    properties.WorksheetName = sheetName;

                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
		}

		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			// Closes without setting DialogResult itself.
			Close();
		}

        private void _propertiesTab_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
        {
            // Lazy load: notes are fetched only when the user first opens that tab, and never for
            // a removed tab.
            if (!_loadedAnnotation && this._propertiesTab.SelectedTab == this._propertiesTabAnnotation)
            {
                PopulateNote();
                // Set even if population failed, so a failed load is not retried on later visits.
                _loadedAnnotation = true;
            }
        }

        /// <summary>
        /// Designer-built layout, with sizes and text taken from the form's resources. Tabs are
        /// added in the order Properties, Report details, Query string, Notes. The Selected handler
        /// is wired here, while PropertyValueChanged is wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesDialog));
            this._OKButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this._propertiesTab = new System.Windows.Forms.TabControl();
            this._propertiesTabProperties = new System.Windows.Forms.TabPage();
            this._propertyGrid = new System.Windows.Forms.PropertyGrid();
            this._propertiesTabReportDetails = new System.Windows.Forms.TabPage();
            this._reportDetailsControl = new OptionsDetailControl();
            this._propertiesTabQueryString = new System.Windows.Forms.TabPage();
            this._queryStringText = new System.Windows.Forms.RichTextBox();
            this._propertiesTabAnnotation = new System.Windows.Forms.TabPage();
            this._notesControl = new NotesControl();
            this._propertiesTab.SuspendLayout();
            this._propertiesTabProperties.SuspendLayout();
            this._propertiesTabReportDetails.SuspendLayout();
            this._propertiesTabQueryString.SuspendLayout();
            this._propertiesTabAnnotation.SuspendLayout();
            this.SuspendLayout();
            // 
            // _OKButton
            // 
            resources.ApplyResources(this._OKButton, "_OKButton");
            this._OKButton.Name = "_OKButton";
            this._OKButton.Click += new System.EventHandler(this._OKButton_Click);
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // _propertiesTab
            // 
            resources.ApplyResources(this._propertiesTab, "_propertiesTab");
            this._propertiesTab.Controls.Add(this._propertiesTabProperties);
            this._propertiesTab.Controls.Add(this._propertiesTabReportDetails);
            this._propertiesTab.Controls.Add(this._propertiesTabQueryString);
            this._propertiesTab.Controls.Add(this._propertiesTabAnnotation);
            this._propertiesTab.Name = "_propertiesTab";
            this._propertiesTab.SelectedIndex = 0;
            this._propertiesTab.Selected += new System.Windows.Forms.TabControlEventHandler(this._propertiesTab_Selected);
            // 
            // _propertiesTabProperties
            // 
            this._propertiesTabProperties.Controls.Add(this._propertyGrid);
            resources.ApplyResources(this._propertiesTabProperties, "_propertiesTabProperties");
            this._propertiesTabProperties.Name = "_propertiesTabProperties";
            this._propertiesTabProperties.UseVisualStyleBackColor = true;
            // 
            // _propertyGrid
            // 
            resources.ApplyResources(this._propertyGrid, "_propertyGrid");
            this._propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this._propertyGrid.Name = "_propertyGrid";
            // 
            // _propertiesTabReportDetails
            // 
            this._propertiesTabReportDetails.Controls.Add(this._reportDetailsControl);
            resources.ApplyResources(this._propertiesTabReportDetails, "_propertiesTabReportDetails");
            this._propertiesTabReportDetails.Name = "_propertiesTabReportDetails";
            this._propertiesTabReportDetails.UseVisualStyleBackColor = true;
            // 
            // _reportDetailsControl
            // 
            resources.ApplyResources(this._reportDetailsControl, "_reportDetailsControl");
            this._reportDetailsControl.Name = "_reportDetailsControl";
            // 
            // _propertiesTabQueryString
            // 
            this._propertiesTabQueryString.Controls.Add(this._queryStringText);
            resources.ApplyResources(this._propertiesTabQueryString, "_propertiesTabQueryString");
            this._propertiesTabQueryString.Name = "_propertiesTabQueryString";
            this._propertiesTabQueryString.UseVisualStyleBackColor = true;
            // 
            // _queryStringText
            // 
            this._queryStringText.BackColor = System.Drawing.SystemColors.Window;
            this._queryStringText.DetectUrls = false;
            resources.ApplyResources(this._queryStringText, "_queryStringText");
            this._queryStringText.Name = "_queryStringText";
            this._queryStringText.ReadOnly = true;
            // 
            // _propertiesTabAnnotation
            // 
            this._propertiesTabAnnotation.Controls.Add(this._notesControl);
            resources.ApplyResources(this._propertiesTabAnnotation, "_propertiesTabAnnotation");
            this._propertiesTabAnnotation.Name = "_propertiesTabAnnotation";
            this._propertiesTabAnnotation.UseVisualStyleBackColor = true;
            // 
            // _notesControl
            // 
            resources.ApplyResources(this._notesControl, "_notesControl");
            this._notesControl.Name = "_notesControl";
            // 
            // PropertiesDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._propertiesTab);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._OKButton);
            this.HelpButton = true;
            this.MinimizeBox = false;
            this.Name = "PropertiesDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this._propertiesTab.ResumeLayout(false);
            this._propertiesTabProperties.ResumeLayout(false);
            this._propertiesTabReportDetails.ResumeLayout(false);
            this._propertiesTabQueryString.ResumeLayout(false);
            this._propertiesTabAnnotation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container when disposing explicitly, then lets Form release its
            // own controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
