/*
 * Declares, under a fixed GUID, the add-in's configuration options: Excel, PowerPoint and Word
 * layout and sizing, macro hooks, fetch and search sizes, proxy and web-service settings, logging,
 * and stored answers for recurring messages. Most numeric settings come as a read-write value plus
 * get-only Minimum and Maximum members. Chart and non-chart sizes are floats, while their bounds
 * are the decimal Scale limits at the end. As an interface it stores and checks nothing itself.
 * LoadFromFile and SaveToFile take no arguments, so the implementer decides where the settings
 * live.
 */
namespace BelraBex
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for MOIConfigOptions.
    /// </summary>
    [GuidAttribute("CF716E0C-1C49-4d4e-8032-A8416EB96267")]
    public interface IMOIConfigOptions
    {
        /// <summary>
        /// ApplyColumnWidths and ApplyRowHeights are typed as enums rather than bools, so their
        /// values are not on/off switches like most neighbours in this block.
        /// </summary>
        bool AllowBlankPassword{get;set;}
        EnumApplyColumnWidths ApplyColumnWidths {get;set;}
        bool ApplyDateTimeFormatting { get; set; }
        EnumApplyRowHeights ApplyRowHeights{get;set;}
        bool AutoFitColumnsGrid{get;set;}
        bool AutoFitRowsGrid{get;set;}
        bool AutoFilters{get;set;}
        bool AutoGroup{get;set;}
        bool AutoHistoryList{get;set;}
        bool AutoNTAuthentication{get;set;}
        bool ApplyBorder{get;set;}

        /// <summary>
        /// The six CSVAutoFormat flags that follow share this prefix, but the interface does not
        /// tie them to the enum. Any rule that one overrides the other lies with the implementer.
        /// </summary>
        EnumGridAutoFormat CSVAutoFormat{get;set;}
        bool CSVAutoFormatNumber{get;set;}
        bool CSVAutoFormatBorder{get;set;}
        bool CSVAutoFormatFont{get;set;}
        bool CSVAutoFormatPatterns{get;set;}
        bool CSVAutoFormatAlignment{get;set;}
        bool CSVAutoFormatWidthHeight{get;set;}
        bool CSVFormatOnRefresh{get;set;}
        bool CSVFlatten{get;set;}
        bool CSVRemoveExtraColumn{get;set;}

        /// <summary>
        /// DefaultDateFormat is a free string, and nothing here restricts its syntax.
        /// </summary>
        string DefaultDateFormat {get;set;}
        bool EnableLogging {get;set;}
        bool EventLateBinding{get;set;}

        /// <summary>
        /// This is the first of many settable ints with get-only Minimum and Maximum companions.
        /// The bounds have no setters, so callers can read them but not move them. Whether a value
        /// outside them is rejected or clamped depends on the implementer.
        /// </summary>
        int ExcelFetchInitialRowSize{get;set;}
        int ExcelFetchInitialRowSizeMinimum{get;}
        int ExcelFetchInitialRowSizeMaximum{get;}

        /// <summary>
        /// ExcelChartHeight and ExcelChartWidth are floats, but the Scale limits are decimal. C#
        /// has no implicit float-to-decimal conversion, so a comparison needs a cast, such as
        /// (decimal)2.5f against ScaleInchLimitMinimum.
        /// </summary>
        EnumScaleFixedSizeUnit ExcelChartFixedSizeUnit{get;set;}
        float ExcelChartHeight{get;set;}
        int ExcelChartHeightRatio{get;set;}
        bool ExcelChartLockAspectRatio{get;set;}
        bool ExcelChartRefreshUsingPersistedSize{get;set;}
        EnumScaleDisplayOption ExcelChartScaleOption{get;set;}
        float ExcelChartWidth{get;set;}
        int ExcelChartWidthRatio{get;set;}

        /// <summary>
        /// Placement is held separately for the first result, subsequent results and page-by
        /// results, and each uses EnumResultPlacement. Changing one leaves the other two as they
        /// were.
        /// </summary>
        EnumResultPlacement ExcelPlacementFirstResult{get;set;}
        EnumResultPlacement ExcelPlacementSubsequentResults {get;set;}
        EnumResultPlacement ExcelPlacementPageByResult{get;set;}

        int ExcelPlacementVerticalLayout{get;set;}
        int ExcelPlacementVerticalLayoutMaximum{get;}
        int ExcelPlacementVerticalLayoutMinimum{get;}

        /// <summary>
        /// The below-rows and right-columns offsets are separate counts, and each has its own
        /// bounds pair.
        /// </summary>
        int ExcelPlacementSubsequentBelowRows{get;set;}
        int ExcelPlacementSubsequentBelowRowsMinimum{get;}
        int ExcelPlacementSubsequentBelowRowsMaximum{get;}

        int ExcelPlacementSubsequentRightColumns{get;set;}
        int ExcelPlacementSubsequentRightColumnsMinimum{get;}
        int ExcelPlacementSubsequentRightColumnsMaximum{get;}

        /// <summary>
        /// Excel has its own row, column and page result limits. PowerPoint and Word repeat the
        /// same triple with their own bounds, so changing one application's limit does not carry to
        /// the others.
        /// </summary>
        int ExcelResultRowLimit{get;set;}
        int ExcelResultRowLimitMinimum{get;}
        int ExcelResultRowLimitMaximum{get;}

        int ExcelResultColumnLimit{get;set;}
        int ExcelResultColumnLimitMinimum{get;}
        int ExcelResultColumnLimitMaximum{get;}

        int ExcelResultPageLimit{get;set;}
        int ExcelResultPageLimitMinimum{get;}
        int ExcelResultPageLimitMaximum{get;}

        int ExcelFetchCellSize{get;set;}
        int ExcelFetchCellSizeMinimum{get;}
        int ExcelFetchCellSizeMaximum{get;}

        /// <summary>
        /// Flash height and width share a single ExcelFlashSizeLimitMinimum and Maximum pair, so
        /// both dimensions have only this one range to be checked against.
        /// </summary>
        EnumFlashDisplay ExcelFlashDisplay{get;set;}
        EnumFlashRetrieval FlashOtherFilesToRetrieve{get;set;}
        int ExcelFlashHeight{get;set;}
        int ExcelFlashWidth{get;set;}
        int ExcelFlashSizeLimitMinimum{get;}
        int ExcelFlashSizeLimitMaximum{get;}
        /// <summary>
        /// ExcelFormatLocale is an int while Locale is a string. ExplicitExcelFormatLocale and
        /// ExplicitLocale are separate flags, so converting between them needs a mapping the
        /// interface does not give.
        /// </summary>
        int ExcelFormatLocale{get;set;}

        /// <summary>
        /// Macro hooks are pairs of a bool Run flag and a string macro name, for pre-execute,
        /// pre-display and post-display, and each pair repeats with an RS suffix.
        /// ExcelMacroCancelOnError is one flag for the whole set. PowerPoint and Word repeat these
        /// same thirteen members under their own prefixes.
        /// </summary>
        bool ExcelMacroRunPreExecute{get;set;}
        string ExcelMacroPreExecute{get;set;}
        bool ExcelMacroRunPreDisplay{get;set;}
        string ExcelMacroPreDisplay{get;set;}
        bool ExcelMacroRunPostDisplay{get;set;}
        string ExcelMacroPostDisplay{get;set;}
        bool ExcelMacroRunPreExecuteRS{get;set;}
        string ExcelMacroPreExecuteRS{get;set;}
        bool ExcelMacroRunPreDisplayRS{get;set;}
        string ExcelMacroPreDisplayRS{get;set;}
        bool ExcelMacroRunPostDisplayRS{get;set;}
        string ExcelMacroPostDisplayRS{get;set;}
        bool ExcelMacroCancelOnError{get;set;}

        EnumExcelSheetNaming ExcelSheetNaming{get;set;}

        bool ExplicitLocale{get;set;}
        bool ExplicitExcelFormatLocale{get;set;}
        bool FormatResults{get;set;}
        bool FormatOnRefresh{get;set;}

        /// <summary>
        /// The three Flash path strings each have a matching FlashTrust flag: control path with
        /// FlashTrustFlashPath, image with image, and data with data.
        /// </summary>
        string FlashControlPath{get;set;}
        string FlashImagePath{get;set;}
        string FlashDataPath{get;set;}
        bool SaveFlashData{get;set;}
        bool FlashTrustFlashPath{get;set;}
        bool FlashTrustImagePath{get;set;}
        bool FlashTrustDataPath{get;set;}

        bool FullWebServicesErrors{get;set;}
        bool GetQueryString{get;set;}

        /// <summary>
        /// These GridFormat flags repeat five of the CSVAutoFormat flag names, all except
        /// WidthHeight.
        /// </summary>
        bool GridFormatNumber{get;set;}
        bool GridFormatBorder{get;set;}
        bool GridFormatFont{get;set;}
        bool GridFormatPatterns{get;set;}
        bool GridFormatAlignment{get;set;}

        /// <summary>
        /// GridLayoutDefinition uses an enum nested in GridLayoutOptions. StyleSharingMode below
        /// uses one nested in StyleManagementTools, so both types must be qualified by their outer
        /// names.
        /// </summary>
        GridLayoutOptions.EnumGridReportHeaderOptions GridLayoutDefinition{get;set;}
        bool GridOnly_ShowDataOnly{get;set;}
        bool HistoryListUnreadOnly{get;set;}

        /// <summary>
        /// Both fetch settings share the EnumDataFetch type, so one value can be copied to the
        /// other without conversion.
        /// </summary>
        EnumDataFetch IncrementalFetchMode{get;set;}
        EnumDataFetch IncrementalFetchRefreshMode{get;set;}

        bool KeepPlaceHolder{get;set;}
        bool ListRequiredPromptsFirst{get;set;}

        bool LoadInExcel{get;set;}
        bool LoadInPowerPoint{get;set;}
        bool LoadInWord{get;set;}

        string Locale{get;set;}
        bool LockPersistence{get;set;}
        string LogFileDirectory {get;set;}
        bool LogToScreen {get;set;}

        /// <summary>
        /// MaximumConcurrentReports is bounded like the other ints, by its get-only Minimum and
        /// Maximum.
        /// </summary>
        int MaximumConcurrentReports {get;set;}
        int MaximumConcurrentReportsMinimum {get;}
        int MaximumConcurrentReportsMaximum {get;}

        /// <summary>
        /// There are ten Message settings, and each holds an EnumDialogQuestionAnswers value for
        /// one named message.
        /// </summary>
        EnumDialogQuestionAnswers MessageDisplayNoData { get; set; }
        EnumDialogQuestionAnswers MessagePersistPartialReport { get; set; }
        EnumDialogQuestionAnswers MessageDisplayPageOverLimit { get; set; }
        EnumDialogQuestionAnswers MessageDisplayResultOverLimit { get; set; }
        EnumDialogQuestionAnswers MessageRecreateMissingWorksheet { get; set; }
        EnumDialogQuestionAnswers MessageCancelAllPrompt { get; set; }
        EnumDialogQuestionAnswers MessageContinueDelete { get; set; }
        EnumDialogQuestionAnswers MessageWarningMissingFlashFiles { get; set; }
        EnumDialogQuestionAnswers MessageCloseDocumentForPackageUtility { get; set; }
        EnumDialogQuestionAnswers MessageConfirmDeletion { get; set; }

        bool MultipleOutlines{get;set;}

        EnumChartAutoScale OfficeChartAutoScale{get;set;}
        bool OfficeChartAlwaysUseDefaultType{get;set;}
        bool OfficeChartCreate2D{get;set;}
        bool OfficeChartFootnoteInTitle{get;set;}
        EnumChartImageType OfficeChartImagesType{get;set;}
        bool OfficeChartImages{get;set;}
        bool OfficeChartShowDataTable{get;set;}
        bool OfficeChartShowLegendKey{get;set;}

        /// <summary>
        /// OfficeChartWidth and OfficeChartHeight are ints with their own bounds pairs, unlike the
        /// float chart sizes of Excel, PowerPoint and Word, which use the decimal Scale limits.
        /// </summary>
        int OfficeChartWidth{get;set;}
        int OfficeChartWidthMinimum{get;}
        int OfficeChartWidthMaximum{get;}

        int OfficeChartHeight{get;set;}
        int OfficeChartHeightMinimum{get;}
        int OfficeChartHeightMaximum{get;}

        bool OfficeChartRefreshFormatting{get;set;}
        EnumOfficeChartType OfficeChartType{get;set;}

        bool OfficeMUIInstalled{get;set;}

        /// <summary>
        /// PageSelection is typed EnumPageBy and PageRefresh is typed EnumPageByRefresh, so the two
        /// are different enum types.
        /// </summary>
        bool PageHeaderDisplay { get; set; }
        bool PageHeaderCompactDisplay { get; set; }
        EnumPageBy PageSelection{get;set;}
        EnumPageByRefresh PageRefresh{get;set;}

        /// <summary>
        /// The five RS settings each have their own enum type, so none can be assigned to another.
        /// </summary>
        EnumRSLayoutOptions RSLayoutSelection{get;set;}
        EnumRSLayoutRefreshOptions RSLayoutRefresh{get;set;}
        EnumRSGroupingOptions RSGrouping{get;set;}
        EnumRSChartDisplay RSChartDisplay{get;set;}
        EnumRSRefreshGroupBy RSRefreshGroupBy{get;set;}

        bool PersistLayout{get;set;}
        bool PersistLoginID{get;set;}
        bool PersistSmartTagLoginID{get;set;}

        EnumPivotTableAutoFormat PivotTableAutoFormat{get;set;}
        bool PivotTableClientCursor{get;set;}
        EnumPivotTableLayout PivotTableLayout{get;set;}
        bool PivotTableShowItemWithNoData{get;set;}

        /// <summary>
        /// The PowerPoint chart block has ten members. It repeats the Excel chart sizing members
        /// and adds NotExceedSlide with an int percent. The non-chart block after it repeats all
        /// ten for non-chart output.
        /// </summary>
        float PowerPointChartHeight{get;set;}
        float PowerPointChartWidth{get;set;}
        EnumScaleFixedSizeUnit PowerPointChartFixedSizeUnit{get;set;}
        EnumScaleDisplayOption PowerPointChartScaleOption{get;set;}
        int PowerPointChartWidthRatio{get;set;}
        int PowerPointChartHeightRatio{get;set;}
        bool PowerPointChartLockAspectRatio{get;set;}
        bool PowerPointChartNotExceedSlide{get;set;}
        int PowerPointChartNotExceedSlidePercent{get;set;}
        bool PowerPointChartRefreshUsingPersistedSize{get;set;}

        float PowerPointNonChartHeight{get;set;}
        float PowerPointNonChartWidth{get;set;}
        EnumScaleFixedSizeUnit PowerPointNonChartFixedSizeUnit{get;set;}
        EnumScaleDisplayOption PowerPointNonChartScaleOption{get;set;}
        int PowerPointNonChartWidthRatio{get;set;}
        int PowerPointNonChartHeightRatio{get;set;}
        bool PowerPointNonChartLockAspectRatio{get;set;}
        bool PowerPointNonChartNotExceedSlide{get;set;}
        int PowerPointNonChartNotExceedSlidePercent{get;set;}
        bool PowerPointNonChartRefreshUsingPersistedSize{get;set;}

        /// <summary>
        /// Single and multiple results each have their own placement, and both use
        /// EnumResultPlacement.
        /// </summary>
        EnumResultPlacement PowerPointPlacementResult{get;set;}
        EnumResultPlacement PowerPointMultiplePlacementResult{get;set;}

        /// <summary>
        /// PowerPoint keeps Result row, column and page limits apart from the Display row and
        /// column limits further down, and each has its own bounds.
        /// </summary>
        int PowerPointResultRowLimit{get;set;}
        int PowerPointResultRowLimitMinimum{get;}
        int PowerPointResultRowLimitMaximum{get;}

        int PowerPointResultColumnLimit{get;set;}
        int PowerPointResultColumnLimitMinimum{get;}
        int PowerPointResultColumnLimitMaximum{get;}

        int PowerPointResultPageLimit{get;set;}
        int PowerPointResultPageLimitMinimum{get;}
        int PowerPointResultPageLimitMaximum{get;}

        int PowerPointDisplayRowLimit{get;set;}
        int PowerPointDisplayRowLimitMinimum{get;}
        int PowerPointDisplayRowLimitMaximum{get;}

        int PowerPointDisplayColumnLimit{get;set;}
        int PowerPointDisplayColumnLimitMinimum{get;}
        int PowerPointDisplayColumnLimitMaximum{get;}

        /// <summary>
        /// As in Excel, the Flash height and width share one size-limit pair.
        /// </summary>
        int PowerPointFlashHeight{get;set;}
        int PowerPointFlashWidth{get;set;}
        int PowerPointFlashSizeLimitMinimum{get;}
        int PowerPointFlashSizeLimitMaximum{get;}

        EnumPasteType PowerPointGridPasteType{get;set;}

        /// <summary>
        /// Horizontal and vertical position each combine a reference enum, a float offset and that
        /// offset's own size unit. CenterOnSlide and RefreshUsingPersistedLocation are separate
        /// flags beside them.
        /// </summary>
        EnumReferencePosition PowerPointPositionHorizontalFrom{get;set;}
        float PowerPointPositionHorizontalOffset{get;set;}
        EnumScaleFixedSizeUnit PowerPointPositionHorizontalOffsetSizeUnit{get;set;}
        EnumReferencePosition PowerPointPositionVerticalFrom{get;set;}
        float PowerPointPositionVerticalOffset{get;set;}
        EnumScaleFixedSizeUnit PowerPointPositionVerticalOffsetSizeUnit{get;set;}
        bool PowerPointPositionRefreshUsingPersistedLocation{get;set;}
        bool PowerPointPositionCenterOnSlide{get;set;}

        bool PowerPointMacroRunPreExecute{get;set;}
        string PowerPointMacroPreExecute{get;set;}
        bool PowerPointMacroRunPreDisplay{get;set;}
        string PowerPointMacroPreDisplay{get;set;}
        bool PowerPointMacroRunPostDisplay{get;set;}
        string PowerPointMacroPostDisplay{get;set;}
        bool PowerPointMacroRunPreExecuteRS{get;set;}
        string PowerPointMacroPreExecuteRS{get;set;}
        bool PowerPointMacroRunPreDisplayRS{get;set;}
        string PowerPointMacroPreDisplayRS{get;set;}
        bool PowerPointMacroRunPostDisplayRS{get;set;}
        string PowerPointMacroPostDisplayRS{get;set;}
        bool PowerPointMacroCancelOnError{get;set;}

        EnumPresentAs PresentationType{get;set;}
        /// <summary>
        /// ProductName has no setter, so callers can only read it.
        /// </summary>
        string ProductName { get; }

        int PromptElementFetchSize{get;set;}
        int PromptElementFetchSizeMinimum{get;}
        int PromptElementFetchSizeMaximum{get;}

        bool PromptRenameMessageAllowed{get;set;}
        bool PromptReuseAnswers{get;set;}
        bool PromptShareAnswers{get;set;}
        bool PromptUseDefault{get;set;}

        /// <summary>
        /// ProxyPort is an int with no Minimum or Maximum members, unlike most ints here.
        /// </summary>
        string ProxyAddress{get;set;}
        bool ProxyBypassLocal{get;set;}
        int ProxyPort{get;set;}
        bool ProxyUseDefault{get;set;}
        bool ProxyUseProxy{get;set;}

        bool QuietMode {get;set;}
        bool ReconnectSession{get;set;}
        bool RefreshOnOpen{get;set;}
        bool RefreshOnOpenPrompt{get;set;}
        bool ReportDetailsDisplay{get;set;}
        bool ReportDetailsComments{get;set;}

        /// <summary>
        /// SaveReportXMLPath sits beside the SaveReportXML flag as a separate string.
        /// </summary>
        bool RSUseOOXML { get; set; }
        bool SaveReportXML { get; set; }
        string SaveReportXMLPath{get;set;}

        /// <summary>
        /// The search object limit and fetch size are independent bounded ints.
        /// </summary>
        int SearchObjectsLimit{get;set;}
        int SearchObjectsLimitMinimum{get;}
        int SearchObjectsLimitMaximum{get;}

        int SearchObjectsFetchSize{get;set;}
        int SearchObjectsFetchSizeMinimum{get;}
        int SearchObjectsFetchSizeMaximum{get;}

        bool ServerTimeZone{get;set;}
        bool ShowAttributeFormHeaders{get;set;}
        bool ShowCreateObjects{get;set;}
        bool ShowHeaderDescriptions{get;set;}
        bool ShowLoadedProjectsBeforeLogin{get;set;}
        bool ShowProjectsFromAllServers{get;set;}

        StyleManagementTools.EnumShareStyles StyleSharingMode{get;set;}
        string StyleSharingGroupName{get;set;}

        bool TrimWhitespace{get;set;}
        bool UseProjectNameToConnect{get;set;}
        bool UseProjectSourceNameToConnect{get;set;}
        bool UseStyles{get;set;}
        bool WebOutlineStyle{get;set;}
        bool WebPromptStyle{get;set;}

        /// <summary>
        /// The three web-service timing ints are each bounded. The interface does not state their
        /// units, so any conversion must follow the implementer.
        /// </summary>
        int WebServicesExecuteTimeout{get;set;}
        int WebServicesExecuteTimeoutMinimum{get;}
        int WebServicesExecuteTimeoutMaximum{get;}

        int WebServicesBrowseTimeout{get;set;}
        int WebServicesBrowseTimeoutMinimum{get;}
        int WebServicesBrowseTimeoutMaximum{get;}

        int WebServicesResultPollingTimer{get;set;}
        int WebServicesResultPollingTimerMinimum{get;}
        int WebServicesResultPollingTimerMaximum{get;}

        /// <summary>
        /// WebServicesURL and WebURL are separate strings, and setting one leaves the other
        /// unchanged.
        /// </summary>
        string WebServicesURL{get;set;}
        string WebURL{get;set;}

        /// <summary>
        /// WordGridPasteType shares EnumPasteType with PowerPointGridPasteType, so the two accept
        /// the same values.
        /// </summary>
        EnumPasteType WordGridPasteType{get;set;}

        int WordResultRowLimit{get;set;}
        int WordResultRowLimitMinimum{get;}
        int WordResultRowLimitMaximum{get;}

        int WordResultColumnLimit{get;set;}
        int WordResultColumnLimitMinimum{get;}
        int WordResultColumnLimitMaximum{get;}

        int WordResultPageLimit{get;set;}
        int WordResultPageLimitMinimum{get;}
        int WordResultPageLimitMaximum{get;}

        /// <summary>
        /// WordDisplayRow and WordDisplayColumn drop the Limit suffix used by the PowerPoint
        /// display members, though each still has Minimum and Maximum bounds.
        /// </summary>
        int WordDisplayRow{get;set;}
        int WordDisplayRowMinimum{get;}
        int WordDisplayRowMaximum{get;}

        int WordDisplayColumn{get;set;}
        int WordDisplayColumnMinimum{get;}
        int WordDisplayColumnMaximum{get;}

        int WordFlashHeight{get;set;}
        int WordFlashWidth{get;set;}
        int WordFlashSizeLimitMinimum{get;}
        int WordFlashSizeLimitMaximum{get;}

        float WordChartHeight{get;set;}
        float WordChartWidth{get;set;}
        EnumScaleFixedSizeUnit WordChartFixedSizeUnit{get;set;}
        EnumScaleDisplayOption WordChartScaleOption{get;set;}
        int WordChartWidthRatio{get;set;}
        int WordChartHeightRatio{get;set;}
        bool WordChartLockAspectRatio{get;set;}
        /// <summary>
        /// The Word chart and non-chart blocks use NotExceedPage with a percent, where PowerPoint
        /// uses NotExceedSlide.
        /// </summary>
        bool WordChartNotExceedPage{get;set;}
        int WordChartNotExceedPagePercent{get;set;}
        bool WordChartRefreshUsingPersistedSize{get;set;}

        float WordNonChartHeight{get;set;}
        float WordNonChartWidth{get;set;}
        EnumScaleFixedSizeUnit WordNonChartFixedSizeUnit{get;set;}
        EnumScaleDisplayOption WordNonChartScaleOption{get;set;}
        int WordNonChartWidthRatio{get;set;}
        int WordNonChartHeightRatio{get;set;}
        bool WordNonChartLockAspectRatio{get;set;}
        bool WordNonChartNotExceedPage{get;set;}
        int WordNonChartNotExceedPagePercent{get;set;}
        bool WordNonChartRefreshUsingPersistedSize{get;set;}

        bool WordMacroRunPreExecute{get;set;}
        string WordMacroPreExecute{get;set;}
        bool WordMacroRunPreDisplay{get;set;}
        string WordMacroPreDisplay{get;set;}
        bool WordMacroRunPostDisplay{get;set;}
        string WordMacroPostDisplay{get;set;}
        bool WordMacroRunPreExecuteRS{get;set;}
        string WordMacroPreExecuteRS{get;set;}
        bool WordMacroRunPreDisplayRS{get;set;}
        string WordMacroPreDisplayRS{get;set;}
        bool WordMacroRunPostDisplayRS{get;set;}
        string WordMacroPostDisplayRS{get;set;}
        bool WordMacroCancelOnError{get;set;}

        /// <summary>
        /// Neither method takes a path or a stream, so where settings are read and written is fixed
        /// by the implementer.
        /// </summary>
        void LoadFromFile();
        void SaveToFile();

        /// <summary>
        /// The decimal scale bounds come in one pair per unit name: ratio, inch, centimeter, point,
        /// pixel and cell. The float sizes above must be cast to decimal before they are compared
        /// with these.
        /// </summary>
        decimal ScaleRatioLimitMinimum { get; }
        decimal ScaleRatioLimitMaximum { get; }
        decimal ScaleInchLimitMinimum { get; }
        decimal ScaleInchLimitMaximum { get; }
        decimal ScaleCentimeterLimitMinimum { get; }
        decimal ScaleCentimeterLimitMaximum { get; }
        decimal ScalePointLimitMinimum { get; }
        decimal ScalePointLimitMaximum { get; }
        decimal ScalePixelLimitMinimum { get; }
        decimal ScalePixelLimitMaximum { get; }
        decimal ScaleCellLimitMinimum { get; }
        decimal ScaleCellLimitMaximum { get; }
	}
}
