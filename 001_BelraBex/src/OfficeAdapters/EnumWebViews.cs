namespace OfficeAdapters
{
	/// <summary>
	/// The web editor page the main dialog's browser shows (MozartDialog.ShowWeb). The dialog code
	/// spells each view both with and without the VIEW_ part; both names carry the same value.
	/// </summary>
	internal enum EnumWebViews
	{
		/// <summary>No web view requested yet.</summary>
		enumWebDefault = 0,
		WEB_VIEW_REPORT_EDITOR = 1,
		WEB_VIEW_REPORT_TEMPLATES = 2,
		WEB_VIEW_DOCUMENT_EDITOR = 3,
		WEB_VIEW_DOCUMENT_TEMPLATES = 4,
		WEB_VIEW_PROMPT_EDITOR = 5,
		WEB_VIEW_FILTER_EDITOR = 6,
		WEB_VIEW_CUSTOM_GROUP_EDITOR = 7,
		WEB_REPORT_EDITOR = WEB_VIEW_REPORT_EDITOR,
		WEB_REPORT_TEMPLATES = WEB_VIEW_REPORT_TEMPLATES,
		WEB_DOCUMENT_EDITOR = WEB_VIEW_DOCUMENT_EDITOR,
		WEB_DOCUMENT_TEMPLATES = WEB_VIEW_DOCUMENT_TEMPLATES,
		WEB_PROMPT_EDITOR = WEB_VIEW_PROMPT_EDITOR,
		WEB_FILTER_EDITOR = WEB_VIEW_FILTER_EDITOR,
		WEB_CUSTOM_GROUP_EDITOR = WEB_VIEW_CUSTOM_GROUP_EDITOR
	}
}
