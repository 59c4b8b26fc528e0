namespace BelraBex
{
	#region EnumReportingElementState
	/// <summary>
	/// Bits of ReportingElement.State, an int: the adapters assign and compare these names with it
	/// directly, so they are int constants. 4 marks changed properties (the element must be shown
	/// again) and 6 a refresh of the display, the numbers AssistExcel writes for the same steps.
	/// </summary>
	internal struct EnumReportingElementState
	{
		public const int DISPLAYED = 1;
		public const int REFRESHING = 2;
		public const int PROPERTIES_CHANGED = 4;
		public const int UPDATING_PERISTENCE = 8;
	}

	/// <summary>
	/// Element states named by the Office assistants when a report's properties change or its
	/// display is refreshed.
	/// </summary>
	internal struct EnumReportElementState
	{
		public const int PROPERTIES_CHANGED = EnumReportingElementState.PROPERTIES_CHANGED;
		public const int REFRESHING_DISPLAY = EnumReportingElementState.PROPERTIES_CHANGED | EnumReportingElementState.REFRESHING;
	}

	/// <summary>
	/// The same two states under the names the PowerPoint assistant uses.
	/// </summary>
	internal struct EnumDSSDisplayStates
	{
		public const int DISPLAY_STATE_DIRTY = EnumReportElementState.PROPERTIES_CHANGED;
		public const int DISPLAY_STATE_REFRESHING = EnumReportElementState.REFRESHING_DISPLAY;
	}

	/// <summary>
	/// State of a location whose report content has been loaded and stands in the document.
	/// </summary>
	internal struct EnumReportState
	{
		public const int STATE_CONTENT_AVAILABLE = EnumReportingElementState.DISPLAYED;
	}

	/// <summary>
	/// State of an element whose data is shown and not being changed.
	/// </summary>
	internal struct EnumDataState
	{
		public const int DISPLAYED = EnumReportingElementState.DISPLAYED;
	}
	#endregion
}
