/*
 * Stores reporting elements as XML strings on a very hidden worksheet of the active Excel
 * workbook, one report per row under a header row. In that header row, A1 holds the report count
 * and B1 holds a random change stamp. LoadReportingElements reads every report row and joins XML
 * that was split across adjacent columns. It builds the elements and records each report Guid's
 * row offset in _reportToRowList, and it skips the reread when the stamp and workbook name match
 * the last load. PersistIt appends or overwrites a row through WriteOut, and Delete removes a row
 * and shifts the recorded offsets. PersistIt and a successful Delete both write a new stamp to B1,
 * so the next load rereads the sheet.
 */
using System;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel ;
using BelraBex;

namespace OfficeAdapters
{
    internal class PersistExcel : PersistenceManager
    {
        /// <summary>
        /// Maps each report Guid to its row offset below A1, where offset 1 is the row directly
        /// under the count cell. It is rebuilt by LoadReportingElements and kept in step by
        /// PersistIt and Delete, so it must match the sheet's row order for overwrites and deletes
        /// to hit the right row.
        /// </summary>
        private System.Collections.SortedList  _reportToRowList;

        // Designate persistence cells
        private const string EXCEL_PERSISTENCE_REPORTS_COUNT_CELL = "A1";
        private const string EXCEL_PERSISTENCE_MODIFIED_GUID_CELL = "B1";
        private const string EXCEL_PERSISTENCE_SHEET_NAME = "Mozart Reports";
        /// <summary>
        /// Column offset from A1 of the first XML cell; continuation chunks go in the columns to
        /// its right.
        /// </summary>
        private const int EXCEL_PERSISTENCE_XML_COLUMN = 0;
        /// <summary>
        /// Chunk size used when splitting XML across cells; a string of exactly this length still
        /// fits in one cell.
        /// </summary>
        private const int EXCEL_PERSISTENCE_CELL_MAX = 32500;  //Excel Cell Limit


        /// <summary>
        /// Together with the workbook name below, this is the cache key LoadReportingElements
        /// compares against the sheet's B1 stamp; PersistIt sets it to null to force a reread.
        /// </summary>
        private string _excelLastModifiedGUID = String.Empty;
        private string _excelLastModifiedWorkbook = String.Empty;

        // Constructors
        internal PersistExcel()
        {
            _officeAppXMLCode = "e";
            // The row map starts empty and is filled on the first load.
            _reportToRowList = new System.Collections.SortedList();
        }

