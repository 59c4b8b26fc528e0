/*
 * Places report results on PowerPoint slides by rendering them into an Excel workbook, copying
 * them to the clipboard and pasting them onto a chosen slide. PrepareDisplayArea picks or creates
 * the target slide and stores its ID in the PresentationPowerPoint placement. Each Show method
 * reads that placement and, through Paste, writes back the new shape's ID, name, size and
 * location. On refresh, the old shape's formatting is captured by GetShapeInfo, the old shape is
 * deleted, and the formatting is reapplied to the new shape by SetShapeInfo, so these three steps
 * must run in that order around every paste. Shapes are later found again by slide ID and shape ID
 * or name, and are hidden or deleted through the UI interface's delegates when a block is cleared
 * or removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using ExcelHelpers;
using BelraBex;

using OfficeAdapters.LogicClasses;

namespace OfficeAdapters.AdapterDisplay
{
    using static BelraBex.Kernel;
    /// <summary>
    /// Holds the PowerPoint application, presentation, window and target slide. It also holds a
    /// snapshot of one shape's fill, picture, line, aspect-ratio and z-order settings, which
    /// carries formatting from the replaced shape to its replacement during a refresh.
    /// </summary>
    internal class DisplayPowerPoint : DisplayEVRELORData
    {
        /// <summary>
        /// Set by ExtractApplicationInformation from the ApplicationAssistant. Initialize,
        /// PrepareApplicationForData and PrepareDisplayArea read it without a null check, so it
        /// must be set before they run.
        /// </summary>
        private PowerPoint.Application _app;
        /// <summary>
        /// Created only when CreateExcelApp actually starts an Excel instance; otherwise it stays
        /// null.
        /// </summary>
        private ExcelUIInterface _excelUIInterface;
        /// <summary>
        /// Refreshed from _app.ActivePresentation each time the application is prepared.
        /// RetrieveWorkbook also fills it on demand when it is still null.
        /// </summary>
        private PowerPoint.Presentation _activePresentation;
        /// <summary>
        /// Slide that receives every paste and picture. ActivateSlide sets it first, then
        /// PrepareDisplayArea replaces it with the found or newly added slide.
        /// </summary>
        private PowerPoint.Slide _activeSlide;
        /// <summary>
        /// Slide that was current when ActivateSlide last ran. Cleanup compares its ID with
        /// _activeSlide to tell whether a slide was added since then.
        /// </summary>
        private PowerPoint.Slide _lastActiveSlide;
        /// <summary>
        /// Window captured in PrepareDisplayArea. Later size checks and location calculations read
        /// the slide width and height through its presentation, so it must be set before any Show
        /// method runs.
        /// </summary>
        private PowerPoint.DocumentWindow _activeWindow;

        /// <summary>
        /// Process ID reported by Utils.CreateExcelApp. It stays 0 until Excel is started here, and
        /// KillProcess acts only when it is above zero.
        /// </summary>
        private int _processID;
        /// <summary>
        /// Reset to true at the start of every GetShapeInfo and cleared there when PickUp throws.
        /// SetShapeInfo then returns at once instead of applying formatting that was never
        /// captured.
        /// </summary>
        private bool _applyShapeProperties = true;

        /// <summary>
        /// Fill snapshot used on versions where PickUp and Apply are not used. Mixed pattern and
        /// texture values are read but skipped on apply, because a mixed value cannot be assigned
        /// back.
        /// </summary>
        private Office.MsoPatternType _fillPattern;
        private Office.MsoTextureType _fillTextureType;
        private Office.MsoPresetTexture _fillPresetTexture;
        private Office.MsoPresetGradientType _fillPresetGradientType;
        private Office.MsoTriState _fillVisible;
        private Office.MsoGradientColorType _fillGradientColorType;
        private Office.MsoGradientStyle _fillGradientStyle;

        /// <summary>
        /// Picture-format snapshot: brightness, contrast, cropping on each side and transparency.
        /// The transparency colour is read and reapplied only when the background is transparent.
        /// </summary>
        private float _pictureFormatBrightness;
        private float _pictureFormatContrast;
        private float _pictureFormatCropBottom;
        private float _pictureFormatCropLeft;
        private float _pictureFormatCropRight;
        private float _pictureFormatCropTop;
        private int _pictureFormatTransparencyColor;
        private Office.MsoPictureColorType _pictureFormatColorType;
        private Office.MsoTriState _pictureFormatTransparentBackground;

        /// <summary>
        /// Line snapshot. Style and inset pen are copied only when the Office version is above 9.0.
        /// </summary>
        private int _lineBackColorRGB;
        private int _lineForeColorRGB;
        private float _lineTransparency;
        private float _lineWeight;
        private Office.MsoLineDashStyle _lineDashStyle;
        private Office.MsoPatternType _linePattern;
        private Office.MsoTriState _lineVisible;
        private Office.MsoLineStyle _lineStyle;
        private Office.MsoTriState _lineInsetPen;

        /// <summary>
        /// Aspect-ratio lock and z-order position of the old shape. SetShapeInfo steps the new
        /// shape backward or forward one position at a time until it reaches the stored z-order.
        /// </summary>
        private Office.MsoTriState _LockAspectRatio;
        private int _zorder;

        /// <summary>
        /// Default position of 10 on each axis, set in the constructor and exposed through
        /// GenericTop and GenericLeft; no other member of this class reads these values.
        /// </summary>
        private float _genericTopPosition;
        private float _genericLeftPosition;

        /// <summary>
        /// Gradient degree is read only for one-colour gradients, and the texture name only for
        /// user-defined textures, so these fields can hold values left over from an earlier shape.
        /// </summary>
        private int _fillBackColorRGB;
        private int _fillForeColorRGB;
        private int _fillGradientVariant;
        private float _fillGradientDegree;
        private string _fillTextureName;
        private float _fillTransparency;

        /// <summary>
        /// Created once in the constructor; no member of this class reads it afterwards.
        /// </summary>
        private DecisionReuseWorksheet _decideWorksheet;

        /// <summary>
        /// Excel is not started here. Initialize starts it the first time it runs, so creating the
        /// object stays cheap.
        /// </summary>
        internal DisplayPowerPoint()
        {
            _applyFormats = true;
            _excelApp = null;
            _excelUIInterface = null;

            _processID = 0;
            _activePresentation = null;
            _decideWorksheet = new DecisionReuseWorksheet();

            // Default generic position; callers can overwrite it through the GenericTop and
            // GenericLeft properties.
            _genericTopPosition = 10;
            _genericLeftPosition = 10;
        }

        /// <summary>
        /// Succeeds only when the placement can be cast to PresentationPowerPoint and is not null;
        /// the work is done by ValidateLocation_internal.
        /// </summary>
        protected override bool ValidateLocation(PresentationInformation pi, string guid)
        {
            return ValidateLocation_internal(pi, guid) != null;
        }

        /// <summary>
        /// Converts a generic placement to the PowerPoint one. A null placement casts to null and
        /// is logged as "StartLocation is null". A placement of another type throws on the cast;
        /// that is logged under Miscellaneous, and the null check then logs the second entry as
        /// well, so the caller still receives null rather than an exception.
        /// </summary>
        private PresentationPowerPoint ValidateLocation_internal(PresentationInformation pi, string guid)
        {
            PresentationPowerPoint presentPower = null;
            try
            {
                presentPower = (PresentationPowerPoint)pi;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ValidateLocation_internal", exc.Message);
            }
            if (presentPower == null)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ValidateLocation_internal", guid, "StartLocation is null");
                return null;
            }
            return presentPower;
        }

        /// <summary>
        /// Starts Excel if needed, then makes sure PowerPoint has an active presentation with at
        /// least one slide. Reading ActivePresentation throws when no presentation is open, which
        /// is what routes control into the catch.
        /// </summary>
        internal override void Initialize()
        {
            PowerPoint.Presentation pres = null;
            if (_excelApp == null)
            {
                CreateExcelApp();
            }
            try
            {
                _activePresentation = _app.ActivePresentation;
            }
            catch
            {
                // have no presentation - so add one
                pres = _app.Presentations.Add(Office.MsoTriState.msoCTrue);
                _activePresentation = _app.ActivePresentation;
            }
            // A freshly added presentation has no slides. A blank slide is added at index 1 and
            // selected, so that later reads of the window selection's SlideRange find an item.
            if (_activePresentation.Slides.Count == 0)
            {
                // have no slides - so add one
                PowerPoint.Slide slide = _activePresentation.Slides.Add(1, PowerPoint.PpSlideLayout.ppLayoutBlank);
                slide.Select();
            }
        }

        /// <summary>
        /// Same presentation check as Initialize, but it neither starts Excel nor checks the slide
        /// count of an existing presentation; it adds a slide only to a presentation it created
        /// itself. It returns true whenever no exception escapes.
        /// </summary>
        internal override bool PrepareApplicationForData(string guid)
        {
            PowerPoint.Presentation pres = null;
            
            try
            {
                _activePresentation = _app.ActivePresentation;
            }
            catch
            {
                // have no presentation - so add one with a slide
                pres = _app.Presentations.Add(Office.MsoTriState.msoCTrue);
                _activePresentation = _app.ActivePresentation;
                PowerPoint.Slide slide = _activePresentation.Slides.Add(1, PowerPoint.PpSlideLayout.ppLayoutBlank);
                slide.Select();
            }

            return true;
        }

		/// <summary>
		/// Chooses the slide that will receive the result. The choice follows PresentationOption:
		/// reuse the current slide, or add a blank one before or after the selection, or at the
		/// start or end of the deck. The chosen slide's ID is written back to the placement and to
		/// _activeSlide for Paste to use.
		/// </summary>
		protected override bool PrepareDisplayArea(PresentationInformation pi, string guid)
		{
            PresentationPowerPoint presentPower = null;
            PowerPoint.PpViewType originalViewType = PowerPoint.PpViewType.ppViewNormal;
            try
            {
                presentPower = ValidateLocation_internal(pi, guid);
                if (presentPower == null)
                {
                    return false;
                }

                // PowerPoint must be in normal mode, if it is not AND there is a selected
                // shape then ActivateSlide will fail.
                _activeWindow = _app.ActiveWindow;
                // Defaults used when PresentationOption matches none of the cases below. With
                // these values, the lookup of slide ID 0 fails and a new slide is added at index
                // 1.
                int selectedSlideCount = 1;
                int insertAfter = 1;
                // Saved so the finally block can put the window back into the view the user had,
                // whichever way the method exits.
                originalViewType = _activeWindow.ViewType;
                bool hasShape = (_activeWindow.Selection.Type != PowerPoint.PpSelectionType.ppSelectionNone);
                if (!hasShape)
                {
                    // Normal view and the second pane are forced only when nothing is selected.
                    // When a shape or text is selected, the view is left as it is.
                    _activeWindow.ViewType = PowerPoint.PpViewType.ppViewNormal;
                    PowerPoint.Pane pane1 = _activeWindow.Panes[2];
                    pane1.Activate();
                }

                // typically when the presentation is created from PowerPoint, and you go and create
                // a new slide via PowerPoint, it will be immediately active with the first slide
                // selected.  But if we sever that activity by creating a presentation internally, the
                // new slide will not be selected **but** the active slide will still be set.  So to get
                // around it, we need to select the first slide just in that one case.
                selectedSlideCount = _activeWindow.Selection.SlideRange.Count;
                // Moves the selection to the slide stored in the placement, if that slide still
                // exists. _activeSlide and _lastActiveSlide then point at it; otherwise they point
                // at the first selected slide.
                ActivateSlide(presentPower, true);
                // Cleared so that the FindBySlideID lookup below fails, and a new slide is added,
                // in every case except the two that reuse the active slide.
                presentPower.SlideNumber = 0;

                switch (presentPower.PresentationOption)
                {
                    case EnumResultPlacement.PLACEMENT_CURRENT_LOCATION:
                    // Reuses the active slide. Its ID makes the lookup below succeed, so no slide
                    // is added and insertAfter is not used.
                    case EnumResultPlacement.PLACEMENT_POWERPOINT_SAME_SLIDE:	// it already exists
                        presentPower.SlideNumber = _activeSlide.SlideID;
                        insertAfter = _activeWindow.Selection.SlideRange.Item(1).SlideIndex;
                        break;
                    case EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_BEFORE_CURRENT:
                        // Slides.Add inserts at the given index and pushes the slide already there
                        // one place down. Using the first selected slide's index therefore puts
                        // the new slide before it; for example, with slide 4 selected the new
                        // slide becomes slide 4 and the old one becomes slide 5.
                        insertAfter = _activeWindow.Selection.SlideRange.Item(1).SlideIndex;
                        break;
                    case EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_AFTER_CURRENT:
                    case EnumResultPlacement.PLACEMENT_POWERPOINT_NEW_SLIDE:
                        // One past the last selected slide. For example, with slides 3 to 5
                        // selected, the count is 3, Item(3) is slide 5, and the new slide is
                        // inserted at index 6.
                        insertAfter = _activeWindow.Selection.SlideRange.Item(selectedSlideCount).SlideIndex + 1;
                        break;
                    case EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_BEGIN_PRESENTATION:
                        insertAfter = 1;
                        break;
                    case EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_END_PRESENTATION:
                        // Count plus one appends the new slide after the last slide; for example,
                        // a ten-slide deck gets the new slide at index 11.
                        insertAfter = (_activePresentation.Slides.Count) + 1;
                        break;
                }

                try
                {
                    // FindBySlideID throws when no slide has the given ID. The catch turns that
                    // into adding a blank slide at the index computed above.
                    _activeSlide = _activePresentation.Slides.FindBySlideID(presentPower.SlideNumber);
                }
                catch
                {
                    _activeSlide = _activePresentation.Slides.Add(insertAfter, PowerPoint.PpSlideLayout.ppLayoutBlank);
                }
                // The placement now holds the ID of the slide actually used. Paste, FindShape and
                // later refreshes read it from there.
                presentPower.SlideNumber = _activeSlide.SlideID;
                
                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.PrepareDisplayArea", guid, "Failed to prepare application for data display:  " + exc.Message);
			    return false;
            }
            finally
            {
                // Runs after the early return for an invalid placement as well, and restores the
                // view even when slide selection or insertion failed.
                _activeWindow.ViewType = originalViewType;
            }
		}

		/// <summary>
		/// Undoes the added slide. If PrepareDisplayArea moved _activeSlide to a new slide after
		/// ActivateSlide recorded the previous one, their IDs differ.
		/// </summary>
		internal override bool Cleanup()
		{
            // if PowerPoint was not active slide and we placed a slide on the deck
            // we need get rid of it
            if (_lastActiveSlide != null && _activeSlide != null)
            {
                if (_lastActiveSlide.SlideID != _activeSlide.SlideID)
                {
                    // The previous slide is selected before the new one is deleted, so the window
                    // selection never refers to a deleted slide. The method returns true whether
                    // or not anything was removed.
                    PowerPoint.Slide s = _activeSlide;
                    _activeSlide = _lastActiveSlide;
                    _activeSlide.Select();
                    s.Delete();
                }
            }
            return true;
		}

		/// <summary>
		/// Clamps the counts to the PowerPoint result limits from ConfigOptions. For example, with
		/// a row limit of 100 and 250 rows, rowLimit is 100; with 40 rows it stays 40.
		/// </summary>
		internal override void DetermineRowsColumnsLimit(out int rowLimit, out int colLimit)
		{
			if (_numberOfRows > ConfigOptions.PowerPointResultRowLimit)
			{
				rowLimit = ConfigOptions.PowerPointResultRowLimit;
			}
			else
			{
				rowLimit = _numberOfRows;
			}

			if (_numberOfColumns > ConfigOptions.PowerPointResultColumnLimit)
			{
				colLimit = ConfigOptions.PowerPointResultColumnLimit;
			}
			else
			{
				colLimit = _numberOfColumns;
			}
		}

		/// <summary>
		/// Takes the PowerPoint application from the assistant. A cast failure is shown to the user
		/// as an Office error; a null application is only logged. Both return false.
		/// </summary>
		protected override bool ExtractApplicationInformation(ApplicationAssistant appAssist)
		{
			try
			{
				_app = (PowerPoint.Application)appAssist.Application;
				if (_app == null)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ExtractApplicationInformation", "Failed to extract application information - application object is null");
					return false;
				}
				return true;
			}
			catch (Exception exc)
			{
				Utils.DisplayEVRELOROfficeError(exc.Message);
				return false;
			}
		}

        /// <summary>
        /// Selects the slide whose ID is stored in the placement: the primary slide ID when primary
        /// is true, otherwise the secondary slide ID. Both slide fields are first set to the
        /// current selection, so they stay valid when the stored slide no longer exists. In that
        /// case the failed lookup is only logged and the selection is left unchanged.
        /// </summary>
        protected void ActivateSlide(PresentationPowerPoint presentPower, bool primary)
        {
            PowerPoint.Slide slide;
            int slideNum = primary ? presentPower.SlideNumber : presentPower.SecondarySlideNumber;

            _lastActiveSlide = _activeSlide = _activeWindow.Selection.SlideRange.Item(1);
            try
            {
                slide = _activePresentation.Slides.FindBySlideID(slideNum);
                slide.Select();
                // Read back from the selection rather than using the found slide directly, so both
                // fields match what the window now shows.
                _lastActiveSlide = _activeSlide = _activeWindow.Selection.SlideRange.Item(1);
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ActivateSlide", exc.Message);
            }
        }

        /// <summary>
        /// Pastes the clipboard onto _activeSlide, sizes and positions the new shape, replaces the
        /// old shape, and records the new shape in the placement. When append is "data", the
        /// secondary slot (the data grid shown beside a chart) is used; any other value uses the
        /// primary slot. Only the primary shape can count as a graph.
        /// </summary>
        private PowerPoint.Shape Paste(DisplaySettings displaySettings, ref PresentationPowerPoint presentPP, string append, EnumPasteType pasteType, string guid)
        {
            PowerPoint.Shape pastedShape = null;
            bool primary = (append != "data");
            bool isGraph = (primary && (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART || displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT
                          || displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART || displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT));
            float width;
            float height;

            // PowerPoint is brought to the front before pasting, because the paste calls in
            // PasteIntoSlide work against the active window.
            _activeSlide.Application.Activate();

            try
            {
                pastedShape = PasteIntoSlide(pasteType, guid);

                // A failed paste clears the slot's ID to -1. FindShape treats -1 as "no shape" and
                // returns null without searching, so later lookups on this slot find nothing.
                if (pastedShape == null)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.Paste", guid, "Failed to paste object into PowerPoint");
                    if (append == "data")
                    {
                        presentPP.SecondaryShapeID = -1;
                        presentPP.SecondaryShapeName = string.Empty;
                        presentPP.SecondaryResultShape = null;
                    }
                    else
                    {
                        presentPP.ResultShapeID = -1;
                        presentPP.ResultsShape = null;
                        presentPP.ResultsShapeName = string.Empty;
                    }
                    return null;
                }

                // Unlocked so that the Height and Width assignments below set each side on its
                // own; with the lock on, setting one side would rescale the other.
                pastedShape.LockAspectRatio = Office.MsoTriState.msoFalse;

                // The stored size for the slot. Before calling Paste, callers overwrite it with
                // the freshly copied size unless this is a refresh with the persisted-size option
                // off, in which case it still holds the previous shape's size.
                float persistWidth;
                float persistHeight;
                if (primary)
                {
                    persistWidth = presentPP.PrimaryWidth;
                    persistHeight = presentPP.PrimaryHeight;
                }
                else
                {
                    persistWidth = presentPP.SecondaryWidth;
                    persistHeight = presentPP.SecondaryHeight;
                }
                if (_refresh)
                {
                    // With the option off, the stored size, which is still the old shape's size,
                    // is reused, so a refreshed result keeps the size it had on the slide.
                    if ((isGraph && !displaySettings.PowerPointDisplaySettings.GraphRefreshUsingPersistedSize) ||
                        (!isGraph && !displaySettings.PowerPointDisplaySettings.NonGraphRefreshUsingPersistedSize))
                    {
                        width = persistWidth;
                        height = persistHeight;
                    }
                    else
                    {
                        if (isGraph)
                        {
                            width = persistWidth;
                            height = persistHeight;
                        }
                        else
                        {
                            // Grids are resized from the freshly stored size by the proportional
                            // ratios or by the fixed size. Graphs take the stored size unchanged.
                            GetSizeFromNonGraph(displaySettings, ref presentPP, primary, out width, out height);
                        }
                    }
                }
                else
                {
                    if (isGraph)
                    {
                        width = persistWidth;
                        height = persistHeight;
                    }
                    else
                    {
                        GetSizeFromNonGraph(displaySettings, ref presentPP, primary, out width, out height);
                    }
                }
                // May shrink both sides by one factor so the shape fits within the configured
                // percentage of the slide; the aspect ratio is kept.
                CheckNotExceedSlide(displaySettings, isGraph, ref width, ref height);
                if (primary)
                {
                    // The shape and the placement receive the same size in one assignment, so the
                    // placement matches what is on the slide.
                    presentPP.PrimaryHeight = pastedShape.Height = height;
                    presentPP.PrimaryWidth = pastedShape.Width = width;
                }
                else
                {
                    presentPP.SecondaryHeight = pastedShape.Height = height;
                    presentPP.SecondaryWidth = pastedShape.Width = width;
                }
                if (isGraph)
                {
                    // The lock is turned on only for proportional scaling with the lock option
                    // set, and only on first display or on a refresh with the persisted-size
                    // option. Every other case leaves the shape unlocked.
                    if (!_refresh || (_refresh && displaySettings.PowerPointDisplaySettings.GraphRefreshUsingPersistedSize))
                    {
                        pastedShape.LockAspectRatio =
                            (displaySettings.PowerPointDisplaySettings.GraphDisplayOption == EnumScaleDisplayOption.SCALE_PROPORTIONAL && displaySettings.PowerPointDisplaySettings.GraphLockAspectRatio ?
                            Office.MsoTriState.msoTrue : Office.MsoTriState.msoFalse);
                    }
                    else
                    {
                        pastedShape.LockAspectRatio = Office.MsoTriState.msoFalse;
                    }
                }
                else // must be a grid
                {
                    if (!_refresh || (_refresh && displaySettings.PowerPointDisplaySettings.NonGraphRefreshUsingPersistedSize))
                    {
                        pastedShape.LockAspectRatio =
                            (displaySettings.PowerPointDisplaySettings.NonGraphDisplayOption == EnumScaleDisplayOption.SCALE_PROPORTIONAL && displaySettings.PowerPointDisplaySettings.NonGraphLockAspectRatio ?
                            Office.MsoTriState.msoTrue : Office.MsoTriState.msoFalse);
                    }
                    else
                    {
                        pastedShape.LockAspectRatio = Office.MsoTriState.msoFalse;
                    }
                }

                float top;
                float left;
                // On refresh without the persisted-location option, the old shape's top and left
                // are reused, so a result the user moved stays where it was.
                if (_refresh && !displaySettings.PowerPointDisplaySettings.RefreshUsingPersistedLocation)
                {
                    if (append == "data")
                    {
                        top = presentPP.SecondaryTop;
                        left = presentPP.SecondaryLeft;
                    }
                    else
                    {
                        top = presentPP.PrimaryTop;
                        left = presentPP.PrimaryLeft;
                    }
                    pastedShape.Top = top;
                    pastedShape.Left = left;
                }
                else
                {
                    if (append != "data")
                    {
                        // Otherwise the position is computed from the display settings, the shape
                        // size just stored and the slide dimensions, and is then applied and
                        // recorded.
                        Utils.GetObjectLocation(displaySettings, presentPP.PrimaryWidth, presentPP.PrimaryHeight,
                            _activeWindow.Presentation.PageSetup.SlideWidth,
                            _activeWindow.Presentation.PageSetup.SlideHeight,
                            out left, out top);
                    }
                    else
                    {
                        Utils.GetObjectLocation(displaySettings, presentPP.SecondaryWidth, presentPP.SecondaryHeight,
                            _activeWindow.Presentation.PageSetup.SlideWidth,
                            _activeWindow.Presentation.PageSetup.SlideHeight,
                            out left, out top);
                    }
                    pastedShape.Top = top;
                    pastedShape.Left = left;
                    if (append != "data")
                    {
                        presentPP.PrimaryLeft = pastedShape.Left;
                        presentPP.PrimaryTop = pastedShape.Top;
                    }
                    else
                    {
                        // The secondary slot records a location 20 points right of and below the
                        // one just applied; for example, a shape placed at left 100 and top 50 is
                        // recorded as 120 and 70.
                        presentPP.SecondaryLeft = pastedShape.Left + 20;
                        presentPP.SecondaryTop = pastedShape.Top + 20;
                    }
                }

                // capture shape properties
                if (_refresh)
                {
                    if (append != "data")
                    {
                        // Must run before DeleteShape below, because the placement still refers to
                        // the old shape here; after deletion there is nothing left to read from.
                        GetShapeInfo(presentPP.ResultsShape, guid);
                    }
                    else
                    {
                        GetShapeInfo(presentPP.SecondaryResultShape, guid);
                    }
                }

                // now delete the old object because we still have the numbers in memory
                DeleteShape(ref presentPP, primary);

                if (append == "data")
                {
                    presentPP.SecondaryShapeID = pastedShape.Id;
                    presentPP.SecondaryShapeName = pastedShape.Name;
                    // Looked up again through FindShape, so the stored reference comes from the
                    // presentation held by the UI interface.
                    presentPP.SecondaryResultShape = FindShape(_activeSlide.SlideID, pastedShape.Id);
                    presentPP.SecondarySlideNumber = _activeSlide.SlideID;
                    if (_refresh)
                    {
                        // Reapplies the formatting captured from the old shape to the replacement,
                        // which completes the capture, delete and apply sequence.
                        SetShapeInfo(presentPP.SecondaryResultShape, guid);
                    }
                }
                else
                {
                    presentPP.ResultShapeID = pastedShape.Id;
                    presentPP.ResultsShapeName = pastedShape.Name;
                    presentPP.ResultsShape = FindShape(_activeSlide.SlideID, pastedShape.Id);
                    presentPP.SlideNumber = _activeSlide.SlideID;
                    if (_refresh)
                    {
                        SetShapeInfo(presentPP.ResultsShape, guid);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.Paste", guid, exc.Message);
            }
            return pastedShape;
        }

        /// <summary>
        /// Limits a shape to a percentage of the slide; the percentage comes from the graph or
        /// non-graph settings. When the option is off, the size passes through unchanged.
        /// </summary>
        private void CheckNotExceedSlide(DisplaySettings displaySettings, bool isGraph, ref float widthPoints, ref float heightPoints)
        {
            bool notExceedSlide = isGraph ? displaySettings.PowerPointDisplaySettings.GraphNotExceedSlide : displaySettings.PowerPointDisplaySettings.NonGraphNotExceedSlide;
            if (notExceedSlide)
            {
                // The setting is a whole percentage. For example, 80 gives 0.8, so a slide 720
                // wide allows at most 576.
                float percent = (isGraph ? displaySettings.PowerPointDisplaySettings.GraphNotExceedSlidePercent : displaySettings.PowerPointDisplaySettings.NonGraphNotExceedSlidePercent) / 100f;
                float maxWidth = _activeWindow.Presentation.PageSetup.SlideWidth * percent;
                float maxHeight = _activeWindow.Presentation.PageSetup.SlideHeight * percent;
                float ratio;
                bool tooWide = false;
                bool tooHigh = false;
                if (widthPoints > maxWidth)
                {
                    tooWide = true;
                }
                if (heightPoints > maxHeight)
                {
                    tooHigh = true;
                }
                // When both sides exceed their limits, the side that needs the smaller ratio decides
                // it. For 800 x 600, width wins, the ratio is 576/800 = 0.72, and the result is
                // 576 x 432. The other side is not checked again after scaling.
                if (tooWide && tooHigh)
                {
                    if (maxWidth / widthPoints <= maxHeight / heightPoints)
                    {
                        tooHigh = false;
                    }
                    else
                    {
                        tooWide = false;
                    }
                }
                // Only one side drives the scale. For example, 1000 by 300 against a 576 by 432
                // limit uses the width ratio of 0.576 and gives 576 by 172.8.
                if (tooWide)
                {
                    ratio = maxWidth / widthPoints;
                    widthPoints = widthPoints * ratio;
                    heightPoints = heightPoints * ratio;
                    return;
                }
                if (tooHigh)
                {
                    ratio = maxHeight / heightPoints;
                    widthPoints = widthPoints * ratio;
                    heightPoints = heightPoints * ratio;
                }
            }
        }

        /// <summary>
        /// Pastes the clipboard onto _activeSlide and returns the first pasted shape, or null when
        /// every attempt for the chosen method throws. The method label records which path was
        /// taken, for the log entry on failure.
        /// </summary>
        private PowerPoint.Shape PasteIntoSlide(EnumPasteType pasteType, string guid)
        {
            PowerPoint.ShapeRange pastedShape = null;
            _activeSlide.Application.Activate();
            string method = "Undefined";
            try
            {
                // On version 9.0 a plain Paste is used whatever the requested paste type.
                if (Utils.OfficeAppVersion == 9.0)
                {
                    method = "Office 2000";
                    pastedShape = _activeSlide.Shapes.Paste();
                }
                else
                {
                    if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
                    {
                        // Above version 11, OLE objects are first pasted through the window view,
                        // which pastes onto the selected slide and leaves the pasted shape
                        // selected. That is why the slide is selected first and the result is read
                        // from the selection.
                        if (Utils.OfficeAppVersion > 11.0)  // use PasteSpecial for all other versions of PowerPoint
                        {
                            try
                            {
                                method = "OLE Object: Office 2007 and higher";
                                _activeSlide.Select();
                                _activeSlide.Application.ActiveWindow.View.PasteSpecial(
                                    PowerPoint.PpPasteDataType.ppPasteOLEObject, Office.MsoTriState.msoFalse,
                                    String.Empty, 0, string.Empty, Office.MsoTriState.msoFalse);
                                pastedShape = _activeSlide.Application.ActiveWindow.Selection.ShapeRange;
                            }
                            catch
                            {
                                // First fallback: PasteSpecial on the slide's Shapes collection,
                                // which returns the pasted range directly.
                                try
                                {
                                    method = "OLE Object: Office 2007/Office 2003 special case";
                                    pastedShape = _activeSlide.Shapes.PasteSpecial(
                                        PowerPoint.PpPasteDataType.ppPasteOLEObject, Office.MsoTriState.msoFalse,
                                        String.Empty, 0, string.Empty, Office.MsoTriState.msoFalse);
                                }
                                catch
                                {
                                    // Last fallback: pastes with the default data type, so
                                    // something lands on the slide even when the OLE format cannot
                                    // be pasted. The change of format is logged as a warning.
                                    method = "OLE Object: Final fallback to default data type";
                                    _activeSlide.Select();
                                    _activeSlide.Application.ActiveWindow.View.PasteSpecial(
                                        PowerPoint.PpPasteDataType.ppPasteDefault, Office.MsoTriState.msoFalse,
                                        String.Empty, 0, string.Empty, Office.MsoTriState.msoFalse);
                                    pastedShape = _activeSlide.Application.ActiveWindow.Selection.ShapeRange;
                                    Logger.WriteLogEntry("Display", "Warning", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.PasteIntoSlide", guid, "Failed to paste OLE Object into slide.  Using default paste data type instead.");
                                    
                                }
                            }
                        }
                        else  // use PasteSpecial for all other versions of PowerPoint
                        {
                            // For versions other than 9.0 up to 11, OLE objects go straight to
                            // Shapes.PasteSpecial without the window-view attempt.
                            method = "OLE Object: Office 2003 and lower";
                            pastedShape = _activeSlide.Shapes.PasteSpecial(
                                PowerPoint.PpPasteDataType.ppPasteOLEObject, Office.MsoTriState.msoFalse,
                                String.Empty, 0, string.Empty, Office.MsoTriState.msoFalse);
                        }
                    }
                    else
                        if (pasteType == EnumPasteType.PASTE_BITMAP)
                        {
                            method = "Bitmap";
                            pastedShape = _activeSlide.Shapes.PasteSpecial(
                                PowerPoint.PpPasteDataType.ppPasteBitmap, Office.MsoTriState.msoFalse,
                                String.Empty, 0, string.Empty, Office.MsoTriState.msoFalse);
                        }
                        else
                            if (pasteType == EnumPasteType.PASTE_ENHANCED_METAFILE)
                            {
                                method = "Enhanced Metafile";
                                pastedShape = _activeSlide.Shapes.PasteSpecial(
                                    PowerPoint.PpPasteDataType.ppPasteEnhancedMetafile, Office.MsoTriState.msoFalse,
                                    String.Empty, 0, string.Empty, Office.MsoTriState.msoFalse);
                            }
                            else
                                if (pasteType == EnumPasteType.PASTE_PICTURE)
                                {
                                    method = "Picture";
                                    // The picture paste type is pasted as a metafile picture.
                                    pastedShape = _activeSlide.Shapes.PasteSpecial(
                                        PowerPoint.PpPasteDataType.ppPasteMetafilePicture, Office.MsoTriState.msoFalse,
                                        String.Empty, 0, string.Empty, Office.MsoTriState.msoFalse);
                                }
                                else
                                {
                                    // Paste types not handled above are pasted as a bitmap.
                                    method = "Default";
                                    pastedShape = _activeSlide.Shapes.PasteSpecial(PowerPoint.PpPasteDataType.ppPasteBitmap, Office.MsoTriState.msoFalse,
                                        String.Empty, 0, string.Empty, Office.MsoTriState.msoFalse);
                                }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.PasteIntoSlide", guid, String.Format("Failed to paste into slide using method '{0}': {1}", method, exc.Message));
                return null;
            }
            // Only the first shape of the pasted range is returned; Paste treats it as the whole
            // result.
            return pastedShape.Item(1);
        }

        /// <summary>
        /// Size for a chart shown as an image. When GridInformation is not a chart helper, the
        /// fixed graph size from the settings is used. Otherwise the chart's original pixel size is
        /// converted to points and scaled by GetSizeFromGraph.
        /// </summary>
        protected void GetSizeFromGraphImage(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, out float widthPoints, out float heightPoints)
        {
            float chartWidthPoints;
            float chartHeightPoints;

            BelraBex.DataHelpers.EVRELORChartXMLHelper chart = grid.GridInformation as BelraBex.DataHelpers.EVRELORChartXMLHelper;
            if (chart == null)
            {
                widthPoints = Utils.OtherUnitsToPointsWidth(displaySettings.PowerPointDisplaySettings.GraphFixedSizeUnit, displaySettings.PowerPointDisplaySettings.GraphFixedWidth);
                heightPoints = Utils.OtherUnitsToPointsHeight(displaySettings.PowerPointDisplaySettings.GraphFixedSizeUnit, displaySettings.PowerPointDisplaySettings.GraphFixedHeight);
                return;
            }

            chartWidthPoints = Utils.PixelsToPoints(chart.Chart.OriginalChartWidth);
            chartHeightPoints = Utils.PixelsToPoints(chart.Chart.OriginalChartHeight);
            GetSizeFromGraph(displaySettings, chartWidthPoints, chartHeightPoints, out widthPoints, out heightPoints);
        }

        /// <summary>
        /// With proportional scaling, the original size is scaled by the graph width and height
        /// ratios, optionally keeping the aspect ratio. Any other option returns the fixed graph
        /// width and height, converted from their configured unit to points.
        /// </summary>
        private void GetSizeFromGraph(DisplaySettings displaySettings, float oriWidthPoints, float oriHeightPoints, out float widthPoints, out float heightPoints)
        {
            if (displaySettings.PowerPointDisplaySettings.GraphDisplayOption == EnumScaleDisplayOption.SCALE_PROPORTIONAL)
            {
                Utils.ScalePointSize(oriWidthPoints, oriHeightPoints, 
                    displaySettings.PowerPointDisplaySettings.GraphWidthRatio, displaySettings.PowerPointDisplaySettings.GraphHeightRatio,
                    displaySettings.PowerPointDisplaySettings.GraphLockAspectRatio, out widthPoints, out heightPoints);
                return;
            }

            widthPoints = Utils.OtherUnitsToPointsWidth(displaySettings.PowerPointDisplaySettings.GraphFixedSizeUnit, displaySettings.PowerPointDisplaySettings.GraphFixedWidth);
            heightPoints = Utils.OtherUnitsToPointsHeight(displaySettings.PowerPointDisplaySettings.GraphFixedSizeUnit, displaySettings.PowerPointDisplaySettings.GraphFixedHeight);
        }

        /// <summary>
        /// Grid counterpart of GetSizeFromGraph. It scales the size already stored for the chosen
        /// slot, which callers set to the copied size, rather than a chart's original size.
        /// </summary>
        protected void GetSizeFromNonGraph(DisplaySettings displaySettings, ref PresentationPowerPoint presentPP, bool primary, out float widthPoints, out float heightPoints)
        {
            // Both outputs are assigned on every path below; this line only satisfies the
            // compiler's definite-assignment rule before the branches.
            widthPoints = heightPoints = 0;
            EnumScaleDisplayOption displayOption = displaySettings.PowerPointDisplaySettings.NonGraphDisplayOption;
            if (displayOption == EnumScaleDisplayOption.SCALE_PROPORTIONAL)
            {
                float oriWidthPoints = (primary ? presentPP.PrimaryWidth : presentPP.SecondaryWidth);
                float oriHeightPoints = (primary ? presentPP.PrimaryHeight : presentPP.SecondaryHeight);
                int widthRatio = displaySettings.PowerPointDisplaySettings.NonGraphWidthRatio;
                int heightRatio = displaySettings.PowerPointDisplaySettings.NonGraphHeightRatio;
                bool lockAspectRatio = displaySettings.PowerPointDisplaySettings.NonGraphLockAspectRatio;

                Utils.ScalePointSize(oriWidthPoints, oriHeightPoints, widthRatio, heightRatio, lockAspectRatio, out widthPoints, out heightPoints);
            }
            else
            {
                EnumScaleFixedSizeUnit fixedUnit = displaySettings.PowerPointDisplaySettings.NonGraphFixedSizeUnit;
                float fixedWidth = displaySettings.PowerPointDisplaySettings.NonGraphFixedWidth;
                float fixedHeight = displaySettings.PowerPointDisplaySettings.NonGraphFixedHeight;
                widthPoints = Utils.OtherUnitsToPointsWidth(fixedUnit, fixedWidth);
                heightPoints = Utils.OtherUnitsToPointsHeight(fixedUnit, fixedHeight);
            }
        }

        /// <summary>
        /// Starts Excel only once. The UI interface is created only when Utils.CreateExcelApp
        /// reports success, and that call also fills _processID.
        /// </summary>
        private void CreateExcelApp()
        {
            if (_excelApp == null && Utils.CreateExcelApp(ref _processID, ref _excelApp))
                _excelUIInterface = new ExcelUIInterface();
        }

        /// <summary>
        /// Ends the Excel process started by CreateExcelApp. Nothing is done when no process ID was
        /// recorded. Process.GetProcessById throws when no process with that ID is running.
        /// </summary>
        internal void KillProcess()
        {
            if (_processID>0)
            {
                Process p = System.Diagnostics.Process.GetProcessById(_processID);
                p.Kill();
            }
        }

        /// <summary>
        /// Reports whether the primary result shape still exists. The return value is true only
        /// when both the slide and the shape are found; isVisible then reflects the shape's Visible
        /// state. A slide lookup failure is not caught here and reaches the caller.
        /// </summary>
        internal bool CheckValidAndVisible(PresentationPowerPoint loc, ref bool isVisible)
        {
            isVisible = false;
            // A local variable that shadows the field, taking the application from the kernel's
            // assistant instead of the one this instance extracted.
            PowerPoint.Application _app = (PowerPoint.Application)BelraBex.Kernel.ApplicationAssistant.Application;
            PowerPoint.Shape _shape;

            PowerPoint.Slide _slide = _app.ActivePresentation.Slides.FindBySlideID(loc.SlideNumber);
            if (_slide != null)
            {
                if (!(loc.ResultsShapeName == null))
                {
                    try
                    {
                        // When FindShape returns null, reading Visible throws; the catch turns
                        // that into a false result.
                        _shape = FindShape(_slide.SlideID, loc.ResultShapeID);
                        isVisible = (_shape.Visible == Office.MsoTriState.msoTrue);
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the Excel workbook embedded in the primary or secondary shape. The result is false
        /// when the slide or shape cannot be found, when the shape is not an embedded OLE object,
        /// or when activation fails; wkbk then stays null.
        /// </summary>
        internal bool RetrieveWorkbook(PresentationPowerPoint powerPointPresent, bool primaryShape, string guid, ref Excel.Workbook wkbk)
        {
            wkbk = null;
            PowerPoint.Shape pasteShape = null;

            if (_activePresentation == null)
            {
                _activePresentation = _app.ActivePresentation;
            }

            PowerPoint.Slide slide = _activePresentation.Slides.FindBySlideID(powerPointPresent.SlideNumber);
            if (slide == null)
                return false;

            string shapeName;
            if (primaryShape)
                shapeName = powerPointPresent.ResultsShapeName;
            else
                shapeName = powerPointPresent.SecondaryShapeName;

            try
            {
                pasteShape = FindShape(slide.SlideID, primaryShape ? powerPointPresent.ResultShapeID : powerPointPresent.SecondaryShapeID);
            }
            catch
            {
                return false;
            }

            // Only embedded OLE objects carry a workbook. Pictures, bitmaps and metafiles are
            // rejected here, and ClearData then falls back to hiding the shapes.
            if (pasteShape.Type != Office.MsoShapeType.msoEmbeddedOLEObject)
            {
                return false;
            }

            try
            {
                // The slide is shown and the shape selected before OLEFormat.Activate. Object is
                // then read and cast to a workbook, which callers write into through Excel.
                slide.Select();
                _activePresentation.Application.ActiveWindow.View.GotoSlide(slide.SlideIndex);
                pasteShape.Select(Office.MsoTriState.msoTrue);
                PowerPoint.OLEFormat oof = pasteShape.OLEFormat;
                oof.Activate();
                wkbk = (Excel.Workbook)oof.Object;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.RetrieveWorkbook", guid, exc.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Read-write access to the default top position set in the constructor; no validation is
        /// applied.
        /// </summary>
        internal float GenericTop
        {
            set { _genericTopPosition = value; }
            get { return _genericTopPosition; }
        }

        internal float GenericLeft
        {
            set { _genericLeftPosition = value; }
            get { return _genericLeftPosition; }
        }

        /// <summary>
        /// Reselects the first slide in the current selection, which returns focus from an embedded
        /// object to the slide itself.
        /// </summary>
        internal override void ResetFocusToApp()
        {
            PowerPoint.DocumentWindow activeWindow = _app.ActiveWindow;
            if ((activeWindow != null) && (activeWindow.Selection != null))
            {
                activeWindow.Selection.SlideRange.Item(1).Select();
            }
        }

		/// <summary>
		/// Applies the size and location stored in the placement to the primary shape on the slide.
		/// No exception is caught here, so a shape that cannot be found makes the call throw.
		/// </summary>
		internal override bool AdjustPresentation(PresentationInformation pi, string guid)
		{
            PresentationPowerPoint presentPower = ValidateLocation_internal(pi, guid);
            if (presentPower == null)
            {
                return false;
            }

            int slideID = presentPower.SlideNumber;
            PowerPoint.Shape s = FindShape(slideID, presentPower.ResultShapeID);
            s.Top = presentPower.PrimaryTop;
            s.Left = presentPower.PrimaryLeft;
            s.Height = presentPower.PrimaryHeight;
            s.Width = presentPower.PrimaryWidth;
            return true;
		}

		/// <summary>
		/// Each display entry point below follows the same steps: convert the placement, log and
		/// return false when that fails, and otherwise return what the matching Show method
		/// returns.
		/// </summary>
		protected override bool DisplayGrid_IDR (RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, PresentationInformation pi)
		{
            PresentationPowerPoint presentPower = ValidateLocation_internal(pi, grid.ReportLoc.ReportInstance.Guid);
            if (presentPower == null)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.DisplayGrid_IDR", grid.ReportLoc.ReportInstance.Guid, "presentPowerPoint is null");
                return false;
            }

            if (!ShowGrid(grid, displaySettings, presentPower))
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.DisplayGrid_IDR", grid.ReportLoc.ReportInstance.Guid, "Failed to Show grid");
                return false;
            }

			return true;
		}

		protected override bool DisplayChart_IDR (RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, PresentationInformation pi)
		{

            PresentationPowerPoint presentPower = ValidateLocation_internal(pi, grid.ReportLoc.ReportInstance.Guid);
            if (presentPower == null)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.DisplayChart_IDR", grid.ReportLoc.ReportInstance.Guid, "presentPowerPoint is null");
                return false;
            }

            if (!ShowChart(grid, displaySettings, presentPower))
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.DisplayChart_IDR", grid.ReportLoc.ReportInstance.Guid, "Failed to Show Chart");
                return false;
            }

			return true;
		}
     
		protected override bool DisplayPivotChart_IDR (RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, string reportLayout, PresentationInformation pi)
		{
            PresentationPowerPoint presentPower = ValidateLocation_internal(pi, grid.ReportLoc.ReportInstance.Guid);
            if (presentPower == null)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.DisplayPivotChart_IDR", grid.ReportLoc.ReportInstance.Guid, "presentPowerPoint is null");
                return false;
            }

            if (!ShowPivotChart(grid, displaySettings, reportLayout, presentPower))
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.DisplayPivotChart_IDR", grid.ReportLoc.ReportInstance.Guid, "Failed to Show PivotChart");
                return false;
            }

            return true;
		}

		protected override bool DisplayPivotTable_IDR (RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, string reportLayout, PresentationInformation pi)
		{
            PresentationPowerPoint presentPower = ValidateLocation_internal(pi, grid.ReportLoc.ReportInstance.Guid);
            if (presentPower == null)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.DisplayPivotTable_IDR", grid.ReportLoc.ReportInstance.Guid, "presentPowerPoint is null");
                return false;
            }

            if (!ShowPivotTable(grid, displaySettings, reportLayout, presentPower))
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.DisplayPivotChart_IDR", grid.ReportLoc.ReportInstance.Guid, "Failed to show PivotTable");
                return false;
            }

            return true;
		}

		/// <summary>
		/// Unlike the report-XML entry points, this one also runs VerifyDisplayPlacement before
		/// showing the CSV grid, and stops when it returns false.
		/// </summary>
		internal override bool Display_CSV(RenderCSVToExcelGrid grid, ReportLocation reportLoc, PresentationInformation pi)
		{
            PresentationPowerPoint presentPower = ValidateLocation_internal(pi, reportLoc.ReportInstance.Guid);
            if (presentPower == null)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.Display_CSV", reportLoc.ReportInstance.Guid, "presentPowerPoint is null");
                return false;
            }

            if (!VerifyDisplayPlacement(pi, reportLoc.ReportInstance.Guid))
            {
                return false;
            }

            if (!ShowCSVGrid(grid, reportLoc, presentPower))
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.Display_CSV", reportLoc.ReportInstance.Guid, "Failed to show CSV grid");
                return false;
            }

            return true;
        }

		/// <summary>
		/// Copies a sheet of known size starting at A1 and pastes it as the primary shape. The
		/// copied size is stored first unless this is a refresh that should keep the old size.
		/// </summary>
		internal override bool DisplayRS_Single(Excel.Worksheet contentSheet, RSExcelSheet theRSSheet, PresentationInformation pi, DisplaySettings displaySettings, string guid)
		{
            PresentationPowerPoint presentPower = (PresentationPowerPoint)pi;

            try
            {
                VerifyDisplayPlacement(pi, guid);

                float width;
                float height;
                // CopyExcelArea reports the copied size in width and height, and that is the size
                // stored just below.
                CopyExcelArea(contentSheet, "A1", theRSSheet.NumberOfRows, theRSSheet.NumberOfColumns, true, out width, out height);
                if (!_refresh || displaySettings.PowerPointDisplaySettings.NonGraphRefreshUsingPersistedSize)
                {
                    presentPower.PrimaryWidth = width;
                    presentPower.PrimaryHeight = height;
                }
                if (Paste(displaySettings, ref presentPower, string.Empty, displaySettings.PowerPointDisplaySettings.PasteType, guid) == null)
                {
                    return false;
                }

                _activeSlide.Select();
                return true;

            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.DisplayRS_Single", guid, exc.Message);
                return false;
            }
        }

        /// <summary>
        /// A PivotTable is shown only when PresentAs is PRESENTAS_PIVOTTABLE; every other setting
        /// shows a PivotChart.
        /// </summary>
        internal override bool Display_Pivot(RenderCSVADOToPivot pivot, ReportLocation reportLoc, PresentationInformation pi)
        {
            PresentationPowerPoint presentPower = ValidateLocation_internal(pi, reportLoc.ReportInstance.Guid);
            if (presentPower == null)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.Display_Pivot", reportLoc.ReportInstance.Guid, "presentPowerPoint is null");
                return false;
            }

            if (!VerifyDisplayPlacement(pi, reportLoc.ReportInstance.Guid))
            {
                return false;
            }

            if (reportLoc.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE)
            {
                if (!ShowPivotTable(pivot, reportLoc, presentPower))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.Display_Pivot", reportLoc.ReportInstance.Guid, "Failed to show PivotTable");
                    return false;
                }
            }
            else
            {
                if (!ShowPivotChart(pivot, reportLoc, presentPower))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.Display_Pivot", reportLoc.ReportInstance.Guid, "Failed to show PivotChart");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Shows a report grid as the primary shape. Report details are added into the grid first,
        /// the grid is copied and pasted, and for OLE pastes long values are written into the
        /// embedded workbook afterwards.
        /// </summary>
        private bool ShowGrid(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, PresentationPowerPoint presentPP)
        {
            Excel.Workbook wkbk = null;
            EnumPasteType pasteType;
            object missing = System.Reflection.Missing.Value;
            int numRowsInsertedByDetails=0;

            try
            {
                // A cancelled display returns true, so the caller sees success even though nothing
                // was pasted.
                if (grid.ReportLoc.ReportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                try
                {
                    // Gridlines are hidden in the Excel window before the copy. A failure here is
                    // only logged and does not stop the display.
                    grid.Application.ActiveWindow.DisplayGridlines = false;
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowGrid", exc.Message);
                }

                if (displaySettings.ReportDetailsOn) 
                {
                    // Details go into the grid unless they were to be placed in comments. For an
                    // OLE paste they always go into the grid.
                    if (!displaySettings.ReportDetailsInComments ||
                        displaySettings.PowerPointDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT)
                    {
                        RenderDetailsToGrid details = new RenderDetailsToGrid();
                        details.AllTop = true;
                        details.Application = grid.Application;
                        details.InputReportingElement = grid.ReportLoc;
                        details.InputXMLFile = grid.LastXMLFile;
                        details.Workbook = grid.Workbook;
                        // When the workbook is reused for an OLE refresh, details are rendered in
                        // place at the stored sheet and cell, and the grid grows by the rows of
                        // the existing details area instead of inserting new rows.
                        if (grid.ReuseWorkbook && displaySettings.PowerPointDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT)
                        {
                            details.Refresh = true;
                            details.SheetName = presentPP.PresentationExcel.DisplaySheetName;
                            details.CellName = presentPP.PresentationExcel.DisplayCellName;
                            details.Render(displaySettings.ReportDetailLayout, _currentBlock, true);

                            grid.CellName = presentPP.PresentationExcel.DisplayCellName;
                            grid.AddNumberOfRows(_currentBlock.Block.AreaOfDetails.Rows);
                        }
                        else
                        {
                            // Otherwise, rows are inserted above the grid cell. Their count is
                            // recorded in the block's details area and added to the grid, so later
                            // steps and AdjustValues know how far the data moved down.
                            details.RenderInsert(grid.Worksheet, grid.CellName, displaySettings.ReportDetailLayout, _currentBlock, ref numRowsInsertedByDetails);
                            _currentBlock.Block.AreaOfDetails.Rows = numRowsInsertedByDetails;
                            _currentBlock.Block.AreaOfDetails.Columns = 1;
                            grid.AddNumberOfRows(numRowsInsertedByDetails);
                        }
                    }
                }

                wkbk = grid.Workbook;

                // Display limits are set from ConfigOptions before the grid is copied to the
                // clipboard.
                _numberOfDisplayableRows = ConfigOptions.PowerPointDisplayRowLimit;
                _numberOfDisplayableColumns = ConfigOptions.PowerPointDisplayColumnLimit;

                presentPP.AreaOfPresentation.Rows = grid.TotalRows;
                presentPP.AreaOfPresentation.Columns = grid.TotalColumns;

                PowerPoint.Shape pastedShape;

                pasteType = displaySettings.PowerPointDisplaySettings.PasteType;

                float widthPoints;
                float heightPoints;
                // Copies the grid to the clipboard in the chosen paste format and reports its size
                // in points.
                if (!PlaceGridToClipboard(grid, pasteType, grid.ReportLoc.ReportInstance.Guid, out widthPoints, out heightPoints))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowGrid", grid.ReportLoc.ReportInstance.Guid, "Failed to paste object into PowerPoint");
                    return false;
                }

                // The copied size is stored unless this is a refresh that keeps the old size.
                // Paste then reads the stored value.
                if (!_refresh || displaySettings.PowerPointDisplaySettings.NonGraphRefreshUsingPersistedSize)
                {
                    presentPP.PrimaryWidth = widthPoints;
                    presentPP.PrimaryHeight = heightPoints;
                }
                pastedShape = Paste(displaySettings, ref presentPP, String.Empty, pasteType, grid.ReportLoc.ReportInstance.Guid);
                if (pastedShape == null)
                {
                    return false;
                }
                // Narrow grids without a stored location are halved in width. For example, 3
                // columns pasted 480 wide become 240; if Paste locked the aspect ratio, the height
                // shrinks by the same factor.
                if (!presentPP.LocationAvailable && grid.TotalColumns < 5 && pastedShape.Width >= 400)
                {
                    pastedShape.Width = 0.5f * pastedShape.Width;
                }
                _activeSlide.Select();

                if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
                {
                    // Only an OLE object contains a live workbook, so only then can the listed
                    // values be written after pasting.
                    bool adjusted = AdjustValues(presentPP, true, grid, numRowsInsertedByDetails);
                }

                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowGrid", grid.ReportLoc.ReportInstance.Guid, exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes the values of the ranges listed by grid.Over255Enumerator into the workbook
        /// embedded in the shape. When the enumerator yields nothing, nothing is opened and the
        /// result is true. The result is false only when the workbook cannot be retrieved.
        /// </summary>
        internal bool AdjustValues(PresentationPowerPoint ppPower, bool primaryShape, RenderReportXMLToExcelGrid grid, int numRowsInsertedByDetails)
        {
            object missing = System.Reflection.Missing.Value;
            Excel.Workbook wkbk=null;
            object obf=Office.MsoTriState.msoFalse;
            grid.Over255Enumerator.Reset();

            if (grid.Over255Enumerator.MoveNext())
            {
                bool valid = RetrieveWorkbook(ppPower, primaryShape, grid.ReportLoc.Guid, ref wkbk);
                if (!valid)
                {
                    return false;
                }

                // Detail rows inserted above the data move it down, so the ranges are shifted by
                // that count. For example, with 4 inserted rows a range recorded at row 10 is
                // written at row 14.
                if (numRowsInsertedByDetails > 0)
                {
                    IEnumerator<XmlProcessing.CellRangeInfo> rangeEnumerator = grid.Over255Enumerator;
                    while (rangeEnumerator.MoveNext())
                    {
                        XmlProcessing.CellRangeInfo oneRange = rangeEnumerator.Current;
                        oneRange.Row += numRowsInsertedByDetails;
                    }
                }

                ExcelGridCalls eGC = new ExcelGridCalls();
                eGC.ApplyValues(
                    grid.Over255Enumerator,
                    wkbk,
                    grid.SheetName);

                try
                {
                    // The shape is deselected after writing, which leaves the embedded object. A
                    // failure here is only logged.
                    _activeWindow.Selection.Unselect();
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.AdjustValues", exc.Message);
                }
            }



            return true;
        }

        /// <summary>
        /// Shows a CSV grid as the primary shape. Unlike ShowGrid, it first checks the row and
        /// column counts against the PowerPoint result limits and returns false when they are
        /// exceeded.
        /// </summary>
        private bool ShowCSVGrid(RenderCSVToExcelGrid grid, ReportLocation reportLoc, PresentationPowerPoint presentPP)
        {
            Excel.Workbook wkbk = null;
            EnumPasteType pasteType;
            object missing = System.Reflection.Missing.Value;

            try
            {
                _numberOfColumns = grid.TotalColumns;
                _numberOfRows = grid.TotalRows;
                if (!CheckLimits(reportLoc, ConfigOptions.PowerPointResultRowLimit, ConfigOptions.PowerPointResultColumnLimit))
                {
                    return false;
                }

                try
                {
                    grid.Application.ActiveWindow.DisplayGridlines = false;
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowCSVGrid", exc.Message);
                }

                // this section handles reportdetails
                DisplaySettings ds = reportLoc.DisplaySettings;
                int numRowsInsertedByDetails=0;
                if (ds.ReportDetailsOn)
                {
                    if (!ds.ReportDetailsInComments ||
                        ds.PowerPointDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT)
                    {
                        RenderDetailsToGrid details = new RenderDetailsToGrid();
                        details.AllTop = true;
                        details.Application = grid.Application;
                        details.InputReportingElement = reportLoc;
                        details.InputXMLFile = grid.LastXMLFile;
                        details.Workbook = grid.Workbook;
                        if (grid.ReuseWorkbook && ds.PowerPointDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT)
                        {
                            details.Refresh = true;
                            details.SheetName = presentPP.PresentationExcel.DisplaySheetName;
                            details.CellName = presentPP.PresentationExcel.DisplayCellName;
                            details.Render(ds.ReportDetailLayout, _currentBlock, true);

                            grid.CellName = presentPP.PresentationExcel.DisplayCellName;
                            grid.AddNumberOfRows(_currentBlock.Block.AreaOfDetails.Rows);
                        }
                        else
                        {
                            details.RenderInsert(grid.Worksheet, grid.CellName, ds.ReportDetailLayout, _currentBlock, ref numRowsInsertedByDetails);
                            _currentBlock.Block.AreaOfDetails.Rows = numRowsInsertedByDetails;
                            _currentBlock.Block.AreaOfDetails.Columns = 1;
                            grid.AddNumberOfRows(numRowsInsertedByDetails);
                        }
                    }
                }
                // end section

                wkbk = grid.Workbook;

                pasteType = reportLoc.DisplaySettings.PowerPointDisplaySettings.PasteType;

                _numberOfDisplayableRows = ConfigOptions.PowerPointDisplayRowLimit;
                _numberOfDisplayableColumns = ConfigOptions.PowerPointDisplayColumnLimit;
                presentPP.AreaOfPresentation.Rows = grid.TotalRows;
                presentPP.AreaOfPresentation.Columns = grid.TotalColumns;

                // The cancel check comes after details and area counts are written, but before
                // anything is copied or pasted.
                if (reportLoc.ReportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                float widthPoints;
                float heightPoints;
                if (!PlaceCSVGridToClipboard(grid, pasteType, reportLoc.ReportInstance.Guid, out widthPoints, out heightPoints)) 
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowCSVGrid", reportLoc.ReportInstance.Guid, "Failed to paste object into PowerPoint");
                    return false;
                }

                // Same size rule as in ShowGrid: the copied size is stored unless a refresh should
                // keep the old one.
                if (!_refresh || ds.PowerPointDisplaySettings.NonGraphRefreshUsingPersistedSize)
                {
                    presentPP.PrimaryWidth = widthPoints;
                    presentPP.PrimaryHeight = heightPoints;
                }

                if (Paste(ds, ref presentPP, String.Empty, pasteType, reportLoc.ReportInstance.Guid) == null)
                {
                    return false;
                }

                _activeSlide.Select();
                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowCSVGrid", reportLoc.ReportInstance.Guid, exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Shows a chart rendered in an embedded Excel workbook. With the grid-and-chart setting,
        /// the data grid is also pasted as the secondary shape, to the right of the chart.
        /// </summary>
        private bool ShowChart(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, PresentationPowerPoint presentPP)
        {
            int numRowsInsertedByDetails = 0;

            if (displaySettings.ChartAsImage)
            {
                return ShowChartAsImage(grid, displaySettings, presentPP);
            }
            object missing = System.Reflection.Missing.Value;
            RenderExcelGridToExcelChart arX = null;
            EnumPasteType pasteType = displaySettings.PowerPointDisplaySettings.PasteType;

            try
            {
                // Requires the exact chart helper type; a derived type fails this check as well.
                if (grid.GridInformation.GetType() != typeof(BelraBex.DataHelpers.EVRELORChartXMLHelper))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowChart", grid.ReportLoc.ReportInstance.Guid, "Failed to caste gridInformation to EVRELORChartXMLHelper");
                    return false;
                }

                BelraBex.DataHelpers.EVRELORChartXMLHelper helper = (BelraBex.DataHelpers.EVRELORChartXMLHelper)grid.GridInformation;

                arX = new RenderExcelGridToExcelChart();
                // The renderer works in refresh mode only for OLE pastes, which keep an embedded
                // workbook to update; other paste types are rendered fresh.
                if (_refresh && pasteType == EnumPasteType.PASTE_OLE_OBJECT)
                {
                    arX.Refresh = true;
                }
                arX.Embedded = true;
                arX.SheetName= presentPP.PresentationExcel.DisplaySheetName;
                arX.CellName = presentPP.PresentationExcel.DisplayCellName;
                arX.DataSheetName= presentPP.PresentationExcel.DataSheetName;
                arX.DataCellName = presentPP.PresentationExcel.DataCellName ;
                arX.ChartName = presentPP.PresentationExcel.ChartName;
                arX.DisplaySettings = grid.DisplaySettings;

                if (grid.ReportLoc.ReportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                // One retry is made when the helper reports a wrong stock format. A first failure
                // without that flag fails at once; with the flag, the method fails only if the
                // second Render also fails.
                if (!arX.Render(grid))
                {
                    if (!helper.Chart.WrongStockFormat || (helper.Chart.WrongStockFormat && !arX.Render(grid)))
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowChart", grid.ReportLoc.ReportInstance.Guid, "Failed to render grid to chart");
                        return false;
                    }
                }

                string reportInfo  = String.Empty;
                if (displaySettings.PageHeadersOn)
                {
                    reportInfo = grid.PageInfo();
                }

                if (displaySettings.ReportDetailsOn)
                {
                    if (!displaySettings.ReportDetailsInComments ||
                        displaySettings.PowerPointDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT)
                    {
                        RenderDetailsToGrid details = new RenderDetailsToGrid();
                        details.InputReportingElement = grid.ReportLoc;
                        details.InputXMLFile = grid.LastXMLFile;
                        details.Workbook = grid.Workbook;
                        // Details text comes first. If there is page information, it follows after
                        // a newline; for example, details "A" and page info "B" give "A\nB".
                        string info = details.RenderToText(displaySettings.ReportDetailLayout, _currentBlock);
                        if (reportInfo.Length > 0)
                        {
                            info+= "\n";
                            info+= reportInfo;
                        }
                        arX.AddText(info, String.Empty);
                    }
                }
                else if (reportInfo.Length > 0)
                {
                    arX.AddText(reportInfo, String.Empty);
                }

                // The renderer may have chosen or changed the chart name, so it is written back
                // for the next refresh to find.
                presentPP.PresentationExcel.ChartName= arX.ChartName;
                Excel.Chart chart_out= null;
                arX.GetChart(ref chart_out);
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowChart", grid.ReportLoc.ReportInstance.Guid, "Failed to render chart: " + exc.Message);
                return false;
            }

            try
            {
                float width;
                float height;
                if (!PlaceChartToClipboard(arX, pasteType, grid.ReportLoc.ReportInstance.Guid, out width, out height))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowChart", grid.ReportLoc.ReportInstance.Guid, "Failed to render chart");
                    return false;
                }

                if (!_refresh || displaySettings.PowerPointDisplaySettings.GraphRefreshUsingPersistedSize)
                {
                    // Below version 14, the size reported by the clipboard copy is stored; from
                    // version 14 on, the size is taken from the rendered chart through
                    // GetChartSize.
                    if (Utils.OfficeAppVersion < 14)
                    {
                        presentPP.PrimaryWidth = width;
                        presentPP.PrimaryHeight = height;
                    }
                    else
                    {
                        float chartWidthPoints;
                        float chartHeightPoints;
                        arX.GetChartSize(grid, out chartWidthPoints, out chartHeightPoints);
                        presentPP.PrimaryWidth = chartWidthPoints;
                        presentPP.PrimaryHeight = chartHeightPoints;
                    }
                }

                try
                {
                    if (Paste(displaySettings, ref presentPP, string.Empty, pasteType, grid.ReportLoc.ReportInstance.Guid) == null)
                    {
                        return false;
                    }
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowChart", grid.ReportLoc.ReportInstance.Guid, "Failed to render chart: " + e.Message);
                    return false;
                }

                if (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART || displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
                {
                    grid.GetDisplayableLimitsForExcel(ref _numberOfDisplayableRows, ref _numberOfDisplayableColumns);
                    float dataWidth;
                    float dataHeight;
                    PowerPoint.Shape deepCopiedDataShape;

                    // For OLE pastes, the data sheet is activated before copying, so the embedded
                    // object opens on the data rather than on the chart sheet.
                    if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
                    {
                        grid.Workbook.Worksheets[grid.SheetName].Activate();
                    }

                    if (!PlaceGridToClipboard(grid, pasteType, grid.ReportLoc.ReportInstance.Guid, out dataWidth, out dataHeight))
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowChart", grid.ReportLoc.ReportInstance.Guid, "Failed to paste object into PowerPoint");
                        return false;
                    }

                    if (!_refresh || displaySettings.PowerPointDisplaySettings.NonGraphRefreshUsingPersistedSize)
                    {
                        presentPP.SecondaryWidth = dataWidth;
                        presentPP.SecondaryHeight = dataHeight;
                    }
                    deepCopiedDataShape = null;
                    deepCopiedDataShape = Paste(displaySettings,
                                                ref presentPP,
                                                "data",
                                                pasteType,
                                                grid.ReportLoc.ReportInstance.Guid);
                    if (deepCopiedDataShape == null)
                    {
                        return false;
                    }
                    // No detail rows are inserted in this method, so the value passed here is
                    // always 0 and the ranges are not shifted.
                    if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
                    {
                        bool adjusted = AdjustValues(presentPP, false, grid, numRowsInsertedByDetails);
                    }
                    // Places the data grid 20 points right of the chart's right edge; for example,
                    // a chart at left 30 that is 400 wide puts the grid at left 450, level with
                    // the chart's top.
                    if (!_refresh || (_refresh && displaySettings.PowerPointDisplaySettings.RefreshUsingPersistedLocation))
                    {
                        deepCopiedDataShape.Top = presentPP.PrimaryTop;
                        deepCopiedDataShape.Left = presentPP.PrimaryLeft + presentPP.PrimaryWidth + 20;
                    }
                }
                _activeSlide.Select();
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowChart", grid.ReportLoc.ReportInstance.Guid, "Failed to paste and position chart: " + exc.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Inserts a chart image file as the primary shape instead of pasting from the clipboard.
        /// It applies the same capture, delete and apply sequence on refresh as Paste does, and
        /// deletes the image file when it is done.
        /// </summary>
        private bool ShowChartAsImage(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, PresentationPowerPoint presentPP)
        {
            object missing = System.Reflection.Missing.Value;
            PowerPoint.Shape imageShape = null;
            EnumPasteType pasteType = displaySettings.PowerPointDisplaySettings.PasteType;

            try
            {
                if (grid.ReportLoc.ReportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                float widthPoints;
                float heightPoints;
                // A refresh without the persisted-size option keeps the placement's size;
                // otherwise the size comes from the chart's original size or the fixed settings.
                if (_refresh && !displaySettings.PowerPointDisplaySettings.GraphRefreshUsingPersistedSize)
                {
                    heightPoints = presentPP.PrimaryHeight;
                    widthPoints = presentPP.PrimaryWidth;
                }
                else
                {
                    GetSizeFromGraphImage(grid, displaySettings, out widthPoints, out heightPoints);
                }
                CheckNotExceedSlide(displaySettings, true, ref widthPoints, ref heightPoints);
                presentPP.PrimaryHeight = heightPoints;
                presentPP.PrimaryWidth = widthPoints;

                float top;
                float left;
                // The stored location is reused only when the placement has one and the
                // persisted-location option is off; otherwise it is computed from the settings and
                // slide size, then stored.
                if (presentPP.LocationAvailable && !displaySettings.PowerPointDisplaySettings.RefreshUsingPersistedLocation)
                {
                    top = presentPP.PrimaryTop;
                    left = presentPP.PrimaryLeft;
                }
                else
                {
                    Utils.GetObjectLocation(displaySettings, presentPP.PrimaryWidth, presentPP.PrimaryHeight, 
                        _activeWindow.Presentation.PageSetup.SlideWidth,
                        _activeWindow.Presentation.PageSetup.SlideHeight,
                        out left, out top);
                    presentPP.PrimaryTop = top;
                    presentPP.PrimaryLeft = left;
                }
                string fileName = grid.ReportLoc.ReportInstance.ResultImageAttachment;
                // The picture is embedded rather than linked, so the presentation keeps it after
                // the file is deleted at the end of this method.
                imageShape = _activeSlide.Shapes.AddPicture(fileName, Office.MsoTriState.msoFalse,
                    Office.MsoTriState.msoTrue, left, top, widthPoints, heightPoints);
                imageShape.LockAspectRatio =
                    (displaySettings.PowerPointDisplaySettings.GraphDisplayOption == EnumScaleDisplayOption.SCALE_PROPORTIONAL && displaySettings.PowerPointDisplaySettings.GraphLockAspectRatio ?
                    Office.MsoTriState.msoTrue : Office.MsoTriState.msoFalse);

                // capture shape properties
                if (_refresh)
                {
                    // The old shape is read before DeleteShape removes it; the placement's IDs
                    // still refer to it at this point.
                    GetShapeInfo(presentPP.ResultsShape, grid.ReportLoc.ReportInstance.Guid);
                }

                // now delete the old object because we still have the numbers in memory
                DeleteShape(ref presentPP, true);

                presentPP.ResultsShapeName = imageShape.Name;
                presentPP.ResultShapeID = imageShape.Id;
                presentPP.ResultsShape = FindShape(_activeSlide.SlideID, imageShape.Id);
                presentPP.SlideNumber = _activeSlide.SlideID;
                if (_refresh)
                {
                    SetShapeInfo(presentPP.ResultsShape, grid.ReportLoc.ReportInstance.Guid);
                }

                if (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART || displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
                {
                    grid.GetDisplayableLimitsForExcel(ref _numberOfDisplayableRows, ref _numberOfDisplayableColumns);
                    float width;
                    float height;
                    PowerPoint.Shape deepCopiedDataShape;

                    if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
                    {
                        grid.Workbook.Worksheets[grid.SheetName].Activate();
                    }

                    if (!PlaceGridToClipboard(grid, pasteType, grid.ReportLoc.ReportInstance.Guid, out width, out height))
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowChartAsImage", grid.ReportLoc.ReportInstance.Guid, "Failed to paste object into PowerPoint");
                        return false;
                    }

                    if (!_refresh || displaySettings.PowerPointDisplaySettings.NonGraphRefreshUsingPersistedSize)
                    {
                        presentPP.SecondaryWidth = width;
                        presentPP.SecondaryHeight = height;
                    }
                    deepCopiedDataShape = null;
                    deepCopiedDataShape = Paste(displaySettings,
                                                ref presentPP,
                                                "data",
                                                pasteType,
                                                grid.ReportLoc.ReportInstance.Guid);
                    if (deepCopiedDataShape == null)
                    {
                        return false;
                    }
                    // Placed beside the image only when the placement has no stored location; with
                    // a stored location, Paste has already positioned it.
                    if (!presentPP.LocationAvailable)
                    {
                        deepCopiedDataShape.Top = presentPP.PrimaryTop;
                        deepCopiedDataShape.Left = presentPP.PrimaryLeft + presentPP.PrimaryWidth + 20;
                    }
                    if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
                    {
                        bool adjusted = AdjustValues(presentPP, false, grid, 0);
                    }
                }

                _activeSlide.Select();
                // The image file is removed only on success; an exception leaves it on disk.
                Utils.DeleteFile(fileName);

                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowChartAsImage", grid.ReportLoc.ReportInstance.Guid, "Failed to paste and position chart as image: " + exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Shows a PivotChart from a report grid. The chart is the primary shape, and with the
        /// grid-and-chart setting the pivot table is pasted as the secondary shape. On refresh, the
        /// old shapes are deleted by saved name at the end.
        /// </summary>
        private bool ShowPivotChart(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, string reportLayout, PresentationPowerPoint presentPP)
        {
            EnumPasteType pasteType = displaySettings.PowerPointDisplaySettings.PasteType;
            RenderExcelGridToPivot arP = null;
            string origPPTableShapeName = string.Empty;
            string origPPChartShapeName = string.Empty;
            float widthPoints;
            float heightPoints;

            try
            {
                arP = new RenderExcelGridToPivot();
                arP.Embedded = true;
                if (_refresh)
                {
                    arP.Refresh = true;
                    arP.PivotTableName = presentPP.PresentationExcel.PivotTableName;
                    arP.SheetNameForTable = presentPP.PresentationExcel.DisplaySheetName;
                    arP.PivotChartName = presentPP.PresentationExcel.ChartName;

                    //get shapename for graph and data table to delete later
                    origPPTableShapeName = presentPP.ResultsShapeName;
                    // The names are saved before being blanked, so the old shapes can still be
                    // found at the end of the method even though the placement no longer names
                    // them.
                    origPPChartShapeName = presentPP.SecondaryShapeName;
                    //setting to null inside this function but not using delete shape function
                    presentPP.ResultsShapeName = string.Empty;
                    presentPP.SecondaryShapeName = string.Empty;
                }
                arP.SheetNameForTable=presentPP.PresentationExcel.DataSheetName ;
                arP.CellNameForTable = presentPP.PresentationExcel.DataCellName ;
                arP.SheetNameForChart = presentPP.PresentationExcel.DisplaySheetName;
                arP.CellNameForChart = presentPP.PresentationExcel.DisplayCellName ;
                // Month, day, year and time to the second. Two renders in the same second get the
                // same identifier.
                arP.UniqueValueIdentifier = DateTime.Now.ToString("MMddyy_HHmmss");
                arP.ReportLayout = reportLayout;

                if (grid.ReportLoc.ReportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                if (!arP.Render(grid, displaySettings.PresentAs))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to render grid as PivotTable");
                    return false;
                }

                if (displaySettings.ReportDetailsOn)
                {
                    if (!displaySettings.ReportDetailsInComments ||
                        displaySettings.PowerPointDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT)
                    {
                        RenderDetailsToGrid details = new RenderDetailsToGrid();
                        details.InputReportingElement= grid.ReportLoc;
                        details.InputXMLFile= grid.LastXMLFile;
                        details.Workbook = grid.Workbook;
                        string info = details.RenderToText(displaySettings.ReportDetailLayout, _currentBlock);
                        arP.AddText(info, String.Empty);
                    }
                }

                presentPP.PresentationExcel.ChartName= arP.PivotChartName;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDispay.DisplayPowerPoint.ShowPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to render chart: " + exc.Message);
                return false;
            }

            try
            {
                presentPP.PresentationExcel.PivotTableName= arP.PivotTableName;
                pasteType = displaySettings.PowerPointDisplaySettings.PasteType;

                if (!PlacePivotChartToClipboard(arP, pasteType, grid.ReportLoc.ReportInstance.Guid, out widthPoints, out heightPoints))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to render chart");
                    return false;
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to copy to clipboard: " + exc.Message);
                return false;
            }

            try
            {
                // Uses the non-graph persisted-size option for the chart as well, so a PivotChart
                // follows the grid size settings.
                if (!_refresh || displaySettings.PowerPointDisplaySettings.NonGraphRefreshUsingPersistedSize)
                {
                    presentPP.PrimaryWidth = widthPoints;
                    presentPP.PrimaryHeight = heightPoints;
                }
                if (Paste(displaySettings, ref presentPP, String.Empty, pasteType, grid.ReportLoc.ReportInstance.Guid) == null)
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to render chart: " + exc.Message);
                return false;
            }

            try
            {
                if (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART
                    || displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
                {
                    grid.GetDisplayableLimitsForExcel(ref _numberOfDisplayableRows, ref _numberOfDisplayableColumns);
                    float width;
                    float height;
                    PowerPoint.Shape deepCopiedDataShape;

                    if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
                    {
                        // For OLE pastes, the pivot table's sheet is activated before copying, so
                        // the embedded object opens on the table.
                        grid.Workbook.Worksheets[arP.SheetNameForTable].Activate();
                    }
                    if (!PlacePivotTableToClipboard(arP, pasteType, grid.ReportLoc.ReportInstance.Guid, out width, out height))
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to paste object into PowerPoint");
                        return false;
                    }
                    if (!_refresh || displaySettings.PowerPointDisplaySettings.NonGraphRefreshUsingPersistedSize)
                    {
                        presentPP.SecondaryWidth = width;
                        presentPP.SecondaryHeight = height;
                    }
                    deepCopiedDataShape = null;
                    deepCopiedDataShape = Paste(displaySettings,
                                                ref presentPP,
                                                "data",
                                                pasteType,
                                                grid.ReportLoc.ReportInstance.Guid);
                    if (deepCopiedDataShape != null)
                    {
                        // Recorded again by name. The secondary shape reference is taken from the
                        // active slide's Shapes collection under that name.
                        presentPP.SecondaryShapeName = deepCopiedDataShape.Name;
                        presentPP.SecondaryResultShape = _activeSlide.Shapes[presentPP.SecondaryShapeName];
                    }
                    else
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to paste object into PowerPoint");
                        return false;
                    }
                    if (!presentPP.LocationAvailable)
                    {
                        deepCopiedDataShape.Top = presentPP.PrimaryTop;
                        deepCopiedDataShape.Left = presentPP.PrimaryLeft + presentPP.PrimaryWidth + 20;
                    }
                }
                
                //deleting former pp shape displaying data table and chart
                if (_refresh)
                {
                    PowerPoint.Shape deleteOrigPPShape = null;
                    int slideNum = presentPP.SlideNumber;
                    // FindShape by name returns null for an empty or unknown name, so nothing is
                    // deleted when the old shape is already gone. If the shape is found on another
                    // slide, slideNum is updated to that slide.
                    deleteOrigPPShape = FindShape(ref slideNum, origPPTableShapeName);

                    if (deleteOrigPPShape != null)
                    {
                        deleteOrigPPShape.Delete();
                    }

                    if (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART
                        || displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
                    {
                        slideNum = presentPP.SecondarySlideNumber;
                        deleteOrigPPShape = FindShape(ref slideNum, origPPChartShapeName);

                        if (deleteOrigPPShape != null)
                        {
                            deleteOrigPPShape.Delete();
                        }
                    }
                }

                _activeSlide.Select();
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to paste data into PowerPoint: " + exc.Message);
                return false;
            }

            return true;

        }

        /// <summary>
        /// Shows a pivot table from a report grid as the primary shape. Details are inserted above
        /// the table in the workbook, and the placement records the sheets and table size for later
        /// refreshes.
        /// </summary>
        private bool ShowPivotTable(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, string reportLayout, PresentationPowerPoint presentPP)
        {
            EnumPasteType pasteType = displaySettings.PowerPointDisplaySettings.PasteType;
            RenderExcelGridToPivot arP = null;
            PowerPoint.Shape pastedShape = null;

            try
            {
                arP = new RenderExcelGridToPivot();
                arP.Embedded = true;
                if (_refresh)
                { 
                    arP.Refresh = true;
                    arP.PivotTableName= presentPP.PresentationExcel.PivotTableName;
                    arP.SheetNameForTable= presentPP.PresentationExcel.DisplaySheetName;
                }
                arP.SheetNameForTable= presentPP.PresentationExcel.DisplaySheetName;
                arP.CellNameForTable =presentPP.PresentationExcel.DisplayCellName;
                arP.ReportLayout = reportLayout;
                arP.UniqueValueIdentifier = DateTime.Now.ToString("MMddyy_HHmmss");

                if (grid.ReportLoc.ReportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }
                if (!arP.Render(grid, displaySettings.PresentAs))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotTable", grid.ReportLoc.ReportInstance.Guid, "Failed to render grid as PivotTable");
                    return false;
                }

                arP.Workbook.Application.ActiveWindow.DisplayGridlines = false;
                if (displaySettings.ReportDetailsOn)
                {
                    if (!displaySettings.ReportDetailsInComments ||
                        displaySettings.PowerPointDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT)
                    {
                        RenderDetailsToGrid details = new RenderDetailsToGrid();
                        int numRows = 0;
                        details.InputReportingElement= grid.ReportLoc;
                        details.InputXMLFile= grid.LastXMLFile;
                        details.Workbook = grid.Workbook;
                        // Rows are inserted above the table cell, and the renderer's row count
                        // grows by the same number, so the table area it reports includes the
                        // details.
                        details.RenderInsert(arP.TableWorksheet, arP.CellNameForTable, displaySettings.ReportDetailLayout, _currentBlock, ref numRows);
                        arP.AddNumberOfRows(numRows);
                    }
                }

                presentPP.PresentationExcel.DisplaySheetName= arP.SheetNameForTable;
                presentPP.PresentationExcel.DataSheetName= grid.SheetName;
                presentPP.AreaOfPresentation.Rows = arP.TotalRowsOfPivotTable;
                presentPP.AreaOfPresentation.Columns = arP.TotalColumnsOfPivotTable;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotTable", grid.ReportLoc.ReportInstance.Guid, "Failed to render chart: " + exc.Message);
                return false;
            }

            try
            {
                presentPP.PresentationExcel.PivotTableName= arP.PivotTableName;
                pasteType = displaySettings.PowerPointDisplaySettings.PasteType;
                float widthPoints;
                float heightPoints;
                if (!PlacePivotTableToClipboard(arP, pasteType, grid.ReportLoc.ReportInstance.Guid, out widthPoints, out heightPoints))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotTable", grid.ReportLoc.ReportInstance.Guid, "Failed to render chart");
                    return false;
                }
                if (!_refresh || displaySettings.PowerPointDisplaySettings.NonGraphRefreshUsingPersistedSize)
                {
                    presentPP.PrimaryWidth = widthPoints;
                    presentPP.PrimaryHeight = heightPoints;
                }
                pastedShape = Paste(displaySettings, ref presentPP, string.Empty, pasteType, grid.ReportLoc.ReportInstance.Guid);
                if (pastedShape == null)
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotTable", grid.ReportLoc.ReportInstance.Guid, "Failed during paste: " + exc.Message);
                return false;
            }

            presentPP.ResultsShapeName = pastedShape.Name;
            // Paste has already stored the new shape ID, so this lookup finds the shape just
            // pasted.
            presentPP.ResultsShape = FindShape(_activeSlide.SlideID, presentPP.ResultShapeID);
            _activeSlide.Select();
            return true;
        }

        /// <summary>
        /// Shows a pivot table from CSV or ADO data as the primary shape; the pivot has already
        /// been built by the caller.
        /// </summary>
        private bool ShowPivotTable(RenderCSVADOToPivot pivot, ReportLocation reportLoc, PresentationPowerPoint presentPP)
        {
            EnumPasteType pasteType;
            object missing = System.Reflection.Missing.Value;
            PowerPoint.Shape pastedShape = null;

            try
            {
                // Gridlines are hidden only on first display. A refresh keeps whatever setting the
                // workbook window has.
                if (!_refresh)
                {
                    pivot.Workbook.Application.ActiveWindow.DisplayGridlines = false;
                }

                if (reportLoc.ReportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                if (reportLoc.DisplaySettings.ReportDetailsOn)
                {
                    if (!reportLoc.DisplaySettings.ReportDetailsInComments || 
                        reportLoc.DisplaySettings.PowerPointDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT)
                    {
                        // Writes the details into the pivot's workbook before the copy, so they
                        // are part of the pasted object.
                        WriteDetails(reportLoc, pivot);
                    }
                }

                pasteType = reportLoc.DisplaySettings.PowerPointDisplaySettings.PasteType;
                float widthPoints;
                float heightPoints;
                if (!PlacePivotTableToClipboard(pivot, pasteType, reportLoc.ReportInstance.Guid, out widthPoints, out heightPoints)) 
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotTable", reportLoc.ReportInstance.Guid, "Failed to render PivotTable");
                    return false;
                }
                if (!_refresh || reportLoc.DisplaySettings.PowerPointDisplaySettings.NonGraphRefreshUsingPersistedSize)
                {
                    presentPP.PrimaryWidth = widthPoints;
                    presentPP.PrimaryHeight = heightPoints;
                }
                pastedShape = Paste(reportLoc.DisplaySettings, ref presentPP, string.Empty, pasteType, reportLoc.ReportInstance.Guid);
                if (pastedShape == null)
                {
                    return false;
                }

                presentPP.ResultsShapeName = pastedShape.Name;
                presentPP.ResultsShape = FindShape(_activeSlide.SlideID, presentPP.ResultShapeID);
                _activeSlide.Select();

                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotTable", reportLoc.ReportInstance.Guid, exc.Message);
                return false;
            }

        }

        /// <summary>
        /// PivotChart from CSV or ADO data: the same steps as ShowPivotTable with the pivot's chart
        /// copied in place of its table. As for the grid PivotChart, its size follows the grid
        /// (non-graph) settings.
        /// </summary>
        private bool ShowPivotChart(RenderCSVADOToPivot pivot, ReportLocation reportLoc, PresentationPowerPoint presentPP)
        {
            try
            {
                if (reportLoc.ReportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                if (reportLoc.DisplaySettings.ReportDetailsOn)
                {
                    if (!reportLoc.DisplaySettings.ReportDetailsInComments ||
                        reportLoc.DisplaySettings.PowerPointDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT)
                    {
                        WriteDetails(reportLoc, pivot);
                    }
                }

                EnumPasteType pasteType = reportLoc.DisplaySettings.PowerPointDisplaySettings.PasteType;
                float widthPoints;
                float heightPoints;
                if (!PlacePivotChartToClipboard(pivot, pasteType, reportLoc.ReportInstance.Guid, out widthPoints, out heightPoints))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotChart", reportLoc.ReportInstance.Guid, "Failed to render PivotChart");
                    return false;
                }
                // Same size rule as the table variant: the copied size is stored unless a refresh
                // should keep the old one.
                if (!_refresh || reportLoc.DisplaySettings.PowerPointDisplaySettings.NonGraphRefreshUsingPersistedSize)
                {
                    presentPP.PrimaryWidth = widthPoints;
                    presentPP.PrimaryHeight = heightPoints;
                }
                if (Paste(reportLoc.DisplaySettings, ref presentPP, string.Empty, pasteType, reportLoc.ReportInstance.Guid) == null)
                {
                    return false;
                }
                _activeSlide.Select();

                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ShowPivotChart", reportLoc.ReportInstance.Guid, exc.Message);
                return false;
            }
        }

        /// <summary>
        /// this is *currently* an effort to get minimal Fill and Line information about
        /// the shape that was originally there as the most recent shape is going to go there
        /// but still needs to be customized.
        /// </summary>
        private void GetShapeInfo(PowerPoint.Shape shape, string guid)
        {
            _applyShapeProperties = true;
            try
            {
                // Above version 11, PickUp copies the whole format to PowerPoint's format
                // clipboard, and SetShapeInfo later uses Apply. If PickUp throws, for example
                // because the placement held no old shape, nothing is applied later.
                if (Utils.OfficeAppVersion > 11.0)
                {
                    shape.PickUp();
                    return;
                }
            }
            catch
            {
                _applyShapeProperties = false;
                return;
            }

            try
            {
                _fillBackColorRGB = shape.Fill.BackColor.RGB;
                _fillForeColorRGB = shape.Fill.ForeColor.RGB;
                _fillPattern = shape.Fill.Pattern;
                _fillGradientColorType = shape.Fill.GradientColorType;
                _fillGradientStyle = shape.Fill.GradientStyle;
                _fillGradientVariant = shape.Fill.GradientVariant;
                _fillPresetGradientType = shape.Fill.PresetGradientType;
                _fillTextureType = shape.Fill.TextureType;
                _fillTransparency = shape.Fill.Transparency;
                _fillVisible = shape.Fill.Visible;
                if (_fillGradientColorType == Office.MsoGradientColorType.msoGradientOneColor)
                {
                    // The degree exists only for one-colour gradients; for other gradient types
                    // the field keeps an older value, and SetShapeInfo does not use it.
                    _fillGradientDegree = shape.Fill.GradientDegree;
                }

                if (_fillTextureType == Office.MsoTextureType.msoTextureUserDefined)
                {
                    _fillTextureName = shape.Fill.TextureName;
                }
                else
                {
                    if (_fillTextureType == Office.MsoTextureType.msoTexturePreset)
                    {
                        _fillPresetTexture = shape.Fill.PresetTexture;
                    }
                }

                _pictureFormatBrightness = shape.PictureFormat.Brightness;
                _pictureFormatColorType = shape.PictureFormat.ColorType;
                _pictureFormatContrast = shape.PictureFormat.Contrast;
                _pictureFormatCropBottom = shape.PictureFormat.CropBottom;
                _pictureFormatCropLeft = shape.PictureFormat.CropLeft;
                _pictureFormatCropRight = shape.PictureFormat.CropRight;
                _pictureFormatCropTop = shape.PictureFormat.CropTop;
                _pictureFormatTransparentBackground = shape.PictureFormat.TransparentBackground;
                if (shape.PictureFormat.TransparentBackground == Office.MsoTriState.msoTrue)
                {
                    _pictureFormatTransparencyColor = shape.PictureFormat.TransparencyColor;
                }

                _lineBackColorRGB = shape.Line.BackColor.RGB;
                _lineForeColorRGB = shape.Line.ForeColor.RGB;
                _lineDashStyle = shape.Line.DashStyle;
                _linePattern = shape.Line.Pattern;
                _lineTransparency = shape.Line.Transparency;
                _lineVisible = shape.Line.Visible;
                _lineWeight = shape.Line.Weight;
                // Style and inset pen are read only above version 9.0; SetShapeInfo writes them
                // back under the same condition.
                if (Utils.OfficeAppVersion > 9.0)
                {
                    _lineStyle = shape.Line.Style;
                    _lineInsetPen = shape.Line.InsetPen;
                }
                _LockAspectRatio = shape.LockAspectRatio;
                _zorder = shape.ZOrderPosition;
            }
            catch (Exception exc)
            {
                // A failure partway through leaves some fields from this shape and some from an
                // earlier one; _applyShapeProperties stays true, so SetShapeInfo still applies
                // them.
                Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.GetShapeInfo", guid, exc.Message);
            }
        }

        /// <summary>
        /// this is *currently* an effort to apply minimal Fill and Line information about
        /// the shape that was originally there to the most recent shape.
        /// </summary>
        private void SetShapeInfo(PowerPoint.Shape shape, string guid)
        {
            try
            {
                if (!_applyShapeProperties)
                {
                    return;
                }

                // If Apply throws, the exception is logged and the method returns without the
                // field-by-field copy. Those fields were never filled on this version.
                if (Utils.OfficeAppVersion > 11.0)
                {
                    shape.Apply();
                    return;
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.SetShapeInfo", exc.Message);
                return;
            }

            try
            {
                shape.Fill.BackColor.RGB = _fillBackColorRGB;
                shape.Fill.ForeColor.RGB = _fillForeColorRGB;
                // A mixed pattern is not assigned back; the new shape keeps its own pattern in
                // that case.
                if (_fillPattern != Office.MsoPatternType.msoPatternMixed)
                {
                    shape.Fill.Patterned(_fillPattern);
                }
                // The gradient is rebuilt with the method that matches its colour type. Any other
                // type sets no gradient.
                if (_fillGradientColorType == Office.MsoGradientColorType.msoGradientOneColor)
                {
                    shape.Fill.OneColorGradient(_fillGradientStyle, _fillGradientVariant, _fillGradientDegree);
                }
                else
                {
                    if (_fillGradientColorType == Office.MsoGradientColorType.msoGradientTwoColors)
                    {
                        shape.Fill.TwoColorGradient(_fillGradientStyle, _fillGradientVariant);
                    }
                    else
                    {
                        if (_fillGradientColorType == Office.MsoGradientColorType.msoGradientPresetColors)
                        {
                            shape.Fill.PresetGradient(_fillGradientStyle, _fillGradientVariant, _fillPresetGradientType);
                        }
                    }
                }
                shape.Fill.Transparency = _fillTransparency;
                shape.Fill.Visible = _fillVisible;
                if (_fillTextureType == Office.MsoTextureType.msoTextureUserDefined)
                {
                    shape.Fill.UserTextured(_fillTextureName);
                }
                else
                {
                    if (_fillTextureType == Office.MsoTextureType.msoTexturePreset
                        && _fillPresetTexture != Office.MsoPresetTexture.msoPresetTextureMixed)
                    {
                        shape.Fill.PresetTextured(_fillPresetTexture);
                    }
                }

                shape.PictureFormat.Brightness = _pictureFormatBrightness;
                shape.PictureFormat.ColorType = _pictureFormatColorType;
                shape.PictureFormat.Contrast = _pictureFormatContrast;
                shape.PictureFormat.CropBottom = _pictureFormatCropBottom;
                shape.PictureFormat.CropLeft = _pictureFormatCropLeft;
                shape.PictureFormat.CropRight = _pictureFormatCropRight;
                shape.PictureFormat.CropTop = _pictureFormatCropTop;
                shape.PictureFormat.TransparentBackground = _pictureFormatTransparentBackground;
                if (shape.PictureFormat.TransparentBackground == Office.MsoTriState.msoTrue)
                {
                    shape.PictureFormat.TransparencyColor = _pictureFormatTransparencyColor;
                }

                shape.Line.BackColor.RGB = _lineBackColorRGB;
                shape.Line.ForeColor.RGB = _lineForeColorRGB;

                if (_lineDashStyle != Office.MsoLineDashStyle.msoLineDashStyleMixed)
                {
                    shape.Line.DashStyle = _lineDashStyle;
                }

                if (_linePattern != Office.MsoPatternType.msoPatternMixed)
                {
                    shape.Line.Pattern = _linePattern;
                }
                shape.Line.Transparency = _lineTransparency;
                shape.Line.Visible = _lineVisible;
                shape.Line.Weight = _lineWeight;
                if (Utils.OfficeAppVersion > 9.0)
                {
                    shape.Line.Style = _lineStyle;
                    shape.Line.InsetPen = _lineInsetPen;
                }
                shape.LockAspectRatio = _LockAspectRatio;

                // the following is very inefficient.  There doesn't seem to be any way to just set
                // the zorder - but it also doesn't seem to be an "expensive" operation.
                int currentZorder = shape.ZOrderPosition;
                // For example, a saved position of 2 with the new shape at 5 sends it backward
                // three times; a saved 6 with the shape at 4 brings it forward twice.
                if (_zorder < currentZorder)
                {
                    for (int i = 0; i < (currentZorder - _zorder); i++)
                    {
                        shape.ZOrder(Office.MsoZOrderCmd.msoSendBackward);
                    }
                }
                if (_zorder > currentZorder)
                {
                    for (int i = 0; i < (_zorder - currentZorder); i++)
                    {
                        shape.ZOrder(Office.MsoZOrderCmd.msoBringForward);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.SetShapeInfo", guid, exc.Message);
            }
            return;
        }

        /// <summary>
        /// Requires a running Excel and a prepared presentation, then gives the grid the Excel
        /// application to render into.
        /// </summary>
        internal override bool PrepareForExcelGrid(ref RenderReportXMLToExcelGrid grid)
        {
            if (_excelApp == null || !PrepareApplicationForData(grid.ReportLoc.ReportInstance.Guid))
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.PrepareForExcelGrid", grid.ReportLoc.ReportInstance.Guid, "Failed to prepare display for Excel grid");
                return false;
            }

            grid.Application = _excelApp;
            return true;
        }

        /// <summary>
        /// Same preparation as PrepareForExcelGrid, for a CSV grid.
        /// </summary>
        internal override bool PrepareForCSVGrid(ref RenderCSVToExcelGrid grid)
        {
            if (_excelApp == null || !PrepareApplicationForData(grid.InputInstance.Guid))
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.PrepareForCSVGrid", grid.ReportLoc.ReportInstance.Guid, "Failed to prepare display for Excel grid");
                return false;
            }

            grid.Application = _excelApp;
            return true;
        }

        /// <summary>
        /// Same preparation as PrepareForExcelGrid, for a pivot built from CSV or ADO data.
        /// </summary>
        internal override bool PrepareForPivot(ref RenderCSVADOToPivot pivot)
        {
            if (_excelApp == null || !PrepareApplicationForData(pivot.InputInstance.Guid))
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.PrepareForPivot", pivot.InputInstance.Guid, "Failed to prepare display for Excel grid");
                return false;
            }

            pivot.Application = _excelApp;
            return true;
        }

        /// <summary>
        /// PowerPoint allows moving the objects around, so in order to reset the information
        /// in the persistence information we need to go out and see where they are and then update
        /// the memory.  This will not change what is persisted - but will reset the info if the user
        /// wants to force persistence and doesn't want to refresh first.
        /// </summary>
        internal override bool ResetInformation(ref PresentationInformation pi)
        {
            // A null placement casts to null and returns false; a placement of another type throws
            // InvalidCastException outside the try blocks.
            PresentationPowerPoint presentPower = (PresentationPowerPoint)pi;
            if (presentPower == null)
            {
                return false;
            }

            // Primary and secondary are read in separate try blocks, so a missing primary shape
            // does not stop the secondary one from being read. Failures are logged, and the method
            // still returns true.
            try
            {
                int slideID = presentPower.SlideNumber;
                PowerPoint.Shape s = FindShape(slideID, presentPower.ResultShapeID);
                presentPower.PrimaryHeight = s.Height;
                presentPower.PrimaryWidth = s.Width;
                presentPower.PrimaryTop = s.Top;
                presentPower.PrimaryLeft = s.Left;
                presentPower.ResultsShape = s;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ResetInformation", exc.Message);
            }

            try
            {
                // The secondary slot is refreshed only when it has a name. Its lookup is by ID,
                // though.
                if (presentPower.SecondaryShapeName != null &&
                    presentPower.SecondaryShapeName.Length > 0)
                {
                    int slideID = presentPower.SecondarySlideNumber;
                    PowerPoint.Shape s = FindShape(slideID, presentPower.SecondaryShapeID);
                    presentPower.SecondarySlideNumber = slideID;
                    presentPower.SecondaryHeight = s.Height;
                    presentPower.SecondaryWidth = s.Width;
                    presentPower.SecondaryTop = s.Top;
                    presentPower.SecondaryLeft = s.Left;
                    presentPower.SecondaryResultShape = s;
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ResetInformation", exc.Message);
            }
            
            return true;
        }

        /// <summary>
        /// Covers the primary result with a text box showing a placeholder text built from the page
        /// name and block position; for example, page "Sales" and position 3 give the title "Sales
        /// (3)". The text box's name is stored so Clear can delete it later.
        /// </summary>
        internal override bool Placeholder(BlockLocation blockLoc, DisplaySettings displaySettings)
        {
            string col = string.Empty;
            string title = string.Empty;
            try
            {
                Block block = blockLoc.Block;

                title += blockLoc.Page.PageSpec.Name();
                title = title + " (" + block.PositionID.ToString() + ")";

                PresentationPowerPoint presentPower = (PresentationPowerPoint)blockLoc.Block.DisplayPlacement;
                ActivateSlide(presentPower, true);
                int slideID = presentPower.SlideNumber;
                PowerPoint.Shape pp = FindShape(slideID, presentPower.ResultShapeID);
                // The box takes the stored size and location; it is then moved to the current
                // shape's top and left in case the user moved the shape since it was stored.
                PowerPoint.Shape o = _activeSlide.Shapes.AddTextbox(
                                                                    Office.MsoTextOrientation.msoTextOrientationHorizontal,
                                                                    presentPower.PrimaryLeft,
                                                                    presentPower.PrimaryTop,
                                                                    presentPower.PrimaryWidth,
                                                                    presentPower.PrimaryHeight);
                presentPower.PrimaryPlaceholderShapeName = o.Name;
                PowerPoint.TextFrame txtFrm = o.TextFrame;
                col = Utils.GetEVRELOROfficeString("MOZ_PLACEHOLDER", title);
                txtFrm.TextRange.Text = col;
                o.Top = pp.Top;
                o.Left = pp.Left;
                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.Placeholder(blockLoc)", blockLoc.Block.Guid, "Placeholder failure: " + exc.Message);
                return false;
            }

        }

		/// <summary>
		/// Hides the primary and secondary result shapes instead of deleting them, then deletes any
		/// placeholder text boxes recorded for the block.
		/// </summary>
		internal override bool Clear(Block block, ReportingElement owner, DisplaySettings displaySettings, bool clearAll)
		{
            PresentationInformation wkbk = null;
            PresentationPowerPoint presentPower = null;
            PowerPoint.Shape pp;
            IAsyncResult ar = null;

            try
            {
                PowerPointUIInterface uii = (PowerPointUIInterface)BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface;

                wkbk = block.DisplayPlacement;
                presentPower = ValidateLocation_internal(wkbk, block.Guid);
                int slideID;
                slideID = presentPower.SlideNumber;
                pp = FindShape(slideID, presentPower.ResultShapeID);
                // BeginInvoke followed by WaitForHandle runs the UI interface's delegate and
                // blocks until it finishes, so the shape is hidden before the method continues.
                ar = uii.DelegateSetShapeVisible.BeginInvoke(pp, Office.MsoTriState.msoFalse, null, null);
                BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface.WaitForHandle(ar);

                // Secondary failures are logged inside their own try, so the primary placeholder
                // below is still deleted.
                if (presentPower.SecondaryShapeName != null && presentPower.SecondaryShapeName.Length > 0)
                {
                    try
                    {
                        slideID = presentPower.SecondarySlideNumber;
                        pp = FindShape(slideID, presentPower.SecondaryShapeID);
                        if (pp != null)
                        {
                            ar = uii.DelegateSetShapeVisible.BeginInvoke(pp, Office.MsoTriState.msoFalse, null, null);
                            uii.WaitForHandle(ar);
                        }
                        DeleteShape(presentPower.SecondarySlideNumber, presentPower.SecondaryPlaceholderShapeName);
                    }
                    catch (Exception exc)
                    {
                        Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.Clear", exc.Message);
                    }
                }
                DeleteShape(presentPower.SlideNumber, presentPower.PrimaryPlaceholderShapeName);
            }

            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.Clear)", block.Guid, "Failed to clear the block:  " + exc.Message);
                return false;
            }

            return true;
		}

		/// <summary>
		/// Clears every displayed block on every displayed page of the location. A null location
		/// returns true. Each block's own result is ignored, and only an exception while walking
		/// the pages returns false.
		/// </summary>
		internal override bool Clear(RSLocation rsLoc, bool clearAll)
		{
            Page page;
            Block block;
            DisplaySettings ds;
            string guid = (rsLoc != null) ? rsLoc.Guid.ToString() : string.Empty;

            try
            {
                if (rsLoc == null)
                {
                    return true;
                }

                if (rsLoc.ObjectInstance != null)
                {
                    guid = rsLoc.ObjectInstance.Guid;
                }

                ds = rsLoc.DisplaySettings;
                // DisplayedPages is walked as a dictionary; the page is taken from each entry's
                // Value.
                IEnumerator e = rsLoc.DisplayedPages.GetEnumerator();
                page = null;
                block = null;
                while (e.MoveNext())
                {
                    page = (Page)((DictionaryEntry)e.Current).Value;
                    for (int i = 0; i < page.DisplayedBlocks.Count; i++)
                    {
                        block = page.DisplayedBlocks.Item(i);
                        Clear(block, rsLoc, ds, clearAll);
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.Clear(rsLoc)", guid, "Unable to retrieve block:  " + exc.Message);
                return false;
            }

        }

        /// <summary>
        /// Clears the data inside the primary shape's embedded workbook. When no workbook can be
        /// retrieved, for example because the shape is a picture, the method falls back to Clear,
        /// which hides the shapes.
        /// </summary>
        internal override bool ClearData(Block block, DisplaySettings displaySettings, bool clearAll)
        {
            bool valid = true;

            Excel.Workbook wkbk = null;

            try
            {
                if (!RetrieveWorkbook((PresentationPowerPoint)block.DisplayPlacement, true, block.Guid, ref wkbk)) 
                {
                    return Clear(block, null, displaySettings, clearAll);
                }

                ClearExcelRendering clearR = new ClearExcelRendering();
                clearR.Application = _excelApp;
                clearR.Workbook = wkbk;
                clearR.Embedded = true;
                clearR.IncomingBlock = block;
                clearR.ClearAll = clearAll;
                clearR.ClearRangeOptions = EnumClearDelete.CLEAR_DATA;
                clearR.DisplaySettings = displaySettings;
                // On refresh, whether the chart object is cleared follows
                // ConfigOptions.OfficeChartRefreshFormatting; on a first display it is always
                // cleared.
                clearR.ClearChartObject = (_refresh ? ConfigOptions.OfficeChartRefreshFormatting : true);
                clearR.Refresh = _refresh;

                if (!clearR.Clear())
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ClearData", block.Guid, "Unable to clear block of data.");
                    valid = false;
                }

                // Deselecting leaves the embedded object that RetrieveWorkbook activated.
                _activeWindow.Selection.Unselect();
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ClearData", block.Guid, "Clear block failure: " + exc.Message);
                valid = false;
            }

            return (valid);
        }

		/// <summary>
		/// Deletes both result shapes by ID. DeleteShape handles its own errors. A null placement
		/// still fails, because reading its fields throws here, and the catch returns false.
		/// </summary>
		internal override bool Delete(Block block)
		{
            PresentationInformation wkbk = null;
            PresentationPowerPoint presentPower = null;
            try
            {
                wkbk = block.DisplayPlacement;
                presentPower = ValidateLocation_internal(wkbk, block.Guid);

                DeleteShape(ref presentPower, true);
                DeleteShape(ref presentPower, false);

            }
            catch
            {
                return false;
            }

            return true;
		}

        /// <summary>
        /// Finds a shape by ID in the presentation held by the UI interface. An ID of -1 returns
        /// null at once. When the slide lookup returns a slide, only that slide is searched; when
        /// it returns null, every slide is scanned. Both collections are indexed from 1, and the
        /// first match is returned.
        /// </summary>
        internal PowerPoint.Shape FindShape(int slideID, int shapeID)
        {
            if (shapeID != -1)
            {
                PowerPoint.Presentation pres = ((PowerPointUIInterface)BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface).ActivePresentation;
                PowerPoint.Slide s = pres.Slides.FindBySlideID(slideID);
                if (s != null)
                {
                    for (int i = 1; i <= s.Shapes.Count; i++)
                    {
                        PowerPoint.Shape p = s.Shapes.Item(i);
                        if (p.Id == shapeID)
                        {
                            return p;
                        }
                    }
                }
                else
                {
                    for (int i = 1; i <= pres.Slides.Count; i++)
                    {
                        s = pres.Slides.Item(i);
                        for (int j = 1; j <= s.Shapes.Count; j++)
                        {
                            if (s.Shapes.Item(j).Id == shapeID)
                            {
                                return s.Shapes.Item(j);
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Finds a shape by name. The stored slide is tried first; if the shape is not there, every
        /// slide is scanned and slideID is updated to the slide where it was found. Shapes.Item
        /// throws for an unknown name, so each miss is caught. An empty or null name returns null.
        /// </summary>
        internal PowerPoint.Shape FindShape(ref int slideID, string shapeName)
        {
            PowerPoint.Shape p = null;

            PowerPoint.Presentation pres;
            PowerPoint.Slide s;
            if (shapeName != null && shapeName.Length > 0)
            {
                pres = ((PowerPointUIInterface)BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface).ActivePresentation;
                s = pres.Slides.FindBySlideID(slideID);

                if (s != null)
                {
                    try
                    {
                        p = s.Shapes.Item(shapeName);
                        return p;
                    }
                    catch (Exception exc)
                    {
                        Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.FindShape", exc.Message);
                    }
                }
                for (int i = 1; i <=pres.Slides.Count; i++)
                {
                    s = pres.Slides.Item(i);
                    try
                    {
                        p = s.Shapes.Item(shapeName);
                        slideID = s.SlideID;
                        return p;
                    }
                    catch
                    {
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Chooses the primary or secondary slide and shape IDs from the placement and deletes that
        /// shape by ID.
        /// </summary>
        protected bool DeleteShape(ref PresentationPowerPoint presentPower, bool primary)
        {
            int slideID = -1;
            int shapeID = -1;
            if (primary)
            {
                slideID = presentPower.SlideNumber;
                shapeID = presentPower.ResultShapeID;
            }
            else
            {
                slideID = presentPower.SecondarySlideNumber;
                shapeID = presentPower.SecondaryShapeID;
            }

            return DeleteShape(slideID, shapeID);
        }

        /// <summary>
        /// The slide ID is passed to FindShape, which falls back to scanning all slides. A shape
        /// that is not found counts as success, and only an exception returns false.
        /// </summary>
        protected bool DeleteShape(int slideIndex, int shapeID)
        {
            try
            {
                PowerPointUIInterface uii = (PowerPointUIInterface)BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface;
                PowerPoint.Shape shapeToDelete = FindShape(slideIndex, shapeID);
                if (shapeToDelete != null)
                {
                    IAsyncResult ar = uii.DeleteShapeDelegate.BeginInvoke(shapeToDelete, null, null);
                    uii.WaitForHandle(ar);
                    
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        protected bool DeleteShape(int slideIndex, string shapeName)
        {
            try
            {
                PowerPointUIInterface uii = (PowerPointUIInterface)BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface;
                // slideIndex is a value parameter, so the slide ID that FindShape updates does not
                // reach the caller.
                PowerPoint.Shape shapeToDelete = FindShape(ref slideIndex, shapeName);
                if (shapeToDelete != null)
                {
                    IAsyncResult ar = uii.DeleteShapeDelegate.BeginInvoke(shapeToDelete, null, null);
                    uii.WaitForHandle(ar);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the old persistence text box of each displayed block and clears the reference,
        /// so it is not deleted twice. The first error stops the whole walk and is logged.
        /// </summary>
        internal void ClearOldPersistenceObjects(ReportLocation loc)
        {
            Page page;
            Block block;
            try
            {
                for (int i = 0; i < loc.DisplayedPages.Count; i++)
                {
                    page = loc.DisplayedPages.Item(i);
                    for (int j = 0; j < page.DisplayedBlocks.Count; j++)
                    {
                        block = page.DisplayedBlocks.Item(j);
                        PresentationPowerPoint presentPower = (PresentationPowerPoint)block.DisplayPlacement;
                        if (presentPower.OldPersistTextBox != null)
                        {
                            presentPower.OldPersistTextBox.Delete();
                            presentPower.OldPersistTextBox = null;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ClearOldPersistenceObjects", loc.Guid.ToString(), "Error clearing old objects: " + exc.Message);
            }
        }

        /// <summary>
        /// Only pages whose PersistStatus is false are processed, and each of their blocks goes
        /// through ClearPersistence.
        /// </summary>
        internal void ClearNoLongerPersistedObjects(ReportLocation loc)
        {
            Page page;
            Block block;
            try
            {
                for (int i = 0; i < loc.DisplayedPages.Count; i++)
                {
                    page = loc.DisplayedPages.Item(i);
                    if (!page.PersistStatus)
                    {
                        for (int j = 0; j < page.DisplayedBlocks.Count; j++)
                        {
                            block = page.DisplayedBlocks.Item(j);
                            ClearPersistence(block);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayPowerPoint.ClearNoLongerPersistedObjects", loc.Guid.ToString(), "Error clearning old objects: " + exc.Message);
            }
        }

        /// <summary>
        /// A shape that still exists and is visible keeps its place on the slide, and only its
        /// alternative text is cleared. A shape that exists but is hidden is deleted along with the
        /// secondary shape. When CheckValidAndVisible returns false, nothing is done. Exceptions
        /// return false.
        /// </summary>
        private bool ClearPersistence(Block block)
        {
            PresentationInformation wkbk = null;
            PresentationPowerPoint presentPower = null;
            try
            {
                wkbk = block.DisplayPlacement;
                presentPower = ValidateLocation_internal(wkbk, block.Guid);

                bool isVisible = false;
                if (CheckValidAndVisible(presentPower, ref isVisible))
                {
                    if (isVisible)
                    {
                        int slideID = presentPower.SlideNumber;
                        PowerPoint.Shape p = FindShape(slideID, presentPower.ResultShapeID);
                        p.AlternativeText = string.Empty;
                    }
                    else
                    {
                        // if it is still there but invisible - remove it.
                        DeleteShape(ref presentPower, true);
                        DeleteShape(ref presentPower, false);
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
