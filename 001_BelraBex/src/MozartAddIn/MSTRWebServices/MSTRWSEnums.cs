namespace MozartAddIn.EVRELORWebServices {
    /// <summary>
    /// Access rights an object grants the user: one bit per right; use-execute, view, modify and full are
    /// the usual combinations.
    /// </summary>
    [System.FlagsAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSAccessRights {

        /// <remarks/>
        MWSBrowse = 1,

        /// <remarks/>
        MWSRead = 2,

        /// <remarks/>
        MWSWrite = 4,

        /// <remarks/>
        MWSDelete = 8,

        /// <remarks/>
        MWSControl = 16,

        /// <remarks/>
        MWSUse = 32,

        /// <remarks/>
        MWSExecute = 64,

        /// <remarks/>
        MWSInheritable = 128,

        /// <remarks/>
        MWSFullControl = 256,

        /// <remarks/>
        MWSDenyAll = 512,

        /// <remarks/>
        MWSUseExecute = MWSUse | MWSExecute,

        /// <remarks/>
        MWSView = MWSBrowse | MWSRead | MWSUse | MWSExecute,

        /// <remarks/>
        MWSModify = MWSBrowse | MWSRead | MWSWrite | MWSDelete | MWSUse | MWSExecute,

        /// <remarks/>
        MWSFull = MWSBrowse | MWSRead | MWSWrite | MWSDelete | MWSControl | MWSUse | MWSExecute,
    }

    /// <summary>
    /// Kind of data an attachment carries.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSAttachmentType {

        /// <remarks/>
        MWSXML = 0,

        /// <remarks/>
        MWSBinaryXML = 1,

        /// <remarks/>
        MWSCSV = 2,

        /// <remarks/>
        MWSImage = 3,

        /// <remarks/>
        MWSErrorImage = 4,

        /// <remarks/>
        MWSFlashSWF = 5,

        /// <remarks/>
        MWSMHT = 6,

        /// <remarks/>
        MWSOOXML = 7,

        /// <remarks/>
        MWSPDF = 8,

        /// <remarks/>
        MWSQueryString = 9,

        /// <remarks/>
        MWSWGEBytes = 10,
    }

    /// <summary>
    /// Categories an attribute form belongs to.
    /// </summary>
    [System.FlagsAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSAttributeFormCategories {

        /// <remarks/>
        MWSBaseAttributeForm = 1,

        /// <remarks/>
        MWSBrowseAttributeForm = 2,

        /// <remarks/>
        MWSTemplateAttributeForm = 4,
    }

    /// <summary>
    /// Which attribute forms a hierarchy call returns.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSAttributeFormsSetting {

        /// <remarks/>
        MWSAllForms = 0,

        /// <remarks/>
        MWSBrowseForms = 1,
    }

    /// <summary>
    /// How an attribute of a hierarchy prompt is locked.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSAttributeLockType {

        /// <remarks/>
        MWSLockNone = 0,
    }

    /// <summary>
    /// Authentication mode of a connection.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSAuthMode {

        /// <remarks/>
        MWSNone = 0,

        /// <remarks/>
        MWSStandard = 1,

        /// <remarks/>
        MWSNTCredential = 2,

        /// <remarks/>
        MWSLDAP = 3,

        /// <remarks/>
        MWSAnonymous = 4,

        /// <remarks/>
        MWSPassThru = 5,

        /// <remarks/>
        MWSWarehousePassthru = 6,

        /// <remarks/>
        MWSIntegrated = 7,

        /// <remarks/>
        MWSSimpleSecurityPlugIn = 8,
    }

    /// <summary>
    /// State of an incremental browse (search).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSBrowseStatus {

        /// <remarks/>
        MWSBrowseSubmitted = 0,

        /// <remarks/>
        MWSBrowseRunning = 1,

        /// <remarks/>
        MWSBrowseInProgress = 2,

        /// <remarks/>
        MWSBrowseIncomplete = 3,

        /// <remarks/>
        MWSBrowseDone = 4,

        /// <remarks/>
        MWSBrowseCancel = 5,

        /// <remarks/>
        MWSBrowseError = 6,
    }

    /// <summary>
    /// Connect property names of the older property list (MWSConnectProperty).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSConnectProperties {

        /// <remarks/>
        MWSClientWSDLVersion = 0,

        /// <remarks/>
        MWSDisplayLocaleID = 1,

        /// <remarks/>
        MWSSessionLocaleID = 2,

        /// <remarks/>
        MWSCheckLicense = 3,

        /// <remarks/>
        MWSUseUTCBasedTime = 4,

        /// <remarks/>
        MWSClientUILocaleID = 5,
    }

    /// <summary>
    /// Connect property names sent with every connection (MWSConnectProperty2).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSConnectProperty {

        /// <remarks/>
        MWSClientWSDLVersion = 0,

        /// <remarks/>
        MWSDisplayLocaleID = 1,

        /// <remarks/>
        MWSSessionLocaleID = 2,

        /// <remarks/>
        MWSCheckLicense = 3,

        /// <remarks/>
        MWSUseUTCBasedTime = 4,

        /// <remarks/>
        MWSClientUILocaleID = 5,
    }

    /// <summary>
    /// Data type of an attribute form. Each value is one above the matching EnumXmlDataType
    /// (WebServicesHelper.ConvertDataType relies on it); 0 is unknown.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSDataType {

        /// <remarks/>
        MWSDataTypeInteger = 2,

        /// <remarks/>
        MWSDataTypeNumeric = 4,

        /// <remarks/>
        MWSDataTypeDecimal = 5,

        /// <remarks/>
        MWSDataTypeReal = 6,

        /// <remarks/>
        MWSDataTypeDouble = 7,

        /// <remarks/>
        MWSDataTypeFloat = 8,

        /// <remarks/>
        MWSDataTypeChar = 9,

        /// <remarks/>
        MWSDataTypeDate = 15,

        /// <remarks/>
        MWSDataTypeTime = 16,

        /// <remarks/>
        MWSDataTypeTimeStamp = 17,

        /// <remarks/>
        MWSDataTypeShort = 22,

        /// <remarks/>
        MWSDataTypeLong = 23,

        /// <remarks/>
        MWSDataTypeBigDecimal = 31,
    }

    /// <summary>
    /// Kind of restriction on an element browse.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSElementRestriction {

        /// <remarks/>
        MWSElementNamePattern = 0,

        /// <remarks/>
        MWSElementXMLFilter = 1,
    }

    /// <summary>
    /// Where and in which form element browses take their elements.
    /// </summary>
    [System.FlagsAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSElementSourceFlags {

        /// <remarks/>
        MWSSourceElements = 1,

        /// <remarks/>
        MWSElementSourceXMLFlat = 2,
    }

    /// <summary>
    /// How a report or document is executed.
    /// </summary>
    [System.FlagsAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSExecutionFlags {

        /// <remarks/>
        MWSRunAsync = 1,

        /// <remarks/>
        MWSNoCache = 2,

        /// <remarks/>
        MWSRePrompt = 4,

        /// <remarks/>
        MWSUseDefaultPrompts = 8,

        /// <remarks/>
        MWSAddToHistory = 16,

        /// <remarks/>
        MWSExecuteWithSaveToHistory = 32,

        /// <remarks/>
        MWSRunImplicit = 64,

        /// <remarks/>
        MWSRunReportAsChart = 128,
    }

    /// <summary>
    /// Kind of executed object a prompt element call refers to.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSExecutionObjType {

        /// <remarks/>
        MWSReportObject = 0,

        /// <remarks/>
        MWSDocumentObject = 1,

        /// <remarks/>
        MWSRSDocumentObject = 2,
    }

    /// <summary>
    /// Export option of a report execution.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSExportSetting {

        /// <remarks/>
        MWSTrimWhiteSpaces = 0,
    }

    /// <summary>
    /// Functions the web server reports it supports.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSFunctionalityProperty {

        /// <remarks/>
        MWSSessionValidation = 0,

        /// <remarks/>
        MWSObjectManipulation = 1,

        /// <remarks/>
        MWSPromptOnMDXSource = 2,

        /// <remarks/>
        MWSReturnOOXML = 3,

        /// <remarks/>
        MWSCombinedBinaryXML = 4,

        /// <remarks/>
        MWSAuthModeNone = 5,
    }

    /// <summary>
    /// Graph type of a report; 0 (not sent) means the report has no graph.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSGraphType {

        /// <remarks/>
        MWSGraphTypeArea = 1,

        /// <remarks/>
        MWSGraphTypeAreaX = 2,

        /// <remarks/>
        MWSGraphTypeAreaX3D = 3,

        /// <remarks/>
        MWSGraphTypeBar = 4,

        /// <remarks/>
        MWSGraphTypeBarX = 5,

        /// <remarks/>
        MWSGraphTypeBarX3D = 6,

        /// <remarks/>
        MWSGraphTypeBubble = 7,

        /// <remarks/>
        MWSGraphTypeLine = 8,

        /// <remarks/>
        MWSGraphTypeLineX = 9,

        /// <remarks/>
        MWSGraphTypeLineX3D = 10,

        /// <remarks/>
        MWSGraphTypePie = 11,

        /// <remarks/>
        MWSGraphTypeRadar = 12,

        /// <remarks/>
        MWSGraphTypeStockOHLC = 13,

        /// <remarks/>
        MWSGraphTypeStockVHLC = 14,

        /// <remarks/>
        MWSGraphTypeSurface = 15,

        /// <remarks/>
        MWSGraphTypeXYScatter = 16,
    }

    /// <summary>
    /// Change applied to history list messages.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSHistoryListAction {

        /// <remarks/>
        MWSDelete = 0,

        /// <remarks/>
        MWSMarkRead = 1,

        /// <remarks/>
        MWSMarkUnread = 2,
    }

    /// <summary>
    /// Read state of a history list message.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSHistoryMessageStatus {

        /// <remarks/>
        MWSNewMsg = 0,

        /// <remarks/>
        MWSReadMsg = 1,
    }

    /// <summary>
    /// Processing state of a history list message; MWSResult marks a message whose results are ready.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSHistoryRequestStatus {

        /// <remarks/>
        MWSStatusUnknown = 0,

        /// <remarks/>
        MWSStatusMessageID = 1,

        /// <remarks/>
        MWSStatusResult = 2,

        /// <remarks/>
        MWSStatusPrompt = 3,

        /// <remarks/>
        MWSStatusError = 4,

        /// <remarks/>
        MWSStatusRunningJob = 5,

        /// <remarks/>
        MWSStatusInSQLEngine = 6,

        /// <remarks/>
        MWSStatusInQueryEngine = 7,

        /// <remarks/>
        MWSStatusInAnalysisEngine = 8,

        /// <remarks/>
        MWSStatusInResolutionServer = 9,

        /// <remarks/>
        MWSStatusWaitingForCache = 10,

        /// <remarks/>
        MWSStatusUpdatingCache = 11,

        /// <remarks/>
        MWSStatusWaitingForSyncObject = 12,

        /// <remarks/>
        MWSStatusWaitingOnGovernor = 13,

        /// <remarks/>
        MWSStatusWaitingForProjectLoad = 14,

        /// <remarks/>
        MWSStatusWaitingForTasks = 15,

        /// <remarks/>
        MWSStatusPreparingOutput = 16,

        /// <remarks/>
        MWSStatusConstructingReport = 17,

        /// <remarks/>
        MWSStatusConstructingDocument = 18,

        /// <remarks/>
        MWSStatusConstructingOfflineReport = 19,

        /// <remarks/>
        MWSStatusRunningOnOtherNode = 20,

        /// <remarks/>
        MWSStatusLoadingPromptAnswers = 21,

        /// <remarks/>
        MWSResult = 22,
    }

    /// <summary>
    /// Facts the web server reports about itself.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSInfoProperty {

        /// <remarks/>
        MWSWSDLVersion = 0,

        /// <remarks/>
        MWSReleaseVersion = 1,

        /// <remarks/>
        MWSBuildVersion = 2,

        /// <remarks/>
        MWSOfficeInstallVersion = 3,

        /// <remarks/>
        MWSDashboardVersion = 4,
    }

    /// <summary>
    /// Object subtype. The numbers of report, document and prompt subtypes are the ones
    /// WebServicesHelper.ToString and the prompt controls compare against.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSObjSubType {

        /// <remarks/>
        MWSSubTypeUnknown = -1,

        /// <remarks/>
        MWSSubTypeDefault = 0,

        /// <remarks/>
        MWSSubTypeCustomGroup = 1,

        /// <remarks/>
        MWSSubTypeDatamart = 2,

        /// <remarks/>
        MWSSubTypeDatamartReport = 3,

        /// <remarks/>
        MWSSubTypeSubtotalDefinition = 4,

        /// <remarks/>
        MWSSubTypeReportGrid = 5,

        /// <remarks/>
        MWSSubTypeReportGraph = 6,

        /// <remarks/>
        MWSSubTypeReportDatamart = 9,

        /// <remarks/>
        MWSSubTypeTable = 11,

        /// <remarks/>
        MWSSubTypeTablePartitionWH = 12,

        /// <remarks/>
        MWSSubTypePrompt = 17,

        /// <remarks/>
        MWSSubTypePromptBoolean = 18,

        /// <remarks/>
        MWSSubTypePromptLong = 19,

        /// <remarks/>
        MWSSubTypePromptString = 20,

        /// <remarks/>
        MWSSubTypePromptDouble = 21,

        /// <remarks/>
        MWSSubTypePromptDate = 22,

        /// <remarks/>
        MWSSubTypePromptObjects = 23,

        /// <remarks/>
        MWSSubTypePromptElements = 24,

        /// <remarks/>
        MWSSubTypePromptExpression = 25,

        /// <remarks/>
        MWSSubTypePromptExpressionDraft = 26,

        /// <remarks/>
        MWSSubTypePromptDimty = 27,

        /// <remarks/>
        MWSSubTypeDocumentDefinition = 81,

        /// <remarks/>
        MWSSubTypeReportWritingDocument = 85,

        /// <remarks/>
        MWSSubTypeReportGridAndGraph = 86,

        /// <remarks/>
        MWSSubTypeReportNonInteractive = 87,

        /// <remarks/>
        MWSSubTypePromptBigDecimal = 89,

        /// <remarks/>
        MWSSubTypeReportCube = 94,
    }

    /// <summary>
    /// Object type. Types that EnumXmlObjectType also has carry its numbers.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSObjectType {

        /// <remarks/>
        MWSUnknown = -1,

        /// <remarks/>
        MWSBaseObject = 0,

        /// <remarks/>
        MWSFilter = 1,

        /// <remarks/>
        MWSTemplate = 2,

        /// <remarks/>
        MWSReport = 3,

        /// <remarks/>
        MWSMetric = 4,

        /// <remarks/>
        MWSStyle = 6,

        /// <remarks/>
        MWSAggMetric = 7,

        /// <remarks/>
        MWSFolder = 8,

        /// <remarks/>
        MWSPrompt = 10,

        /// <remarks/>
        MWSFunction = 11,

        /// <remarks/>
        MWSAttribute = 12,

        /// <remarks/>
        MWSFact = 13,

        /// <remarks/>
        MWSHierarchy = 14,

        /// <remarks/>
        MWSTable = 15,

        /// <remarks/>
        MWSFactGroup = 17,

        /// <remarks/>
        MWSShortcut = 18,

        /// <remarks/>
        MWSResolution = 19,

        /// <remarks/>
        MWSAttributeForm = 21,

        /// <remarks/>
        MWSSchema = 22,

        /// <remarks/>
        MWSFormat = 23,

        /// <remarks/>
        MWSCatalog = 24,

        /// <remarks/>
        MWSCatalogDefn = 25,

        /// <remarks/>
        MWSColumn = 26,

        /// <remarks/>
        MWSPropertySet = 28,

        /// <remarks/>
        MWSDBRole = 29,

        /// <remarks/>
        MWSDBLogin = 30,

        /// <remarks/>
        MWSDBConnection = 31,

        /// <remarks/>
        MWSProject = 32,

        /// <remarks/>
        MWSServerDef = 33,

        /// <remarks/>
        MWSUser = 34,

        /// <remarks/>
        MWSConfiguration = 36,

        /// <remarks/>
        MWSRequest = 37,

        /// <remarks/>
        MWSScript = 38,

        /// <remarks/>
        MWSSearch = 39,

        /// <remarks/>
        MWSSearchFolder = 40,

        /// <remarks/>
        MWSDatamart = 41,

        /// <remarks/>
        MWSFunctionPackageDefinition = 42,

        /// <remarks/>
        MWSRole = 43,

        /// <remarks/>
        MWSSecurityRole = 44,

        /// <remarks/>
        MWSConsolidation = 47,

        /// <remarks/>
        MWSConsolidationElement = 48,

        /// <remarks/>
        MWSScheduleEvent = 49,

        /// <remarks/>
        MWSScheduleObject = 50,

        /// <remarks/>
        MWSScheduleTrigger = 51,

        /// <remarks/>
        MWSLink = 52,

        /// <remarks/>
        MWSDbTable = 53,

        /// <remarks/>
        MWSTableSource = 54,

        /// <remarks/>
        MWSDocumentDefinition = 55,

        /// <remarks/>
        MWSDrillMap = 56,

        /// <remarks/>
        MWSDBMS = 57,

        /// <remarks/>
        MWSMDSecurityFilter = 58,

        /// <remarks/>
        MWSCustomGroup = 100,

        /// <remarks/>
        MWSDatamartReport = 101,

        /// <remarks/>
        MWSDocument = 102,

        /// <remarks/>
        MWSTReport = 103,

        /// <remarks/>
        MWSTDocument = 104,

        /// <remarks/>
        MWSEmbeddedContent = 105,

        /// <remarks/>
        MWSWebObject = 106,

        /// <remarks/>
        MWSReservedLastOne = 107,
    }

    /// <summary>
    /// Well-known folders of a project.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSProjectFolder {

        /// <remarks/>
        MWSRootFolder = 0,

        /// <remarks/>
        MWSPublicReportsFolder = 1,

        /// <remarks/>
        MWSProfileReportsFolder = 2,

        /// <remarks/>
        MWSTemplateReportsFolder = 3,

        /// <remarks/>
        MWSTemplateDocumentsFolder = 4,

        /// <remarks/>
        MWSSchemaObjectsFolder = 5,

        /// <remarks/>
        MWSSchemaAttributesFolder = 6,
    }

    /// <summary>
    /// Properties of a project session.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSProjectSessionProperty {

        /// <remarks/>
        MWSFullUserName = 0,

        /// <remarks/>
        MWSProjectAnswerRestriction = 1,

        /// <remarks/>
        MWSReportStateWorkingSet = 2,

        /// <remarks/>
        MWSAdminHeader = 3,

        /// <remarks/>
        MWSAdminFooter = 4,

        /// <remarks/>
        MWSCSVFormatFlags = 5,

        /// <remarks/>
        MWSDashboardPrivileges = 6,

        /// <remarks/>
        MWSCombinedBinaryXML = 7,

        /// <remarks/>
        MWSReturnOOXML = 8,
    }

    /// <summary>
    /// Governing settings of a project.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSProjectSetting {

        /// <remarks/>
        MWSMaxJobsPerProject = 0,

        /// <remarks/>
        MWSMaxJobsPerUserAccount = 1,

        /// <remarks/>
        MWSMaxJobsPerUserConnection = 2,

        /// <remarks/>
        MWSMaxExecutingJobsPerUser = 3,
    }

    /// <summary>
    /// Well-known objects of a project.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSProjectWellKnownObj {

        /// <remarks/>
        MWSBlankReport = 0,

        /// <remarks/>
        MWSBlankDocument = 1,
    }

    /// <summary>
    /// Groups of web server properties GetMWSProperties returns.
    /// </summary>
    [System.FlagsAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSProperties {

        /// <remarks/>
        MWSInfoProperties = 1,

        /// <remarks/>
        MWSFunctionalityProperties = 2,
    }

    /// <summary>
    /// How a report services document is executed.
    /// </summary>
    [System.FlagsAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSRSExecutionFlags {

        /// <remarks/>
        MWSRSRunAsync = 1,

        /// <remarks/>
        MWSRSNoCache = 2,

        /// <remarks/>
        MWSRSRePrompt = 4,

        /// <remarks/>
        MWSRSUseDefaultPrompts = 8,

        /// <remarks/>
        MWSRSAddToHistory = 16,

        /// <remarks/>
        MWSRSExecuteWithSaveToHistory = 32,
    }

    /// <summary>
    /// Export options of a report services document.
    /// </summary>
    [System.FlagsAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSRSExportSetting {

        /// <remarks/>
        MWSRSAddOfficeCommentBlock = 1,

        /// <remarks/>
        MWSRSEmbedImages = 2,

        /// <remarks/>
        MWSRSEmbedGraphs = 4,
    }

    /// <summary>
    /// What the results of a report services document hold.
    /// </summary>
    [System.FlagsAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSRSResultFlags {

        /// <remarks/>
        MWSRSExportDefault = 1,

        /// <remarks/>
        MWSRSExportCurrent = 2,

        /// <remarks/>
        MWSRSExportAll = 4,

        /// <remarks/>
        MWSRSExportCurrentLayout = 8,

        /// <remarks/>
        MWSRSReturnLayouts = 16,

        /// <remarks/>
        MWSRSReturnAttachmentIndex = 32,

        /// <remarks/>
        MWSRSExcelHTML = 64,

        /// <remarks/>
        MWSRSReturnMHT = 128,

        /// <remarks/>
        MWSRSReturnOOXML = 256,

        /// <remarks/>
        MWSRSPDF = 512,

        /// <remarks/>
        MWSRSFlashXML = 1024,

        /// <remarks/>
        MWSRSFlashBinaryDataXML = 2048,

        /// <remarks/>
        MWSRSFlashCombinedBinaryXML = 4096,

        /// <remarks/>
        MWSRSFlashDashboardSWF = 8192,

        /// <remarks/>
        MWSRSFlash3rdPartySWF = 16384,

        /// <remarks/>
        MWSRSFlashAll = 32768,

        /// <remarks/>
        MWSRSVisualizationXML = 65536,

        /// <remarks/>
        MWSRSVisualizationSWF = 131072,
    }

    /// <summary>
    /// Result format of the simple document calls.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSRSSimpleResultFlag {

        /// <remarks/>
        MWSRSSimpleHTML = 0,
    }

    /// <summary>
    /// What the results of a report or document hold.
    /// </summary>
    [System.FlagsAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSResultFlags {

        /// <remarks/>
        MWSXMLAsAttachment = 1,

        /// <remarks/>
        MWSReturnAsCSV = 2,

        /// <remarks/>
        MWSReturnAsHTML = 4,

        /// <remarks/>
        MWSReturnFlattened = 8,

        /// <remarks/>
        MWSReturnHeaderInfo = 16,

        /// <remarks/>
        MWSResultSizeOnly = 32,

        /// <remarks/>
        MWSReturnAttachmentIndex = 64,

        /// <remarks/>
        MWSExportCurrentWindow = 128,

        /// <remarks/>
        MWSReportHeaderFooter = 256,

        /// <remarks/>
        MWSCSVNoFormatting = 512,

        /// <remarks/>
        MWSCSVNoMetricsColumn = 1024,

        /// <remarks/>
        MWSCSVNoThresholds = 2048,

        /// <remarks/>
        MWSReturnImages = 4096,

        /// <remarks/>
        MWSReturnGraphBytes = 8192,

        /// <remarks/>
        MWSGraphImgBMP = 16384,

        /// <remarks/>
        MWSGraphImgJPEG = 32768,

        /// <remarks/>
        MWSGraphImgPNG = 65536,

        /// <remarks/>
        MWSPDF = 131072,

        /// <remarks/>
        MWSReturnQueryString = 262144,

        /// <remarks/>
        MWSVisualizationXML = 524288,

        /// <remarks/>
        MWSVisualizationSWF = 1048576,
    }

    /// <summary>
    /// State of an execution.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSRunStatusType {

        /// <remarks/>
        MWSRunning = 0,

        /// <remarks/>
        MWSPrompt = 1,

        /// <remarks/>
        MWSResult = 2,

        /// <remarks/>
        MWSCanceled = 3,
    }

    /// <summary>
    /// How a search matches and runs.
    /// </summary>
    [System.FlagsAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSSearchFlags {

        /// <remarks/>
        MWSNameWildCard = 1,

        /// <remarks/>
        MWSDescriptionWildCard = 2,

        /// <remarks/>
        MWSRootRecursive = 4,

        /// <remarks/>
        MWSFolderBrowseStyle = 8,

        /// <remarks/>
        MWSOwnedByCurrentUser = 16,

        /// <remarks/>
        MWSBrowseAsync = 32,
    }

    /// <summary>
    /// Kind of restriction on a search.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSSearchRestriction {

        /// <remarks/>
        MWSNamePattern = 0,

        /// <remarks/>
        MWSDescriptionPattern = 1,

        /// <remarks/>
        MWSFolderID = 2,

        /// <remarks/>
        MWSFolderPath = 3,

        /// <remarks/>
        MWSObjectOwnerName = 4,

        /// <remarks/>
        MWSUsesObjectID = 5,

        /// <remarks/>
        MWSMaxResultObjects = 6,
    }

    /// <summary>
    /// How the server answers an incremental browse.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSSyncCommunicationSetting {

        /// <remarks/>
        MWSAsynchronous = 0,
    }

    /// <summary>
    /// User privileges of a project session.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSUserPrivilege {

        /// <remarks/>
        MWSPrivilegeWebUser = 0,

        /// <remarks/>
        MWSPrivilegeWebAdministrator = 1,

        /// <remarks/>
        MWSPrivilegeWebCreateNewReport = 2,

        /// <remarks/>
        MWSPrivilegeWebDocumentDesign = 3,

        /// <remarks/>
        MWSPrivilegeWebExecuteCubeReport = 4,

        /// <remarks/>
        MWSPrivilegeWebExecuteRWDocument = 5,

        /// <remarks/>
        MWSPrivilegeWebManageObjects = 6,

        /// <remarks/>
        MWSPrivilegeWebSaveTemplatesAndFilters = 7,

        /// <remarks/>
        MWSPrivilegeWebUseCustomGroupEditor = 8,

        /// <remarks/>
        MWSPrivilegeWebUseDesignMode = 9,

        /// <remarks/>
        MWSPrivilegeWebUsePromptEditor = 10,

        /// <remarks/>
        MWSPrivilegeWebUseQueryFilterEditor = 11,

        /// <remarks/>
        MWSPrivilegeCreateAppObj = 12,

        /// <remarks/>
        MWSPrivilegeCreateNewFolder = 13,

        /// <remarks/>
        MWSPrivilegeCreateShortcut = 14,

        /// <remarks/>
        MWSPrivilegeSavePersonalPromptAnswers = 15,

        /// <remarks/>
        MWSPrivilegeViewNotes = 16,

        /// <remarks/>
        MWSPrivilegeAddNotes = 17,

        /// <remarks/>
        MWSPrivilegeEditNotes = 18,
    }

    /// <summary>
    /// View modes of a report services document; the Flash bit has the number of
    /// EnumRWViewModes.VIEW_MODE_FLASH.
    /// </summary>
    [System.FlagsAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSViewMedia {

        /// <remarks/>
        MWSViewMediaNone = 0,

        /// <remarks/>
        MWSViewMediaViewFlash = 8,
    }

    /// <summary>
    /// Objects a visualization applies to.
    /// </summary>
    [System.FlagsAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public enum EnumMWSVisualizationScope {

        /// <remarks/>
        MWSScopeReport = 1,

        /// <remarks/>
        MWSScopeRSDoc = 2,
    }

    /// <summary>
    /// Outer error codes of the web server's SOAP faults, as offsets from the base that
    /// WebServicesHelper.GetOuterErrorCode adds (see BelraBex.WebServicesOuterCode).
    /// </summary>
    internal static class EnumMWSOuterError {

        /// <remarks/>
        internal const int MWSInvalidSession = BelraBex.WebServicesOuterCode.MWS_E_INACTIVE_SESSION;

        /// <remarks/>
        internal const int MWSNoPrivilege = 17;

        /// <remarks/>
        internal const int MWSMetadataExceeded = 18;

        /// <remarks/>
        internal const int MWSLicenseComplianceError = BelraBex.WebServicesOuterCode.MWS_W_LICENSE_OUT_OF_COMPLIANCE;
    }

    /// <summary>
    /// Default visualization of a report, as a graph type: none is the graph type a report
    /// without a graph has (EnumMWSGraphType 0, not sent).
    /// </summary>
    internal static class EnumMWSDefaultVisualization {

        /// <remarks/>
        internal const EnumMWSGraphType MWSNone = 0;
    }
}
