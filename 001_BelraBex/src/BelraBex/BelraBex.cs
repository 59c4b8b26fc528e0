/*
 * Declares interfaces only, with no behavior. Each interface carries a fixed GuidAttribute that
 * COM interop uses as its interface identifier when the assembly is exposed to COM. Element
 * interfaces describe prompts, prompt answers, objects, reports, documents and their result
 * locations. A parallel set of collection interfaces wraps them with Item and a count, and in most
 * cases Add and Remove. Most members hand results back through out parameters, and execution and
 * display calls mostly report their outcome through an out EnumMOIErrorStatus. Execution calls on
 * the report and document interfaces yield a location object plus a Prompts collection, and the
 * location interfaces carry the follow-up work: answering prompts, refreshing, displaying in
 * Office and persisting.
 */
namespace BelraBex
{
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Keep this GUID and the member order fixed once clients exist. COM identifies the interface
    /// by this value, and early-bound clients call members by slot position, so changing either
    /// breaks those clients without any compile error.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("62B0AA4C-3AC4-4faa-890F-B69943242B32")]
    public interface IMOIPromptHierarchy
    {
        
        /// <summary>
        /// Only a getter is declared, so callers can read the answer group but cannot replace it
        /// through this interface.
        /// </summary>
        PromptAnswerGroup AnswerGroup { get; }
        
        /// <summary>
        /// The result arrives in an out parameter rather than as a return value, so callers pass an
        /// unassigned variable and read it after the call.
        /// </summary>
        void GetAvailableHierarchies(out PromptObjectInfos promptObjectInfos);

        /// <summary>
        /// Yields the current answers as PromptHierarchyAnswers, the same type SetAnswer takes, so
        /// a read, edit and write-back round trip needs no conversion.
        /// </summary>
        void GetHierarchyAnswers(out PromptHierarchyAnswers promptObjectInfos);

        void SetAnswer(PromptHierarchyAnswers answerObjects);

        /// <summary>
        /// Takes one hierarchy as a PromptObjectInfo and yields its attributes wrapped in a
        /// PromptAttrExpression rather than a plain attribute list.
        /// </summary>
        void GetAvailableAttributes(PromptObjectInfo hierarchyObjectInfo, out PromptAttrExpression promptAttrExpression);

        /// <summary>
        /// startIndex and count page through the drilled elements, and restrictions is passed as a
        /// free-text string.
        /// </summary>
        void DrillElementToAttribute(
                    PromptElementInfo fromElement, 
                    PromptAttributeInfo toAttribute, 
                    string restrictions, 
                    int startIndex, 
                    int count, 
                    out PromptElementInfos elements);

        /// <summary>
        /// Same paging and restriction parameters as DrillElementToAttribute, but starts from a
        /// whole PromptElementInfos set instead of a single element.
        /// </summary>
        void DrillElementsToAttribute(
                    PromptElementInfos fromElements, 
                    PromptAttributeInfo toAttribute, 
                    string restrictions, 
                    int startIndex, 
                    int count, 
                    out PromptElementInfos elements);

        /// <summary>
        /// Argument order matches the drill methods, with restrictions before startIndex and count.
        /// </summary>
        void GetAttributeElements(PromptAttributeInfo attribute, string restrictions, int startIndex, int count, out PromptElementInfos elements);
        
        /// <summary>
        /// This overload takes the raw web-service restriction array, while the next one takes the
        /// Restrictions collection declared in this namespace.
        /// </summary>
        void GetFolderContents(PromptObjectInfo folder, MozartAddIn.EVRELORWebServices.MWSRestriction[] restrictions, out PromptObjectInfos promptObjectInfos);
        
        /// <summary>
        /// When exported to a COM type library, overloads such as this pair get decorated names, so
        /// COM callers see them as separately named methods.
        /// </summary>
        void GetFolderContents(PromptObjectInfo folder, Restrictions restrictions, out PromptObjectInfos promptObjectInfos);

        /// <summary>
        /// Takes no restrictions at all, unlike both GetFolderContents overloads.
        /// </summary>
        void GetAllFolderContents(PromptObjectInfo folder, out PromptObjectInfos promptObjectInfos);
        
        /// <summary>
        /// Yields plain PromptAttributeInfos, not the PromptAttrExpression that
        /// GetAvailableAttributes yields for the same kind of hierarchy argument.
        /// </summary>
        void GetHierarchyAttributes(PromptObjectInfo hierarchyObject, out PromptAttributeInfos attributeList);

        /// <summary>
        /// formType is passed as the web-service EnumMWSAttributeFormsSetting, and
        /// GetAttributeChildren below takes the same arguments in the same order.
        /// </summary>
        void GetAttributeParents( 
                    PromptAttributeInfo attribute, 
                    MozartAddIn.EVRELORWebServices.EnumMWSAttributeFormsSetting formType, 
                    out PromptAttributeInfos attributeList);

        void GetAttributeChildren( 
                    PromptAttributeInfo attribute, 
                    MozartAddIn.EVRELORWebServices.EnumMWSAttributeFormsSetting formType, 
                    out PromptAttributeInfos attributeList);
    }
    
    /// <summary>
    /// A single hierarchy answer holds an attribute answer, a metric answer and an operator.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("83C71F01-1276-46e9-83BD-C3B3F56BB2ED")]
    public interface IMOIPromptHierarchyAnswer
    {
        
        /// <summary>
        /// The attribute and metric answers are read and written through Get and Set method pairs,
        /// so the answer object travels as a method argument.
        /// </summary>
        void GetAttributeAnswer(out PromptAttributeAnswer attributeAnswer);
        
        void SetAttributeAnswer(PromptAttributeAnswer attributeAnswer);
        
        void GetMetricAnswer(out PromptMetricAnswer metricAnswer);
        
        void SetMetricAnswer(PromptMetricAnswer metricAnswer);
        
        /// <summary>
        /// Unlike the answers above, the operator is a plain read-write property.
        /// </summary>
        EnumMOIOperatorType AnswerOperator { get; set; }
    }
    
