/*
 * Fills a configuration element collection with default values by calling LoadConfigValue with the
 * collection, a key string and a default for each entry, grouped by dialog, web-service
 * connection, formatting, prompts, toolbar, locale, persistence and per-host result handling for
 * Excel, PowerPoint and Word. Three helper calls (GetWebServicesURL,
 * GetMozartApplicationDataCustomizationPath and GetUILocale) run between the groups, and a later
 * default reads GetLocale, so the order of the lines matters. The whole sequence sits in one try
 * block whose catch shows the error message and whose finally sets the shared _isLoaded flag.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BelraBex;

namespace BelraBex
{
    public partial class ConfigOptions : System.ComponentModel.Component, IMOIConfigOptions
    {
        #region Private Methods
        /// <summary>
        /// LoadConfigValues loads config values into the given ConfigElements.
        /// </summary>
        /// <param name="baseConfigElements">Base config element collection</param>
        private void LoadConfigValues(ConfigElements baseConfigElements)
        {
            // A single try block wraps every call, so an exception from any call inside it
            // abandons all the entries that follow. Keys above the failing line have already been
            // passed to LoadConfigValue, keys below it are never reached, and control moves to the
            // catch clause at the end of the method.
            try
            {
                // Each call hands over the same collection, a key string and a default whose
                // static type varies by key: bool, string, int, long, float or an enum member.
                // Changing a literal's form, such as 30 to 30f or 5 to 5L, changes the type passed
                // for that key.
                LoadConfigValue(baseConfigElements, "Logging", false);
                // Path.GetTempPath is evaluated on every load, so this default is the current
                // user's temporary folder as it is at that moment, and it can differ between users
                // and machines; the returned path ends with a directory separator.
                LoadConfigValue(baseConfigElements, "Log File Path", System.IO.Path.GetTempPath());
                LoadConfigValue(baseConfigElements, "Load In Excel", true);
                LoadConfigValue(baseConfigElements, "Load In PowerPoint", true);
                LoadConfigValue(baseConfigElements, "Load In Word", true);
                LoadConfigValue(baseConfigElements, "Refresh On Open", false);
                LoadConfigValue(baseConfigElements, "Refresh On Open Prompt", true);
                // Enum defaults are passed by member name, so the numeric value behind a member
                // such as SHARED_REPORTS is fixed where the enum is declared, not in this method.
                LoadConfigValue(baseConfigElements, "Default View", EnumDefaultView.SHARED_REPORTS);
                LoadConfigValue(baseConfigElements, "Default Presentation", EnumPresentAs.PRESENTAS_IMPLICIT);
                // A bare integer literal like 5 is an int in C#; only the few keys written with an
                // L suffix further down, or whose value is too large for an int, pass a long.
                LoadConfigValue(baseConfigElements, "Maximum Concurrent Reports", 5);
                // This and the other text keys that start out empty receive the empty string here,
                // not null.
                LoadConfigValue(baseConfigElements, "Web URL", "");
                // The Last Project Source key and the Last Project key a few lines below receive
                // the same literal, so editing one of these defaults without the other makes them
                // disagree.
                LoadConfigValue(baseConfigElements, "Last Project Source", "CallaVia Tutorial");
                LoadConfigValue(baseConfigElements, "Last Project Source Connection ID", "");
                // "user" is the only non-empty login default in this group; the NT and web-service
                // login IDs that follow start as empty strings.
                LoadConfigValue(baseConfigElements, "Last Login ID", "user");
                LoadConfigValue(baseConfigElements, "Last NT Login ID", "");
                LoadConfigValue(baseConfigElements, "Last Web Services Login ID", "");
                // The stored web-service password starts empty and the flag on the next line that
                // governs saving it starts false; they are separate keys and nothing in this
                // method ties one to the other.
                LoadConfigValue(baseConfigElements, "Last Web Services Login Password", "");
                LoadConfigValue(baseConfigElements, "Save last Web Services Login Password", false);
                LoadConfigValue(baseConfigElements, "Last Project", "CallaVia Tutorial");
                LoadConfigValue(baseConfigElements, "Automatically Connect to Last Project", false);
                LoadConfigValue(baseConfigElements, "Save Last Login Password", false);
                LoadConfigValue(baseConfigElements, "Refuse Upgrade", "0.0.0.0");

                // Startup Settings
                LoadConfigValue(baseConfigElements, "Quiet Mode", false);
                // Of the three startup keys, only Event Late Binding defaults to true; Quiet Mode
                // and Enable ESS default to false.
                LoadConfigValue(baseConfigElements, "Event Late Binding", true);
                LoadConfigValue(baseConfigElements, "Enable ESS", false);

                // Main Dialog
                LoadConfigValue(baseConfigElements, "Main Dialog X", 0);
                // Every dialog group below follows the same shape: X and Y start at 0, and width
                // and height carry the dialog's default size, such as 824 by 632 for the main
                // dialog here.
                LoadConfigValue(baseConfigElements, "Main Dialog Y", 0);
                LoadConfigValue(baseConfigElements, "Main Dialog Width", 824);
                LoadConfigValue(baseConfigElements, "Main Dialog Height", 632);
                LoadConfigValue(baseConfigElements, "Main Dialog Shortcut Bar Width", 96);
                LoadConfigValue(baseConfigElements, "Main Dialog Folder Tree Width", 272);
                // Column widths are stored as one colon-separated string per list rather than as
                // separate keys, so "157:79:82:60:60:120" carries six values in a single string;
                // any splitting into numbers is left to the code that reads the key.
                LoadConfigValue(baseConfigElements, "Main Dialog Folder View Column Widths", "157:79:82:60:60:120");
                LoadConfigValue(baseConfigElements, "Main Dialog History View Column Widths", "145:98:96:99:120");
                LoadConfigValue(baseConfigElements, "Main Dialog Projects View Column Widths", "98:67:58:67:58:90:120");
                // The per-host report view strings differ in length: the Access string has one
                // entry, the Excel and PowerPoint strings fourteen each, and the Word string
                // thirteen, all of them -2. Each string must be edited on its own line.
                LoadConfigValue(baseConfigElements, "Main Dialog Reports View Access Column Widths", "-2");
                LoadConfigValue(baseConfigElements, "Main Dialog Reports View Excel Column Widths", "-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2");
                LoadConfigValue(baseConfigElements, "Main Dialog Reports View PowerPoint Column Widths", "-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2");
                LoadConfigValue(baseConfigElements, "Main Dialog Reports View Word Column Widths", "-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2");
                LoadConfigValue(baseConfigElements, "Main Dialog Search View Column Widths", "99:87:53:79:60:60:120");
                LoadConfigValue(baseConfigElements, "Main Dialog Smart Tags View Column Widths", "73:89:62:89:60:60:60");

                // Search Dialog
                LoadConfigValue(baseConfigElements, "Search Dialog X", 0);
                // The search dialog group stores only a position, with no width or height keys,
                // followed by two booleans that both default to false.
                LoadConfigValue(baseConfigElements, "Search Dialog Y", 0);
                LoadConfigValue(baseConfigElements, "Close After Search", false);
                LoadConfigValue(baseConfigElements, "Show Advanced Search", false);

                // Report List Dialog
                LoadConfigValue(baseConfigElements, "Report List Dialog X", 0);
                // The report list dialog carries its own per-host column-width keys whose strings
                // match the main dialog's report view strings exactly; they are separate keys, so
                // changing one set does not change the other.
                LoadConfigValue(baseConfigElements, "Report List Dialog Y", 0);
                LoadConfigValue(baseConfigElements, "Report List Dialog Width", 696);
                LoadConfigValue(baseConfigElements, "Report List Dialog Height", 364);
                LoadConfigValue(baseConfigElements, "Report List Dialog Access Column Widths", "-2");
                LoadConfigValue(baseConfigElements, "Report List Dialog Excel Column Widths", "-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2");
                LoadConfigValue(baseConfigElements, "Report List Dialog PowerPoint Column Widths", "-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2");
                LoadConfigValue(baseConfigElements, "Report List Dialog Word Column Widths", "-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2");

                // Page Select Dialog
                LoadConfigValue(baseConfigElements, "Page Select Dialog X", 0);
                // The page select dialog defaults to a size of 616 by 456 with its position at 0,
                // 0.
                LoadConfigValue(baseConfigElements, "Page Select Dialog Y", 0);
                LoadConfigValue(baseConfigElements, "Page Select Dialog Width", 616);
                LoadConfigValue(baseConfigElements, "Page Select Dialog Height", 456);
                LoadConfigValue(baseConfigElements, "Page Select Dialog X", 0);
                LoadConfigValue(baseConfigElements, "Page Select Dialog Y", 0);
                LoadConfigValue(baseConfigElements, "Page Select Dialog Width", 616);
                LoadConfigValue(baseConfigElements, "Page Select Dialog Height", 456);

                // Execution Status Dialog
                LoadConfigValue(baseConfigElements, "Execution Status Dialog X", 0);
                LoadConfigValue(baseConfigElements, "Execution Status Dialog Y", 0);
                LoadConfigValue(baseConfigElements, "Execution Status Dialog Width", 872);
                LoadConfigValue(baseConfigElements, "Execution Status Dialog Height", 544);
                // Nine colon-separated widths, 202:60:52:158:43:80:80:80:80; the three execution
                // status booleans after it all default to true.
                LoadConfigValue(baseConfigElements, "Execution Status Dialog Column Widths", "202:60:52:158:43:80:80:80:80");
                LoadConfigValue(baseConfigElements, "Execution Status Dialog Auto Close", true);
                LoadConfigValue(baseConfigElements, "Execution Status Dialog Screen Updating", true);
                LoadConfigValue(baseConfigElements, "Execution Status Dialog Show Fetch", true);

                // Connection Dialog
                LoadConfigValue(baseConfigElements, "Connection Dialog X", 0);
                LoadConfigValue(baseConfigElements, "Connection Dialog Y", 0);
                LoadConfigValue(baseConfigElements, "Connection Dialog Width", 680);
                LoadConfigValue(baseConfigElements, "Connection Dialog Height", 367);
                // The project sources pane width defaults to 367, the same number as the dialog
                // height above it; they are independent keys, so changing one leaves the other
                // alone.
                LoadConfigValue(baseConfigElements, "Connection Dialog Project Sources Width", 367);
                LoadConfigValue(baseConfigElements, "Connection Dialog Project Sources Column Widths", "91:64:81");
                LoadConfigValue(baseConfigElements, "Connection Dialog Projects Column Widths", "137:69:214");
                LoadConfigValue(baseConfigElements, "Connection Dialog Connect Different User", false);

                // Prompt Dialog
                LoadConfigValue(baseConfigElements, "Prompt Dialog X", 0);
                LoadConfigValue(baseConfigElements, "Prompt Dialog Y", 0);
                LoadConfigValue(baseConfigElements, "Prompt Dialog Width", 736);
                LoadConfigValue(baseConfigElements, "Prompt Dialog Height", 600);
                LoadConfigValue(baseConfigElements, "Prompt Dialog Prompt List Width", 160);
                // Among the prompt dialog keys only this last one is a boolean; it defaults to
                // true, while the rest are position and size integers.
                LoadConfigValue(baseConfigElements, "Prompt Dialog Expand Personal Prompt Header", true);

                // Log Viewer Dialog
                LoadConfigValue(baseConfigElements, "Log Viewer Dialog X", 0);
                LoadConfigValue(baseConfigElements, "Log Viewer Dialog Y", 0);
                LoadConfigValue(baseConfigElements, "Log Viewer Dialog Width", 688);
                LoadConfigValue(baseConfigElements, "Log Viewer Dialog Height", 467);
                // Six widths for the log viewer list, with the last column the widest at 229.
                LoadConfigValue(baseConfigElements, "Log Viewer Dialog Column Widths", "97:120:97:109:60:229");

                // Web Services
                LoadConfigValue(baseConfigElements, "Web Services URL Trace", "");
                // The URL trace key starts empty, while validation of the web-services URL
                // defaults to true.
                LoadConfigValue(baseConfigElements, "Validate Web Services URL", true);

                // With Proxy Use Default and Proxy Use Proxy both true, the proxy address starts
                // empty and the port starts at 0.
                LoadConfigValue(baseConfigElements, "Proxy Address", "");
                LoadConfigValue(baseConfigElements, "Proxy Bypass Local", true);
                LoadConfigValue(baseConfigElements, "Proxy Port", 0);
                LoadConfigValue(baseConfigElements, "Proxy Use Default", true);
                LoadConfigValue(baseConfigElements, "Proxy Use Proxy", true);

                LoadConfigValue(baseConfigElements, "MozartAddIn.EVRELORWebServices.mstrws", "");
                // GetWebServicesURL runs at this point in the sequence, after the key on the line
                // above and before the timeout keys that follow. When reordering, keep this call
                // after that key line, because it sees whatever the loading has reached by then.
                this.GetWebServicesURL();

                // Timeout and polling defaults are bare ints (30, 1 and 500) with no unit carried
                // here. The request length defaults to -1, and the HTTP version to an empty
                // string.
                LoadConfigValue(baseConfigElements, "Web Services Execute Timeout", 30);
                LoadConfigValue(baseConfigElements, "Web Services Browse Timeout", 1);
                LoadConfigValue(baseConfigElements, "Web Services Result Polling Timer", 500);
                LoadConfigValue(baseConfigElements, "Web Services Maximum Request Length", -1);
                LoadConfigValue(baseConfigElements, "Web Services HTTP Version", "");
                LoadConfigValue(baseConfigElements, "Web Services Keep Alive", true);
                LoadConfigValue(baseConfigElements, "Web Services PreAuthenticate", false);
                LoadConfigValue(baseConfigElements, "Web Services Automatic Redirect", false);

                // Both the search object limit and its fetch size default to 100.
                LoadConfigValue(baseConfigElements, "Search Objects Limit", 100);
                LoadConfigValue(baseConfigElements, "Search Objects Fetch", 100);
                LoadConfigValue(baseConfigElements, "Show Hidden Objects", false);
                LoadConfigValue(baseConfigElements, "Show Smart Tags Menus", false);

                // These folder-tree and location keys are plain booleans; only Change Location on
                // Refresh starts false.
                LoadConfigValue(baseConfigElements, "Compact Folder Tree", true);
                LoadConfigValue(baseConfigElements, "Show Create Objects", true);
                LoadConfigValue(baseConfigElements, "Change Location on Execute", true);
                LoadConfigValue(baseConfigElements, "Change Location on Refresh", false);

                LoadConfigValue(baseConfigElements, "Show Shortcut Bar", true);
                LoadConfigValue(baseConfigElements, "Show Folder Tree", false);
                LoadConfigValue(baseConfigElements, "Show Description", false);
                LoadConfigValue(baseConfigElements, "Show Options", true);
                LoadConfigValue(baseConfigElements, "Show Options Export", true);
                LoadConfigValue(baseConfigElements, "Show Options Import", true);
                // Hide Options Nodes is text, defaulting to an empty string, unlike the boolean
                // show and hide keys around it.
                LoadConfigValue(baseConfigElements, "Hide Options Nodes", "");
                LoadConfigValue(baseConfigElements, "Show Collaboration", true);
                LoadConfigValue(baseConfigElements, "Hide Dialog After Execute", false);
                LoadConfigValue(baseConfigElements, "Hide Dialog After Navigate", false);
                // Always On Top defaults to false, as do both of the hide-dialog keys before it.
                LoadConfigValue(baseConfigElements, "Always On Top", false);

                // View is the Windows Forms ListView view-mode enum, and Details is the mode that
                // lays items out in columns; the folder and search views both default to it.
                LoadConfigValue(baseConfigElements, "Folder Detail Style", View.Details);
                LoadConfigValue(baseConfigElements, "Search Detail Style", View.Details);
                LoadConfigValue(baseConfigElements, "Web Outline Style", false);

                // Formatting - Grids
                LoadConfigValue(baseConfigElements, "Grid Layout Definition",
                            GridLayoutOptions.EnumGridReportHeaderOptions.AS_OFFICE);
                // The grid layout default above is a nested enum, reached through
                // GridLayoutOptions.EnumGridReportHeaderOptions, so its full qualified path must
                // be kept when editing.
                LoadConfigValue(baseConfigElements, "Grid Show Data Only", false);
                LoadConfigValue(baseConfigElements, "Show Attribute Form Headers", false);
                LoadConfigValue(baseConfigElements, "Show Header Descriptions", false);


                LoadConfigValue(baseConfigElements, "Format Report Results", true);
                LoadConfigValue(baseConfigElements, "Format On Refresh", true);
                // Grid Format Components (31), and CSV AutoFormat Components further down (63),
                // are plain ints rather than enum members, so the compiler does not check them
                // against any enum.
                LoadConfigValue(baseConfigElements, "Grid Format Components", 31);
                LoadConfigValue(baseConfigElements, "AutoFilters", true);
                LoadConfigValue(baseConfigElements, "AutoGroup", false);
                LoadConfigValue(baseConfigElements, "Apply Border", false);
                LoadConfigValue(baseConfigElements, "Keep Placeholder", true);
                LoadConfigValue(baseConfigElements, "Use Styles", true);
                LoadConfigValue(baseConfigElements, "Get Query String", false);
                LoadConfigValue(baseConfigElements, "Trim Whitespace", false);
                LoadConfigValue(baseConfigElements, "Apply Date Time Formatting", false);
                LoadConfigValue(baseConfigElements, "Default Date Format", "");
                LoadConfigValue(baseConfigElements, "Multiple Outlines", false);

                LoadConfigValue(baseConfigElements, "AutoFit Grid Column", true);
                // Column widths and row heights each get a pair of keys: an AutoFit boolean that
                // defaults to true, and an enum choosing how defined sizes apply, here
                // APPLY_DEFINED_COLUMN_WIDTH and below APPLY_DEFINED_ROW_HEIGHT.
                LoadConfigValue(baseConfigElements, "Apply Column Widths",
                            EnumApplyColumnWidths.APPLY_DEFINED_COLUMN_WIDTH);
                LoadConfigValue(baseConfigElements, "AutoFit Grid Row", true);
                LoadConfigValue(baseConfigElements, "Apply Row Heights",
                            EnumApplyRowHeights.APPLY_DEFINED_ROW_HEIGHT);

                //Format Graphs
                LoadConfigValue(baseConfigElements, "Office Chart Type", EnumOfficeChartType.OFFICE_CHART_COLUMN);
                LoadConfigValue(baseConfigElements, "Office Chart Always Use Default Type", false);
                LoadConfigValue(baseConfigElements, "Office Chart Show Data Table", false);
                LoadConfigValue(baseConfigElements, "Office Chart Show Legend Key", true);
                LoadConfigValue(baseConfigElements, "Office Chart 3D", true);
                LoadConfigValue(baseConfigElements, "Office Chart Keep Source Data", false);
                LoadConfigValue(baseConfigElements, "Office Chart Hide Data Sheet", true);

                // Office Chart Width and Height are int literals (13 and 30), whereas the per-host
                // chart sizes further down are float literals such as 300f, so the value types of
                // these keys differ.
                LoadConfigValue(baseConfigElements, "Office Chart Width", 13);
                LoadConfigValue(baseConfigElements, "Office Chart Height", 30);

                LoadConfigValue(baseConfigElements, "Office Chart Format On Refresh", false);
                LoadConfigValue(baseConfigElements, "Office Chart Footnote In Title", false);
                LoadConfigValue(baseConfigElements, "Office Chart Images", false);
                // The chart image type defaults to CHART_IMAGE_TYPE_PNG, although images
                // themselves are off by default on the line above.
                LoadConfigValue(baseConfigElements, "Office Chart Images Type", EnumChartImageType.CHART_IMAGE_TYPE_PNG);

                LoadConfigValue(baseConfigElements, "Office Chart Create 2D", true);
                LoadConfigValue(baseConfigElements, "Office Chart AutoScale", EnumChartAutoScale.USE_CHART_DEFINITION);

                //Format Flash
                LoadConfigValue(baseConfigElements, "Flash Control Path", System.IO.Path.GetTempPath());
                LoadConfigValue(baseConfigElements, "Flash Image Path", System.IO.Path.GetTempPath());
                LoadConfigValue(baseConfigElements, "Flash Data Path", System.IO.Path.GetTempPath());
                LoadConfigValue(baseConfigElements, "Save Flash Data", false);
                LoadConfigValue(baseConfigElements, "Flash Other Retrieval",
                          EnumFlashRetrieval.FLASH_RETRIEVAL_YES);
                // All three trust flags for the flash, data and image paths start false, while
                // Validate Flash Player on the line after them starts true.
                LoadConfigValue(baseConfigElements, "Trust Flash Path", false);
                LoadConfigValue(baseConfigElements, "Trust Data Path", false);
                LoadConfigValue(baseConfigElements, "Trust Image Path", false);
                LoadConfigValue(baseConfigElements, "Validate Flash Player", true);

                //Format PivotTable
                LoadConfigValue(baseConfigElements, "PivotTable Layout",
                          EnumPivotTableLayout.PIVOTTABLE_LAYOUT_COMPACT);
                // PivotTable defaults pair a compact layout with the classic auto-format; of the
                // three booleans that follow, only PivotTable Show No Data is true.
                LoadConfigValue(baseConfigElements, "PivotTable AutoFormat",
                          EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_CLASSIC);
                LoadConfigValue(baseConfigElements, "PivotTable Load Grid", false);
                LoadConfigValue(baseConfigElements, "PivotTable Show No Data", true);
                LoadConfigValue(baseConfigElements, "PivotTable Client Cursor", false);

                //Format CSV
                LoadConfigValue(baseConfigElements, "CSV AutoFormat", EnumGridAutoFormat.GRID_AUTOFORMAT_NONE);
                LoadConfigValue(baseConfigElements, "CSV AutoFormat Components", 63);
                LoadConfigValue(baseConfigElements, "CSV Format On Refresh", false);
                LoadConfigValue(baseConfigElements, "CSV Flatten", false);
                LoadConfigValue(baseConfigElements, "CSV Remove Extra Column", false);

                //Prompts
                LoadConfigValue(baseConfigElements, "Reuse Prompt Answers", true);
                // Prompt answers are reused and shared by default, but default prompt answers are
                // not applied, and elements are fetched 100 at a time.
                LoadConfigValue(baseConfigElements, "Share Prompt Answers", true);
                LoadConfigValue(baseConfigElements, "Use Default Prompt Answers", false);
                LoadConfigValue(baseConfigElements, "Prompt Element Fetch", 100);

                LoadConfigValue(baseConfigElements, "Web Prompt Style", false);
                LoadConfigValue(baseConfigElements, "List Required Prompts First", true);
                LoadConfigValue(baseConfigElements, "Prompt Rename Message", true);

                // The XML save flag starts false, and its path defaults to the temporary folder
                // like the other path keys.
                LoadConfigValue(baseConfigElements, "Save Report XML", false);
                LoadConfigValue(baseConfigElements, "Save Report XML Path", System.IO.Path.GetTempPath());

                //Troubleshoot
                LoadConfigValue(baseConfigElements, "Full Web Services Errors", false);
                // The troubleshooting group collects the diagnostic switches, all false by
                // default, with an empty transform file and the temporary folder as the log path.
                LoadConfigValue(baseConfigElements, "Logging", false);
                LoadConfigValue(baseConfigElements, "Performance Counters", false);
                LoadConfigValue(baseConfigElements, "Log Memory", false);
                LoadConfigValue(baseConfigElements, "Log Transform File", "");
                LoadConfigValue(baseConfigElements, "Log To Screen", false);
                LoadConfigValue(baseConfigElements, "Log File Path", System.IO.Path.GetTempPath());
                // These ten Message keys, from Display No Data through Confirm Delete, all default
                // to the same member, QUESTION_ANSWER_ASK.
                LoadConfigValue(baseConfigElements, "Message Display No Data", EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK);
                LoadConfigValue(baseConfigElements, "Message Persist Partial Report", EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK);
                LoadConfigValue(baseConfigElements, "Message Display Page Over Limit", EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK);
                LoadConfigValue(baseConfigElements, "Message Display Result Over Limit", EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK);
                LoadConfigValue(baseConfigElements, "Message Recreate Missing Worksheet", EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK);
                LoadConfigValue(baseConfigElements, "Message Cancel All Prompt", EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK);
                LoadConfigValue(baseConfigElements, "Message Continue Delete", EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK);
                LoadConfigValue(baseConfigElements, "Message Missing Flash Files", EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK);
                LoadConfigValue(baseConfigElements, "Message Close Document For Pkg Util", EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK);
                LoadConfigValue(baseConfigElements, "Message Confirm Delete", EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK);

                #region Toolbar Menus
                // Each of the four toolbar buttons gets a visibility flag that defaults to true
                // and a style of MsoButtonStyle.msoButtonIconAndCaption, the Office command bar
                // style that shows both the icon and the caption text.
                LoadConfigValue(baseConfigElements, "CallaVia Button", true);
                LoadConfigValue(baseConfigElements, "CallaVia Button Style", Microsoft.Office.Core.MsoButtonStyle.msoButtonIconAndCaption);
                LoadConfigValue(baseConfigElements, "Refresh Button", true);
                LoadConfigValue(baseConfigElements, "Refresh Button Style", Microsoft.Office.Core.MsoButtonStyle.msoButtonIconAndCaption);
                LoadConfigValue(baseConfigElements, "Reports Button", true);
                LoadConfigValue(baseConfigElements, "Reports Button Style", Microsoft.Office.Core.MsoButtonStyle.msoButtonIconAndCaption);
                LoadConfigValue(baseConfigElements, "Options Button", true);
                LoadConfigValue(baseConfigElements, "Options Button Style", Microsoft.Office.Core.MsoButtonStyle.msoButtonIconAndCaption);
                // Custom button texts are empty unless an administrator sets them.
                LoadConfigValue(baseConfigElements, "Custom CallaVia Button Name", "");
                LoadConfigValue(baseConfigElements, "Custom Refresh Button Name", "");
                LoadConfigValue(baseConfigElements, "Custom Reports Button Name", "");
                LoadConfigValue(baseConfigElements, "Custom Options Button Name", "");
                // The menu and toolbar flags are computed from Utils.OfficeAppVersion at load
                // time: a version of 11 gives !(false), which is true, while 12 or any higher
                // version gives false. Both lines use the same test.
                LoadConfigValue(baseConfigElements, "Show Office Menu", !(Utils.OfficeAppVersion >= 12));
                LoadConfigValue(baseConfigElements, "Show Office Toolbar", !(Utils.OfficeAppVersion >= 12));
                #endregion

                LoadConfigValue(baseConfigElements, "Show Splash Screen", true);
                LoadConfigValue(baseConfigElements, "Customization Folder Path", "");
                // GetMozartApplicationDataCustomizationPath runs right after the customization
                // folder key, which starts empty; keep it after that key line if the calls are
                // reordered.
                this.GetMozartApplicationDataCustomizationPath();

                #region Locale
                LoadConfigValue(baseConfigElements, "Explicit Excel Format Locale", false);
                // Excel Format Locale defaults to the int -1, and its Explicit flag above defaults
                // to false.
                LoadConfigValue(baseConfigElements, "Excel Format Locale", -1);
                LoadConfigValue(baseConfigElements, "Explicit Locale", true);
                LoadConfigValue(baseConfigElements, "Office MUI Installed", false);
                LoadConfigValue(baseConfigElements, "Locale", "");
                // GetUILocale runs only after all five locale keys. The style sharing group name
                // further down calls this.GetLocale(), so this locale block must stay above that
                // line.
                this.GetUILocale();
                #endregion

                // Server Time Zone is a boolean that defaults to false.
                LoadConfigValue(baseConfigElements, "Server Time Zone", false);

                #region Custom Color and Date/Time Codes
                LoadConfigValue(baseConfigElements, "Hide Untranslated Color Codes", false);
                // The color and date-time customization keys are text defaulting to an empty
                // string; only Hide Untranslated Color Codes is a boolean.
                LoadConfigValue(baseConfigElements, "Custom Color Codes", "");
                LoadConfigValue(baseConfigElements, "Custom Date Format", "");
                LoadConfigValue(baseConfigElements, "Custom Time Format", "");
                LoadConfigValue(baseConfigElements, "Custom Date Time Format", "");
                LoadConfigValue(baseConfigElements, "Custom Date Time Codes", "");
                #endregion

                #region Style Sharing Options
                LoadConfigValue(baseConfigElements, "Style Sharing Mode", StyleManagementTools.EnumShareStyles.STYLE_SHARING_WORKBOOK);
                // The group name default is a localized string resolved with this.GetLocale() when
                // this line runs, so the text depends on the locale at load time. If this lookup
                // throws, the catch clause ends the load and every key below is never reached.
                LoadConfigValue(baseConfigElements, "Style Sharing Group Name", Utils.GetEVRELOROfficeStringLocalized("MOZ_SHARINGSTYLES_GROUP", this.GetLocale()));
                #endregion

                // Both history list keys default to false.
                LoadConfigValue(baseConfigElements, "Auto History List", false);
                LoadConfigValue(baseConfigElements, "Unread History List", false);

                // The persistence and login flags below default to false, except the first three
                // Persist keys, which default to true.
                LoadConfigValue(baseConfigElements, "Persist Layout", true);
                LoadConfigValue(baseConfigElements, "Persist Login ID", true);
                LoadConfigValue(baseConfigElements, "Persist Smart Tag Login ID", true);
                LoadConfigValue(baseConfigElements, "Lock Persistence", false);
                LoadConfigValue(baseConfigElements, "Load Pre-Version 6 Persistence", false);
                LoadConfigValue(baseConfigElements, "Reconnect Session", false);
                LoadConfigValue(baseConfigElements, "Use PS Name", false);
                LoadConfigValue(baseConfigElements, "Use Project Name", false);
                LoadConfigValue(baseConfigElements, "Allow Blank Password", false);
                LoadConfigValue(baseConfigElements, "Automatic NT Authentication", false);
                LoadConfigValue(baseConfigElements, "Show Loaded Projects Before Login", false);
                LoadConfigValue(baseConfigElements, "Show Projects From All Servers", false);
                LoadConfigValue(baseConfigElements, "Ignore Certificate Errors", false);

                // Every host has a Toolbar Row Index and a Toolbar Left key, and every one of them
                // defaults to -1: Access here, then Excel, PowerPoint and Word below.
                LoadConfigValue(baseConfigElements, "Access Result Row Limit", 32765);
                LoadConfigValue(baseConfigElements, "Access Result Column Limit", 256);
                LoadConfigValue(baseConfigElements, "Access Toolbar Row Index", -1);
                LoadConfigValue(baseConfigElements, "Access Toolbar Left", -1);

                LoadConfigValue(baseConfigElements, "Excel Single Result Placement",
                          EnumResultPlacement.PLACEMENT_EXCEL_NEW_SHEET);
                LoadConfigValue(baseConfigElements, "Excel Multiple Result Placement",
                          EnumResultPlacement.PLACEMENT_EXCEL_NEW_SHEET);
                LoadConfigValue(baseConfigElements, "Excel Rows Below", 1);
                LoadConfigValue(baseConfigElements, "Excel Columns Right", 1);
                // Excel's row and column limits (1048576 and 16384) are far above the Word and
                // PowerPoint limits of 50 rows and 15 columns set below; each host keeps its own
                // keys.
                LoadConfigValue(baseConfigElements, "Excel Result Row Limit", 1048576);
                LoadConfigValue(baseConfigElements, "Excel Result Column Limit", 16384);
                LoadConfigValue(baseConfigElements, "Excel Result Page Limit", 256);
                LoadConfigValue(baseConfigElements, "Excel Fetch Cells", 30000);
                LoadConfigValue(baseConfigElements, "Excel Fetch Initial Rows", 1000);
                LoadConfigValue(baseConfigElements, "Excel Toolbar Row Index", -1);
                LoadConfigValue(baseConfigElements, "Excel Toolbar Left", -1);

                // Page-by reports in Excel default to one page per worksheet, separate from the
                // single and multiple result placement keys above.
                LoadConfigValue(baseConfigElements, "Excel Page-by Report Placement",
                          EnumResultPlacement.PLACEMENT_EXCEL_PAGE_PER_WORKSHEET);
                LoadConfigValue(baseConfigElements, "Excel Vertical Layout", 1);
                LoadConfigValue(baseConfigElements, "Excel Flash Display", EnumFlashDisplay.DISPLAY_DEFAULT);
                LoadConfigValue(baseConfigElements, "Excel Flash Height", 667);
                LoadConfigValue(baseConfigElements, "Excel Flash Width", 933);
                LoadConfigValue(baseConfigElements, "Excel Worksheet Name", EnumExcelSheetNaming.SHEET_NAMING_REPORT);
                // Each chart size set uses the same pattern: float height 300f and width 400f,
                // pixel unit, proportional scaling, width and height ratios of 100, locked aspect
                // ratio, and refresh using the persisted size. PowerPoint and Word repeat it for
                // charts and non-charts.
                LoadConfigValue(baseConfigElements, "Excel Chart Height", 300f);
                LoadConfigValue(baseConfigElements, "Excel Chart Width", 400f);
                LoadConfigValue(baseConfigElements, "Excel Chart Fixed Size Unit",
                    EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL);
                LoadConfigValue(baseConfigElements, "Excel Chart Scale Option",
                    EnumScaleDisplayOption.SCALE_PROPORTIONAL);
                LoadConfigValue(baseConfigElements, "Excel Chart Width Ratio", 100);
                LoadConfigValue(baseConfigElements, "Excel Chart Height Ratio", 100);
                LoadConfigValue(baseConfigElements, "Excel Chart Lock Aspect Ratio", true);
                LoadConfigValue(baseConfigElements, "Excel Chart Refresh Using Persisted Size", true);

                // Each host has six macro keys in pairs: a Run flag defaulting to false, followed
                // by a macro name defaulting to empty, for pre-execute, pre-display and
                // post-display, plus an RS set. A final cancel-on-error flag ends the group.
                LoadConfigValue(baseConfigElements, "Excel Run Pre-Execute Macro", false);
                LoadConfigValue(baseConfigElements, "Excel Pre-Execute Macro", "");
                LoadConfigValue(baseConfigElements, "Excel Run Pre-Display Macro", false);
                LoadConfigValue(baseConfigElements, "Excel Pre-Display Macro", "");
                LoadConfigValue(baseConfigElements, "Excel Run Post-Display Macro", false);
                LoadConfigValue(baseConfigElements, "Excel Post-Display Macro", "");
                LoadConfigValue(baseConfigElements, "Excel Run Pre-Execute Macro RS", false);
                LoadConfigValue(baseConfigElements, "Excel Pre-Execute Macro RS", "");
                LoadConfigValue(baseConfigElements, "Excel Run Pre-Display Macro RS", false);
                LoadConfigValue(baseConfigElements, "Excel Pre-Display Macro RS", "");
                LoadConfigValue(baseConfigElements, "Excel Run Post-Display Macro RS", false);
                LoadConfigValue(baseConfigElements, "Excel Post-Display Macro RS", "");
                LoadConfigValue(baseConfigElements, "Excel Macro Cancel On Error Excel", false);

                // A single PowerPoint result goes on a slide after the current one, while multiple
                // results each go on a new slide.
                LoadConfigValue(baseConfigElements, "PowerPoint Result Placement",
                          EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_AFTER_CURRENT);
                LoadConfigValue(baseConfigElements, "PowerPoint Multiple Result Placement",
                          EnumResultPlacement.PLACEMENT_POWERPOINT_NEW_SLIDE);
                LoadConfigValue(baseConfigElements, "PowerPoint Result Row Limit", 50);
                LoadConfigValue(baseConfigElements, "PowerPoint Result Column Limit", 15);
                LoadConfigValue(baseConfigElements, "PowerPoint Result Page Limit", 256);
                LoadConfigValue(baseConfigElements, "PowerPoint Display Row Limit", 50);
                LoadConfigValue(baseConfigElements, "PowerPoint Display Column Limit", 15);
                // Both the grid and chart paste types default to PASTE_BITMAP, and Word does the
                // same further down.
                LoadConfigValue(baseConfigElements, "PowerPoint Grid Paste Type", EnumPasteType.PASTE_BITMAP);
                LoadConfigValue(baseConfigElements, "PowerPoint Chart Paste Type", EnumPasteType.PASTE_BITMAP);
                LoadConfigValue(baseConfigElements, "PowerPoint Toolbar Row Index", -1);
                LoadConfigValue(baseConfigElements, "PowerPoint Toolbar Left", -1);

                LoadConfigValue(baseConfigElements, "PowerPoint Flash Height", 667);
                LoadConfigValue(baseConfigElements, "PowerPoint Flash Width", 933);
                LoadConfigValue(baseConfigElements, "PowerPoint Chart Height", 300f);
                LoadConfigValue(baseConfigElements, "PowerPoint Chart Width", 400f);
                LoadConfigValue(baseConfigElements, "PowerPoint Chart Fixed Size Unit",
                    EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL);
                LoadConfigValue(baseConfigElements, "PowerPoint Chart Scale Option",
                    EnumScaleDisplayOption.SCALE_PROPORTIONAL);
                LoadConfigValue(baseConfigElements, "PowerPoint Chart Width Ratio", 100);
                LoadConfigValue(baseConfigElements, "PowerPoint Chart Height Ratio", 100);
                LoadConfigValue(baseConfigElements, "PowerPoint Chart Lock Aspect Ratio", true);
                // PowerPoint sizing adds a Not Exceed Slide flag that defaults to true and a
                // percent of 100, for charts here and for non-charts below.
                LoadConfigValue(baseConfigElements, "PowerPoint Chart Not Exceed Slide", true);
                LoadConfigValue(baseConfigElements, "PowerPoint Chart Not Exceed Slide Percent", 100);
                LoadConfigValue(baseConfigElements, "PowerPoint Chart Refresh Using Persisted Size", true);
                LoadConfigValue(baseConfigElements, "PowerPoint Non-Chart Graph Height", 300f);
                LoadConfigValue(baseConfigElements, "PowerPoint Non-Chart Width", 400f);
                LoadConfigValue(baseConfigElements, "PowerPoint Non-Chart Fixed Size Unit",
                    EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL);
                LoadConfigValue(baseConfigElements, "PowerPoint Non-Chart Scale Option",
                    EnumScaleDisplayOption.SCALE_PROPORTIONAL);
                LoadConfigValue(baseConfigElements, "PowerPoint Non-Chart Width Ratio", 100);
                LoadConfigValue(baseConfigElements, "PowerPoint Non-Chart Height Ratio", 100);
                LoadConfigValue(baseConfigElements, "PowerPoint Non-Chart Lock Aspect Ratio", true);
                LoadConfigValue(baseConfigElements, "PowerPoint Non-Chart Not Exceed Slide", true);
                LoadConfigValue(baseConfigElements, "PowerPoint Non-Chart Not Exceed Slide Percent", 100);
                LoadConfigValue(baseConfigElements, "PowerPoint Non-Chart Refresh Using Persisted Size", true);

                // The position offsets are float 20.0f measured in FIXED_SIZE_POINT units, unlike
                // the chart size keys above, which use FIXED_SIZE_PIXEL.
                LoadConfigValue(baseConfigElements, "PowerPoint Position Horizontal From", EnumReferencePosition.REFERENCE_POSITION_TOP_LEFT);
                LoadConfigValue(baseConfigElements, "PowerPoint Position Horizontal Offset", 20.0f);
                LoadConfigValue(baseConfigElements, "PowerPoint Position Horizontal Offset Size Unit", EnumScaleFixedSizeUnit.FIXED_SIZE_POINT);
                LoadConfigValue(baseConfigElements, "PowerPoint Position Vertical From", EnumReferencePosition.REFERENCE_POSITION_TOP_LEFT);
                LoadConfigValue(baseConfigElements, "PowerPoint Position Vertical Offset", 20.0f);
                LoadConfigValue(baseConfigElements, "PowerPoint Position Vertical Offset Size Unit", EnumScaleFixedSizeUnit.FIXED_SIZE_POINT);
                LoadConfigValue(baseConfigElements, "PowerPoint Position Refresh Using Persisted Location", true);
                LoadConfigValue(baseConfigElements, "PowerPoint Position Center On Slide", false);

                LoadConfigValue(baseConfigElements, "PowerPoint Run Pre-Execute Macro", false);
                LoadConfigValue(baseConfigElements, "PowerPoint Pre-Execute Macro", "");
                LoadConfigValue(baseConfigElements, "PowerPoint Run Pre-Display Macro", false);
                LoadConfigValue(baseConfigElements, "PowerPoint Pre-Display Macro", "");
                LoadConfigValue(baseConfigElements, "PowerPoint Run Post-Display Macro", false);
                LoadConfigValue(baseConfigElements, "PowerPoint Post-Display Macro", "");
                LoadConfigValue(baseConfigElements, "PowerPoint Run Pre-Execute Macro RS", false);
                LoadConfigValue(baseConfigElements, "PowerPoint Pre-Execute Macro RS", "");
                LoadConfigValue(baseConfigElements, "PowerPoint Run Pre-Display Macro RS", false);
                LoadConfigValue(baseConfigElements, "PowerPoint Pre-Display Macro RS", "");
                LoadConfigValue(baseConfigElements, "PowerPoint Run Post-Display Macro RS", false);
                LoadConfigValue(baseConfigElements, "PowerPoint Post-Display Macro RS", "");
                LoadConfigValue(baseConfigElements, "PowerPoint Macro Cancel On Error PowerPoint", false);

                // A single Word result is placed at the current location, and multiple results
                // each start on a new page.
                LoadConfigValue(baseConfigElements, "Word Single Result Placement",
                          EnumResultPlacement.PLACEMENT_CURRENT_LOCATION);
                LoadConfigValue(baseConfigElements, "Word Multiple Result Placement",
                          EnumResultPlacement.PLACEMENT_WORD_NEW_PAGE);
                LoadConfigValue(baseConfigElements, "Word Lock Anchor", true);
                LoadConfigValue(baseConfigElements, "Word Spacing Placement", 3);
                LoadConfigValue(baseConfigElements, "Word Result Row Limit", 50);
                LoadConfigValue(baseConfigElements, "Word Result Column Limit", 15);
                LoadConfigValue(baseConfigElements, "Word Grid Paste Type", EnumPasteType.PASTE_BITMAP);
                LoadConfigValue(baseConfigElements, "Word Chart Paste Type", EnumPasteType.PASTE_BITMAP);
                LoadConfigValue(baseConfigElements, "Word Toolbar Row Index", -1);
                LoadConfigValue(baseConfigElements, "Word Toolbar Left", -1);
                // Word's result page limit defaults to 100, against 256 for Excel and PowerPoint.
                LoadConfigValue(baseConfigElements, "Word Result Page Limit", 100);
                LoadConfigValue(baseConfigElements, "Word Display Rows", 50);
                LoadConfigValue(baseConfigElements, "Word Display Columns", 15);

                LoadConfigValue(baseConfigElements, "Word Flash Height", 667);
                LoadConfigValue(baseConfigElements, "Word Flash Width", 733);
                LoadConfigValue(baseConfigElements, "Word Chart Height", 300f);
                LoadConfigValue(baseConfigElements, "Word Chart Width", 400f);
                LoadConfigValue(baseConfigElements, "Word Chart Fixed Size Unit",
                    EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL);
                LoadConfigValue(baseConfigElements, "Word Chart Scale Option",
                    EnumScaleDisplayOption.SCALE_PROPORTIONAL);
                LoadConfigValue(baseConfigElements, "Word Chart Width Ratio", 100);
                LoadConfigValue(baseConfigElements, "Word Chart Height Ratio", 100);
                LoadConfigValue(baseConfigElements, "Word Chart Lock Aspect Ratio", true);
                // Word mirrors PowerPoint's slide limit with Not Exceed Page keys, true with a
                // percent of 100, for both charts and non-charts.
                LoadConfigValue(baseConfigElements, "Word Chart Not Exceed Page", true);
                LoadConfigValue(baseConfigElements, "Word Chart Not Exceed Page Percent", 100);
                LoadConfigValue(baseConfigElements, "Word Chart Refresh Using Persisted Size", true);
                LoadConfigValue(baseConfigElements, "Word Non-Chart Height", 300f);
                LoadConfigValue(baseConfigElements, "Word Non-Chart Width", 400f);
                LoadConfigValue(baseConfigElements, "Word Non-Chart Fixed Size Unit",
                    EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL);
                LoadConfigValue(baseConfigElements, "Word Non-Chart Scale Option",
                    EnumScaleDisplayOption.SCALE_PROPORTIONAL);
                LoadConfigValue(baseConfigElements, "Word Non-Chart Width Ratio", 100);
                LoadConfigValue(baseConfigElements, "Word Non-Chart Height Ratio", 100);
                LoadConfigValue(baseConfigElements, "Word Non-Chart Lock Aspect Ratio", true);
                LoadConfigValue(baseConfigElements, "Word Non-Chart Not Exceed Page", true);
                LoadConfigValue(baseConfigElements, "Word Non-Chart Not Exceed Page Percent", 100);
                LoadConfigValue(baseConfigElements, "Word Non-Chart Refresh Using Persisted Size", true);

                LoadConfigValue(baseConfigElements, "Word Run Pre-Execute Macro", false);
                LoadConfigValue(baseConfigElements, "Word Pre-Execute Macro", "");
                LoadConfigValue(baseConfigElements, "Word Run Pre-Display Macro", false);
                LoadConfigValue(baseConfigElements, "Word Pre-Display Macro", "");
                LoadConfigValue(baseConfigElements, "Word Run Post-Display Macro", false);
                LoadConfigValue(baseConfigElements, "Word Post-Display Macro", "");
                LoadConfigValue(baseConfigElements, "Word Run Pre-Execute Macro RS", false);
                LoadConfigValue(baseConfigElements, "Word Pre-Execute Macro RS", "");
                LoadConfigValue(baseConfigElements, "Word Run Pre-Display Macro RS", false);
                LoadConfigValue(baseConfigElements, "Word Pre-Display Macro RS", "");
                LoadConfigValue(baseConfigElements, "Word Run Post-Display Macro RS", false);
                LoadConfigValue(baseConfigElements, "Word Post-Display Macro RS", "");
                LoadConfigValue(baseConfigElements, "Word Macro Cancel On Error Word", false);

                // Incremental fetch uses SMART_FETCH for both first execution and refresh, and the
                // memory limit is a long -1 written with the L suffix.
                LoadConfigValue(baseConfigElements, "Incremental Data Fetch", EnumDataFetch.SMART_FETCH);
                LoadConfigValue(baseConfigElements, "Incremental Data Fetch Refresh", EnumDataFetch.SMART_FETCH);
                LoadConfigValue(baseConfigElements, "Incremental Data Fetch Memory Limit", -1L);
                LoadConfigValue(baseConfigElements, "Page-by Page Selection", EnumPageBy.PAGE_SELECTION_LIST);
                LoadConfigValue(baseConfigElements, "Page-by Refresh", EnumPageByRefresh.REFRESH_CURRENT);
                // Document layout, group-by and refresh keys each take their own enum type, so two
                // lines that read alike, such as the two REFRESH_CURRENT values above and below,
                // are members of different enums.
                LoadConfigValue(baseConfigElements, "Document Layouts",
                          EnumRSLayoutOptions.RSLAYOUT_SELECTION_DEFAULT);
                LoadConfigValue(baseConfigElements, "Document Layouts Refresh",
                          EnumRSLayoutRefreshOptions.REFRESH_CURRENT);
                LoadConfigValue(baseConfigElements, "Document Group-by", EnumRSGroupingOptions.RSGROUPING_ONEPERSHEET);
                LoadConfigValue(baseConfigElements, "Document Chart Display", EnumRSChartDisplay.RSCHARTDISPLAY_ASIMAGE);
                LoadConfigValue(baseConfigElements, "Document Refresh Group By",
                          EnumRSRefreshGroupBy.RSGROUPBY_REFRESHCURRENT);
                // Document Use OOXML is a boolean that defaults to false.
                LoadConfigValue(baseConfigElements, "Document Use OOXML", false);

                LoadConfigValue(baseConfigElements, "Display Report Details", false);
                LoadConfigValue(baseConfigElements, "Display Report Details as Comments", false);
                // 11169976358211 is larger than int.MaxValue (2,147,483,647), so this literal is a
                // long either way, while Report Details Include on the next line is an int.
                LoadConfigValue(baseConfigElements, "Report Details", 11169976358211L);
                LoadConfigValue(baseConfigElements, "Report Details Include", 239);
                LoadConfigValue(baseConfigElements, "Display Page Header", true);
                LoadConfigValue(baseConfigElements, "Compact Page Header", false);
            }
            catch (Exception exc)
            {
                // Only the exception's message reaches Utils.DisplayEVRELOROfficeError, and it is
                // not rethrown, so the caller returns normally with whatever entries were loaded
                // before the failure.
                Utils.DisplayEVRELOROfficeError(exc.Message);
            }
            finally
            {
                // _isLoaded becomes true whether the try block finishes or a caught exception ends
                // it, so the flag records that loading ran, not that every key was reached.
                _isLoaded = true;
            }
        }
        #endregion
    }
}
