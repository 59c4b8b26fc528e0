using System;
using System.IO;

namespace BelraBex
{
    /// <summary>
    /// Flash information class is a helper class for managing ALL information about a flash object.
    /// This includes:
    ///     -SWF
    ///     -CELLS XML
    ///     -DOCUMENT XML
    ///     -STRINGS XML
    ///     -ASSET MAP
    /// </summary>
    public class FlashInformation
    {
        #region constant definitions

        /// <summary>
        /// CallaViaFlashDefinition_ prefixes the definition file
        /// </summary>
        internal const string CALLAVIA_FLASH_DOCUMENT_DEFINITION_PREFIX = "FlashDefn_";

        /// <summary>
        /// FlashDataFilePrefix prefixes the data file
        /// </summary>
        internal const string CALLAVIA_FLASH_DOCUMENT_DATA_PREFIX = "FlashData_";

        /// <summary>
        /// FlashDefinitionDataFilePrefix prefixes the definition data file
        /// </summary>
        internal const string CALLAVIA_FLASH_DOCUMENT_DEFINITION_DATA_PREFIX = "FlashDefnData_";      

        /// <summary>
        /// FlashAssetMapPrefix prefixes the asset map file
        /// </summary>
        internal const string CALLAVIA_FLASH_ASSET_MAP_PREFIX = "FlashAssets_";

        /// <summary>
        /// FlashExtraInformationPrefix prefixes the extra file
        /// </summary>
        internal const string CALLAVIA_FLASH_EXTRA_PREFIX = "FlashExtra_";

        /// <summary>
        /// FlashLocalizationPrefix prefixes the resource bundle
        /// </summary>
        internal const string CALLAVIA_FLASH_LOCALIZATION_PREFIX = "FlashRes_";

        /// <summary>
        /// FlashDateLocalizationPrefix prefixes the date resource bundle
        /// </summary>
        internal const string CALLAVIA_FLASH_DATE_LOCALIZATION_PREFIX = "FlashResDates_";

        /// <summary>
        /// Default dashboard viewer filename
        /// </summary>
        internal const string FLASH_DASHBOARD_VIEWER_FILENAME = "DashboardViewer";

        /// <summary>
        /// Default dashboard viewer filename extension
        /// </summary>
        internal const string FLASH_DASHBOARD_VIEWER_FILENAME_EXT = ".swf";

        /// <summary>
        /// FLASHVARS_DOCUMENT_DEFINITION_DATA is the "Defn Data File" and represents the entire flashvars variable
        /// FlashVars = "DocDefnDataURL=<DocDefnDataFile>"
        /// </summary>
        internal const string FLASHVARS_DOCUMENT_DEFINITION_DATA = "DocDefnDataURL";

        /// <summary>
        /// FLASHVARS_DOCUMENT_DEFINITION is the "Defn File" and represents the entire flashvars variable
        /// FlashVars = "DocDefnURL=<DocumentDefinition File>"
        /// </summary>
        internal const string FLASHVARS_DOCUMENT_DEFINITION = "DocDefnURL";

        /// <summary>
        /// FLASHVARS_DOCUMENT_DATA is the "Data File" and represents the entire flashvars variable
        /// FlashVars = "DocDataURL=<DocumentData File>"
        /// </summary>
        internal const string FLASHVARS_DOCUMENT_DATA = "DocDataURL";

        /// <summary>
        /// FLASHVARS_CUSTOM_SWF is the the "Custom SWF"
        /// Represents the objects data file 
        /// FlashVars = "customURL=<path to data resource considered the object to be displayed by the viewer>"
        /// </summary>
        internal const string FLASHVARS_CUSTOM_SWF = "customURL";

        /// <summary>
        /// FLASH_VARS_ASSET_MAP=<AssetMapFile>
        /// </summary>
        internal const string FLASHVARS_ASSET_MAP = "AssetMapURL";

