namespace MozartAddIn.EVRELORWebServices {
    /// <summary>
    /// Login, project and session a call runs under.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSConnectInfo {

        /// <remarks/>
        public string Login;

        /// <remarks/>
        public string Password;

        /// <remarks/>
        public string ProjectSource;

        /// <remarks/>
        public int PortNumber;

        /// <remarks/>
        public string ProjectName;

        /// <remarks/>
        public EnumMWSAuthMode AuthMode;

        /// <remarks/>
        public string Session;

        /// <remarks/>
        public MWSConnectProperty2[] ArrayConnectProperty;
    }

    /// <summary>
    /// One connect property of the older property list.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSConnectProperty {

        /// <remarks/>
        public EnumMWSConnectProperties ConnectPropertyFlag;

        /// <remarks/>
        public string ConnectPropertyValue;
    }

    /// <summary>
    /// One connect property sent with a connection.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSConnectProperty2 {

        /// <remarks/>
        public EnumMWSConnectProperty ConnectPropertyFlag;

        /// <remarks/>
        public string ConnectPropertyValue;
    }

    /// <summary>
    /// One web server property GetMWSProperties returns.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSProperty {
    }

    /// <summary>
    /// One user preference.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSUserPreference {
    }

    /// <summary>
    /// One fact the web server reports about itself.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSInfoProperty {

        /// <remarks/>
        public EnumMWSInfoProperty InfoPropertyFlag;

        /// <remarks/>
        public string InfoPropertyValue;
    }

    /// <summary>
    /// One function the web server reports on.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSFunctionalityProperty {

        /// <remarks/>
        public EnumMWSFunctionalityProperty FunctionPropertyFlag;

        /// <remarks/>
        public string FunctionPropertyValue;
    }

    /// <summary>
    /// Where the server offers the add-in's installer, and its version.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSOfficeInstallInfo {

        /// <remarks/>
        public string OfficeInstallURL;

        /// <remarks/>
        public string OfficeInstallVersion;
    }

    /// <summary>
    /// One project source (server) the web server knows.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSProjectSourceInfo {

        /// <remarks/>
        public string ProjSourceName;

        /// <remarks/>
        public string ServerName;

        /// <remarks/>
        public int PortNumber;

        /// <remarks/>
        public EnumMWSAuthMode AuthMode;
    }

    /// <summary>
    /// One project of a project source.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSProjectInfo {

        /// <remarks/>
        public string ProjectName;

        /// <remarks/>
        public string ProjectDSSID;

        /// <remarks/>
        public string ProjectDescription;
    }

    /// <summary>
    /// The session ConnectToProject opens, with the project's folders, objects, privileges and settings.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSProjectSessionInfo {

        /// <remarks/>
        public string Session;

        /// <remarks/>
        public string ProjectStatus;

        /// <remarks/>
        public MWSProjectFolderInfo[] Folders;

        /// <remarks/>
        public MWSProjectWellKnownObjInfo[] WellKnownObjects;

        /// <remarks/>
        public MWSUserPrivilege[] UserPrivileges;

        /// <remarks/>
        public MWSProjectSessionProperty[] SessionProperties;

        /// <remarks/>
        public MWSProjectSetting[] ProjectSettings;
    }

    /// <summary>
    /// One well-known folder of a project.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSProjectFolderInfo {

        /// <remarks/>
        public EnumMWSProjectFolder FolderType;

        /// <remarks/>
        public MWSObjectInfo ObjectInfo;
    }

    /// <summary>
    /// One well-known object of a project.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSProjectWellKnownObjInfo {

        /// <remarks/>
        public EnumMWSProjectWellKnownObj ObjectType;

        /// <remarks/>
        public MWSObjectInfo ObjectInfo;
    }

    /// <summary>
    /// One privilege of the session's user; the value is "1" when granted.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSUserPrivilege {

        /// <remarks/>
        public EnumMWSUserPrivilege PrivFlag;

        /// <remarks/>
        public string PrivValue;
    }

    /// <summary>
    /// One property of a project session.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSProjectSessionProperty {

        /// <remarks/>
        public EnumMWSProjectSessionProperty SessionPropertyFlag;

        /// <remarks/>
        public string SessionPropertyValue;
    }

    /// <summary>
    /// One governing setting of a project.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSProjectSetting {

        /// <remarks/>
        public EnumMWSProjectSetting SettingFlag;

        /// <remarks/>
        public string SettingValue;
    }

    /// <summary>
    /// An object of the metadata (folder, report, document, prompt, ...); shortcuts, documents and
    /// attributes come as the derived infos.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MWSAttributeObjectInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MWSRSDocumentObjectInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MWSShortcutObjectInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MWSAttributeShortcutInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MWSRSDocShortcutInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MWSReportShortcutInfo))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSObjectInfo {

        /// <remarks/>
        public string ObjID;

        /// <remarks/>
        public string ObjName;

        /// <remarks/>
        public string ObjDescription;

        /// <remarks/>
        public EnumMWSObjectType ObjType;

        /// <remarks/>
        public EnumMWSObjSubType ObjSubType;

        /// <remarks/>
        public EnumMWSAccessRights ObjAccessRights;

        /// <remarks/>
        public string ObjCreationTime;

        /// <remarks/>
        public string ObjModificationTime;

        /// <remarks/>
        public bool ObjIsHidden;

        /// <remarks/>
        public string ObjOwner;

        /// <remarks/>
        public string ObjParentFolderID;

        /// <remarks/>
        public string ObjPath;

        /// <remarks/>
        public int ObjState;

        /// <remarks/>
        public MWSObjectInfoPropertySet[] PropertySets;
    }

    /// <summary>
    /// A shortcut, with the object it points to.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MWSAttributeShortcutInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MWSRSDocShortcutInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MWSReportShortcutInfo))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSShortcutObjectInfo : MWSObjectInfo {

        /// <remarks/>
        public string TargetObjID;

        /// <remarks/>
        public string TargetObjName;

        /// <remarks/>
        public EnumMWSObjectType TargetObjType;

        /// <remarks/>
        public EnumMWSObjSubType TargetObjSubType;

        /// <remarks/>
        public string TargetParentFolderID;

        /// <remarks/>
        public string TargetPath;
    }

    /// <summary>
    /// A shortcut to a report.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSReportShortcutInfo : MWSShortcutObjectInfo {

        /// <remarks/>
        public MWSObjectInfo TargetReport;
    }

    /// <summary>
    /// A shortcut to a report services document.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSRSDocShortcutInfo : MWSShortcutObjectInfo {

        /// <remarks/>
        public MWSRSDocumentObjectInfo TargetRSDoc;
    }

    /// <summary>
    /// A shortcut to an attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSAttributeShortcutInfo : MWSShortcutObjectInfo {

        /// <remarks/>
        public MWSAttributeObjectInfo TargetAttribute;
    }

    /// <summary>
    /// A report services document, with its view modes.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSRSDocumentObjectInfo : MWSObjectInfo {

        /// <remarks/>
        public EnumMWSViewMedia AvailableModes;

        /// <remarks/>
        public EnumMWSViewMedia DefaultMode;
    }

    /// <summary>
    /// An attribute, with its forms.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSAttributeObjectInfo : MWSObjectInfo {

        /// <remarks/>
        public MWSHierarchyAttributeFormInfo[] ArrayAttributeForms;
    }

    /// <summary>
    /// One named property of an object.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSObjectInfoProperty {

        /// <remarks/>
        public string PropertyName;

        /// <remarks/>
        public string PropertyValue;
    }

    /// <summary>
    /// A named set of object properties.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSObjectInfoPropertySet {

        /// <remarks/>
        public string PropertySetName;

        /// <remarks/>
        public MWSObjectInfoProperty[] Properties;
    }

    /// <summary>
    /// The property sets of one object.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSObjectInfoPropertySetGroup {

        /// <remarks/>
        public string ObjID;

        /// <remarks/>
        public EnumMWSObjectType ObjType;

        /// <remarks/>
        public EnumMWSObjSubType ObjSubType;

        /// <remarks/>
        public MWSObjectInfoPropertySet[] PropertySets;
    }

    /// <summary>
    /// The property sets to return with the objects of one type and subtype.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSObjectInfoPropertySetSpec {

        /// <remarks/>
        public EnumMWSObjectType ObjType;

        /// <remarks/>
        public EnumMWSObjSubType ObjSubType;

        /// <remarks/>
        public MWSObjectInfoPropertySet[] PropertySets;
    }

    /// <summary>
    /// One restriction of a search.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSRestriction {

        /// <remarks/>
        public EnumMWSSearchRestriction eRestrFlag;

        /// <remarks/>
        public string RestrValue;
    }

    /// <summary>
    /// One setting of how the server answers a browse.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSSyncCommunicationSetting {

        /// <remarks/>
        public EnumMWSSyncCommunicationSetting eSyncFlag;
    }

    /// <summary>
    /// A block of search (incremental browse) results.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSBrowseInfo {

        /// <remarks/>
        public string BrowseID;

        /// <remarks/>
        public EnumMWSBrowseStatus Status;

        /// <remarks/>
        public int ResultSize;

        /// <remarks/>
        public MWSObjectInfo[] ArrayObjectInfo;
    }

    /// <summary>
    /// One history list message.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSHistoryInfo {

        /// <remarks/>
        public string MsgID;

        /// <remarks/>
        public string ObjID;

        /// <remarks/>
        public string ObjName;

        /// <remarks/>
        public string ObjDescription;

        /// <remarks/>
        public string FolderName;

        /// <remarks/>
        public string MessageText;

        /// <remarks/>
        public EnumMWSHistoryRequestStatus Status;

        /// <remarks/>
        public EnumMWSHistoryMessageStatus MessageStatus;

        /// <remarks/>
        public string StartTime;

        /// <remarks/>
        public string FinishTime;

        /// <remarks/>
        public string LastUpdateTime;

        /// <remarks/>
        public MWSObjectInfo ObjectInfo;
    }

    /// <summary>
    /// The part of a report's grid asked for (start, size, page-by), and as returned, with the grid's
    /// totals and page-by.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSResultsWindow {

        /// <remarks/>
        public int StartRow;

        /// <remarks/>
        public int StartCol;

        /// <remarks/>
        public int MaxRows;

        /// <remarks/>
        public int MaxCols;

        /// <remarks/>
        public int TotalRows;

        /// <remarks/>
        public int TotalCols;

        /// <remarks/>
        public bool PopulatePageBy;

        /// <remarks/>
        public MWSCurrentElement[] PageBySpecs;

        /// <remarks/>
        public MWSPageByInfo[] PageByInfo;
    }

    /// <summary>
    /// The element chosen for one page-by attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSCurrentElement {

        /// <remarks/>
        public int Index;

        /// <remarks/>
        public string ElemID;
    }

    /// <summary>
    /// One page-by attribute and its elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSPageByInfo {

        /// <remarks/>
        public string AttrName;

        /// <remarks/>
        public string CEDisplayName;

        /// <remarks/>
        public MWSPageByElements[] Elements;
    }

    /// <summary>
    /// One element of a page-by attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSPageByElements {

        /// <remarks/>
        public string ElemID;

        /// <remarks/>
        public string DisplayName;
    }

    /// <summary>
    /// Extra settings of a report execution.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSExecutionSettings {

        /// <remarks/>
        public string HistoryListMessageName;

        /// <remarks/>
        public string SelectedVisualization;

        /// <remarks/>
        public MWSExportSetting[] ExportOptions;
    }

    /// <summary>
    /// One export option of a report execution.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSExportSetting {

        /// <remarks/>
        public EnumMWSExportSetting ESettingFlag;

        /// <remarks/>
        public string SettingValue;
    }

    /// <summary>
    /// Extra settings of a report services document execution.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSRSExecutionSettings {

        /// <remarks/>
        public string HistoryListMessageName;

        /// <remarks/>
        public string SelectedLayout;

        /// <remarks/>
        public string SelectedVisualization;

        /// <remarks/>
        public MWSRSExportSetting[] ExportOptions;
    }

    /// <summary>
    /// One export option of a report services document.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSRSExportSetting {

        /// <remarks/>
        public EnumMWSRSExportSetting ESettingFlag;

        /// <remarks/>
        public string SettingValue;
    }

    /// <summary>
    /// State and results of a report execution: report XML or prompt XML, attachments, headers, metrics and
    /// the results window.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSExecuteInfo {

        /// <remarks/>
        public string Session;

        /// <remarks/>
        public string MsgID;

        /// <remarks/>
        public string ObjID;

        /// <remarks/>
        public string ObjName;

        /// <remarks/>
        public EnumMWSObjectType ObjType;

        /// <remarks/>
        public EnumMWSObjSubType ObjSubType;

        /// <remarks/>
        public EnumMWSRunStatusType ExecuteStatus;

        /// <remarks/>
        public string ResultXML;

        /// <remarks/>
        public string ResultHTML;

        /// <remarks/>
        public string OriginalLayout;

        /// <remarks/>
        public bool HasMoreData;

        /// <remarks/>
        public MWSResultsWindow ResultsInfo;

        /// <remarks/>
        public EnumMWSGraphType GraphType;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GraphTypeSpecified;

        /// <remarks/>
        public MWSAttachmentInfo[] AttachInfo;

        /// <remarks/>
        public MWSReportHeader[] HeaderInfo;

        /// <remarks/>
        public MWSMetricInfo[] MetricInfo;

        /// <remarks/>
        public MWSPromptSuggestions[] PromptSuggestions;

        /// <remarks/>
        public MWSObjectInfo ObjectInfo;
    }

    /// <summary>
    /// State and results of a document execution.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSObjectExecuteInfo {

        /// <remarks/>
        public string MsgID;

        /// <remarks/>
        public string ObjID;

        /// <remarks/>
        public EnumMWSRunStatusType ExecuteStatus;

        /// <remarks/>
        public string PromptXML;

        /// <remarks/>
        public string ResultHTML;

        /// <remarks/>
        public MWSExecuteInfo[] ReportResults;

        /// <remarks/>
        public MWSAttachmentInfo[] AttachInfo;

        /// <remarks/>
        public MWSRSLayoutInfo[] LayoutInfo;

        /// <remarks/>
        public MWSPromptSuggestions[] PromptSuggestions;

        /// <remarks/>
        public MWSObjectInfo ObjectInfo;
    }

    /// <summary>
    /// One attachment of a result (report XML, CSV, image, Flash, ...).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSAttachmentInfo {

        /// <remarks/>
        public EnumMWSAttachmentType AttachType;

        /// <remarks/>
        public string ContentType;

        /// <remarks/>
        public string ImgDesc;

        /// <remarks/>
        public byte[] BinaryData;
    }

    /// <summary>
    /// One header (attribute) of a report's grid.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSReportHeader {

        /// <remarks/>
        public string HdrID;

        /// <remarks/>
        public string HdrXML;

        /// <remarks/>
        public MWSHierarchyAttributeFormInfo[] ArrayAttributeForms;
    }

    /// <summary>
    /// One metric of a report, with its number format.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSMetricInfo {

        /// <remarks/>
        public string MetricName;

        /// <remarks/>
        public string MetricFormat;
    }

    /// <summary>
    /// Suggested answers of one prompt.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSPromptSuggestions {

        /// <remarks/>
        public int PromptIndex;

        /// <remarks/>
        public MWSObjectInfo[] PromptValues;
    }

    /// <summary>
    /// One layout of a report services document.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSRSLayoutInfo {

        /// <remarks/>
        public string Key;

        /// <remarks/>
        public string Name;
    }

    /// <summary>
    /// The visualizations of one view mode.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSVisualizationList {

        /// <remarks/>
        public int ViewMode;

        /// <remarks/>
        public MWSVisualization[] Visualizations;
    }

    /// <summary>
    /// One visualization (style) and the objects it applies to.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSVisualization {

        /// <remarks/>
        public string StyleName;

        /// <remarks/>
        public string Description;

        /// <remarks/>
        public EnumMWSVisualizationScope Scope;
    }

    /// <summary>
    /// An attribute of a hierarchy, with its forms and lock.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSHierarchyAttributeInfo {

        /// <remarks/>
        public string HierarchyID;

        /// <remarks/>
        public string HierarchyName;

        /// <remarks/>
        public string AttributeID;

        /// <remarks/>
        public string AttributeName;

        /// <remarks/>
        public bool EntryPoint;

        /// <remarks/>
        public MWSHierarchyAttributeFormInfo[] ArrayAttributeForms;

        /// <remarks/>
        public MWSAttributeLockInfo LockInfo;
    }

    /// <summary>
    /// One form of an attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSHierarchyAttributeFormInfo {

        /// <remarks/>
        public string AttributeFormID;

        /// <remarks/>
        public string AttributeFormName;

        /// <remarks/>
        public string AttributeFormDisplayName;

        /// <remarks/>
        public EnumMWSAttributeFormCategories AttributeFormCategories;

        /// <remarks/>
        public EnumMWSDataType DataType;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataTypeSpecified;
    }

    /// <summary>
    /// How an attribute of a hierarchy is locked.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSAttributeLockInfo {

        /// <remarks/>
        public EnumMWSAttributeLockType LockType;

        /// <remarks/>
        public int LockLimit;

        /// <remarks/>
        public string LockReason;
    }

    /// <summary>
    /// One restriction of an element browse.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSElementRestriction {

        /// <remarks/>
        public EnumMWSElementRestriction eRestrFlag;

        /// <remarks/>
        public string restrValue;
    }

    /// <summary>
    /// A block of attribute elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSElementBrowseInfo {

        /// <remarks/>
        public MWSElementCollectionInfo ElementCollectionInfo;
    }

    /// <summary>
    /// An attribute and a block of its elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSElementCollectionInfo {

        /// <remarks/>
        public MWSHierarchyAttributeInfo AttributeInfo;

        /// <remarks/>
        public MWSHierarchyElementInfo[] ArrayElementInfo;
    }

    /// <summary>
    /// One attribute element, with its form values.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSHierarchyElementInfo {

        /// <remarks/>
        public string ElementID;

        /// <remarks/>
        public MWSElementFormInstance[] ElementName;
    }

    /// <summary>
    /// The value of one form of an element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSElementFormInstance {

        /// <remarks/>
        public string FormString;
    }

    /// <summary>
    /// An element a prompt drills from.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSHierarchyElementFilter {

        /// <remarks/>
        public string AttributeID;

        /// <remarks/>
        public string AttributeName;

        /// <remarks/>
        public MWSHierarchyElementInfo ElementInfo;
    }

    /// <summary>
    /// The executed report or document a prompt element call refers to.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSExecutionObjSpec {

        /// <remarks/>
        public EnumMWSExecutionObjType ExecObjType;

        /// <remarks/>
        public string ObjectID;

        /// <remarks/>
        public string ObjectName;

        /// <remarks/>
        public string MessageID;

        /// <remarks/>
        public int StateID;
    }

    /// <summary>
    /// A file asked of the web server.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSResourceRequestInfo {

        /// <remarks/>
        public string ResourceName;

        /// <remarks/>
        public string ContentType;
    }

    /// <summary>
    /// A file the web server returns, or why it could not.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class MWSResourceReturnInfo {

        /// <remarks/>
        public MWSResourceRequestInfo RequestInfo;

        /// <remarks/>
        public byte[] BinaryData;

        /// <remarks/>
        public string ErrorMsg;
    }
}
