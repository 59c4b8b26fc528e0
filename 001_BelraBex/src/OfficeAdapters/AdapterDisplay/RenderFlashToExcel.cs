using System;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using BelraBex;


namespace OfficeAdapters.AdapterDisplay
{
	using static BelraBex.Kernel;
	/// <summary>
	/// Renders flash results into an Excel worksheet.
	/// </summary>
	internal class RenderFlashToExcel: RenderFlash
	{
        private Excel.Worksheet _worksheet;		// Reference to a worksheet where the flash results are going to be rendered
        private Excel.Range _cell;				// Cell where the flash results are going to be rendered
        private string _displayCellName;			// Name of the cell where the flash results are going to be rendered
		private int _totalRows;					// Total number of rows covered by the flash object
		private int _totalColumns;				// Total number of columns covered by the flash object
		private string _tag;						// Tag to be added to the image file name for uniqueness

		/// <summary>
		/// Constructor
		/// </summary>
		internal RenderFlashToExcel():base()
		{
		}

        /// <summary>
        /// Property that gets / sets the value for the cell where the report results are displayed
        /// </summary>
        internal string DisplayCellName
		{
			get{return this._displayCellName;} 
			set{this._displayCellName = value;}
		}

		/// <summary>
		/// Property that gets the value for the total number of rows
		/// </summary>
		internal int TotalRows
		{
			get{return this._totalRows;}
		}

		/// <summary>
		/// Property that gets the value for the total number of columns
		/// </summary>
		internal int TotalColumns
			{
			get{return this._totalColumns;}
		}

		/// <summary>
		/// Property that gets / sets the value for the tag used for image file name uniqueness
		/// </summary>
		internal string Tag
		{
			get{return this._tag;} 
			set{this._tag = value;}
		}

