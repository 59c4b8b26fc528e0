using System;
using System.Runtime.InteropServices;
using Extensibility;
using Microsoft.Office.Core;
using OfficeAdapters;
using BelraBex;
using micostdole = stdole;

namespace MozartAddIn
{
	/// <summary>
	/// The GUID and ProgId are what COM registration and Office use to locate this class, so
	/// changing either detaches the add-in from its existing registration.
	/// </summary>
	[GuidAttribute("2C236179-24F4-44DA-BC27-0B48DE67F519"), ProgId("MozartAddIn.MozartAddIn")]
	public class MozartAddIn : Extensibility.IDTExtensibility2, Microsoft.Office.Core.IRibbonExtensibility
	{
		#region Private members

		/// <summary>
		/// saves the member provided by extensibility ppplication object
		/// </summary>
		private Object _applicationObject;

		/// <summary>
		/// saves the member provided by extensibility addinInstance object
		/// </summary>
		private Object _addInInstance;

		/// <summary>
		/// manages the initialization of office and the assemblies
		/// loaded in the COM add-in
		/// </summary>
		private ApplicationAssistant _theAppAssistant = null;

		/// <summary>
		/// class used to provide the ribbon helper methods
		/// </summary>
		private RibbonHelper _ribbonHelper;

		#endregion

		/// <summary>
		/// COM creates the add-in through this public parameterless constructor, so all setup waits
		/// for OnConnection.
		/// </summary>
		public MozartAddIn()
		{
		}

		#region IDTExtensibility2 Members

		/// <summary>
		/// Implements the OnConnection method of the IDTExtensibility2 interface.
		/// Receives notification that the Add-In is being loaded.
		/// </summary>
		public void OnConnection(Object application, ext_ConnectMode connectMode, Object addInInst, ref System.Array custom)
		{
			// Every failure is logged and swallowed so Office does not get an error back. A throw
			// partway through can leave the assistant and ribbon helper null, and the callbacks
			// below check for that.
			try
			{
                OfficeAdapters.ApplicationAssistant.SetOfficeAppVersion(application);

				// Settings must be loaded before SetUILocale below reads
				// Kernel.ConfigOptions.Locale, otherwise the locale comes from unloaded values.
				BelraBex.Kernel.ConfigOptions.LoadFromFile();
				// OnDisconnection writes this file back, so what is loaded here is what gets saved
				// on unload.
				BelraBex.Kernel.ConnectionInfos.LoadFromFile();

				// Update the trusted smart tag registry
				Utils.CreateSmartTagRegistry();

				Logger.WriteLogEntry("Office", "Profile", "MozartAddIn.MozartAddIn.OnConnection",
					"OnConnection() extensibility interface called from Microsoft Office");

				Utils.LogEnvironment();

                // Set the UI locale based on the saved preference
                Utils.SetUILocale(Kernel.ConfigOptions.Locale);
                Logger.WriteLogEntry("Miscellaneous", "International", "MozartAddIn.MozartAddIn.OnConnection",
                    "Successfully set user interface locale to '" + Kernel.ConfigOptions.Locale + "'");

				// save the member provided by extensibility application object
				this._applicationObject = application;

				// save the member provided by extensibility addinInstance object
				this._addInInstance = addInInst;

				// create an ApplicationAssistant object, which loads the relevant
				// assemblies...
				_theAppAssistant = ApplicationAssistant.CreateApplicationAbstraction(application);

				// The toolbar, menus, ribbon helper and Kernel.ApplicationAssistant are set up
				// only on this branch. On failure _ribbonHelper stays null, so GetCustomUI returns
				// no ribbon XML.
				if (this._theAppAssistant != null)
				{
					Logger.WriteLogEntry("Miscellaneous", "Information", "MozartAddIn.MozartAddIn.OnConnection",
                        "Successfully created application abstraction for Microsoft Office version " +
                        BelraBex.Utils.OfficeAppVersion.ToString());

					// get the commands and make the toolbar
					_theAppAssistant.MakeToolbar(Utils.GetEVRELOROfficeString("MOZ_TOOLBAR_NAME", Utils.ProductName));

					// get the commands and make the menubar
					_theAppAssistant.MakeMenubar(Utils.MenubarName);

					// get the commands and make the shortcut menus
					_theAppAssistant.MakeShortcutMenus(Utils.MenubarName);

					Logger.WriteLogEntry("Office", "Information", "MozartAddIn.MozartAddIn.OnConnection",
						"Successfully created Office toolbar");
		
					_ribbonHelper = new RibbonHelper(); ;
					_ribbonHelper.TheApplicationAssitant = _theAppAssistant;

					Logger.WriteLogEntry("Office", "Information", "MozartAddIn.MozartAddIn.OnConnection",
						"Successfully created Office ribbon");

					// This is published to Kernel only after the toolbar, menus and ribbon helper
					// are built, and it stays unset if any of those steps throws.
					BelraBex.Kernel.ApplicationAssistant = _theAppAssistant;
				}
				else
				{
					Logger.WriteLogEntry("Miscellaneous", "Error", "MozartAddIn.MozartAddIn.OnConnection",
						"Failed to create application abstraction for Microsoft Office version " +
						Utils.OfficeAppVersion.ToString());
				}
			}
			catch (Exception e)
			{
                Logger.WriteLogEntry("Miscellaneous", "Error", "MozartAddIn.MozartAddIn.OnConnection", e.Message);
			}
		}

