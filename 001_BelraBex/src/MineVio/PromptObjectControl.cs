/*
 * Runs a two-list picker in which the user moves prompt objects or attribute elements between an
 * available list and a selected (answer) list, and keeps the prompt's AvailableObjects and
 * AnswerObjects collections in step with the two ListViews. Initialize fills the lists in one of
 * two ways: at once from the prompt's own object list, or, for element prompts, on a pool thread
 * that fetches elements from the server and hands them back to the UI thread through Invoke and
 * the three upload delegates. Element results come in pages. _fetchCount holds the page index, and
 * each fetch asks for one more element than the page size so the reply shows whether a next page
 * exists. Find, Next and Previous each replace the available list. While a fetch runs, controls
 * are disabled and the parent form shows a wait cursor; the old cursor is saved in _cursor and
 * restored when results arrive. The constructor records the designer layout so the SizeChanged
 * handler can widen both lists and recentre the buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

using BelraBex;

namespace MineVio
{
    using static BelraBex.Kernel;
    /// <summary>
    /// This control is used when the prompt is an Object prompt, and also
    /// for Element prompts.
    /// </summary>
    [ComVisible(false)]
    internal partial class PromptObjectControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Signature shared by the three callbacks that receive a fetched element batch on the UI
        /// thread; Invoke passes the batch as the only element of an object array.
        /// </summary>
        internal delegate void DelegateUploadElements(PromptElementInfos elements);

        //Variables
        private Prompt _prompt;
        /// <summary>
        /// Zero-based index of the element page now shown. Next increments it and Previous
        /// decrements it before the start offset is computed, while Find and the initial load reset
        /// it to 0. EnableControls turns Previous on only when it is above 0.
        /// </summary>
        private int _fetchCount = 0;
        /// <summary>
        /// Size of the restriction array sent with element requests: 1 holds only the name-pattern
        /// restriction, and 2 adds the prompt's XML filter. GetInitialElementList sets it, and
        /// GetNextPreviousElementsAsync reuses it so that paging sends the same restriction set.
        /// </summary>
        private int _restrictionCount = 1; //default - filter based on the name.
        /// <summary>
        /// Makes a second Initialize call return at once. SetDefaultAnswer also reads it to decide
        /// whether to empty the selected list before adding answers.
        /// </summary>
        private bool _isInitialized = false;
        /// <summary>
        /// Designer width of the control, taken once in the constructor. SizeChanged splits any
        /// growth from this width between the two lists.
        /// </summary>
        private int _originalWidth = 0;
        /// <summary>
        /// Parent form cursor saved before the wait cursor is shown; it is put back once loading
        /// ends or fails.
        /// </summary>
        private Cursor _cursor;

        //Data for rearranging the layout of the filter.
        private int _selectButtonsHeight = 0;
        /// <summary>
        /// Vertical step from one select button to the next, measured between the first two buttons
        /// and reused for all four when SizeChanged restacks them.
        /// </summary>
        private int _selectButtonStartDiff = 0;
        /// <summary>
        /// Span from the top of the move-up button to the bottom of the move-down button;
        /// SizeChanged centres this block against the selected list's height.
        /// </summary>
        private int _moveButtonsHeight = 0;
        /// <summary>
        /// Distance from the control's right edge to the move buttons, so they keep that distance
        /// from the right edge after a resize.
        /// </summary>
        private int _moveButtonsEdgeWidth = 0;
        private int _moveButtonStartDiff = 0;
        /// <summary>
        /// Horizontal gap between the available list's width and the select buttons' X, used to put
        /// the buttons just right of the widened available list.
        /// </summary>
        private int _selectButtonsEdgeWidth = 0;
        /// <summary>
        /// Designer widths of the two lists; on resize each list grows from its own width by half
        /// the control's width change.
        /// </summary>
        private int _origAvailableListBoxWidth = 0;
        private int _origSelectListBoxWidth = 0;
        /// <summary>
        /// Offset from the select buttons' X to the selected list's X, which keeps the selected
        /// list and its label a fixed distance right of the buttons.
        /// </summary>
        private int _selectListBoxEdgeWidth = 0;
        /// <summary>
        /// Designer Y of the selected list. It is reapplied on each resize because the shared
        /// Point's Y is also used to place other controls.
        /// </summary>
        private int _origSelectListBoxY = 0;

        //Delegates
        private DelegateUploadElements _uploadInitialElementsDelegate;
        /// <summary>
        /// Serves Next and Previous pages and sets the paging buttons afterwards. The search
        /// delegate below serves Find and resizes the list for paging, while the initial delegate
        /// also runs the first-focus setup.
        /// </summary>
        private DelegateUploadElements _uploadElementsDelegate;
        private DelegateUploadElements _uploadSearchElementsDelegate;

        //Constructor
        public PromptObjectControl()
        {
            // Must run first: every geometry value below is read from the controls placed by the
            // designer.
            InitializeComponent();

            // The help provider is pointed at the help file returned by Utils, and the designer
            // has already given each control its help string.
            _mozartHelp.HelpNamespace = Utils.GetHelpFilePath();

            //Initialize the Delegates
            _uploadInitialElementsDelegate = new DelegateUploadElements(LoadInitialElements);
            _uploadElementsDelegate = new DelegateUploadElements(LoadElementsAndEnableControls);
            _uploadSearchElementsDelegate = new DelegateUploadElements(LoadSearchElements);

            //Save the original form width and listbox width for repositioning controls.
            _originalWidth = this.Width;
            // All layout values are measured once here from designer positions, so SizeChanged
            // always computes from the same base and never from a previous resize.
            _origAvailableListBoxWidth = _availableListBox.Width;
            _origSelectListBoxWidth = _selectedListBox.Width;
            _origSelectListBoxY = _selectedListBox.Location.Y;
            // Treats the available list's width as its right edge, so this gap plus the new width
            // gives the select buttons' X. E.g. a width of 200 with buttons at X 210 gives a gap
            // of 10.
            _selectButtonsEdgeWidth = _selectedButton.Location.X - _availableListBox.Width;

            //Save original location of the select buttons.
            Point btn1Location = _selectedButton.Location;
            Point btn4Location = _unselectedAllButton.Location;
            int lastButtonYEdge = btn4Location.Y + _unselectedAllButton.Size.Height;
            // Height of the whole select-button block. E.g. the first button at Y 40 and the last
            // at Y 130 with a height of 23 give 113.
            _selectButtonsHeight = lastButtonYEdge - btn1Location.Y;
            _selectButtonStartDiff = _selectedAllButton.Location.Y - _selectedButton.Location.Y;

            //Save the original location of the move buttons.
            Point btn5Location = _moveUpButton.Location;
            Point btn6Location = _moveDownButton.Location;
            int lastMoveButtonYEdge = btn6Location.Y + _moveDownButton.Size.Height;
            _moveButtonsHeight = lastMoveButtonYEdge - btn5Location.Y;
            // Measured from the control's right edge, so the move buttons follow that edge on
            // resize rather than the lists.
            _moveButtonsEdgeWidth = this.Size.Width - _moveUpButton.Location.X;
            _moveButtonStartDiff = _moveDownButton.Location.Y - _moveUpButton.Location.Y;

            _selectListBoxEdgeWidth = _selectedListBox.Location.X - _selectedButton.Location.X;
        }

        /// <summary>
        /// Initialize this control with the passed in prompt.
        /// </summary>
        /// <param name="prompt">The prompt that this control will act on.</param>
        public void Initialize(Prompt prompt)
        {
            // Any error in setup is shown through Utils and leaves _isInitialized false, so a
            // later call runs the setup again.
            try
            {
                //Only need to do this once
                if (_isInitialized)
                {
                    return;
                }

                // Held for the control's lifetime; every handler reads and changes this prompt's
                // ObjectPrompt collections.
                _prompt = prompt;

                //Turn off sorting initially.
                _availableListBox.ListViewItemSorter = null;
                // With no sorter, items stay in the order they are added until a column header is
                // clicked.
                _selectedListBox.ListViewItemSorter = null;


                _availableListBox.Items.Clear();
                _selectedListBox.Items.Clear();

                //If the prompt is a "Value cannot be empty" Object prompt, then
                //set the list boxes to single select since the "None" object cannot
                //be in a list of objects.
                if (_prompt.Minimum == Utils.GetEVRELOROfficeString("MOZ_PROMPT_MINIMUM") && 
                    _prompt.Maximum == Utils.GetEVRELOROfficeString("MOZ_PROMPT_MINIMUM"))
                {
                    // With single select in both lists, each move carries one item. The select-all
                    // and unselect-all buttons are turned off here, and EnableControls keeps them
                    // off because it ties them to _availableListBox.MultiSelect.
                    _availableListBox.MultiSelect = false;
                    _selectedListBox.MultiSelect = false;

                    _selectedAllButton.Enabled = false;
                    _unselectedAllButton.Enabled = false;
                }

                //Play an hourglass while the list box is being populated.
                _cursor = ParentForm.Cursor;
                ParentForm.Cursor = Cursors.WaitCursor;

                // Everything stays disabled until SetUpInitialControls runs, either just below for
                // object lists or from LoadInitialElements after the background fetch.
                EnableControls(false); //disable controls until elements are loaded.

                //Build the Element List
                if (_prompt.ObjectPrompt.IsObjectPrompt || _prompt.ObjectPrompt.IsPredefinedList)
                {
                    // Object prompts and predefined lists already hold all their choices, so the
                    // list is filled synchronously without a server call.
                    PopulateAvailableListBox();
                    SetUpInitialControls();
                }
                else
                {
                    // Element prompts fetch their first page on a pool thread, and the queued
                    // string becomes the name-pattern restriction. LoadFormAsync marshals the
                    // result back through _uploadInitialElementsDelegate, so this method returns
                    // before the elements arrive.
                    WaitCallback workitem = new WaitCallback(LoadFormAsync);
                    ManagedThreadPool.QueueUserWorkItem(workitem, "");
                }

                if (!_prompt.ObjectPrompt.IsObjectPrompt)
                {
                    // Element lists show one column per qualifier of the prompt's attribute,
                    // replacing the designer's single column.
                    SetElementColumnHeaders();
                }

                // Runs while _isInitialized is still false, so SetDefaultAnswer only adds the
                // answer items and moves nothing back. For element prompts this can run before the
                // background fetch completes.
                SetDefaultAnswer();

                _isInitialized = true;
            }
            catch (System.Exception e)
            {
                Utils.DisplayEVRELOROfficeError(e.Message);
            }
        }

        /// <summary>
        /// Set the size of the Available Objects list box based on how many elements
        /// were returned from the SDK call.
        /// </summary>
        /// <param name="moreElements">True if more than MAX Elements were returned.</param>
        private void SetAvailableListBoxSize(bool moreElements)
        {
            //If this is an Object Prompt form, don't use the "Find" fetch functionality.
            //Otherwise, all objects will be shown in the upper list box rather than the selected list box.
            if (_prompt.ObjectPrompt.IsObjectPrompt || _prompt.ObjectPrompt.IsPredefinedList)
            {
                // Object and predefined lists are complete, so the find and paging controls are
                // hidden and the available list takes the selected list's full height.
                _findLabel.Visible = false;
                _nextButton.Visible = false;
                _previousButton.Visible = false;
                _searchCombo.Visible = false;
                _findButton.Visible = false;

                _availableListBox.Height = _selectedListBox.Height;
                return;
            }
            else
            {
                _findLabel.Visible = true;
                _searchCombo.Visible = true;
                _findButton.Visible = true;

                //If this is an element prompt from SAP, fixed elements cannot be searched.
                if (_prompt.IsSAP)
                {
                    // For SAP element prompts the find controls stay visible but are disabled.
                    _findLabel.Enabled = false;
                    _searchCombo.Enabled = false;
                    _findButton.Enabled = false;
                }
                else
                {
                    _findLabel.Enabled = true;
                    _searchCombo.Enabled = true;
                    _findButton.Enabled = true;
                }

                // Vertical gap between stacked controls in the designer layout, reused as the
                // spacing when the list is shortened.
                int yDiff = _searchCombo.Top - _nextButton.Bottom;

                if (moreElements)
                {
                    _nextButton.Visible = true;
                    _nextButton.Enabled = true;

                    _previousButton.Visible = true;
                    _previousButton.Enabled = false;

                    // Leaves room for the paging row and the search row. E.g. a selected height of
                    // 200, a button of 23, a combo of 21 and a gap of 6 give 200-23-6-21-6 = 144.
                    // Previous starts disabled because a new list begins on its first page.
                    _availableListBox.Height = _selectedListBox.Height - _nextButton.Height - yDiff - _searchCombo.Height - yDiff;
                }
                else
                {
                    _nextButton.Visible = false;
                    _previousButton.Visible = false;
                    // Without paging only the search row is subtracted; with the same numbers,
                    // 200-21-6 = 173.
                    _availableListBox.Height = _selectedListBox.Height - _searchCombo.Height - yDiff;
                }
            }
        }

        /// <summary>
        /// Load all available elements in the top list box.
        /// </summary>
        private void PopulateAvailableListBox()
        {
            try
            {
                // Each choice becomes a ListViewItem whose Tag holds its info object. The move
                // handlers later read the Tag to find the matching entry in the prompt's
                // collections by ObjectUID.
                for (int i = 0; i < _prompt.ObjectPrompt.AvailableObjects.Count; i++)
                {
                    ListViewItem item;
                    if (_prompt.ObjectPrompt.IsObjectPrompt)
                    {
                        PromptObjectInfo poi = _prompt.ObjectPrompt.AvailableObjects.Item(i);
                        item = new ListViewItem(poi.DisplayName, 0);
                        item.Tag = poi;

                        // Type is converted to an integer and cast to EnumXmlObjectType so that
                        // GetImageForObjectType can pick an icon, in some cases also using the
                        // subtype.
                        int type = Convert.ToInt32(poi.Type);
                        EnumXmlObjectType availSubType = (EnumXmlObjectType)type;

                        if (_prompt.ObjectPrompt.IsObjectPrompt)
                        {
                            item.ImageIndex = (GetImageForObjectType(availSubType, poi.Subtype));
                        }
                        else
                        {
                            item.ImageIndex = 0;
                        }
                    }
                    else
                    {
                        // Element prompts keep PromptElementInfo objects in the same collection,
                        // so the cast goes through object. The first element name is the row text,
                        // and each further name fills the next qualifier column.
                        PromptElementInfo pei = (PromptElementInfo)(object)_prompt.ObjectPrompt.AvailableObjects.Item(i);
                        if (pei.ElementNames.Count > 0)
                        {
                            item = new ListViewItem(pei.ElementNames.Item(0).DisplayName, 0);
                        }
                        else
                        {
                            // An element with no names gets an empty row text but still keeps its
                            // Tag.
                            item = new ListViewItem("", 0);
                        }
                        item.Tag = pei;

                        for (int k = 1; k < pei.ElementNameCount; k++)
                        {
                            item.SubItems.Add(pei.ElementNames.Item(k).DisplayName);
                        }
                        item.ImageIndex = 0;
                    }

                    _availableListBox.Items.Add(item);
                }

                // False hides the paging buttons because a full object list has no further pages;
                // for these prompts the method hides the find controls as well.
                SetAvailableListBoxSize(false);
            }
            catch (System.Exception e)
            {
                Utils.DisplayEVRELOROfficeError(e.Message);
                return;
            }
        }
        
        /// <summary>
        /// Get the first set of elements for the prompt's attribute.
        /// </summary>
        private PromptElementInfos GetInitialElementList(object param)
        {
            // Stays null when the prompt has no attribute, and LoadInitialElements treats a null
            // batch as an empty reply.
            PromptElementInfos infos = null;

            _fetchCount = 0; //Reset fetch count since loading new list.
            string filter = (string)param;
            if (_prompt.ObjectPrompt.Attribute != null)
            {
                //Create the restriction and filter objects.
                MozartAddIn.EVRELORWebServices.MWSElementRestriction restrict = null;
                if ((_prompt.ObjectPrompt.Restrictions != null) && 
                    (_prompt.ObjectPrompt.Restrictions.Length > 0))
                {
                    // When the prompt carries an XML filter, the request has two restrictions.
                    // This count is kept for later Next and Previous fetches.
                    _restrictionCount = 2;
                }
                else
                {
                    _restrictionCount = 1;
                }
                MozartAddIn.EVRELORWebServices.MWSElementRestriction[] filters = 
                    new MozartAddIn.EVRELORWebServices.MWSElementRestriction[_restrictionCount];

                restrict = new MozartAddIn.EVRELORWebServices.MWSElementRestriction();
                restrict.eRestrFlag = MozartAddIn.EVRELORWebServices.EnumMWSElementRestriction.MWSElementNamePattern;
                restrict.restrValue = filter;
                // Slot 0 always holds the name-pattern restriction built from param; slot 1, when
                // present, holds the prompt's XML filter.
                filters[0] = restrict;

                if (_restrictionCount == 2)
                {
                    restrict = new MozartAddIn.EVRELORWebServices.MWSElementRestriction();
                    restrict.eRestrFlag = MozartAddIn.EVRELORWebServices.EnumMWSElementRestriction.MWSElementXMLFilter;
                    restrict.restrValue = _prompt.ObjectPrompt.Restrictions;
                    filters[1] = restrict;
                }

                // Starts at element 1 and asks for the page size plus one. The extra element only
                // shows that more exist and is never displayed; e.g. with a page size of 50 the
                // call asks for 51.
                infos = _prompt.GetPromptElements(_prompt.ObjectPrompt.Attribute, filters,
                    null, 1, ConfigOptions.PromptElementFetchSize + 1);
            }

            return infos;
        }

        /// <summary>
        /// Replaces the available list and the prompt's AvailableObjects with at most one page of
        /// elements, skipping any element whose ElementID is already in the selected list. The
        /// upload delegates call it on the UI thread.
        /// </summary>
        private void LoadElementsInListView(PromptElementInfos elements)
        {
            //Repopulate the element listview.
            _availableListBox.BeginUpdate();
            _availableListBox.Items.Clear();
            _prompt.ObjectPrompt.AvailableObjects.Clear();

            int elementCount = elements.Count;
            // Drops the extra element fetched beyond the page size: 51 returned with a page size
            // of 50 shows 50.
            if (elementCount > ConfigOptions.PromptElementFetchSize)
            {
                elementCount = ConfigOptions.PromptElementFetchSize;
            }

            for (int i = 0; i < elementCount; i++)
            {
                PromptElementInfo info = elements.Item(i);

                // Linear scan of the selected list, so each element costs one pass over the
                // selected items. Selected items' Tags are read as PromptElementInfo here.
                bool match = false;
                //Do not show items that are in the select list box.
                for (int j = 0; (j < _selectedListBox.Items.Count) && (!match); j++)
                {
                    PromptElementInfo pei = (PromptElementInfo)_selectedListBox.Items[j].Tag;
                    if (pei.ElementID == info.ElementID)
                    {
                        match = true;
                    }
                }
                if (!match)
                {
                    ListViewItem item = null;
                    if (info.ElementNames.Count > 0)
                    {
                        item = new ListViewItem(info.ElementNames.Item(0).DisplayName, 0);
                    }
                    else
                    {
                        item = new ListViewItem("", 0);
                    }
                    item.Tag = info;

                    for (int k = 1; k < info.ElementNameCount; k++)
                    {
                        item.SubItems.Add(info.ElementNames.Item(k).DisplayName);
                    }
                    item.ImageIndex = 0;
                    _availableListBox.Items.Add(item);

                    //Add the element to the Available list of items.
                    //Save the display name as a concatenation of all the subitems' text.
                    info.DisplayName = "";
                    // The stored DisplayName joins all qualifier names with no separator; e.g.
                    // names "A" and "B" give "AB".
                    for (int k = 0; k < info.ElementNameCount; k++)
                    {
                        info.DisplayName += info.ElementNames.Item(k).DisplayName;
                    }
                    // Only displayed elements enter AvailableObjects, so the model matches the
                    // view the move handlers work on.
                    _prompt.ObjectPrompt.AvailableObjects.Add(info);
                }
            }
            _availableListBox.EndUpdate();
        }

        /// <summary>
        /// Set the default answer for a prompt.
        /// </summary>
        internal void SetDefaultAnswer()
        {
            try
            {
                // With no answer objects there is nothing to show, and the selected list keeps
                // what it has.
                if (_prompt.ObjectPrompt.AnswerObjects.Count == 0)
                {
                    return;
                }

                _selectedListBox.BeginUpdate();

                // On a repeat call the current selection is first moved back to the available list
                // so the answers added below don't pile on top of it.
                if (_isInitialized)
                {
                    //Default an answer -- put all the selected items into the
                    //available list box if not there before adding.
                    while (_selectedListBox.Items.Count > 0)
                    {
                        ListViewItem item = _selectedListBox.Items[0];
                        _selectedListBox.Items.Remove(item);
                        _availableListBox.Items.Add(item);
                    }
                }

                // A new ListViewItem is built for every answer object. Unlike ResetDefaultAnswer,
                // this loop does not look for a matching item in the available list.
                for (int i = 0; i < _prompt.ObjectPrompt.AnswerObjects.Count; i++)
                {
                    ListViewItem item;
                    if (_prompt.ObjectPrompt.IsObjectPrompt)
                    {
                        PromptObjectInfo poi = _prompt.ObjectPrompt.AnswerObjects.Item(i);
                        item = new ListViewItem(poi.DisplayName, 0);
                        item.Tag = poi;

                        int type = Convert.ToInt32(poi.Type);
                        EnumXmlObjectType availSubType = (EnumXmlObjectType)type;

                        if (_prompt.ObjectPrompt.IsObjectPrompt)
                        {
                            item.ImageIndex = (GetImageForObjectType(availSubType, poi.Subtype));
                        }
                        else
                        {
                            item.ImageIndex = 0;
                        }
                    }
                    else
                    {
                        PromptElementInfo pei = (PromptElementInfo)(object)_prompt.ObjectPrompt.AnswerObjects.Item(i);
                        // Answer elements may have no names, and then the element's own
                        // DisplayName becomes the row text.
                        if (pei.ElementNames != null && pei.ElementNames.Count > 0)
                        {
                            item = new ListViewItem(pei.ElementNames.Item(0).DisplayName, 0);
                        }
                        else
                        {
                            item = new ListViewItem(pei.DisplayName, 0);
                        }
                        item.Tag = pei;

                        for (int j = 1; j < pei.ElementNameCount; j++)
                        {
                            item.SubItems.Add(pei.ElementNames.Item(j).DisplayName);
                        }
                        item.ImageIndex = 0;
                    }

                    _selectedListBox.Items.Add(item);
                }

                _selectedListBox.EndUpdate();
            }
            catch (System.Exception e)
            {
                Utils.DisplayEVRELOROfficeError(e.Message);
                return;
            }
        }

        /// <summary>
        /// Reset the answer back to the default.
        /// </summary>
        internal void ResetDefaultAnswer()
        {
            try
            {
                if (_prompt.ObjectPrompt.AnswerObjects.Count == 0)
                {
                    return;
                }

                _selectedListBox.BeginUpdate();
                _availableListBox.BeginUpdate();

                //Default an answer -- put all the selected items into the
                //available list box if not there before adding.
                while (_selectedListBox.Items.Count > 0)
                {
                    // Removing item 0 until the list is empty avoids shifting indices. Each
                    // selected item goes to the bottom of the available list, and AnswerObjects is
                    // left unchanged.
                    ListViewItem item = _selectedListBox.Items[0];
                    _selectedListBox.Items.Remove(item);
                    _availableListBox.Items.Add(item);
                }

                // Each answer is matched by ObjectUID against the available list and moved over,
                // or rebuilt when no item matches. As a result the selected list ends up in
                // AnswerObjects order.
                for (int i = 0; i < _prompt.ObjectPrompt.AnswerObjects.Count; i++)
                {
                    ListViewItem item;

                    if (_prompt.ObjectPrompt.IsObjectPrompt)
                    {
                        PromptObjectInfo poi = _prompt.ObjectPrompt.AnswerObjects.Item(i);

                        bool match = false;

                        // Stops at the first match. Because a matched item is removed from the
                        // available list, later answers scan a shorter list.
                        for (int j = 0; (j < _availableListBox.Items.Count) && (!match); j++)
                        {
                            item = _availableListBox.Items[j];
                            PromptObjectInfo emptyPoi = (PromptObjectInfo)item.Tag;

                            if (poi.ObjectUID == emptyPoi.ObjectUID)
                            {
                                match = true;
                                _availableListBox.Items.Remove(item);
                                _selectedListBox.Items.Add(item);
                            }
                        }

                        if (!match)
                        {
                            item = new ListViewItem(poi.DisplayName, 0);
                            item.Tag = poi;

                            int type = Convert.ToInt32(poi.Type);
                            EnumXmlObjectType availSubType = (EnumXmlObjectType)type;

                            item.ImageIndex = (GetImageForObjectType(availSubType, poi.Subtype));
                            _selectedListBox.Items.Add(item);
                        }
                    }
                    else
                    {
                        PromptElementInfo pei = (PromptElementInfo)(object)_prompt.ObjectPrompt.AnswerObjects.Item(i);

                        bool match = false;

                        for (int j = 0; (j < _availableListBox.Items.Count) && (!match); j++)
                        {
                            item = _availableListBox.Items[j];
                            PromptElementInfo emptyPei = (PromptElementInfo)item.Tag;

                            // Element items are matched by ObjectUID here, while
                            // LoadElementsInListView compares ElementID.
                            if (pei.ObjectUID == emptyPei.ObjectUID)
                            {
                                match = true;
                                _availableListBox.Items.Remove(item);
                                _selectedListBox.Items.Add(item);
                            }
                        }

                        if (!match)
                        {
                            if (pei.ElementNames != null && pei.ElementNames.Count > 0)
                            {
                                item = new ListViewItem(pei.ElementNames.Item(0).DisplayName, 0);
                            }
                            else
                            {
                                item = new ListViewItem(pei.DisplayName, 0);
                            }
                            item.Tag = pei;

                            for (int j = 1; j < pei.ElementNameCount; j++)
                            {
                                item.SubItems.Add(pei.ElementNames.Item(j).DisplayName);
                            }
                            item.ImageIndex = 0;
                            _selectedListBox.Items.Add(item);
                        }
                    }                    
                }

                _selectedListBox.EndUpdate();
                _availableListBox.EndUpdate();
            }
            catch (System.Exception e)
            {
                Utils.DisplayEVRELOROfficeError(e.Message);
                return;
            }
        }

        /// <summary>
        /// Get the image to display in the list box based on the
        /// type of object being added.
        /// </summary>
        /// <param name="objectType">The type of the object being added.</param>
        /// <param name="subType">The subtype of the object being added.</param>
        /// <returns>The index into the array of images.</returns>
        private int GetImageForObjectType(EnumXmlObjectType objectType, string subType)
        {
            // Maps an object type, and for some types its subtype, to an index into imgPrompt.
            // Unlisted types take the default case, image 15, so the initial 2 is only kept for
            // attributes.
            int imageIndex = 2; //default image = attribute

            switch (objectType)
            {
                case EnumXmlObjectType.OBJECT_TYPE_AGG_METRIC:
                    imageIndex = 27;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE:
                    imageIndex = 2;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTEFORM:
                    imageIndex = 9;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_AUTO_STYLE:
                    imageIndex = 26;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_CONSOLIDATION:
                case EnumXmlObjectType.OBJECT_TYPE_CONSOLIDATION_ELEMENT:
                    imageIndex = 6;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_DATAMART:
                    imageIndex = 24;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_DIMENSION:
                    imageIndex = 4;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_DOCUMENT_DEFINITION:
                    // Types with two icons choose by subtype: document definitions 85 gives 16 and
                    // otherwise 10, filters 257 gives 5 and otherwise 3, metrics 1025 gives 33 and
                    // otherwise 1, report definitions 772 gives 24 and otherwise 15, tables 3842
                    // gives 32 and otherwise 29. A null subtype converts to 0 and takes the second
                    // icon.
                    if (Convert.ToInt32(subType) == 85)
                    {
                        imageIndex = 16;
                    }
                    else
                    {
                        imageIndex = 10;
                    }
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_DRILL_MAP:
                    imageIndex = 28;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_FACT:
                    imageIndex = 7;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_FILTER:
                    if (Convert.ToInt32(subType) == 257)
                    {
                        imageIndex = 5; 
                    }
                    else
                    {
                        imageIndex = 3;
                    }
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_FOLDER:
                    imageIndex = 11;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_FUNCTION:
                    imageIndex = 8;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_METRIC:
                    if (Convert.ToInt32(subType) == 1025)
                    {
                        imageIndex = 33; 
                    }
                    else
                    {
                        imageIndex = 1;
                    }
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_PROJECT:
                    imageIndex = 13;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_PROMPT:
                    imageIndex = 14;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_REPORT_DEFINITION:
                    if (Convert.ToInt32(subType) == 772)
                    {
                        imageIndex = 24; //datamart
                    }
                    else
                    {
                        imageIndex = 15;
                    }
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_ROLE:
                    imageIndex = 31;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_SEARCH:
                    imageIndex = 17;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_SECURITY_ROLE:
                    imageIndex = 18;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_MDSECURITY_FILTER:
                    imageIndex = 30;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_SERVERDEF:
                    imageIndex = 23;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_SHORTCUT:
                    imageIndex = 19;
                    break;


                // Both table types share the same subtype rule.
                case EnumXmlObjectType.OBJECT_TYPE_TABLE:
                case EnumXmlObjectType.OBJECT_TYPE_TABLE_SOURCE:
                    if (Convert.ToInt32(subType) == 3842)
                    {
                        imageIndex = 32;
                    }
                    else
                    {
                        imageIndex = 29; 
                    }
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_TEMPLATE:
                    imageIndex = 25;
                    break;

                case EnumXmlObjectType.OBJECT_TYPE_USER:
                    imageIndex = 22;
                    break;

                default:
                    imageIndex = 15;
                    break;
            }
            return imageIndex;
        }

        /// <summary>
        /// Clicking a header sorts that column through Utils; the move buttons later clear the
        /// selected list's sorter again.
        /// </summary>
        private void _availableListBox_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            Utils.SortListViewColumns(_availableListBox, e.Column);
        }

        private void _selectedListBox_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            Utils.SortListViewColumns(_selectedListBox, e.Column);
        }

        /// <summary>
        /// Moves every item of the available list to the selected list, and every entry of
        /// AvailableObjects to AnswerObjects, keeping their order.
        /// </summary>
        private void _selectedAllButton_Click(object sender, EventArgs e)
        {
            try
            {
                _availableListBox.BeginUpdate();
                _selectedListBox.BeginUpdate();

                // Taking index 0 until the list is empty keeps the loop free of shifting indices.
                while (_availableListBox.Items.Count > 0)
                {
                    ListViewItem item = _availableListBox.Items[0];
                    _availableListBox.Items.RemoveAt(0);
                    _selectedListBox.Items.Add(item);
                }

                // The count is read once because Remove(0) shrinks the collection. Each pass moves
                // the current head, so entries keep their order.
                int availableCount = _prompt.ObjectPrompt.AvailableObjects.Count;
                for (int i = 0; i < availableCount; i++)
                {
                    PromptObjectInfo obj = _prompt.ObjectPrompt.AvailableObjects.Item(0);
                    _prompt.ObjectPrompt.AnswerObjects.Add(obj);
                    _prompt.ObjectPrompt.AvailableObjects.Remove(0);
                }

                // Selecting the first item gives the keyboard a starting point in the selected
                // list.
                if (_selectedListBox.Items.Count > 0)
                {
                    ActiveControl = _selectedListBox;
                    _selectedListBox.Items[0].Selected = true;
                }

                _availableListBox.EndUpdate();
                _availableListBox.Refresh();

                _selectedListBox.EndUpdate();
                _selectedListBox.Refresh();

                ActiveControl = _selectedListBox;
            }
            catch (System.Exception ex)
            {
                Utils.DisplayEVRELOROfficeError(ex.Message);
                // EndUpdate is repeated here so that a failure mid-move doesn't leave either list
                // with painting suspended.
                _selectedListBox.EndUpdate();
                _availableListBox.EndUpdate();
            }
        }

        /// <summary>
        /// Moves the items selected in the available list to the end of the selected list, then
        /// moves their model entries from AvailableObjects to AnswerObjects.
        /// </summary>
        private void _selectedButton_Click(object sender, EventArgs e)
        {
            try
            {
                int index = 0;
                int itemIndex = 0;
                bool removed = false;

                _availableListBox.BeginUpdate();
                _selectedListBox.BeginUpdate();

                // SelectedIndices[0] is read again on each pass because removing an item shifts
                // the later indices. The loop ends once no selected item is left in the available
                // list.
                while (_availableListBox.SelectedIndices.Count > 0)
                {
                    index = _availableListBox.SelectedIndices[0];
                    PromptObjectInfo poi;
                    ListViewItem item = _availableListBox.Items[index];
                    poi = (PromptObjectInfo)item.Tag;
                    _availableListBox.Items.RemoveAt(index);
                    _selectedListBox.Items.Add(item);

                    removed = false;
                    PromptObjectInfos tempChoices = _prompt.ObjectPrompt.AvailableObjects;
                    int objectCount = tempChoices.Count;
                    // The matching AvailableObjects entry is found by ObjectUID and appended to
                    // AnswerObjects. An item whose UID is not in AvailableObjects moves in the
                    // view only.
                    for (itemIndex = 0; (itemIndex < objectCount) && (!removed); itemIndex++)
                    {
                        PromptObjectInfo availPOI = _prompt.ObjectPrompt.AvailableObjects.Item(itemIndex);
                        if (availPOI.ObjectUID == poi.ObjectUID)
                        {
                            _prompt.ObjectPrompt.AnswerObjects.Add(poi);
                            _prompt.ObjectPrompt.AvailableObjects.Remove(itemIndex);
                            removed = true;
                        }
                    }
                }

                ActiveControl = _selectedListBox;
                // In the selected list only the first item is left selected.
                if (_selectedListBox.Items.Count > 0)
                {
                    _selectedListBox.Items[0].Selected = true;
                    for (int i = 1; i < _selectedListBox.Items.Count; i++)
                    {
                        _selectedListBox.Items[i].Selected = false;
                    }
                }

                ActiveControl = _availableListBox;
                for (itemIndex = 0; itemIndex < _availableListBox.Items.Count; itemIndex++)
                {
                    _availableListBox.Items[itemIndex].Selected = false;
                }

                //Select the next one in the list
                if (_availableListBox.Items.Count > 0)
                {
                    // index holds the position of the last item removed, and the item now at that
                    // position is selected. E.g. with items 2 and 5 of 8 selected: item 2 goes, 5
                    // becomes 4, item 4 goes, and the item now at 4 (formerly 6) is selected. If
                    // index is past the end, the last item is selected.
                    if (index < _availableListBox.Items.Count)
                    {
                        _availableListBox.Items[index].Selected = true;
                    }
                    else
                    {
                        _availableListBox.Items[_availableListBox.Items.Count - 1].Selected = true;
                    }
                }

                _selectedListBox.EndUpdate();
                _selectedListBox.Refresh();

                _availableListBox.EndUpdate();
                _availableListBox.Refresh();

                // Focus ends on the available list so the user can keep moving items with the
                // keyboard.
                _availableListBox.TabStop = true;
                ActiveControl = _availableListBox;                
            }
            catch (System.Exception ex)
            {
                Utils.DisplayEVRELOROfficeError(ex.Message);
                _selectedListBox.EndUpdate();
                _availableListBox.EndUpdate();
            }
        }

        /// <summary>
        /// Mirror of select-all: every selected-list item returns to the available list, and every
        /// AnswerObjects entry returns to AvailableObjects in order.
        /// </summary>
        private void _unselectedAllButton_Click(object sender, EventArgs e)
        {
            try
            {
                _availableListBox.BeginUpdate();
                _selectedListBox.BeginUpdate();

                while (_selectedListBox.Items.Count > 0)
                {
                    ListViewItem item = _selectedListBox.Items[0];
                    _selectedListBox.Items.RemoveAt(0);
                    _availableListBox.Items.Add(item);
                }

                // The count is read once because Remove(0) shrinks AnswerObjects on each pass.
                int selectedCount = _prompt.ObjectPrompt.AnswerObjects.Count;
                for (int i = 0; i < selectedCount; i++)
                {
                    PromptObjectInfo obj = _prompt.ObjectPrompt.AnswerObjects.Item(0);
                    _prompt.ObjectPrompt.AvailableObjects.Add(obj);
                    _prompt.ObjectPrompt.AnswerObjects.Remove(0);
                }

                if (_availableListBox.Items.Count > 0)
                {
                    ActiveControl = _availableListBox;
                    _availableListBox.Items[0].Selected = true;
                }

                _selectedListBox.EndUpdate();
                _selectedListBox.Refresh();

                _availableListBox.EndUpdate();
                _availableListBox.Refresh();

                ActiveControl = _availableListBox;
            }
            catch (System.Exception ex)
            {
                Utils.DisplayEVRELOROfficeError(ex.Message);
                _selectedListBox.EndUpdate();
                _availableListBox.EndUpdate();
            }
        }

        /// <summary>
        /// Mirror of the select handler: selected items go back to the available list, and their
        /// entries move from AnswerObjects to AvailableObjects.
        /// </summary>
        private void _unselectedButton_Click(object sender, EventArgs e)
        {
            int itemIndex;
            int index = 0;

            try
            {
                _availableListBox.BeginUpdate();
                _selectedListBox.BeginUpdate();

                // Re-reads the first selected index on each pass, since every removal shifts later
                // items up.
                while (_selectedListBox.SelectedIndices.Count > 0)
                {
                    index = _selectedListBox.SelectedIndices[0];
                    PromptObjectInfo poi;
                    ListViewItem item = _selectedListBox.Items[index];
                    poi = (PromptObjectInfo)item.Tag;
                    _selectedListBox.Items.RemoveAt(index);
                    _availableListBox.Items.Add(item);

                    bool found = false;

                    int objectCount = _prompt.ObjectPrompt.AnswerObjects.Count;
                    // The entry is matched by ObjectUID in AnswerObjects and appended to
                    // AvailableObjects; an item with no matching answer moves in the view only.
                    for (itemIndex = 0; (itemIndex < objectCount) && (!found); itemIndex++)
                    {
                        PromptObjectInfo poiAnswer = _prompt.ObjectPrompt.AnswerObjects.Item(itemIndex);
                        if (poiAnswer.ObjectUID == poi.ObjectUID)
                        {
                            _prompt.ObjectPrompt.AvailableObjects.Add(poi);
                            _prompt.ObjectPrompt.AnswerObjects.Remove(itemIndex);
                            found = true;
                        }
                    }
                }

                ActiveControl = _availableListBox;
                if (_availableListBox.Items.Count > 0)
                {
                    _availableListBox.Items[0].Selected = true;
                    for (int i = 1; i < _availableListBox.Items.Count; i++)
                    {
                        _availableListBox.Items[i].Selected = false;
                    }
                }

                ActiveControl = _selectedListBox;
                for (itemIndex = 0; itemIndex < _selectedListBox.Items.Count; itemIndex++)
                {
                    _selectedListBox.Items[itemIndex].Selected = false;
                }

                // Selects whatever now sits at the last removed position, or the last item when
                // that position is past the end, so repeated presses walk down the list.
                if (_selectedListBox.Items.Count > 0)
                {
                    if (index < _selectedListBox.Items.Count)
                    {
                        _selectedListBox.Items[index].Selected = true; //select the next one in the list
                    }
                    else
                    {
                        _selectedListBox.Items[_selectedListBox.Items.Count - 1].Selected = true;
                    }
                }

                _availableListBox.EndUpdate();
                _availableListBox.Update();

                _selectedListBox.EndUpdate();
                _selectedListBox.Update();

                ActiveControl = _selectedListBox;
            }
            catch (System.Exception ex)
            {
                Utils.DisplayEVRELOROfficeError(ex.Message);
                _selectedListBox.EndUpdate();
                _availableListBox.EndUpdate();
            }
        }

        /// <summary>
        /// Marks the dragged item selected so that the drop handler, which moves selected items,
        /// carries it along. DoDragDrop returns only when the drag ends.
        /// </summary>
        private void _availableListBox_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListViewItem item = (ListViewItem)e.Item;
            item.Selected = true;
            _availableListBox.DoDragDrop(e.Item, DragDropEffects.All);
        }

        /// <summary>
        /// A drop here runs the unselect handler, which moves every selected item of the selected
        /// list and not only the dragged one.
        /// </summary>
        private void _availableListBox_DragDrop(object sender, DragEventArgs e)
        {
            _unselectedButton_Click(sender, e);
        }

        private void _availableListBox_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts a drop only when the data is a ListViewItem from the list named
            // _selectedListBox, so a drag within one list or from anywhere else shows no drop
            // effect.
            bool isValid = false;
            //Make sure it came from the selected list box.
            object data = e.Data.GetData(DataFormats.Serializable);
            if (data != null && data.GetType() == typeof(ListViewItem))
            {
                ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
                if (item.ListView.Name == "_selectedListBox")
                {
                    isValid = true;
                }
            }
            if (isValid)
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Double-click acts like the select button on the current selection.
        /// </summary>
        private void _availableListBox_DoubleClick(object sender, EventArgs e)
        {
            _selectedButton_Click(sender, e);
        }

        private void _selectedListBox_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListViewItem item = (ListViewItem)e.Item;
            item.Selected = true;
            _selectedListBox.DoDragDrop(e.Item, DragDropEffects.All);
        }

        /// <summary>
        /// Mirror check: only items dragged from the list named _availableListBox can be dropped
        /// here.
        /// </summary>
        private void _selectedListBox_DragEnter(object sender, DragEventArgs e)
        {
            bool isValid = false;
            //Make sure it came from the available list box.
            object data = e.Data.GetData(DataFormats.Serializable);
            if (data != null && data.GetType() == typeof(ListViewItem))
            {
                ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
                if (item.ListView.Name == "_availableListBox")
                {
                    isValid = true;
                }
            }
            if (isValid)
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void _selectedListBox_DragDrop(object sender, DragEventArgs e)
        {
            _selectedButton_Click(sender, e);
        }

        /// <summary>
        /// The move buttons apply only when exactly one item is selected in a list of at least two:
        /// up unless it is first, down unless it is last. E.g. in a list of 3, selecting index 2
        /// enables only up.
        /// </summary>
        private void _selectedListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            _moveDownButton.Enabled = false;
            _moveUpButton.Enabled = false;

            if (_selectedListBox.Items.Count > 1)
            {
                if (_selectedListBox.SelectedIndices.Count == 1)
                {
                    if (_selectedListBox.SelectedIndices[0] > 0)
                    {
                        _moveUpButton.Enabled = true;
                    }
                    if (_selectedListBox.SelectedIndices[0] < (_selectedListBox.Items.Count - 1))
                    {
                        _moveDownButton.Enabled = true;
                    }
                }
            }           
        }

        private void _selectedListBox_DoubleClick(object sender, EventArgs e)
        {
            _unselectedButton_Click(sender, e);
        }

        /// <summary>
        /// Selecting in the available list disables the move buttons because they act only on the
        /// selected list.
        /// </summary>
        private void _availableListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            _moveDownButton.Enabled = false;
            _moveUpButton.Enabled = false;
        }

        /// <summary>
        /// Return acts like the select button.
        /// </summary>
        private void _availableListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _selectedButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Return acts like the unselect button.
        /// </summary>
        private void _selectedListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _unselectedButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Moves the single selected item up one place, in the view and in AnswerObjects at the
        /// same index. It relies on an item being selected and on the selected list and
        /// AnswerObjects sharing the same order.
        /// </summary>
        private void _moveUpButton_Click(object sender, EventArgs e)
        {
            _selectedListBox.BeginUpdate();
            // The sorter is cleared so that the manual order isn't re-sorted when the item is
            // inserted.
            _selectedListBox.ListViewItemSorter = null;

            //Get the current index
            int index = _selectedListBox.SelectedIndices[0];
            if (index > 0)
            {
                //remove the itme
                ListViewItem item = _selectedListBox.Items[index];
                _selectedListBox.Items.RemoveAt(index);
                //insert before
                _selectedListBox.Items.Insert(index - 1, item);
                _selectedListBox.Select();
                //Let's do the same in the PromptObjectInfos object.
                PromptObjectInfo oItem = _prompt.ObjectPrompt.AnswerObjects.Item(index);
                _prompt.ObjectPrompt.AnswerObjects.RemoveAt(index);
                _prompt.ObjectPrompt.AnswerObjects.Insert(index - 1, oItem);
            } //else the first element can't be moved.

            _selectedListBox.EndUpdate();
        }

        /// <summary>
        /// Moves the single selected item down one place, with the same index-for-index mirror in
        /// AnswerObjects.
        /// </summary>
        private void _moveDownButton_Click(object sender, EventArgs e)
        {
            _selectedListBox.BeginUpdate();
            _selectedListBox.ListViewItemSorter = null;

            //Get the current index
            int index = _selectedListBox.SelectedIndices[0];
            if ((index + 1) < _selectedListBox.Items.Count)
            {
                //remove the item
                ListViewItem item = _selectedListBox.Items[index];
                _selectedListBox.Items.RemoveAt(index);
                //insert after
                _selectedListBox.Items.Insert(index + 1, item);
                _selectedListBox.Select();
                //Let's do the same in the PromptObjectInfos object.
                PromptObjectInfo oItem = _prompt.ObjectPrompt.AnswerObjects.Item(index);
                _prompt.ObjectPrompt.AnswerObjects.RemoveAt(index);
                _prompt.ObjectPrompt.AnswerObjects.Insert(index + 1, oItem);
            } //else the last element can't be moved.

            _selectedListBox.EndUpdate();
        }

        /// <summary>
        /// Recomputes the layout from the designer values saved in the constructor. Half the width
        /// change goes to each list; e.g. growing from 600 to 700 makes each list 50 wider. The
        /// select buttons are centred between the lists and the move buttons follow the right edge.
        /// </summary>
        private void PromptObjectControl_SizeChanged(object sender, EventArgs e)
        {
            //Change the size of Available and Selected List Boxes.
            int widthDiff = (this.Width - _originalWidth) / 2;

            //Truncate the top object list box.
            _availableListBox.Width = _origAvailableListBoxWidth + widthDiff;

            // The gap between the find label and the search box is kept, and the box takes the
            // rest of the available list's width minus the find button and a 3-pixel margin.
            int searchWidth = _searchCombo.Left - _findLabel.Right;
            _searchCombo.Width = _availableListBox.Width - _findLabel.Width - _findButton.Width -3 - searchWidth;
            _findButton.Left = _searchCombo.Right + 3;
            // Next is right-aligned with the available list.
            _nextButton.Left = _availableListBox.Right - _nextButton.Width;

            _selectedListBox.Width = _origSelectListBoxWidth + widthDiff;

            // Buttons are centred against the selected list's height, measured from the control's
            // top.
            int buttonCenterHeight = _selectedListBox.Height;

            //Center the middle buttons.
            int buttonHeightDiff = (buttonCenterHeight - _selectButtonsHeight) / 2;
            // E.g. a selected list 200 high and a button block of 113 put the first button at Y
            // (200-113)/2 = 43, just right of the available list.
            int btnXLoc = _availableListBox.Width + _selectButtonsEdgeWidth; 

            Point location = new Point(btnXLoc, buttonHeightDiff);

            //Update all four buttons
            _selectedButton.Location = location;

            location.Y += _selectButtonStartDiff; //_selectedButton is on top, so add to Y coordinate for the 2nd button.
            _selectedAllButton.Location = location;
            location.Y += _selectButtonStartDiff;

            _unselectedButton.Location = location;
            location.Y += _selectButtonStartDiff;

            _unselectedAllButton.Location = location;
            // Point is a struct, so each assignment copies the current value into the control and
            // location can be reused for the next one.
            location.X = _selectedButton.Location.X + _selectListBoxEdgeWidth;
            location.Y = _origSelectListBoxY;

            _selectedListBox.Location = location;

            //Move the "Selected" Label as well.
            location.Y = _selectedLabel.Location.Y;
            _selectedLabel.Location = location;

            //Center the move up/move down buttons
            buttonHeightDiff = (buttonCenterHeight - _moveButtonsHeight) / 2;
            // The move buttons keep their designer distance from the right edge.
            location.X = this.Size.Width - _moveButtonsEdgeWidth;
            location.Y = buttonHeightDiff;
            _moveUpButton.Location = location;
            location.Y += _moveButtonStartDiff; //_moveUpButton is on top, so add to Y coordinate for the 2nd button.
            _moveDownButton.Location = location;
        }

        private void _nextButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The page index is raised first and then turned into a 1-based offset: with a
                // page size of 50, going from page 0 gives start 51, and the next press gives 101.
                int fetch_Start = (++_fetchCount) * ConfigOptions.PromptElementFetchSize + 1;
                _cursor = ParentForm.Cursor;
                ParentForm.Cursor = Cursors.WaitCursor;

                EnableControls(false); //disable controls until elements are loaded.

                _availableListBox.Items.Clear();

                //Use a thread from the thread pool to do the long running calls.
                ThreadParameters param = new ThreadParameters();
                // Order matters: GetNextPreviousElementsAsync reads Parameters[0] as the int
                // offset and Parameters[1] as the name pattern.
                param.Parameters.Add(fetch_Start);
                param.Parameters.Add(_searchCombo.Text);
                WaitCallback workitem = new WaitCallback(GetNextPreviousElementsAsync);
                ManagedThreadPool.QueueUserWorkItem(workitem, param);
            }
            catch (System.Exception ex)
            {
                Utils.DisplayEVRELOROfficeError(ex.Message);
            }
        }

        private void _previousButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The page index is lowered first; e.g. going back from page 2 with a page size of
                // 50 gives start 51.
                int fetch_Start = (--_fetchCount) * ConfigOptions.PromptElementFetchSize + 1;
                _cursor = ParentForm.Cursor;
                ParentForm.Cursor = Cursors.WaitCursor;

                EnableControls(false); //disable controls until elements are loaded.

                _availableListBox.Items.Clear();

                //Use a thread from the thread pool to do the long running calls.
                ThreadParameters param = new ThreadParameters();
                param.Parameters.Add(fetch_Start);
                param.Parameters.Add(_searchCombo.Text);
                WaitCallback workitem = new WaitCallback(GetNextPreviousElementsAsync);
                ManagedThreadPool.QueueUserWorkItem(workitem, param);
            }
            catch (System.Exception ex)
            {
                Utils.DisplayEVRELOROfficeError(ex.Message);
                ParentForm.Cursor = _cursor;
            }
        }

        private void _findButton_Click(object sender, EventArgs e)
        {
            _fetchCount = 0; //Reset fetch count since loading new list.
            try
            {
                string text = _searchCombo.Text;
                // The text must pass Prompt.IsSearchTypeValid for the attribute, which takes it by
                // ref. The combo text is what gets queued, and the worker checks it again.
                if (Prompt.IsSearchTypeValid(_prompt.ObjectPrompt.Attribute, ref text))
                {
                    _cursor = ParentForm.Cursor;
                    ParentForm.Cursor = Cursors.WaitCursor;

                    _availableListBox.Items.Clear();
                    EnableControls(false); //disable controls until elements are loaded.                

                    WaitCallback workitem = new WaitCallback(SearchElementsAsync);
                    ManagedThreadPool.QueueUserWorkItem(workitem, _searchCombo.Text);

                    // An exact, case-sensitive match decides whether the text joins the combo's
                    // history, so each distinct text is added once.
                    bool found = false;

                    //Add it to the recently searched items if it hasn't been searched before                
                    for (int i = 0; i < _searchCombo.Items.Count && !found; i++)
                    {
                        string item = (string)_searchCombo.Items[i];
                        if (item == _searchCombo.Text)
                        {
                            found = true;
                        }
                    }
                    if (!found)
                    {
                        _searchCombo.Items.Add(_searchCombo.Text);
                    }
                }
                else //invalid search type.
                {
                    // Rejected text is cleared and nothing is fetched, so the list and controls
                    // stay as they were.
                    _searchCombo.Text = "";
                }
            }
            catch (System.Exception ex)
            {
                Utils.DisplayEVRELOROfficeError(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds both lists' columns, one per attribute qualifier, and splits each list's width
        /// evenly. E.g. a 300-pixel list with 3 qualifiers gives columns 96 wide in the available
        /// list and 98 in the selected list. With no qualifiers, both lists end up with no columns.
        /// </summary>
        private void SetElementColumnHeaders()
        {
            //Update list of headers to show the qualifier names.
            int availColWidth = _availableListBox.Width;
            int selectColWidth = _selectedListBox.Width;

            if (_prompt.ObjectPrompt.Attribute.AvailableQualifiers.Count > 0)
            {
                availColWidth = _availableListBox.Width / _prompt.ObjectPrompt.Attribute.AvailableQualifiers.Count;
                availColWidth -= 4;

                selectColWidth = _selectedListBox.Width / _prompt.ObjectPrompt.Attribute.AvailableQualifiers.Count;
                selectColWidth -= 2;
            }

            //Remove any existing columns in the available list box.
            while (_availableListBox.Columns.Count > 0)
            {
                // Removing from the end empties the collection without shifting indices.
                _availableListBox.Columns.RemoveAt(_availableListBox.Columns.Count - 1);
            }

            while (_selectedListBox.Columns.Count > 0)
            {
                _selectedListBox.Columns.RemoveAt(_selectedListBox.Columns.Count - 1);
            }

            for (int i = 0; i < _prompt.ObjectPrompt.Attribute.AvailableQualifiers.Count; i++)
            {
                ColumnHeader header = new ColumnHeader();
                ColumnHeader selectHeader = new ColumnHeader();

                header.Text = _prompt.ObjectPrompt.Attribute.AvailableQualifiers.Item(i).DisplayName;
                header.Width = availColWidth;
                selectHeader.Text = _prompt.ObjectPrompt.Attribute.AvailableQualifiers.Item(i).DisplayName;
                selectHeader.Width = selectColWidth;

                _availableListBox.Columns.Add(header);
                _selectedListBox.Columns.Add(selectHeader);
            }
        }

        /// <summary>
        /// Runs once loading is done. It re-enables the controls, selects each list's first item so
        /// focus ends on the selected list when it has items, labels the paging buttons with the
        /// page size, and restores the cursor saved earlier.
        /// </summary>
        private void SetUpInitialControls()
        {
            EnableControls(true);

            if (_availableListBox.Items.Count > 0)
            {
                ActiveControl = _availableListBox;
                _availableListBox.Items[0].Selected = true;

                _availableListBox.FullRowSelect = true;
            }

            if (_selectedListBox.Items.Count > 0)
            {
                ActiveControl = _selectedListBox;
                _selectedListBox.Items[0].Selected = true;

                _selectedListBox.FullRowSelect = true;
            }

            // The page size is passed to the resource string to build the button text.
            _nextButton.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_NEXT",
                ConfigOptions.PromptElementFetchSize);
            _previousButton.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_PREVIOUS",
                ConfigOptions.PromptElementFetchSize);
            // EnableControls has just turned these on; they stay off until exactly one
            // selected-list item is chosen.
            _moveDownButton.Enabled = false; //no move buttons until one is selected.
            _moveUpButton.Enabled = false; //no move buttons until one is selected.           

            ParentForm.Cursor = _cursor;
        }

        /// <summary>
        /// Turns the interactive controls on or off together around fetches. Next is switched with
        /// the rest, and LoadElementsAndEnableControls sets it afterwards from the batch size.
        /// </summary>
        private void EnableControls(bool enable)
        {
            //Enable all the controls on the prompt page.
            _findButton.Enabled = enable;
            _findLabel.Enabled = enable;
            _nextButton.Enabled = enable;
            _searchCombo.Enabled = enable;
            _selectedButton.Enabled = enable;
            _unselectedButton.Enabled = enable;
            _moveUpButton.Enabled = enable;
            _moveDownButton.Enabled = enable;
            // The select-all buttons come on only with multi-select, which keeps single-answer
            // prompts to one item at a time.
            _selectedAllButton.Enabled = enable && _availableListBox.MultiSelect;
            _unselectedAllButton.Enabled = enable && _availableListBox.MultiSelect;
            _availableListBox.Enabled = enable;
            _selectedListBox.Enabled = enable;
            if (enable)
            {
                if (_fetchCount > 0)
                {
                    // Previous is enabled here only when past the first page. On disable it is
                    // always turned off.
                    _previousButton.Enabled = enable;
                }
            }
            else
            {
                _previousButton.Enabled = false;
            }
        }

        /// <summary>
        /// Get the list of elements asynchronously via the Office API.  This
        /// call will retrieve the first X number of elements that match the "Find" pattern.
        /// </summary>
        /// <param name="param">The Search String to search for.</param>
        internal void LoadFormAsync(object param)
        {
            // Runs on a pool thread, where the server call happens. The result goes to
            // LoadInitialElements on the UI thread through Invoke, which blocks this thread until
            // that method has finished.
            try
            {
                PromptElementInfos elements = GetInitialElementList(param);
                object[] arg = new object[1];
                arg[0] = elements;
                if (Visible) //if the form is closed, don't do anything.
                {
                    Invoke(_uploadInitialElementsDelegate, arg);
                }
            }
            catch (System.Exception e)
            {
                Utils.DisplayEVRELOROfficeError(e.Message);
                if (Visible)
                {
                    // On failure an array holding null is passed, which LoadInitialElements treats
                    // as an empty reply, so the controls are still enabled and the cursor
                    // restored.
                    Invoke(_uploadInitialElementsDelegate, new object[1]);
                }
            }
        }

        /// <summary>
        /// Get the list of elements asynchronously via the Office API.  This
        /// call will retrieve the next or previous set of X number of elements 
        /// that match the "Find" pattern.
        /// </summary>
        /// <param name="param">The ThreadParameters object that  holds the list of items needed
        /// for the call. Order of items in the param object list to be in the order they
        /// are called in.  Param 0 - Starting element Offset.
        /// Param 1 - The Search String to search for.</param>
        internal void GetNextPreviousElementsAsync(object param)
        {
            // Runs on a pool thread and reads _restrictionCount and the prompt, which the UI
            // thread also uses.
            PromptElementInfos elements = null;

            try
            {
                ThreadParameters threadParam = (ThreadParameters)param;
                int fetch_Start = (int)threadParam.Parameters[0];
                string find = (string)threadParam.Parameters[1];

                //Create the restriction and filter objects.
                MozartAddIn.EVRELORWebServices.MWSElementRestriction[] filters =
                    new MozartAddIn.EVRELORWebServices.MWSElementRestriction[_restrictionCount];
                // Builds the same restriction set as GetInitialElementList, sized by the
                // _restrictionCount that call left behind.
                MozartAddIn.EVRELORWebServices.MWSElementRestriction restrict = new MozartAddIn.EVRELORWebServices.MWSElementRestriction();
                restrict.eRestrFlag = MozartAddIn.EVRELORWebServices.EnumMWSElementRestriction.MWSElementNamePattern;
                restrict.restrValue = find;
                filters[0] = restrict;

                if (_restrictionCount == 2)
                {
                    restrict = new MozartAddIn.EVRELORWebServices.MWSElementRestriction();
                    restrict.eRestrFlag = MozartAddIn.EVRELORWebServices.EnumMWSElementRestriction.MWSElementXMLFilter;
                    restrict.restrValue = _prompt.ObjectPrompt.Restrictions;
                    filters[1] = restrict;
                }

                //Get the next fetch of elements, or the previous fetch.
                //Get one more than we need so we can determine if there are more elements by 
                //checking the number returned.
                elements = _prompt.GetPromptElements(_prompt.ObjectPrompt.Attribute, filters,
                    null, fetch_Start, ConfigOptions.PromptElementFetchSize + 1);
                                
                object[] arg = new object[1];
                arg[0] = elements;
                if (Visible) //if the form is closed, don't do anything.
                {
                    Invoke(_uploadElementsDelegate, arg);
                }
            }
            catch (System.Exception e)
            {
                // This error call also passes ParentForm; the other handlers pass only the
                // message.
                Utils.DisplayEVRELOROfficeError(ParentForm, e.Message);
                if (Visible)
                {
                    // The failure path re-enables the controls and restores the cursor on the UI
                    // thread. The list stays empty, since the click handler had already cleared
                    // it.
                    Invoke(new MethodInvoker(delegate
                    {
                        EnableControls(true);
                        ParentForm.Cursor = _cursor;
                    }));
                }
            }
        }

        /// <summary>
        /// Get the elements for a search parameters asynchronously via the Office API.  This
        /// call will search for elements given a search parameter and return the first X number
        /// of elements.
        /// </summary>
        /// <param name="param">The Search String to search for.</param>
        internal void SearchElementsAsync(object param)
        {
            PromptElementInfos elements = null;
            // This reset runs on the worker thread, after _findButton_Click has already set it to
            // 0 on the UI thread.
            _fetchCount = 0; //Reset fetch count since loading new list.

            try
            {
                string text = (string)param;
                if (Prompt.IsSearchTypeValid(_prompt.ObjectPrompt.Attribute, ref text))
                {
                    // A search sends no restriction array and passes the text as the search
                    // argument, starting at element 1 and asking for one extra element.
                    elements = _prompt.GetPromptElements(_prompt.ObjectPrompt.Attribute, null,
                        text, 1, ConfigOptions.PromptElementFetchSize + 1);

                    object[] arg = new object[1];
                    arg[0] = elements;
                    if (Visible) //if the form is closed, don't do anything.
                    {
                        Invoke(_uploadSearchElementsDelegate, arg);
                    }
                }
            }
            catch (System.Exception e)
            {
                Utils.DisplayEVRELOROfficeError(e.Message);
                if (Visible)
                {
                    Invoke(new MethodInvoker(delegate
                    {
                        EnableControls(true);
                        ParentForm.Cursor = _cursor;
                    }));
                }
            }
        }

        /// <summary>
        /// UI-thread end of the initial element load; it fills the list, sizes it for paging and
        /// runs the first-focus setup.
        /// </summary>
        internal void LoadInitialElements(PromptElementInfos elements)
        {
            try
            {
                if (elements != null)
                {
                    LoadElementsInListView(elements);

                    // Fewer elements than a page hides paging, and a full page or more shows it.
                    // E.g. with a page size of 50, 50 or 51 returned shows Next.
                    if (elements.Count < ConfigOptions.PromptElementFetchSize)
                    {
                        SetAvailableListBoxSize(false);
                    }
                    else
                    {
                        SetAvailableListBoxSize(true);
                    }
                }
                else //There was an empty response from the server.
                {
                    SetAvailableListBoxSize(false);
                }

                //Needed since list wasn't visible for first set focus.
                SetUpInitialControls();
            }
            catch (System.Exception e)
            {
                Utils.DisplayEVRELOROfficeError(e.Message);
                return;
            }
        }

        /// <summary>
        /// UI-thread end of a Next or Previous fetch; it refills the list and sets the paging
        /// buttons from the page index and the batch size.
        /// </summary>
        internal void LoadElementsAndEnableControls(PromptElementInfos elements)
        {
            try
            {
                LoadElementsInListView(elements);

                EnableControls(true);

                if (_fetchCount > 0)
                {
                    _previousButton.Enabled = true;
                }
                else
                {
                    _previousButton.Enabled = false;
                }

                // Only the extra element signals another page: with a page size of 50, 51 returned
                // enables Next and 50 disables it.
                if (elements.Count < ConfigOptions.PromptElementFetchSize + 1)
                {
                    _nextButton.Enabled = false;
                }
                else
                {
                    _nextButton.Enabled = true;
                }
            }
            catch (System.Exception e)
            {
                Utils.DisplayEVRELOROfficeError(e.Message);
                return;
            }
            finally
            {
                // The cursor is restored whether loading succeeded or not.
                ParentForm.Cursor = _cursor;
            }
        }

        /// <summary>
        /// UI-thread end of a Find; the results start a new first page.
        /// </summary>
        internal void LoadSearchElements(PromptElementInfos elements)
        {
            try
            {
                LoadElementsInListView(elements);

                EnableControls(true);

                // When paging shows, the resize enables Next and disables Previous because the
                // search has started a new first page.
                if (elements.Count < ConfigOptions.PromptElementFetchSize)
                {
                    SetAvailableListBoxSize(false);
                }
                else
                {
                    SetAvailableListBoxSize(true);
                }
            }
            catch (System.Exception e)
            {
                Utils.DisplayEVRELOROfficeError(e.Message);
                return;
            }
            finally
            {
                ParentForm.Cursor = _cursor;
            }
        }
    }
}
