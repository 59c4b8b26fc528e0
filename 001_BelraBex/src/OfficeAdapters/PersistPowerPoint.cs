using System;
using System.Xml;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

using BelraBex;
using EVRELORPowerPoint= Microsoft.Office.Interop.PowerPoint;

namespace OfficeAdapters
{
    /// <summary>
    /// Persistence manager for PowerPoint; each reporting element is stored as XML in the
    /// alternative text of its results shape, and pre-version 6 layouts are read from text boxes
    /// and moved into that alternative text.
    /// </summary>
    class PersistPowerPoint : PersistenceManager
    {
        /// <summary>
        /// These text box constants are not read anywhere in this class.
        /// </summary>
        private const float TEXTBOX_LOCATION_LEFT = -1;
        private const float TEXTBOX_LOCATION_TOP = 0;
        private const float TEXTBOX_WIDTH = 1;
        private const float TEXTBOX_HEIGHT = 1;

        /// <summary>
        /// Static, so it is shared by all instances and is overwritten for every shape loaded;
        /// after a load it holds the placement of the last element parsed.
        /// </summary>
        internal static AdapterDisplay.PresentationPowerPoint _presentPower;

        /// <summary>
        /// Used with _invalid to skip rescanning the slides when the same presentation is still
        /// active and nothing has been persisted or deleted since.
        /// </summary>
        string _lastPresentationName;

        internal PersistPowerPoint()
        {
            // Marks the persistence XML as coming from PowerPoint; PersistWord sets its own code.
            _officeAppXMLCode = "p";
        }

        /// <summary>
        /// Retrieve the alternative text of all shapes in the current PowerPoint presentation.
        /// Check to see whether they are in the correct format to contain a ReportingElement, 
        /// and then load them into MSTRXReportingElements.
        /// </summary>
        /// <returns></returns>
        internal override BelraBex.ReportingElements LoadReportingElements()
        {
            // Stays null when the cached list is returned early; otherwise it is always replaced
            // by a new list.
            ReportingElements listOfElements = null; 
            EVRELORPowerPoint.Application anApp= (EVRELORPowerPoint.Application)BelraBex.Kernel.ApplicationAssistant.Application;
           
            // Test to see whether there is an active presentation
            // if not return with the would have be no elements
            if (anApp.ActivePresentation == null)
                _invalid = true;

            // if the _invalid flag is set or there is no need to re check the slides (if only range has changed)
            if (_invalid == false && anApp.ActivePresentation.Name == _lastPresentationName)
                return _reportingElements;

            try
            {
                listOfElements = new ReportingElements();
                // The cache points at the new list before it is filled, so a failure part way
                // leaves a partial list cached.
                _reportingElements = listOfElements;

                EVRELORPowerPoint.Presentation aPresentation = null;
                EVRELORPowerPoint.Slide slide = null;
                EVRELORPowerPoint.Shape shape = null;

                // Get the active PowerPoint presentation
                if (anApp != null)
                    aPresentation = anApp.ActivePresentation;

                // anApp was already dereferenced above, so this null test can only ever catch a
                // missing presentation.
                if (anApp == null || aPresentation == null)
                    return listOfElements;

                // Recorded before the scan so that a later call for the same presentation can
                // return the cache.
                _lastPresentationName = aPresentation.Name;

                // Loop through the slides in the presentation:
                for (int iSlideNum = 1; iSlideNum <= aPresentation.Slides.Count; iSlideNum++)
                {
                    // PowerPoint collections are 1-based, so both loops run from 1 to Count
                    // inclusive.
                    slide = aPresentation.Slides[iSlideNum];

                    // Loop through the shapes in the slide:
                    for (int iShapeNum = 1; iShapeNum <= slide.Shapes.Count; iShapeNum++)
                    {
                        shape = slide.Shapes[iShapeNum];

                        try
                        {
                            // Shapes with no alternative text hold no layout and are skipped
                            // without logging.
                            if (shape.AlternativeText == null || shape.AlternativeText.Length == 0)
                                continue;
                        }
                        catch
                        {
                            // This shape is not capable of holding alternative text, so skip it:
                            BelraBex.Logger.WriteLogEntry("Persistence", "Error", 
                                "OfficeAdapters.PersistPowerPoint.LoadReportingElements", 
                                "This shape does not have ALTERNATIVE TEXT: ShapeName='" + shape.Name + "', ShapeID=" + shape.Id.ToString() +
                                ", SlideID=" + slide.SlideID.ToString());
                            // Reading AlternativeText can throw for some shape types; the shape is
                            // logged and the scan goes on.
                            continue;
                        }

                        // Make sure that the persistence XML is valid:
                        ReportingElement element=null;

                        try
                        {
                            XmlDocument doc= new XmlDocument();
                            // The inner try separates text that is not XML, which is common and
                            // skipped silently, from XML that fails later, which is logged.
                            try
                            {
                                doc.LoadXml(shape.AlternativeText);
                            }
                            catch
                            {
                                // An alternate text which is not actual Xml can be skipped.
                                continue;
                            }
                            // Rewrites the stored slide ID, shape ID and shape name to the shape's
                            // current values before parsing, since these can change when a shape
                            // is copied or the file is reopened.
                            AdjustShapeInfo(doc, slide.SlideID, shape);

                            // Well-formed XML that is not a reporting element is logged and
                            // skipped.
                            if (!PersistenceManager.CreateReportingElementFrom(doc.DocumentElement, out element))
                            {
                                BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.LoadReportingElements", 
                                    "Alternate text for shape is not Mozart persistence XML");
                                continue;
                            }

                            // The parsing is done at the RL or RB level. However the PowerPoint adapter expects the
                            // information to be available after the parsing of the RE. The PowerPoint adapter will
                            // persist this type of presentation info at the Object Level Information (as it gets fuzzy as to what these objects
                            // hold, this holds the ResultsShape, the patterns for this Object not being updated (only the RB and
                            // RL information is updated.
                            // So there are two options, read the patterns in the RE then blocks etc, or keep the XMLbefore getting
                            // here the doc.

                            // create a new PowerPoint presentation info and initialize with this shape (objectShape)
                            _presentPower = new AdapterDisplay.PresentationPowerPoint();
                            // This must be set before LoadFromXML below, because loading reads the
                            // shape information from _presentPower instead of from the XML.
                            _presentPower.ResultsShape = shape;
                            _presentPower.ResultsShapeName = shape.Name;
                            _presentPower.ResultShapeID = shape.Id;
                            _presentPower.SlideNumber = slide.SlideID;

                            // Loads from the alternative text as rewritten by AdjustShapeInfo, not
                            // from the parsed doc.
                            element.LoadFromXML(shape.AlternativeText);
 
                            // True marks an element loaded from current-format persistence;
                            // pre-version 6 locations below are added with false.
                            listOfElements.Add(element, true);
                        }
                        catch (Exception x)
                        {
                            BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.LoadReportingElements",
                                "Failed to load reporting elements for ShapeName='" + shape.Name + "', ShapeID=" + shape.Id.ToString() +
                                ", SlideID=" + slide.SlideID.ToString() + ": " + x.Message);
                        }
                    }
                }

