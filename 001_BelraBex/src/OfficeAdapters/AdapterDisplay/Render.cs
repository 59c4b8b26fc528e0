using System;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using System.Xml.XPath;
using System.Data;
using ADODB;
using BelraBex;
using BelraBex.DataHelpers;
using static BelraBex.Kernel;
using ExcelHelpers;

namespace OfficeAdapters.AdapterDisplay
{
	/// <summary>
	/// Base renderer holding the embed, refresh and reuse flags plus the chart, sheet, page-header
	/// and graph-size steps that the concrete renderers share.
	/// </summary>
	internal class Render
	{
		
		#region Constructors

		/// <summary>
		/// All three flags start false, so a fresh renderer neither embeds, refreshes nor reuses a
		/// workbook until a caller sets them.
		/// </summary>
		internal Render()
		{
			_isEmbedded = false;
			_refresh = false;
			_reuseWorkbook = false;
		}

		#endregion

		#region Properties

		internal bool Embedded
		{
			get
			{
				return _isEmbedded;
			}
			set
			{
				_isEmbedded = value;
			}
		}
		
		internal bool Refresh
		{
			get
			{
				return _refresh;
			}
			set
			{
				_refresh = value;
			}
		}
		
		internal bool ReuseWorkbook
		{
			get
			{
				return _reuseWorkbook;
			}
			set
			{
				_reuseWorkbook = value;
			}
		}

		#endregion
		
		#region Internal Variables

		protected bool _isEmbedded;
		protected bool _refresh;
		protected bool _reuseWorkbook;
		#endregion
		
		
		#region Methods

		// Maps the native office chart type onto the correct Excel chart type
		protected bool SetChartType(ref Microsoft.Office.Interop.Excel.Chart chart, EnumOfficeChartType chartType, bool is3D)
		{
			// Every branch assigns a type and the method always returns true; any chart type not
			// listed here falls through to clustered columns.
			if (chartType == EnumOfficeChartType.OFFICE_CHART_BAR)
			{
				if (is3D)
				{
					chart.ChartType = XlChartType.xl3DBarClustered;
				}
				else
				{
					chart.ChartType = XlChartType.xlBarClustered;
				}
			}
			else if (chartType == EnumOfficeChartType.OFFICE_CHART_LINE)
			{
				if (is3D)
				{
					chart.ChartType = XlChartType.xl3DLine;
				}
				else
				{
					chart.ChartType = XlChartType.xlLine;
				}
			}
			else if (chartType == EnumOfficeChartType.OFFICE_CHART_PIE)
			{
				if (is3D)
				{
					chart.ChartType = XlChartType.xl3DPie;
				}
				else
				{
					chart.ChartType = XlChartType.xlPie;
				}
			}
			else if (chartType == EnumOfficeChartType.OFFICE_CHART_AREA)
			{
				if (is3D)
				{
					chart.ChartType = XlChartType.xl3DAreaStacked;
				}
				else
				{
					chart.ChartType = XlChartType.xlAreaStacked;
				}
			}
			else if (chartType == EnumOfficeChartType.OFFICE_CHART_BUBBLE)
			{
				if (is3D)
				{
					chart.ChartType = XlChartType.xlBubble3DEffect;
				}
				else
				{
					chart.ChartType = XlChartType.xlBubble;
				}
			}
			else if (chartType == EnumOfficeChartType.OFFICE_CHART_RADAR)
			{
				// For excel charts the 3D option for the radar chart is to show filled 
				// Radar, so it has nothing to do with being 3d.
				if (is3D)
				{
					chart.ChartType = XlChartType.xlRadarFilled;
				}
				else
				{
					chart.ChartType = XlChartType.xlRadar;
				}
			}
			else if (chartType == EnumOfficeChartType.OFFICE_CHART_SCATTER)
			{
				// 3d scatter (bubble 3d) looks hideous in Excel - just do regular scatter
				if (is3D)
				{
					// Both branches give the same flat scatter, so the 3D flag has no effect for
					// scatter charts.
					chart.ChartType = XlChartType.xlXYScatter;
				}
				else
				{
					chart.ChartType = XlChartType.xlXYScatter;
				}
			}
			else if (chartType == EnumOfficeChartType.OFFICE_CHART_SURFACE)
			{
				// It would be nice if this was XlSurface 3d topview but 
				// like the bubble in 3d - this is really ugly and useless.
				if (is3D)
				{
					// The 3D flag here picks the full surface, and the flat case picks the top
					// view.
					chart.ChartType = XlChartType.xlSurface;
				}
				else
				{
					chart.ChartType = XlChartType.xlSurfaceTopView;
				}
			}
			else
			{	// Default to bar charts
				if (is3D)
				{
					chart.ChartType = XlChartType.xl3DColumnClustered;
				}
				else
				{
					chart.ChartType = XlChartType.xlColumnClustered;
				}
			}

			return true;
		}
		
