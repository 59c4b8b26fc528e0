/*
 * Places a picture over one Excel cell, sized to the cell's bounds, and keeps it tied to that
 * cell. Callers set Cell, then call Render, which adds the inherited _fileName through the cell's
 * own worksheet and stores the shape in ImageShape. SheetName and Workbook are only stored; Render
 * does not read them.
 */
namespace OfficeAdapters.AdapterDisplay
{
    using System;

    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Excel;

    internal class RenderImageToExcelCell : RenderImage
    {
        //fields
        private Range _cell;
        private string _sheetName;        
        private Workbook _workbook;

        //assigned in the Render method
        private Shape _imageShape;
        //end fields


        #region methods
        internal override bool Render()
        {
            try
            {
                // AddPicture takes float coordinates, so the cell's point values are cast.
                float l = (float)_cell.Left;
                float t = (float)_cell.Top;                
                float h = (float)_cell.Height;
                float w = (float)_cell.Width;

                Worksheet ws = (Worksheet)_cell.Worksheet;
                // LinkToFile false and SaveWithDocument true embed the image rather than linking
                // it.
                _imageShape = (Shape)ws.Shapes.AddPicture(_fileName, MsoTriState.msoFalse,
                    MsoTriState.msoTrue, l, t, w, h);

                // The picture moves and resizes with the cell's row and column.
                _imageShape.Placement = XlPlacement.xlMoveAndSize;

                return true;
            }    
            catch
            {
                // Any failure, including an unset Cell, returns false and leaves ImageShape
                // unassigned.
                return false;
            }
        }
        #endregion


        #region properties
        internal Range Cell
        {
            get { return _cell; }
            set { _cell = value; }
        }
        
        internal string SheetName
        {
            get { return _sheetName; }
            set { _sheetName = value; }
        }
        
        internal Workbook Workbook
        {
            get { return _workbook; }
            set { _workbook = value; }
        }

        /// <summary>
        /// Null until a Render call succeeds.
        /// </summary>
        internal Shape ImageShape
        {
            get { return _imageShape; }
        }
        #endregion
    }
}
