namespace XmlProcessing
{
	/// <summary>
	/// Shared marker values for XML processing.
	/// </summary>
	internal struct Constants {
		/// <summary>
		/// Marks a value that is not set. A value of -1 can never be a real count or a real index.
		/// </summary>
		internal const int	UNDEFINED		= -1;

		/// <summary>
		/// Component names for the log entry's component field.
		/// </summary>
		internal const string REPORT_DISPLAY = BelraBex.LoggerComponent.COMPONENT_DISPLAY;
		internal const string REPORT_MISCELLANEOUS = BelraBex.LoggerComponent.COMPONENT_MISC;
		internal const string DISPLAY_KEY = BelraBex.LoggerComponent.COMPONENT_DISPLAY;
		internal const string EXECUTION_KEY = BelraBex.LoggerComponent.COMPONENT_EXECUTION;
		internal const string MISCELLANEOUS_KEY = BelraBex.LoggerComponent.COMPONENT_MISC;
		internal const string OFFICE_KEY = BelraBex.LoggerComponent.COMPONENT_MICROSOFT_OFFICE;
		internal const string PERSISTENCE_KEY = BelraBex.LoggerComponent.COMPONENT_PERSISTENCE;

		/// <summary>
		/// Event names for the log entry's event field.
		/// </summary>
		internal const string LOG_ERROR = BelraBex.LoggerEvent.EVENT_ERROR;
		internal const string LOG_PROFILE = BelraBex.LoggerEvent.EVENT_PROFILE;
	}
}
