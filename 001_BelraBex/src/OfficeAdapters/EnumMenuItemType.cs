namespace OfficeAdapters
{
	/// <summary>
	/// Position of each item in a shortcut sub menu, in the order ApplicationAssistant.MakeShortcutSubMenu
	/// adds them; the assistants' EnableSubMenus pick items by these positions.
	/// </summary>
	internal enum EnumMenuItemType
	{
		MENU_REFRESH_REPORT = 0,
		MENU_REEXECUTE_REPORT = 1,
		MENU_REPROMPT_REPORT = 2,
		MENU_REFRESH_ALL = 3,
		MENU_REEXECUTE_ALL = 4,
		MENU_REPROMPT_ALL = 5,
		MENU_CLEAR_REPORT = 6,
		MENU_CLEARDATA_REPORT = 7,
		MENU_DELETE_REPORT = 8,
		MENU_SMARTTAG_REPORT = 9,
		MENU_SMARTTAG_ALIAS_REPORT = 10,
		MENU_REPORT_PROPERTIES = 11,
		/// <summary>Edit the report in the web editor; shown only when a web URL is set.</summary>
		MENU_REFRESH_WEBREPORT = 12,
		MENU_BROWSE = 13,
		MENU_REPORTS = 14,
		MENU_OPTIONS = 15
	}
}