    /// <summary>
    /// The only collection here that declares Insert and Clear besides Add and Remove, so entries
    /// can be placed at a chosen index or all dropped at once.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CA9E1434-87DA-4caf-9651-207519BECB09")]
    public interface IMOIPromptHierarchyAnswers
    {
        
        /// <summary>
        /// Item fills an out parameter instead of returning the element; valid indexes are bounded
        /// by Count.
        /// </summary>
        void Item(int index, out PromptHierarchyAnswer promptHierarhcyAnswer);
        
        void Add(PromptHierarchyAnswer thePromptHierarchyAnswer);
        
        /// <summary>
        /// index gives the position of the new answer, while Add covers the append case.
        /// </summary>
        void Insert(int index, PromptHierarchyAnswer theAnswer);
        
        void Remove(int index);
        
        int Count { get; }
        
        void Clear();
    }
    
    /// <summary>
    /// Reads the available choices and the current answer as the same PromptLevelInfos type, so an
    /// available entry can be passed straight into SetLevelAnswer.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("9AE0A7E8-EC3B-43ac-BDC8-D7142A9EB321")]
    public interface IMOIPromptLevel
    {
        
        void GetAvailableLevelObjects(out PromptLevelInfos promptLevelInfos);
        
        void GetLevelAnswer(out PromptLevelInfos levelAnswers);
        
        void SetLevelAnswer(PromptLevelInfos levelAnswer);
    }
    
    /// <summary>
    /// Pairs one prompt object with a filtering setting and an aggregation setting. The object is
    /// reached through Get and Set methods, while the two settings are properties.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("47D2BECE-1CD2-41ff-BCC1-779B6596FAD3")]
    public interface IMOIPromptLevelInfo
    {
        
        void GetPromptObject(out PromptObjectInfo promptObject);
        
        void SetPromptObject(PromptObjectInfo promptObject);
        
        EnumMOIFilteringType FilteringType { get; set; }
        
        EnumMOIAggregationType AggregationType { get; set; }
    }
    
    /// <summary>
    /// Same Item, Add, Remove and Count shape as the other collections here, without Insert.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("71A471AD-2636-46ea-9A33-57AEE6688E7A")]
    public interface IMOIPromptLevelInfos
    {
        
        void Item(int index, out PromptLevelInfo promptLevelInfo);
        
        void Add(PromptLevelInfo thePromptLevelInfo);
        
        void Remove(int index);
        
        int Count { get; }
    }
    
    /// <summary>
    /// Describes one metric condition: the metric, a function, an operator, two answer values, and
    /// an output level with its attributes.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3AF10716-2A99-448e-9FEE-3D9979E07A44")]
    public interface IMOIPromptMetricAnswer
    {
        
        /// <summary>
        /// Metric is a PromptObjectInfo, the same element type that GetAvailableMetrics lists.
        /// </summary>
        PromptObjectInfo Metric { get; set; }
        
        EnumMOIFunctionType Function { get; set; }
        
        EnumMOIOperatorType Operator { get; set; }
        
        /// <summary>
        /// Answer values are strings whatever the metric's data type, so any conversion happens
        /// outside this contract.
        /// </summary>
        string AnswerValue1 { get; set; }
        
        string AnswerValue2 { get; set; }
        
        EnumMOIPromptOutputLevel OutputLevel { get; set; }
        
        /// <summary>
        /// Attributes is exposed as a settable collection property, unlike most collections here,
        /// which are reached through out parameters.
        /// </summary>
        PromptAttributeInfos Attributes { get; set; }
    }
    
    /// <summary>
    /// Offers metrics to choose from and a single PromptMetricAnswer to read or write, the same
    /// answer type IMOIPromptHierarchyAnswer uses.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7789C7AC-6480-4d56-9CC9-42DA2B4590DB")]
    public interface IMOIPromptMetricExpression
    {
        
        void GetAvailableMetrics(out PromptObjectInfos promptObjectInfos);
        
        void GetMetricAnswer(out PromptMetricAnswer answer);
        
        void SetMetricAnswer(PromptMetricAnswer answer);
    }
    
    /// <summary>
    /// Combines object-list answering with attribute element lookup. IsObjectPrompt and
    /// IsPredefinedList are read-only, so the prompt's kind cannot be changed through this
    /// interface.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2C494699-8940-4b98-B3DF-CE6FACF03425")]
    public interface IMOIPromptObject
    {

        bool IsObjectPrompt { get; }

        bool IsPredefinedList { get; }

        /// <summary>
        /// Restrictions is a read-only string here, not the Restrictions collection type used by
        /// GetFolderContents.
        /// </summary>
        string Restrictions { get; }
        
        void GetAttribute(out PromptAttributeInfo attribute);
        
        void GetAvailableObjects(out PromptObjectInfos promptObjectInfos);
        
        void GetAnswerObjects(out PromptObjectInfos promptObjectInfos);
        
        void SetAnswer(PromptObjectInfos answerObjects);

        /// <summary>
        /// The argument order differs from the hierarchy interface's GetAttributeElements: here
        /// startIndex and count come before searchRestrictions.
        /// </summary>
        void GetAttributeElements(PromptAttributeInfo attribute, int startIndex, int count, string searchRestrictions, out PromptElementInfos elements);
    }
    
    /// <summary>
    /// Holds identity and type data for one object. DisplayName and the identifier and type fields
    /// are settable, while Abbreviation and Description are read-only.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2EE27C28-D644-4f0b-A6AD-FB164791DA6A")]
    public interface IMOIPromptObjectInfo
    {
        
        string DisplayName { get; set; }
        
        string Abbreviation { get; }
        
        string Description { get; }
        
        string ObjectUID { get; set; }

        string ObjectID { get; set; }
        
        string State { get; set; }
        
        string Subtype { get; set; }
        
        string Type { get; set; }
        
