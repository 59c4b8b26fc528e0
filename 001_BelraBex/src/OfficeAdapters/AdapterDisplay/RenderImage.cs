using System.Drawing;

namespace OfficeAdapters.AdapterDisplay
{
	/// <summary>
	/// Abstract class used to render an Image on Microsoft applications
	/// </summary>
	internal abstract class RenderImage: Render
	{
		
		/// <summary>
		/// Path of the image file to insert.
		/// </summary>
		protected string _fileName; // FileName of the ChartURL

		/// <summary>
		/// Constructor
		/// </summary>
		internal RenderImage():base()
		{
		}

		/// <summary>
		/// Renders the image
		/// </summary>
		internal abstract bool Render();

		/// <summary>
		/// Property that gets/sets the path and file name for the display image frame
		/// </summary>
		internal string FileName
		{
			get{return this._fileName;}
			set{this._fileName = value;}
		}
	}
}