        #region Public Method Overrides
        /// <summary>
        /// Returns the cached _reportingElements when nothing has changed; otherwise it replaces
        /// _reportingElements with a fresh collection built from the persistence sheet. A missing
        /// sheet, or an error after some rows were read, yields whatever was collected so far.
        /// </summary>
        internal override ReportingElements LoadReportingElements()
        {
            //Because of the way that Excel max's its columns (its 255 not Int.Max), we write out to rows rather than columns.  Otherwise
            //we potentially could find reports that are stored outside the visible boundaries of a workbook.

            int        reportCount;
            Excel.Range       persistenceCountCell;
            Excel.Worksheet    persistenceWorkSheet;
            object value = System.Reflection.Missing.Value;
            Excel.Workbook     excelWorkbook;
            string modifiedGUID;

            // The UI interface's workbook can still be null if this runs before it was set, so the
            // application's active workbook is taken and stored back on the interface.
            AdapterDisplay.ExcelUIInterface oui = (AdapterDisplay.ExcelUIInterface)Kernel.ApplicationAssistant.OfficeUIInterface;
            AssistExcel assist = (AssistExcel)BelraBex.Kernel.ApplicationAssistant;
            excelWorkbook = oui.ActiveWorkbook;  //active workbook
            if (excelWorkbook == null)
            {
                //event order retrieval kludge
                Excel.Application app = (Excel.Application)assist.Application;
                oui.ActiveWorkbook = app.ActiveWorkbook;
                excelWorkbook = oui.ActiveWorkbook;
            }

            modifiedGUID = GetModifiedGUID();
            // The stamp only matches when no write happened since the last load, because every
            // write stores a new random GUID; GetModifiedGUID returns a fresh GUID when B1 cannot
            // be read, so a missing sheet never matches.
            if (_excelLastModifiedGUID != null && _excelLastModifiedGUID == modifiedGUID && _excelLastModifiedWorkbook == excelWorkbook.Name)
            {
                _invalid = false;
                return _reportingElements;


            }
            else
            {
                // The cache key is updated before reading, so a later call with the same stamp
                // returns this load's result even if reading stops early.
                _excelLastModifiedGUID = modifiedGUID;
                _excelLastModifiedWorkbook = excelWorkbook == null ? String.Empty : excelWorkbook.Name;
            }

            assist.AdjustExportedPersistence(excelWorkbook);


            BelraBex.ReportingElements loadedlocations =
                new BelraBex.ReportingElements();
            // The field is pointed at the new collection before it is filled, so callers share the
            // same object that the loop below adds to.
            _reportingElements = loadedlocations;

            if (excelWorkbook == null)
            {
                return loadedlocations;   //no active workbook
            }
            else
            {
                try
                {
                    // Indexing Sheets by a name that does not exist throws, which is treated as
                    // "nothing persisted".
                    persistenceWorkSheet = excelWorkbook.Sheets[EXCEL_PERSISTENCE_SHEET_NAME];
                }
                catch
                {
                    //no persistence worksheet
                    return loadedlocations;

                }
                // Retrieve the locations
                //Get persistence count from cell A1 of persistence worksheet
               try
                {
                    persistenceCountCell = persistenceWorkSheet.Range[EXCEL_PERSISTENCE_REPORTS_COUNT_CELL, value];
                    reportCount = GetReportCount(persistenceCountCell);
                    // An empty B1 gets a stamp now so later loads have a value to compare.
                    if (persistenceWorkSheet.Range[EXCEL_PERSISTENCE_MODIFIED_GUID_CELL, value].Value2 == null) WriteModifiedGUID();

                    BelraBex.ReportingElement  loc = null;

                    // Offsets are re-derived from the sheet, so stale entries from an earlier
                    // workbook or earlier layout are dropped first.
                    _reportToRowList.Clear();
                    for (int i = 0; i < reportCount; i++)
                    {
                        string persistenceString;
                        XmlDocument doc = new XmlDocument();
                        try
                        {
                            // Report i sits i+1 rows below A1, so for i = 0 the XML starts in A2;
                            // an empty cell throws on ToString and the row is skipped.
                            persistenceString = persistenceCountCell.Offset[i + 1, EXCEL_PERSISTENCE_XML_COLUMN].Value2.ToString();
                            // check if persistence string larger than the cell max, if so read them...
                            bool finishCellReadin = false;
                            int moreCounter= 0;
                            while (!finishCellReadin)
                            {
                                moreCounter=moreCounter+1;
                                // Continuation cells are appended left to right until the first
                                // null or empty cell; for XML split into 32500, 32500 and 5000
                                // characters, columns A, B and C are joined and D ends the loop.
                                if (persistenceCountCell.Offset[i + 1, moreCounter].Value2 != null && persistenceCountCell.Offset[i + 1, moreCounter].Value2.ToString().Length > 0) // There are more persistence fields
                                {
                                    persistenceString = persistenceString + persistenceCountCell.Offset[i + 1, moreCounter].Value2.ToString(); // read it.
                                }
                                else
                                {
                                    finishCellReadin = true;                 // Finished!
                                }
                            }
                            doc.LoadXml(persistenceString);

                        }
                        catch
                        {
                            // Rows that fail to read or parse are left out of both the collection
                            // and _reportToRowList, so the map count can then differ from A1,
                            // which PersistIt detects.
                            continue;
                        }
                        // If the root element yields a typed element, it loads itself from the
                        // XML; otherwise the row is read as a ReportLocation, and a row that fails
                        // that too is skipped.
                        if (CreateReportingElementFrom(doc.DocumentElement, out loc))
                        {
                            loc.LoadFromXML(persistenceString);
                        }
                        else
                        {
                            BelraBex.ReportLocation  locOld = new BelraBex.ReportLocation ();
                            if (!locOld.LoadFromXML(persistenceString))
                            {
                                //badly formatted xml
                                continue;
                            }
                            else loc = locOld;
                        }
                        // Elements without an explicit Guid have their row rewritten in place with
                        // XML from CreatePersistenceXML, and the flag is then set on the in-memory
                        // element.
                        if (!loc.ExplicitGuid)
                        {
                            string persistString = CreatePersistenceXML(loc);
                            WriteOut(persistenceCountCell, i+1, EXCEL_PERSISTENCE_XML_COLUMN, persistString, "");
                            loc.ExplicitGuid = true;
                        }

                        loadedlocations.Add(loc, true);
                        int row = i + 1;
                        // The stored offset equals the one used to read the row; a Guid that
                        // appears twice makes SortedList.Add throw, and the outer catch ends
                        // loading with the rows gathered up to that point.
                        _reportToRowList.Add(loc.Guid, row);
                    }
                    // Only a load that gets through all rows clears _invalid.
                    _invalid = false;
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry("Persistence","Error","OfficeAdapters.PersistExcel.LoadReportingElements",
                        e.Message);
                    //no report locations persisted
                }
            }
            return loadedlocations;
        }
        /// <summary>
        /// Both public overloads share PersistIt, which handles any ReportingElement.
        /// </summary>
        internal override bool Persist(ReportLocation  reportLocation)
        {
            return PersistIt(reportLocation);
        }
        internal override bool Persist(RSLocation  rsLocation)
        {
            return PersistIt(rsLocation);
        }
        /// <summary>
        /// Returns true when layout persistence is switched off, when a new report is appended, or
        /// when an existing row is rewritten. It returns false when the sheet or count cell cannot
        /// be reached, the XML is empty, or a write fails.
        /// </summary>
        private bool PersistIt(BelraBex.ReportingElement reportElement)
        {
            if (!Kernel.ConfigOptions.PersistLayout)
            {
                return true;
            }

            try
            {
                Object value = System.Reflection.Missing.Value;
                // The stamp is changed before anything else, so a reload triggered below cannot
                // return the cached collection.
                _invalid = true;
                WriteModifiedGUID();


                int counter;

                string strToPersist = CreatePersistenceXML(reportElement);
                Excel.Workbook  excelWorkbook;
                Excel.Worksheet   persistenceWorkSheet;

                excelWorkbook = ((AdapterDisplay.ExcelUIInterface)Kernel.ApplicationAssistant.OfficeUIInterface).ActiveWorkbook; //active workbook
                // Creates the hidden sheet on first use, with the count set to 0.
                persistenceWorkSheet = InitializeSheetsForPersistence();
                if (persistenceWorkSheet == null)
                {
                    Logger.WriteLogEntry("Persistence","Error","OfficeAdapters.PersistExcel.PersistIt", reportElement.ObjectInstance.Guid,
                        "Sheets for persistence were not initialized.");
                    return false;
                }
                Excel.Range persistenceCountCell = null;
                try
                {

                    persistenceCountCell = persistenceWorkSheet.Range[EXCEL_PERSISTENCE_REPORTS_COUNT_CELL, value];
                }
                catch
                {
                    Logger.WriteLogEntry("Persistence","Error","OfficeAdapters.PersistExcel.PersistIt", reportElement.ObjectInstance.Guid,
                        "Unable to retrieve persisted report count");
                    return false;
                }

                try
                {
                    if (strToPersist != null && strToPersist.Length > 0)
                    {
                        counter = GetReportCount(persistenceCountCell);
                        // A count in A1 that differs from the number of mapped rows means the map
                        // is stale. A zero count just clears it, and any other count reloads the
                        // map from the sheet.
                        if (counter != _reportToRowList.Count)
                        {
                            //Refresh locations because something half persisted
                            if (counter == 0)
                            {
                                _reportToRowList.Clear();
                            }
                            else LoadReportingElements();
                            _invalid = true;
                            // Null never equals a stamp, so the next LoadReportingElements rereads
                            // the sheet even though one just ran.
                            _excelLastModifiedGUID = null;
                            _excelLastModifiedWorkbook = String.Empty;

                        }

                        // A Guid already in the map means the report has a row to overwrite; -1
                        // means it must be appended.
                        int i = _reportToRowList.IndexOfKey(reportElement.Guid);
                        //'If a report of a certain type and guid doesn't exist, persist.
                        if (i == -1)
                        {
                            persistenceWorkSheet = (Excel.Worksheet)excelWorkbook.Sheets[EXCEL_PERSISTENCE_SHEET_NAME];
                            persistenceCountCell = persistenceWorkSheet.Range[EXCEL_PERSISTENCE_REPORTS_COUNT_CELL, value];
                            // The new report goes one row past the current last one: with A1 at 3,
                            // the count becomes 4 and the XML is written at offset 4, which is A5.
                            counter = GetReportCount(persistenceCountCell) + 1;
                            persistenceCountCell.Value2 = counter;
                            if (WriteOut(persistenceCountCell, counter, EXCEL_PERSISTENCE_XML_COLUMN, strToPersist, reportElement.ObjectInstance.Guid))          //Write out the Persisted info
                            {
                                Logger.WriteLogEntry("Persistence","Debug","OfficeAdapters.PersistExcel.PersistIt", reportElement.ObjectInstance.Guid,
                                    "Persistence string written: " + strToPersist);
                                _reportToRowList.Add(reportElement.Guid, counter);
                                //add the location to the reports dictionary after the	
                                if (_reportingElements == null)
                                {
                                    _reportingElements = new BelraBex.ReportingElements();
                                }
                                _reportingElements.Add(reportElement, true);
                            }
                            else
                            {
                                // If the row could not be written, the count is put back so it
                                // does not claim a row that holds no XML.
                                persistenceCountCell.Value2 = counter - 1;
                                Logger.WriteLogEntry("Persistence","Error","OfficeAdapters.PersistExcel.PersistIt", reportElement.ObjectInstance.Guid,
                                    "Error writing persistence string: " + strToPersist);
                                return false;
                            }
                        }
                        else
                        {
                            // Rewriting in place keeps the row offset, so the map and count stay
                            // unchanged.
                            int row = (int)_reportToRowList.GetByIndex(i);
                            if (WriteOut(persistenceCountCell, row, EXCEL_PERSISTENCE_XML_COLUMN, strToPersist, reportElement.ObjectInstance.Guid))
                            {
                                Logger.WriteLogEntry("Persistence","Debug","OfficeAdapters.PersistExcel.PersistIt", reportElement.ObjectInstance.Guid,
                                    "Refreshed persistence string: " + strToPersist);
                                return true;
                            }
                            else
                            {
                                Logger.WriteLogEntry("Persistence","Error","OfficeAdapters.PersistExcel.PersistIt", reportElement.ObjectInstance.Guid,
                                    "Error writing refreshed persistence string: " + strToPersist);
                                return false;
                            }
                        }
                    }
                    else    //strToPeristence.Equals(null)
                    {
                        return false;
                    }
                }
                catch (Exception exNotHandled)
                {
                    Logger.WriteLogEntry("Persistence","Error","OfficeAdapters.PersistExcel.PersistIt", reportElement.ObjectInstance.Guid,
                        exNotHandled.Message);
                    return false;
                }
                // Reached after a new report has been appended and added to the map and
                // collection.
                return true; //If all else succeeds....return true
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence","Error","OfficeAdapters.PersistExcel.PersistIt", reportElement.ObjectInstance.Guid, e.Message);
                return false;
            }
        }