		// Sets the application screen updating - uses delegates in case we are using 
		// async - otherwise this causes a COM exception trying to do this off thread.
		internal void SetScreenUpdating(ObjectInstance objectInstance, bool enable)
		{
			// With no status dialog the call runs directly; with one, it is marshalled through the
			// dialog's Invoke so the COM call happens on the dialog's thread.
			if (objectInstance.ExecuteStatusDialog == null)
			{
				BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface.SetScreenUpdating(enable);
			}
			else
			{
				objectInstance.ExecuteStatusDialog.Invoke(objectInstance.ExecuteStatusDialog.SetScreenUpdatingDelegate,
					new object[] { enable });
			}
		}

		/// <summary>
		/// Joins a chart placed in the user's Excel workbook to the Excel assistant's chart handlers
		/// (a right click shows the add-in's chart menus, leaving the chart hides them) and keeps
		/// the chart and the handlers in the assistant's lists so they live as long as it does.
		/// Under any other host nothing is joined.
		/// </summary>
		protected static void JoinChartEvents(Microsoft.Office.Interop.Excel.Chart chart,
			ref ChartEvents_BeforeRightClickEventHandler beforeRightClick, ref ChartEvents_DeactivateEventHandler deactivate)
		{
			AssistExcel assistExcel = BelraBex.Kernel.ApplicationAssistant as AssistExcel;
			if (assistExcel == null)
			{
				return;
			}

			beforeRightClick = new ChartEvents_BeforeRightClickEventHandler(AssistExcel.ChartBeforeRightClick);
			deactivate = new ChartEvents_DeactivateEventHandler(AssistExcel.ChartDeactivate);
			((ChartEvents_Event)chart).BeforeRightClick += beforeRightClick;
			((ChartEvents_Event)chart).Deactivate += deactivate;

			assistExcel.ChartEvents.Add(beforeRightClick);
			assistExcel.ChartEvents.Add(deactivate);
			assistExcel.ChartCollection.Add(chart);
		}

		// Creates a worksheet or gets it from an existing workbook
		internal static Microsoft.Office.Interop.Excel.Worksheet CreateOrGetWorksheet(ref string sheetName,
			Microsoft.Office.Interop.Excel.Workbook workbook)
		{
			object m = Type.Missing;
			Microsoft.Office.Interop.Excel.Worksheet ws = null;
			Microsoft.Office.Interop.Excel.Application app = null;

			// A null workbook gives a null sheet rather than an exception, so callers must check
			// the result.
			if (workbook == null)
			{
				return null;
			}
			
			// Reading the sheet count only probes whether the workbook reference still answers; if
			// it throws, the application's active workbook is used in its place.
			try
			{
				// Try to get the sheets count from the active workbook - if we don't get it we're in
				// trouble
				Int32 wsCount = workbook.Sheets.Count;
			}
			catch
			{
				// We are having an issue trying to get the Active workbook when we are trying to
				// make use of the existing Excel workbook.  This usually means that the user has
				// switched to another workbook since we last used one, so set us to the workbook
				app = workbook.Application;
				workbook = app.ActiveWorkbook;
			}

			// Use the same validation on name as we do with workbooks you can't name a sheet
			// anything you want
			sheetName = Utils.ValidExcelSheetName(sheetName);

			// A failed lookup by name is taken to mean the sheet is absent and leads to creating
			// it; only a failure while creating is logged and yields null.
			try
			{
				try
				{
					// Try and get the worksheet we want to use out of this workbook
					ws = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[sheetName];
				}
				catch
				{
					// If we can't that means it doesn't exist, so create it
					ws = ExcelWorkbookCalls.AddWorksheet(workbook, sheetName);
				}
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", 
					"OfficeAdapters.AdapterDisplay.Render.CreateWorksheet",
					"Failed to create a new worksheet named '" + sheetName + "':  " + e.Message);
				return null;
			}
			
			return ws;
		}
		
