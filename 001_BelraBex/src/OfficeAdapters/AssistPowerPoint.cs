using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;

using ShockwaveFlashObjects;

using BelraBex;
using DBShim;
using OfficeAdapters.AdapterDisplay;
using OfficeAdapters.LogicClasses;
using MineVio;

namespace OfficeAdapters
{
	#region Class Definition
	/// <summary>
	/// The AssistPowerPoint class is the Assistant which is used if PowerPoint is the active application.
	/// </summary>
	internal class AssistPowerPoint : ApplicationAssistant
	{
		#region Constants

		private const string COMMENT_PREFIX = "MOI";
		private const float COMMENT_LOCATION_LEFT = -5; // In points
		/// <summary>
		/// Offsets are in points, relative to the top-left of the shape; a negative top puts the
		/// comment above the shape.
		/// </summary>
		private const float COMMENT_LOCATION_TOP = -20; // In points; -20 places it just above the top of the object, can be changed to -Placement.Height to place it just below the bottom, for example

		#endregion

		#region Declared Variables
		// The main PowerPoint Application object
		private Microsoft.Office.Interop.PowerPoint.Application _thePowerPointApp = null;
		// The stored value for display alerts
		private PpAlertLevel _displayAlerts;
		
		// menu items for PowerPoint
		protected CommandBarPopup _pictureEVRELORPopup = null;
		protected CommandBarPopup _oleObjectEVRELORPopup = null;
		protected CommandBar _oleObjectPopup = null;
		protected CommandBar _picturePopup = null;

		protected CommandBarControl _oleObjectPopupControl = null;
		protected CommandBarControl _picturePopupControl = null;

		protected bool _popupMenusLoaded = false;

		// PowerPoint-specific array of shortcut menu items
		private ArrayList _picturePopupMenus = new ArrayList();
		private ArrayList _oleObjectPopupMenus = new ArrayList();
		
		private int _lastSlideID = 0;
		private int _lastShapesCount = 0;
		private int _lastSlideCount = 0;
		private BlockLocation _lastSelectedBlockLocation = null;
		#endregion

		#region Public Constructors
		/// <summary>
		/// Constructor for AssistPowerPoint, which inherits from ApplicationAssistant.
		/// </summary>
		internal AssistPowerPoint()
		{
		}
		#endregion

		#region Protected Properties

		/// <summary>
		/// Returns the height of a flash display.
		/// </summary>
		internal override int FlashHeight
		{
			// Size comes from config and is in the same units the Flash renderer uses.
			get{return Kernel.ConfigOptions.PowerPointFlashHeight;}
		}
		
		/// <summary>
		/// Returns the width of a flash display.
		/// </summary>
		internal override int FlashWidth
		{
			get{return Kernel.ConfigOptions.PowerPointFlashWidth;}
		}

		internal override string FileName
		{
			get
			{			
				// Returns an empty string when there is no application or no active presentation,
				// and callers test its extension.
				if ((_thePowerPointApp != null) && (_thePowerPointApp.ActivePresentation != null))
				{
					return _thePowerPointApp.ActivePresentation.FullName;
				}
				return string.Empty;
			}
		}
		
		#endregion

