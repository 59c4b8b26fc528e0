using System;
using System.Collections;

using Microsoft.Office.Interop.Excel;
using System.Collections.Generic;
namespace OfficeAdapters.AdapterDisplay
{
	/// <summary>
	/// Renders a document result into the Excel grid.
	/// </summary>
	internal class RenderRSDocumentToExcelGrid : Render
	{
        // Static member variable. It will contain Document DossierID and Boolean to identify
        // whether the output of the document is single sheet or multi sheet
        private static Dictionary<string, bool> multiSheetIdentifierDictionary = new Dictionary<string, bool>();
        protected BelraBex.RSDocumentInstance			_rsInstance;	//Pointer to report instance
        protected PresentationExcel				_startPosition;	//Starting position for detail display
		protected string						_cellName;		//Top-left corner
		protected string						_sheetName;		//Sheet to display on or base name
		protected BelraBex.DisplaySettings			_displaySettings;

		private string							_tag;			//A unique identifier to mark charts

		protected PresentationInformation		_lastPositionRendered = null;	//Last place reports were put
		protected System.Collections.Hashtable	_rsfieldTable = new System.Collections.Hashtable();		//Table of (key)report id to (value)reportservice field guid
		
		protected Application					_app;	//Excel Application
		protected Workbook						_workbook;	//Excel Workbook
		private Workbooks						_workbooks;
		protected Worksheet						_worksheet;	//Excel Worksheet
		protected Range							_cell;	//Excel Cell on the worksheet (not in a database)
        protected BelraBex.RSLocation				_matchToPreviousLocation = null;
		
		protected Pages								_outputRenderedPages = null;


		protected string						_afterSheet = null;

		//New concept - Layout is another item to bind to
		//(replaces BindType)
		protected BelraBex.LayoutInfo				_singleLayoutInfo = null;

		private string							_namedRange = "";

        internal RenderRSDocumentToExcelGrid()
			: base() {
			//Empty constructor
		}

		internal string Tag {
			get {
				return _tag;
			}
			set {
				_tag = value;
			}
		}

		// One layout can only be bound to once
		internal BelraBex.LayoutInfo SingleLayoutInfo {
			set {
				_singleLayoutInfo = value;
			}
		}

        internal BelraBex.RSLocation MatchLocation {
            set { _matchToPreviousLocation = value; }
        }

        internal BelraBex.RSDocumentInstance InputRSInstance
        {
            get { return _rsInstance; }
            set { _rsInstance = value; }
        }

        internal bool IsDocumentMultiSheetOnInitialState
        {
            get
            {
                if (!ContainsDocumentInstance)
                    return false;

                // The dictionary is static, so the first multi-sheet state recorded for a
                // DocumentID holds for every later instance in the process.
                return multiSheetIdentifierDictionary[_rsInstance.DocumentID];
            }
        }