		// Function PageInfo
		//    Input:
		//      gridNodeNav - XPathNavigator to the grid node in the XML file
		//      cellPosition - Cell position of upper left corner to start writing the header
		//      rowOffset - used to pass back the number of rows in case the page header is > 1 row
		//    Output:
		//      Boolean Value of Success or Failure
		//
		// Assumptions:
		//		This method is used to display the page header structure from the XML file into Excel
		internal bool PageInfo(XPathNavigator gridNodeNav, Microsoft.Office.Interop.Excel.Range 
			cellPosition, Boolean pageHeaderCompactDisplay, out Int32 rowOffset)
		{
			Microsoft.Office.Interop.Excel.Range rng;			
			XPathNavigator pageNav;
			XPathNavigator phnav, header, node;
			XPathNodeIterator pageNodeIterator;
			string displayText;
			string allHeaders;

			int extraRows = 1;
			int firstColumn = 1;
			// Stays 0 when there are no page headers; otherwise it is one more than the rows
			// written, because extraRows starts at 1.
			rowOffset = 0;

			// Select the page fields
			pageNav = gridNodeNav.SelectSingleNode(".//phs");
			// Assumes the grid holds a phs node; if it does not, pageNav is null and this call
			// throws.
			pageNodeIterator = pageNav.Select(".//ph");
			if(pageNodeIterator.Count == 0)
			{
				return true;
			}

			// See if we want it condensed
			if(pageHeaderCompactDisplay)
			{
				allHeaders = "";

				int currHeader = 0;
				// currHeader only counts headers that were actually found, so a page field without
				// one adds neither text nor a separator.
				while(pageNodeIterator.MoveNext())
				{
					// first add a seperator if necessary
					if(currHeader > 0)
					{
						allHeaders += ", ";
					}
					phnav = pageNodeIterator.Current;

					try
					{
						header = phnav.SelectSingleNode(
							XMLHelper.GetSearchAttribute("h", "cet", "1"));
						// A missing header makes header null and this line throw, so the ', ' for
						// this field is already appended by then.
						allHeaders += header.Value;
						currHeader++;
					}
					catch 
					{
						// Adding the value means that it's not a header, so we do not
						// want to continue onward otherwise we will add a bunch of ", "
						// to the string, which is not all that fun to deal with, so 
						// ignore as empty is probably the best option and avoid 
						// removing the last 2 characters
					}
				}
				// Compact mode writes every header as one comma-joined string in the first cell,
				// so it always uses exactly one row.
				rng = cellPosition.get_Item(extraRows, firstColumn);
				// Text format keeps Excel from turning header values into numbers or dates.
				rng.NumberFormat = "@";
				rng.Value2 = allHeaders;
				extraRows ++;
			}
			else
			{
				// Expanded mode writes one row per page field: the t node's text in the first
				// column and the header in the next one.
				while (pageNodeIterator.MoveNext())
				{
					phnav = pageNodeIterator.Current;
					node = phnav.SelectSingleNode(".//t");
					displayText = node.Value;
					rng = cellPosition.get_Item(extraRows, firstColumn);
					rng.NumberFormat = "@";
					rng.Value2 = displayText;

					header = phnav.SelectSingleNode(
						XMLHelper.GetSearchAttribute("h", "cet", "1"));
					displayText = (header == null) ? "" : header.Value;
					rng = cellPosition.get_Item(extraRows, firstColumn + 1);
					rng.NumberFormat = "@";
					rng.Value2 = displayText;
					extraRows ++;
				}
			}
			// Example: three page fields in expanded mode leave extraRows at 4, so rowOffset is 4,
			// and compact mode gives 2.
			rowOffset = extraRows;
			return true;
		}
		
		// Sizes the graph based on settings
		protected void GetSizeFromGraph(DisplaySettings displaySettings, float oriWidthPoints, float oriHeightPoints, 
			out float widthPoints, out float heightPoints)
		{
			// Proportional mode scales the original size by the width and height ratios; any other
			// option converts the fixed size from its unit to points.
			if (displaySettings.ExcelDisplaySettings.GraphDisplayOption
				== EnumScaleDisplayOption.SCALE_PROPORTIONAL)
			{
				Utils.ScalePointSize(
					oriWidthPoints, oriHeightPoints,
					displaySettings.ExcelDisplaySettings.GraphWidthRatio,
					displaySettings.ExcelDisplaySettings.GraphHeightRatio,
					displaySettings.ExcelDisplaySettings.GraphLockAspectRatio,
					out widthPoints, out heightPoints);
			}
			else
			{
				widthPoints = Utils.OtherUnitsToPointsWidth(
					displaySettings.ExcelDisplaySettings.GraphFixedSizeUnit,
					displaySettings.ExcelDisplaySettings.GraphFixedWidth);

				heightPoints = Utils.OtherUnitsToPointsHeight(
					displaySettings.ExcelDisplaySettings.GraphFixedSizeUnit,
					displaySettings.ExcelDisplaySettings.GraphFixedHeight);
			}
		}
		
		#endregion
		
	}
}