        /// <summary>
        /// FLASH_VARS_STRINGS_BUNDLE=<StringsBundleFile>
        /// </summary>
        internal const string FLASHVARS_STRINGS_BUNDLE = "StringsBundleURL";

        /// <summary>
        /// FLASH_VARS_DATES_BUNDLE=<DatesBundleFile>
        /// </summary>
        internal const string FLASHVARS_DATES_BUNDLE = "DatesBundleURL";

        /// <summary>
        /// FLASH_VARS_RESOURCE_BUNDLE=<ResourcesBundleFile>
        /// </summary>
        internal const string FLASHVARS_RESOURCE_BUNDLE = "ResBundleURL";

        /// <summary>
        /// FLASHVARS_EXTRA_INFO represents the entire flashvars variable
        /// FlashVars = "ExtraInfoURL=<ExtraInfo File>"
        /// </summary>
        internal const string FLASHVARS_EXTRA_INFO = "ExtraInfoURL";

        /// <summary>
        /// FLASHVARS_MODE represents the entire flashvars variable
        /// FlashVars = "Mode=<interactive or static>"
        /// </summary>
        internal const string FLASHVARS_MODE = "Mode";

        /// <summary>
        /// FLASHVARS_NUMBER_LOCALE represents the entire flashvars variable
        /// FlashVars = "NumberLocale=<locale to use for number format>"
        /// </summary>
        internal const string FLASHVARS_NUMBER_LOCALE = "NumberLocale";

        /// <summary>
        /// FLASHVARS_USER_DPI represents the entire flashvars variable
        /// FlashVars = "UserDPI=<screen resolution in dots per inch>"
        /// </summary>
        internal const string FLASHVARS_USER_DPI = "UserDPI";

        /// <summary>
        /// FLASHVARS_PRIVILEGES represents the entire flashvars variable
        /// FlashVars = "Privs=<CUT>"
        /// CUT - Force Cut and Paste as UI
        /// VP - Export to Portable Document Format (.pdf)
        /// VE - Export to Microsoft Office Excel (.xls)
        /// VS - Search
        /// EV - Edit Values
        /// VC - View Document (client-side execution)
        /// </summary>
        internal const string FLASHVARS_PRIVILEGES = "Privs";

        /// <summary>
        /// FLASHVARS_PATH_SEPARATOR (for future use if server location is different for flash controls then for data)
        /// </summary>
        internal const char FLASHVARS_PATH_SEPARATOR = '/';

        #endregion

        #region Private Members
        private string _flashData;
        private string _flashDefinition;
        private string _flashAssetMap;
        private string _flashLocalization;
        private int _flashHeight;
        private int _flashWidth;        
        private string _flashControlPath;
        private string _flashImagePath;
        private string _flashDataPath;
        private string _flashSWFFileName;        
        private string _flashDefinitionDataFileName;
        private string _originalFlashDefnDataFileName;
        private string _flashDataFileName;
        private string _originalFlashDataFileName;
        private string _flashReportDefinitionFileName;
        private string _originalFlashDefnFileName;        
        private string _flashAssetMapFileName;
        private string _flashLocalizationFileName;
        private string _flashDateLocalization;
        private string _flashExtraInformation;
        private string _flashExtraInfoFileName;
        private string _flashDateLocalizationFileName;
        private string _flashVars;
        private string _timeStamp;
        private bool _binaryVF;

        #endregion

        #region Constructor
        /// <summary>
        /// Height and width are taken from Kernel.ApplicationAssistant only when it exists;
        /// otherwise both stay 0. The three paths are copied from configuration.
        /// </summary>
        public FlashInformation()
        {
            if (Kernel.ApplicationAssistant != null)
            {
                _flashHeight = Kernel.ApplicationAssistant.FlashHeight;
                _flashWidth = Kernel.ApplicationAssistant.FlashWidth;
            }

            _flashControlPath = Kernel.ConfigOptions.FlashControlPath;
            _flashImagePath = Kernel.ConfigOptions.FlashImagePath;                    
            _flashDataPath = Kernel.ConfigOptions.FlashDataPath;                       
            
            // The viewer file name defaults to "DashboardViewer" + ".swf", giving
            // DashboardViewer.swf.
            _flashSWFFileName = FLASH_DASHBOARD_VIEWER_FILENAME + FLASH_DASHBOARD_VIEWER_FILENAME_EXT;
            _binaryVF = false;
        }
        #endregion

