using System.Drawing;
using BelraBex;

namespace OfficeAdapters.AdapterDisplay
{
	/// <summary>
	/// Abstract class used to render an Image on Microsoft applications
	/// </summary>
	internal abstract class RenderResultImage: Render
	{
		protected BelraBex.DisplaySettings _displaySettings;
		/// <summary>
		/// Path of the image file; the Excel renderer deletes this file after inserting it.
		/// </summary>
		protected string _fileName; // FileName of the ChartURL
		/// <summary>
		/// Position and size are in points; derived classes set them, and only getters are exposed
		/// here.
		/// </summary>
		protected float _top;
		protected float _left;
		protected float _height;
		protected float _width;
        /// <summary>
        /// Grid whose navigator supplies the page information written above the chart.
        /// </summary>
        protected RenderReportXMLToExcelGrid _grid;

		/// <summary>
		/// Constructor
		/// </summary>
		internal RenderResultImage():base()
		{
		}

		/// <summary>
		/// Renders the image
		/// </summary>
		internal abstract bool Render();

        /// <summary>
        /// Sets the location and size of the image
        /// </summary>
        internal abstract bool SetDimensions(float top, float left, float height, float width);

		/// <summary>
		/// Property that gets/sets the path and file name for the display image frame
		/// </summary>
		internal string FileName
		{
			get{return this._fileName;}
			set{this._fileName = value;}
		}

		/// <summary>
		/// Property that gets the value for the top location of the Image
		/// </summary>
		internal float Top
		{
			get{return this._top;}
		}

		/// <summary>
		/// Property that gets the value for the left location of the Image
		/// </summary>
		internal float Left
		{
			get{return this._left;}
		}

		/// <summary>
		/// Property that gets the value for the width of the Image
		/// </summary>
		internal float Width
		{
			get{return this._width;}
		}

		/// <summary>
		/// Property that gets the value for the height of the Image
		/// </summary>
		internal float Height
		{
			get{return this._height;}
		}

        /// <summary>
        /// Property that gets/sets the grid object to be rendered
        /// </summary>
        internal RenderReportXMLToExcelGrid Grid
        {
            get{return this._grid;}
            set{this._grid = value;}
        }

		/// <summary>
		/// Property that gets/sets the display settings object
		/// </summary>
		internal BelraBex.DisplaySettings DisplaySettings
		{
			get{return this._displaySettings;}
			set{this._displaySettings = value;}
		}
	}
}