        /// <summary>
        /// ObjectType is an EnumXmlObjectType value held alongside the string Type and Subtype
        /// fields.
        /// </summary>
        EnumXmlObjectType ObjectType { get; set; }
    }
    
    [System.Runtime.InteropServices.GuidAttribute("9D635F7B-67D1-4bfd-860B-BBAFA65C738F")]
    public interface IMOIPromptObjectInfos
    {
        
        void Item(int index, out PromptObjectInfo promptObjectInfo);
        
        void Add(PromptObjectInfo thePromptObjectInfo);
        
        void Remove(int index);
        
        int Count { get; }
    }
    
    /// <summary>
    /// Describes one qualifier through settable string properties, including its attribute form
    /// name and data type.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("DA13F8ED-1C4B-4071-AB4A-228589C8F447")]
    public interface IMOIPromptQualifierInfo
    {
        
        string QualifierUID { get; set; }
        
        string QualifierID { get; set; }
        
        string DisplayName { get; set; }
        
        string AttributeFormName { get; set; }
        
        string DataType { get; set; }
        
        /// <summary>
        /// qualifierID comes before qualifierUID, the reverse of the property order above, and the
        /// type argument has no matching property here.
        /// </summary>
        void Initialize(string qualifierID, string qualifierUID, string type, string name, string attributeFormName, string dataType);
    }
    
    /// <summary>
    /// Read-only collection: only Item and Count are declared, so callers cannot add or remove
    /// qualifiers through it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C27B20C2-AED0-4a45-9AD7-FB9BC0932549")]
    public interface IMOIPromptQualifierInfos
    {
        
        void Item(int index, out PromptQualifierInfo promptQualifierInfo);
        
        int Count { get; }
    }
    
    /// <summary>
    /// Keeps including and excluding answers as two separate PromptAttributeAnswers collections,
    /// each with its own getter and setter.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AE22ED9A-F267-4eea-A5CE-3B65F35CF2AD")]
    public interface IMOIPromptSAPExpression
    {

        /// <summary>
        /// AllowedOperator is a read-only string rather than an EnumMOIOperatorType, unlike the
        /// operator members elsewhere.
        /// </summary>
        string AllowedOperator { get; }

        void GetAvailableAttributes(out PromptAttributeInfos attributes);
        
        void GetIncludingAttributeAnswers(out PromptAttributeAnswers includingAttributeAnswer);
        
        void GetExcludingAttributeAnswers(out PromptAttributeAnswers excludingAttributeAnswer);
       
        void SetIncludingAttributeAnswers(PromptAttributeAnswers includingAttributeAnswers);
        
        void SetExcludingAttributeAnswers(PromptAttributeAnswers excludingAttributeAnswers);
    }
    
    /// <summary>
    /// The only member is the answer as a single read-write string.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CD046FC2-B37C-4728-AED3-5F4D21697151")]
    public interface IMOIPromptSimple
    {
        
        string Answer { get; set; }
    }
    
    /// <summary>
    /// Read-only collection of the Prompt items that execution and GetPrompts calls hand out; no
    /// Add or Remove is declared.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("8A9EDFFD-CA4D-48e7-88BC-E670B3DDB674")]
    public interface IMOIPrompts
    {
        
        void Item(int index, out Prompt prompt);
        
        int Count { get; }
    }
    
    /// <summary>
    /// Document counterpart of IMOIReport. Its metadata properties are get-only, and its execution
    /// calls produce an RSLocation rather than a ReportLocation.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5B4260D6-574F-4b94-90EF-2E7C74D675AD")]
    public interface IMOIRSDocument
    {
        
        string Access { get; }
        
        string CreationTime { get; }
        
        string Description { get; }
        
        bool IsHidden { get; }
        
        string ModificationTime { get; }
        
        string ObjectID { get; }
        
        string ObjectName { get; }
        
        string Owner { get; }
        
        string Path { get; }
        
        string FolderID { get; }
        
        /// <summary>
        /// Type and SubType use the web-service enums directly rather than types from this
        /// namespace.
        /// </summary>
        MozartAddIn.EVRELORWebServices.EnumMWSObjectType Type { get; }
        
        MozartAddIn.EVRELORWebServices.EnumMWSObjSubType SubType { get; }

        bool IsFlashEnabled { get; }

        /// <summary>
        /// DefaultViewMode is an EnumRWViewModes value, whereas VisualizationViewMode below is a
        /// plain int.
        /// </summary>
        EnumRWViewModes DefaultViewMode { get; }

        bool IsVisualizationEnabled { get; }

        int VisualizationViewMode { get; }

        bool IsCustomFlashEnabled { get; }

        string VisualizationList { get; }

        string DefaultVisualization { get; }

        /// <summary>
        /// Returns nothing and reports its outcome only through the out status parameter.
        /// </summary>
        void Initialize(
                    string projectSourceServerName,
                    MozartAddIn.EVRELORWebServices.EnumMWSAuthMode authMode,
                    string projectName,
                    string loginID,
                    string password,
                    string documentID,
                    string documentName,
                    out EnumMOIErrorStatus status);
        
        /// <summary>
        /// Hands back both the result location and any prompts, along with the status.
        /// </summary>
        void ExecuteRSDocument(
                    bool toHistoryList,
                    bool displayPrompts,
                    string answerPrompt,
                    bool runAsync,
                    out RSLocation reportLocation,
                    out Prompts prompts,
                    out EnumMOIErrorStatus status);

        /// <summary>
        /// The extra noCache and rePrompt flags sit after runAsync and before the out parameters,
        /// so callers switching overloads insert them there rather than appending them.
        /// </summary>
        void ExecuteRSDocument(
                    bool toHistoryList,
                    bool displayPrompts,
                    string answerPrompt,
                    bool runAsync,
                    bool noCache,
                    bool rePrompt,
                    out RSLocation reportLocation,
                    out Prompts prompts,
                    out EnumMOIErrorStatus status);

