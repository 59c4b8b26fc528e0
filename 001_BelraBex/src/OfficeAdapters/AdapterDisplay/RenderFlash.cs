using System;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.IO;
using System.Web;

using DBShim;
using ShockwaveFlashObjects;

namespace OfficeAdapters.AdapterDisplay
{
	/// <summary>
	/// Renders a Flash report.
	/// </summary>
	internal class RenderFlash : Render
	{
		protected BelraBex.ReportingElement _reportingElement;
        protected BelraBex.ObjectInstance _objectInstance;
        protected BelraBex.FlashInformation _flashInformation;
        protected PresentationInformation _presentInfo;
		protected string _swfFile;
		protected string _defnDataFile;
		protected string _dataFile;
		protected string _defnFile;
		protected string _assetMapFile;
		protected string _localizationFile;
        protected string _extraInfoFile;
        protected string _dateLocalizationFile;

		#region Constructor
		/// <summary>
		/// Constructor for the Flash render object.
		/// </summary>
		/// <returns>RenderFlash object.</returns>
		internal RenderFlash() : base()
		{
			// By default, assume an empty string for all file paths.
			_swfFile = string.Empty;
		    _defnDataFile = string.Empty;
		    _dataFile = string.Empty;
		    _defnFile = string.Empty;
		}
		#endregion Constructor
			
		#region Properties

		/// <summary>
		/// Get/Set the ReportingElement
		/// </summary>
		internal BelraBex.ReportingElement ReportingElement
		{
            set { _reportingElement = value; }
            get { return _reportingElement; }
        }

        /// <summary>
        /// Get and set the PresentationInformation
        /// </summary>
        internal PresentationInformation PresentInfo
        {
            set { _presentInfo = value; }
            get { return _presentInfo; }            
        }

		/// <summary>
		/// Get and set the flash SWF file path.
		/// </summary>
		/// <returns></returns>
		internal string SWFFile
		{
			get { return _swfFile; }
			set { _swfFile = value; }
		}

		/// <summary>
		/// Get and set the flash definition-data file path.
		/// </summary>
		/// <returns></returns>
		internal string FlashDefinitionDataFile
		{
			get { return _defnDataFile; }
			set { _defnDataFile = value; }
		}

		/// <summary>
		/// Get and set the flash data file path.
		/// </summary>
		/// <returns></returns>
		internal string FlashDataFile
		{
			get { return _dataFile; }
			set { _dataFile = value; }
		}

		/// <summary>
		/// Get and set the flash definition file path.
		/// </summary>
		/// <returns></returns>
		internal string FlashDefinitionFile
		{
			get { return _defnFile; }
			set { _defnFile = value; }
		}
			
		/// <summary>
		/// Get and set the flash information object.
		/// </summary>
		/// <returns></returns>
        internal BelraBex.FlashInformation FlashInformation
		{
			get { return _flashInformation; }
			set { _flashInformation = value; }
		}

		#endregion Properties

		/// <summary>
		/// This method renders the Flash report on the destination surface.
		/// </summary>
		/// <returns>bool (true if the process succeeds; otherwise, false)</returns>
		internal bool Render()
		{
			bool bSuccess = true;			
			DBShim.CDBShimCC flashShimObject = null;
			ShockwaveFlashObjects.ShockwaveFlash flashObject = null;

			try
			{				
				_objectInstance = _reportingElement.ObjectInstance;

				// The player check runs only when FlashPlayerValidate is set. After one install
				// attempt through GetFlashPlayer, it checks again, and rendering stops if the
				// required version is still missing.
				if (BelraBex.Kernel.ConfigOptions.FlashPlayerValidate && 
					!BelraBex.Utils.IsFlashPlayerInstalled("10.1.82.76", null) )
				{
					BelraBex.Utils.GetFlashPlayer(BelraBex.Kernel.ApplicationAssistant.ExecutionStatusDialog);
					if (BelraBex.Utils.IsFlashPlayerInstalled("10.1.82.76", null) == false)
					{
						BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.Render", _objectInstance.Guid, 
							"Flash Player is not installed");
						return false;
					}
				}

				// FlashInformation is taken from the instance only for these two types. For any
				// other type, the value already set through the property is kept.
				if (_objectInstance is BelraBex.ReportInstance)
					_flashInformation = ((BelraBex.ReportInstance)(_objectInstance)).FlashInformation;	
				else if (_objectInstance is BelraBex.RSDocumentInstance)
					_flashInformation = ((BelraBex.RSDocumentInstance)(_objectInstance)).FlashInformation;	

				// Get all results for the properties.
				if ((_reportingElement.DisplaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH) || 
					(_reportingElement.DisplaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT))
				{
					if (RetrieveResults(_objectInstance) == false)
					{
						return false;
					}
				}
                
				//Delete the original files, if user doesn't want to keep them.
				if (_refresh == true)
					DeleteOriginalFiles();
								
				// Adjust the asset map paths.
				if ((_reportingElement.DisplaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_FLASH) || 
					(_reportingElement.DisplaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_FLASH_IMPLICIT))
					AdjustAssetMap();			                                               					

				// Write the Flash files to disk.
				WriteFlashFiles();
				
            	// Verify all of the files exist.
            	if (RenderFlash.VerifyFilesExist(_flashInformation, _objectInstance) == false)
                	return false;

				// Create the Flash object on this form.
				flashObject = CreateFlashObject();
                
                // Both factories are virtual and return null here, so subclasses decide which
                // control exists. When both return an object, the Flash control wins and the shim
                // is not configured.
                flashShimObject = CreateFlashShimObject();

				// Set the necessary properties.
				if (flashObject != null)
					bSuccess = SetFlashObjectProperties(flashObject);
                else if (flashShimObject != null)
                    bSuccess = SetFlashObjectProperties(flashShimObject);
                else
                    bSuccess = false;
			}
			catch (Exception e)
			{
				// Error
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.Render", _objectInstance.Guid, 
					"Failed to render Flash report: " + e.Message);
				// Any exception during rendering is logged and reported as false instead of being
				// thrown to the caller.
				bSuccess = false;
			}
         		