                // Are we loading pre-version 6 objects?
                if (BelraBex.ConfigOptions.LoadPre6Persistence)
                {
                    // LoadLocations will load the old report locations into MSTRXReportingElements
                    BelraBex.ReportLocations locations = new ReportLocations();
                    // Runs after the current-format scan; LoadVersionPre6 rewrites converted
                    // shapes' alternative text, and those shapes are only picked up by the scan on
                    // a later load.
                    LoadVersionPre6(ref locations);

                    // Loop through locations and add each one to _listOfReportingElements:
                    for (int i = 0; i < locations.Count; i++)
                    {
                        listOfElements.Add(locations.Item(i), false);
                    }
                }
            }
            catch (Exception e)
            {
                // Any error outside a single shape ends the scan; elements already added are still
                // returned.
                BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.LoadReportingElements", e.Message);
            }

            // Cleared even after a failure, so a failed load is not retried until something sets
            // _invalid again.
            _invalid = false;

            return listOfElements;
        }

        /// <summary>
        /// Persist the reportLocation (blocks) to the backing store.
        /// </summary>
        /// <param name="reportLocation"></param>
        /// <returns></returns>
        internal override bool Persist(BelraBex.ReportLocation reportLocation)
        {
            // Turning off layout persistence makes Persist succeed without writing anything.
            if (BelraBex.Kernel.ConfigOptions.PersistLayout == false)
                return true;

            // Any write makes the cached element list stale so the next load rescans the slides.
            _invalid = true;

            // Create an empty block xml list for this ReportLocation
            BlockXMLList theList = new BlockXMLList();
            // On failure nothing is written for this location.
            if (RetrieveBlockXML(reportLocation, ref theList) == false)
            {
                BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.Persist", 
                    reportLocation.ReportInstance.Guid, "Failed to retrieve block xml list");
                return false;
            }

            // Loop through each block xml, each one is stored to its corresponding placement 
            for (int i = 0; i < theList.Count; i++)
            {
                BlockXMLInfo aBlockXMLInfo = theList.Item(i);
                string strXML = aBlockXMLInfo.BlockXML;
                AdapterDisplay.PresentationPowerPoint placementPowerPoint = null;

                try
                {
                    // A placement of another type makes the cast throw; the null test below turns
                    // that into a failure.
                    placementPowerPoint = (AdapterDisplay.PresentationPowerPoint)aBlockXMLInfo.Placement;
                }
                catch (Exception e)
                {
                    BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.Persist", e.Message);
                }

                // Place is not cast correctly
                if (placementPowerPoint == null)
                {
                    BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.Persist",
                        reportLocation.ReportInstance.Guid, "Invalid block placement");
                    // Stops at the first bad placement; blocks already written earlier in this
                    // loop keep their new text.
                    return false;
                }

                // Stamps the block XML with the report instance GUID before storing it.
                strXML = AdjustPersistenceXML(strXML, reportLocation.ReportInstance.Guid);

                // We are relying on the TextFrame being valid to write to it
                placementPowerPoint.ResultsShape.AlternativeText = strXML;

                //---------------------------HACK----------------------------------
                //-- The following hack is in order to trigger the following shape event: 
                //-- MSTRXReportingManager_NSNewShape when a RB is CUT from the Top-Left corner and pasted somewhere else in
                //-- the slide,
                if (placementPowerPoint.ResultsShape.Visible == MsoTriState.msoFalse)
                {
                    try
                    {
                        // Showing and then hiding the hidden shape raises the shape event named
                        // above; the shape ends hidden as before, and a failure here is only
                        // logged.
                        placementPowerPoint.ResultsShape.Visible = MsoTriState.msoTrue;
                        placementPowerPoint.ResultsShape.Visible = MsoTriState.msoFalse;
                    }
                    catch (Exception e)
                    {
                        BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.Persist", e.Message);
                    }
                }

                //---------------------------HACK----------------------------------

                if (strXML.Length > 0)
                {
                    // The emptiness test comes after the write, so an empty string is still stored
                    // in the shape before false is returned.
                    BelraBex.Logger.WriteLogEntry("Persistence", "Debug", "OfficeAdapters.PersistPowerPoint.Persist",
                        reportLocation.ReportInstance.Guid, "Persistence string written: " + strXML);
                }
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Same steps as the ReportLocation overload, keyed by the RS instance GUID.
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
                BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.Persist", 
                    rsLocation.RSInstance.Guid, "Failed to retrieve block xml list");
                return false;
            }

            // Loop through each block xml, each one is stored to its corresponding placement 
            for (int i = 0; i < theList.Count; i++)
            {
                BlockXMLInfo aBlockXMLInfo = theList.Item(i);
                string strXML = aBlockXMLInfo.BlockXML;
                AdapterDisplay.PresentationPowerPoint placementPowerPoint = null;

                try
                {
                    placementPowerPoint = (AdapterDisplay.PresentationPowerPoint)aBlockXMLInfo.Placement;
                }
                catch (Exception e)
                {
                    BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.Persist", e.Message);
                }

                // Place is not cast correctly
                if (placementPowerPoint == null)
                {
                    BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.Persist",
                        rsLocation.RSInstance.Guid, "Invalid block placement");
                    return false;
                }

                strXML = AdjustPersistenceXML(strXML, rsLocation.RSInstance.Guid);

                placementPowerPoint.ResultsShape.AlternativeText = strXML;

                //---------------------------HACK----------------------------------
                //-- The following hack is in order to trigger the following shape event: 
                //-- MSTRXReportingManager_NSNewShape when a RB is CUT from the Top-Left corner and pasted somewhere else in
                //-- the slide,
                if (placementPowerPoint.ResultsShape.Visible == MsoTriState.msoFalse)
                {
                    try
                    {
                        placementPowerPoint.ResultsShape.Visible = MsoTriState.msoTrue;
                        placementPowerPoint.ResultsShape.Visible = MsoTriState.msoFalse;
                    }
                    catch (Exception e)
                    {
                        BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.Persist", e.Message);
                    }
                }

                //---------------------------HACK----------------------------------

                if (strXML.Length > 0)
                {
                    BelraBex.Logger.WriteLogEntry("Persistence", "Debug", "OfficeAdapters.PersistPowerPoint.Persist",
                        rsLocation.RSInstance.Guid, "Persistence string written: " + strXML);
                }
                else 
                    return false;
            }

            return true;
        }

        /// <summary>
        /// PowerPoint version before VI4 had report locations stored in a textbox as flattened xml.
        /// This function takes any shape that is a textbox and retrieves it alt text then tries to load a 
        /// reportlocation with it. If this is sucessful this is a version before VI4.
        /// </summary>
        /// <param name="locations"></param>
        internal override void LoadVersionPre6(ref ReportLocations locations)
        {
            // Converts pre-version 6 layouts kept as XML text in text boxes. Converted locations
            // are added to locations, and a text box is deleted only once its results shape has
            // been found and rewritten.
            EVRELORPowerPoint.Presentation aPresentation = null;
            EVRELORPowerPoint.Slide slide = null;
            BelraBex.ReportLocation reportLocation = null;
            string shapeText = string.Empty;
            EVRELORPowerPoint.Shape shp = null;
            EVRELORPowerPoint.Application anApp = (EVRELORPowerPoint.Application)BelraBex.Kernel.ApplicationAssistant.Application;
    
            // There is not a ppt presentation open to execute this code on.
            if (anApp.Presentations.Count == 0 || anApp.ActivePresentation == null)
                return;

            try
            {
                aPresentation = anApp.ActivePresentation;

                // Loop through the slides in the presentation:
                for (int iSlideNum = 1; iSlideNum <= aPresentation.Slides.Count; iSlideNum++)
                {
                    slide = aPresentation.Slides[iSlideNum];

                    // Loop through the shapes in the slide:
                    for (int iShapeNum = 1; iShapeNum <= slide.Shapes.Count; iShapeNum++)
                    {
                        shp = slide.Shapes[iShapeNum];

                        // Only text boxes held the old persistence text; every other shape type is
                        // ignored.
                        if (shp.Type == Microsoft.Office.Core.MsoShapeType.msoTextBox)
                        {
                            shapeText = shp.TextFrame.TextRange.Text;

                            // unfortunately I can not check for an outer tag, as there are old xml reports which consist of nested xml so
                            // another xml open hex is needed so I get the last one in the string with the correct malformed tag
                            string extractedText = ExtractPersistenceXMLPreVersion6(shapeText);

                            reportLocation = new ReportLocation();
                            // A text box whose text does not load as a report location is ordinary
                            // text and is left alone.
                            if (reportLocation.LoadFromXML(extractedText))
                            {
                                // Load the pre version 6 data
                                Block block = reportLocation.GetFirstBlockOfFirstPage();
                                // The old format keeps the results shape name in the first block
                                // of the first page; the shape is looked up by that name on the
                                // same slide.
                                AdapterDisplay.PresentationPowerPoint place = (AdapterDisplay.PresentationPowerPoint)block.DisplayPlacement;
                                try
                                {
                                    // Indexing Shapes by a name that is not on the slide throws,
                                    // so a missing shape is logged and the location is kept
                                    // without one.
                                    place.ResultsShape = slide.Shapes[place.ResultsShapeName];
                                }
                                catch (Exception e)
                                {
                                    BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.LoadVersionPre6", e.Message);
                                }
                                locations.Add(reportLocation);

                                // If the results Shape was found
                                // move the xml block from the oldPersistTextBox to the new results shape, and then deleteit
                                // If the results shape wasn't there (corrupt), just leave the old textbox in place....
                                if (place.ResultsShape != null)
                                {
                                    place.ResultsShape.AlternativeText = CreatePersistenceXML(reportLocation);
                                    // Deleting a shape while looping upward by index makes the
                                    // next shape move into this index, so the index is stepped
                                    // back to visit it.
                                    shp.Delete();
                                    iShapeNum--;
                                }
                                else
                                    place.OldPersistTextBox = shp; 
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.LoadVersionPre6", e.Message);
            }
        }

        /// <summary>
        /// Deletes only the results shape; an exception, for example from a placement of another
        /// type, is logged and gives false.
        /// </summary>
        internal override bool Delete(Block theBlock)
        {
            try
            {
                _invalid = true;
                AdapterDisplay.PresentationPowerPoint place = (AdapterDisplay.PresentationPowerPoint)theBlock.DisplayPlacement;

                // If there was a results shape then remove it
                if (place.ResultsShape != null)
                {
                    place.ResultsShape.Delete();
                    // Cleared so a second Delete on the same block does not touch the removed
                    // shape.
                    place.ResultsShape = null;
                }

                return true;
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.Delete", theBlock.Guid, e.Message);
                return false;
            }
        }

        /// <summary>
        /// Update the resultshape alt text with the correct viewport ID
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideID"></param>
        /// <param name="shape"></param>
        private void AdjustShapeInfo(XmlDocument doc, Int32 slideID, EVRELORPowerPoint.Shape shape)
        {
            try
            {
                // Assumes one block on one page; only the first matching ppo node is updated, and
                // a missing node or attribute throws and is logged.
                XmlNode objectNode = doc.SelectSingleNode("/mi/rptloc/pgs/pg/bls/bl/pp/ppo");
                objectNode.Attributes["psn"].Value = slideID.ToString();
                objectNode.Attributes["psid"].Value = shape.Id.ToString();
                objectNode.Attributes["pid"].Value = shape.Name;

                // Writes the adjusted XML back into the shape so the stored IDs stay current even
                // if parsing later fails.
                shape.AlternativeText = doc.InnerXml;
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistPowerPoint.AdjustShapeInfo", e.Message);
            }
        }
    }
}
