/*
 * Shows three page-by settings from BelraBex.Kernel.ConfigOptions on a Windows Forms options page:
 * a page-selection mode, a refresh mode and a keep-placeholder flag. Initialize stores the
 * assistant, clears the restart-message buffer, loads the stored settings into the radio buttons
 * and check box, and then sets which controls are enabled. SaveOptions writes the control states
 * back to the settings and returns any restart messages collected by AddRestartOption. The Set and
 * Get helpers map enum values to radio buttons and back, and fall back to the list option for
 * values they do not match.
 */
using System;
using System.Text;
using System.Windows.Forms;
using OfficeAdapters;

using BelraBex;

namespace MineVio
{
	internal class OptionsPageByControl : System.Windows.Forms.UserControl
	{

		private OfficeAdapters.ApplicationAssistant	_applicationAssistant = null;
		/// <summary>
		/// Stays null until Initialize sets it to empty, and AddRestartOption reads its Length, so
		/// Initialize must run first.
		/// </summary>
		private string _restartOptions = null;

		internal void Initialize( OfficeAdapters.ApplicationAssistant appAssist )
		{
			_applicationAssistant = appAssist;
			// Reset on every Initialize so messages from an earlier session are dropped.
			_restartOptions = string.Empty;
			try
			{
				PopulateConfigOptions();
			}
			catch ( Exception excep )
			{	
				// A failure while loading is only reported, so the page still opens with whatever
				// control states were set before the exception.
				Utils.DisplayEVRELOROfficeError ( excep.Message );
			}
		}


		internal string SaveOptions ()
		{
			BelraBex.Kernel.ConfigOptions.PageSelection = GetPageSelectionOptions();
			BelraBex.Kernel.ConfigOptions.PageRefresh = GetPageRefreshOptions();
			BelraBex.Kernel.ConfigOptions.KeepPlaceHolder = this._keepPlaceholderCheck.Checked;
			
			// An empty string means no restart message was added.
			return _restartOptions;
		}

		internal void AddRestartOption(string option)
		{
			// A null option is not guarded and would throw here; empty options are skipped so no
			// blank lines are added.
			if ( option.Length == 0)
				return;

			// Messages are joined with newlines and no leading separator, e.g. adding "A" then "B"
			// gives "A", a newline, then "B".
			if ( _restartOptions.Length == 0 )
				_restartOptions = option;
			else
				_restartOptions += Environment.NewLine + option;
		}
		internal void PopulateConfigOptions ()
		{
			SetPageSelectionOptions(BelraBex.Kernel.ConfigOptions.PageSelection);
			SetPageRefreshOptions(BelraBex.Kernel.ConfigOptions.PageRefresh);
			this._keepPlaceholderCheck.Checked = BelraBex.Kernel.ConfigOptions.KeepPlaceHolder;

			// Runs after the values are loaded, so a disabled control still shows the stored
			// setting.
			EnableConfigOptions();
		}

		private void EnableConfigOptions ()
		{
			this._pageSelectionDefaultRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption ( "Page-by Page Selection" );
			// All three selection radios share one enabled state, taken from the first radio's
			// lookup; the refresh radios below do the same.
			this._pageSelectionAllRadio.Enabled = this._pageSelectionDefaultRadio.Enabled;
			this._pageSelectionListRadio.Enabled = this._pageSelectionDefaultRadio.Enabled;
		
			this._refreshCurrentRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption ( "Office Chart Show Data Table" );
			this._refreshListRadio.Enabled = this._refreshCurrentRadio.Enabled;
			this._refreshAllRadio.Enabled = this._refreshCurrentRadio.Enabled;

			this._keepPlaceholderCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption ( "Keep Placeholder" );
		}

		private EnumPageBy GetPageSelectionOptions()
		{
		  if (_pageSelectionDefaultRadio.Checked == true)
		    return EnumPageBy.PAGE_SELECTION_DEFAULT;
		  else if (_pageSelectionAllRadio.Checked == true)
		    return EnumPageBy.PAGE_SELECTION_ALL;
		  else if (_pageSelectionListRadio.Checked == true)
		    return EnumPageBy.PAGE_SELECTION_LIST;

		  // Reached only when no radio in the group is checked, which yields the list mode.
		  return EnumPageBy.PAGE_SELECTION_LIST;
		}

		private EnumPageByRefresh GetPageRefreshOptions()
		{
		  if (_refreshCurrentRadio.Checked == true)
		    return EnumPageByRefresh.REFRESH_CURRENT;
		  else if (_refreshListRadio.Checked == true)
			return EnumPageByRefresh.REFRESH_LIST;
		  else if (_refreshAllRadio.Checked == true)
		    return EnumPageByRefresh.REFRESH_ALL;
		  
		  return EnumPageByRefresh.REFRESH_LIST;
		}