        /// <summary>
        /// Unlike the other execute calls, returns the RSLocation directly and has no status
        /// parameter.
        /// </summary>
        RSLocation ExecuteAndDisplayDocument(RSLocation prevLocation, EnumPresentAs presentAs, bool toHistory, bool firstInGroup);
        
        /// <summary>
        /// The three ExecuteAndDisplayDefault calls take no options and report only a status.
        /// </summary>
        void ExecuteAndDisplayDefaultInExcel(out EnumMOIErrorStatus status);
        
        void ExecuteAndDisplayDefaultInPowerPoint(out EnumMOIErrorStatus status);
        
        void ExecuteAndDisplayDefaultInWord(out EnumMOIErrorStatus status);
    }
    
    /// <summary>
    /// Links one document instance to its RSDocument, which is exposed read-only.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("26C41A0E-73C8-4D36-9525-C24D5BAE2253")]
    public interface IMOIRSDocumentInstance
    {
        
        RSDocument Document { get; }
        
        string DocumentName { get; }
        
        string DocumentID { get; }
    }
    
    [System.Runtime.InteropServices.GuidAttribute("B7867C88-D81A-4F5C-8598-25812EB80623")]
    public interface IMOIRSDocumentInstances
    {
        
        void Add(RSDocumentInstance theDocumentInstance);
        
        void Item(int index, out RSDocumentInstance documentInstance);
        
        /// <summary>
        /// Named ItemCount, as in the other instance and location collections, rather than Count.
        /// </summary>
        int ItemCount { get; }
        
        void Remove(int index);
    }
    
    /// <summary>
    /// Document collection that also declares ExecuteAndDisplayObjects, which takes the previous
    /// location as a ReportingElement rather than an RSLocation.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("004C7FA3-693D-4801-84EB-51FC0778E774")]
    public interface IMOIRSDocuments
    {
        
        void Add(RSDocument theDocument);
        
        void Item(int index, out RSDocument document);
        
        int Count { get; }
        
        void ExecuteAndDisplayObjects(ReportingElement prevLocation, EnumPresentAs presentAs, bool toHistory, bool noCache, bool rePrompt);
        
        void Remove(int index);
    }
    
    /// <summary>
    /// Location of one executed document. It carries identifiers and result strings, and it is
    /// where prompts are answered, results refreshed and shown in Excel, PowerPoint or Word, and
    /// properties saved.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("510C2F7E-7E9F-4f73-9E5B-4BC32CAB65DD")]
    public interface IMOIRSLocation
    {
        
        string ObjectID { get; }
        
        string Name { get; }
        
        string QueryString { get; }
        
        string MessageID { get; }
        
        string PDFFileName { get; }
        
        /// <summary>
        /// deletePersistence is the same flag that DeleteRSDocument further down takes.
        /// </summary>
        void Delete(bool deletePersistence);
        
        void DisplayDefaultInExcel(out EnumMOIErrorStatus status);
        
        void DisplayDefaultInPowerPoint(out EnumMOIErrorStatus status);
        
        void DisplayDefaultInWord(out EnumMOIErrorStatus status);

        void GetDisplaySettings(out DisplaySettings displaySettings);
        
        void GetPrompts(out Prompts prompts);
        
        /// <summary>
        /// Returns the prompt answers as a string directly, while GetPrompts yields Prompts objects
        /// through an out parameter.
        /// </summary>
        string GetPromptAnswerXMLString();
       
        /// <summary>
        /// prompts is passed by ref, so the caller must supply an assigned Prompts variable, and
        /// the callee may hand back a different reference.
        /// </summary>
        void AnswerPrompt(ref Prompts prompts, out EnumMOIErrorStatus status);
        
        /// <summary>
        /// Returns a string, while the status arrives separately through the out parameter.
        /// </summary>
        string GetPDFResults(out EnumMOIErrorStatus status);
        
        void Cancel();
        
        /// <summary>
        /// Flag order is showProgress, displayPrompts, changeCurrentLocation, runAsync, noCache,
        /// rePrompt, followed by the prompts and the status.
        /// </summary>
        void RefreshReportDisplayPrompts(bool showProgress, bool displayPrompts, bool changeCurrentLocation, bool runAsync, bool noCache, bool rePrompt, out Prompts prompts, out EnumMOIErrorStatus status);

        void GetReportResults(out EnumMOIErrorStatus status);

        /// <summary>
        /// Takes the chosen visualization by name and returns a bool instead of an out status.
        /// </summary>
        bool RetrieveVisualizationResults(string selectedVisualization);

        /// <summary>
        /// Each Office display has a plain overload and an EnumMOIDisplayType overload. The display
        /// type comes after the sheet and cell names for Excel, but first for PowerPoint and Word.
        /// </summary>
        void DisplayRSDocumentInExcel(string sheetName, string cellName, bool formatResults, bool changeOfficeLocation, out EnumMOIErrorStatus status);
        
        void DisplayRSDocumentInExcel(string sheetName, string cellName, EnumMOIDisplayType displayType, bool formatResults, bool changeOfficeLocation, out EnumMOIErrorStatus status);
        
        void DisplayRSDocumentInPowerPoint(EnumResultPlacement placementOption, bool changeOfficeLocation, out EnumMOIErrorStatus status);
        
        void DisplayRSDocumentInPowerPoint(EnumMOIDisplayType displayType, EnumResultPlacement placementOption, bool changeOfficeLocation, out EnumMOIErrorStatus status);
        
        void DisplayRSDocumentInWord(bool changeOfficeLocation, out EnumMOIErrorStatus status);
        
        void DisplayRSDocumentInWord(EnumMOIDisplayType displayType, bool changeOfficeLocation, out EnumMOIErrorStatus status);

        /// <summary>
        /// Declared separately from Cancel above, and with the same signature: no arguments and no
        /// result.
        /// </summary>
        void CancelRSDocument();
        
