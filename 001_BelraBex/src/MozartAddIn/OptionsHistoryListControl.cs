/*
 * Shows and edits two history-list settings from Kernel.ConfigOptions through two checkboxes.
 * Initialize must run first: it stores the application assistant, resets the restart text, and
 * loads the current values. It also sets each box's enabled state. SaveOptions writes the checkbox
 * states back and returns the restart text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelraBex;
using System.Resources;

namespace MozartAddIn
{
    internal partial class OptionsHistoryListControl : UserControl
    {
		#region Class Instance Data

		private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		private string _restartOptions;

		#endregion

		#region Constructor
		internal OptionsHistoryListControl()
        {
            InitializeComponent();
        }
		#endregion

		#region Initialization

		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			_restartOptions = String.Empty;
			try
			{
				// Loading errors are shown as a message and not rethrown to the caller.
				PopulateConfigOptions();
			}
			catch (Exception err)
			{
				Utils.DisplayEVRELOROfficeError(err.Message);
			}
		}

		internal void PopulateConfigOptions()
		{
			_autoToHistoryListCheck.Checked = Kernel.ConfigOptions.AutoHistoryList;
			_showOnlyUnreadCheck.Checked = Kernel.ConfigOptions.HistoryListUnreadOnly;
			EnableConfigOptions();
		}
		private void EnableConfigOptions()
		{
			// Each checkbox is enabled or disabled by its own key string passed to
			// ConfigOptions.EnableConfigOption.
			_autoToHistoryListCheck.Enabled = ConfigOptions.EnableConfigOption("Auto History List");
			_showOnlyUnreadCheck.Enabled = ConfigOptions.EnableConfigOption("Unread History List");
		}
		internal string SaveOptions()
		{
			Kernel.ConfigOptions.AutoHistoryList = _autoToHistoryListCheck.Checked;
			Kernel.ConfigOptions.HistoryListUnreadOnly = _showOnlyUnreadCheck.Checked;
			return _restartOptions;
		}
		#endregion
	}
}
