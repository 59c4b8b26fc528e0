using System.Runtime.InteropServices;
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	/// <summary>
	/// COM-visible interface; the GUID fixes its identity for COM clients, so changing it or
	/// reordering members breaks callers built against the existing layout. Target type and subtype
	/// come from the web service proxy enums.
	/// </summary>
	[GuidAttribute ( "4467A8F4-05BC-4e1d-93A2-0F7F8AE8C9C7" )]
	public interface IMOIShortcut
	{

		#region Properties

		/// <summary>
		/// Gets the ID of this shortcut.
		/// </summary>
		string ShortcutID { get; }

		/// <summary>
		/// Gets the name of this shortcut.
		/// </summary>
		string ShortcutName { get; }

		/// <summary>
		/// Gets the ID of the target for this shortcut.
		/// </summary>
		string TargetID { get; }

		/// <summary>
		/// Gets the Name of the target for this shortcut.
		/// </summary>
		string TargetName { get; }

		/// <summary>
		/// Gets the type of the target for this shortcut.
		/// </summary>
		MozartAddIn.EVRELORWebServices.EnumMWSObjectType TargetType { get; }

		/// <summary>
		/// Gets the subtype of the target for this shortcut.
		/// </summary>
		MozartAddIn.EVRELORWebServices.EnumMWSObjSubType TargetSubType { get; }

		/// <summary>
		/// Gets the project associated with this shortcut.
		/// </summary>
		Project Project { get; }

		/// <summary>
		/// Gets a value indicating whether Flash Mode is Enabled.
		/// </summary>
		bool IsFlashEnabled { get; }

		/// <summary>
		/// Gets the default view mode for this shortcut.
		/// </summary>
		EnumRWViewModes DefaultViewMode { get; }

		/// <summary>
		/// Gets a value indicating whether this shortcut has any visualizations associated with it.
		/// </summary>
		bool IsVisualizationEnabled { get; }

		/// <summary>
		/// Gets the view mode supported by this shortcut for visualizations.
		/// </summary>
		int VisualizationViewMode { get; }

		/// <summary>
		/// Gets a value indicating whether Custom Visualization Format (Flash) is enabled.
		/// </summary>
		bool IsCustomFlashEnabled { get; }

		/// <summary>
		/// Gets the list of visualizations supported by this shortcut.
		/// </summary>
		string VisualizationList { get; }

		/// <summary>
		/// Gets the default visulaization for this shortcut.
		/// </summary>
		string DefaultVisualization { get; }

		#endregion

	}
}