        /// <summary>
        /// Shorter refresh overload; the longer one adds noCache and rePrompt after runAsync.
        /// </summary>
        void RefreshRSDocument(bool showProgress, bool changeCurrentLocation, bool runAsync, out EnumMOIErrorStatus status);
        
        void RefreshRSDocument(bool showProgress, bool changeCurrentLocation, bool runAsync, bool noCache, bool rePrompt, out EnumMOIErrorStatus status);

        void RefreshDisplay(out EnumMOIErrorStatus status);
        
        // Properties

        string RSLocationID { get; }
        
        /// <summary>
        /// Results are exposed as read-only strings in three forms: MHT, HTML and OOXML.
        /// </summary>
        string ResultMHT { get; }
        
        string ResultHTML { get; }

        string ResultOOXML { get; }
        
        // Persistence
        
        void DeleteRSDocument(bool deletePersistence);
        
        /// <summary>
        /// Takes no arguments; DeleteRSDocument above is its counterpart.
        /// </summary>
        void PersistRSDocument();

        // Report Properties
        
        void GetReportProperties(out ReportProperties reportProperties);

        /// <summary>
        /// Only the Excel properties take a pageIndex; the PowerPoint and Word variants do not.
        /// </summary>
        void GetExcelReportProperties(int pageIndex, out ExcelReportProperties reportProperties);
        
        void GetPowerPointReportProperties(out PowerPointReportProperties reportProperties);
        
        void GetWordReportProperties(out WordReportProperties reportProperties);
        
        /// <summary>
        /// Each Get has a matching Save that takes the same properties type, which allows a read,
        /// change and save round trip.
        /// </summary>
        void SaveReportProperties(ReportProperties reportProperties);

        void SaveExcelReportProperties(int pageIndex, ExcelReportProperties reportProperties);
        
        void SavePowerPointReportProperties(PowerPointReportProperties reportProperties);
        
        void SaveWordReportProperties(WordReportProperties reportProperties);
    }
    
    /// <summary>
    /// Holds RSLocation items, and ItemCount gives the size.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("FDD74889-3C5D-4B7F-A2E3-2374FB5A8C12")]
    public interface IMOIRSLocations
    {
        
        void Add(RSLocation theRSLocation);
        
        void Item(int index, out RSLocation rsDocumentLocation);
        
        int ItemCount { get; }
        
        void Remove(int index);
    }
    
    /// <summary>
    /// Report counterpart of IMOIRSDocument with the same metadata getters, except IsFlashEnabled
    /// and DefaultViewMode. Its executions produce ReportLocation values.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("10A4A5FD-CB40-42fc-B011-8EB4A1E64DF4")]
    public interface IMOIReport
    {
        
        string Access { get; }
        
        string CreationTime { get; }
        
        string Description { get; }
        
        bool IsHidden { get; }
        
        string ModificationTime { get; }
        
        string ObjectID { get; }
        
        string ObjectName { get; }
        
        string Owner { get; }
        
        string Path { get; }
        
        string FolderID { get; }
        
        MozartAddIn.EVRELORWebServices.EnumMWSObjectType Type { get; }
        
        MozartAddIn.EVRELORWebServices.EnumMWSObjSubType SubType { get; }

        bool IsVisualizationEnabled { get; }

        int VisualizationViewMode { get; }

        bool IsCustomFlashEnabled { get; }

        string VisualizationList { get; }
        
        string DefaultVisualization { get; }
        
        /// <summary>
        /// Same parameter list as the document Initialize, with reportID and reportName in place of
        /// the document pair.
        /// </summary>
        void Initialize(
                    string projectSourceServerName,
                    MozartAddIn.EVRELORWebServices.EnumMWSAuthMode authMode,
                    string projectName,
                    string loginID,
                    string password,
                    string reportID,
                    string reportName,
                    out EnumMOIErrorStatus status);
        
        /// <summary>
        /// Adds flattenedReport and executionType ahead of the prompt arguments, which the document
        /// executions do not take.
        /// </summary>
        void ExecuteReport(
                    bool toHistoryList,
                    bool flattenedReport,
                    EnumMOIExecutionType executionType,
                    bool displayPrompts,
                    string answerPrompt,
                    bool runAsync,
                    out ReportLocation reportLocation,
                    out Prompts prompts,
                    out EnumMOIErrorStatus status);

        /// <summary>
        /// Same as the overload above, with noCache and rePrompt inserted after runAsync.
        /// </summary>
        void ExecuteReport(
                    bool toHistoryList,
                    bool flattenedReport,
                    EnumMOIExecutionType executionType,
                    bool displayPrompts,
                    string answerPrompt,
                    bool runAsync,
                    bool noCache,
                    bool rePrompt,
                    out ReportLocation reportLocation,
                    out Prompts prompts,
                    out EnumMOIErrorStatus status);

        /// <summary>
        /// Executes and displays in Excel in one call, taking the sheet and cell names as strings
        /// along with formatting, newSheet and keepDataWithChart choices.
        /// </summary>
        void ExecuteAndDisplayInExcel(bool displayPrompts, string answerPrompt, string sheetName, string cellName, bool changeCurrentLocation, bool formatData, EnumMOIDisplayType displayType, bool newSheet, bool keepDataWithChart, out ReportLocation reportLocation, out Prompts prompts, out EnumMOIErrorStatus status);
        
        void ExecuteAndDisplayDefaultInExcel(out EnumMOIErrorStatus status);
        
        /// <summary>
        /// The PowerPoint variant takes an EnumResultPlacement in place of a sheet and cell, and
        /// has no changeCurrentLocation flag.
        /// </summary>
        void ExecuteAndDisplayInPowerPoint(
                    bool displayPrompts,
                    string answerPrompt,
                    EnumResultPlacement placementOption,
                    bool formatData,
                    EnumMOIDisplayType displayType,
                    bool keepDataWithChart,
                    out ReportLocation reportLocation,
                    out Prompts prompts,
                    out EnumMOIErrorStatus status);
        
        void ExecuteAndDisplayDefaultInPowerPoint(out EnumMOIErrorStatus status);
        