		/// <summary>
		/// Writes persistXML into the row at rowOffset below excelRange, starting at columnOffset
		/// and splitting it into 32500-character chunks in adjacent columns when longer than that.
		/// Cells to the right that are still filled are then cleared, and the method returns false,
		/// after logging, if any write throws.
		/// </summary>
		private bool WriteOut(Excel.Range excelRange, int rowOffset,
			int columnOffset, string persistXML, string instanceGuid)
		{
			try
			{
                string currentPersistXMLSubString = String.Empty;
				int persistXMLLength = persistXML.Length;
                if (persistXMLLength > EXCEL_PERSISTENCE_CELL_MAX) // Persistence string is too much for one excel cell
				{
					// For 70000 characters this gives 2, and the loop writes three chunks of
					// 32500, 32500 and 5000 characters.
					int howManyFullCells = persistXMLLength / EXCEL_PERSISTENCE_CELL_MAX; //get number of full effective cells
					for (int i = 0; i < howManyFullCells+1; i++) // write all full cells
					{
						int startIndexSubstring = i * EXCEL_PERSISTENCE_CELL_MAX;
						int lengthSubstring = EXCEL_PERSISTENCE_CELL_MAX;
						// The last pass takes the remainder; when the length is an exact multiple,
						// such as 65000, that remainder is an empty string, which readers treat as
						// the end.
						if (i == howManyFullCells)
						{
							lengthSubstring = persistXMLLength - startIndexSubstring;
						}
						currentPersistXMLSubString = persistXML.Substring(startIndexSubstring,lengthSubstring);   // read the substring
						excelRange.Offset[rowOffset, columnOffset+i].Value2 = currentPersistXMLSubString;    // write cells
                        Logger.WriteLogEntry("Persistence","Error","OfficeAdapters.PersistExcel.WriteOut", instanceGuid,
                            "Wrote persistence string ["+(i+1).ToString()+"/"+(howManyFullCells+1).ToString()+"]: "+
                            currentPersistXMLSubString);
					}
				}
				else
				{
					excelRange.Offset[rowOffset, columnOffset].Value2 = persistXML;
				}
				// Cells left over from a longer earlier version are cleared so readers stop here.
				int nextColumn = columnOffset + (persistXMLLength > EXCEL_PERSISTENCE_CELL_MAX ? persistXMLLength / EXCEL_PERSISTENCE_CELL_MAX + 1 : 1);
				// After a 70000-character write, clearing starts at the fourth column and
				// continues until the first null cell, so a row that once held four chunks loses
				// the stale fourth one.
				while (excelRange.Offset[rowOffset, nextColumn].Value2 != null)
				{
					excelRange.Offset[rowOffset, nextColumn].Value2 = null;
					nextColumn++;
				}
				return true;
			}
			catch (Exception e)
			{
                Logger.WriteLogEntry("Persistence","Error","OfficeAdapters.PersistExcel.WriteOut", instanceGuid, e.Message);
				return false;
			}
		}
        /// <summary>
        /// Nothing is loaded here for this store; the method leaves locations unchanged.
        /// </summary>
        internal override void LoadVersionPre6(ref ReportLocations  locations)
        {
        }
        #endregion //Public Method Overrides