        #region Public properties                
        
        public int FlashHeight
        {
            get
            {
                return _flashHeight;
            }
            set
            {
                _flashHeight = value;
            }

        }

        public int FlashWidth
        {
            get
            {
                return _flashWidth;
            }
            set
            {
                _flashWidth = value;
            }
        }

        public string FlashControlPath
        {
            get
            {                
                return _flashControlPath;                
            }
            set
            {
                _flashControlPath = value;
            }
        }

        public string FlashImagePath
        {
            get
            {                
                return _flashImagePath;                
            }
            set
            {                
                _flashImagePath = value;                
            }
        }

        public string FlashDataPath
        {
            get
            {
                return _flashDataPath;
            }
            set
            {
                _flashDataPath = value;
            }
        }

        /// <summary>
        /// Gets and Sets the FlashDateLocalization (String Bundle)
        /// </summary>
        internal string FlashDateLocalization
        {
            get
            {
                return _flashDateLocalization;
            }
            set
            {
                _flashDateLocalization = value;
            }
        }

        /// <summary>
        /// Gets and Sets the FlashDateLocalizationFileName (String Bundle)
        /// </summary>
        public string FlashDateLocalizationFileName
        {
            get
            {
                return _flashDateLocalizationFileName;
            }
            set
            {
                _flashDateLocalizationFileName = value;
            }
        }

        /// <summary>
        /// Gets and Sets the FlashExtraInformation (span document extra information - otherwise empty)
        /// </summary>
        internal string FlashExtraInformation
        {
            get
            {
                return _flashExtraInformation;
            }
            set
            {
                _flashExtraInformation = value;
            }
        }
               
        /// <summary>
        /// Gets and Sets the FlashExtraInfoFileName (simple filename without path)
        /// </summary>
        public string FlashExtraInfoFileName
        {
            get
            {
                return _flashExtraInfoFileName;
            }
            set
            {
                _flashExtraInfoFileName = value;
            }
        }

        /// <summary>
        /// Gets and Sets the FlashSWFFileName (simple filename without path)
        /// </summary>
        public string FlashSWFFileName
        {
            get
            {
                return _flashSWFFileName;
            }
            set
            {
                _flashSWFFileName = value;
            }
        }

        /// <summary>
        /// Gets and Sets the FlashDefinitionDataFileName (simple filename without path)
        /// </summary>
        public string FlashDefinitionDataFileName
        {
            get 
            {
                return _flashDefinitionDataFileName;
            }
            set   
            {
                _flashDefinitionDataFileName = value;
            }
        }
        /// <summary>
        /// Gets and Sets the OriginalFlashDefnDataFile (simple filename without path)
        /// </summary>
        public string OriginalFlashDefnDataFileName
        {
            get
            {
                return _originalFlashDefnDataFileName;
            }
            set
            {
                _originalFlashDefnDataFileName = value;
            }
        }

        /// <summary>
        /// Gets and Sets the FlashDataFileName (simple filename without path)
        /// </summary>
        public string FlashDataFileName
        {
            get
            {
                return _flashDataFileName;
            }

            set
            {
                _flashDataFileName = value;
            }
        }
        /// <summary>
        /// Gets and Sets the OriginalFlashDataFileName (simple filename without path)
        /// </summary>
        public string OriginalFlashDataFileName
        {
            get
            {
                return _originalFlashDataFileName;
            }
            set
            {
                _originalFlashDataFileName = value;
            }
        }