		/// <summary>
		/// Creates a flash shim object in the Excel worksheet
		/// </summary>
		internal override DBShim.CDBShimCC CreateFlashShimObject()
		{
			DBShim.CDBShimCC flashShimObj = null;
			Excel.OLEObject oleobj = null;
			object falseValue = false;
			object nullValue = System.Reflection.Missing.Value;
			bool startOver = false;
			bool unMinizimize = false;

			Excel.Application excelApp = (Excel.Application)ApplicationAssistant.Application;

			try
			{
				// The reporting element's instance is used only when none was set beforehand, so a
				// caller-supplied instance takes precedence.
				if(this._objectInstance == null)
				{
					this._objectInstance = this._reportingElement.ObjectInstance;
				}

				// get the needed info from PresentationInfo object
				this.SetUpExcelObjects();

				// Add an OLE Object (Shock Wave Flash object) to the drawing surface
				Excel.OLEObjects oleObjects = (Excel.OLEObjects)this._worksheet.OLEObjects(nullValue);

				// it was dynamically typed object in order to get rid of casting
				float ytop = (float)(double)this._cell.Top;
				float xleft = (float)(double)this._cell.Left;
				float height = Utils.PixelsToPoints(this._flashInformation.FlashHeight);
				float width = Utils.PixelsToPoints(this._flashInformation.FlashWidth);

				// if this is replaces prior results, get back the size of the report infor
				// it is deleted because it is very diffuclt to change the size of an OLE object
				if(this._refresh == true)
				{
					// The loop stops after the first shape whose alternative text holds the
					// element's guid or original update time, so only one earlier output is
					// replaced per refresh.
					for(int i=1;i <= oleObjects.Count && startOver == false;i++)
					{
						// get reference to the flash shim object
						oleobj = (Excel.OLEObject)(oleObjects.Item(i));

						if(oleobj != null)
						{
							// evaluate if oleobject is our object by comparing the guids
							if(oleobj.ShapeRange.AlternativeText.IndexOf(this._reportingElement.Guid) != - 1 || oleobj.ShapeRange.AlternativeText.IndexOf(this._reportingElement.OriginalUpdateTime) != -1)
							{
								startOver = true;

                                // When the report details changed, the new object goes back to the
                                // display cell's top rather than the old shape's top, because the
                                // content above it may have moved.
                                if(this._reportingElement.DisplaySettings.ReportDetailsChanged == false)
                                {
                                    ytop = oleobj.ShapeRange.Top;
                                }

								// Left, height and width come from the old shape so the
								// replacement covers the same area; it is deleted and re-added
								// because resizing an existing OLE object is hard.
								xleft = oleobj.ShapeRange.Left;
								height = oleobj.ShapeRange.Height;
								width = oleobj.ShapeRange.Width;

                                // Store the existing formatting of the source grid onto the clip board
                                oleobj.ShapeRange.PickUp();

								// PickUp must run before Delete, since the formatting is copied
								// from the shape that is about to be removed.
								oleobj.Delete();
							}
						}
					}
				}

				// A minimized window is restored before the object is added; the finally block
				// minimizes it again, even when creation fails.
				if(excelApp.ActiveWindow != null && excelApp.ActiveWindow.WindowState == Excel.XlWindowState.xlMinimized)
				{
					unMinizimize = true;
					excelApp.ActiveWindow.WindowState = Excel.XlWindowState.xlNormal;
				}

				oleobj = (Excel.OLEObject)oleObjects.Add("MozartAddIn.DashboardShim",
					nullValue, falseValue, falseValue, nullValue, nullValue, nullValue,
					xleft, ytop, width, height);

				// The guid is stored in the alternative text so a later refresh can find this
				// object again with the search above.
				oleobj.ShapeRange.AlternativeText = this._reportingElement.Guid;

				string name = this._objectInstance.Name;

				// Names are cut to 10 characters and then get a timestamp suffix; for example
				// "QuarterlyRevenue" becomes "QuarterlyR_031524_142530".
				if(name.Length > 10)
				{
					name = name.Substring(0, 10);
				}

				oleobj.Name = name + "_" + DateTime.Now.ToString("MMddyy_HHmmss");

                // Apply is attempted only when an old shape was found and picked up; a failure
                // here is logged as a warning and the object is still returned.
                if(this._refresh == true && startOver == true)
                {
                    // score the shape
                    try
                    {
                        oleobj.ShapeRange.Apply();
                    }
                    catch (Exception e)
                    {
                        Logger.WriteLogEntry("Display", "Warning", "OfficeAdapters.AdapterDisplay.RenderFlashToExcel.CreateFlashShimObject", this._objectInstance.Guid, "Failed to set Flash shim object shape properties: " + e.Message);
                    }
                }
				
				// get reference to the new flash shim object
				oleobj.Activate();
				flashShimObj = (DBShim.CDBShimCC)oleobj.Object;
			}
			catch(Exception e)
			{
				// On any failure the error is logged and null is returned, so callers must check
				// for null.
				DBShim.CDBShimCC nullFlashShimObj = null;

				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlashToExcel.CreateFlashShimObject", this._objectInstance.Guid, "Failed to create Flash shim object: " + e.Message);
				return nullFlashShimObj;
			}
			finally
			{
				if(unMinizimize == true)
				{
					excelApp.ActiveWindow.WindowState = Excel.XlWindowState.xlMinimized;
				}
			}

			return flashShimObj;
		}

		/// <summary>
		/// Assigns the values:
		/// _worksheet 
		/// _cell
		/// _totalRows
		/// _totalColumns
		/// using the presentation info (exlusive of results) object 
		/// and the flash information object
		/// </summary>
		private bool SetUpExcelObjects()
		{
			// Returns false after logging when the worksheet or cell cannot be resolved; the
			// fields set before the failure stay as they are.
			bool returnOk = true;

			try
			{
                object nullValue = System.Reflection.Missing.Value;

				// using the present info get the worksheet and the display cell
				PresentationExcel presentinfo = (PresentationExcel)this._presentInfo;
				ExcelUIInterface officeInt = (ExcelUIInterface)ApplicationAssistant.OfficeUIInterface;

				string sheetName = presentinfo.DisplaySheetName;
				// The sheet name is passed by reference, so the helper may give back a different
				// name than the one requested.
				this._worksheet = OfficeAdapters.AdapterDisplay.Render.CreateOrGetWorksheet(ref sheetName, officeInt.ActiveWorkbook);
				this._cell = this._worksheet.get_Range(this._displayCellName, nullValue);

				// calculate the range covered
				this._totalRows = Utils.PixelsToRows(this._flashInformation.FlashHeight);
                this._totalColumns = Utils.PixelsToColumns(this._flashInformation.FlashWidth);

			}
            catch(Exception e)
			{
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlashToExcel.SetUpExcelObjects", this._objectInstance.Guid, "Failed to create Flash shim object: " + e.Message);
				returnOk = false;
			}
            return returnOk;
		}
	}
}
