/*
 * Defines the settings a caller can read and write for a report result placed in an Excel
 * worksheet. These cover the placement cell and chart geometry, formatting switches, connection
 * details and display metadata. Members with only a getter are read-only to callers, so only the
 * implementing class can change them. Members with both accessors can be set from outside. Several
 * enum types come from the imported web-services namespace and one from StyleManagementTools, so
 * changes to those enums change this contract as well.
 */
using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    #region IMOIExcelReportProperties
    /// <summary>
    /// The GUID fixes this interface's identity for COM interop, so changing it breaks clients
    /// bound to the old ID.
    /// </summary>
    [Guid("FA6F860C-06D4-4112-8838-A1EFADCC91B0")]
    public interface IMOIExcelReportProperties
    {
        string Cell { get; set; }
        /// <summary>
        /// Chart data location, name, size and position are all read-only, so callers cannot move
        /// or resize the chart through this interface.
        /// </summary>
        string ChartDataCell { get; }
        string ChartDataSheetName { get; }
        double ChartHeight { get; }
        double ChartLeftPosition { get; }
        string ChartName { get; }
        double ChartTopPosition { get; }
        double ChartWidth { get; }

        new string WorksheetName { get; set; }
        /// <summary>
        /// The Apply and AutoFit switches below are independent booleans, and none of them depends
        /// on another in this contract.
        /// </summary>
        bool ApplyBorder { get; set; }
        bool ApplyDateTimeFormatting { get; set; }
        /// <summary>
        /// Column widths and row heights use enums rather than booleans like the switches around
        /// them, so each can take any value its enum defines.
        /// </summary>
        EnumApplyColumnWidths ApplyColumnWidths { get; set; }
        EnumApplyRowHeights ApplyRowHeights { get; set; }
        bool ApplyEVRELORChartFormats { get; set; }
        bool ApplyOutlineWebstyle { get; set; }
        EnumMWSAuthMode AuthMode { get; set; }
        bool AutoFilter { get; set; }
        bool AutoFitColumns { get; set; }
        bool AutoFitRows { get; set; }
		bool AutoGroup { get; set; }

        /// <summary>
        /// BlockDisplayStatus is a read-only string, while ReportDisplayStatus further down is a
        /// read-only enum.
        /// </summary>
        string BlockDisplayStatus { get; }
        int BlockID { get; }

        bool ChartAsImage { get; set; }
        bool ChartCreate2D { get; set; }
        bool ChartShowDataTable { get; set; } 
        bool ChartShowLegendKey { get; set; }

        new int Columns { get; }

        EnumGridAutoFormat CSVAutoFormat { get; set; }
        bool CSVFlatten { get; set; }

        new int DisplayColumns { get; set; }
        new int DisplayRows { get; set; }

        /// <summary>
        /// Among the Flash members, only FlashImagePath and FlashLocalizationFileName can be set;
        /// the other paths and file names are read-only.
        /// </summary>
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

        /// <summary>
        /// LoginID, together with Server, Project, ProjectSource and AuthMode, is settable, so each
        /// placed report carries its own connection details.
        /// </summary>
        string LoginID { get; set; }
        bool OutlineMode { get; set; }
        bool PageHeadersCompactOn { get; set; }
        bool PageHeadersOn { get; set; }
        new string PageName { get; }
        EnumPresentAs PresentAs { get; set; }

        string Project { get; set; }
        string ProjectSource { get; set; }

        /// <summary>
        /// Rank is a settable int, unlike the read-only Rows and Columns.
        /// </summary>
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
        /// Uses the sharing mode enum from StyleManagementTools rather than a BelraBex enum, so
        /// changing that enum changes this COM contract too.
        /// </summary>
        StyleManagementTools.EnumShareStyles StyleSharingMode { get; set; }
        string StyleSharingName { get; set; }
        bool TrimWhitespace { get; set; }
    }
    #endregion // IMOIExcelReportProperties
}
