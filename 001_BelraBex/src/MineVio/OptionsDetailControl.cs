/*
 * Edits report-detail display options in one of three modes: the global Kernel.ConfigOptions, a
 * single ReportingElement, or a multiple selection of ReportingElements, chosen by which
 * Initialize overload runs. Initialize fills the checkboxes and turns the two bitmaps
 * (DetailsBitMap, SelectedBitMap) into checked-list rows, where row order gives the detail order
 * and the check gives inclusion. Event handlers keep enable states in step and set
 * _detailsChanged, but only once _initialized is true, so loading values in code does not count as
 * a user edit. SaveOptions or SaveOptionstoReportingElement then turns the list back into bitmaps
 * through SaveReportDetailsList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using OfficeAdapters;
using BelraBex;

namespace MineVio
{
    internal partial class OptionsDetailControl : UserControl
    {
        /// <summary>
        /// Set only by the config-options overload of Initialize and not read anywhere else here.
        /// </summary>
        private ApplicationAssistant _applicationAssistant;
        /// <summary>
        /// Target for single-element mode; SaveOptionstoReportingElement writes to it when
        /// _reportingElements is null.
        /// </summary>
        private ReportingElement _reportingElement;
        /// <summary>
        /// Non-null means multiple-selection mode, and saving then goes to every element instead of
        /// _reportingElement.
        /// </summary>
        private ReportingElements _reportingElements;
        /// <summary>
        /// False while an Initialize overload fills controls, so the CheckedChanged and ItemCheck
        /// handlers do not set _detailsChanged for values put in by code.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Read only in multiple-selection save: if no edit was made, the existing per-element
        /// details are left as they are.
        /// </summary>
        private bool _detailsChanged;
        private string _restartOptions;
        private ImageList imageList1;
        /// <summary>
        /// Values passed to MoveCheckedListItems; they are compared by equality, so any other value
        /// moves the item back to the index it came from.
        /// </summary>
        private struct MoveDirection
        {
            public const int MOVE_UP = 0x1;
            public const int MOVE_DOWN = 0x2;

        }

        /// <summary>
        /// Up/down start disabled because no list row is selected yet; SelectedIndexChanged enables
        /// them later.
        /// </summary>
        public OptionsDetailControl()
        {
            InitializeComponent();
            
            //no selections initially
            _detailsDownButton.Enabled = false;
            _detailsUpButton.Enabled = false;
        }
        #region Interface Methods

        //This method must call only in a context where Kernel.ConfigOptions is available
        internal void Initialize(ApplicationAssistant appAssist)
        {
            // Needs Kernel.ConfigOptions to be available, because PopulateConfigOptions reads it
            // directly; a thrown error is shown to the user and the control is still marked
            // initialized.
            _applicationAssistant = appAssist;
            _initialized = false;
            _restartOptions = string.Empty;
            try
            {
            	PopulateConfigOptions();
            }
            catch (Exception e)
            {
                Utils.DisplayEVRELOROfficeError(e.Message);
            }
            _initialized = true;
        }

        internal void Initialize(ReportingElement reportingElement)
        {
            // Single-element mode hides the page header group, since page header settings are
            // saved only to Kernel.ConfigOptions and not to reporting elements.
            _reportingElement = reportingElement;
            _initialized = false;
            _restartOptions = string.Empty;
            HidePageDetailGroup();
            try
            {
                PopulateConfigOptionsFromReportingElement();
            }
            catch (Exception e)
            {
                Utils.DisplayEVRELOROfficeError(e.Message);
            }

            _initialized = true;
        }

        /// <summary>
        /// Expects at least one element, since Item(0) is read with no count check.
        /// </summary>
        internal void Initialize(ReportingElements reportingElements)
        {
            //Multiple selection mode
            HidePageDetailGroup();
            _restartOptions = string.Empty;
            _initialized = false;

            _reportingElements = reportingElements;

            //Check if details are the same for multiple selection
            //if it's not - uncheck the report details options and redisable controls
            bool detailsAreDifferent = false;
            // Item(0) sets the reference values; every other element is compared against it and
            // the loop stops at the first mismatch.
            long detailsBitMap = reportingElements.Item(0).DisplaySettings.ReportDetailLayout.DetailsBitMap;
            int selectedBitMap = reportingElements.Item(0).DisplaySettings.ReportDetailLayout.SelectedBitMap;
            for (int i = 1; i < reportingElements.Count && !detailsAreDifferent; i++)
            {
               if (reportingElements.Item(i).DisplaySettings.ReportDetailLayout.DetailsBitMap != detailsBitMap ||
                        reportingElements.Item(i).DisplaySettings.ReportDetailLayout.SelectedBitMap != selectedBitMap)
               {
                   detailsAreDifferent = true;
                    // When the elements disagree, display is turned off and the list shows the
                    // global defaults from Kernel.ConfigOptions; the uncheck does not mark a
                    // change because _initialized is still false.
                    _displayDetailsCheck.Checked = false;
                    ChangeReportControlStatus();
                    PopulateReportDetailsList(Kernel.ConfigOptions.ReportDetails, Kernel.ConfigOptions.ReportDetailsInclude);
                }
            }

            if (detailsAreDifferent == false)
            {
                // All elements match, so the first element's settings stand for the whole
                // selection; _reportingElements stays set, so saving still writes to all of them.
                Initialize(reportingElements.Item(0));
            }

            _initialized = true;
        }

        /// <summary>
        /// Writes the edited values to the global config and returns the restart messages gathered
        /// by AddRestartOption, or an empty string if there are none.
        /// </summary>
        internal string SaveOptions()
        {
        	Kernel.ConfigOptions.ReportDetailsDisplay = _displayDetailsCheck.Checked;
            Kernel.ConfigOptions.ReportDetailsComments = _detailsCommentsCheck.Checked;
            Kernel.ConfigOptions.PageHeaderDisplay = _displayPageHeaderCheck.Checked;
            Kernel.ConfigOptions.PageHeaderCompactDisplay = _displayCompactPageHeaderCheck.Checked;
            ReportDetailsList reportDetailsList = SaveReportDetailsList();
            Kernel.ConfigOptions.ReportDetails = reportDetailsList.DetailsBitMap;
            Kernel.ConfigOptions.ReportDetailsInclude = reportDetailsList.SelectedBitMap;

        	return _restartOptions;
        }

        internal void SaveOptionstoReportingElement()
        {
            // In multiple-selection mode nothing is written unless something changed, so elements
            // whose details differed are not all overwritten by the defaults shown.
            if (_reportingElements != null)
            {
                if (_detailsChanged) //Keep report details as is if no changes done in this page
                {
                    for (int i = 0; i < _reportingElements.Count; i++)
                    {
                        _reportingElements.Item(i).DisplaySettings.ReportDetailsOn = _displayDetailsCheck.Checked;
                        _reportingElements.Item(i).DisplaySettings.ReportDetailsInComments = _detailsCommentsCheck.Checked;
                        _reportingElements.Item(i).DisplaySettings.ReportDetailsChanged = _detailsChanged;
                        // SaveReportDetailsList is called once per element, so each one gets its
                        // own new ReportDetailsList built from the current rows.
                        _reportingElements.Item(i).DisplaySettings.ReportDetailLayout = SaveReportDetailsList();
                    }
                }
            }
            else
            {
                _reportingElement.DisplaySettings.ReportDetailsOn = _displayDetailsCheck.Checked;
                _reportingElement.DisplaySettings.ReportDetailsInComments = _detailsCommentsCheck.Checked;
                _reportingElement.DisplaySettings.ReportDetailsChanged = _detailsChanged;
                _reportingElement.DisplaySettings.ReportDetailLayout = SaveReportDetailsList();
            }

        }

        /// <summary>
        /// Joins messages with newlines; for example "A" then "B" gives "A" + NewLine + "B". Empty
        /// strings are ignored, and a null option throws when Length is read.
        /// </summary>
        internal void AddRestartOption(string option)
        {
            if (option.Length == 0)
            {
                return;
            }
            if (_restartOptions.Length == 0)
            {
                _restartOptions = option;
                return;
            }
            _restartOptions = _restartOptions + Environment.NewLine + option;
        }

        #endregion

        #region Implementation Methods

        /// <summary>
        /// ChangeReportControlStatus runs first and EnableConfigOptions last, so the per-option
        /// enable flags from ConfigOptions override the simple checkbox-based states.
        /// </summary>
        internal void PopulateConfigOptions()
        {
            _displayDetailsCheck.Checked = Kernel.ConfigOptions.ReportDetailsDisplay;
            _detailsCommentsCheck.Checked = Kernel.ConfigOptions.ReportDetailsComments;
            _displayPageHeaderCheck.Checked = Kernel.ConfigOptions.PageHeaderDisplay;
            _displayCompactPageHeaderCheck.Checked = Kernel.ConfigOptions.PageHeaderCompactDisplay;
            ChangeReportControlStatus();
            PopulateReportDetailsList(Kernel.ConfigOptions.ReportDetails, Kernel.ConfigOptions.ReportDetailsInclude);
            EnableConfigOptions();
        }

        internal void PopulateConfigOptionsFromReportingElement()
        {
            _displayDetailsCheck.Checked = _reportingElement.DisplaySettings.ReportDetailsOn;
            _detailsCommentsCheck.Checked = _reportingElement.DisplaySettings.ReportDetailsInComments;
            ChangeReportControlStatus();
            PopulateReportDetailsList(_reportingElement.DisplaySettings.ReportDetailLayout.DetailsBitMap,
                _reportingElement.DisplaySettings.ReportDetailLayout.SelectedBitMap);
        }

        /// <summary>
        /// Each control is enabled by its named config option; dependent controls also need their
        /// parent checkbox to be checked. Up/down follow the list's enabled state whether or not a
        /// row is selected.
        /// </summary>
        private void EnableConfigOptions()
        {
            _displayDetailsCheck.Enabled = ConfigOptions.EnableConfigOption("Display Report Details");
            _detailsCommentsCheck.Enabled = (_displayDetailsCheck.Checked && (ConfigOptions.EnableConfigOption("Display Report Details as Comments")));
            _reportDetailsLabel.Enabled = _displayDetailsCheck.Enabled;
            _detailsCheckList.Enabled = (_displayDetailsCheck.Checked && (ConfigOptions.EnableConfigOption("Report Details Include")));
            _detailsUpButton.Enabled = _detailsCheckList.Enabled;
            _detailsDownButton.Enabled = _detailsCheckList.Enabled;
            _displayPageHeaderCheck.Enabled = ConfigOptions.EnableConfigOption("Display Page Header");
            _displayCompactPageHeaderCheck.Enabled = _displayPageHeaderCheck.Checked && (ConfigOptions.EnableConfigOption("Compact Page Header"));
        }

        /// <summary>
        /// Moves the selected row one place by removing it and inserting it again. For example,
        /// with 3 rows and index 1 moving down: after removal Count is 2, 1 &lt; 2 so the index
        /// becomes 2 and the row ends up last. At a boundary the index is not changed and the
        /// matching button is disabled.
        /// </summary>
        private void MoveCheckedListItems(CheckedListBox checkedListBox, int moveDirection)
        {
            
            object selectedItem;
            int oldIndex = checkedListBox.SelectedIndex;
            if (oldIndex < 0)
            {
                return;
            }
            selectedItem = checkedListBox.Items[oldIndex];
            // The check state is saved before removal because RemoveAt discards it; it is restored
            // after the Insert.
            CheckState cs = checkedListBox.GetItemCheckState(oldIndex);
            checkedListBox.Items.RemoveAt(oldIndex); // remove the selected item
            if (moveDirection == MoveDirection.MOVE_UP)
            {
                if (oldIndex > 0)
                {
                    oldIndex--;
                }
                else
                {
                    _detailsUpButton.Enabled = false;
                }
            }
            if (moveDirection == MoveDirection.MOVE_DOWN)
            {
                if (oldIndex < checkedListBox.Items.Count)
                {
                    oldIndex++;
                }
                else
                {
                    _detailsDownButton.Enabled = false;
                }
            }
            checkedListBox.Items.Insert(oldIndex, selectedItem);
            if (cs == CheckState.Checked)
            {
                // SetItemChecked raises ItemCheck, which keeps the report data row checked and may
                // set _detailsChanged.
                checkedListBox.SetItemChecked(oldIndex, true);
            }
            else
            {
                checkedListBox.SetItemChecked(oldIndex, false);
            }

            checkedListBox.SelectedIndex = oldIndex; //to retain the selection
        }

        /// <summary>
        /// Makes the comments box, list and label follow the display-details checkbox, and the
        /// compact header box follow the page header checkbox.
        /// </summary>
        private void ChangeReportControlStatus()
        {
            _detailsCommentsCheck.Enabled = _displayDetailsCheck.Checked;
            _detailsCheckList.Enabled = _displayDetailsCheck.Checked;
            _reportDetailsLabel.Enabled = _displayDetailsCheck.Checked;
            _displayCompactPageHeaderCheck.Enabled = _displayPageHeaderCheck.Checked;

            if (_displayDetailsCheck.Checked == false)
            {
                // Clearing the selection when details are off makes both move buttons evaluate to
                // disabled below.
                _detailsCheckList.SelectedIndex = -1;
            }

            //Disable up/down controls under the various conditions
            _detailsUpButton.Enabled = _displayDetailsCheck.Checked && _detailsCheckList.SelectedIndex > 0;
            _detailsDownButton.Enabled = _displayDetailsCheck.Checked && (_detailsCheckList.SelectedIndex < _detailsCheckList.Items.Count && _detailsCheckList.SelectedIndex > -1);

        }

        /// <summary>
        /// Rebuilds the rows from the two bitmaps; each enum value is shown through its type
        /// converter's string, and SaveReportDetailsList later converts that string back.
        /// </summary>
        private void PopulateReportDetailsList(long reportDetailsLong, int reportDetailsInclude)
        {
            _detailsCheckList.Items.Clear();
            ReportDetailsList reportDetailsList = new ReportDetailsList(reportDetailsLong, reportDetailsInclude);
            List<DetailsItem> detailsList = reportDetailsList.GetDetailsList();
            for (int i = 0; i < detailsList.Count; i++)
            {
                EnumDetailsItem item = detailsList[i].Item;
                string itemString = (string)TypeDescriptor.GetConverter(item).ConvertTo(item, typeof(String));
                _detailsCheckList.Items.Add(itemString, detailsList[i].IsSelected);
            }
        }

        private ReportDetailsList SaveReportDetailsList()
        {
            ReportDetailsList reportDetailsList = null;
            // This value is used only to obtain the EnumDetailsItem type converter; each row's
            // actual item comes from parsing its display text.
            EnumDetailsItem item = EnumDetailsItem.LAST_UPDATE_TIME;
            DetailsItem detailsItem;
            List<DetailsItem> detailsList = new List<DetailsItem>();
            for (int i = 0; i < this._detailsCheckList.Items.Count; i++)
            {
                detailsItem = new DetailsItem();
                // Only a fully Checked row counts as selected; Unchecked and Indeterminate both
                // save as not selected.
                if (_detailsCheckList.GetItemCheckState(i) == CheckState.Checked) 
                {
                    detailsItem.IsSelected = true;
                }
                else if (_detailsCheckList.GetItemCheckState(i) == CheckState.Unchecked) 
                {
                    detailsItem.IsSelected = false;
                }
                else //Must be indeterminate (middle) - should also be unchecked
                {
                    detailsItem.IsSelected = false; ;
                }
                detailsItem.Item = (EnumDetailsItem)TypeDescriptor.GetConverter(item).ConvertFrom(this._detailsCheckList.Items[i].ToString());
                detailsList.Add(detailsItem);
            }
            // The list order, including moves made with the up/down buttons, becomes the saved
            // detail layout.
            reportDetailsList = new ReportDetailsList(detailsList);
            return reportDetailsList;
        }

        private void HidePageDetailGroup()
        {
            _pageDetailGroup.Visible = false;
            // Grows the report details group into the freed space plus an 8-pixel gap; for example
            // heights 200 and 80 give 288.
            _reportDetailsGroup.Height = _reportDetailsGroup.Height + _pageDetailGroup.Height + 8;
        }
        #endregion

        #region Event Methods

        private void _displayDetailsCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (_initialized)
            {
                _detailsChanged = true;
            }
            ChangeReportControlStatus();
        }

        private void _detailsUpButton_Click(object sender, EventArgs e)
        {
            if (_initialized)
            {
                _detailsChanged = true;
            }
            MoveCheckedListItems(_detailsCheckList, MoveDirection.MOVE_UP);
        }

        private void _detailsDownButton_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one sets the flag without checking _initialized.
            _detailsChanged = true;
            MoveCheckedListItems(_detailsCheckList, MoveDirection.MOVE_DOWN);
        }

        private void _detailsCheckList_ItemCheck(object sender,
                                                 System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (_initialized)
            {
                _detailsChanged = true;
            }
            //Prevent changing the state of create report details - must always be checked
            EnumDetailsItem item = EnumDetailsItem.REPORT_DATA;
            string itemString = (string)TypeDescriptor.GetConverter(item).ConvertTo(item, typeof(String));
            // Rows are stored as strings, so the display text of REPORT_DATA identifies that row;
            // forcing NewValue to Checked keeps it from ever being unchecked.
            if (((string)_detailsCheckList.Items[e.Index]).CompareTo(itemString) == 0)
            {
                e.NewValue = CheckState.Checked;
            }
        }

        private void _detailsCheckList_SelectedIndexChanged(object sender, EventArgs e)
        {
            _detailsDownButton.Enabled = false;
            _detailsUpButton.Enabled = false;
            // Buttons are enabled only when there is more than one row and exactly one selected;
            // with 4 rows and index 3 selected, up is enabled and down is not.
            if (_detailsCheckList.Items.Count > 1 && _detailsCheckList.SelectedIndices.Count == 1)
            {
                if (_detailsCheckList.SelectedIndices[0] > 0)
                {
                    _detailsUpButton.Enabled = true;
                }
                if (_detailsCheckList.SelectedIndices[0] < _detailsCheckList.Items.Count -1)
                {
                    _detailsDownButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Does not set _detailsChanged, since page header settings are never written to reporting
        /// elements.
        /// </summary>
        private void _displayPageHeaderCheck_CheckedChanged(object sender, EventArgs e)
        {
            ChangeReportControlStatus();
        }

        private void _detailsCommentsCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (_initialized)
            {
                _detailsChanged = true;
            }
        }

        #endregion

    }
}