		/// <summary>
		/// Implements the OnDisconnection method of the IDTExtensibility2 interface.
		/// Receives notification that the add-in is being unloaded.
		/// </summary>
		public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref System.Array custom)
		{
			try
			{
				Logger.WriteLogEntry("Office", "Profile", "MozartAddIn.MozartAddIn.OnDisconnection",
					"OnDisconnection() extensibility interface called from Microsoft Office");

				// save the config options
				Kernel.ConfigOptions.SaveToFile();

				// Both settings files are saved before the assistant check below, so they are
				// written even when OnConnection never created the assistant.
				Kernel.ConnectionInfos.SaveToFile();

				// if the application assitant is null, then nothing needs to be done
				if (_theAppAssistant == null)
				{
					// Returning here skips the project disconnect, toolbar removal and dialog
					// hiding, none of which exist without an assistant.
					return;
				}

				// disconnect must be called on all intelligent objects
                if (Kernel.ProjectSources != null)
                {
                    // Project sources are indexed from zero to Count - 1, and every one is
                    // disconnected before the toolbar and dialogs are torn down.
                    for (int i = 0; i < Kernel.ProjectSources.Count; i++)
                    {
                        Kernel.ProjectSources.Item(i).DisconnectProjects();
                    }
                }

				// if necessary, delete the mozart toolbar icons
				if (_theAppAssistant.Toolbar != null)
				{
					_theAppAssistant.Toolbar.Delete();
				}

				// hide the main dialog, if is or was shown
				_theAppAssistant.HideMozartDialog();

				// hide the Reports dialog, if is or was shown
				_theAppAssistant.HideReportsDialog();
			}
			catch (Exception e)
			{
                // A throw stops the remaining steps, so a failing project disconnect leaves the
                // toolbar and dialogs in place.
                Logger.WriteLogEntry("Miscellaneous", "Error", "MozartAddIn.MozartAddIn.OnDisconnection", e.Message);
			}
		}

		/// <summary>
		/// Implements the OnAddInsUpdate method of the IDTExtensibility2 interface.
		/// Receives notification that the collection of Add-Ins has changed.
		/// </summary>
		public void OnAddInsUpdate(ref System.Array custom)
		{
			// do nothing
		}

		/// <summary>
		/// Implements the OnStartupComplete method of the IDTExtensibility2 interface.
		/// Receives notification that the host application has completed loading.
		/// </summary>
		public void OnStartupComplete(ref System.Array custom)
		{
			// do nothing
		}

