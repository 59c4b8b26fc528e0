/*
 * A Windows Forms user control for answering a level prompt. It shows two list views: one of
 * objects still available and one of chosen objects. Buttons, double-click, the Enter key and
 * drag-and-drop move rows between them, and each move is mirrored in the prompt's
 * AvailableLevelObjects and LevelAnswer collections. Each chosen row carries two extra cells, a
 * filtering label and a grouping label, taken by position from two hidden combo boxes. Clicking
 * either cell shows the matching combo over it, and picking an entry writes the label back and
 * stores the matching enum on the row's tagged PromptLevelInfo. Initialize sets _prompt, which
 * every move handler reads, and the resize handler lays controls out again from offsets the
 * constructor records.
 */
namespace MineVio
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    // This control allows for the selection of Levels
    [System.Runtime.InteropServices.ComVisible(false)]
    internal class PromptLevelControl : UserControl
    {
        /// <summary>
        /// X position of the last mouse-down in the selected list, set by SelectedListMouseDown and
        /// read by SelectedListClick to work out which column was hit.
        /// </summary>
        int _xCoord;
        /// <summary>
        /// Y position of that same mouse-down, stored together with the X value.
        /// </summary>
        int _yCoord;
        /// <summary>
        /// Text of the clicked cell, copied into the combo's Text so the combo opens showing the
        /// current label.
        /// </summary>
        string _subItemText;
        /// <summary>
        /// Column index of the clicked cell in the selected list: 1 is the filtering label and 2
        /// the grouping label. The combo handlers write into the sub-item at this index.
        /// </summary>
        int _subItemSelected;
        /// <summary>
        /// The prompt being answered. Initialize sets it, and the move handlers edit its
        /// LevelPrompt collections in place.
        /// </summary>
        BelraBex.Prompt _prompt;
        /// <summary>
        /// Set only after Initialize runs to the end, so later calls to Initialize return at once
        /// and keep the user's edits.
        /// </summary>
        bool _isInitialized = false;
        /// <summary>
        /// Control width at construction; the resize handler measures the width change against it.
        /// </summary>
        int _originalWidth;

        //var for making UI responed seperately
        int _selectButtonsHeight;
        /// <summary>
        /// Vertical step from the first select button to the second. The resize handler reuses it
        /// as the spacing between all four select buttons.
        /// </summary>
        int _selectButtonStartDiff;
        /// <summary>
        /// Span from the top of the move-up button to the bottom of the move-down button, used to
        /// centre that pair vertically.
        /// </summary>
        int _moveButtonsHeight;
        /// <summary>
        /// Distance from the control's right edge to the move-up button's left edge, which keeps
        /// the move buttons pinned to the right side on resize.
        /// </summary>
        int _moveButtonsEdgeWidth;
        /// <summary>
        /// Vertical step between the move-up and move-down buttons.
        /// </summary>
        int _moveButtonStartDiff;
        /// <summary>
        /// The select button's X minus the available list's width. Adding it to the new list width
        /// keeps the buttons at the same horizontal offset after the list widens.
        /// </summary>
        int _selectButtonsEdgeWidth;
        /// <summary>
        /// Available list width at construction, the base that half of any width change is added
        /// to.
        /// </summary>
        int _origAvailableListBoxWidth;
        /// <summary>
        /// Selected list width at construction, the base that the other half of any width change is
        /// added to.
        /// </summary>
        int _origSelectListBoxWidth;
        /// <summary>
        /// Horizontal offset from the select buttons to the selected list, kept fixed on resize.
        /// </summary>
        int _selectListBoxEdgeWidth;
        /// <summary>
        /// The selected list's Y position, restored on every resize so only its X moves.
        /// </summary>
        int _origSelectListBoxY;




        /// <summary>
        /// The measurements taken at the end of this constructor must come from the layout before
        /// any resize, because PromptLevelControl_SizeChanged only adds changes to them.
        /// </summary>
        public PromptLevelControl()
        {
            InitializeComponent();
            // Used here only to read the selected list's font, so the combos shown over its cells
            // draw text in the same font.
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PromptLevelControl));

            // The order of these four entries matters. SetDefaultAnswer, ResetDefaultAnswer and
            // SetFilteringCode map filtering types to and from positions 0 (apply), 1 (absolute),
            // 2 (ignore) and 3 (none).
            this._filterComboBox.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_FILTER_STANDARD"));
            this._filterComboBox.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_FILTER_ABSOLUTE"));
            this._filterComboBox.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_FILTER_IGNORE"));
            this._filterComboBox.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_NONE"));
            // Starts at zero size at the origin; SelectedListClick later sizes it and moves it
            // over the clicked cell.
            this._filterComboBox.Size = new System.Drawing.Size(0, 0);
            this._filterComboBox.Location = new System.Drawing.Point(0, 0);
            // Making the combo a child of the selected list means the positions given later are
            // relative to the list, matching the row bounds it reports.
            this._selectedListBox.Controls.AddRange(new System.Windows.Forms.Control[] { this._filterComboBox });
            // Picking an entry writes it into the cell at once; losing focus and pressing Enter or
            // Escape only hide the combo.
            this._filterComboBox.SelectedIndexChanged += new System.EventHandler(this.FilterComboSelected);
            this._filterComboBox.LostFocus += new System.EventHandler(this.FilterComboFocusOver);
            this._filterComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterComboKeyPress);
            this._filterComboBox.Font = ((System.Drawing.Font)(resources.GetObject("_selectedListBox.Font")));
            // DropDownList limits the combo to its listed entries, so the cells it writes hold
            // only labels the code-mapping methods compare against.
            this._filterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._filterComboBox.Hide();

            // Positions 0 to 4 map to Normal, BeginFact, EndFact, BeginLookup and EndLookup in
            // SetAggregationCode and the code that fills rows. Entry 5 is not among the labels
            // SetAggregationCode checks, so it is stored as Normal.
            this._groupComboBox.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_FILTER_STANDARD"));
            this._groupComboBox.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_GROUP_BEGINNING_FACT"));
            this._groupComboBox.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_GROUP_ENDING_FACT"));
            this._groupComboBox.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_GROUP_BEGINNING_LOOKUP"));
            this._groupComboBox.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_GROUP_ENDING_LOOKUP"));
            this._groupComboBox.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_NONE"));
            this._groupComboBox.Size = new System.Drawing.Size(0, 0);
            this._groupComboBox.Location = new System.Drawing.Point(0, 0);
            this._selectedListBox.Controls.AddRange(new System.Windows.Forms.Control[] { this._groupComboBox });
            this._groupComboBox.SelectedIndexChanged += new System.EventHandler(this.GroupComboSelected);
            this._groupComboBox.LostFocus += new System.EventHandler(this.GroupComboFocusOver);
            this._groupComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GroupComboKeyPress);
            this._groupComboBox.Font = ((System.Drawing.Font)(resources.GetObject("_selectedListBox.Font")));
            this._groupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._groupComboBox.Hide();

            // MouseDown runs before Click, so SelectedListClick can read the row and X position
            // recorded here.
            this._selectedListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectedListMouseDown);
            this._selectedListBox.Click += new System.EventHandler(this.SelectedListClick);


            //set help
            _mozartHelp.HelpNamespace = BelraBex.Utils.GetHelpFilePath();

            //indicate orig location and size to correctly adjust resize managment
            _originalWidth = this.Width;
            // Original widths and the selected list's Y position are the bases the resize handler
            // adds to.
            _origAvailableListBoxWidth = _availableListBox.Width;
            _origSelectListBoxWidth = _selectedListBox.Width;
            _origSelectListBoxY = _selectedListBox.Location.Y;

            // Offset of the select buttons from the available list's width.
            _selectButtonsEdgeWidth = _selectedButton.Location.X - _availableListBox.Width;
            Point buttonUp = _selectedButton.Location;
            Point buttonDown = _unselectedAllButton.Location;
            // The bottom of the last select button. With the first button at Y 40 and the last at
            // Y 130 with height 25, the block spans 155 - 40 = 115.
            int buttonEnd = buttonDown.Y + _unselectedAllButton.Size.Height;
            _selectButtonsHeight = buttonEnd - buttonUp.Y;
            // The step between the first two buttons, later applied to all four.
            _selectButtonStartDiff = _selectedAllButton.Location.Y - _selectedButton.Location.Y;


            // The same span and step for the pair of move buttons.
            Point moveUp = _moveUpButton.Location;
            Point moveDown = _moveDownButton.Location;
            int moveEnd = moveDown.Y + _moveDownButton.Size.Height;
            _moveButtonsHeight = moveEnd - moveUp.Y;

            // Measured from the control's right edge, so the move buttons follow that edge when
            // the width changes.
            _moveButtonsEdgeWidth = this.Size.Width - _moveUpButton.Location.X;
            _moveButtonStartDiff = _moveDownButton.Location.Y - _moveUpButton.Location.Y;

            // Gap from the select buttons to the selected list, so the list follows the buttons
            // when they shift.
            _selectListBoxEdgeWidth = _selectedListBox.Location.X - _selectedButton.Location.X;
        }

        /// <summary>
        /// Populate the Available Listbox by setting the display name and the imageindex.
        /// </summary>
        public void Initialize(BelraBex.Prompt prompt)
        {
            // Any exception here is shown to the user and not rethrown, so callers get no failure
            // signal.
            try
            {
                // A repeat call leaves both lists untouched, keeping whatever the user has already
                // moved or edited.
                if (_isInitialized)
                    return;

                _prompt = prompt;

                // Clears any comparer left by a column-click sort before the lists are refilled.
                _availableListBox.ListViewItemSorter = null;
                _selectedListBox.ListViewItemSorter = null;

                // Both lists start empty, so a call that failed earlier and is retried does not
                // duplicate rows.
                _availableListBox.Items.Clear();
                _selectedListBox.Items.Clear();

                // When both Minimum and Maximum equal the string looked up under the same key, the
                // user works one row at a time. Multi-select and the two move-all buttons are
                // turned off.
                if ((_prompt.Minimum == BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_MINIMUM")) &&
                    (_prompt.Maximum == BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_MINIMUM")))
                {
                    _availableListBox.MultiSelect = false;
                    _selectedListBox.MultiSelect = false;
                    _selectedAllButton.Enabled = false;
                    _unselectedAllButton.Enabled = false;
                }
                //Populate the available objects
                this.PopulateAvailableListBox();
                //Populate the currently selected objects
                this.SetDefaultAnswer();

                //Make a preliminary stab at setting the focus to the first item in the list, if applicable.
                if (_availableListBox.Items.Count > 0)
                {
                    //This is in case they don't hit any buttons and just click OK.  It still needs
                    //to add the selected items as an answer.
                    this.ActiveControl = _availableListBox;
                    // Preselects the first available row, so pressing Enter or the select button
                    // right away has a row to act on.
                    this._availableListBox.Items[0].Selected = true;
                    this._availableListBox.FullRowSelect = true;
                }

                // If an answer already exists, focus and selection move to the first chosen row
                // instead.
                if (_selectedListBox.Items.Count > 0)
                {
                    this.ActiveControl = _selectedListBox;
                    this._selectedListBox.Items[0].Selected = true;
                    this._selectedListBox.FullRowSelect = true;
                }

                // Both move buttons start disabled. Only the selected list's SelectedIndexChanged
                // handler enables them, for a single row that is not at an end.
                this._moveDownButton.Enabled = false;
                this._moveUpButton.Enabled = false;

                // Reached only when nothing above threw. After a failure the flag stays false, so
                // a later call rebuilds the lists again.
                _isInitialized = true;

            }
            catch (Exception eX)
            {
                BelraBex.Utils.DisplayEVRELOROfficeError(eX.Message);
            }

        }//end Initialize()

        /// <summary>
        /// <para>This method validates the users answer and saves it if valid.</para>
        /// </summary>
        /// <returns> bool result true/false</returns>
        public bool ValidateAnswer()
        {
            // For each position i from 0 up to the number of highlighted rows, this reads the
            // filtering and grouping cells of the row at position i and stores their codes on that
            // row's PromptLevelInfo. With two rows highlighted, rows 0 and 1 are processed.
            int i;
            for (i = 0; i < this._selectedListBox.SelectedIndices.Count; i++)
            {
                this.SetAggregationCode(i);
                this.SetFilteringCode(i);
            }

            // The result is always true; any problem shows up as an exception from the
            // code-setting calls.
            return true;

        }//end ValidateAnswer()

        /// <summary>
        /// Populates the Available file listbox reading from the object returned from Business Object's 
        /// GetAvailableLevelObjects.
        /// Available Listbox will contain all non-report level objects(metrics, attributes, filters) as a result set
        /// </summary>
        void PopulateAvailableListBox()
        {
            try
            {
                // The count is read once, before the loop; the loop only reads the collection and
                // does not change it.
                int totalAvailableObjs = _prompt.LevelPrompt.AvailableLevelObjects.Count;
                for (int i = 0; i < totalAvailableObjs; i++)
                {
                    //get the PromptLevelObjects returned from the business object.
                    BelraBex.PromptLevelInfo levelInfo = _prompt.LevelPrompt.AvailableLevelObjects.Item(i);
                    // The Tag holds the PromptLevelInfo. Every later step casts Tag back, and the
                    // move handlers compare it by reference with entries of the prompt's
                    // collections.
                    ListViewItem item = new ListViewItem(levelInfo.PromptObject.DisplayName, 0);
                    item.Tag = levelInfo;

                    //the imageindex determines the image to next to the DisplayName column.
                    int objectType = Convert.ToInt32(levelInfo.PromptObject.Type);
                    switch ((BelraBex.EnumXmlObjectType)objectType)
                    {
                        case BelraBex.EnumXmlObjectType.OBJECT_TYPE_METRIC:
                            // Image indices 1 to 4 pick slots in imgPrompt by object type; slot 5
                            // is used for report-level rows in the selected list.
                            item.ImageIndex = 1;
                            break;
                        case BelraBex.EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE:
                            item.ImageIndex = 2;
                            break;
                        case BelraBex.EnumXmlObjectType.OBJECT_TYPE_FILTER:
                            item.ImageIndex = 3;
                            break;
                        case BelraBex.EnumXmlObjectType.OBJECT_TYPE_DIMENSION:
                            item.ImageIndex = 4;
                            break;
                        default:
                            item.ImageIndex = 0;
                            break;
                    }

                    // The available list sorts ascending by text, so rows may appear in a
                    // different order from the collection.
                    this._availableListBox.Items.Add(item);
                }
            }
            catch (Exception eX)
            {
                BelraBex.Utils.DisplayEVRELOROfficeError(eX.Message);
            }
        }

        /// <summary>
        /// Set the Default Answer (Selected Listbox) to the LevelAnswer property of EVRELORPrompt object
        /// </summary>
        ///
        void SetDefaultAnswer()
        {
            try
            {

                // With no existing answer, the selected list stays empty.
                if (_prompt.LevelPrompt.LevelAnswer.Count == 0)
                    return;

                BelraBex.PromptLevelInfo promptLevelInfo;

                // Each answer entry becomes a row with an image, then exactly two sub-items:
                // column 1 holds the filtering label and column 2 the grouping label.
                for (int i = 0; i < _prompt.LevelPrompt.LevelAnswer.Count; i++)
                {
                    promptLevelInfo = _prompt.LevelPrompt.LevelAnswer.Item(i);
                    ListViewItem item = new ListViewItem(promptLevelInfo.PromptObject.DisplayName, 0);
                    item.Tag = promptLevelInfo;

                    int objectType = Convert.ToInt32(promptLevelInfo.PromptObject.Type);
                    BelraBex.EnumXmlObjectType informationType = (BelraBex.EnumXmlObjectType)objectType;
                    //the imageindex determines the image to next to the DisplayName column.
                    switch (informationType)
                    {
                        case BelraBex.EnumXmlObjectType.OBJECT_TYPE_METRIC:
                            item.ImageIndex = 1;
                            break;
                        case BelraBex.EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE:
                            item.ImageIndex = 2;
                            break;
                        case BelraBex.EnumXmlObjectType.OBJECT_TYPE_FILTER:
                            item.ImageIndex = 3;
                            break;
                        case BelraBex.EnumXmlObjectType.OBJECT_TYPE_DIMENSION:
                            item.ImageIndex = 4;
                            break;
                        default:
                            item.ImageIndex = 0;
                            break;
                    }

                    // The report-level flag overrides the type image with slot 5.
                    if (promptLevelInfo.ReportLevelObject)
                        item.ImageIndex = 5;

                    this._selectedListBox.Items.Add(item);
                    // Reads the position the new row landed at, so its two sub-items are added to
                    // that same row.
                    int index = item.Index;

                    //set filtering  
                    switch (promptLevelInfo.FilteringType)
                    {
                        case BelraBex.EnumMOIFilteringType.MOIFilteringTypeAbsolute:
                            this._selectedListBox.Items[index].SubItems.Add(_filterComboBox.Items[1].ToString());
                            break;
                        case BelraBex.EnumMOIFilteringType.MOIFilteringTypeIgnore:
                            this._selectedListBox.Items[index].SubItems.Add(_filterComboBox.Items[2].ToString());
                            break;
                        case BelraBex.EnumMOIFilteringType.MOIFilteringTypeNone:
                            this._selectedListBox.Items[index].SubItems.Add(_filterComboBox.Items[3].ToString());
                            break;
                        case BelraBex.EnumMOIFilteringType.MOIFilteringTypeApply:
                        default:
                            this._selectedListBox.Items[index].SubItems.Add(_filterComboBox.Items[0].ToString());
                            break;
                    }

                    //set the aggregation to the SubItems
                    switch (promptLevelInfo.AggregationType)
                    {
                        case BelraBex.EnumMOIAggregationType.MOIAggregationTypeBeginFact:
                            this._selectedListBox.Items[index].SubItems.Add(_groupComboBox.Items[1].ToString());
                            break;
                        case BelraBex.EnumMOIAggregationType.MOIAggregationTypeEndFact:
                            this._selectedListBox.Items[index].SubItems.Add(_groupComboBox.Items[2].ToString());
                            break;
                        case BelraBex.EnumMOIAggregationType.MOIAggregationTypeBeginLookup:
                            this._selectedListBox.Items[index].SubItems.Add(_groupComboBox.Items[3].ToString());
                            break;
                        case BelraBex.EnumMOIAggregationType.MOIAggregationTypeEndLookup:
                            this._selectedListBox.Items[index].SubItems.Add(_groupComboBox.Items[4].ToString());
                            break;
                        case BelraBex.EnumMOIAggregationType.MOIAggregationTypeNormal:
                        default:
                            this._selectedListBox.Items[index].SubItems.Add(_groupComboBox.Items[0].ToString());
                            break;
                    }
                }
            }
            catch (Exception eX)
            {
                // Errors are shown and swallowed; rows added before the failure stay in the list.
                BelraBex.Utils.DisplayEVRELOROfficeError(eX.Message);
            }
        }

        /// <summary>
        /// <para>This internal method moves all selected items back to the available list and then
        /// selects again the items of the prompt's level answer.</para>
        /// </summary>
        internal void ResetDefaultAnswer()
        {
            // Changes only the two views, not the prompt's collections. All chosen rows go back to
            // the available list, then each LevelAnswer entry is matched to an available row with
            // the same DisplayName and ObjectUID, and that row is moved across. When no row
            // matches, a new row is built from the answer entry.
            try
            {
                // Repainting is suspended for both lists; the finally block resumes it even when
                // an exception is caught.
                this._availableListBox.BeginUpdate();
                this._selectedListBox.BeginUpdate();

                // Always takes row 0, since each removal shifts the remaining rows up until the
                // list is empty.
                while (this._selectedListBox.Items.Count > 0)
                {
                    ListViewItem item = this._selectedListBox.Items[0];
                    this._selectedListBox.Items.Remove(item);
                    this._availableListBox.Items.Add(item);
                }

                for (int j = 0; j < this._prompt.LevelPrompt.LevelAnswer.Count; j++)
                {
                    BelraBex.PromptLevelInfo answerPromptLevelInfo = this._prompt.LevelPrompt.LevelAnswer.Item(j);
                    bool isFound = false;
                    // Stops at the first row whose name and UID both match; a row is matched by
                    // these values, not by reference.
                    for (int i = 0; i < this._availableListBox.Items.Count && !isFound; i++)
                    {
                        ListViewItem item = this._availableListBox.Items[i];
                        BelraBex.PromptLevelInfo itemPromptLevelInfo = (BelraBex.PromptLevelInfo)item.Tag;
                        if (itemPromptLevelInfo.PromptObject.DisplayName == answerPromptLevelInfo.PromptObject.DisplayName &&
                           itemPromptLevelInfo.PromptObject.ObjectUID == answerPromptLevelInfo.PromptObject.ObjectUID)
                        {
                            isFound = true;
                            this._availableListBox.Items.Remove(item);
                            this._selectedListBox.Items.Add(item);
                            // A matched row gets the standard filtering and grouping labels as
                            // newly appended sub-items, not labels from the answer's stored types.
                            this._selectedListBox.Items[item.Index].SubItems.Add(_filterComboBox.Items[0].ToString());
                            this._selectedListBox.Items[item.Index].SubItems.Add(_groupComboBox.Items[0].ToString());
                        }
                    }

                    // With no matching available row, a fresh row is built from the answer entry,
                    // with its image and labels set as in SetDefaultAnswer.
                    if (!isFound)
                    {
                        ListViewItem item = new ListViewItem(answerPromptLevelInfo.PromptObject.DisplayName, 0);
                        item.Tag = answerPromptLevelInfo;

                        int objectType = Convert.ToInt32(answerPromptLevelInfo.PromptObject.Type);
                        switch ((BelraBex.EnumXmlObjectType)objectType)
                        {
                            case BelraBex.EnumXmlObjectType.OBJECT_TYPE_METRIC:
                                item.ImageIndex = 1;
                                break;
                            case BelraBex.EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE:
                                item.ImageIndex = 2;
                                break;
                            case BelraBex.EnumXmlObjectType.OBJECT_TYPE_FILTER:
                                item.ImageIndex = 3;
                                break;
                            case BelraBex.EnumXmlObjectType.OBJECT_TYPE_DIMENSION:
                                item.ImageIndex = 4;
                                break;
                            default:
                                item.ImageIndex = 0;
                                break;
                        }

                        // Report-level answers use image slot 5 in place of the type image.
                        if (answerPromptLevelInfo.ReportLevelObject)
                            item.ImageIndex = 5;

                        this._selectedListBox.Items.Add(item);
                        int index = item.Index;

                        //set filtering  
                        switch (answerPromptLevelInfo.FilteringType)
                        {
                            case BelraBex.EnumMOIFilteringType.MOIFilteringTypeAbsolute:
                                this._selectedListBox.Items[index].SubItems.Add(_filterComboBox.Items[1].ToString());
                                break;
                            case BelraBex.EnumMOIFilteringType.MOIFilteringTypeIgnore:
                                this._selectedListBox.Items[index].SubItems.Add(_filterComboBox.Items[2].ToString());
                                break;
                            case BelraBex.EnumMOIFilteringType.MOIFilteringTypeNone:
                                this._selectedListBox.Items[index].SubItems.Add(_filterComboBox.Items[3].ToString());
                                break;
                            case BelraBex.EnumMOIFilteringType.MOIFilteringTypeApply:
                            default:
                                this._selectedListBox.Items[index].SubItems.Add(_filterComboBox.Items[0].ToString());
                                break;
                        }

                        //set the aggregation to the SubItems
                        switch (answerPromptLevelInfo.AggregationType)
                        {
                            case BelraBex.EnumMOIAggregationType.MOIAggregationTypeBeginFact:
                                this._selectedListBox.Items[index].SubItems.Add(_groupComboBox.Items[1].ToString());
                                break;
                            case BelraBex.EnumMOIAggregationType.MOIAggregationTypeEndFact:
                                this._selectedListBox.Items[index].SubItems.Add(_groupComboBox.Items[2].ToString());
                                break;
                            case BelraBex.EnumMOIAggregationType.MOIAggregationTypeBeginLookup:
                                this._selectedListBox.Items[index].SubItems.Add(_groupComboBox.Items[3].ToString());
                                break;
                            case BelraBex.EnumMOIAggregationType.MOIAggregationTypeEndLookup:
                                this._selectedListBox.Items[index].SubItems.Add(_groupComboBox.Items[4].ToString());
                                break;
                            case BelraBex.EnumMOIAggregationType.MOIAggregationTypeNormal:
                            default:
                                this._selectedListBox.Items[index].SubItems.Add(_groupComboBox.Items[0].ToString());
                                break;
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                BelraBex.Utils.DisplayEVRELOROfficeError(eX.Message);
            }
            finally
            {
                // Always runs, pairing with the BeginUpdate calls above.
                this._availableListBox.EndUpdate();
                this._selectedListBox.EndUpdate();
            }

        }//end ResetDefaultAnswer()

        /// <summary>
        /// <para> This method sets the aggregation code for the selected items</para>
        /// </summary>
        /// <param name="index"></param>
        void SetAggregationCode(int index)
        {
            // Compares the row's column-2 text with group combo entries 1 to 4 by string and picks
            // the matching grouping type. Any other text, including entry 0 and entry 5, gives
            // Normal.
            BelraBex.EnumMOIAggregationType code;
            // The index is a position in the selected list, and the row there must already have
            // its two sub-items.
            ListViewItem item = _selectedListBox.Items[index];
            BelraBex.PromptLevelInfo levelInfo = (BelraBex.PromptLevelInfo)item.Tag;
            string subItem = item.SubItems[2].Text;

            if (_groupComboBox.Items[1].ToString() == subItem)
            {
                code = BelraBex.EnumMOIAggregationType.MOIAggregationTypeBeginFact;
            }
            else if (_groupComboBox.Items[2].ToString() == subItem)
            {
                code = BelraBex.EnumMOIAggregationType.MOIAggregationTypeEndFact;
            }
            else if (_groupComboBox.Items[3].ToString() == subItem)
            {
                code = BelraBex.EnumMOIAggregationType.MOIAggregationTypeBeginLookup;
            }
            else if (_groupComboBox.Items[4].ToString() == subItem)
            {
                code = BelraBex.EnumMOIAggregationType.MOIAggregationTypeEndLookup;
            }
            else
            {
                code = BelraBex.EnumMOIAggregationType.MOIAggregationTypeNormal;
            }

            // Writes the code onto the PromptLevelInfo held in the row's Tag.
            levelInfo.AggregationType = code;

        }

        /// <summary>
        /// <para>This method sets the filtering code for the selected items.</para>
        /// </summary>
        /// <param name="index"></param>
        void SetFilteringCode(int index)
        {
            // Compares the row's column-1 text with filter combo entries 1 to 3. Any other text,
            // including entry 0, gives Apply.
            BelraBex.EnumMOIFilteringType code;
            ListViewItem item = _selectedListBox.Items[index];
            BelraBex.PromptLevelInfo levelInfo = (BelraBex.PromptLevelInfo)item.Tag;
            // Column 1 holds the filtering label added when the row entered the selected list.
            string subItem = item.SubItems[1].Text;

            if (_filterComboBox.Items[1].ToString() == subItem)
            {
                code = BelraBex.EnumMOIFilteringType.MOIFilteringTypeAbsolute;
            }
            else if (_filterComboBox.Items[2].ToString() == subItem)
            {
                code = BelraBex.EnumMOIFilteringType.MOIFilteringTypeIgnore;
            }
            else if (_filterComboBox.Items[3].ToString() == subItem)
            {
                code = BelraBex.EnumMOIFilteringType.MOIFilteringTypeNone;
            }
            else
            {
                code = BelraBex.EnumMOIFilteringType.MOIFilteringTypeApply;
            }

            // Stores the code on the tagged PromptLevelInfo, the object that Tag reads return for
            // this row.
            levelInfo.FilteringType = code;

        }//end SetFilteringCode(int index)

        /// <summary>
        /// Sort Available Listbox based on what column the user clicks on.
        /// </summary>
        ///
        void _availableListBox_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Delegates sorting of the clicked column to the shared utility; any comparer it
            // installs is cleared again by Initialize and by the move buttons.
            BelraBex.Utils.SortListViewColumns(this._availableListBox, e.Column);
        }

        /// <summary>
        /// Sort Selected Listbox based on what column the user clicks on.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _selectedListBox_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sorting reorders rows in the view only; later code finds rows by position, so a sort
            // changes which row an index refers to.
            BelraBex.Utils.SortListViewColumns(this._selectedListBox, e.Column);
        }

        /// <summary>
        /// Sets the FilterCol of the Selected Listbox if the user selects an index.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FilterComboSelected(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when nothing is picked, and in that case nothing is written.
            int index = this._filterComboBox.SelectedIndex;
            if (index >= 0)
            {
                string text = this._filterComboBox.Items[index].ToString();
                // Writes into the cell chosen in SelectedListClick on the row recorded at
                // mouse-down.
                this._listViewItem.SubItems[this._subItemSelected].Text = text;
                // Turns the new label into a filtering code at once, so the stored type matches
                // the cell without waiting for ValidateAnswer.
                this.SetFilteringCode(this._listViewItem.Index);
            }
        }

        /// <summary>
        /// sets the _filterComboBox visiblity to false.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FilterComboKeyPress(object sender, KeyPressEventArgs e)
        {
            // Character codes 13 and 27 are Enter and Escape. Both only hide the combo: a picked
            // value was already written, so Escape does not undo it.
            if (e.KeyChar == 13 || e.KeyChar == 27)
                this._filterComboBox.Hide();
        }

        /// <summary>
        /// sets the _filterComboBox visiblity to false.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FilterComboFocusOver(object sender, System.EventArgs e)
        {
            // Hides the combo when focus leaves it, such as on a click elsewhere.
            this._filterComboBox.Hide();
        }

        /// <summary>
        /// sets the GroupCol in the Selected Listbox
        /// </summary>
        void GroupComboSelected(object sender, System.EventArgs e)
        {
            // As with the filter combo, -1 means nothing is picked.
            int index = this._groupComboBox.SelectedIndex;
            if (index >= 0)
            {
                string text = this._groupComboBox.Items[index].ToString();
                // Replaces the grouping cell's text and converts it to a grouping code straight
                // away.
                this._listViewItem.SubItems[this._subItemSelected].Text = text;
                this.SetAggregationCode(this._listViewItem.Index);
            }
        }

        /// <summary>
        /// sets the _groupComboBox visiblity to false.
        /// </summary>
        void GroupComboKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter or Escape closes the combo without changing the value already written.
            if (e.KeyChar == 13 || e.KeyChar == 27)
                this._groupComboBox.Hide();
        }

        /// <summary>
        /// sets the _groupComboBox visiblity to false.
        /// </summary>
        void GroupComboFocusOver(object sender, System.EventArgs e)
        {
            // Hiding on focus loss keeps at most the one combo the user is using visible.
            this._groupComboBox.Hide();
        }

        /// <summary>
        /// lets the field be editable
        /// </summary>
        internal void SelectedListClick(object sender, System.EventArgs e)
        {
            // Uses the X position from the preceding mouse-down, because Click carries no
            // coordinates.
            int xCoord = this._xCoord;

            int subItemStartX = 0;
            int subItemEndX = 0;

            //setup the locations of the end and beginning points of the subItem columns.
            for (int i = 0; i < this._selectedListBox.Columns.Count; i++)
            {
                subItemEndX = subItemEndX + this._selectedListBox.Columns[i].Width;
                if (xCoord > subItemStartX && xCoord < subItemEndX)
                {
                    this._subItemSelected = i;
                    break;
                }
                subItemStartX = subItemEndX;
            }

            //grab the subitem text
            this._subItemText = this._listViewItem.SubItems[this._subItemSelected].Text;


            //setup the combo box
            if (this._subItemSelected == 1)
            {
                Rectangle rect = new Rectangle(subItemStartX, this._listViewItem.Bounds.Y, subItemEndX, this._listViewItem.Bounds.Bottom);
                // Sizes the combo to the cell's width (end minus start, 80 in the example above)
                // and the row's height, and places it at the cell's left edge and the row's top in
                // list coordinates.
                this._filterComboBox.Size = new System.Drawing.Size(subItemEndX - subItemStartX, this._listViewItem.Bounds.Bottom - this._listViewItem.Bounds.Top);
                this._filterComboBox.Location = new System.Drawing.Point(subItemStartX, this._listViewItem.Bounds.Y);
                this._filterComboBox.Show();
                // Setting Text to the current label makes the combo open showing the existing
                // choice.
                this._filterComboBox.Text = this._subItemText;
                this._filterComboBox.SelectAll();
                // Gives the combo focus so that leaving it fires LostFocus, which hides it.
                this.ActiveControl = this._filterComboBox;
            }
            else if (this._subItemSelected == 2)
            {
                Rectangle rect = new Rectangle(subItemStartX, this._listViewItem.Bounds.Y, subItemEndX, this._listViewItem.Bounds.Bottom);
                this._groupComboBox.Size = new System.Drawing.Size(subItemEndX - subItemStartX, this._listViewItem.Bounds.Bottom - this._listViewItem.Bounds.Top);
                this._groupComboBox.Location = new System.Drawing.Point(subItemStartX, this._listViewItem.Bounds.Y);
                this._groupComboBox.Show();
                // Shows the group combo over the grouping cell with the cell's current label.
                this._groupComboBox.Text = this._subItemText;
                this._groupComboBox.SelectAll();
                this.ActiveControl = this._groupComboBox;
            }

        }//end SelectedListClick(object sender, System.EventArgs e)

        /// <summary> Get the coordinates of the mouse click.</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void SelectedListMouseDown(object sender, MouseEventArgs e)
        {
            // GetItemAt returns the row under the point, or null for empty space. The combo
            // handlers write into this row.
            this._listViewItem = this._selectedListBox.GetItemAt(e.X, e.Y);
            this._xCoord = e.X;
            this._yCoord = e.Y;
        }

        /// <summary>
        /// Puts all items from the AvailableListBox over to the SelectedListBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _selectedAllButton_Click(object sender, System.EventArgs e)
        {
            //Utilized BeginUpdate and EndUpdate methods
            try
            {
                // Moves every available row to the selected list with standard labels, then drains
                // AvailableLevelObjects into LevelAnswer in collection order.
                this._availableListBox.BeginUpdate();
                this._selectedListBox.BeginUpdate();

                while (this._availableListBox.Items.Count > 0)
                {
                    // Always takes row 0, since each removal shifts the rest up until the list is
                    // empty.
                    ListViewItem item = this._availableListBox.Items[0];
                    this._availableListBox.Items.RemoveAt(0);
                    this._selectedListBox.Items.Add(item);
                    // filtering
                    this._selectedListBox.Items[item.Index].SubItems.Add(_filterComboBox.Items[0].ToString());
                    // aggregation
                    this._selectedListBox.Items[item.Index].SubItems.Add(_groupComboBox.Items[0].ToString());
                }

                //Add Objects to the LevelAnswer and Clear AvailableLevelObjects to correspond to the selection
                int totalAvailableObjs = this._prompt.LevelPrompt.AvailableLevelObjects.Count;
                // The count is read once because each Remove shrinks the collection. With three
                // objects the loop runs three times, each time moving Item(0), so the answer
                // receives them in their original order.
                for (int i = 0; i < totalAvailableObjs; i++)
                {
                    BelraBex.PromptLevelInfo levelInfo = this._prompt.LevelPrompt.AvailableLevelObjects.Item(0);
                    //add the object to the LevelAnswer
                    this._prompt.LevelPrompt.LevelAnswer.Add(levelInfo);
                    //remove the object because it is in the LevelAnswer
                    this._prompt.LevelPrompt.AvailableLevelObjects.Remove(0);
                }

                //Set the focus to the first item in the list ONLY if one exists:
                if (this._selectedListBox.Items.Count > 0)
                {
                    // Focus and first-row selection apply only when the selected list has rows.
                    this.ActiveControl = this._selectedListBox;

                    this._selectedListBox.Items[0].Selected = true;

                }

                // Repainting resumes here on success; the catch block resumes it on failure.
                this._availableListBox.EndUpdate();
                this._availableListBox.Refresh();

                this._selectedListBox.EndUpdate();
                this._selectedListBox.Refresh();


                this.ActiveControl = this._selectedListBox;
            }
            catch (Exception eX)
            {
                // Errors are shown and swallowed; whatever moved before the failure stays moved.
                BelraBex.Utils.DisplayEVRELOROfficeError(eX.Message);
                this._selectedListBox.EndUpdate();
                this._availableListBox.EndUpdate();
            }
        }

        /// <summary>
        /// Moves the selected items from the AvailListBox over to the SelectedListBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _selectedButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Keeps the position of the last row removed, so selection can land on the row
                // that slid into its place.
                int availSelectedIndex = 0;

                this._availableListBox.BeginUpdate();
                this._selectedListBox.BeginUpdate();

                // Each pass takes the first selected index; removing that row shrinks
                // SelectedIndices until none remain.
                while (this._availableListBox.SelectedIndices.Count > 0)
                {

                    availSelectedIndex = this._availableListBox.SelectedIndices[0];
                    ListViewItem item = this._availableListBox.Items[availSelectedIndex];
                    BelraBex.PromptLevelInfo itemPromptLevelInfo = (BelraBex.PromptLevelInfo)item.Tag;
                    this._availableListBox.Items.RemoveAt(availSelectedIndex);
                    this._selectedListBox.Items.Add(item);
                    // filtering
                    this._selectedListBox.Items[item.Index].SubItems.Add(_filterComboBox.Items[0].ToString());
                    // aggregation
                    this._selectedListBox.Items[item.Index].SubItems.Add(_groupComboBox.Items[0].ToString());

                    bool found = false;

                    // The tagged object is looked up by reference in AvailableLevelObjects and
                    // moved to LevelAnswer. Only the first match moves, and a row with no match
                    // moves in the view only.
                    BelraBex.PromptLevelInfos availPromptLevelInfo = this._prompt.LevelPrompt.AvailableLevelObjects;

                    int availablePromptCount = availPromptLevelInfo.Count;
                    //find item in available object
                    for (int i = 0; i < availablePromptCount && !found; i++)
                    {
                        BelraBex.PromptLevelInfo levelInfo = this._prompt.LevelPrompt.AvailableLevelObjects.Item(i);
                        if (levelInfo == itemPromptLevelInfo)
                        {
                            //move item to level answer  
                            this._prompt.LevelPrompt.LevelAnswer.Add(itemPromptLevelInfo);
                            this._prompt.LevelPrompt.AvailableLevelObjects.Remove(i);
                            found = true;
                        }
                    }
                }

                // In the selected list, only the first row is left selected.
                this.ActiveControl = this._selectedListBox;
                if (this._selectedListBox.Items.Count > 0)
                {
                    this._selectedListBox.Items[0].Selected = true;
                    for (int i = 1; i < this._selectedListBox.Items.Count; i++)
                    {
                        this._selectedListBox.Items[i].Selected = false;
                    }
                }

                // In the available list, all rows are cleared, then the row at the last removed
                // position is selected, or the last row if that position is now past the end. With
                // 5 rows and rows 3 and 4 chosen, both are removed at position 3, and 3 rows
                // remain, so row 2 is selected.
                this.ActiveControl = this._availableListBox;
                for (int i = 0; i < this._availableListBox.Items.Count; i++)
                {
                    this._availableListBox.Items[i].Selected = false;
                }

                if (this._availableListBox.Items.Count > 0)
                {
                    if (availSelectedIndex < this._availableListBox.Items.Count)
                    {
                        this._availableListBox.Items[availSelectedIndex].Selected = true;
                    }
                    else
                    {
                        this._availableListBox.Items[this._availableListBox.Items.Count - 1].Selected = true;
                    }
                }
                this._selectedListBox.EndUpdate();
                this._selectedListBox.Refresh();

                this._availableListBox.EndUpdate();
                this._availableListBox.Refresh();


                // Keeps the available list reachable by Tab and returns focus to it for the next
                // selection.
                this._availableListBox.TabStop = true;
                this.ActiveControl = this._availableListBox;
            }
            catch (Exception eX)
            {
                BelraBex.Utils.DisplayEVRELOROfficeError(eX.Message);
                this._selectedListBox.EndUpdate();
                this._availableListBox.EndUpdate();
            }

        }//end _selectedButton_Click(object sender, System.EventArgs e)

        /// <summary>
        /// Puts all items from the SelectedListBox over to the AvailablesListBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _unselectedAllButton_Click(object sender, System.EventArgs e)
        {
            //Utilized BeginUpdate and EndUpdate methods
            try
            {
                // Mirrors select-all in the other direction. Rows move back keeping their
                // sub-items, then LevelAnswer is drained into AvailableLevelObjects in order.
                this._availableListBox.BeginUpdate();
                this._selectedListBox.BeginUpdate();

                // Repeatedly takes row 0; where rows appear in the available list depends on its
                // Sorting setting.
                while (this._selectedListBox.Items.Count > 0)
                {
                    ListViewItem item = this._selectedListBox.Items[0];
                    this._selectedListBox.Items.RemoveAt(0);
                    this._availableListBox.Items.Add(item);
                }

                //Add Objects to the AvailableLevelObjects and Clear LevelAnswer to correspond to the selection
                int totalLevelObjs = this._prompt.LevelPrompt.LevelAnswer.Count;
                // The count is read before the loop, since each Remove(0) shortens LevelAnswer by
                // one.
                for (int i = 0; i < totalLevelObjs; i++)
                {
                    BelraBex.PromptLevelInfo levelInfo = this._prompt.LevelPrompt.LevelAnswer.Item(0);
                    //add the object to the AvailableLevelObjects
                    this._prompt.LevelPrompt.AvailableLevelObjects.Add(levelInfo);
                    //remove the object because it is in the AvailableLevelObjects
                    this._prompt.LevelPrompt.LevelAnswer.Remove(0);
                }


                //Set the focus to the first item in the list ONLY if one exists:
                if (this._availableListBox.Items.Count > 0)
                {
                    // Focus and first-row selection apply only when the available list has rows.
                    this.ActiveControl = this._availableListBox;

                    this._availableListBox.Items[0].Selected = true;

                }

                // Resumes repainting of both lists on success; the catch block does so on failure.
                this._selectedListBox.EndUpdate();
                this._selectedListBox.Refresh();

                this._availableListBox.EndUpdate();
                this._availableListBox.Refresh();

                this.ActiveControl = this._availableListBox;
            }
            catch (Exception eX)
            {
                BelraBex.Utils.DisplayEVRELOROfficeError(eX.Message);
                this._selectedListBox.EndUpdate();
                this._availableListBox.EndUpdate();
            }



        }//end _unselectedAllButton_Click(object sender, System.EventArgs e)

        /// <summary>
        /// Moves the selected items from the SelectListBox over to the AvailableListBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _unselectedButton_Click(object sender, System.EventArgs e)
        {
            // Declared outside the try block; it records the position of the last row removed,
            // used to place the selection afterwards.
            int selectSelectedIndex = 0;
            try
            {

                this._availableListBox.BeginUpdate();
                this._selectedListBox.BeginUpdate();

                // Same pattern as _selectedButton_Click in reverse: the first selected row is
                // taken until none remain.
                while (this._selectedListBox.SelectedIndices.Count > 0)
                {

                    selectSelectedIndex = this._selectedListBox.SelectedIndices[0];
                    ListViewItem item = this._selectedListBox.Items[selectSelectedIndex];
                    BelraBex.PromptLevelInfo itemPromptLevelInfo = (BelraBex.PromptLevelInfo)item.Tag;

                    // remove item from selected listbox
                    this._selectedListBox.Items.RemoveAt(selectSelectedIndex);

                    // add item to available listbox
                    this._availableListBox.Items.Add(item);

                    //remove item from LevelAnswer and add to AvailableLevelObjects
                    bool found = false;
                    // The count is re-read on each pass, and the loop stops at the first reference
                    // match. That entry moves from LevelAnswer to AvailableLevelObjects.
                    for (int i = 0; i < this._prompt.LevelPrompt.LevelAnswer.Count && !found; i++)
                    {
                        BelraBex.PromptLevelInfo promptLevelInfo = this._prompt.LevelPrompt.LevelAnswer.Item(i);
                        if (promptLevelInfo == itemPromptLevelInfo)
                        {
                            //move item to available objects
                            this._prompt.LevelPrompt.AvailableLevelObjects.Add(itemPromptLevelInfo);
                            this._prompt.LevelPrompt.LevelAnswer.Remove(i);
                            found = true;
                        }
                    }
                }

                //select only the first item in availablelistbox
                this.ActiveControl = this._availableListBox;

                // In the available list, only the first row is left selected.
                if (this._availableListBox.Items.Count > 0)
                {
                    this._availableListBox.Items[0].Selected = true;
                    for (int i = 1; i < this._availableListBox.Items.Count; i++)
                    {
                        this._availableListBox.Items[i].Selected = false;
                    }
                }

                // In the selected list, selection moves to the row now at the last removed
                // position, or to the last row if that position is past the end.
                this.ActiveControl = this._selectedListBox;
                for (int i = 0; i < this._selectedListBox.Items.Count; i++)
                {
                    this._selectedListBox.Items[i].Selected = false;
                }

                if (this._selectedListBox.Items.Count > 0)
                {
                    if (selectSelectedIndex < this._selectedListBox.Items.Count)
                    {
                        this._selectedListBox.Items[selectSelectedIndex].Selected = true;
                    }
                    else
                    {
                        this._selectedListBox.Items[this._selectedListBox.Items.Count - 1].Selected = true;

                    }
                }

                // Update repaints only regions already invalidated, where Refresh would repaint
                // the whole control.
                this._availableListBox.EndUpdate();
                this._availableListBox.Update();
                this._selectedListBox.EndUpdate();
                this._selectedListBox.Update();

                this.ActiveControl = this._selectedListBox;
            }
            catch (Exception eX)
            {
                BelraBex.Utils.DisplayEVRELOROfficeError(eX.Message);
                this._selectedListBox.EndUpdate();
                this._availableListBox.EndUpdate();
            }


        }//end void _unselectedButton_Click(object sender, System.EventArgs e)

        /// <summary>
        /// Performs drag and drop in the AvailableListBox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _availableListBox_ItemDrag(object sender, ItemDragEventArgs e)
        {
            //set the item to selected, so it will be highlighted when dragging the object from one box over to another.
            ListViewItem item = (ListViewItem)e.Item;
            // Selecting the dragged row matters: the drop handler runs the button code, which
            // moves the selected rows of the source list.
            item.Selected = true;

            //start the drag and drop
            this._availableListBox.DoDragDrop(e.Item, DragDropEffects.All);
        }

        /// <summary>
        /// This even occurs when an item is dragged from the Selected to the Available ListBox.
        /// This occurs when you are dropping in the Available ListBox
        /// This method is similar to the _unselectedButton_Click method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _availableListBox_DragDrop(object sender, DragEventArgs e)
        {
            // The dropped data is not read. The same move as the unselect button runs on every row
            // selected in the selected list, which includes the dragged row.
            this._unselectedButton_Click(sender, e);
        }

        /// <summary>
        /// This event occurs while an item is draged from the Selected to Available listbox, but before
        /// the DragDrop occurs.  This checks to see if the item came from the right place.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _availableListBox_DragEnter(object sender, DragEventArgs e)
        {
            bool isObjectFromListBox = false;
            // Allows the drop only when the data under the Serializable format is a ListViewItem
            // and the item read under its type name belongs to the list named "_selectedListBox".
            // Drags within this list or from elsewhere get None.
            object data = e.Data.GetData(DataFormats.Serializable);
            if (data != null && data.GetType() == typeof(ListViewItem))
            {
                ListViewItem item = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
                //Check to see if it is the SelectedListBox
                if (item.ListView.Name == "_selectedListBox")
                {
                    isObjectFromListBox = true;
                }
            }
            if (isObjectFromListBox)
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Performs simlar functions as the _availableListBox_ItemDrag method.  This method
        /// performs the drag and drop from the SelectedListBox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _selectedListBox_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListViewItem item = (ListViewItem)e.Item;
            // The row must be selected, because the drop onto the available side acts on selected
            // rows.
            item.Selected = true;

            // Starts the drag with the row itself as data, which _availableListBox_DragEnter
            // inspects.
            this._selectedListBox.DoDragDrop(e.Item, DragDropEffects.All);
        }

        /// <summary>
        /// This occurs while an item is being dragged from the Available to Selected Listbox,
        /// before it gets dropped.  Checks to see if it was actually from the AvailableListbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _selectedListBox_DragEnter(object sender, DragEventArgs e)
        {
            bool isObjectFromListBox = false;
            // Allows the drop only for a ListViewItem owned by the list named "_availableListBox".
            object data = e.Data.GetData(DataFormats.Serializable);
            if (data != null && data.GetType() == typeof(ListViewItem))
            {
                ListViewItem item = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
                //Check to see if it is the AvailableListBox
                if (item.ListView.Name == "_availableListBox")
                {
                    isObjectFromListBox = true;
                }
            }
            if (isObjectFromListBox)
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// This occurs when the user drags a object from the Available listbox to the
        /// SelectedListBox and it is dropped.  Similar to the _selectedButton_Click()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _selectedListBox_DragDrop(object sender, DragEventArgs e)
        {
            // Runs the select-button move, which acts on all rows selected in the available list,
            // not only the dragged one.
            this._selectedButton_Click(sender, e);
        }

        /// <summary>
        /// Used to enable and disable the movement buttons.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _selectedListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Both buttons are disabled first, so any case not matched below, such as several rows
            // selected, leaves them off.
            this._moveDownButton.Enabled = false;
            this._moveUpButton.Enabled = false;

            //Enable or disable the movemet the buttons
            if (this._selectedListBox.Items.Count > 1 && this._selectedListBox.SelectedIndices.Count == 1)
            {
                //if the item is not the first enable the move up button
                if (this._selectedListBox.SelectedIndices[0] > 0)
                {
                    this._moveUpButton.Enabled = true;
                }
                //if the item is not the last enable the move down button
                if (this._selectedListBox.SelectedIndices[0] < this._selectedListBox.Items.Count - 1)
                {
                    this._moveDownButton.Enabled = true;
                }
            }
        }//end _selectedListBox_SelectedIndexChanged()

        /// <summary>
        /// This method moves the selected items from SelectListBox over to the AvailListbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _selectedListBox_DoubleClick(object sender, System.EventArgs e)
        {
            // A double-click moves every selected row back, the same as the unselect button.
            this._unselectedButton_Click(sender, e);
        }

        /// <summary>
        /// Used to enable and disable the movement buttons.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _availableListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The move buttons act on the selected list, so a selection change in the available
            // list turns them off.
            this._moveDownButton.Enabled = false;
            this._moveUpButton.Enabled = false;
        }//end _availableListBox_SelectedIndexChanged()

        /// <summary>
        /// This method moves the selected items from AvailableListBox over to the SelectedListBox
        /// </summary>
        void _availableListBox_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking an available row moves the selected available rows across.
            this._selectedButton_Click(sender, e);
        }

        /// <summary>
        /// moves selected items from AvailableListbox to the SelectedListbox.
        /// </summary>
        void _availableListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves the selected available rows; other keys are ignored.
            if (e.KeyCode == Keys.Return)
            {
                this._selectedButton_Click(sender, e);
            }
        }

        /// <summary>
        /// moves selected items from SelectedListbox to the AvailableListbox.
        /// </summary>
        void _selectedListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves the selected rows back to the available list.
            if (e.KeyCode == Keys.Return)
            {
                this._unselectedButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Moves selected item up one.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _moveUpButton_Click(object sender, System.EventArgs e)
        {
            // Uses the first selected index; the button is enabled only when exactly one row not
            // at the top is selected.
            this._selectedListBox.BeginUpdate();
            // Clears any column sorter so the row stays where it is inserted.
            this._selectedListBox.ListViewItemSorter = null;
            int index = this._selectedListBox.SelectedIndices[0];
            if (index > 0)
            {
                ListViewItem item = this._selectedListBox.Items[index];
                // Removes the row and inserts it one place higher; only the view order changes,
                // not LevelAnswer.
                this._selectedListBox.Items.RemoveAt(index);
                this._selectedListBox.Items.Insert(index - 1, item);
                this._selectedListBox.Select();
            }
            this._selectedListBox.EndUpdate();
        }

        /// <summary>
        /// Moves selected item down one.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _moveDownButton_Click(object sender, System.EventArgs e)
        {
            // Mirror of the up button, enabled only for one selected row that is not last.
            this._selectedListBox.BeginUpdate();
            this._selectedListBox.ListViewItemSorter = null;
            int index = this._selectedListBox.SelectedIndices[0];
            // Index plus one must stay inside the list for the row to move down.
            if ((index + 1) < this._selectedListBox.Items.Count)
            {
                ListViewItem item = this._selectedListBox.Items[index];
                this._selectedListBox.Items.RemoveAt(index);
                this._selectedListBox.Items.Insert(index + 1, item);
                this._selectedListBox.Select();
            }
            this._selectedListBox.EndUpdate();
        }

        /// <summary>
        /// Relays out for the new width: the width change is split between the two lists, and the
        /// button groups are placed using the offsets recorded in the constructor.
        /// </summary>
        void PromptLevelControl_SizeChanged(object sender, EventArgs e)
        {
            int locY;  //for button
            int locX;  //for button

            Point pntLoc;

            int width = this.Width;
            int height = this.Height;

            // Half of the width change goes to each list. From 600 to 700 gives 50 each; integer
            // division drops odd pixels (101 gives 50), and shrinking gives a negative value.
            int extraWidth = (this.Width - this._originalWidth) / 2;

            this._availableListBox.Width = this._origAvailableListBoxWidth + extraWidth;
            this._selectedListBox.Width = this._origSelectListBoxWidth + extraWidth;

            // The button groups are centred against the available list's current height.
            int listHeight = _availableListBox.Height;
            // With a list height of 300 and a button block of 115, the first button's top is (300
            // - 115) / 2 = 92.
            locY = (listHeight - _selectButtonsHeight) / 2;
            // The buttons sit at the recorded offset past the list's new width.
            locX = _availableListBox.Width + _selectButtonsEdgeWidth;

            pntLoc = new Point(locX, locY);
            _selectedButton.Location = pntLoc;
            // Each following select button is one recorded step lower than the one before.
            pntLoc.Y = pntLoc.Y + _selectButtonStartDiff;
            _selectedAllButton.Location = pntLoc;
            pntLoc.Y = pntLoc.Y + _selectButtonStartDiff;
            _unselectedButton.Location = pntLoc;
            pntLoc.Y = pntLoc.Y + _selectButtonStartDiff;
            _unselectedAllButton.Location = pntLoc;

            // The selected list keeps its gap from the buttons and its original Y.
            pntLoc.X = _selectedButton.Location.X + _selectListBoxEdgeWidth;
            pntLoc.Y = _origSelectListBoxY;
            _selectedListBox.Location = pntLoc;
            // The label above the selected list takes the list's new X and keeps its own Y.
            pntLoc.Y = _selectedLabel.Location.Y;
            _selectedLabel.Location = pntLoc;

            //handle positioning of move buttons
            locY = (listHeight - _moveButtonsHeight) / 2;
            // The move buttons keep their distance from the right edge and are centred vertically
            // like the select buttons.
            pntLoc.X = this.Size.Width - _moveButtonsEdgeWidth;
            pntLoc.Y = locY;
            _moveUpButton.Location = pntLoc;
            pntLoc.Y = pntLoc.Y + _moveButtonStartDiff;
            _moveDownButton.Location = pntLoc;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label _selectedLabel;
        private System.Windows.Forms.Label _availableLabel;
        /// <summary>
        /// Its three columns, in the order name, filter and group, match sub-item positions 0, 1
        /// and 2 used throughout.
        /// </summary>
        private System.Windows.Forms.ListView _selectedListBox;
        private System.Windows.Forms.ColumnHeader _targetCol;
        private System.Windows.Forms.ColumnHeader _filterCol;
        private System.Windows.Forms.ColumnHeader _groupCol;
        /// <summary>
        /// Holds the six images that ImageIndex values 0 to 5 refer to.
        /// </summary>
        private System.Windows.Forms.ImageList imgPrompt;
        private System.Windows.Forms.ListView _availableListBox;
        private System.Windows.Forms.ColumnHeader _NameCol;
        private System.Windows.Forms.Button _unselectedAllButton;
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.Button _selectedAllButton;
        private System.Windows.Forms.Button _unselectedButton;
        private System.Windows.Forms.Button _selectedButton;
        private System.Windows.Forms.Button _moveDownButton;
        private System.Windows.Forms.Button _moveUpButton;
        /// <summary>
        /// Created when the field is initialised rather than in InitializeComponent, so the combo
        /// exists when the constructor fills it and adds it to the selected list.
        /// </summary>
        private System.Windows.Forms.ComboBox _filterComboBox = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.ComboBox _groupComboBox = new System.Windows.Forms.ComboBox();
        /// <summary>
        /// The row under the last mouse-down in the selected list, or null; the target of combo
        /// edits.
        /// </summary>
        private System.Windows.Forms.ListViewItem _listViewItem;
        /// <summary>
        /// Builds the child controls, applies localised resources and help strings, and wires the
        /// list, button and resize handlers. The combo boxes are set up separately by the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptLevelControl));
            this._selectedLabel = new System.Windows.Forms.Label();
            this._availableLabel = new System.Windows.Forms.Label();
            this._selectedListBox = new System.Windows.Forms.ListView();
            this._targetCol = new System.Windows.Forms.ColumnHeader();
            this._filterCol = new System.Windows.Forms.ColumnHeader();
            this._groupCol = new System.Windows.Forms.ColumnHeader();
            this.imgPrompt = new System.Windows.Forms.ImageList(this.components);
            this._availableListBox = new System.Windows.Forms.ListView();
            this._NameCol = new System.Windows.Forms.ColumnHeader();
            this._unselectedAllButton = new System.Windows.Forms.Button();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._selectedAllButton = new System.Windows.Forms.Button();
            this._unselectedButton = new System.Windows.Forms.Button();
            this._selectedButton = new System.Windows.Forms.Button();
            this._moveDownButton = new System.Windows.Forms.Button();
            this._moveUpButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _selectedLabel
            // 
            resources.ApplyResources(this._selectedLabel, "_selectedLabel");
            this._mozartHelp.SetHelpString(this._selectedLabel, resources.GetString("_selectedLabel.HelpString"));
            this._selectedLabel.Name = "_selectedLabel";
            this._mozartHelp.SetShowHelp(this._selectedLabel, ((bool)(resources.GetObject("_selectedLabel.ShowHelp"))));
            // 
            // _availableLabel
            // 
            this._mozartHelp.SetHelpString(this._availableLabel, resources.GetString("_availableLabel.HelpString"));
            resources.ApplyResources(this._availableLabel, "_availableLabel");
            this._availableLabel.Name = "_availableLabel";
            this._mozartHelp.SetShowHelp(this._availableLabel, ((bool)(resources.GetObject("_availableLabel.ShowHelp"))));
            // 
            // _selectedListBox
            // 
            this._selectedListBox.AllowDrop = true;
            resources.ApplyResources(this._selectedListBox, "_selectedListBox");
            this._selectedListBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._targetCol,
            this._filterCol,
            this._groupCol});
            this._selectedListBox.FullRowSelect = true;
            this._selectedListBox.GridLines = true;
            this._mozartHelp.SetHelpString(this._selectedListBox, resources.GetString("_selectedListBox.HelpString"));
            this._selectedListBox.Name = "_selectedListBox";
            this._mozartHelp.SetShowHelp(this._selectedListBox, ((bool)(resources.GetObject("_selectedListBox.ShowHelp"))));
            this._selectedListBox.SmallImageList = this.imgPrompt;
            this._selectedListBox.UseCompatibleStateImageBehavior = false;
            this._selectedListBox.View = System.Windows.Forms.View.Details;
            this._selectedListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this._selectedListBox_DragEnter);
            this._selectedListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this._selectedListBox_DragDrop);
            this._selectedListBox.DoubleClick += new System.EventHandler(this._selectedListBox_DoubleClick);
            this._selectedListBox.SelectedIndexChanged += new System.EventHandler(this._selectedListBox_SelectedIndexChanged);
            this._selectedListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._selectedListBox_KeyDown);
            this._selectedListBox.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._selectedListBox_ColumnClick);
            this._selectedListBox.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this._selectedListBox_ItemDrag);
            // 
            // _targetCol
            // 
            resources.ApplyResources(this._targetCol, "_targetCol");
            // 
            // _filterCol
            // 
            resources.ApplyResources(this._filterCol, "_filterCol");
            // 
            // _groupCol
            // 
            resources.ApplyResources(this._groupCol, "_groupCol");
            // 
            // imgPrompt
            // 
            this.imgPrompt.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgPrompt.ImageStream")));
            this.imgPrompt.TransparentColor = System.Drawing.Color.Transparent;
            this.imgPrompt.Images.SetKeyName(0, "");
            this.imgPrompt.Images.SetKeyName(1, "");
            this.imgPrompt.Images.SetKeyName(2, "");
            this.imgPrompt.Images.SetKeyName(3, "");
            this.imgPrompt.Images.SetKeyName(4, "");
            this.imgPrompt.Images.SetKeyName(5, "");
            // 
            // _availableListBox
            // 
            this._availableListBox.AllowDrop = true;
            resources.ApplyResources(this._availableListBox, "_availableListBox");
            this._availableListBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._NameCol});
            this._mozartHelp.SetHelpString(this._availableListBox, resources.GetString("_availableListBox.HelpString"));
            this._availableListBox.Name = "_availableListBox";
            this._mozartHelp.SetShowHelp(this._availableListBox, ((bool)(resources.GetObject("_availableListBox.ShowHelp"))));
            this._availableListBox.SmallImageList = this.imgPrompt;
            this._availableListBox.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this._availableListBox.UseCompatibleStateImageBehavior = false;
            this._availableListBox.View = System.Windows.Forms.View.Details;
            this._availableListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this._availableListBox_DragEnter);
            this._availableListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this._availableListBox_DragDrop);
            this._availableListBox.DoubleClick += new System.EventHandler(this._availableListBox_DoubleClick);
            this._availableListBox.SelectedIndexChanged += new System.EventHandler(this._availableListBox_SelectedIndexChanged);
            this._availableListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._availableListBox_KeyDown);
            this._availableListBox.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._availableListBox_ColumnClick);
            this._availableListBox.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this._availableListBox_ItemDrag);
            // 
            // _NameCol
            // 
            resources.ApplyResources(this._NameCol, "_NameCol");
            // 
            // _unselectedAllButton
            // 
            resources.ApplyResources(this._unselectedAllButton, "_unselectedAllButton");
            this._mozartHelp.SetHelpString(this._unselectedAllButton, resources.GetString("_unselectedAllButton.HelpString"));
            this._unselectedAllButton.Name = "_unselectedAllButton";
            this._mozartHelp.SetShowHelp(this._unselectedAllButton, ((bool)(resources.GetObject("_unselectedAllButton.ShowHelp"))));
            this._unselectedAllButton.Click += new System.EventHandler(this._unselectedAllButton_Click);
            // 
            // _mozartHelp
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            // 
            // _selectedAllButton
            // 
            resources.ApplyResources(this._selectedAllButton, "_selectedAllButton");
            this._mozartHelp.SetHelpString(this._selectedAllButton, resources.GetString("_selectedAllButton.HelpString"));
            this._selectedAllButton.Name = "_selectedAllButton";
            this._mozartHelp.SetShowHelp(this._selectedAllButton, ((bool)(resources.GetObject("_selectedAllButton.ShowHelp"))));
            this._selectedAllButton.Click += new System.EventHandler(this._selectedAllButton_Click);
            // 
            // _unselectedButton
            // 
            resources.ApplyResources(this._unselectedButton, "_unselectedButton");
            this._mozartHelp.SetHelpString(this._unselectedButton, resources.GetString("_unselectedButton.HelpString"));
            this._unselectedButton.Name = "_unselectedButton";
            this._mozartHelp.SetShowHelp(this._unselectedButton, ((bool)(resources.GetObject("_unselectedButton.ShowHelp"))));
            this._unselectedButton.Click += new System.EventHandler(this._unselectedButton_Click);
            // 
            // _selectedButton
            // 
            resources.ApplyResources(this._selectedButton, "_selectedButton");
            this._mozartHelp.SetHelpString(this._selectedButton, resources.GetString("_selectedButton.HelpString"));
            this._selectedButton.Name = "_selectedButton";
            this._mozartHelp.SetShowHelp(this._selectedButton, ((bool)(resources.GetObject("_selectedButton.ShowHelp"))));
            this._selectedButton.Click += new System.EventHandler(this._selectedButton_Click);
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
            // PromptLevelControl
            // 
            this.Controls.Add(this._moveDownButton);
            this.Controls.Add(this._moveUpButton);
            this.Controls.Add(this._selectedListBox);
            this.Controls.Add(this._availableListBox);
            this.Controls.Add(this._unselectedAllButton);
            this.Controls.Add(this._selectedAllButton);
            this.Controls.Add(this._unselectedButton);
            this.Controls.Add(this._selectedButton);
            this.Controls.Add(this._selectedLabel);
            this.Controls.Add(this._availableLabel);
            this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "PromptLevelControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this.SizeChanged += new System.EventHandler(this.PromptLevelControl_SizeChanged);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, the container is disposed, and with it the image list
            // created in it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class then releases the child controls and the handle.
            base.Dispose(disposing);
        }
    }
}//end MineVio
