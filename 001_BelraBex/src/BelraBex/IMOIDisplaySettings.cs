/*
 * Declares, under a fixed GUID, a smaller set of display settings for grids, charts, page headers
 * and report details. Some names match IMOIConfigOptions exactly, such as TrimWhitespace,
 * ApplyColumnWidths, AutoGroup, ApplyBorder, LockPersistence and ApplyDateTimeFormatting. Others
 * differ in wording, such as GridAutoFitColumns against AutoFitColumnsGrid, so copying values
 * between the two goes member by member.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Drawing.Design;




namespace BelraBex
{
	/// <summary>
	/// Summary description for MOIDisplaySettings.
	/// </summary>
	[GuidAttribute("51FD57B0-1E76-49db-8C9A-9DCAD0191790")]
	public interface IMOIDisplaySettings
	{
		bool ApplyEVRELORFormats{get;set;}

		bool ApplyEVRELORChartFormats{get;set;}

		bool GridOutlineWebstyle{get;set;}

		bool TrimWhitespace {get;set;}

		bool GridShowHeaderDescriptions{get;set;}
        
		bool GridAutoFitColumns{get;set;}
        
		bool GridAutoFitRows{get;set;}

		EnumApplyColumnWidths ApplyColumnWidths {get;set;}

		bool AutoFilter{get;set;}

		bool ApplyBorder{get;set;}

		bool OutlineMode{get;set;}

		bool AutoGroup{get;set;}
        
		EnumGridAutoFormat GridAutoFormat {get;set;}

		bool FlattenQuickGrid{get;set;}

		bool RemoveExtraColumnQuickGrid{get;set;}

		/// <summary>
		/// ChartAsImage has only a getter while ChartImageType can be set, so through this
		/// interface callers can read the image flag but not change it.
		/// </summary>
		bool ChartAsImage{get;}

		EnumChartImageType ChartImageType{get;set;}
        
		bool ChartDisplayFootnoteInTitle{get;set;}
        
		bool ChartShowDataTable{get;set;}
        
		bool ChartShowLegendKey{get;set;}

		EnumPresentAs PresentAs{get;set;}
        
		bool LockPersistence{get;set;}
        
		bool ReportDetailsInComments{get;set;}
        
		bool ReportDetailsOn{get;set;}
        
		bool PageHeadersOn{get;set;}
        
		bool PageHeadersCompactOn{get;set;}
        
		EnumPageByRefresh PageSelection{get;set;}

		bool ApplyDateTimeFormatting {get;set;}
	}
}