			return bSuccess;
		}

		/// <summary>
		/// Writes the flash definition and flash data to disk.
		/// </summary>
		/// <returns>bool</returns>
		private bool WriteFlashFiles()
		{
			bool success = true;
            // The leading underscore separates the version from the locale ID in the localization
            // file names built below.
            string version = "_" + BelraBex.WebServicesHelper.GetDashboardVersion();

			// Create the flash control path if it doesn't exist already.
			if (!Directory.Exists(_flashInformation.FlashControlPath))
			{
				try
				{
					// If the stored path cannot be created, the configured path is used instead.
					// The stored path is replaced only when that also succeeds.
					Directory.CreateDirectory(_flashInformation.FlashControlPath);
				}
				catch
				{
					// The path that was specified is probably incorrect.  Try the 
					// configured path.
					try
					{
						Directory.CreateDirectory(BelraBex.Kernel.ConfigOptions.FlashControlPath);
						_flashInformation.FlashControlPath = BelraBex.Kernel.ConfigOptions.FlashControlPath;
					}
					catch (Exception eCreateDir)
					{
                        BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.WriteFlashFiles", _objectInstance.Guid,
                            string.Format("Failed to create Flash control directory '{0}': {1}", BelraBex.Kernel.ConfigOptions.FlashControlPath, eCreateDir.Message));
						return false;
					}
				}
			}

			// Create the flash data path if it doesn't exist already.
			if (!Directory.Exists(_flashInformation.FlashDataPath))
			{
				try
				{
					Directory.CreateDirectory(_flashInformation.FlashDataPath);
				}
				catch
				{
					// The path that was specified is probably incorrect.  Try the 
					// configured path.
					try
					{
						Directory.CreateDirectory(BelraBex.Kernel.ConfigOptions.FlashDataPath);
						_flashInformation.FlashDataPath = BelraBex.Kernel.ConfigOptions.FlashDataPath;
					}
					catch (Exception eCreateDir)
					{
                        BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.WriteFlashFiles", _objectInstance.Guid,
                            string.Format("Failed to create Flash data directory '{0}': {1}", BelraBex.Kernel.ConfigOptions.FlashDataPath, eCreateDir.Message));
						return false;
					}
				}
			}

			// Build the full path of the Flash SWF.
			_swfFile = Path.Combine(_flashInformation.FlashControlPath, BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashSWFFileName));

			// Check to see whether we are using a combined Flash XML file or individual files.
			if ((_flashInformation.FlashDefinitionDataFileName != null) && (_flashInformation.FlashDefinitionDataFileName.Length > 0))
			{
				_defnDataFile = Path.Combine(_flashInformation.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashDefinitionDataFileName));
			}
			else
			{
				// Create file name for Flash data.
				if ((_flashInformation.FlashData != null) && (_flashInformation.FlashData.Length > 0))
				{
					string fileName = "FlashData_" + _objectInstance.Name + "_" + _flashInformation.TimeStamp + ".xml";
					// The name includes the instance name and timestamp, so each render gets its
					// own file. ConvertFileName strips characters the player cannot handle.
					_flashInformation.FlashDataFileName = ConvertFileName(fileName);
					_dataFile = System.IO.Path.Combine(_flashInformation.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashDataFileName));
					success = BelraBex.Utils.WriteStringToFile(_flashInformation.FlashData, _dataFile);
					// If the write to the given data path fails, it is retried once in the
					// configured data path. FlashDataPath is switched only when the retry
					// succeeds, so verification looks where the file really is.
					if (success == false)
					{
						_dataFile = Path.Combine(BelraBex.Kernel.ConfigOptions.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashDataFileName));
						success = BelraBex.Utils.WriteStringToFile(_flashInformation.FlashData, _dataFile);
						if (success == true)
						{
							_flashInformation.FlashDataPath = BelraBex.Kernel.ConfigOptions.FlashDataPath;
						}
					}
				}
				else
					_dataFile = System.IO.Path.Combine(_flashInformation.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashDataFileName));

				// Create file name for Flash definition.
				if ((_flashInformation.FlashReportDefinition != null) && (_flashInformation.FlashReportDefinition.Length > 0))
				{
					string fileName = "FlashDefn_" + _objectInstance.Name + "_" + _flashInformation.TimeStamp + ".xml";
					_flashInformation.FlashReportDefinitionFileName = ConvertFileName(fileName);
					_defnFile = System.IO.Path.Combine(_flashInformation.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashReportDefinitionFileName));
					success = BelraBex.Utils.WriteStringToFile(_flashInformation.FlashReportDefinition, _defnFile);
					if (success == false)
					{
						_defnFile = Path.Combine(BelraBex.Kernel.ConfigOptions.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashReportDefinitionFileName));
						success = BelraBex.Utils.WriteStringToFile(_flashInformation.FlashReportDefinition, _defnFile);
						if (success == true)
						{
							_flashInformation.FlashDataPath = BelraBex.Kernel.ConfigOptions.FlashDataPath;
						}
					}
				}
				else
					_defnFile = System.IO.Path.Combine(_flashInformation.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashReportDefinitionFileName));
			}

			if ((_reportingElement.DisplaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_FLASH) || 
				(_reportingElement.DisplaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_FLASH_IMPLICIT))
			{
				// Write Flash Asset map to disk.
				if ((_flashInformation.FlashAssetMap.Length > 0) & success)
				{
					// Create file name for Flash AssetMap.
					string fileName = "FlashAssets_" + _reportingElement.Name + "_" + _flashInformation.TimeStamp + ".xml";
					_flashInformation.FlashAssetMapFileName = ConvertFileName(fileName);
					_assetMapFile = System.IO.Path.Combine(_flashInformation.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashAssetMapFileName));
					success = BelraBex.Utils.WriteStringToFile(_flashInformation.FlashAssetMap, _assetMapFile);
					if (success == false)
					{
						_assetMapFile = Path.Combine(BelraBex.Kernel.ConfigOptions.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashAssetMapFileName));
						success = BelraBex.Utils.WriteStringToFile(_flashInformation.FlashAssetMap, _assetMapFile);
						if (success == true)
						{
							_flashInformation.FlashDataPath = BelraBex.Kernel.ConfigOptions.FlashDataPath;
						}
					}
				}
				else
				{
					// Blank it out, so that the Flashviewer uses no asset map.
					_flashInformation.FlashAssetMapFileName = string.Empty;
				}

				// Write Extra Flash information to disk.
                if ((_flashInformation.FlashExtraInformation != null) && (_flashInformation.FlashExtraInformation.Length > 0))
				{
					// Create file name for Flash Extra Information.
					string fileName = "FlashExtra_" + _objectInstance.Name + "_" + _flashInformation.TimeStamp + ".xml";
					_flashInformation.FlashExtraInfoFileName = ConvertFileName(fileName);
					_extraInfoFile = System.IO.Path.Combine(_flashInformation.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashExtraInfoFileName));
					success = BelraBex.Utils.WriteStringToFile(_flashInformation.FlashExtraInformation, _extraInfoFile);
					if (success == false)
					{
						_extraInfoFile = Path.Combine(BelraBex.Kernel.ConfigOptions.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashExtraInfoFileName));
						success = BelraBex.Utils.WriteStringToFile(_flashInformation.FlashExtraInformation, _extraInfoFile);
						if (success == true)
						{
							_flashInformation.FlashDataPath = BelraBex.Kernel.ConfigOptions.FlashDataPath;
						}
					}
				}
				else
					_flashInformation.FlashExtraInfoFileName = string.Empty;

				// Write Flash localizations to disk.
				if (success)
				{
					XmlDocument domLocal = new XmlDocument();
					XmlNode localNode = null; // locale node
					// 1033 is used when the root element has no localeID attribute.
					string strLocalID = "1033"; // default to English
					if ((_flashInformation.FlashLocalization != null) && (_flashInformation.FlashLocalization.Length > 0))
					{
						domLocal.LoadXml(_flashInformation.FlashLocalization);
						localNode = domLocal.DocumentElement;
						XmlNode localAttr = localNode.Attributes.GetNamedItem("localeID");
						if (localAttr != null)
						{
							strLocalID = localAttr.InnerText;
						}
					}

					// Unlike the data files, this name uses the locale and dashboard version
					// instead of the timestamp, so reports with the same locale share it. For
					// example, localeID "1033" and version "_9" give "FlashRes_1033_9.xml". It
					// goes in the control path, not the data path.
					_flashInformation.FlashLocalizationFileName = "FlashRes_" + strLocalID + version + ".xml";
					_localizationFile = Path.Combine(_flashInformation.FlashControlPath, BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashLocalizationFileName));
					if ((_flashInformation.FlashLocalization != null) && (_flashInformation.FlashLocalization.Length > 0))
					{
						success = BelraBex.Utils.WriteStringToFile(_flashInformation.FlashLocalization, _localizationFile);
						if (success == false)
						{
							_localizationFile = Path.Combine(BelraBex.Kernel.ConfigOptions.FlashControlPath,BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashLocalizationFileName));
							success = BelraBex.Utils.WriteStringToFile(_flashInformation.FlashLocalization, _localizationFile);
							if (success == true)
							{
								_flashInformation.FlashControlPath = BelraBex.Kernel.ConfigOptions.FlashControlPath;
							}
						}
					}
				}

				// Write Flash date localization to disk.
				if (success)
				{
					XmlDocument domLocal = new XmlDocument();
					XmlNode localNode = null; // locale node
					string strLocalID = "1033"; // default to English
					if ((_flashInformation.FlashDateLocalization != null) && (_flashInformation.FlashDateLocalization.Length > 0))
					{
						domLocal.LoadXml(_flashInformation.FlashDateLocalization);
						localNode = domLocal.DocumentElement;
						XmlNode localAttr = localNode.Attributes.GetNamedItem("localeID");
						if (localAttr != null)
						{
							strLocalID = localAttr.InnerText;
						}

						_flashInformation.FlashDateLocalizationFileName = "FlashResDates_" + strLocalID + version + ".xml";
						_dateLocalizationFile = Path.Combine(_flashInformation.FlashControlPath, BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashDateLocalizationFileName));
						success = BelraBex.Utils.WriteStringToFile(_flashInformation.FlashDateLocalization, _dateLocalizationFile);
						if (success == false)
						{
							_dateLocalizationFile = Path.Combine(BelraBex.Kernel.ConfigOptions.FlashControlPath,BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashDateLocalizationFileName));
							success = BelraBex.Utils.WriteStringToFile(_flashInformation.FlashDateLocalization, _dateLocalizationFile);
							if (success == true)
							{
								_flashInformation.FlashControlPath = BelraBex.Kernel.ConfigOptions.FlashControlPath;
							}
						}
					}
					else
						_flashInformation.FlashDateLocalizationFileName = null;
				}
			
			}
            // The result reflects only the last write attempted. Earlier failures are carried
            // forward only through the success checks above.
            return success;
		}

		/// <summary>
		/// Deletes the files created after the flash document is rendered.
		/// </summary>
		private void DeleteOriginalFiles()
		{
			try
			{
                // Files are kept when SaveFlashData is set, so they can still be inspected later.
                if ( ! BelraBex.Kernel.ConfigOptions.SaveFlashData )
				{
					if ((_flashInformation.FlashDataFileName != null) && (_flashInformation.FlashDataFileName.Length > 0))
					{
                        // The existence check uses the current name, but the file deleted is the
                        // one under OriginalFlashDataFileName.
                        string fileToDelete = System.IO.Path.Combine(_flashInformation.FlashDataPath, BelraBex.Utils.ValidWindowsFileName(_flashInformation.OriginalFlashDataFileName));
						if (System.IO.File.Exists(fileToDelete))
						{
							BelraBex.Utils.DeleteFile(fileToDelete);
						}
					}
					if ((_flashInformation.FlashReportDefinitionFileName != null) && (_flashInformation.FlashReportDefinitionFileName.Length > 0))
					{
                        string fileToDelete = System.IO.Path.Combine(_flashInformation.FlashDataPath, BelraBex.Utils.ValidWindowsFileName(_flashInformation.OriginalFlashDefnFileName));
						if (System.IO.File.Exists(fileToDelete))
						{
							BelraBex.Utils.DeleteFile(fileToDelete);
						}
					}
					if ((_flashInformation.FlashAssetMapFileName != null) && (_flashInformation.FlashAssetMapFileName.Length > 0))
					{
                        string fileToDelete = System.IO.Path.Combine(_flashInformation.FlashDataPath, BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashAssetMapFileName));
						if (System.IO.File.Exists(fileToDelete))
						{
							BelraBex.Utils.DeleteFile(fileToDelete);
						}
					}
					if ((_flashInformation.FlashExtraInfoFileName != null) && (_flashInformation.FlashExtraInfoFileName.Length > 0))
					{
                        string fileToDelete = System.IO.Path.Combine(_flashInformation.FlashDataPath, BelraBex.Utils.ValidWindowsFileName(_flashInformation.FlashExtraInfoFileName));
						if (System.IO.File.Exists(fileToDelete))
						{
							BelraBex.Utils.DeleteFile(fileToDelete);
						}
					}
				}
			}
			catch
			{
				// This action is not crucial, no need to report an error back to the user.
			}
		}

        /// <summary>
        /// Creates the Flash Shim object.
        /// </summary>
        /// <returns>DBShim Flash object.</returns>
        internal virtual DBShim.CDBShimCC CreateFlashShimObject()
        {
            return null;
        }

		/// <summary>
		/// Creates the Flash object.
		/// </summary>
		/// <returns>Flash object.</returns>
        internal virtual ShockwaveFlashObjects.ShockwaveFlash CreateFlashObject()
        {
            return null;
        }

		/// <summary>
		/// Sets the properties for the Shim flash object.
		/// </summary>
        /// <param name="flashObject">Shim Flash object</param>
        /// <returns>bool</returns>
        internal bool SetFlashObjectProperties(DBShim.CDBShimCC flashObject)
        {
            try
            {
                // Standard Flash gets the full FlashVars set, including user privileges for the
                // project. Custom Flash gets only the data file, or the definition and data files
                // when BinaryVF is set.
                if ((_reportingElement.DisplaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_FLASH) || 
                    (_reportingElement.DisplaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_FLASH_IMPLICIT))
                {
                    string privilegesXML = BelraBex.WebServicesHelper.GetUserPrivilegesXML(_objectInstance.Project);
                    _flashInformation.FlashVars = BelraBex.Utils.GetFlashVarsString(_defnDataFile, _defnFile, _dataFile, 
                        _assetMapFile, _localizationFile, _dateLocalizationFile, _swfFile, privilegesXML, _extraInfoFile);
					BelraBex.Logger.WriteLogEntry("Display", "Debug", "OfficeAdapters.AdapterDisplay.RenderFlash.SetFlashObjectProperites", _objectInstance.Guid, 
                        string.Format("Setting parameters for Flash display. SWF file: {0},  FlashVars: {1}", _swfFile, _flashInformation.FlashVars));
                }
                else
                {
                    if (!_flashInformation.BinaryVF)
                    {
                        _flashInformation.FlashVars = BelraBex.Utils.GetCustomFlashVarsString(_dataFile);
                    }
                    else
                    {
                        _flashInformation.FlashVars = BelraBex.Utils.GetCustomFlashBinaryVarsString(_defnFile, _dataFile);
                    }
					BelraBex.Logger.WriteLogEntry("Display", "Debug", "OfficeAdapters.AdapterDisplay.RenderFlash.SetFlashObjectProperites", _objectInstance.Guid, 
                        string.Format("Setting parameters for custom Flash display. SWF file: {0},  FlashVars: {1}", _swfFile, _flashInformation.FlashVars));
                }
                // The shim receives the movie and FlashVars together in one Init call. The ActiveX
                // control below instead has its properties set one at a time.
                flashObject.Init(_swfFile, _flashInformation.FlashVars);
            }
            catch (Exception e)
            {
                // Error
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.SetFlashObjectProperites", _objectInstance.Guid, 
                    "Failed to set Flash properties: " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the properties for Flash.
        /// </summary>
		/// <param name="flashObject">Flash object</param>
 		/// <returns>bool</returns>
		internal bool SetFlashObjectProperties(ShockwaveFlashObjects.ShockwaveFlash flashObject)
		{
			try
			{
				if ((_reportingElement.DisplaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_FLASH) || 
					(_reportingElement.DisplaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_FLASH_IMPLICIT))
				{
					string privilegesXML = BelraBex.WebServicesHelper.GetUserPrivilegesXML(_objectInstance.Project);
					_flashInformation.FlashVars = BelraBex.Utils.GetFlashVarsString(_defnDataFile, _defnFile, _dataFile, 
                        _assetMapFile, _localizationFile, _dateLocalizationFile, _swfFile, privilegesXML, _extraInfoFile);
				}
				else
				{
					// Unlike the shim overload, this path ignores BinaryVF and always builds the
					// data-only custom FlashVars.
					_flashInformation.FlashVars = BelraBex.Utils.GetCustomFlashVarsString(_dataFile);
				}
				BelraBex.Logger.WriteLogEntry("Display", "Debug", "OfficeAdapters.AdapterDisplay.RenderFlash.SetFlashObjectProperites", _objectInstance.Guid, 
					"Setting parameters for Flash display.  SWF file: " + _swfFile + "  FlashVars: " + _flashInformation.FlashVars);

				flashObject.AllowNetworking = "all";
				flashObject.AllowScriptAccess = "sameDomain";
				flashObject.AllowScriptAccess = "always";
				flashObject.AlignMode = 15;
				flashObject.Quality2 = "high";
				flashObject.Scale = "showAll";
				flashObject.Profile = false;
				flashObject.ProfilePort = 0;
				flashObject.Loop = false;
				flashObject.Menu = true;
				flashObject.EmbedMovie = false;
				// Movie and FlashVars are assigned last, after all the display options above.
				flashObject.Movie = _swfFile;
				flashObject.FlashVars = _flashInformation.FlashVars;
			}
			catch (Exception e)
			{
				// Error
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.SetFlashObjectProperites", _objectInstance.Guid, 
					"Failed to set Flash properties: " + e.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Verifies all of the Flash files exist before attempting to render the report.
		/// </summary>
		/// <returns>bool</returns>
		internal static bool VerifyFilesExist(BelraBex.FlashInformation flashLocation, 
			BelraBex.ObjectInstance objectInstance)
		{
			// One XmlDocument is reloaded from disk for each asset section below, so every section
			// reads the same file.
			XmlDocument domAssetMap = new XmlDocument();
			XmlNode nodeAssetMap = null;
			XmlNodeList nodeListAssets = null;

			try
			{
				// Each path stays null when its file name is empty, and a null asset map path
				// skips all asset checks.
				string swfFullPath = null;
				string localizationFullPath = null;
				string swfDefnDataFullPath = null;
				string dataFullPath = null;
				string defnFullPath = null;
				string assetFullPath = null;
				string extraInfoFullPath = null;
				bool assetsFound = false;
				// Only the combined, data and definition fallbacks set defaultUsed. The
				// localization, SWF and date file fallbacks do not, so they never cause the asset
				// map to be rewritten.
				bool defaultUsed = false;

                if ((flashLocation.FlashDefinitionDataFileName != null) && (flashLocation.FlashDefinitionDataFileName.Length > 0))
				{
					swfDefnDataFullPath = Path.Combine(flashLocation.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(flashLocation.FlashDefinitionDataFileName));
					if(File.Exists(swfDefnDataFullPath) == false)
					{
						assetsFound = false;
						// Might be that we used the application path after it was not found in the saved location.
						if (BelraBex.Kernel.ApplicationAssistant.ApplicationPath != null && BelraBex.Kernel.ApplicationAssistant.ApplicationPath.Length > 0)
						{
							swfDefnDataFullPath =  Path.Combine(BelraBex.Kernel.ApplicationAssistant.ApplicationPath, flashLocation.FlashDefinitionDataFileName);
							if(File.Exists(swfDefnDataFullPath))
							{
								assetsFound = true;
								defaultUsed = true;
								// Once a file is taken from the application path, the cached
								// FlashVars no longer match the real locations. Clearing them
								// marks them as stale.
								flashLocation.FlashVars = string.Empty;
								// From here on, every later check that uses FlashDataPath looks in
								// the application path. This includes the asset map and extra info
								// checks below.
								flashLocation.FlashDataPath = BelraBex.Kernel.ApplicationAssistant.ApplicationPath;
							}
						}
						// Still not found, give up.
						if (assetsFound == false)
						{
							BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist", objectInstance.Guid, 
								"Flash document cannot be displayed because the combined document definition/data file '" + swfDefnDataFullPath + 
								"' is missing");
							return false;
						}
					}
				}
				
				if ((flashLocation.FlashDataFileName != null) && (flashLocation.FlashDataFileName.Length > 0))
				{
					dataFullPath = Path.Combine(flashLocation.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(flashLocation.FlashDataFileName));
					if(File.Exists(dataFullPath) == false)
					{
						assetsFound = false;
						// Might be that we used the application path after it was not found in the saved location.
						if (BelraBex.Kernel.ApplicationAssistant.ApplicationPath != null && BelraBex.Kernel.ApplicationAssistant.ApplicationPath.Length > 0)
						{
							dataFullPath =  Path.Combine(BelraBex.Kernel.ApplicationAssistant.ApplicationPath, flashLocation.FlashDataFileName);
							if(File.Exists(dataFullPath))
							{
								assetsFound = true;
								defaultUsed = true;
								flashLocation.FlashVars = string.Empty;
								flashLocation.FlashDataPath = BelraBex.Kernel.ApplicationAssistant.ApplicationPath;
							}
						}
						// Still not found, give up.
						if (assetsFound == false)
						{
							BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist", objectInstance.Guid, 
								"Flash document cannot be displayed because the document data file '" + dataFullPath + "' is missing");
							return false;
						}
					}
				}

				if ((flashLocation.FlashReportDefinitionFileName != null) && (flashLocation.FlashReportDefinitionFileName.Length > 0))
				{
					defnFullPath = Path.Combine(flashLocation.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(flashLocation.FlashReportDefinitionFileName));
					if(File.Exists(defnFullPath) == false)
					{
						assetsFound = false;
						// Might be that we used the application path after it was not found in the saved location.
						if (BelraBex.Kernel.ApplicationAssistant.ApplicationPath != null && BelraBex.Kernel.ApplicationAssistant.ApplicationPath.Length > 0)
						{
							defnFullPath =  Path.Combine(BelraBex.Kernel.ApplicationAssistant.ApplicationPath, flashLocation.FlashReportDefinitionFileName);
							if(File.Exists(defnFullPath))
							{
								assetsFound = true;
								defaultUsed = true;
								flashLocation.FlashVars = string.Empty;
								flashLocation.FlashDataPath = BelraBex.Kernel.ApplicationAssistant.ApplicationPath;
							}
						}
						// Still not found, give up.
						if (assetsFound == false)
						{
							BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist", objectInstance.Guid, 
								"Flash document cannot be displayed because the document definition file '" + defnFullPath + "' is missing");
							return false;
						}
					}
				}

				// Verify the asset map exists.
				if ((flashLocation.FlashAssetMapFileName != null) && (flashLocation.FlashAssetMapFileName.Length > 0))
				{
					assetFullPath = Path.Combine(flashLocation.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(flashLocation.FlashAssetMapFileName));
					if(File.Exists(assetFullPath) == false)
					{
						assetsFound = false;
						// Might be that we used the application path after it was not found in the saved location.
						if (BelraBex.Kernel.ApplicationAssistant.ApplicationPath != null && BelraBex.Kernel.ApplicationAssistant.ApplicationPath.Length > 0)
						{
							assetFullPath =  Path.Combine(BelraBex.Kernel.ApplicationAssistant.ApplicationPath, BelraBex.Utils.ValidWindowsFileName(flashLocation.FlashAssetMapFileName));
							if(File.Exists(assetFullPath))
							{
								assetsFound = true;
								// Must save path for use in downstream code.
								RenderFlash tempFlashObject = new RenderFlash();
								tempFlashObject.FlashInformation = flashLocation;
                                // FlashDataPath is changed before AdjustSavedAssetMap, so the
                                // rewritten map and later checks both point at the application
                                // path.
                                flashLocation.FlashDataPath = BelraBex.Kernel.ApplicationAssistant.ApplicationPath;
								tempFlashObject.AdjustSavedAssetMap();
								flashLocation.FlashVars = string.Empty;
							}
						}
						// Still not found, give up.
						if (assetsFound == false)
						{
							BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist", objectInstance.Guid, 
								"Flash document cannot be displayed because the asset map file '" + assetFullPath + "' is missing");
							return false;
						}
					}
					else if (defaultUsed == true)
					{
						// Redirected for everything to default location, must adjust asset map appropriately
						RenderFlash tempFlashObject = new RenderFlash();
						tempFlashObject.FlashInformation = flashLocation;
						tempFlashObject.AdjustSavedAssetMap();
					}
				}

				// Verify the Flash service loc strings file exists.
				if ((flashLocation.FlashLocalizationFileName != null) && (flashLocation.FlashLocalizationFileName.Length > 0))
				{
					localizationFullPath = Path.Combine(flashLocation.FlashControlPath,BelraBex.Utils.ValidWindowsFileName(flashLocation.FlashLocalizationFileName));
					if(File.Exists(localizationFullPath) == false)
					{
						assetsFound = false;
						// Might be that we used the application path after it was not found in the saved location.
						if (BelraBex.Kernel.ApplicationAssistant.ApplicationPath != null && BelraBex.Kernel.ApplicationAssistant.ApplicationPath.Length > 0)
						{
							localizationFullPath =  Path.Combine(BelraBex.Kernel.ApplicationAssistant.ApplicationPath, BelraBex.Utils.ValidWindowsFileName(flashLocation.FlashLocalizationFileName));
							if(File.Exists(localizationFullPath))
							{
								assetsFound = true;
								flashLocation.FlashVars = string.Empty;
								flashLocation.FlashControlPath = BelraBex.Kernel.ApplicationAssistant.ApplicationPath;
							}
						}
						// Still not found, give up.
						if (assetsFound == false)
						{
							BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist", objectInstance.Guid, 
								"Flash document cannot be displayed because the localized strings file '" + localizationFullPath + "' is missing");
							return false;
						}
					}
				}

				// Verify the Dashboard SWF exists.
				if ((flashLocation.FlashSWFFileName != null) && (flashLocation.FlashSWFFileName.Length > 0))
				{
					swfFullPath = Path.Combine(flashLocation.FlashControlPath,BelraBex.Utils.ValidWindowsFileName(flashLocation.FlashSWFFileName));
					if(File.Exists(swfFullPath) == false)
					{
						assetsFound = false;
						// Might be that we used the application path after it was not found in the saved location.
						if (BelraBex.Kernel.ApplicationAssistant.ApplicationPath != null && BelraBex.Kernel.ApplicationAssistant.ApplicationPath.Length > 0)
						{
							swfFullPath =  Path.Combine(BelraBex.Kernel.ApplicationAssistant.ApplicationPath, BelraBex.Utils.ValidWindowsFileName(flashLocation.FlashSWFFileName));
							if(File.Exists(swfFullPath))
							{
								assetsFound = true;
								flashLocation.FlashVars = string.Empty;
								flashLocation.FlashControlPath = BelraBex.Kernel.ApplicationAssistant.ApplicationPath;
							}
						}
						// Still not found, give up.
						if (assetsFound == false)
						{
							BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist", objectInstance.Guid, 
								"Flash document cannot be displayed because the dashboard viewer file '" + swfFullPath + "' is missing");
							return false;
						}
					}
				}

				// Verify the localized dates file exists.
				if ((flashLocation.FlashDateLocalizationFileName != null) && (flashLocation.FlashDateLocalizationFileName.Length > 0))
				{
					string dateLocalizationFile = Path.Combine(flashLocation.FlashControlPath,BelraBex.Utils.ValidWindowsFileName(flashLocation.FlashDateLocalizationFileName));
					if(File.Exists(dateLocalizationFile) == false)
					{
						assetsFound = false;
						// Might be that we used the application path after it was not found in the saved location.
						if (BelraBex.Kernel.ApplicationAssistant.ApplicationPath != null && BelraBex.Kernel.ApplicationAssistant.ApplicationPath.Length > 0)
						{
							dateLocalizationFile =  Path.Combine(BelraBex.Kernel.ApplicationAssistant.ApplicationPath, BelraBex.Utils.ValidWindowsFileName(flashLocation.FlashDateLocalizationFileName));
							if(File.Exists(dateLocalizationFile))
							{
								assetsFound = true;
								flashLocation.FlashVars = string.Empty;
								flashLocation.FlashControlPath = BelraBex.Kernel.ApplicationAssistant.ApplicationPath;
							}
						}
						// Still not found, give up.
						if (assetsFound == false)
						{
							BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist", objectInstance.Guid, 
								"Flash document cannot be displayed because the localized dates file '" + dateLocalizationFile + "' is missing");
							return false;
						}
					}
				}

				// Verify the Extra Information file exists.
				if ((flashLocation.FlashExtraInfoFileName != null) && (flashLocation.FlashExtraInfoFileName.Length > 0))
				{
					extraInfoFullPath = Path.Combine(flashLocation.FlashDataPath,BelraBex.Utils.ValidWindowsFileName(flashLocation.FlashExtraInfoFileName));
					if(File.Exists(extraInfoFullPath) == false)
					{
						assetsFound = false;
						// Might be that we used the application path after it was not found in the saved location.
						if (BelraBex.Kernel.ApplicationAssistant.ApplicationPath != null && BelraBex.Kernel.ApplicationAssistant.ApplicationPath.Length > 0)
						{
							extraInfoFullPath =  Path.Combine(BelraBex.Kernel.ApplicationAssistant.ApplicationPath, BelraBex.Utils.ValidWindowsFileName(flashLocation.FlashExtraInfoFileName));
							if(File.Exists(extraInfoFullPath))
							{
								assetsFound = true;
								flashLocation.FlashVars = string.Empty;
								flashLocation.FlashDataPath = BelraBex.Kernel.ApplicationAssistant.ApplicationPath;
							}
						}
						// Still not found, give up.
						if (assetsFound == false)
						{
							BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist", objectInstance.Guid, 
								"Flash document cannot be displayed because the Extra Information file '" + extraInfoFullPath + "' is missing");
							return false;
						}
					}
				}

				// Verify all of the SWF assets exist.
				if ((assetFullPath != null) && (assetFullPath.Length > 0))
				{
					// Load the asset map into an xml document and look through the SWF asset nodes.
					domAssetMap.Load(assetFullPath);
					nodeAssetMap = domAssetMap.DocumentElement;
				
					// Check each viewer file.
					nodeListAssets = nodeAssetMap.SelectNodes("./viewer_swf_paths/viewer_swf_path");
					for (int i=0; i<nodeListAssets.Count; i++)
					{
						string viewerPath = BelraBex.Utils.AssetMapPathDecode(nodeListAssets.Item(i).InnerText);
						if (File.Exists(viewerPath) == false)
						{
							assetsFound = false;
							// Might be that we used the application path after it was not found in the saved location.
							if (BelraBex.Kernel.ApplicationAssistant.ApplicationPath != null && BelraBex.Kernel.ApplicationAssistant.ApplicationPath.Length > 0)
							{
								// The fallback keeps only the file name. For example,
								// "C:\old\viewer.swf" is looked for as
								// "<ApplicationPath>\viewer.swf".
								string justName = Path.GetFileName(viewerPath);
								viewerPath = Path.Combine(BelraBex.Kernel.ApplicationAssistant.ApplicationPath, justName);
								if(File.Exists(viewerPath))
								{
									assetsFound = true;
								}
							}
							// Still not found, give up.
							if (assetsFound == false)
							{
								BelraBex.Logger.WriteLogEntry("Display", "Warning", "OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist", objectInstance.Guid, 
									"Flash document cannot be completely displayed because viewer asset file '" + viewerPath + "' for key '" +
									nodeListAssets.Item(i).Attributes["key"].Value + "' is missing");
							}
						}
					}				
				}

				// Verify all of the SWF font assets exist
				if ((assetFullPath != null) && (assetFullPath.Length > 0))
				{
					// Load the asset map into an xml document and look through the SWF asset nodes.
					domAssetMap.Load(assetFullPath);
					nodeAssetMap = domAssetMap.DocumentElement;
				
					// Check each font file.
					nodeListAssets = nodeAssetMap.SelectNodes("./font_swf_paths/font_swf_path");
					for (int i=0; i<nodeListAssets.Count; i++)
					{
						string fontPath = BelraBex.Utils.AssetMapPathDecode(nodeListAssets.Item(i).InnerText);
						if (File.Exists(fontPath) == false)
						{
							assetsFound = false;
							// Might be that we used the application path after it was not found in the saved location.
							if (BelraBex.Kernel.ApplicationAssistant.ApplicationPath != null && BelraBex.Kernel.ApplicationAssistant.ApplicationPath.Length > 0)
							{
								string justName = Path.GetFileName(fontPath);
								fontPath = Path.Combine(BelraBex.Kernel.ApplicationAssistant.ApplicationPath, justName);
								if(File.Exists(fontPath))
								{
									assetsFound = true;
								}
							}
							// Still not found, give up.
							if (assetsFound == false)
							{
								BelraBex.Logger.WriteLogEntry("Display", "Warning", "OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist", objectInstance.Guid, 
									"Flash document cannot be completely displayed because font asset file '" + fontPath + "' for key '" +
									nodeListAssets.Item(i).Attributes["key"].Value + "' is missing");
							}
						}
					}				
				}

				// Verify all of the image assets exist.
				if ((assetFullPath != null) && (assetFullPath.Length > 0))
				{
					// Load the asset map into an xml document and look through the image asset nodes.
					domAssetMap.Load(assetFullPath);
					nodeAssetMap = domAssetMap.DocumentElement;
				
					// Check each image file.
					nodeListAssets = nodeAssetMap.SelectNodes("./image_paths/image_path");
					for (int i=0; i<nodeListAssets.Count; i++)
					{
						string imagePath = BelraBex.Utils.AssetMapPathDecode(nodeListAssets.Item(i).InnerText);
						if (File.Exists(imagePath) == false)
						{
							assetsFound = false;
							// Might be that we used the application path after it was not found in the saved location.
							if (BelraBex.Kernel.ApplicationAssistant.ApplicationPath != null && BelraBex.Kernel.ApplicationAssistant.ApplicationPath.Length > 0)
							{
								string justName = Path.GetFileName(imagePath);
								imagePath = Path.Combine(BelraBex.Kernel.ApplicationAssistant.ApplicationPath, justName);
								if(File.Exists(imagePath))
								{
									assetsFound = true;
								}
							}
							// Still not found, give up.
							if (assetsFound == false)
							{
								BelraBex.Logger.WriteLogEntry("Display", "Warning", "OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist", objectInstance.Guid, 
									"Flash document cannot be completely displayed because image asset file '" + imagePath + "' for key '" +
									nodeListAssets.Item(i).Attributes["key"].Value + "' is missing");
							}
						}
					}				
				}
            }
			catch(Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.VerifyFilesExist", objectInstance.Guid, 
					"Error occurred trying to find files for Flash: " + e.Message);
				// Any exception, including malformed asset map XML, fails verification as a whole,
				// not just a single asset.
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Makes necessary adjustments to the Asset Map to ensure images display correctly.
		/// </summary>
		private void AdjustAssetMap()
		{
			XmlDocument domAssetMap = new XmlDocument();
			XmlNode nodeAssetMap = null;
			XmlNodeList nodeListAssets = null;

			try
			{
				if (_objectInstance is BelraBex.RSDocumentInstance)
				{
					BelraBex.RSDocumentInstance instance = (BelraBex.RSDocumentInstance)(_objectInstance);
					// Adjust all of the images in the asset map for the Flash dashboard and Flash XML results.
					if ( (instance.ResultFlags == MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSFlashDashboardSWF) || (instance.ResultFlags == MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSFlashXML))
					{
						// Load the asset map into an xml document and look through the image asset nodes.
						domAssetMap.LoadXml(_flashInformation.FlashAssetMap);
						nodeAssetMap = domAssetMap.DocumentElement;
				
						nodeListAssets = nodeAssetMap.SelectNodes("./image_paths/image_path");
						AdjustAssetMapNodes(nodeListAssets, _flashInformation.FlashControlPath);
						nodeListAssets = nodeAssetMap.SelectNodes("./viewer_swf_paths/viewer_swf_path");
						AdjustAssetMapNodes(nodeListAssets, _flashInformation.FlashControlPath);
						nodeListAssets = nodeAssetMap.SelectNodes("./font_swf_paths/font_swf_path");
						AdjustAssetMapNodes(nodeListAssets, _flashInformation.FlashControlPath);
						// The adjusted XML replaces FlashAssetMap, and WriteFlashFiles writes this
						// string to disk.
						_flashInformation.FlashAssetMap = nodeAssetMap.OuterXml;
					}
				}
            }
			catch(Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.AdjustAssetMap", _objectInstance.Guid, 
					"Error occurred adjusting the Asset Map for Flash: " + e.Message);
			}
		}

		/// <summary>
		/// Makes necessary adjustments to the Saved Asset Map.
		/// </summary>
		private void AdjustSavedAssetMap()
		{
			XmlDocument domAssetMap = new XmlDocument();
			XmlNode nodeAssetMap = null;
			XmlNodeList nodeListAssets = null;

			try
			{
				// The saved map is read from and written back to the application path, whatever
				// FlashDataPath held before.
				string assetFileName = Path.Combine(BelraBex.Kernel.ApplicationAssistant.ApplicationPath, _flashInformation.FlashAssetMapFileName);
				// Load the asset map into an xml document and look through the image asset nodes.
				domAssetMap.Load(assetFileName);
				nodeAssetMap = domAssetMap.DocumentElement;
				
				nodeListAssets = nodeAssetMap.SelectNodes("./image_paths/image_path");
				AdjustAssetMapNodes(nodeListAssets, BelraBex.Kernel.ApplicationAssistant.ApplicationPath);
				// Images are now served from the application path, and FlashImagePath is kept in
				// step with the rewritten nodes.
				_flashInformation.FlashImagePath = BelraBex.Kernel.ApplicationAssistant.ApplicationPath;
                nodeListAssets = nodeAssetMap.SelectNodes("./viewer_swf_paths/viewer_swf_path");
                AdjustAssetMapNodes(nodeListAssets, BelraBex.Kernel.ApplicationAssistant.ApplicationPath);
                nodeListAssets = nodeAssetMap.SelectNodes("./font_swf_paths/font_swf_path");
                AdjustAssetMapNodes(nodeListAssets, BelraBex.Kernel.ApplicationAssistant.ApplicationPath);
                _flashInformation.FlashAssetMap = nodeAssetMap.OuterXml;
				// Overwrite the original XML with the adjusted one.
				BelraBex.Utils.WriteStringToFile(_flashInformation.FlashAssetMap, assetFileName);
            }
			catch(Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.AdjustAssetMap", _objectInstance.Guid, 
					"Error occurred adjusting the Asset Map for Flash: " + e.Message);
			}
		}

		/// <summary>
		/// Rewrites each node's path to the file name under the given folder. Errors are logged,
		/// and the nodes already changed keep their new values.
		/// </summary>
		private void AdjustAssetMapNodes(XmlNodeList assetNodes, string path)
		{
			XmlAttributeCollection attributes = null;
			try
			{
				// Check each asset node.
				for (int i=0; i<assetNodes.Count; i++)
				{
					XmlNode assetNode = assetNodes.Item(i);
					attributes = assetNode.Attributes;
					// Nodes that have no attribute collection are left unchanged.
					if (attributes != null)
					{
						// Remove any path information from the asset file name.
						string justName = Path.GetFileName(assetNode.InnerText.Replace('/',Path.DirectorySeparatorChar));
						// Image paths use a different encoder from viewer and font SWF paths.
						if (assetNode.Name == "image_path")
							assetNode.InnerText  = BelraBex.Utils.AssetMapImagePathEncode(Path.Combine(path,justName));
						else
							assetNode.InnerText = BelraBex.Utils.AssetMapPathEncode(Path.Combine(path,justName));
					}
				}				
            }
			catch(Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.AdjustAssetMapNodes", _objectInstance.Guid, 
					"Error occurred adjusting Asset Map for Flash: " + e.Message);
			}
		}

		/// <summary>
		/// Retrieve all of the relevant results necessary for the Flash document to 
		/// be displayed.
		/// </summary>
		/// <returns>bool</returns>
		private bool RetrieveResults(BelraBex.ObjectInstance objectInstance)
		{
			// Results are fetched only for report and document instances. Any other instance needs
			// nothing fetched and counts as success.
			if (objectInstance is BelraBex.ReportInstance)
            {
                return ((BelraBex.ReportInstance)(objectInstance)).RetrieveVisualizationResults();
            }
            else if (objectInstance is BelraBex.RSDocumentInstance)
            {
                return ((BelraBex.RSDocumentInstance)(objectInstance)).RetrieveVisualizationResults();
            }
            return true;
		}

		/// <summary>
		/// Convert a string to be acceptable for a file name in all Windows variants.
		/// </summary>
		/// <param name="convert">String to convert</param>
		/// <returns>Converted string</returns>
		internal static string ConvertFileName(string convert)
		{
			string strConvt = convert;
			try
			{
				// Remove any characters that get in the way of the flash player.
				strConvt = strConvt.Replace(" ", string.Empty);
				strConvt = strConvt.Replace("%", string.Empty);
				strConvt = strConvt.Replace(";", string.Empty);
				strConvt = strConvt.Replace(@"?", string.Empty);
				strConvt = strConvt.Replace(@"/", string.Empty);
				strConvt = strConvt.Replace(@":", string.Empty);
				strConvt = strConvt.Replace(@"#", string.Empty);
				strConvt = strConvt.Replace(@"&", string.Empty);
				strConvt = strConvt.Replace(@"=", string.Empty);
				strConvt = strConvt.Replace(@"$", string.Empty);
				strConvt = strConvt.Replace(@",", string.Empty);
				strConvt = strConvt.Replace(@"<", string.Empty);
				strConvt = strConvt.Replace(@">", string.Empty);
				strConvt = strConvt.Replace(@"~", string.Empty);
				strConvt = strConvt.Replace(@";", string.Empty);
				strConvt = strConvt.Replace("+", string.Empty);
			}
			catch (Exception eConvert)
			{
				BelraBex.Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AdapterDisplay.RenderFlash.ConvertFileName", eConvert.Message);
			}
			
			// Use HttpUtility to escape whatever else may cause trouble.
			return HttpUtility.UrlEncode(strConvt, System.Text.Encoding.UTF8).Replace('%','_');
		}
	}
}