        /// <summary>
        /// The Word variant takes neither a placement option nor a sheet and cell.
        /// </summary>
        void ExecuteAndDisplayInWord(bool displayPrompts, string answerPrompt, bool formatData, EnumMOIDisplayType displayType, bool keepDataWithChart, out ReportLocation reportLocation, out Prompts prompts, out EnumMOIErrorStatus status);
        
        void ExecuteAndDisplayDefaultInWord(out EnumMOIErrorStatus status);
    }
    
    /// <summary>
    /// Links one report instance to its Report and adds row and column totals that the document
    /// instance does not declare.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("03399F88-DE0B-4335-A93F-1A56D124C82A")]
    public interface IMOIReportInstance
    {
        
        Report Report { get; }
        
        string ReportName { get; }
        
        string ReportID { get; }
        
        int TotalRows { get; }
        
        int TotalColumns { get; }
    }
    
    /// <summary>
    /// Holds ReportInstance items, and ItemCount gives the size.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("68AA2C05-79B9-4CC8-9A70-CF75FD83A4CC")]
    public interface IMOIReportInstances
    {
        
        void Add(ReportInstance theReportInstance);
        
        void Item(int index, out ReportInstance reportInstance);
        
        int ItemCount { get; }
        
        void Remove(int index);
    }
    
    /// <summary>
    /// Location of one executed report. Compared with IMOIRSLocation, it adds row and column
    /// totals, XML and CSV results, and DisplayReportXML calls that take an XML string as their
    /// first argument.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2612C986-A581-4d82-8580-3AC94E168222")]
    public interface IMOIReportLocation
    {
        
        string ObjectID { get; }
        
        string Name { get; }
        
        string QueryString { get; }
        
        string MessageID { get; }

        int TotalColumns { get; }

        int TotalRows { get; }

        string PDFFileName { get; }

        void Delete(bool deletePersistence);

        void DisplayDefaultInExcel(out EnumMOIErrorStatus status);

        void GetDisplaySettings(out DisplaySettings displaySettings);
        
        void GetPrompts(out Prompts prompts);
        
        string GetPromptAnswerXMLString();
        
        void AnswerPrompt(ref Prompts prompts, out EnumMOIErrorStatus status);
        
        string GetPDFResults(out EnumMOIErrorStatus status);
        
        void Cancel();
        
        void GetReportResults(out EnumMOIErrorStatus status);

        bool RetrieveVisualizationResults(string selectedVisualization);
        
        /// <summary>
        /// Has a single signature rather than an overload pair, and it takes newSheet and
        /// keepDataWithChart, which the document display does not.
        /// </summary>
        void DisplayReportInExcel(
                    string sheetName,
                    string cellName,
                    bool changeCurrentLocation,
                    bool formatData,
                    EnumMOIDisplayType displayType,
                    bool newSheet,
                    bool keepDataWithChart,
                    out EnumMOIErrorStatus status);

        /// <summary>
        /// Same arguments as DisplayReportInExcel, with xmlResult added first.
        /// </summary>
        void DisplayReportXMLInExcel(
                    string xmlResult,
                    string sheetName,
                    string cellName,
                    bool changeCurrentLocation,
                    bool formatData,
                    EnumMOIDisplayType displayType,
                    bool newSheet,
                    bool keepDataWithChart,
                    out EnumMOIErrorStatus status);

        /// <summary>
        /// The PowerPoint display has no changeCurrentLocation flag, unlike the Excel one.
        /// </summary>
        void DisplayReportInPowerPoint(
                    EnumResultPlacement placementOption,
                    bool formatData,
                    EnumMOIDisplayType displayType,
                    bool keepDataWithChart,
                    out EnumMOIErrorStatus status);

        void DisplayDefaultInPowerPoint(out EnumMOIErrorStatus status);

        /// <summary>
        /// Same arguments as DisplayReportInPowerPoint, with xmlResult added first.
        /// </summary>
        void DisplayReportXMLInPowerPoint(
                    string xmlResult,
                    EnumResultPlacement placementOption,
                    bool formatData,
                    EnumMOIDisplayType displayType,
                    bool keepDataWithChart,
                    out EnumMOIErrorStatus status);
        
        /// <summary>
        /// The Word display takes only formatting arguments, with no placement or target location.
        /// </summary>
        void DisplayReportInWord(
                    bool formatData,
                    EnumMOIDisplayType displayType,
                    bool keepDataWithChart,
                    out EnumMOIErrorStatus status);

        void DisplayDefaultInWord(out EnumMOIErrorStatus status);

        void DisplayReportXMLInWord(
                    string xmlResult,
                    bool formatData,
                    EnumMOIDisplayType displayType,
                    bool keepDataWithChart,
                    out EnumMOIErrorStatus status);

        void CancelReport();

        /// <summary>
        /// Flag order matches the document location's RefreshReportDisplayPrompts, so both can be
        /// called the same way.
        /// </summary>
        void RefreshReportDisplayPrompts(bool showProgress, bool displayPrompts, bool changeCurrentLocation, bool runAsync, bool noCache, bool rePrompt, out Prompts prompts, out EnumMOIErrorStatus status);

        /// <summary>
        /// The two RefreshReport overloads differ only by noCache and rePrompt after runAsync.
        /// </summary>
        void RefreshReport(bool showProgress, bool changeCurrentLocation, bool runAsync, bool noCache, bool rePrompt, out EnumMOIErrorStatus status);

        void RefreshReport(bool showProgress, bool changeCurrentLocation, bool runAsync, out EnumMOIErrorStatus status);

        void RefreshDisplay(out EnumMOIErrorStatus status);

        /// <summary>
        /// Results come in several read-only forms: XML and CSV strings, each with a matching Path
        /// property, plus HTML.
        /// </summary>
        string ResultXML { get; }

        string ResultXMLPath { get; }

        string ResultHTML { get; }

        string ResultCSV { get; }

        string ResultCSVPath { get; }