        #region Internal methods
        /// <summary>
        /// Returns the persistence sheet of the active workbook, or null when there is no active
        /// workbook or an automation call fails. If the sheet does not exist yet, it is created
        /// very hidden, so it is not listed in Excel's unhide dialog, with A1 set to 0 and a first
        /// stamp in B1.
        /// </summary>
        private Excel.Worksheet  InitializeSheetsForPersistence()
        {
            Object value = System.Reflection.Missing.Value;

            Excel.Workbook  excelWorkbook;
            Excel.Worksheet   persistenceWorkSheet = null;
            Excel.Range       persistenceCountCell = null;

            try
            {
                excelWorkbook = ((AdapterDisplay.ExcelUIInterface)Kernel.ApplicationAssistant.OfficeUIInterface).ActiveWorkbook; //active workbook
                if (excelWorkbook == null)
                {
                    Logger.WriteLogEntry("Persistence","Error","OfficeAdapters.PersistExcel.InitializeSheetsForPersistence", "No active workbook.");
                    return null;
                }
                try
                {
                    persistenceWorkSheet = excelWorkbook.Sheets[EXCEL_PERSISTENCE_SHEET_NAME];
                }
                catch
                {
                    persistenceWorkSheet = excelWorkbook.Worksheets.Add(value, value, value, value);
                    persistenceWorkSheet.Name = EXCEL_PERSISTENCE_SHEET_NAME;
                    persistenceWorkSheet.Visible = Excel.XlSheetVisibility.xlSheetVeryHidden;
                    persistenceCountCell = persistenceWorkSheet.Range[EXCEL_PERSISTENCE_REPORTS_COUNT_CELL, value];
                    persistenceCountCell.Value2 = 0;
                    WriteModifiedGUID();
                }
                return persistenceWorkSheet;
            }
            catch(Exception e)
            {
                Logger.WriteLogEntry("Persistence","Error","OfficeAdapters.PersistExcel.InitializeSheetsForPersistence", e.Message);
                return null;
            }
        }

