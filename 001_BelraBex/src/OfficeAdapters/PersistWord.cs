using System;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;

using BelraBex;

namespace OfficeAdapters
{
    /// <summary>
    /// Persistence manager for Word; current layouts are stored in results shapes' alternative
    /// text, and pre-version 6 layouts are read from tables with fixed row and column counts.
    /// </summary>
    class PersistWord : PersistenceManager
    {
        /// <summary>
        /// Static and shared by all instances, like the PowerPoint counterpart.
        /// </summary>
        internal static AdapterDisplay.PresentationWord _presentWord;

        /// <summary>
        /// Used with _invalid to skip rescanning the shapes while the same document is still
        /// active and nothing has been persisted or deleted since.
        /// </summary>
        string _lastDocumentName;

        internal PersistWord()
        {
            _officeAppXMLCode = "w";
        }

        /// <summary>
        /// Reads the alternative text of every shape in the active Word document, keeps the ones
        /// that hold persistence XML and loads each into a ReportingElement; pre-version 6 tables
        /// are added after them when that option is on.
        /// </summary>
        internal override ReportingElements LoadReportingElements()
        {
            ReportingElements listOfElements = null;
            Word.Application anApp = (Word.Application)BelraBex.Kernel.ApplicationAssistant.Application;
            Word.Document aDocument = null;

            try
            {
                // ActiveDocument throws when no document is open; there are then no elements.
                aDocument = anApp.ActiveDocument;
            }
            catch
            {
                _invalid = true;
                _reportingElements = new ReportingElements();
                return _reportingElements;
            }

            if (_invalid == false && aDocument.Name == _lastDocumentName)
                return _reportingElements;

            try
            {
                listOfElements = new ReportingElements();
                _reportingElements = listOfElements;
                _lastDocumentName = aDocument.Name;

                foreach (Word.Shape shape in aDocument.Shapes)
                {
                    string altText;
                    try
                    {
                        altText = shape.AlternativeText;
                        if (altText == null || altText.Length == 0)
                            continue;
                    }
                    catch
                    {
                        BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistWord.LoadReportingElements",
                            "This shape does not have ALTERNATIVE TEXT: ShapeName='" + shape.Name + "'");
                        continue;
                    }

                    ReportingElement element = null;
                    try
                    {
                        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                        try
                        {
                            doc.LoadXml(altText);
                        }
                        catch
                        {
                            // An alternate text which is not actual Xml can be skipped.
                            continue;
                        }

                        if (!PersistenceManager.CreateReportingElementFrom(doc.DocumentElement, out element))
                        {
                            BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistWord.LoadReportingElements",
                                "Alternate text for shape is not Mozart persistence XML");
                            continue;
                        }

                        // PresentationWord.LoadFromXML takes the live shape from _presentWord, so
                        // it must be set before the element is loaded.
                        _presentWord = new AdapterDisplay.PresentationWord();
                        _presentWord.ResultsShape = shape;
                        _presentWord.ResultsShapeName = shape.Name;

                        element.LoadFromXML(altText);
                        listOfElements.Add(element, true);
                    }
                    catch (Exception x)
                    {
                        BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistWord.LoadReportingElements",
                            "Failed to load reporting elements for ShapeName='" + shape.Name + "': " + x.Message);
                    }
                }

