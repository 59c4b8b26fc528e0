using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// An interface for accessing selection properties of the shortcut for a MOIReportPort.
	/// </summary>
	[GuidAttribute ( "8C82F87C-C3C5-40b6-94B7-04C4113B9C47" )]
	public interface IMOIVisualizationProperties
	{
		#region Properties

		/// <summary>
		/// Gets/Sets the style currently selected for the visualization.
		/// </summary>
		string StyleName { get; set; }

		/// <summary>
		/// Gets/Sets the display name of the visualization.
		/// </summary>
		string DisplayName { get; set; }

		#endregion

	}
}
