using System;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using BelraBex;
using BelraBex.DataHelpers;

namespace OfficeAdapters.AdapterDisplay
{
	using static BelraBex.Kernel;
	/// <summary>
	/// Renders a result image into an Excel worksheet.
	/// </summary>
	internal class RenderResultImageToExcel: RenderResultImage
	{
        private PresentationExcel _pe;
		private Excel.Workbook _workbook;				// Reference to the Excel Workbook
		private Excel.Shape _imageShape;				// The shape referenced by this image
		private int _sizeInRows;
		private int _sizeInColumns;
		private EnumSizeSetting _sizeDefinition;
		private EVRELORChartXMLHelper _chartXMLHelper;

		/// <summary>
		/// Constructor
		/// </summary>
		internal RenderResultImageToExcel():base()
		{
			// DEFAULT means the size comes from the display settings and the configured chart rows
			// and columns until SetDimensions changes the mode.
			_sizeDefinition = EnumSizeSetting.DEFAULT;
		}

		/// <summary>
		/// Renders the image into the display worksheet
		/// </summary>
		internal override bool Render()
		{
			object nullValue = System.Reflection.Missing.Value;

			// Returns false without rendering when no presentation info is set.
			if(_pe == null)
			{
				return false;
			}

			try
			{
				// try to get an Excel WorkSheet object that corresponds to the presentation sheet name
				string sheetName = this._pe.DisplaySheetName;
				Excel.Worksheet worksheet = OfficeAdapters.AdapterDisplay.Render.CreateOrGetWorksheet(ref sheetName, this._workbook);
				Excel.Range cell = worksheet.get_Range(this._pe.DisplayCellName, nullValue);

				int rows = 0;

				if(_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_GRID_CHART && _displaySettings.PresentAs != EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT &&
					_displaySettings.PageHeadersOn == true)
				{
					// With page headers on, the chart starts below the header rows; for example,
					// rows = 4 places the chart at the 4th row from the cell and counts 3 rows
					// toward the area.
					this.PageInfo(this._grid.GridInformation.GridNavigator, cell, _displaySettings.PageHeadersCompactOn, out rows);

					if(rows > 0)
					{
						// Always skip 1 row when displaying the chart. In order to keep the intent 
						// of the number of rows param, subtract 1 from the rows parameter
						Excel.Range newCell = (Excel.Range)cell.get_Item(rows, 1);
						this._sizeInRows = rows - 1;
						cell = newCell;
					}
				}

				double cellTop = (double)cell.Top;
				double cellLeft = (double)cell.Left;

				// it was dynamically typed object in order to get rid of casting
				float top = (float)cellTop, left = (float)cellLeft, height = 0, width = 0;

                // A size is computed only on first render or when the persisted size is used;
                // otherwise height and width stay 0 unless SetDimensions has set absolute values.
                if (_refresh == false || _displaySettings.ExcelDisplaySettings.GraphRefreshUsingPersistedSize == true)
                {
                    // check what does the user wants the size of the graph image to be fixed size, proportional
                    if (_displaySettings.ExcelDisplaySettings.GraphDisplayOption == EnumScaleDisplayOption.SCALE_FIXED_SIZE &&
                        _displaySettings.ExcelDisplaySettings.GraphFixedSizeUnit == EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL)
                    {
                        height = Utils.OtherUnitsToPointsHeight(_displaySettings.ExcelDisplaySettings.GraphFixedSizeUnit, _displaySettings.ExcelDisplaySettings.GraphFixedHeight);
                        width = Utils.OtherUnitsToPointsWidth(_displaySettings.ExcelDisplaySettings.GraphFixedSizeUnit, _displaySettings.ExcelDisplaySettings.GraphFixedWidth);
                    }
                    else
                    {
                        this.GetSizeFromGraphImage(this._chartXMLHelper, this._displaySettings, out width, out height);
                    }
                }

				if(_sizeDefinition != EnumSizeSetting.ABSOLUTE)
				{
					this._top = top;
					this._left = left;
				}

				// ABSOLUTE takes the position and size given to SetDimensions.
				if(_sizeDefinition == EnumSizeSetting.ABSOLUTE)
				{
					top = _top;
					left = _left;
					height = _height;
					width = _width;

					_sizeInRows = (rows > 0 ? rows - 1 : 0) + Utils.PixelsToRows(Utils.PointsToPixels(height));
					_sizeInColumns = Utils.PixelsToColumns(Utils.PointsToPixels(width));
				}
				else if(_sizeDefinition == EnumSizeSetting.RELATIVECELL)
				{
					_height = height = Utils.PixelsToPoints(Utils.RowsToPixels(_sizeInRows));
					_width = width = Utils.PixelsToPoints(Utils.ColumnsToPixels(_sizeInColumns));
				}
				else 
				{
					_height = height;
					_width = width;
					// Rows are added to any page header rows already counted, while columns are
					// assigned outright.
					_sizeInRows += Kernel.ConfigOptions.OfficeChartHeight;
					_sizeInColumns = Kernel.ConfigOptions.OfficeChartWidth;
				}

                // The extra 1 accounts for the skipped row between this output and the next one in
                // the presentation area.
                _pe.AreaOfPresentation.Rows += _sizeInRows + 1;
                _pe.AreaOfPresentation.Columns = _sizeInColumns;

				_imageShape = worksheet.Shapes.AddPicture(this._fileName, Office.MsoTriState.msoFalse, Office.MsoTriState.msoTrue, 
					left, top, width, height);

				if(_refresh == false || (_refresh == true && _displaySettings.ExcelDisplaySettings.GraphRefreshUsingPersistedSize == true))
				{
					// apply user settings if not applying old settings
					_imageShape.LockAspectRatio = 
						(_displaySettings.ExcelDisplaySettings.GraphDisplayOption == EnumScaleDisplayOption.SCALE_PROPORTIONAL && 
						_displaySettings.ExcelDisplaySettings.GraphLockAspectRatio == true) ? Office.MsoTriState.msoTrue : Office.MsoTriState.msoFalse;
				}
				else
				{
					// the graph does not allow us to set the correct aspect ratio
					_imageShape.LockAspectRatio = Office.MsoTriState.msoFalse;
				}

				_pe.ChartName = _imageShape.Name;
				_pe.ChartTop = _top;
				_pe.ChartLeft = _left;
				_pe.ChartHeight = _height;
				_pe.ChartWidth = _width;
				// The image file is deleted once it is embedded, so FileName cannot be rendered a
				// second time.
				Utils.DeleteFile(this._fileName);

				// to enable right mouse click off the picture object
				if(this._isEmbedded == false)
				{
					AssistExcel excelAssist = (AssistExcel)ApplicationAssistant;
					excelAssist.EnablePictureShortcutMenus(true);
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

        protected void GetSizeFromGraphImage(EVRELORChartXMLHelper chartXMLHelper, DisplaySettings displaySettings, out float widthPoints, out float heightPoints)
        {
            float width = 0;
            float height = 0;

            // Without chart XML, the fixed size from the settings is used instead of the chart's
            // original pixel size.
            if(chartXMLHelper == null)
            {
                widthPoints = Utils.OtherUnitsToPointsWidth(displaySettings.ExcelDisplaySettings.GraphFixedSizeUnit , displaySettings.ExcelDisplaySettings.GraphFixedWidth);
                heightPoints = Utils.OtherUnitsToPointsHeight(displaySettings.ExcelDisplaySettings.GraphFixedSizeUnit , displaySettings.ExcelDisplaySettings.GraphFixedHeight);
                return;
            }

            width = Utils.PixelsToPoints(chartXMLHelper.Chart.OriginalChartWidth);
            height = Utils.PixelsToPoints(chartXMLHelper.Chart.OriginalChartHeight);

            base.GetSizeFromGraph(
                displaySettings, 
                width, 
                height,
                out widthPoints,
                out heightPoints);
        }

		/// <summary>
		/// Method that sets the dimensions of the shape.  Negative values are ignored.
		/// </summary>
		internal override bool SetDimensions(float top, float left, float height, float width)
		{
			// Nothing to do if all values are negative
			if(top < 0 && left < 0 && height < 0 && width < 0)
			{
				return true;
			}

			if(this._imageShape != null)
			{
				try
				{
                    // When the report details changed, the shape's top is left where the render
                    // placed it, but the stored _top is still updated below.
                    if (_displaySettings.ReportDetailsChanged == false)
                    {
                        if(top > 0)
						{
							this._imageShape.Top = top;
						}
                    }

					if(left >= 0)
					{
						this._imageShape.Left = left;
					}
					if(height >= 0)
					{
						this._imageShape.Height = height;
					}
					if(width >= 0)
					{
						this._imageShape.Width = width;
					}
				}
				catch{}
			}

			if(top >= 0)
			{
				this._top = top;
			}
			if(left >= 0)
			{
				this._left = left;
			}
			if(height >= 0)
			{
				this._height = height;
				this._sizeInRows = Utils.PixelsToRows(Utils.PointsToPixels(this._height));
			}
			if(width >= 0)
			{
				this._width = width;
				this._sizeInColumns = Utils.PixelsToColumns(Utils.PointsToPixels(this._width));
			}
			// Any call switches to ABSOLUTE, so the next Render uses these values.
			this._sizeDefinition = EnumSizeSetting.ABSOLUTE;

			return true;
		}

		/// <summary>
		/// Method that sets the dimensions of the shape in rows and columns. 
		/// </summary>
		internal bool SetDimensions(int rows, int columns)
		{
			// Switches to RELATIVECELL, so the next Render derives the size in points from the row
			// and column counts.
			this._sizeInRows = rows;
			this._sizeInColumns = columns;
			this._sizeDefinition = EnumSizeSetting.RELATIVECELL;

			return true;
		}

		/// <summary>
		/// Property that gets/sets the Excel WorkBook to be rendered
		/// </summary>
		internal Excel.Workbook Workbook
		{
			get{return this._workbook;}
			set{this._workbook = value;}
		}

		/// <summary>
		/// Property that gets/sets the presentation info object
		/// </summary>
		internal PresentationExcel PresentExcel
		{
			get{return this._pe;}
			set{this._pe = value;}
		}

		/// <summary>
		/// Property that gets the Excel Shape for this reference
		/// </summary>
		internal Excel.Shape ImageShape
		{
			get{return this._imageShape;}
		}

		/// <summary>
		/// Property that gets the number of rows this image holds
		/// </summary>
		internal int SizeInRows
		{
			get{return this._sizeInRows;}
		}

		/// <summary>
		/// Property that gets the number of columns this image holds
		/// </summary>
		internal int SizeInColumns
		{
			get{return this._sizeInColumns;}
		}

		/// <summary>
		/// Property that gets the size setting
		/// </summary>
		internal EnumSizeSetting SizeSetting
		{
			get{return this._sizeDefinition;}
		}

		/// <summary>
		/// Property that sets the chart XML helper object
		/// </summary>
		internal EVRELORChartXMLHelper ChartXMLHelper
		{
			set{this._chartXMLHelper = value;}
		}
	}
}