		/// <summary>
		/// Removes the report's row from the sheet, decrements A1 and drops the report from the
		/// collection and the row map. It returns false if anything throws, including a missing
		/// sheet. It returns true when no row matched, and a successful call stamps B1.
		/// </summary>
		internal override bool Delete(BelraBex.ReportingElement reportingElement)
		{
            bool parseSuccess;
            //Object that Excel's automation can accept when a parameter is optional
            Object value = System.Reflection.Missing.Value;
            int counter;
            Excel.Worksheet   persistenceWorkSheet;
            Excel.Range persistenceCountCell;
            int recordToDelete = -1;
            IAsyncResult result = null;

            BelraBex.ReportingElement loc = null;

            try
            {
                _invalid = true;

                AdapterDisplay.ExcelUIInterface oui = (AdapterDisplay.ExcelUIInterface)Kernel.ApplicationAssistant.OfficeUIInterface;
                Excel.Workbook xlWorkBook = oui.ActiveWorkbook; //active workbook
                persistenceWorkSheet =(Excel.Worksheet)xlWorkBook.Sheets[EXCEL_PERSISTENCE_SHEET_NAME];
                persistenceCountCell = persistenceWorkSheet.Range[EXCEL_PERSISTENCE_REPORTS_COUNT_CELL, value];
                counter = GetReportCount(persistenceCountCell);
                int row = 0;
                recordToDelete = _reportToRowList.IndexOfKey(reportingElement.Guid);
                // When the Guid is mapped, its row is deleted directly; otherwise every row is
                // parsed and compared.
                if (recordToDelete != -1)
                {
                    row = (int)_reportToRowList.GetByIndex(recordToDelete);
                    _reportToRowList.RemoveAt(recordToDelete);
                    // Row deletion and the count update go through the UI interface's delegates,
                    // and each is awaited before the next step so the count and later offsets are
                    // computed after the row is gone.
                    result = oui.DeleteRangeDelegate.BeginInvoke(persistenceCountCell.Offset[row,0].EntireRow,
                        null,null);
                    oui.WaitForHandle(result);
                    int tempCount = counter-1;
                    result = oui.SetRangeValueDelegate.BeginInvoke(persistenceCountCell,
                        tempCount,null,null);
                    oui.WaitForHandle(result);
                    _reportingElements.Remove(reportingElement.Guid);
                    // Deleting an Excel row moves the rows below it up by one, so their stored
                    // offsets are decremented: with g1 at 1, g2 at 2 and g3 at 3, deleting g2
                    // leaves g3 at 2.
                    for (int i = 0; i < _reportToRowList.Count; i++)
                    {
                        int iRow = (int)_reportToRowList.GetByIndex(i);
                        if (iRow > row)
                        {
                            iRow--;
                            _reportToRowList.SetByIndex(i, iRow);
                        }
                    }
                }
                else
                {
                    // Fallback scan over all counted rows; a row whose XML does not parse throws,
                    // which ends the delete with false.
                    for (int i = 0; i < counter; i++)
                    {
                        string somePersistenceStrReturned = RetrieveXMLFromCells(persistenceCountCell, i + 1);
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(somePersistenceStrReturned);
                        if (CreateReportingElementFrom(doc.DocumentElement, out loc))
                        {
                            parseSuccess = loc.LoadFromXML(somePersistenceStrReturned);
                        }
                        else
                        {
                            BelraBex.ReportLocation  locOld = new BelraBex.ReportLocation ();
                            parseSuccess = false;
                            parseSuccess = locOld.LoadFromXML(somePersistenceStrReturned);
                            loc = locOld;
                        }

                        // The first row whose parsed element matches is deleted with the same
                        // count and offset bookkeeping as above, and the scan stops.
                        if(ReportingElement.MatchingPersistence(reportingElement, loc))
                        {
                            result = oui.DeleteRangeDelegate.BeginInvoke(persistenceCountCell.Offset[i+1,0].EntireRow,
                                null,null);
                            oui.WaitForHandle(result);
                            int tempCount = counter-1;
                            result = oui.SetRangeValueDelegate.BeginInvoke(persistenceCountCell,
                                tempCount,null,null);
                            oui.WaitForHandle(result);
                            recordToDelete = _reportToRowList.IndexOfKey(reportingElement.Guid);
                            if (recordToDelete != -1)
                            {
                                _reportToRowList.RemoveAt(recordToDelete);
                            }
                            for (int j = 0; j < _reportToRowList.Count; j++)
                            {
                                int jRow = (int)_reportToRowList.GetByIndex(j);
                                if (jRow > i + 1)
                                {
                                    _reportToRowList.SetByIndex(j, jRow - 1);
                                }
                            }
                            _reportingElements.Remove(reportingElement.Guid);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence","Error","OfficeAdapters.PersistExcel.Delete", reportingElement.ObjectInstance.Guid, e.Message);
                return false;
            }
            // Reached only after a successful delete or a scan with no match.
            WriteModifiedGUID();
            return true;
        }
		/// <summary>
		/// Returns the XML for the row i rows below excelRange by joining the first cell with
		/// continuation cells up to the first null or empty one. An empty first cell throws to the
		/// caller.
		/// </summary>
		private string RetrieveXMLFromCells(Excel.Range excelRange, int i)
		{
			string persistenceXML = excelRange.Offset[i ,EXCEL_PERSISTENCE_XML_COLUMN].Value2.ToString(); // read the first cell of xml
			bool finishCellReadin = false;
			int moreCounter= 0;
			while (!finishCellReadin)
			{
				moreCounter=moreCounter+1;
				if (excelRange.Offset[i,EXCEL_PERSISTENCE_XML_COLUMN+moreCounter].Value2 != null && excelRange.Offset[i,EXCEL_PERSISTENCE_XML_COLUMN+moreCounter].Value2.ToString().Length > 0) // There are more persistence fields
				{
					persistenceXML = persistenceXML + excelRange.Offset[i,EXCEL_PERSISTENCE_XML_COLUMN+moreCounter].Value2.ToString(); // read it.
				}
				else
				{
					finishCellReadin = true; // Finished!
				}
			}
			return persistenceXML;
		}
        /// <summary>
        /// Writes a new random GUID, in 32 hex digits without hyphens, to B1 so the next
        /// LoadReportingElements sees a changed stamp. Failures such as a missing sheet are logged
        /// and not rethrown.
        /// </summary>
        private static void WriteModifiedGUID()
        {
            Object value = System.Reflection.Missing.Value;
            Excel.Workbook xlWorkBook = ((AdapterDisplay.ExcelUIInterface)Kernel.ApplicationAssistant.OfficeUIInterface).ActiveWorkbook; //active workbook
            try
            {
                Excel.Worksheet persistenceWorkSheet =
                    (Excel.Worksheet)xlWorkBook.Sheets[EXCEL_PERSISTENCE_SHEET_NAME];
                persistenceWorkSheet.Range[EXCEL_PERSISTENCE_MODIFIED_GUID_CELL, value].Value2 =
                    Guid.NewGuid().ToString("N");
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistExcel.WriteModifiedGUID", e.Message);
            }
        }
        /// <summary>
        /// Returns the stamp in B1. If the sheet or cell cannot be read, it returns a new random
        /// GUID, which never matches the cached one and so forces a reload.
        /// </summary>
        internal static string GetModifiedGUID()
        {
            Object value = System.Reflection.Missing.Value;
            Excel.Workbook xlWorkBook = ((AdapterDisplay.ExcelUIInterface)Kernel.ApplicationAssistant.OfficeUIInterface).ActiveWorkbook; //active workbook
            try
            {
                Excel.Worksheet persistenceWorkSheet =
                    (Excel.Worksheet)xlWorkBook.Sheets[EXCEL_PERSISTENCE_SHEET_NAME];
                return persistenceWorkSheet.Range[EXCEL_PERSISTENCE_MODIFIED_GUID_CELL, value].Value2.ToString();
            }
            catch
            {
                return Guid.NewGuid().ToString("N");
            }
        }
        /// <summary>
        /// Parses the count in A1. If that fails, it counts the rows of the cell's current region
        /// minus the header row, writes that back and stamps B1; a region spanning four rows, for
        /// example, gives a count of 3.
        /// </summary>
        private static int GetReportCount(Excel.Range reportCountCell)
        {
            try
            {
                return Int32.Parse(reportCountCell.Value2.ToString());
            }
            catch (Exception e)
            {
                
                int recordedReports = reportCountCell.CurrentRegion.Rows.Count - 1;  //Reset the persistence string count
                reportCountCell.Value2 = recordedReports;                           //-1 because of the report count row
                WriteModifiedGUID();
                Logger.WriteLogEntry("Persistence","Error","OfficeAdapters.PersistExcel.GetReportCount",
                    String.Format("{0}: Report count reset to {1}", e.Message, recordedReports));
                return recordedReports;
            }
        }
        #endregion //Internal methods
    }
}