		private void SetPageSelectionOptions(EnumPageBy pageSelection)
		{
		  if (pageSelection == EnumPageBy.PAGE_SELECTION_ALL)
		    _pageSelectionAllRadio.Checked = true;
		  else if (pageSelection == EnumPageBy.PAGE_SELECTION_LIST)
		    _pageSelectionListRadio.Checked = true;
		  else if (pageSelection == EnumPageBy.PAGE_SELECTION_DEFAULT)
		    _pageSelectionDefaultRadio.Checked = true;
		  else
		    _pageSelectionListRadio.Checked = true;  
		}

		private void SetPageRefreshOptions(EnumPageByRefresh pageRefresh)
		{
		  if (pageRefresh == EnumPageByRefresh.REFRESH_CURRENT)
		    _refreshCurrentRadio.Checked = true;
		  else if (pageRefresh == EnumPageByRefresh.REFRESH_LIST)
		    _refreshListRadio.Checked = true;
		  else if (pageRefresh == EnumPageByRefresh.REFRESH_ALL)
		    _refreshAllRadio.Checked = true;
		  else
		    _refreshListRadio.Checked = true;
		}

		#region Visual C# Specific Code
		private System.Windows.Forms.GroupBox _pageByGroup;
		private System.Windows.Forms.GroupBox _refreshGroup;
		private System.Windows.Forms.GroupBox _pageSelectionGroup;
		private System.Windows.Forms.RadioButton _refreshCurrentRadio;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.RadioButton _refreshListRadio;
		private System.Windows.Forms.RadioButton _pageSelectionListRadio;
		private System.Windows.Forms.RadioButton _pageSelectionAllRadio;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.RadioButton _pageSelectionDefaultRadio;
		private System.Windows.Forms.CheckBox _keepPlaceholderCheck;
		private System.Windows.Forms.RadioButton _refreshAllRadio;