        internal bool ContainsDocumentInstance
        {
            get
            {
                if (multiSheetIdentifierDictionary.ContainsKey(_rsInstance.DocumentID))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name, but ContainsDocumentInstance still
        /// checks the field's DocumentID.
        /// </summary>
        internal void AddDocumentsMultiSheetFlag(BelraBex.RSDocumentInstance _rsInstance, bool isMultiSheet)
        {
            if (!ContainsDocumentInstance)
            {
                multiSheetIdentifierDictionary.Add(_rsInstance.DocumentID, isMultiSheet);
            }
            return;
        }
		//We can override this value to force our sheet to a certain
		//name when output (ie "Report")
		internal string SheetName {
			get {
				return _sheetName;
			}
		}

		internal	string NamedRange {
			get {
				return _namedRange;
			}
			set {
				_namedRange = value;
			}
		}

        internal Pages OutputRenderedPages {
            get { return _outputRenderedPages; }
        }

		internal PresentationExcel StartPosition {
			get {
				return _startPosition;
			}
			set {
				_startPosition = value;
				if(_startPosition != null) {
					_cellName = _startPosition.DisplayCellName;
					_sheetName = _startPosition.DisplaySheetName;
				} else {
					_cellName = null;
					_sheetName = null;
				}
			}
		}

		internal string CellName {
			get {
				return _cellName;
			}
		}

		internal string AfterSheet {
			set { _afterSheet = value; }
		}

        /// <summary>
        /// Set display settings
        /// </summary>
        internal BelraBex.DisplaySettings DisplaySettings {
            get {
                return _displaySettings;
            }
            set {
                _displaySettings = value;
            }
        }

        internal Application Application {
			get {
				return _app;
			}
			set {
				_app = value;
			}
		}

		internal Workbook Workbook {
			get {
				return _workbook;
			}
			set {
				_workbook = value;
			}
		}

		internal Workbooks Workbooks {
			get {
				return _workbooks;
			}
			set {
				_workbooks = value;
			}
		}

		internal Worksheet Worksheet {
			get {
				return _worksheet;
			}
		}

		internal PresentationInformation LastPositionedRendered {
			get {
				return _lastPositionRendered;
			}
		}

		/// <summary>
		/// Render the report in the result attachment to the Excel grid
		/// </summary>
		/// <returns>true if successful</returns>
		internal bool Render() {
            Object	missing = System.Reflection.Missing.Value;
            Workbook resultWorkbook = null;
            bool		bSuccess = false;
            ExcelUIInterface excelUIInterface = null;
            RSFile theRSFile = null;

			_outputRenderedPages = new Pages();
			#region code

			try {
                // Check that the document result attachment is not empty
                if (((_rsInstance.DataRepresentation == BelraBex.EnumMOIExecutionType.MOIOOXML) &&
                     (_rsInstance.ResultOOXML == null ||
                      _rsInstance.ResultOOXML.Length == 0))
                      ||
                     ((_rsInstance.DataRepresentation == BelraBex.EnumMOIExecutionType.MOIHtml) &&
                      (_rsInstance.ResultHTML == null ||
                       _rsInstance.ResultHTML.Length == 0)))
                {

                    BelraBex.Logger.WriteLogEntry(
                        "Display",
                        "Error",
                        "OfficeAdapters.ApapterDisplay.RenderRSDocumentToExcelGrid.Render",
                        _rsInstance.Guid,
                        "Document result attachment is empty.");
                    return false;
                }

				SetupExcelObjects();

                theRSFile = new RSFile(_rsInstance);
                if (!theRSFile.LoadStream())
                {
                    return false;
                }

                // A single-sheet HTML result is given a page specification for the bound layout,
                // so its rendered page can later be found by that layout through
                // DisplayedPages.Item. Only the first sheet is tagged.
                if (theRSFile.IsSingleSheetHTML && _singleLayoutInfo != null)
                {
                    System.Collections.Generic.IEnumerator<RSExcelSheet> rsInfoEnumerator = theRSFile.RSExcelSheetIterator;
                    // The return value of MoveNext is not checked, so this relies on the file
                    // holding at least one sheet.
                    rsInfoEnumerator.MoveNext();
                    RSExcelSheet rsInfo = rsInfoEnumerator.Current;
                    PageSpecification pageSpec = new PageSpecification();
                    AttributeElement attElement = new AttributeElement("Layout",
                                                                        _singleLayoutInfo.Name,
                                                                        _singleLayoutInfo.ID);
                    pageSpec.Add(attElement);
                    rsInfo.PageSpec = pageSpec;
                }

                if (_rsInstance.ExecuteStatusDialog != null)
                {
                    Object[] delegateParamArray = new Object[1];
                    delegateParamArray[0] = theRSFile.FileName;

                    resultWorkbook =
                        (Workbook)_rsInstance.ExecuteStatusDialog
                        .Invoke(_rsInstance.ExecuteStatusDialog
                            .OpenWorkbookDelegate, delegateParamArray);
                }
                else
                {
                    excelUIInterface = new ExcelUIInterface();
                    excelUIInterface.SetActiveApplicationDocument();
                    resultWorkbook = excelUIInterface.OpenWorkbook(theRSFile.FileName);
                }

                // Identify and decide whether Clear sheet layout required or not
                bool isClearLayoutsRequired = IdentifyIfClearLayoutsRequired(theRSFile);

                // Declare all variables used in loop outside
                // to avoid performance issue when loop contains many iterations
                Page renderedPage = null;
                Worksheet fetchWorkSheet = null;
                RSExcelSheet rsExcelSheet = null;
                PageSpecification rsPageSpec = null;
                Worksheet destSheet = _worksheet;

                IEnumerator<RSExcelSheet> rsExcelSheetEnumerator = theRSFile.RSExcelSheetIterator;
                string referenceSheetName = null;
                // Iterate through each sheet rendered by instance manager
                while (rsExcelSheetEnumerator.MoveNext())
                {
                    PresentationExcel decisionPagePosition = null;
                    Page matchedPage = null;

                    // Set references
                    renderedPage = new Page();
                    Block renderedBlock;
                    rsExcelSheet = rsExcelSheetEnumerator.Current;
                    rsPageSpec = rsExcelSheet.PageSpec;

                    // Get content worksheet(sheet name to be fetched) from instance manager rendered workbook
                    try
                    {
                        if (theRSFile.IsSingleSheetHTML)
                        {
                            // Single-sheet HTML output is always read from the first sheet,
                            // whatever SheetName the entry holds. Any other output is looked up by
                            // name.
                            fetchWorkSheet = (Worksheet)resultWorkbook.Sheets[1];
                        }
                        else
                        {
                            fetchWorkSheet = (Worksheet)resultWorkbook.Sheets[rsExcelSheet.SheetName];
                        }
                    }
                    catch
                    {
                        // A sheet that can't be found in the rendered workbook is skipped, and no
                        // page is recorded for it.
                        continue;
                    }

                    // Find position to start rendering from previous format                   
                    if (_matchToPreviousLocation != null)
                    {
						//If we have a previous location, it is either for this page specification
						//or we reset cell to "A1"
						if(rsPageSpec == null) {
							// Without a page specification the first previously displayed page is
							// reused. Otherwise the page must match this specification.
							matchedPage = _matchToPreviousLocation.DisplayedPages.GetFirstPage();
						} else {
							matchedPage = _matchToPreviousLocation.DisplayedPages.Item(rsPageSpec);
						}
                        
                        //Check for pages matching my page
                        if (matchedPage != null)
                        {
                            renderedBlock = matchedPage.DisplayedBlocks.GetFirstBlock();
                            decisionPagePosition = (PresentationExcel)renderedBlock.DisplayPlacement;
                            _cellName = decisionPagePosition.DisplayCellName;
                            
                            //This will match to the same sheet
                            SetupSheet(decisionPagePosition.DisplaySheetName, referenceSheetName);
                            destSheet = _worksheet;
                        }
                        else if (_displaySettings.RSRefreshGroupBy == BelraBex.EnumRSRefreshGroupBy.RSGROUPBY_REFRESHCURRENT)
                        {
                            // Match to previous location not available, cant put output in this range,
                            // So skipping current RSExcelSheet
                            continue;
                        }


                    }

                    //no destination sheet
                    if (_worksheet == null)
                    {
                        destSheet = ExcelHelpers.ExcelWorkbookCalls.AddWorksheet(_workbook, null);
                        _worksheet=destSheet;
                    }
                    else if (destSheet == null)
                    {
                        //Add a new result worksheet before specified worksheet
                        destSheet = (Worksheet)_workbook.Worksheets.Add(missing, _worksheet, missing, missing);
                    }

                    // Ensure cell name
                    if (_cellName == null)
                    {
                        // The default cell is set after location matching, so it is only used when
                        // neither the start position nor a matched page gave one.
                        _cellName = "A1";
                    }
                    
                    // Name the dest sheet
                    string decisionPageName = String.Empty;
                    // A forced sheet name is given to the first sheet and takes priority over both
                    // the generated name and the matched name. A matched page keeps the name its
                    // sheet already has.
                    if (_startPosition != null && _startPosition.ForceUseSheetName && referenceSheetName == null)
                    {
                        destSheet.Name = _sheetName;
                    }
                    else if (decisionPagePosition == null)
                    {
                        //We will need a sheet Name for the sheet
                        decisionPageName = OfficeAdapters.LogicClasses.DecisionPagePlacement_Excel.CreateWorkshetName(_rsInstance.Name, rsPageSpec, _workbook);
                        destSheet.Name = decisionPageName;
                    }
                    else
                    {
                        //Match sheet name
                        decisionPageName = decisionPagePosition.DisplaySheetName;
                    }

                    // Bring to front
                    destSheet.Activate();

                    // Hide grid lines
                    if (_rsInstance.ExecuteStatusDialog != null)
                    {
                        Object[] delegateParamArray = new Object[1];
                        delegateParamArray[0] = (Object)false;
                        _rsInstance.ExecuteStatusDialog.BeginInvoke(_rsInstance.ExecuteStatusDialog.SetGridLinesDelegate, delegateParamArray);
                    }
                    else
                    {
                        excelUIInterface.SetGridLines(false);
                    }

                    // Paste result sheet on top of existing excel grid
                    Range start = ((Worksheet)destSheet).get_Range(_cellName, missing);
                    int rStart = start.Row;
                    int cStart = start.Column;
                    // rEnd and cEnd are one past the last written row and column. Example: start
                    // B3 with 10 rows and 4 columns gives rEnd 13 and cEnd 6. The limit check
                    // therefore compares against the first cell after the area.
                    int rEnd = rStart + rsExcelSheet.NumberOfRows;
                    int cEnd = cStart + rsExcelSheet.NumberOfColumns;

                    //Check we don't put too much data
                    if (rEnd > BelraBex.Kernel.ConfigOptions.ExcelResultRowLimitMaximum ||
                        cEnd > BelraBex.Kernel.ConfigOptions.ExcelResultColumnLimitMaximum)
                    {
                        throw new Exception(BelraBex.Utils.GetEVRELOROfficeString("MOZ_WARNING_EXCELLIMITSEXCEEDED", _rsInstance.Name));
                    }

                    string dataSheetNames = string.Empty;
                    // The return value of Copy is not checked, so a failed copy still gets a named
                    // range and a recorded page.
                    Copy(rsExcelSheet, fetchWorkSheet, destSheet, _cellName, ref dataSheetNames, isClearLayoutsRequired);

                    // For previous retained copy - guard against move operation
                    try
                    {
                        //Name this area and recolor
                        Range a = ((Worksheet)destSheet).get_Range(_cellName, missing);
                        // The "- 1" makes b the last cell of the area. Example: a at C5 with 3
                        // rows and 2 columns gives b at D7, so c is C5:D7.
                        Range b = (Range) destSheet.Cells[(a.Row + rsExcelSheet.NumberOfRows - 1),
                            (a.Column + rsExcelSheet.NumberOfColumns - 1)];
                        Range c = ((Worksheet)destSheet).get_Range(a.get_Address(missing, missing, XlReferenceStyle.xlA1, missing, missing),
                            b.get_Address(missing, missing, XlReferenceStyle.xlA1, missing, missing));

                        // On refresh the existing name is pointed at the new area. Otherwise a
                        // fresh name is made unique within the workbook, and it is only added when
                        // that comes back non-empty.
                        if (_refresh && _namedRange.Length > 0)
                        {
                            Name theRange = BelraBex.Utils.FindNamedRange(_workbook, _namedRange);
                            if (theRange != null)
                            {
                                theRange.RefersTo = c;
                            }
                        }
                        else
                        {
                            string rangeName = string.Empty;
                            if (_singleLayoutInfo != null)
                            {
                                rangeName = BelraBex.Utils.ConstructRangeName(BelraBex.Kernel.ConfigOptions.ExcelSheetNaming, _singleLayoutInfo.Name, _rsInstance.Name);
                            }
                            else
                            {
                                rangeName = _rsInstance.Name;
                            }

                            _namedRange = BelraBex.Utils.DetermineNewRangeName(_workbook, rangeName);
                            if (_namedRange.Length > 0)
                            {
                                _workbook.Names.Add(_namedRange, c, missing, missing, missing, missing, missing, missing, missing, missing, missing);
                            }
                        }
                    }
                    catch (System.Exception e)
                    {
                        BelraBex.Logger.WriteLogEntry(
                            "Display",
                            "Error",
                            "OfficeAdapters.AdapterDisplay.RenderRSDocumentToExcelGrid.Render",
                            _rsInstance.ObjectID,
                            e.Message);
                    }

                    // Save rendering position information
                    // Apply page specification
                    renderedPage.PageSpec = rsPageSpec;
                    PresentationExcel presentationInfo = new PresentationExcel();
                    presentationInfo.NamedRange = _namedRange;
                    presentationInfo.AreaOfPresentation.Rows = rsExcelSheet.NumberOfRows;
                    presentationInfo.AreaOfPresentation.Columns = rsExcelSheet.NumberOfColumns;
                    presentationInfo.DisplayCellName = _cellName;
                    presentationInfo.DisplaySheetName = destSheet.Name;
                    presentationInfo.DataSheetName = dataSheetNames;

                    renderedBlock = new Block(_rsInstance.Guid);
                    renderedBlock.DisplayPlacement = presentationInfo;

                    renderedBlock.TotalFetchSize.Rows = rsExcelSheet.NumberOfRows;
                    renderedBlock.TotalFetchSize.Columns = rsExcelSheet.NumberOfColumns;
                    renderedPage.DisplayedBlocks.Add(renderedBlock);

                    renderedPage.TotalRows = rsExcelSheet.NumberOfRows;
                    renderedPage.TotalColumns = rsExcelSheet.NumberOfColumns;
                    _outputRenderedPages.Add(renderedPage, true);
                    // Setting destSheet to null makes the next page take the new-sheet branch
                    // unless a matched location sets it.
                    _lastPositionRendered = presentationInfo;

                    referenceSheetName = destSheet.Name;
                    destSheet = null;
                }

                bSuccess = true;
                // The flag is recorded only after a full successful pass. Only the first value per
                // DocumentID is kept, because AddDocumentsMultiSheetFlag never overwrites an
                // entry.
                AddDocumentsMultiSheetFlag(_rsInstance, theRSFile.IsRSDocumentMultiSheetOnCurrentState);
            }
			catch(System.Exception e) {
                BelraBex.Logger.WriteLogEntry(
                            "Display",
                            "Error",
                            "OfficeAdapters.AdapterDisplay.RenderRSDocumentToExcelGrid.Render",
                            _rsInstance.Guid,
                            e.Message);
				bSuccess = false;
			}
			finally {
                try
                {
                    if (resultWorkbook != null)
                    {
                        resultWorkbook.Close(false, missing, missing);
                    }
                    if (theRSFile != null && !BelraBex.Kernel.ConfigOptions.SaveReportXML)
                    {
                        theRSFile.DeleteFile();
                    }
                }
                catch (Exception e)
                {
                    BelraBex.Logger.WriteLogEntry(
                            "Display",
                            "Error",
                            "OfficeAdapters.AdapterDisplay.RenderRSDocumentToExcelGrid.Render",
                            _rsInstance.Guid,
                            "Failed to close temporary Excel workbook: " + e.Message);
                }

                SetScreenUpdating(_rsInstance, true);
            }	
			#endregion

			return bSuccess;
		}

        // Skipping hidden sheets at end which prevented the inserting data in first sheet:
        // this function moves all the hidden sheets of the source workbook towards the end of the destination workbook
        private bool MoveHiddenSheets(Workbook sourceWkbk)
        {
            Object missing = System.Reflection.Missing.Value;
            try
            {
                Sheets destSheets = _workbook.Worksheets;
                int destSheetCount;
                // Count - 1 selects the second-to-last sheet, because the sheet collection is
                // one-based.
                destSheetCount = destSheets.Count - 1;

                Worksheet placeAfterWorksheet;
                placeAfterWorksheet = (Worksheet)destSheets[destSheetCount];

                System.Collections.IEnumerator enumerator = sourceWkbk.Worksheets.GetEnumerator();
                while (enumerator.MoveNext()) //Iterating through the worksheets and moving the hidden sheets
                {
                    Worksheet hiddenWorksheet = (Worksheet)enumerator.Current;
                    if (hiddenWorksheet.Visible != XlSheetVisibility.xlSheetVisible)
                    {
                        hiddenWorksheet.Move(missing, placeAfterWorksheet);
                    }

                }
            }
            catch (System.Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderRSDocumentToExcelGrid.MoveHiddenSheets", e.Message);
                return false;
            }
            return true;
        }

        #region Clear layouts required (if applicable) for last instance renedered output
        // Identifies whether clear layouts required or not
        private bool IdentifyIfClearLayoutsRequired(RSFile theRSFile)
        {
            bool result = false;
            if (!BelraBex.Kernel.ConfigOptions.PromptShareAnswers) //Auto-Share as Yes - Remove the older Sheets
            {
                // Old layouts are cleared only when answers are not prompted and the document is
                // multi-sheet both now and when first recorded.
                result = theRSFile.IsRSDocumentMultiSheetOnCurrentState &&
                    (this.IsDocumentMultiSheetOnInitialState == true);
            }
            return result;
        }

        // Clears existing all sheets layout of the workbook for last instance rendered MultisheetOutput report
        private void ClearAllLayouts(Range destination, Worksheet destSheet)
        {
            // Remove the existing output
            destination = destSheet.Cells;

            // Merging and then unmerging removes every merged area on the sheet before the outline
            // and cell contents are cleared.
            destination.Merge(false);   // Clear outlines
            destination.UnMerge();
            destination.Rows.ClearOutline();  // Remove existing outline
            destination.Clear();              // Clear format
        }
        #endregion
        
        /// <summary>
        /// Insert HTML file into proper location of the excel file.
        /// </summary>
        internal bool Copy(RSExcelSheet sheetInfo, Worksheet contentSheet, Worksheet destSheet, string destCell, ref string dataSheetNames, bool isClearLayoutsRequired)
        {
            Range destination;
            Object missing = System.Reflection.Missing.Value;
            bool bSuccess = false;

            #region code

            try
            {
                dataSheetNames = string.Empty;

                // Charts and shapes are tagged on the source sheet before copying, so the pasted
                // copies carry the tag.
                MarkCharts(contentSheet, _tag, ref dataSheetNames);
                MarkShapes(contentSheet, _tag);


                destination = null;

                // Clears exsiting output on Excel Grid
                if (isClearLayoutsRequired)
                {
                    ClearAllLayouts(destination, destSheet); // NOTE: Clears outlines
                }

                destination = destSheet.get_Range(destCell, missing);

                // Row heights are set before pasting because the paste does not carry them over.
                ModifyRowHeightsOptimized(contentSheet, "A1", sheetInfo.NumberOfRows, destSheet, destCell);

                //Copy the whole area
                CopyArea(contentSheet, "A1", sheetInfo.NumberOfRows, sheetInfo.NumberOfColumns, true);
                //Otherwise they overwrite the old formats
                if (BelraBex.Utils.OfficeExcelVersion == 9)
                {	//Excel 2000
                    destination._PasteSpecial(XlPasteType.xlPasteColumnWidths, XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                }
                else
                {
                    destination.PasteSpecial(XlPasteType.xlPasteColumnWidths, XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                }

                //Excel 2007+ has a bug where Excel puts in cell comments
                bool trouble2007 = (BelraBex.Utils.OfficeExcelVersion > 11);

                //Now paste what we need
                CopyArea(contentSheet, "A1", sheetInfo.NumberOfRows, sheetInfo.NumberOfColumns, trouble2007);

                // Move data in Wkst1! to destination
                bool paste2007Trouble = false;
                destSheet.Paste(destination, paste2007Trouble);


                if (BelraBex.Utils.OfficeExcelVersion != 9)
                {
                    destination.Select();
                }
                // The original worksheet is brought back to the front after pasting, even when
                // destSheet is a different sheet.
                _worksheet.Activate();
                // done moving, add worksheet to collection
                bSuccess = true;

            }
            catch (System.Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderRSDocumentToExcelGrid.Copy", _rsInstance.Guid, e.Message);
                bSuccess = false;
            }

            #endregion

            return bSuccess;
        }

		/// <summary>
		/// bCut and bCopy are mutually exclusive.  Pass in a true flag when
		/// calling to specify which.
		/// </summary>
		/// <returns></returns>
		private bool CopyArea(Worksheet wkst, string startCellName, int rows, int columns, bool bCopy) {
			Range		rStart = null;
			Range		rEnd = null;
			Range		infoRange = null;
			Worksheet	info = (Worksheet)wkst;
			Object		missing = System.Reflection.Missing.Value;
			// The source sheet is made visible for the copy or cut and then returned to its prior
			// visibility. If the copy throws, the restore step is skipped.
			XlSheetVisibility	iVis = info.Visible;

			info.Visible = XlSheetVisibility.xlSheetVisible;
			rStart = (Range)info.get_Range(startCellName, missing);

			// Last row and column are inclusive. Example: A1 with 20 rows and 5 columns ends at
			// row 20, column 5.
			int lastRow = rStart.Row + rows - 1;
			int lastColumn = rStart.Column + columns - 1;

			infoRange = (Range)info.Cells[lastRow, lastColumn];
			rEnd = (Range)info.get_Range(rStart.get_Address(missing,missing,XlReferenceStyle.xlA1,missing,missing),
				infoRange.get_Address(missing,missing,XlReferenceStyle.xlA1,missing,missing));

			if(bCopy) {
				rEnd.Copy(missing);
			} else {
				rEnd.Cut(missing);
			}
			
			info.Visible = iVis;
			return true;
		}

        /// <summary>
        /// Adjust row height for a marked-off region to the specified destination.
        /// Both cells are topLeft cells of the range.
        /// Rows is the number of rows one row after the end.
        /// </summary>
        /// <param name="content">Worksheet to take formatting from</param>
        /// <param name="contentCellName">Top-left cell of area to take formatting from</param>
        /// <param name="numRows">Number of rows to take formatting from</param>
        /// <param name="dest">Destination worksheet</param>
        /// <param name="destCellName">Top-left cell of area to paste into</param>
        /// <returns></returns>
        protected bool ModifyRowHeights(Worksheet content, String contentCellName, int numRows, Worksheet dest, String destCellName)
        {
            Range destRange;
            Range contentRange;
            Object missing = System.Reflection.Missing.Value;

            #region code
            try
            {
                destRange = (Range)dest.get_Range(destCellName, missing);
                contentRange = (Range)content.get_Range(contentCellName, missing);

                //Include the bottom edge of the marked range
                Range endRange = contentRange;
                // The offset by numRows makes the content range numRows + 1 rows tall, so
                // Cells[numRows + 1, 1] used by the last loop pass stays inside it.
                String contentEndCorner = contentRange.get_Offset(numRows, 0).get_Address(missing, missing, XlReferenceStyle.xlA1, missing, missing);
                String destEndCorner = destRange.get_Offset(numRows, 0).get_Address(missing, missing, XlReferenceStyle.xlA1, missing, missing);
                Range contentEnd = (Range)content.get_Range(contentCellName, contentEndCorner);
                Range destEnd = (Range)dest.get_Range(destCellName, destEndCorner);

                // Cells[i, 1] is one-based, so rows 1..numRows of the content area map one-to-one
                // onto the same rows below destCellName.
                for (int i = 1; i <= numRows; i++)
                {
                    endRange = (Range)contentEnd.Cells[i, 1];
                    double contentRowHeight = endRange.RowHeight;
                    Range destRowRange = (Range)destEnd.Cells[i, 1];
                    destRowRange.RowHeight = contentRowHeight;
                }
                return true;
            }
            catch (System.Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderRSDocumentToExcelGrid.ModifyRowHeights",
                    _rsInstance.Guid, "Failed to modify row heights: " + e.Message);
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Adjust row height for a marked-off region to the specified destination.
        /// Both cells are topLeft cells of the range.
        /// Rows is the number of rows one row after the end.
        /// </summary>
        /// <param name="content">Worksheet to take formatting from</param>
        /// <param name="contentCellName">Top-left cell of area to take formatting from</param>
        /// <param name="numRows">Number of rows to take formatting from</param>
        /// <param name="dest">Destination worksheet</param>
        /// <param name="destCellName">Top-left cell of area to paste into</param>
        /// <returns></returns>
        protected bool ModifyRowHeightsOptimized(Worksheet content, String contentCellName, int numRows, Worksheet dest, String destCellName)
        {
            Object missing = System.Reflection.Missing.Value;
            Range contentRange;

            try
            {
                contentRange = (Range)content.get_Range(contentCellName, missing);

                //Include the bottom edge of the marked range
                Range endRange = contentRange;
                String contentEndCorner = contentRange.get_Offset(numRows, 0).get_Address(missing, missing, XlReferenceStyle.xlA1, missing, missing);
                Range contentEnd = (Range)content.get_Range(contentCellName, contentEndCorner);
                Range destRange = (Range)dest.get_Range(destCellName, missing);

                int destRangeIdx = 1;
                int grpCount = 0;
                int rowIdx = 0;
                double PrevRowHeight = -1;

                do
                {
                    endRange = (Range)contentEnd.Cells[(rowIdx + 1), 1];
                    double contentRowHeight = endRange.RowHeight;

                    // Because the loop runs while rowIdx <= numRows, the row one past the area is
                    // read as well. That extra row only closes the last group and is never written
                    // itself.
                    if (PrevRowHeight >= 0.0	//not first
                        && (contentRowHeight != (double)PrevRowHeight || rowIdx == numRows))	//reach end
                    {
                        //previous row group - add
                        Range destRowRange = (Range)destRange[destRangeIdx, 1];
                        Range destGroup = destRowRange.get_Resize(grpCount, 1);
                        destGroup.RowHeight = PrevRowHeight;
                        // The next group starts at the destination row matching the current
                        // content row (rowIdx is zero-based, destRangeIdx one-based), and grpCount
                        // 1 counts the current row.
                        destRangeIdx = rowIdx + 1;
                        grpCount = 1;
                    }
                    else
                    {
                        grpCount++;
                    }

                    PrevRowHeight = contentRowHeight;
                    rowIdx++;

                }
                while (rowIdx <= numRows);

                return true;
            }
            catch (System.Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderRSDocumentToExcelGrid.ModifyRowHeightsOptimized",
                    _rsInstance.Guid, "Failed to modify row heights: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Go through all charts and label them with "Tag_ChartNumber"
        /// </summary>
        /// <param name="wkst"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool MarkCharts(Worksheet wkst, String tag, ref string dataSheetNames)
        {
            dataSheetNames = string.Empty;
            try
            {
                Object missing = System.Reflection.Missing.Value;
                ChartObjects charts = (ChartObjects)wkst.ChartObjects(missing);
                string chartName = string.Empty;

                for (int index = 1; index <= charts.Count; index++)
                {
                    ChartObject cObj = (ChartObject)charts.Item(index);
                    Chart ch = (Chart)cObj.Chart;
                    chartName = tag + "_" + index.ToString();

                    //Get chart formula
                    Series series = (Series)ch.SeriesCollection(1);
                    string formula = series.Formula;
                    // Takes the text before the first '!' of the first series formula. It then
                    // drops everything up to '(' and up to ']' and trims trailing quotes, leaving
                    // only the sheet name. A chart with no series throws here and stops the
                    // marking of any later charts.
                    string[] tokens = formula.Split('!');
                    string dataSheetNameComplex = tokens[0];
                    int idx1 = dataSheetNameComplex.IndexOf('(');
                    string tempName = dataSheetNameComplex.Substring(idx1 + 1);
                    int idx2 = tempName.IndexOf(']');
                    string dataSheetName = tempName.Substring(idx2 + 1);
                    dataSheetName = dataSheetName.TrimEnd('\'');

                    if (dataSheetName.Length > 0)
                    {
                        // The data sheet name is joined with '<' to the chart name and also added
                        // to dataSheetNames, one '<' after each name. That list is stored with the
                        // placement as DataSheetName.
                        chartName = chartName + "<" + dataSheetName;
                        dataSheetNames = dataSheetNames + dataSheetName + "<";
                    }

                    //Need to check whether this is a chart sheet or not!
                    try
                    {
                        ch.Name = chartName;
                    }
                    catch
                    {
                        //try cObj
                        try
                        {
                            cObj.Name = chartName;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderRSDocumentToExcelGrid.MarkCharts",
                    _rsInstance.Guid, "Failed to mark charts: " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Name each shape with "Tag_ShapeNumber"
        /// </summary>
        /// <param name="wkst"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool MarkShapes(Worksheet wkst, String tag)
        {
            try
            {
                Object missing = System.Reflection.Missing.Value;
                Shapes shapes = wkst.Shapes;
                for (int index = 1; index <= shapes.Count; index++)
                {
                    Shape shape = (Shape)shapes.Item(index);
                    // Shapes are tagged through AlternativeText rather than Name. Errors are only
                    // logged, and the method always returns true.
                    shape.AlternativeText = tag + "_" + index.ToString();
                }
            }
            catch (System.Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderRSDocumentToExcelGrid.MarkShapes",
                    _rsInstance.Guid, "Failed to mark shapes: " + e.Message);
            }
            return true;
        }

        /// <summary>
        /// Connect or Create a new Excel object, workbook, worksheets, and cells
        /// as specified in this object's member variables.
        /// </summary>
        /// <returns>true if it all works out</returns>
        protected bool SetupExcelObjects()
        {
            Object missing = System.Reflection.Missing.Value;

            #region code

            try
            {
                //This function is built to only take 1 of the properties - workbook,
                //application, sheet, cell.  Worksheet however might want changing, so take that one
                //too.
                if (_app == null && _workbook == null)
                {
                    BelraBex.Logger.WriteLogEntry("Display",
                        "Error",
                        "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.SetupExcelObjects",
                        _rsInstance.Guid,
                        "Application and workbook are null");
                    return false;
                }

                if (_workbook == null)
                {
                    if (_app != null)
                    {
                        _workbook = _app.ActiveWorkbook;
                    }

                    if (_workbook == null)
                    {
                        try
                        {
                            _workbook = _app.Workbooks.Add(missing);
                        }
                        catch (System.Exception e)
                        {
                            BelraBex.Logger.WriteLogEntry("Display",
                                "Error",
                                "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.SetupExcelObjects",
                                _rsInstance.Guid, "Add workbook failed: " + e.Message);
                        }

                    }

                }

                //we always want to do this
                SetupSheet(_sheetName, _afterSheet);

                //Also do this
                if (_cellName != null && _cellName.Length > 0)
                {
                    SetupCell();
                }

                return true;
            }
            catch (System.Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.SetupExcelObjects",
                    _rsInstance.Guid, "Miscellaneous error: " + e.Message);
                return false;
            }

            #endregion
        }

		/// <summary>
		/// Connects _worksheet to the named worksheet of the workbook. A new worksheet
		/// is added when a sheet to follow is given outside a refresh, or when the
		/// named worksheet can't be found.
		/// </summary>
		protected void SetupSheet(String sheetName, String afterSheet)
		{
            Object missing = System.Reflection.Missing.Value;
			// A null or empty sheet name leaves _worksheet unchanged.
			if(sheetName != null && sheetName.Length > 0) {
				//Check the sheet exists

                try
                {
                    // Outside a refresh, a given afterSheet always adds a new worksheet even if
                    // sheetName already exists. A lookup failure also adds one.
                    if (afterSheet != null && !_refresh)
                    {
                        //Create a new worksheet
                        _worksheet = ExcelHelpers.ExcelWorkbookCalls.AddWorksheet(_workbook, null);
                    }
                    else
                    {
                        _worksheet = (Worksheet)_workbook.Worksheets[sheetName];
                    }
                }
                catch
                {
                    _worksheet = ExcelHelpers.ExcelWorkbookCalls.AddWorksheet(_workbook, null);
                }
			}
		}

        /// <summary>
        /// Connect to an existing range object on a worksheet (i.e. cell).
        /// This sets _cell.
        /// 
        /// Don't use this if you're connecting to the range thru your own means.  Use
        /// if you need to connect and only have _cellName to use.
        /// </summary>
        /// <returns>true if could connect</returns>
        protected bool SetupCell()
        {
            Object missing = System.Reflection.Missing.Value;

            if (_worksheet == null)
            {
                return false;
            }

            // This expects a non-null _cellName; SetupExcelObjects only calls it when the name is
            // non-empty.
            if (_cellName.Length == 0)
            {
                _cellName = "A1";
            }

            try
            {
                _cell = (Range)_worksheet.get_Range(_cellName, missing);
            }
            catch (System.Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.RenderReportXMLToExcelGrid.SetupCell",
                    _rsInstance.Guid, "Cell get range: " + e.Message);
                return false;
            }

            // An empty cell gets a "." so the start cell is never left blank.
            String txt = _cell.Value2;
            if (txt == null)
            {
                _cell.Value2 = ".";
            }

            return true;
        }
	}

}