        /// <summary>
        /// Gets and sets the OriginalFlashDefnFile (simple filename without path)
        /// </summary>
        public string OriginalFlashDefnFileName
        {
            get
            {
                return _originalFlashDefnFileName;
            }
            set
            {
                _originalFlashDefnFileName = value;
            }
        }

        /// <summary>
        /// Gets and sets the FlashReportDefinitionFile (simple filename without path)
        /// </summary>
        public string FlashReportDefinitionFileName
        {
            get
            {
                return _flashReportDefinitionFileName;
            }
            set
            {
                _flashReportDefinitionFileName = value;
            }
        }

        /// <summary>
        /// Gets and Sets the FlashAssetMapFileName (simple filename without path)
        /// </summary>
        public string FlashAssetMapFileName
        {
            get
            {
                return _flashAssetMapFileName;
            }
            set
            {
                _flashAssetMapFileName = value;
            }
        }

        /// <summary>
        /// Gets and sets the FlashLocalizationFileName (simple filename without path)
        /// </summary>
        public string FlashLocalizationFileName
        {
            get
            {
                return _flashLocalizationFileName;
            }
            set
            {
                _flashLocalizationFileName = value;
            }
        }

        /// <summary>
        /// Gets and sets the FlashData (flash contents file)
        /// </summary>
        internal string FlashData
        {
            get
            {
                return _flashData;
            }
            set
            {
                _flashData = value;
            }
        }

        /// <summary>
        /// Gets and sets the FlashReportDefinition (flash report definition)
        /// EQ - "ReportDescription"
        /// BC - "Document"
        /// </summary>
        internal string FlashReportDefinition
        {
            get
            {
                return _flashDefinition;
            }
            set
            {
                _flashDefinition = value;
            }
        }

        /// <summary>
        /// Gets and sets the FlashAssetMap
        /// ex. d:\Temp\FlashAssets.xml
        /// </summary>
        internal string FlashAssetMap
        {
            get
            {
                return _flashAssetMap;
            }
            set
            {
                _flashAssetMap = value;
            }
        }

        /// <summary>
        /// Gets and Sets the FlashLocalization
        /// ex. en.xml
        /// </summary>
        internal string FlashLocalization
        {
            get
            {
                return _flashLocalization;
            }
            set
            {
                _flashLocalization = value;
            }
        }
        
        /// <summary>
        /// Gets and Sets the FlashVars
        /// </summary>
        internal string FlashVars
        {
            get
            {
                return _flashVars;
            }
            set
            {
                _flashVars = value;
            }
        }

        /// <summary>
        /// Gets and sets the TimeStamp (stored in the flexObject.bin file)
        /// </summary>
        internal string TimeStamp
        {
            get
            {
                return _timeStamp;
            }
            set
            {
                _timeStamp = value;
            }
        }

