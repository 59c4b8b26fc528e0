namespace MineVio
{
	/// <summary>
	/// Positions in the main dialog's toolbar (_mainToolBar.Items) of the buttons that are shown
	/// only when a web server is configured. The web-only buttons are the New Report and New
	/// Document buttons (whose drop-downs hold the template entries) with the New Prompt and New
	/// Filter buttons and their separators, and the Edit button with the separator after it.
	/// </summary>
	internal enum EnumDialogToolbarButtons : int
	{
		/// <summary>New Report (_newReport).</summary>
		DIALOG_TOOLBAR_REPORT = 5,
		/// <summary>New Document (_newDocument).</summary>
		DIALOG_TOOLBAR_DOCUMENT = 6,
		/// <summary>The separator after the new report and document buttons (_toolBarSep2_5).</summary>
		DIALOG_TOOLBAR_SEP3 = 7,
		/// <summary>New Prompt (_newPrompt), created from a template in the web editor.</summary>
		DIALOG_TOOLBAR_REPORT_FROM_TEMPLATE = 8,
		/// <summary>New Filter (_newFilter), created from a template in the web editor.</summary>
		DIALOG_TOOLBAR_DOCUMENT_FROM_TEMPLATE = 9,
		/// <summary>The separator after the new prompt and filter buttons (_toolBarSep2_55).</summary>
		DIALOG_TOOLBAR_SEP4 = 10,
		/// <summary>Edit in the web editor (_editButton).</summary>
		DIALOG_TOOLBAR_EDIT = 11,
		/// <summary>The separator between Edit and the Run reports button (_toolBarSep2_6).</summary>
		DIALOG_TOOLBAR_REPORTS = 12
	}
}