		public OptionsPageByControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// The designer checks the current-refresh and all-pages radios by default, and
		/// PopulateConfigOptions later overwrites both with the stored settings.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsPageByControl));
			this._pageByGroup = new System.Windows.Forms.GroupBox();
			this._keepPlaceholderCheck = new System.Windows.Forms.CheckBox();
			this._refreshGroup = new System.Windows.Forms.GroupBox();
			this._refreshAllRadio = new System.Windows.Forms.RadioButton();
			this._refreshListRadio = new System.Windows.Forms.RadioButton();
			this._refreshCurrentRadio = new System.Windows.Forms.RadioButton();
			this._pageSelectionGroup = new System.Windows.Forms.GroupBox();
			this._pageSelectionDefaultRadio = new System.Windows.Forms.RadioButton();
			this._pageSelectionListRadio = new System.Windows.Forms.RadioButton();
			this._pageSelectionAllRadio = new System.Windows.Forms.RadioButton();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._pageByGroup.SuspendLayout();
			this._refreshGroup.SuspendLayout();
			this._pageSelectionGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pageByGroup
			// 
			this._pageByGroup.Controls.Add(this._keepPlaceholderCheck);
			this._pageByGroup.Controls.Add(this._refreshGroup);
			this._pageByGroup.Controls.Add(this._pageSelectionGroup);
			resources.ApplyResources(this._pageByGroup, "_pageByGroup");
			this._pageByGroup.Name = "_pageByGroup";
			this._mozartHelp.SetShowHelp(this._pageByGroup, ((bool)(resources.GetObject("_pageByGroup.ShowHelp"))));
			this._pageByGroup.TabStop = false;
			// 
			// _keepPlaceholderCheck
			// 
			this._mozartHelp.SetHelpString(this._keepPlaceholderCheck, resources.GetString("_keepPlaceholderCheck.HelpString"));
			resources.ApplyResources(this._keepPlaceholderCheck, "_keepPlaceholderCheck");
			this._keepPlaceholderCheck.Name = "_keepPlaceholderCheck";
			this._mozartHelp.SetShowHelp(this._keepPlaceholderCheck, ((bool)(resources.GetObject("_keepPlaceholderCheck.ShowHelp"))));
			// 
			// _refreshGroup
			// 
			this._refreshGroup.Controls.Add(this._refreshAllRadio);
			this._refreshGroup.Controls.Add(this._refreshListRadio);
			this._refreshGroup.Controls.Add(this._refreshCurrentRadio);
			this._mozartHelp.SetHelpString(this._refreshGroup, resources.GetString("_refreshGroup.HelpString"));
			resources.ApplyResources(this._refreshGroup, "_refreshGroup");
			this._refreshGroup.Name = "_refreshGroup";
			this._mozartHelp.SetShowHelp(this._refreshGroup, ((bool)(resources.GetObject("_refreshGroup.ShowHelp"))));
			this._refreshGroup.TabStop = false;
			// 
			// _refreshAllRadio
			// 
			this._mozartHelp.SetHelpString(this._refreshAllRadio, resources.GetString("_refreshAllRadio.HelpString"));
			resources.ApplyResources(this._refreshAllRadio, "_refreshAllRadio");
			this._refreshAllRadio.Name = "_refreshAllRadio";
			this._mozartHelp.SetShowHelp(this._refreshAllRadio, ((bool)(resources.GetObject("_refreshAllRadio.ShowHelp"))));
			// 
			// _refreshListRadio
			// 
			this._mozartHelp.SetHelpString(this._refreshListRadio, resources.GetString("_refreshListRadio.HelpString"));
			resources.ApplyResources(this._refreshListRadio, "_refreshListRadio");
			this._refreshListRadio.Name = "_refreshListRadio";
			this._mozartHelp.SetShowHelp(this._refreshListRadio, ((bool)(resources.GetObject("_refreshListRadio.ShowHelp"))));
			// 
			// _refreshCurrentRadio
			// 
			this._refreshCurrentRadio.Checked = true;
			this._mozartHelp.SetHelpString(this._refreshCurrentRadio, resources.GetString("_refreshCurrentRadio.HelpString"));
			resources.ApplyResources(this._refreshCurrentRadio, "_refreshCurrentRadio");
			this._refreshCurrentRadio.Name = "_refreshCurrentRadio";
			this._mozartHelp.SetShowHelp(this._refreshCurrentRadio, ((bool)(resources.GetObject("_refreshCurrentRadio.ShowHelp"))));
			this._refreshCurrentRadio.TabStop = true;
			// 
			// _pageSelectionGroup
			// 
			this._pageSelectionGroup.Controls.Add(this._pageSelectionDefaultRadio);
			this._pageSelectionGroup.Controls.Add(this._pageSelectionListRadio);
			this._pageSelectionGroup.Controls.Add(this._pageSelectionAllRadio);
			this._mozartHelp.SetHelpString(this._pageSelectionGroup, resources.GetString("_pageSelectionGroup.HelpString"));
			resources.ApplyResources(this._pageSelectionGroup, "_pageSelectionGroup");
			this._pageSelectionGroup.Name = "_pageSelectionGroup";
			this._mozartHelp.SetShowHelp(this._pageSelectionGroup, ((bool)(resources.GetObject("_pageSelectionGroup.ShowHelp"))));
			this._pageSelectionGroup.TabStop = false;
			// 
			// _pageSelectionDefaultRadio
			// 
			this._mozartHelp.SetHelpString(this._pageSelectionDefaultRadio, resources.GetString("_pageSelectionDefaultRadio.HelpString"));
			resources.ApplyResources(this._pageSelectionDefaultRadio, "_pageSelectionDefaultRadio");
			this._pageSelectionDefaultRadio.Name = "_pageSelectionDefaultRadio";
			this._mozartHelp.SetShowHelp(this._pageSelectionDefaultRadio, ((bool)(resources.GetObject("_pageSelectionDefaultRadio.ShowHelp"))));
			// 
			// _pageSelectionListRadio
			// 
			this._mozartHelp.SetHelpString(this._pageSelectionListRadio, resources.GetString("_pageSelectionListRadio.HelpString"));
			resources.ApplyResources(this._pageSelectionListRadio, "_pageSelectionListRadio");
			this._pageSelectionListRadio.Name = "_pageSelectionListRadio";
			this._mozartHelp.SetShowHelp(this._pageSelectionListRadio, ((bool)(resources.GetObject("_pageSelectionListRadio.ShowHelp"))));
			// 
			// _pageSelectionAllRadio
			// 
			this._pageSelectionAllRadio.Checked = true;
			this._mozartHelp.SetHelpString(this._pageSelectionAllRadio, resources.GetString("_pageSelectionAllRadio.HelpString"));
			resources.ApplyResources(this._pageSelectionAllRadio, "_pageSelectionAllRadio");
			this._pageSelectionAllRadio.Name = "_pageSelectionAllRadio";
			this._mozartHelp.SetShowHelp(this._pageSelectionAllRadio, ((bool)(resources.GetObject("_pageSelectionAllRadio.ShowHelp"))));
			this._pageSelectionAllRadio.TabStop = true;
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			// 
			// OptionsPageByControl
			// 
			this.Controls.Add(this._pageByGroup);
			this.Name = "OptionsPageByControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this._pageByGroup.ResumeLayout(false);
			this._refreshGroup.ResumeLayout(false);
			this._pageSelectionGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}

	

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion 
	}
}
