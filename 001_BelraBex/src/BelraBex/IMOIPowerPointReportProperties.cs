/*
 * Holds the settings for a report result placed on a PowerPoint slide. After its first four
 * members, which are two name strings, the paste type and the slide number, the member list
 * repeats IMOIExcelReportProperties. It leaves out the cell, chart geometry and worksheet name.
 * Neither contract inherits from a shared base, so a setting added to one is not picked up by the
 * other.
 */
using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    #region IMOIPowerPointReportProperties
    [Guid("398755D1-194B-43ca-8A5F-9C18D7A35FE5")]
    public interface IMOIPowerPointReportProperties
    {
        /// <summary>
        /// DataIDName and IdentifyingName are read-only, so only the implementation sets them.
        /// </summary>
        string DataIDName { get; }
        string IdentifyingName { get; }
        /// <summary>
        /// PasteType is the only settable member among the four PowerPoint-specific ones.
        /// </summary>
        EnumPasteType PasteType { get; set; }
        /// <summary>
        /// SlideNumber is a read-only Int64, which is wider than the int used for BlockID and Rank.
        /// </summary>
        Int64 SlideNumber { get; }
        bool ApplyBorder { get; set; }
        bool ApplyDateTimeFormatting { get; set; }
        EnumApplyColumnWidths ApplyColumnWidths { get; set; }
        EnumApplyRowHeights ApplyRowHeights { get; set; }
        bool ApplyEVRELORChartFormats { get; set; }
        bool ApplyOutlineWebstyle { get; set; }
        EnumMWSAuthMode AuthMode { get; set; }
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
        /// Columns and Rows are read-only here, while DisplayColumns and DisplayRows can be set.
        /// </summary>
        new int Columns { get; }

        EnumGridAutoFormat CSVAutoFormat { get; set; }
        bool CSVFlatten { get; set; }

        new int DisplayColumns { get; set; }
        new int DisplayRows { get; set; }

        string FlashAssetMapFileName { get; }
        string FlashControlPath { get; }
        string FlashDataFileName { get; }
        string FlashDataPath { get; }
        string FlashDefinitionFileName { get; }
        string FlashImagePath { get; set; }
        string FlashLocalizationFileName { get; set; }
        string FlashSWFFileName { get; }
        bool IsFlashModeAllowed { get; }

        bool IsFormatted { get; set; }
        string LastUpdated { get; }
        bool LockPersistence { get; set; }

        string LoginID { get; set; }
        bool OutlineMode { get; set; }
        bool PageHeadersCompactOn { get; set; }
        bool PageHeadersOn { get; set; }
        new string PageName { get; }
        EnumPresentAs PresentAs { get; set; }

        string Project { get; set; }
        string ProjectSource { get; set; }

        new int Rank { get; set; }

        new EnumDisplayStatus ReportDisplayStatus { get; }
        new string ReportPath { get; }
        new string ReportName { get; }
        new string ReportID { get; }

        new int Rows { get; }

        string Server { get; set; }
        bool ShowAttributeForms { get; set; }
        bool ShowHeaderDescriptions { get; set; }
        /// <summary>
        /// This uses the same StyleManagementTools enum type as IMOIExcelReportProperties, so both
        /// contracts accept the same sharing modes.
        /// </summary>
        StyleManagementTools.EnumShareStyles StyleSharingMode { get; set; }
        string StyleSharingName { get; set; }
        bool TrimWhitespace { get; set; }
    }
    #endregion // IMOIPowerPointReportProperties
}