		/// <summary>
		/// Implements the OnBeginShutdown method of the IDTExtensibility2 interface.
		/// Receives notification that the host application is being unloaded.
		/// </summary>
		public void OnBeginShutdown(ref System.Array custom)
		{
			// A throw from Cleanup is logged here, and the installation upgrade below is then
			// skipped.
			try
			{
				Logger.WriteLogEntry("Office", "Profile", "MozartAddIn.MozartAddIn.OnBeginShutdown",
					"OnBeginShutdown() extensibility interface called from Microsoft Office");

				// now cleanup the application assistant
				_theAppAssistant.Cleanup();

				// upgrade the installation
                if (Utils.InstallOnExit != false)
					Utils.UpgradeInstallation();
			}
			catch (Exception e)
			{
                Logger.WriteLogEntry("Miscellaneous", "Error", "MozartAddIn.MozartAddIn.OnBeginShutdown", e.Message);
			}
		}

		#endregion
		#region IRibbonExtensibility Members

		/// <summary>
		/// Office asks for the ribbon XML here. An empty string is returned when OnConnection did
		/// not build the ribbon helper.
		/// </summary>
		public string GetCustomUI(string RibbonID)
		{
			Logger.WriteLogEntry("Office", "Profile", "MozartAddIn.MozartAddIn.GetCustomUI",
				"GetCustomUI() ribbon extensibility interface called from Microsoft Office");

			// now let the helper get the ribbon XML
			if (_ribbonHelper != null)
			{
				return _ribbonHelper.GetCustomUI(RibbonID);
			}
			
			return string.Empty;
		}
		/// <summary>
		/// The ribbon object is ignored when the ribbon helper was not created.
		/// </summary>
		public void OnLoadRibbon(Microsoft.Office.Core.IRibbonUI ribbon)
		{
			Logger.WriteLogEntry("Office", "Profile", "MozartAddIn.MozartAddIn.OnLoadRibbon",
				"OnLoad() ribbon extensibility interface called from Microsoft Office");

			// save the ribbon object
			if (_ribbonHelper != null)
			{
				_ribbonHelper.OnLoad(ribbon);
			}
		}
		public void OnShowBackstage(object contextObject)
		{
			Logger.WriteLogEntry("Office", "Profile", "MozartAddIn.MozartAddIn.OnLoadRibbon",
				"OnShow() ribbon backstage extensibility interface called from Microsoft Office");

			// pass the request on to the ribbon objecct
			if (_ribbonHelper != null)
			{
				_ribbonHelper.OnShow(contextObject);
			}
		}
		#endregion
		#region Ribbon support methods

		/// <summary>
		/// These callbacks forward without a null check. When the helper is missing, GetCustomUI
		/// returns no ribbon XML, so there are no ribbon controls to invoke them.
		/// </summary>
		public micostdole.IPictureDisp LoadImage(string imageName)
		{
			return this._ribbonHelper.LoadImage(imageName);
		}

		public void RibbonClickHandler(IRibbonControl control)
		{
			this._ribbonHelper.RibbonClickHandler(control);
		}

		public string GetRibbonLabel(IRibbonControl control)
		{
			return this._ribbonHelper.GetRibbonLabel(control);
		}
		public string GetRibbonSupertip(IRibbonControl control)
		{
			return this._ribbonHelper.GetRibbonSupertip(control);
		}
		public string GetRibbonScreentip(IRibbonControl control)
		{
			return this._ribbonHelper.GetRibbonScreentip(control);
		}
		public bool GetRibbonEnabled(IRibbonControl control)
		{
			return this._ribbonHelper.GetRibbonEnabled(control);
		}
		public string GetContextMenuLabel(IRibbonControl control)
		{
			return this._ribbonHelper.GetContextMenuLabel(control);
		}
		public bool GetContextMenuVisible(IRibbonControl control)
		{
			return this._ribbonHelper.GetContextMenuVisible(control);
		}
		public string GetContextMenu(IRibbonControl control)
		{
			return this._ribbonHelper.GetContextMenu(control);
		}
		public void ContextMenuClick(IRibbonControl control)
		{
			this._ribbonHelper.ContextMenuClick(control);
		}
		#endregion
	}
}