		#region Public Methods
		/// <summary>
		/// This method takes the input table and other properties about the report to display and displays it.
		/// </summary>
		/// <param name="theReportInstance">Instance of the report being displayed.</param>
		/// <param name="theStartPosition">The PowerPoint-specific PresentationInformation instance.</param>
		/// <param name="reportLoc">The ReportLocation to return - set if already defined.</param>
		/// <param name="displaySettings">Display settings to use.</param>
		/// <returns>True if the display process was successful.</returns>
		public override bool RetrieveReportDisplay(ReportInstance theReportInstance,
			OfficeAdapters.AdapterDisplay.PresentationInformation theStartPosition,
			DisplaySettings displaySettings, ref ReportLocation reportLoc)
		{
			bool retrieveDisplayValue = false;
			try
			{
				// create an instance of the appropriate retrieval class
				if (displaySettings.PresentAs != EnumPresentAs.PRESENTAS_FLASH
					&& displaySettings.PresentAs != EnumPresentAs.PRESENTAS_FLASH_IMPLICIT
					&& displaySettings.PresentAs != EnumPresentAs.PRESENTAS_CUSTOM_FLASH
					&& displaySettings.PresentAs != EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)
				{
					// create a report refresh class?
					RetrievalReport_PowerPoint retPP = new RetrievalReport_PowerPoint();
					retPP.Initialize(_displayHelper);
					
					// set the input values
					retPP.InputReportInstance = theReportInstance;
					retPP.InputStartPosition = theStartPosition;
					retPP.InputDisplaySettings = displaySettings;
					
					// do the retrieval and rendering
					if (retPP.Retrieve() == false)
					{
						reportLoc = null;
						retrieveDisplayValue = false;
					}
					else
					{
						reportLoc = retPP.OutputReportLocation;
						retrieveDisplayValue = true;
					}
				}
				else
				{
					// already rendered, insert the flash display
					if (!_displayHelper.VerifyDisplayPlacement(theStartPosition, theReportInstance.Guid))
					{
						return false;
					}

					// init the reporting element
					if (reportLoc == null)
					{
						reportLoc = new ReportLocation();
					}
					reportLoc.ReportInstance = theReportInstance;
					reportLoc.DisplaySettings = displaySettings;
					reportLoc.LastUpdateTime = DateTime.Now.ToString();
					RenderFlashToPowerPoint renderFlash = new RenderFlashToPowerPoint();
					renderFlash.PresentInfo = theStartPosition;
					renderFlash.ReportingElement = reportLoc;
					if (renderFlash.Render() == false)
					{
						Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AssistPowerPoint.RetrieveReportDisplay", theReportInstance.Guid, "Failed to prepare Flash display for PowerPoint");
						retrieveDisplayValue = false;
					}
					else
					{
						retrieveDisplayValue = true;

						// add a location for this one
						BlockLocation blockLoc = new BlockLocation();
						blockLoc.ReportElement = reportLoc;
						blockLoc.Page = null;
						blockLoc.Block = null;
						Page page = new Page();
						// A Flash view always takes one page with one block, whose placement is
						// the start position; later lookups read page 0, block 0.
						Block block = new Block(1, theReportInstance.Guid);
						block.DisplayPlacement = theStartPosition;
						page.DisplayedBlocks.Add(block);
						reportLoc.DisplayedPages.Add(page, false);
					}
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AssistPowerPoint.RetrieveReportDisplay", theReportInstance.Guid, ex.Message);
				retrieveDisplayValue = false;
			}

			return retrieveDisplayValue;
		}
		
		/// <summary>
		/// Performs any cleanup necessary before this application assistant is destroyed.
		/// </summary>
		public override void Cleanup()
		{	
			base.Cleanup();

			// check to kill the PowerPoint application process
			DisplayPowerPoint displayHelper = null;
			// The helper's process is ended before toolbar settings are saved, and it is skipped
			// when there is no helper.
			if (_displayHelper != null)
			{
				displayHelper = (DisplayPowerPoint) _displayHelper;
				displayHelper.KillProcess();
			}
			// write out config data specific to the toolbar
			if (_toolbar != null)
			{
				// The toolbar may already be gone during shutdown; a failure here is only logged.
				try
				{
					ConfigOptions.PowerPointToolbarRowIndex = _toolbar.RowIndex;
					ConfigOptions.PowerPointToolbarLeft = _toolbar.Left;
					ConfigOptions.ShowOfficeToolbar = _toolbar.Visible;
				}
				catch(Exception ex)
				{
					Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AssistPowerPoint.Cleanup", ex.Message);
				}
			}
		}
		
		/// <summary>
		///  Turns off alerts in PowerPoint.  This is done when displaying alerts is not prefered, to prevent alerts from popping up.
		///  Also sets the variable displayAlerts to the return value of setting alerts to false, so the application alerts can
		///  be reinstated at a later time with a call to ResetAlerts().
		/// </summary>
		public override void TurnOffAlerts()
		{
			try
			{
				// The current level is saved for ResetAlerts; calling this twice in a row saves
				// None and loses the original level.
				_displayAlerts = _thePowerPointApp.DisplayAlerts; // Save the current alert setting for resetting later
				_thePowerPointApp.DisplayAlerts = PpAlertLevel.ppAlertsNone;
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AssistPowerPoint.TurnOffAlerts", ex.Message);
			}
		}

		/// <summary>
		/// Resets alerts in the application after they have been turned off with a call to TurnOffAlerts.
		/// </summary>
		public override void ResetAlerts()
		{
			try
			{
				// Restores whatever TurnOffAlerts last saved; if TurnOffAlerts never ran, this is
				// the enum default.
				_thePowerPointApp.DisplayAlerts = _displayAlerts;
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AssistPowerPoint.ResetAlerts", ex.Message);
			}
		}
		
		/// <summary>
		/// This method saves the active presentation.
		/// </summary>
		public override void Save()
		{
			try
			{
				if(_thePowerPointApp.ActivePresentation != null)
				{
					// Save runs only when there are unsaved changes, so an unchanged presentation
					// keeps its timestamp.
					if (_thePowerPointApp.ActivePresentation.Saved == Microsoft.Office.Core.MsoTriState.msoFalse)
					{
						_thePowerPointApp.ActivePresentation.Save();
					}
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AssistPowerPoint.Save", ex.Message);
			}
		}
		
		/// <summary>
		/// This method displays a warning message that the package utility can not be invoked while the presentation is open.
		/// </summary>
		/// <returns>True if the presentation was successfully closed.</returns>
		public override bool DisplayPackageUtilityWarningMessage(out string filename)
		{
			object missing = Type.Missing; // for blank object fields
			bool returnValue = true;
			filename = string.Empty;

			try
			{
				if(_thePowerPointApp.ActivePresentation != null)
				{
					System.Windows.Forms.DialogResult result = Utils.DisplayEVRELOROfficeQuestion((Form) null, Utils.GetEVRELOROfficeString("MOZ_CLOSE_PRESENTATION_FOR_PACKAGE_UTILITY"),
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, DialogResult.Yes, Kernel.ConfigOptions.MessageCloseDocumentForPackageUtility);
					if (result == DialogResult.Yes)
					{
						// A file name is returned only if the presentation has an extension, which
						// means it was saved at least once.
						if ((Path.GetExtension(FileName)).Length > 0)
						{
							filename = FileName;
						}
						if(_thePowerPointApp.ActivePresentation.Saved == Microsoft.Office.Core.MsoTriState.msoFalse)
						{
							// only do the special save dialog trick if we don't have an appPath and file saved
							if (Kernel.ApplicationAssistant.ApplicationPath == null
								|| Kernel.ApplicationAssistant.ApplicationPath.Length == 0
								|| _thePowerPointApp.ActivePresentation.Path == null
								|| _thePowerPointApp.ActivePresentation.Path.Length == 0)
							{
								SaveFileDialog sfd = new SaveFileDialog();
								sfd.FileName = _thePowerPointApp.ActivePresentation.FullName;
								sfd.AddExtension = true;
								sfd.CheckFileExists = false;
								sfd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
								// Versions below 12 use the older binary format and its filter; 12
								// and above use pptx.
								if (Utils.OfficeAppVersion < 12)
								{
									sfd.DefaultExt = "ppt";
									sfd.Filter = Utils.GetEVRELOROfficeString("MOZ_POWERPOINT_FILTER");
								}
								else // 2007 and beyond version
								{
									sfd.DefaultExt = "pptx";
									sfd.Filter = Utils.GetEVRELOROfficeString("MOZ_POWERPOINT_2007_FILTER");
								}
								sfd.FilterIndex = 1;
								// If the dialog is canceled, nothing is saved or closed and false
								// is returned.
								if (sfd.ShowDialog() != DialogResult.OK)
								{
									return false;
								}

								// cast needed to reach SaveAs
								Microsoft.Office.Interop.PowerPoint._Presentation pres = _thePowerPointApp.ActivePresentation as Microsoft.Office.Interop.PowerPoint._Presentation;
								pres.SaveAs(sfd.FileName, PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoTrue);
							}
							else
							{
								_thePowerPointApp.ActivePresentation.Save();
							}
						}
						// Declining to save still closes the presentation; only Cancel keeps it
						// open and returns false.
						_thePowerPointApp.ActivePresentation.Close();
					}
					else if (result == DialogResult.Cancel)
					{
						// Cancel returns false; an exception is logged and the method still
						// returns true.
						returnValue = false;
					}
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AssistPowerPoint.DisplayPackageUtilityWarningMessage", ex.Message);
			}

			return returnValue;
		}

		/// <summary>
		/// Keeps the PowerPoint application, creates the display helper, UI interface and
		/// persistence manager for it, and joins the presentation-open, selection-change and
		/// right-click events.
		/// </summary>
		public override bool SetOfficeApplication(object application)
		{
			try
			{
				_application = application;
				_thePowerPointApp = (Microsoft.Office.Interop.PowerPoint.Application)application;

				_reportingManager.PersistMgr = new PersistPowerPoint();
				_officeUIInterface = new PowerPointUIInterface();
				_displayHelper = new DisplayPowerPoint();
				_displayHelper.AppAssistant = this;

				EApplication_Event powerPointEvents = _thePowerPointApp;
				powerPointEvents.PresentationOpen += new EApplication_PresentationOpenEventHandler(PresentationOpen);
				powerPointEvents.WindowSelectionChange += new EApplication_WindowSelectionChangeEventHandler(SelectionChange);
				powerPointEvents.WindowBeforeRightClick += new EApplication_WindowBeforeRightClickEventHandler(BeforeRightClick);
				return true;
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistPowerPoint.SetOfficeApplication", ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Creates the add-in toolbar through PowerPoint's command bars where it was last left.
		/// </summary>
		public override bool MakeToolbar(string toolbarName)
		{
			return MakeToolbar(_thePowerPointApp.CommandBars, toolbarName, ConfigOptions.PowerPointToolbarRowIndex, ConfigOptions.PowerPointToolbarLeft);
		}

		/// <summary>
		/// Adds the add-in menu to PowerPoint's menu bar.
		/// </summary>
		public override bool MakeMenubar(string menubarName)
		{
			return MakeMenubar(_thePowerPointApp.CommandBars.ActiveMenuBar, menubarName, "MozartAddIn.MozartAddIn.PowerPointMenubar");
		}

		/// <summary>
		/// This method tells PowerPoint to update the menubar, using names stored
		/// in the configOptions class.
		/// Because of the dissonance between the menu item captions and the menu owners captions, we try the
		/// menu item captions to find the right menu, and then set them.
		/// </summary>
		/// <returns>True if the menubar was successfully updated.</returns>
		public override bool UpdateMenubar()
		{
			try
			{
				_browseMenuItem.Caption = Utils.CallaViaMenuItemName;
				_refreshMenuItem.Caption = Utils.RefreshPowerPointMenuItemName;
				_reportsMenuItem.Caption = Utils.ReportsMenuItemName;
				_optionsMenuItem.Caption = Utils.OptionsMenuItemName;
				_helpMenuItem.Caption = Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_HELP", Utils.ProductName);
				_helpAboutMenuItem.Caption = Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_ABOUT", Utils.ProductName);
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistPowerPoint.UpdateMenubar", ex.Message);
			}
			// Always returns true; a caption failure is only logged.
			return true;
		}
		
		/// <summary>
		/// This method is used to create the CallaVia shortcut menu.  This loops through the command bars to find the
		/// appropriate one and configures its color.
		/// </summary>
		/// <param name="menubarName">Name of the CallaVia menubar, which is "CallaVia" by default.</param>
		/// <returns>True if the shortcut menus were successfully enabled.</returns>
		public override bool MakeShortcutMenus(string menubarName)
		{
			bool makeShortcutMenusReturnValue = true;
			object missing = Type.Missing;
			
			CommandBar oMenu = null;
			CommandBar oMenu1 = null;
			
			try
			{
				for (int x = 1; x <= _thePowerPointApp.CommandBars.Count; x++)
				{
					// according to PowerPoint's .NET help file, the ids are not necessarily unique,
					//  so name matching should be used instead... but the only identifiable thing to
					//  go by is the control inside it
					if ((_thePowerPointApp.CommandBars[x].Name == "Pictures Context Menu") && (oMenu == null)) //object name
					{
						oMenu = _thePowerPointApp.CommandBars[x];
					}
					if ((_thePowerPointApp.CommandBars[x].Name == "OLE Object") && (oMenu1 == null))
					{
						oMenu1 = _thePowerPointApp.CommandBars[x];
					}
				}

				// Create and place the menu
				if(oMenu != null)
				{
					_pictureEVRELORPopup = MakeShortcutMenu(oMenu, menubarName, _picturePopupMenus);
				}
				if(oMenu1 != null)
				{
					_oleObjectEVRELORPopup = MakeShortcutMenu(oMenu1, menubarName, _oleObjectPopupMenus);
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistPowerPoint.MakeShortcutMenus", ex.Message);
				makeShortcutMenusReturnValue = false;
			}
			return makeShortcutMenusReturnValue;
		}

		/// <summary>
		/// This method is used to retrieve the menus for PowerPoint.
		/// </summary>
		private void GetOfficePopupMenus()
		{
			// only do it the first time we ask for it
			if (!_popupMenusLoaded)
			{
				_popupMenusLoaded = true;
				try
				{
					// find the right command bars firsts
					for (int x = 1; x <= _thePowerPointApp.CommandBars.Count; x++)
					{
						// according to PowerPoint's .NET help file, the ids are not necessarily unique,
						//  so name matching should be used instead... but the only identifiable thing to
						//  go by is the control inside it
						if (_thePowerPointApp.CommandBars[x].Id == 235) //object "OLE Object"
						{
							_oleObjectPopup = _thePowerPointApp.CommandBars[x];
							_oleObjectPopupControl = _oleObjectPopup.Controls[Utils.MenubarName];
						}
						if (_thePowerPointApp.CommandBars[x].Id == 65) // object name "Pictures Context Menu"
						{
							_picturePopup = _thePowerPointApp.CommandBars[x];
							_picturePopupControl = _picturePopup.Controls[Utils.MenubarName];
						}
					}
				}
				catch(Exception ex)
				{
					Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistPowerPoint.GetOfficePopupMenus",
						"Error getting command bars: " + ex.Message);
				}
			}
		}

		/// <summary>
		/// Enables the shortcut menus for the application being used.
		/// </summary>
		/// <param name="enable">True to enable.</param>
		internal override void EnableShortcutMenus(bool enable)
		{
			try
			{
				// fill the popup menu structures if not yet done
				GetOfficePopupMenus();

				// make them visible if they are set thusly
				if (_oleObjectPopupControl != null)
				{
					_oleObjectPopupControl.Visible = enable;
					// Submenu items are shown only when enabling; hiding the parent control is
					// enough to hide them.
					if (enable)
					{
						EnableSubMenus(_oleObjectPopupMenus, enable);
					}
				}
				if (_picturePopupControl != null)
				{
					_picturePopupControl.Visible = enable;
					if (enable)
					{
						EnableSubMenus(_picturePopupMenus, enable);
					}
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistPowerPoint.EnableShortcutMenus", ex.Message);
			}
		}

		/// <summary>
		/// Enable or disable the given submenus.
		/// </summary>
		/// <param name="submenus">Array of submenus to enable or disable.</param>
		/// <param name="enable">True or false.</param>
		protected void EnableSubMenus(ArrayList submenus, bool enable)
		{
			try
			{
				// disable all of the submenu items
				Microsoft.Office.Core.CommandBarButton button;
				for (int i=0; i<submenus.Count; i++)
				{
					button = (Microsoft.Office.Core.CommandBarButton) submenus[i];
					// Index 12 is the URL item; it is shown only when a web URL is configured, so
					// the order of items in the submenu lists must not change.
					if (i == 12)
					{
						// special case for URL
						if (Kernel.ConfigOptions.WebURL != null && Kernel.ConfigOptions.WebURL.Length > 0)
						{
							button.Visible = enable;
						}
						else
						{
							button.Visible = false;
						}
					}
					else
					{
						button.Visible = enable;
					}
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistPowerPoint.EnableSubMenus", ex.Message);
			}
		}

		/// <summary>
		/// The handler that is triggered when report properties are being changed.
		/// </summary>
		/// <param name="barButton">The button that is clicked.</param>
		/// <param name="someBool"></param>
		public override void Report_Properties_Click(CommandBarButton barButton, ref bool someBool)
		{
			try
			{
				BlockLocation blockLocation = FindBlockAtCurrentLocation();
				if (blockLocation != null)
				{
					ReportingElement element = blockLocation.ReportElement;
					PresentationPowerPoint pp = (PresentationPowerPoint) blockLocation.Block.DisplayPlacement;
					
					// display the properties dialog
					PowerPointReportProperties[] properties = new PowerPointReportProperties[1];
					string[] queryStrings = new string[1];
					// populate the details
					PowerPointReportProperties props = new PowerPointReportProperties();
					props.PopulateReportProperties(blockLocation);
					properties[0] = props;
					queryStrings[0] = blockLocation.ReportElement.QueryString;
					PropertiesDialog dlg = new PropertiesDialog();
					dlg.DefineSelectedObjects(properties);
					dlg.DefineQueryString(queryStrings);
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						// The element is marked dirty as soon as OK is pressed, even if the user
						// then declines the clear warning.
						element.State = EnumDSSDisplayStates.DISPLAY_STATE_DIRTY;
						props = (PowerPointReportProperties) properties[0];
						bool hasAskedAboutExcelSheet = false;
						bool continueChanging = true;

						// determine if we should clear the div queue for this report
						if (props.DetermineReportClearRequired(blockLocation))
						{
							// This is always false on the first check, so the clear warning is
							// shown once for each dialog confirmation.
							if (hasAskedAboutExcelSheet == false)
							{
								hasAskedAboutExcelSheet = true;
								continueChanging = props.DisplayClearReportWarning();
							}

							if (continueChanging)
							{
								ReportingElements dirtyElements = new ReportingElements();
								dirtyElements.Add(element, false);
								ClearLocations(dirtyElements, false);
							}
						}

						if (continueChanging)
						{
							// When the clear warning was shown and accepted, the Excel sheet name
							// is reset so the refreshed content picks a new sheet.
							if (hasAskedAboutExcelSheet)
							{
								pp.PresentationExcel.DisplaySheetName = String.Empty;
							}
							props.SaveReportProperties(element, pp);
							dlg.SaveReportDetails();
							Persist(element);
						}
					}
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistPowerPoint.Report_Properties_Click", ex.Message);
			}
		}
		
		/// <summary>
		/// Determines the current PowerPoint presentation to display within.  This implements a heuristic to move shapes 
		/// after they are placed so they are not in the same location as previous shapes.
		/// </summary>
		/// <param name="currentReport">The report being presented.</param>
		/// <param name="previousLocation">The report's previous location.</param>
		/// <param name="thePI">The current PI that we determine to use.</param>
		/// <returns>True if successful.</returns>
		public override bool DeterminePresentation(ReportInstance currentReport, ReportingElement previousLocation, out OfficeAdapters.AdapterDisplay.PresentationInformation thePI)
		{
			return DeterminePresentation(previousLocation, out thePI);
		}

		/// <summary>
		/// Determines the current PowerPoint presentation to display within.  This implements a heuristic to move shapes 
		/// after they are placed so they are not in the same location as previous shapes.
		/// </summary>
		/// <param name="currentReport">The report being presented.</param>
		/// <param name="previousLocation">The report's previous location.</param>
		/// <param name="thePI">The current PI that we determine to use.</param>
		/// <returns>True if successful.</returns>
		public override bool DeterminePresentation(RSDocumentInstance currentReport, ReportingElement previousLocation, out OfficeAdapters.AdapterDisplay.PresentationInformation thePI)
		{
			return DeterminePresentation(previousLocation, out thePI);
		}
		
		/// <summary>
		/// Determines the current PowerPoint presentation to display within.  This implements a heuristic to move shapes 
		/// after they are placed so they are not in the same location as previous shapes.
		/// </summary>
		/// <param name="previousLocation">The report's previous location.</param>
		/// <param name="thePI">The current PI that we determine to use.</param>
		/// <returns>True if successful.</returns>
		public bool DeterminePresentation(ReportingElement previousLocation, out OfficeAdapters.AdapterDisplay.PresentationInformation thePI)
		{
			PresentationPowerPoint pPI = new PresentationPowerPoint();

			// get the presentation behavior to use
			if (previousLocation == null)
			{	// adding New
				pPI.PresentationOption = Kernel.ConfigOptions.PowerPointPlacementResult;
			}
			else
			{	// adding anotherwhen a report has already been retrieved and should be handled
				// differently than adding a report for the first time
				pPI.PresentationOption = Kernel.ConfigOptions.PowerPointMultiplePlacementResult;
				// Only the same-slide option gets an offset; other placement options leave the
				// position to the placement logic.
				if (pPI.PresentationOption == EnumResultPlacement.PLACEMENT_POWERPOINT_SAME_SLIDE)
				{
					// put it one inch to the right and down of the last one unless we are up against the side of the slide
					// actually should be a guess at the slide dimensions since I heard these may change depending on your printer
					// stated dimension in PowerPoint is 540 x 720 (actually 720.1)
					// but we really are dealing with sizes of shapes (not the entire slide) so we just want to not place the next slide right on top of the previous
					// underneath is assumed that we are dealing with PowerPoint 97+ implying 96dpi, so 1 inch is about 40 pixels
					const int OLE_OBJECT_HEIGHT = 10; 
					const int OLE_OBJECT_WIDTH = 10;
					float top = OLE_OBJECT_HEIGHT;
					float left = OLE_OBJECT_WIDTH;

					try
					{
						PresentationPowerPoint previousPPoint = (PresentationPowerPoint) previousLocation.DisplayedPages.GetFirstPage().DisplayedBlocks.GetFirstBlock().DisplayPlacement;
						PresentationPowerPoint lastPPoint = (PresentationPowerPoint) previousLocation.DisplayedPages.GetLastPage().DisplayedBlocks.GetLastBlock().DisplayPlacement;

						// only do if we are not up against the bottom and right edges of report
						if ((lastPPoint.PrimaryTop < 500) && (lastPPoint.PrimaryLeft < 400))
						{
							top = lastPPoint.PrimaryTop + OLE_OBJECT_HEIGHT;
							left = lastPPoint.PrimaryLeft + OLE_OBJECT_WIDTH;
						}
						else
						{
							// if we are up against the bottom, just go as far away from top of last result as will fit in 500pt (just placing)
							if (lastPPoint.PrimaryTop > 500)
							{
								left = previousPPoint.PrimaryLeft + OLE_OBJECT_WIDTH * 4;
								top = previousPPoint.PrimaryTop;
							}

							// if we are up against the right side, just go as far away from left as will fit in 400pt (placing)
							if (lastPPoint.PrimaryLeft > 400)
							{
								left = previousPPoint.PrimaryLeft;
								top = previousPPoint.PrimaryTop + OLE_OBJECT_HEIGHT * 4;
							}
						}
					}
					catch(Exception ex)
					{
						Logger.WriteLogEntry("Execution", "Error", "OfficeAdapters.AssistPowerPoint.DeterminePresentation", "Could not apply heuristics for due to invalid previous location: " + ex.Message);
					}

					pPI.PrimaryTop = top;
					pPI.PrimaryLeft = left;
				}
			}
			thePI = pPI;
			return true;
		}

		/// <summary>
		/// Deletes all report locations in the given collection. Optionally displays a progress dialog.
		/// </summary>
		/// <param name="locations">List of report locations to delete.</param>
		/// <param name="showProgress">True to show progress.</param>
		/// <returns>True if the delete operation was successful.</returns>
		public override bool DeleteLocations(ReportingElements locations, bool showProgress)
		{
			// The dialog is built even when no progress is shown, so that it can parent the
			// continue question.
			WaitDialog progressDlg = new WaitDialog(string.Empty, 1, locations.Count);
			bool deleteResult = false;
		
			try
			{
				if (showProgress)
				{
					progressDlg.Display();
				}
				UpdateScreen(false);
				ReportingElement element;
				for (int i=0; i<locations.Count; i++)
				{
					element = locations.Item(i);
					// A failed clear asks whether to go on only when more items remain; the
					// current element is deleted from the manager either way, unless the user
					// stops.
					if(element.ClearDisplay(_displayHelper, true) == false)
					{
						// On the last item there is nothing left to cancel, so no question is
						// asked.
						if (i < locations.Count - 1)
						{
							if (DialogResult.No == Utils.DisplayEVRELOROfficeQuestion(progressDlg, Utils.GetEVRELOROfficeString("MOZ_QUESTION_CONTINUE_DELETING", element.Name),
								MessageBoxButtons.YesNo, MessageBoxIcon.Question, DialogResult.Yes, Kernel.ConfigOptions.MessageContinueDelete))
							{
								// Cancel the rest of the deleted ones
								break;
							}
						}
					}
					_reportingManager.Delete(element);
					if (showProgress)
					{
						progressDlg.UpdateProgress(i+1);
					}
				}
				deleteResult = true;
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.AssistPowerPoint.DeleteLocations", ex.Message);
				deleteResult = false;
			}
			finally
			{
				if (showProgress)
				{
					progressDlg.Conceal();
				}
				UpdateScreen(true);
			}
			return deleteResult;
		}

		/// <summary>
		/// Clears all report locations in the given collection, not removing them from the tracking object.  
		/// Optionally displays a progress dialog.
		/// </summary>
		/// <param name="locations">List of report locations to delete.</param>
		/// <param name="showProgress">True to show progress.</param>
		/// <returns>True if the clear operation was successful.</returns>
		public override bool ClearLocations(ReportingElements locations, bool showProgress)
		{
			WaitDialog progressDlg = new WaitDialog(string.Empty, 1, locations.Count);			
			bool clearLocationsResult = false;
			ReportingElement element;
			bool applyFormats = false;
		
			try
			{
				if (showProgress)
				{
					progressDlg.Display();
				}
				UpdateScreen(false);
				for (int i=0; i<locations.Count; i++)
				{
					element = locations.Item(i);
					DisplayPowerPoint renderer = (DisplayPowerPoint) _displayHelper;
					// Whether formats are reapplied on clear follows each element's own display
					// settings.
					applyFormats = element.DisplaySettings.ApplyEVRELORFormats;
					if(element.ClearDisplay(_displayHelper, applyFormats) == false)
					{
						// As in DeleteLocations, the question is skipped on the last element, and
						// a failed clear is still persisted.
						if (i < locations.Count - 1)
						{
							if (DialogResult.No == Utils.DisplayEVRELOROfficeQuestion(progressDlg, Utils.GetEVRELOROfficeString("MOZ_QUESTION_CONTINUE_DELETING", element.Name),
								MessageBoxButtons.YesNo, MessageBoxIcon.Question, DialogResult.Yes, Kernel.ConfigOptions.MessageContinueDelete))
							{
								// Cancel the rest of the deleted ones
								break;
							}
						}
					}
					Persist(element);
					if (showProgress)
					{
						progressDlg.UpdateProgress(i+1);
					}
				}
				clearLocationsResult = true;
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.AssistPowerPoint.ClearLocations", ex.Message);
				clearLocationsResult = false;
			}
			finally
			{
				if (showProgress)
				{
					progressDlg.Conceal();
				}
				UpdateScreen(true);
			}
			return clearLocationsResult;
		}
		
		/// <summary>
		/// Takes the user to the given location in a PowerPoint report by finding the ppoint object and selecting it.
		/// </summary>
		/// <param name="blockLocation">The block at the which to navigate to.</param>
		/// <returns>True if successful.</returns>
		public override bool NavigateTo(BlockLocation blockLocation)
		{
			Microsoft.Office.Interop.PowerPoint.Presentation presentation = _thePowerPointApp.ActivePresentation;
			Microsoft.Office.Interop.PowerPoint.Slide slide = null;
			PresentationPowerPoint pPoint = (PresentationPowerPoint) blockLocation.PresentationInformation;
			// SlideNumber holds a slide ID, which is why FindBySlideID is used and not an index.
			slide = presentation.Slides.FindBySlideID(pPoint.SlideNumber);
			
			slide.Select();

			return true;
		}

		#endregion

		#region PowerPoint-specific events: Not part of ApplicationAssistant interface
		/// <summary>
		/// This method handles the Open event when a presentation is opened. It checks for persisted
		/// reports to be displayed.
		/// </summary>
		/// <param name="presentation">The active presentation.</param>
		private void PresentationOpen(Presentation presentation)
		{
			bool shouldOpenCancel = false;

			// set the app path to the recently opened presentation
			_applicationPath = presentation.Path;
			// Flagged as invalid up front so that selection-change handling does not rewrite
			// persisted info while reports load.
			_reportingManager.PersistMgr.Invalid = true; // Set flag to prevent sheet-selection-change updating of the persist info

			// retrieve a list of previously persisted reports stored in the presentation
			ReportingElements persistedReports;
			RetrieveListOfPersistedReports(out persistedReports);
			if (persistedReports.Count < 1)
			{	// if no reports, end the function
				return;
			}

			// refresh the reports in the list depending on the open options, and whether we should
			// show a refresh confirmation dialog
			if(Kernel.ConfigOptions.RefreshOnOpen && Initialize())
			{
				if (Kernel.ConfigOptions.RefreshOnOpenPrompt)
				{
					if (persistedReports.Count == 1)
					{
						if (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_QUESTION_REFRESH_DOCUMENT_POWERPOINT_SINGULAR", presentation.Name),
							System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.Yes)
						{
							shouldOpenCancel = true;
						}
					}
					else
					{
						if (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_QUESTION_REFRESH_DOCUMENT_POWERPOINT", presentation.Name, persistedReports.Count),
							System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.Yes)
						{
							shouldOpenCancel = true;
						}
					}
				}

				if (!shouldOpenCancel)
				{
					// Flash controls are hooked up below only when no refresh ran, since a refresh
					// puts in new Flash objects itself.
					RefreshLocations(persistedReports, true, 
						true, ConfigOptions.ChangeOfficeLocationOnRefresh, // Update the office location for any reports, and always resize
						true, // manage pages and blocks
						false, false);  
				}
			}
			else
			{
				shouldOpenCancel = true;
			}

			// make sure all flash files exist
			if (shouldOpenCancel)
			{
				VerifyFlashFilesExist(persistedReports);

				// hook up the flash reports to the flash controls, there may not always be a control discovered here
				//  because the user may have canceled the refresh
				for (int i=0; i<persistedReports.Count; i++)
				{
					FlashInformation flashInfo = null;
					ReportingElement element = persistedReports.Item(i);
					// RSLocation elements hold a document instance; all others hold a report
					// instance, and the cast depends on that.
					if (persistedReports.Item(i) is RSLocation)
					{
						flashInfo = ((RSDocumentInstance) element.ObjectInstance).FlashInformation;
					}
					else
					{
						flashInfo = ((ReportInstance) element.ObjectInstance).FlashInformation;
					}
					ShockwaveFlash shockWave = FindFlashObject(element, presentation);
					if (shockWave != null)
					{
						SetFlashParameters(shockWave, flashInfo, element.ObjectInstance);
					}
				}
			}
		}
		#endregion

		#region Abstract Methods Implememtation

		/// <summary>
		/// Sets the flash parameters for the given PowerPoint report.
		/// </summary>
		/// <param name="reportElement">The report.</param>
		/// <param name="presentation">The presentation containing the report.</param>
		internal void SetFlashParameters(ReportingElement reportElement, Presentation presentation)
		{
			try
			{				
				FlashInformation flashInfo = null;
				Shape shape = null;
				if (reportElement is ReportLocation)
				{
					flashInfo = ((ReportInstance) reportElement.ObjectInstance).FlashInformation;
				}
				else
				{
					flashInfo = ((RSDocumentInstance) reportElement.ObjectInstance).FlashInformation;
				}
				// Only Flash reports have a data file name; reports without one are skipped.
				if (flashInfo.FlashDataFileName.Length > 0)
				{
					PresentationPowerPoint pPoint = (PresentationPowerPoint) reportElement.DisplayedPages.Item(0).DisplayedBlocks.Item(0).DisplayPlacement;
					// find the slide by its ID instead of the slide index
					Slide slide = presentation.Slides.FindBySlideID(pPoint.SlideNumber);
					// The slide is found by its stored ID, not its index, so reordering slides
					// does not break the lookup.
					if (slide == null) return;
					shape = pPoint.ResultsShape;
					// Only ActiveX control shapes host the Flash object; any other shape type is
					// left alone.
					if (shape.Type != Microsoft.Office.Core.MsoShapeType.msoOLEControlObject) return;

					slide.Select();
					// the shape is not active until you go to the slide. Goal: make shape active
					presentation.Application.ActiveWindow.View.GotoSlide(slide.SlideIndex);
					shape.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
					Microsoft.Office.Interop.PowerPoint.OLEFormat format = shape.OLEFormat;
					// now, cast the flash object
					CDBShimCC shockWave = format.Object;
					SetFlashParameters(shockWave, flashInfo, reportElement.ObjectInstance);
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.AssistPowerPoint.SetFlashParameters",
					"Failed to set Flash parameters for report " + reportElement.Name + ": " + ex.Message);
			}
		}
		
		/// <summary>
		/// Finds the flash report in the given open presentation.
		/// </summary>
		/// <param name="element">The element to find.</param>
		/// <param name="officeDocument">The PowerPoint pres.</param>
		/// <returns>The flash object in the presentation from the supplied report element.</returns>
		internal override ShockwaveFlashObjects.ShockwaveFlash FindFlashObject(ReportingElement element, object officeDocument)
		{
			ShockwaveFlash shockWaveFlash = null;
			try
			{
				FlashInformation flashInfo = null;
				Shape shape = null;

				Presentation presentation = (Presentation) officeDocument;
				if (element is RSLocation)
				{
					flashInfo = ((RSDocumentInstance) element.ObjectInstance).FlashInformation;
				}
				else
				{
					flashInfo = ((ReportInstance) element.ObjectInstance).FlashInformation;
				}
				// Unlike SetFlashParameters, a null file name is checked here and returns null
				// without logging.
				if (flashInfo.FlashDataFileName != null && flashInfo.FlashDataFileName.Length > 0)
				{
					PresentationPowerPoint pPoint = (PresentationPowerPoint) element.DisplayedPages.Item(0).DisplayedBlocks.Item(0).DisplayPlacement;
					Slide slide = presentation.Slides.FindBySlideID(pPoint.SlideNumber);
					if (slide == null) return null;
					shape = pPoint.ResultsShape;
					if (shape.Type != Microsoft.Office.Core.MsoShapeType.msoOLEControlObject) return null;

					Microsoft.Office.Interop.PowerPoint.OLEFormat format = shape.OLEFormat;
					shockWaveFlash = format.Object;
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.AssistPowerPoint.FindFlashObject",
					"Failed to find Flash object for report: " + element.Name + ": " + ex.Message);
			}
			return shockWaveFlash;
		}
        
		
		/// <summary>
		/// This method takes the input table and other properties about the report to display and displays it.
		/// </summary>
		/// <param name="theDocInstance">Instance of the document being displayed.</param>
		/// <param name="theStartPosition">The PowerPoint-specific PresentationInformation instance.</param>
		/// <param name="rsLoc">The RSLocation to return - set if already defined.</param>
		/// <param name="displaySettings">Display settings to use.</param>
		/// <returns>True if the display process was successful.</returns>
		internal override bool RetrieveReportDisplay(RSDocumentInstance theDocInstance,
			OfficeAdapters.AdapterDisplay.PresentationInformation theStartPosition,
			DisplaySettings displaySettings, ref RSLocation rsLoc)
		{
			bool retrieveDisplayValue = false;

			try
			{
				// create an instance of the appropriate retrieval class
				// if the doc contains an OOXML output, default to always show flash
				if (WebServicesHelper.ResultContainsRSDocumentHT(theDocInstance.ResultFlags)
					|| WebServicesHelper.ResultContainsRSDocumentOOXML(theDocInstance.ResultFlags))
				{
					// create a report refresh class?
					RetrievalRS_PowerWord retPP = new RetrievalRS_PowerWord();
					retPP.Initialize(_displayHelper);
					
					// set the input values
					retPP.InputDocumentInstance = theDocInstance;
					retPP.InputStartPosition = theStartPosition;
					retPP.InputDisplaySettings = displaySettings;
					retPP.DecisionMaker = new OfficeAdapters.LogicClasses.DecisionPagePlacement_PowerPoint();
					// do the retrieval and rendering
					if (retPP.Retrieve() == false)
					{
						rsLoc = null;
						retrieveDisplayValue = false;
					}
					else
					{
						rsLoc = retPP.OutputRSLocation;
						retrieveDisplayValue = true;
					}
				}
				else
				{
					// already rendered, insert the flash display
					if (!_displayHelper.VerifyDisplayPlacement(theStartPosition, theDocInstance.Guid))
					{
						return false;
					}

					// init the reporting element
					if (rsLoc == null)
					{
						rsLoc = new RSLocation();
					}
					rsLoc.RSInstance = theDocInstance;
					rsLoc.DisplaySettings = displaySettings;
					rsLoc.PresentationInfo = theStartPosition;
					rsLoc.LastUpdateTime = DateTime.Now.ToString();
					RenderFlashToPowerPoint renderFlash = new RenderFlashToPowerPoint();
					renderFlash.PresentInfo = theStartPosition;
					renderFlash.ReportingElement = rsLoc;
					if (renderFlash.Render() == false)
					{
						Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AssistPowerPoint.RetrieveReportDisplay", theDocInstance.Guid, "Failed to prepare Flash display for PowerPoint");
						retrieveDisplayValue = false;
					}
					else
					{
						// add a block location for this one
						BlockLocation blockLoc = new BlockLocation();
						blockLoc.ReportElement = rsLoc;
						blockLoc.Page = null;
						blockLoc.Block = null;
						Page page = new Page();
						Block block = new Block(1, theDocInstance.Guid);
						block.DisplayPlacement = theStartPosition;
						page.DisplayedBlocks.Add(block);
						rsLoc.DisplayedPages.Add(page, false);
						retrieveDisplayValue = true;
					}
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Execution", "Error", "OfficeAdapters.AssistPowerPoint.RetrieveReportDisplay", theDocInstance.Guid, ex.Message);
				retrieveDisplayValue = false;
			}

			return retrieveDisplayValue;
		}

		/// <summary>
		/// This method handles the transition from a "refreshing" state to a "displayed" state.  This results
		/// in the new web table being re-displayed properly.
		/// </summary>
		/// <param name="reportLoc">The report location which has been refreshed.</param>
		/// <returns>True if the method succeeds.</returns>
		internal override bool DisplayRefreshed(ReportLocation reportLoc)
		{
			bool returnValue = false;
			// A canceled display counts as success, and nothing is touched.
			if (reportLoc.ReportInstance.HasDisplayBeenCanceled())
			{
				return true;
			}
			_displayHelper.Initialize();
			reportLoc.State = EnumDSSDisplayStates.DISPLAY_STATE_REFRESHING;			
			// create an instance of the appropriate retrieval class
			if (reportLoc.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_CUSTOM_FLASH
				&& reportLoc.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT
				&& reportLoc.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_FLASH
				&& reportLoc.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_FLASH_IMPLICIT)
			{
				RetrievalRefreshReport_PowerPoint retPP = new RetrievalRefreshReport_PowerPoint();
				retPP.Initialize(_displayHelper);
			
				// set the input values
				retPP.InputReportLocation = reportLoc;
			
				// set the presentation information elegantly
				DeterminePresentAsType(reportLoc, reportLoc.DisplaySettings, reportLoc.ReportInstance, true);
				
				// Set just before Retrieve so the display helper treats this as a refresh and not
				// a new placement.
				DisplayHelper.RefreshDisplay = true;
				returnValue = retPP.Retrieve();
			}
			else
			{
				// The old display is deleted under its original present-as type, so that the right
				// kind of object is removed, and then the current type is restored.
				if (reportLoc.DisplaySettings.PresentAs != reportLoc.ReportInstance.OriginalPresentAs)
				{
					// re-setting to a different presentas type
					EnumPresentAs currentPresentAs = reportLoc.ReportInstance.PresentAs;
					// Read from ObjectInstance here, while the saved value above is read from
					// ReportInstance; both must refer to the same instance.
					reportLoc.DisplaySettings.PresentAs = reportLoc.ObjectInstance.OriginalPresentAs;
					reportLoc.Delete(true);
					reportLoc.DisplaySettings.PresentAs = currentPresentAs;
				}

				// rerefresh by putting in another flash object
				RenderFlashToPowerPoint renderFlash = new RenderFlashToPowerPoint();
				renderFlash.PresentInfo = reportLoc.DisplayedPages.GetFirstPage().DisplayedBlocks.GetFirstBlock().DisplayPlacement;
				reportLoc.StartLocation = renderFlash.PresentInfo;
				renderFlash.ReportingElement = reportLoc;
				renderFlash.Refresh = true;
				returnValue = renderFlash.Render();
				if (returnValue == false)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AssistPowerPoint.DisplayedRefreshed", reportLoc.ObjectInstance.Guid, "Failed to prepare Flash display for PowerPoint");
					returnValue = false;
					return returnValue;
				}
			}
			reportLoc.DisplaySettings.ReportDetailsChanged = false;
			if (returnValue)
			{
				// Old persistence objects are cleared only after the new state has been persisted,
				// so a failed persist keeps the old records.
				if (Persist(reportLoc))
				{
					DisplayPowerPoint displayHelper = (DisplayPowerPoint) _displayHelper;
					displayHelper.ClearOldPersistenceObjects(reportLoc);
					displayHelper.ClearNoLongerPersistedObjects(reportLoc);
				}
			}
			else
			{
				// delete the report if we cannot repersist after the display goes bad
				DeleteReportingElement(reportLoc, false);
			}
			return returnValue;
		}

		internal override bool DisplayRefreshed(RSLocation rsLocation)
		{
			bool returnValue = true;
			try
			{
				rsLocation.LastUpdateTime = DateTime.Now.ToString();
				
				// create an instance of the appropriate retrieval class
				// if the doc contains an OOXML output, default to always show flash
				if (WebServicesHelper.ResultContainsRSDocumentHT(rsLocation.RSInstance.ResultFlags)
					|| WebServicesHelper.ResultContainsRSDocumentOOXML(rsLocation.RSInstance.ResultFlags))
				{
					// Delete the old reporting element if it exists, so it won't
					//  need to be collected by the garbage collector
					rsLocation.ClearDisplay(_displayHelper, true);

					RetrievalRefreshRS_PowerWord retPP = new RetrievalRefreshRS_PowerWord();
					retPP.Initialize(_displayHelper);
			
					// set the input values
					retPP.InputRSLocation = rsLocation;
					retPP.DecisionMaker = new OfficeAdapters.LogicClasses.DecisionPagePlacement_PowerPoint();
					returnValue = retPP.Retrieve();
					if (returnValue == false)
					{
						returnValue = false;
					}
					else
					{
						returnValue = true;
					}
				}
				else
				{
					// The same swap as in the report refresh: delete under the original type, then
					// put back the current one.
					if (rsLocation.RSInstance.PresentAs != rsLocation.RSInstance.OriginalPresentAs)
					{
						// re-setting to a different presentas type
						EnumPresentAs currentPresentAs = rsLocation.RSInstance.PresentAs;
						rsLocation.DisplaySettings.PresentAs = rsLocation.RSInstance.OriginalPresentAs;
						rsLocation.Delete(true);
						rsLocation.DisplaySettings.PresentAs = currentPresentAs;
					}

					// rerefresh by putting in another flash object
					RenderFlashToPowerPoint renderFlash = new RenderFlashToPowerPoint();
					renderFlash.PresentInfo = rsLocation.DisplayedPages.GetFirstPage().DisplayedBlocks.GetFirstBlock().DisplayPlacement;
					rsLocation.PresentationInfo = renderFlash.PresentInfo;
					renderFlash.ReportingElement = rsLocation;
					renderFlash.Refresh = true;
					returnValue = renderFlash.Render();
					if (returnValue == false)
					{
						Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AssistPowerPoint.DisplayRefreshed", rsLocation.ObjectInstance.Guid, "Failed to prepare Flash display for PowerPoint");
						returnValue = false;
						return returnValue;
					}
				}
				rsLocation.DisplaySettings.ReportDetailsChanged = false;
				if (returnValue)
				{
					Persist(rsLocation);
					// Once the retrieval or render has succeeded, the result is true even if
					// Persist fails.
					returnValue = true;
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Execution", "Error", "OfficeAdapters.AssistPowerPoint.DisplayRefreshed", rsLocation.ObjectInstance.Guid, ex.Message);
				returnValue = false;
			}
			return returnValue;
		}
		#endregion

		#region Helper Methods

		/// <summary>
		/// Called before the default right-click behavior occurs, defaults to enabling and disabling the CallaVia shortcut menu.
		/// </summary>
		private void BeforeRightClick(Selection selection, ref bool cancel)
		{
			// The default right-click menu is never canceled; only the visibility of the add-in's
			// menu items is switched.
			cancel = false;
			try
			{
				ReportingElement currentElement = FindReportAtCurrentLocation();
				if (currentElement != null)
				{
					EnableShortcutMenus(true);
				}
				else
				{
					EnableShortcutMenus(false);
				}
			}
			catch(Exception ex)
			{
				Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistPowerPoint.BeforeRightClick", ex.Message);
			}
		}

		/// <summary>
		/// Checks if the selection has changed and if so, reacts appropriately
		/// </summary>
		/// <param name="selection">The selection in the PowerPoint presentation.</param>
		private void SelectionChange(Selection selection)
		{
			try
			{
				// see if the selection has changed
				if (selection.SlideRange.SlideID == _lastSlideID && selection.SlideRange.Shapes.Count < _lastShapesCount)
				{
					// check to see if the report has been deleted
					if (_lastSelectedBlockLocation != null)
					{
						try
						{
							PresentationPowerPoint ppoint = (PresentationPowerPoint) _lastSelectedBlockLocation.PresentationInformation;
							if (ppoint.ResultsShapeName != null)
							{
								// check to make sure the shape exists still
								Shape testReport = selection.SlideRange.Shapes[ppoint.ResultsShapeName];
							}
						}
						catch
						{
							// the report has been deleted
							Block deletedBlock = _lastSelectedBlockLocation.Block;
							// The deleted block is dropped from persistence so it is no longer
							// tracked as a placed report.
							_reportingManager.PersistMgr.Delete(deletedBlock);
						}
					}
				}
				else if (selection.SlideRange.SlideID == _lastSlideID && selection.SlideRange.Shapes.Count != _lastShapesCount)
				{
					// reset the invalid flag
					_reportingManager.PersistMgr.Invalid = true;
				}

				// A lower slide count than before means slides were removed, so persisted info is
				// flagged as invalid.
				if (_lastSlideCount > _thePowerPointApp.ActivePresentation.Slides.Count)
				{
					// reset the invalid flag
					_reportingManager.PersistMgr.Invalid = true;
				}

				// These snapshots are taken only after the checks above, because the checks
				// compare the new selection against the previous one.
				_lastSlideID = selection.SlideRange.SlideID;
				_lastShapesCount = selection.SlideRange.Shapes.Count;
				_lastSelectedBlockLocation = FindBlockAtCurrentLocation();
				_lastSlideCount = _thePowerPointApp.ActivePresentation.Slides.Count;

				// don't enable if the selection is null, or if it is not a report
				if (_lastSelectedBlockLocation != null)
				{
					EnableShortcutMenus(true);
				}
				else
				{
					EnableShortcutMenus(false);
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistPowerPoint.SelectionChange", ex.Message);
			}
		}

		/// <summary>
		/// Determines the ReportingElement that corresponds to the current location in the presentation.
		/// </summary>
		/// <returns>A ReportingElement corresponding to the current presentation location.</returns>
		public override ReportingElement FindReportAtCurrentLocation()
		{
			object missing = Type.Missing; // for blank object fields
			string shapeName = null;
			ReportingElement element = null;
			Page page = null;
			Block block = null;
			bool foundObj = false;
			
			int pagesIndex = 0;
			int blockIndex = 0;
			try
			{
				// determine type of selection
				PpSelectionType selectType = _thePowerPointApp.ActiveWindow.Selection.Type;
				if (selectType == PpSelectionType.ppSelectionShapes)
				{
					shapeName = _thePowerPointApp.ActiveWindow.Selection.ShapeRange.Name;
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AssistPowerPoint.FindReportAtCurrentLocation", ex.Message);
			}
			try
			{
				if (shapeName != null)
				{
					// retrieve a list of persisted reports
					ReportingElements persistedList;
					RetrieveListOfPersistedReports(out persistedList);
					if (persistedList != null)
					{
						Pages pages; Blocks blocks;
						for (int i = 0; (i < persistedList.Count && foundObj == false); i++)
						{
							element = persistedList.Item(i);
							pages = element.DisplayedPages;
							for (pagesIndex=0; (pagesIndex < pages.Count && foundObj == false); pagesIndex++)
							{
								page = pages.Item(pagesIndex);
								blocks = page.DisplayedBlocks;
								for (blockIndex=0; (blockIndex < blocks.Count && foundObj == false); blockIndex++)
								{
									block = blocks.Item(blockIndex);
									PresentationPowerPoint pPoint = (PresentationPowerPoint) block.DisplayPlacement;
									// A shape matches only on the slide last recorded by
									// SelectionChange, so a name reused on another slide is not
									// taken; if that field is stale, the lookup misses.
									if (shapeName != null && shapeName.Length > 0 && pPoint.ResultsShapeName == shapeName && pPoint.SlideNumber == _lastSlideID) foundObj = true;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistPowerPoint.FindReportAtCurrentLocation", ex.Message);
			}

			if (foundObj == true)
			{
				return element;
			}

			return null;
		}

		/// <summary>
		/// Determines the BlockLocation that corresponds to the current location in the presentation.
		/// </summary>
		/// <returns>A BlockLocation corresponding to the current presentation location.</returns>
		public override BlockLocation FindBlockAtCurrentLocation()
		{
			object missing = Type.Missing; // for blank object fields
			string shapeName = null;
			ReportingElement element = null;
			BlockLocation location = null;
			Page page = null;
			Block block = null;
			bool foundObj = false;
			
			int pagesIndex = 0;
			int blockIndex = 0;
			try
			{
				// determine type of selection
				PpSelectionType selectType = _thePowerPointApp.ActiveWindow.Selection.Type;
				if (selectType == PpSelectionType.ppSelectionShapes)
				{
					shapeName = _thePowerPointApp.ActiveWindow.Selection.ShapeRange.Name;
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AssistPowerPoint.FindBlockAtCurrentLocation", ex.Message);
			}
			try
			{
				if (shapeName != null)
				{
					// retrieve a list of persisted reports
					ReportingElements persistedList;
					RetrieveListOfPersistedReports(out persistedList);
					if (persistedList != null)
					{
						Pages pages; Blocks blocks;
						for (int i = 0; (i < persistedList.Count && foundObj == false); i++)
						{
							element = persistedList.Item(i);
							pages = element.DisplayedPages;
							for (pagesIndex=0; (pagesIndex < pages.Count && foundObj == false); pagesIndex++)
							{
								page = pages.Item(pagesIndex);
								blocks = page.DisplayedBlocks;
								for (blockIndex=0; (blockIndex < blocks.Count && foundObj == false); blockIndex++)
								{
									block = blocks.Item(blockIndex);
									PresentationPowerPoint pPoint = (PresentationPowerPoint) block.DisplayPlacement;
									// Both the shape name and the slide ID must match; an empty
									// shape name never matches, so a group or multi-shape
									// selection without a single name returns null.
									if (shapeName != null && shapeName.Length > 0 && pPoint.ResultsShapeName == shapeName && pPoint.SlideNumber == _lastSlideID)
									{
										foundObj = true;
										location = new BlockLocation(element, pagesIndex, blockIndex);
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistPowerPoint.FindBlockAtCurrentLocation", ex.Message);
			}

			return location;
		}

		/// <summary>
		/// This is not a valid function for PowerPoint.
		/// </summary>
		/// <param name="toDo"></param>
		public override void UpdateScreen(bool toDo)
		{
			// nothing to do
		}
		#endregion

	}
	#endregion
}