        string ReportLocationID { get; }
        
        // Persistence
        
        void DeleteReport(bool deletePersistence);
        
        /// <summary>
        /// Takes no arguments; DeleteReport above takes the deletePersistence flag.
        /// </summary>
        void PersistReport();

        // Report Properties
        
        void GetReportProperties(out ReportProperties reportProperties);

        void GetExcelReportProperties(int pageIndex, out ExcelReportProperties reportProperties);
        
        void GetPowerPointReportProperties(out PowerPointReportProperties reportProperties);
        
        void GetWordReportProperties(out WordReportProperties reportProperties);
        
        void SaveReportProperties(ReportProperties reportProperties);

        void SaveExcelReportProperties(int pageIndex, ExcelReportProperties reportProperties);

        void SavePowerPointReportProperties(PowerPointReportProperties reportProperties);
        
        void SaveWordReportProperties(WordReportProperties reportProperties);
    }
    
    /// <summary>
    /// Holds ReportLocation items, and ItemCount gives the size.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1AEAC7F4-6AB6-4362-99E0-0D0397CFCDE2")]
    public interface IMOIReportLocations
    {
        
        void Add(ReportLocation theReportLocation);
        
        void Item(int index, out ReportLocation reportLocation);
        
        int ItemCount { get; }
        
        void Remove(int index);
    }
    
    /// <summary>
    /// Flat set of formatting, chart, Flash, CSV, page, server and login options. The read-only
    /// members carry values callers cannot set here, such as block and report identity and row and
    /// column counts.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5B345819-9A44-4757-A35F-F26FAD3441C1")]
    public interface IMOIReportProperties
    {
        
        bool ApplyBorder { get; set; }
        
        bool ApplyDateTimeFormatting { get; set; }
        
        /// <summary>
        /// Column widths and row heights use their own enums, while the other Apply options are
        /// bools.
        /// </summary>
        EnumApplyColumnWidths ApplyColumnWidths { get; set; }
        
        EnumApplyRowHeights ApplyRowHeights { get; set; }
        
        bool ApplyEVRELORChartFormats { get; set; }
        
        bool ApplyOutlineWebstyle { get; set; }
        
        MozartAddIn.EVRELORWebServices.EnumMWSAuthMode AuthMode { get; set; }
        
        bool AutoFilter { get; set; }
        
        bool AutoFitColumns { get; set; }
        
        bool AutoFitRows { get; set; }
        
        bool AutoGroup { get; set; }
        
        string BlockDisplayStatus { get; }
        
        int BlockID { get; }
        
        bool ChartAsImage { get; set; }
        
        bool ChartCreate2D { get; set; }
        
        bool ChartShowDataTable { get; set; }
        
        bool ChartShowLegendKey { get; set; }
        
        /// <summary>
        /// Columns and Rows are read-only, while DisplayColumns and DisplayRows below can be set.
        /// </summary>
        int Columns { get; }
        
        EnumGridAutoFormat CSVAutoFormat { get; set; }

        bool CSVFlatten { get; set; }

        int DisplayColumns { get; set; }

        int DisplayRows { get; set; }

        /// <summary>
        /// Most Flash file names and paths are read-only; FlashImagePath and
        /// FlashLocalizationFileName are the settable exceptions.
        /// </summary>
        string FlashAssetMapFileName { get; }

        string FlashControlPath { get; }

        string FlashDataFileName { get; }
        
        string FlashDataPath { get; }
        
        string FlashDefinitionFileName { get; }
        
        string FlashImagePath { get; set; }
        
        string FlashLocalizationFileName { get; set; }
        
        string FlashSWFFileName { get; }
        
        string FlashVars { get; }
        
        /// <summary>
        /// This option enum is nested in GridLayoutOptions, and StyleSharingMode below is nested in
        /// StyleManagementTools.
        /// </summary>
        GridLayoutOptions.EnumGridReportHeaderOptions GridReportHeaderOption { get; set; }

        bool IsFlashModeAllowed { get; }

        bool IsFormatted { get; set; }

        /// <summary>
        /// LastUpdated is a string, not a DateTime, like the creation and modification times on the
        /// report interfaces.
        /// </summary>
        string LastUpdated { get; }

        bool LockPersistence { get; set; }

        string LoginID { get; set; }

        bool OutlineMode { get; set; }

        bool PageHeadersCompactOn { get; set; }

        bool PageHeadersOn { get; set; }

        string PageName { get; }

        EnumPresentAs PresentAs { get; set; }

        string Project { get; set; }

        string ProjectSource { get; set; }

        int Rank { get; set; }

        EnumDisplayStatus ReportDisplayStatus { get; }

        string ReportPath { get; }
        
        string ReportName { get; }
        
        string ReportID { get; }
        
        int Rows { get; }
        
        /// <summary>
        /// Holds a VisualizationProperties object, while the report and document interfaces expose
        /// the default visualization only as a string.
        /// </summary>
        VisualizationProperties SelectedVisualization { get; set; }
        
        EnumRSLayoutRefreshOptions RSDocumentLayoutRefreshSelection { get; set; }
        
        EnumRSRefreshGroupBy RSDocumentGroupByRefreshSelection { get; set; }
        
        EnumRSChartDisplay RSDocumentChartDisplay { get; set; }
        
        string Server { get; set; }
        
        bool ShowAttributeForms { get; set; }
        
        bool ShowDataOnly { get; set; }
        
        bool ShowHeaderDescriptions { get; set; }
        
        StyleManagementTools.EnumShareStyles StyleSharingMode { get; set; }
        
        string StyleSharingName { get; set; }
        
        bool TrimWhitespace { get; set; }
        
        EnumPageByRefresh PageSelection { get; set; }
    }
    
    /// <summary>
    /// Declares the members shared by both location kinds, plus GetReportLocation and
    /// GetRSLocation, which hand out the report and document location types.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("9EF0F8FA-DBF9-43f5-B170-1B0ACDAAD6A9")]
    public interface IMOIReportingElement
    {
        