        /// <summary>
        /// Gets and sets the BinaryVF
        /// </summary>
        internal bool BinaryVF
        {
            get
            {
                return _binaryVF;
            }
            set
            {
                _binaryVF = value;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Sets the correct flash properties based on the flashvars given to it
        /// </summary>
        internal void SetFlashProperties()
        {
            // Parses _flashVars as name=value pairs joined by '&'. After decoding, a DocDefnURL
            // value of C:\Data\r.xml sets the definition file name to r.xml and the data path to
            // C:\Data. A null _flashVars throws into the catch below and nothing is changed.
            try
            {
                string fullPath = String.Empty;
                
                string[] flashVarsArray = _flashVars.Split('&');

                foreach(string nameValueString in flashVarsArray)
                {
                    // Split on every '=', so only the text between the first and second '=' is
                    // used as the value. A recognised name with no '=' throws on nameValue[1].
                    string[] nameValue = nameValueString.Split('=');

                    // Names match exactly and case-sensitively; unknown names such as Mode or
                    // Privs are skipped. When a name repeats, the last occurrence wins.
                    switch (nameValue[0])
                    {
                        case FlashInformation.FLASHVARS_DOCUMENT_DEFINITION_DATA:
                            fullPath = Utils.FlashVarsUrlDecode(nameValue[1]);
                            _flashDefinitionDataFileName = Path.GetFileName(fullPath);
                            // The original name is set together with the current one, so after
                            // parsing both are equal until something renames the current file.
                            _originalFlashDefnDataFileName = _flashDefinitionDataFileName;
                            // The definition data, definition, data and asset map entries all
                            // overwrite _flashDataPath, so the last of them in the string decides
                            // the data path for every data-side file.
                            _flashDataPath = Path.GetDirectoryName(fullPath);
                            break;
                        case FlashInformation.FLASHVARS_DOCUMENT_DEFINITION:
                            fullPath = Utils.FlashVarsUrlDecode(nameValue[1]);
                            _flashReportDefinitionFileName = Path.GetFileName(fullPath);
                            _originalFlashDefnFileName = _flashReportDefinitionFileName;
                            _flashDataPath = Path.GetDirectoryName(fullPath);
                            break;
                        // Document data and custom SWF fill the same fields; whichever comes later
                        // wins.
                        case FlashInformation.FLASHVARS_DOCUMENT_DATA:
                        case FlashInformation.FLASHVARS_CUSTOM_SWF:
                            fullPath = Utils.FlashVarsUrlDecode(nameValue[1]);
                            _flashDataFileName = Path.GetFileName(fullPath);
                            _originalFlashDataFileName = _flashDataFileName;                            
                            _flashDataPath = Path.GetDirectoryName(fullPath);
                            break;
                        case FlashInformation.FLASHVARS_ASSET_MAP:
                            fullPath = Utils.FlashVarsUrlDecode(nameValue[1]);
                            _flashAssetMapFileName = Path.GetFileName(fullPath);
                            _flashDataPath = Path.GetDirectoryName(fullPath);
                            break;
                        // The strings bundle and the resource bundle both write
                        // _flashLocalizationFileName; the later entry wins. Neither changes any
                        // path.
                        case FlashInformation.FLASHVARS_STRINGS_BUNDLE:
                            fullPath = Utils.FlashVarsUrlDecode(nameValue[1]);
                            _flashLocalizationFileName = Path.GetFileName(fullPath);
                            break;
                        case FlashInformation.FLASHVARS_DATES_BUNDLE:                            
                            fullPath = Utils.FlashVarsUrlDecode(nameValue[1]);
                            _flashDateLocalizationFileName = Path.GetFileName(fullPath);
                            break;
                        case FlashInformation.FLASHVARS_RESOURCE_BUNDLE:                            
                            fullPath = Utils.FlashVarsUrlDecode(nameValue[1]);
                            _flashLocalizationFileName = Path.GetFileName(fullPath);
                            break;
                        case FlashInformation.FLASHVARS_EXTRA_INFO:
                            fullPath = Utils.FlashVarsUrlDecode(nameValue[1]);
                            _flashExtraInfoFileName = Path.GetFileName(fullPath);
                            break;
                        default: break;
                    }
                }
                
            }
            catch (Exception exception)
            {
                // The error is logged and not rethrown. Pairs parsed before the failure stay
                // applied and the rest are skipped.
                Logger.WriteLogEntry(
                    "Persistence",
                    "Error",
                    "BelraBex.FlashInformation.SetFlashProperties",
                    exception.Message);
            }
        }

        /// <summary>
        /// Builds the flashvars string from the current flash properties
        /// </summary>
        internal void SetFlashVarsProperty()
        {
            // Rebuilds _flashVars from the current file names. GetFlashPrivs reads the old
            // _flashVars before it is replaced below, so the previous Privs value carries into the
            // new string.
            string extraInfoPath = String.Empty;
            string tempFlashDefinitionDataFile = String.Empty;
            string tempFlashDataFile = String.Empty;
            string tempFlashDefnFile = String.Empty;
            string dateLocalizationPath = String.Empty;
            
            //if document definition data has a valid name
            if (_flashDefinitionDataFileName != null && _flashDefinitionDataFileName.Length > 0)
            {
                //ensure the definitionDataPath is FIRST - EQ will use first value for doc definition data path
                tempFlashDefinitionDataFile = Path.Combine(_flashDataPath, Utils.ValidWindowsFileName(_flashDefinitionDataFileName));
            }
            else
            {               
                // Without a definition data file, the data and definition files are used instead;
                // the two forms are exclusive and the unused arguments stay empty strings.
                // Path.Combine throws when _flashDataPath is null, and nothing in this method
                // catches it.
                tempFlashDataFile = Path.Combine(_flashDataPath, Utils.ValidWindowsFileName(_flashDataFileName));
                tempFlashDefnFile = Path.Combine(_flashDataPath, Utils.ValidWindowsFileName(_flashReportDefinitionFileName));
            }
            
            // The asset map and strings bundle are always combined, even when their names are
            // unset. Data-side files sit under _flashDataPath, while the strings and dates bundles
            // sit under _flashControlPath.
            string tempFlashAssetFile = Path.Combine(_flashDataPath, Utils.ValidWindowsFileName(_flashAssetMapFileName));
            string tempFlashLocalizationFile = Path.Combine(_flashControlPath, Utils.ValidWindowsFileName(_flashLocalizationFileName));
                                    
            // Security data
            string flashPrivs = GetFlashPrivs();

            // Localization number and date
            if (_flashDateLocalizationFileName != null && _flashDateLocalizationFileName.Length > 0)
            {
                // Left empty when no dates bundle is set, so the dates argument is then an empty
                // string.
                dateLocalizationPath = Path.Combine(_flashControlPath, Utils.ValidWindowsFileName(_flashDateLocalizationFileName));
            }

            // extra info
            if (_flashExtraInfoFileName != null && _flashExtraInfoFileName.Length > 0)
            {
                // Extra info lives beside the data files, not the control files; empty when unset.
                extraInfoPath = Path.Combine(_flashDataPath, Utils.ValidWindowsFileName(_flashExtraInfoFileName));
            }

            // Set the property with the the properly formatted FlashVars string
            _flashVars = Utils.GetFlashVarsString(
                tempFlashDefinitionDataFile,
                tempFlashDefnFile,
                tempFlashDataFile,
                tempFlashAssetFile,
                tempFlashLocalizationFile,
                dateLocalizationPath,
                _flashSWFFileName,
                flashPrivs,
                extraInfoPath);
        }

        /// <summary>
        /// Get the FlashVars Privs value
        /// Param name "Privs"
        /// </summary>
        /// <returns>The privileges value, or an empty string if none is found</returns>
        internal string GetFlashPrivs()
        {
            // Returns the value of the first Privs pair only; for "Mode=static&Privs=VE" the
            // result is "VE". A null _flashVars, or a Privs entry with no '=', is logged and
            // yields an empty string.
            string flashPrivs = string.Empty;
            bool privsFound = false;
            try
            {
                string[] flashVarsArray = _flashVars.Split('&');

                // The loop stops at the first Privs match, so any later Privs entry is ignored.
                for (int i = 0; i < flashVarsArray.Length && !privsFound; ++i)
                {
                    string nameValueString = flashVarsArray[i];
                    string[] nameValueArray = nameValueString.Split('=');
                    if (nameValueArray[0] == FLASHVARS_PRIVILEGES)
                    {
                        privsFound = true;
                        flashPrivs = nameValueArray[1];
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.WriteLogEntry(
                    "Persistence",
                    "Error",
                    "BelraBex.FlashInformation.GetFlashPrivs",
                    exception.Message);
            }
            return flashPrivs;
        }
        #endregion
    }
}