                // Are we loading pre-version 6 objects?
                if (BelraBex.ConfigOptions.LoadPre6Persistence)
                {
                    BelraBex.ReportLocations locations = new ReportLocations();
                    LoadVersionPre6(ref locations);
                    for (int i = 0; i < locations.Count; i++)
                    {
                        listOfElements.Add(locations.Item(i), false);
                    }
                }
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistWord.LoadReportingElements", e.Message);
            }

            _invalid = false;

            return listOfElements;
        }
        /// <summary>
        /// Removes only the results shape; a secondary shape set during conversion is left in
        /// place.
        /// </summary>
        internal override bool Delete(Block theBlock)
        {
            try
            {
                _invalid = true;
                AdapterDisplay.PresentationWord place = (AdapterDisplay.PresentationWord)theBlock.DisplayPlacement;

                // if there was a results shape then remove it
                if (place.ResultsShape != null)
                {
                    place.ResultsShape.Delete();
                    place.ResultsShape = null;
                }

                return true;
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistWord.Delete", theBlock.Guid, e.Message);
                return false;
            }
        }

        internal override bool Persist(BelraBex.ReportLocation reportLocation)
        {
            if (BelraBex.Kernel.ConfigOptions.PersistLayout == false)
                return true;

            // Any write makes the cached element list stale so the next load rescans.
            _invalid = true;

            // Create an empty block XML list for this ReportLocation
            BlockXMLList theList = new BlockXMLList();
            if (RetrieveBlockXML(reportLocation, ref theList) == false)
            {
                BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistWord.Persist", 
                    reportLocation.ReportInstance.Guid, "Failed to retrieve block XML list");
                return false;
            }

            // loop through each block xml, each one is stored to its corresponding placement 
            for (int i = 0; i < theList.Count; i++)
            {
                BlockXMLInfo aBlockXMLInfo = theList.Item(i);
                string strXML = aBlockXMLInfo.BlockXML;
                AdapterDisplay.PresentationWord placementWord = null;

                try
                {
                    placementWord = (AdapterDisplay.PresentationWord)aBlockXMLInfo.Placement;
                }
                catch (Exception e)
                {
                    BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistWord.Persist", e.Message);
                }

                // Place is not cast correctly
                if (placementWord == null)
                {
                    BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistWord.Persist",
                        reportLocation.ReportInstance.Guid, "Invalid block placement");
                    // Stops at the first bad placement; blocks already written keep their new
                    // text.
                    return false;
                }

                strXML = AdjustPersistenceXML(strXML, reportLocation.ReportInstance.Guid);

                // We are relying on the TextFrame being valid to write to it
                placementWord.ResultsShape.AlternativeText = strXML;

                // An empty string has already been written to the shape before false is returned.
                if (strXML.Length > 0)
                {
                    BelraBex.Logger.WriteLogEntry("Persistence", "Debug", "OfficeAdapters.PersistWord.Persist",
                        reportLocation.ReportInstance.Guid, "Persistence string written: " + strXML);
                } 
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Same steps as the ReportLocation overload, keyed by the RS instance GUID, and with the
        /// hide and show step that the ReportLocation overload here does not have.
        /// </summary>
        internal override bool Persist(BelraBex.RSLocation rsLocation)
        {
            if (BelraBex.Kernel.ConfigOptions.PersistLayout == false)
                return true;

            _invalid = true;

            // Create an empty block xml list for this ReportLocation
            BlockXMLList theList = new BlockXMLList();
            if (RetrieveBlockXML(rsLocation, ref theList) == false)
            {
                // The log source here names the PowerPoint class although this is the Word
                // manager.
                BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.Persist",
                    rsLocation.RSInstance.Guid, "Failed to retrieve block xml list");
                return false;
            }

            // Loop through each block xml, each one is stored to its corresponding placement 
            for (int i = 0; i < theList.Count; i++)
            {
                BlockXMLInfo aBlockXMLInfo = theList.Item(i);
                string strXML = aBlockXMLInfo.BlockXML;
                AdapterDisplay.PresentationWord placementWord = null;

                try
                {
                    placementWord = (AdapterDisplay.PresentationWord)aBlockXMLInfo.Placement;
                }
                catch (Exception e)
                {
                    BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistWord.Persist", e.Message);
                }

                // Place is not cast correctly
                if (placementWord == null)
                {
                    BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistWord.Persist",
                        rsLocation.RSInstance.Guid, "Invalid block placement");
                    return false;
                }

                strXML = AdjustPersistenceXML(strXML, rsLocation.RSInstance.Guid);

                placementWord.ResultsShape.AlternativeText = strXML;

                //---------------------------HACK----------------------------------
                //-- The following hack is in order to trigger the following shape event: 
                //-- MSTRXReportingManager_NSNewShape when a RB is CUT from the Top-Left corner and pasted somewhere else in
                //-- the slide,
                if (placementWord.ResultsShape.Visible == MsoTriState.msoFalse)
                {
                    try
                    {
                        placementWord.ResultsShape.Visible = MsoTriState.msoTrue;
                        placementWord.ResultsShape.Visible = MsoTriState.msoFalse;
                    }
                    catch (Exception e)
                    {
                        BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistWord.Persist", e.Message);
                    }
                }

                //---------------------------HACK----------------------------------

                if (strXML.Length > 0)
                {
                    BelraBex.Logger.WriteLogEntry("Persistence", "Debug", "OfficeAdapters.PersistWord.Persist",
                        rsLocation.RSInstance.Guid, "Persistence string written: " + strXML);
                }
                else 
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Converts pre-version 6 layouts kept in Word tables; only tables with exactly the
        /// expected row and column counts are examined.
        /// </summary>
        internal override void LoadVersionPre6(ref ReportLocations locations)
        {
            Word.Application anApp = (Word.Application)BelraBex.Kernel.ApplicationAssistant.Application;
            Word.Table wordTable = null;
            // The table count is read once before the loop; converting inline shapes does not add
            // or remove tables.
            int iNumOfTables = 0;
            bool wasDataCellHidden = false;
           
            //There is not a word presentation open to execute this code on.
            if (anApp.Documents.Count == 0 || anApp.ActiveDocument == null)
                return;

            try
            {
                iNumOfTables = anApp.ActiveDocument.Tables.Count;

                for (int i= 1; i <= iNumOfTables; i++)
                {
                    // Reset for each table so the finally block only hides again a cell that this
                    // pass made visible.
                    wasDataCellHidden = false;
                    try
                    {
                        wordTable = anApp.ActiveDocument.Tables[i];
                        // Check the number of table columns
                        if (wordTable.Rows.Count != WordTableRows.WORD_TABLE_NUM_ROWS || wordTable.Columns.Count != WordTableRows.WORD_TABLE_NUM_COLUMNS)
                            continue;

                        // Make sure the cell is not hidden first
                        wasDataCellHidden = wordTable.Cell(WordTableRows.WORD_TABLE_ROW_PERSISTENCE, 
                            WordTableRows.WORD_TABLE_COLUMN_DATA).Range.Font.Hidden == 1;

                        // The hidden persistence cell is made visible while its text is read and
                        // restored in finally, even when loading throws.
                        if (wasDataCellHidden)
                            wordTable.Cell(WordTableRows.WORD_TABLE_ROW_PERSISTENCE, WordTableRows.WORD_TABLE_COLUMN_DATA).Range.Font.Hidden = 0;

                        ReportLocation reportLoc = new ReportLocation();

                        Word.Range persistenceText= wordTable.Cell(WordTableRows.WORD_TABLE_ROW_PERSISTENCE, 
                            WordTableRows.WORD_TABLE_COLUMN_DATA).Range;
                        // In office 2007 persistence range needs to show the hidden range
                        persistenceText.TextRetrievalMode.IncludeHiddenText = true;

                        string extractedText= ExtractPersistenceXMLPreVersion6(persistenceText.Text);

                        if (reportLoc.LoadFromXML(extractedText))
                        {
                            Block block = reportLoc.GetFirstBlockOfFirstPage();
                            AdapterDisplay.PresentationWord place = (AdapterDisplay.PresentationWord)block.DisplayPlacement;
                            Word.Cell aCell= wordTable.Cell(WordTableRows.WORD_TABLE_ROW_REPORT, WordTableRows.WORD_TABLE_COLUMN_DATA);
                            int iNumOfInlineShapes= aCell.Range.InlineShapes.Count;
                            if (iNumOfInlineShapes > 0)
                            {
                                // Only the first inline shape in the report cell becomes the
                                // results shape; ConvertToShape turns it into a floating shape
                                // that can carry alternative text.
                                place.ResultsShape = aCell.Range.InlineShapes[1].ConvertToShape();
                                // The creation of the persistence only applies to presentation mode. It is here so that we could
                                // generate persistence at this point, and it would be accurate.
                                place.ResultsShape.AlternativeText = CreatePersistenceXML(reportLoc);
                                // The old persistence text is cleared only when a results shape
                                // received the XML, so a table without one can be converted again
                                // later.
                                persistenceText.Text = "";
                            }
                            aCell = wordTable.Cell(WordTableRows.WORD_TABLE_ROW_KEEP_WITH_REPORT, WordTableRows.WORD_TABLE_COLUMN_DATA);
                            iNumOfInlineShapes = aCell.Range.InlineShapes.Count;
                            // Since there are no keep with report results shape for ppt and others the code below will not
                            // find any shapes in other office apps, that's okay it shouldn't anyway in my opinion..
                            if (iNumOfInlineShapes > 0)
                            {
                                // The keep-with-report shape is not given persistence XML; it is
                                // only recorded on the placement.
                                place.SecondaryResultsShape = aCell.Range.InlineShapes[1].ConvertToShape();
                            }

                            // The location is added even when no results shape was found.
                            locations.Add(reportLoc);
                        }
                    }
                    finally
                    {
                        // If the cell was originally hidden then we need to reset its properties
                        if (wordTable != null && wasDataCellHidden)
                            wordTable.Cell(WordTableRows.WORD_TABLE_ROW_PERSISTENCE, WordTableRows.WORD_TABLE_COLUMN_DATA).Range.Font.Hidden = 1;
                    }
                } // end for of invoking on every table in the word document
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistWord.LoadVersionPre6", e.Message);
            }
        }
    }
}