        string ObjectID { get; }
        
        string Name { get; }
        
        string QueryString { get; }
        
        /// <summary>
        /// PageCount is declared only here, not on either location interface.
        /// </summary>
        int PageCount { get; }

        string MessageID { get; }

        string PDFFileName { get; }

        void GetReportLocation(out ReportLocation reportLocation);

        void GetRSLocation(out RSLocation rsLocation);
        
        // Prompts

        string GetPromptAnswerXMLString();
        
        void GetDisplaySettings(out DisplaySettings displaySettings);
        
        string GetPDFResults(out EnumMOIErrorStatus status);
        
        /// <summary>
        /// Uses the same deletePersistence flag as the location interfaces' Delete.
        /// </summary>
        void Delete(bool deletePersistence);

        void DisplayDefaultInExcel(out EnumMOIErrorStatus status);

        void GetPrompts(out Prompts prompts);

        /// <summary>
        /// prompts is passed by ref, as on both location interfaces.
        /// </summary>
        void AnswerPrompt(ref Prompts prompts, out EnumMOIErrorStatus status);

        void Cancel();
        
        void RefreshReportDisplayPrompts(bool showProgress, bool displayPrompts, bool changeCurrentLocation, bool runAsync, bool noCache, bool rePrompt, out Prompts prompts, out EnumMOIErrorStatus status);
        
        /// <summary>
        /// Only the longer refresh signature is declared here, so callers always pass noCache and
        /// rePrompt.
        /// </summary>
        void RefreshReport(bool showProgress, bool changeCurrentLocation, bool runAsync, bool noCache, bool rePrompt, out EnumMOIErrorStatus status);
        
        void RefreshDisplay(out EnumMOIErrorStatus status);
        
        void GetReportResults(out EnumMOIErrorStatus status);
        
        // Persistence
        
        void Persist();
        
        // Report Options
        
        void GetReportProperties(out ReportProperties reportProperties);
        
        /// <summary>
        /// Excel properties again take a page index; the PowerPoint and Word ones do not.
        /// </summary>
        void GetExcelReportProperties(int pageIndex, out ExcelReportProperties reportProperties);
        
        void GetPowerPointReportProperties(out PowerPointReportProperties reportProperties);
        
        void GetWordReportProperties(out WordReportProperties reportProperties);
        
        void SaveReportProperties(ReportProperties reportProperties);
        
        void SaveExcelReportProperties(int pageIndex, ExcelReportProperties reportProperties);
        
        void SavePowerPointReportProperties(PowerPointReportProperties reportProperties);

        void SaveWordReportProperties(WordReportProperties reportProperties);
    }
    
    /// <summary>
    /// Elements can be fetched by index or by a GUID string, but removal is by GUID only.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E65EC236-C8DC-4980-9967-E48730D48317")]
    public interface IMOIReportingElements
    {
        
        /// <summary>
        /// The only Add in these collections that takes an extra argument, the merge flag.
        /// </summary>
        void Add(ReportingElement theReportingElement, bool merge);
        
        bool InList(ReportingElement reportingElement);

        void Item(int index, out ReportingElement reportingElement);

        /// <summary>
        /// Overloads the index form; this string overload matches the key that Remove takes.
        /// </summary>
        void Item(string guid, out ReportingElement reportingElement);
        
        int Count { get; }
        
        void Remove(string guid);
    }
    
    /// <summary>
    /// Report collection with the same ExecuteAndDisplayObjects signature as IMOIRSDocuments.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A30773EF-593F-41c3-BB1B-0193BC4F7741")]
    public interface IMOIReports
    {
        
        void Add(Report theReport);
        
        void Item(int index, out Report report);
        
        int Count { get; }
        
        void ExecuteAndDisplayObjects(ReportingElement prevLocation, EnumPresentAs presentAs, bool toHistory, bool noCache, bool rePrompt);

        void Remove(int index);
    }
    
    /// <summary>
    /// Pairs a web-service search restriction flag with a string value.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F6B12960-8344-4786-8F8E-E517F88080A7")]
    public interface IMOIRestriction
    {
        
        MozartAddIn.EVRELORWebServices.EnumMWSSearchRestriction Flag { get; set; }
        
        string Value { get; set; }
    }
    
    /// <summary>
    /// Add takes the Restriction class, while Item hands back the IMOIRestriction interface, so
    /// readers see only Flag and Value.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A416B94A-99BF-43ef-870A-0EDE87E32DD5")]
    public interface IMOIRestrictions
    {
        
        void Add(Restriction restriction);
        
        void Item(int index, out IMOIRestriction restriction);
        
        int Count { get; }
    }
    
    /// <summary>
    /// One saved set of prompt answers. Name, AnswerXML, Reuse and SaveOnExecution are settable,
    /// while GUID is read-only.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1FE5C724-0423-4871-8F7A-7E73106E6D0D")]
    public interface IMOISavedPromptAnswer
    {
        
        string Name { get; set; }
        
        string GUID { get; }
        
        bool SaveOnExecution { get; set; }
        
        string AnswerXML { get; set; }
        
        EnumPromptAnswerReuse Reuse { get; set; }
        
        /// <summary>
        /// Retrieve returns nothing, while Delete, Rename and Save each return a bool.
        /// </summary>
        void Retrieve();
        
        bool Delete();
        
        /// <summary>
        /// Takes only the new name; the answer being renamed is this object.
        /// </summary>
        bool Rename(string newName);
        
        bool Save();
    }
    
    /// <summary>
    /// Standard Item, Add, Remove and Count shape for saved answers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("766A2BC2-F0A7-4ea0-8986-5B8556AA35C1")]
    public interface IMOISavedPromptAnswers
    {
        
        void Item(int index, out SavedPromptAnswer savedPromptAnswer);
        
        void Add(SavedPromptAnswer theSavedAnswer);
        
        void Remove(int index);
        
        int Count { get; }
    }
}
