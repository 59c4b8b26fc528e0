/*
 * Holds the sizing, scaling, positioning and paste options for placing a result on a PowerPoint
 * slide, with parallel sets for charts and for other content. The constructor fills every field
 * from Kernel.ConfigOptions when the object is created. As a result, later edits to those options
 * don't reach the numeric and boolean values of an existing instance. Callers then adjust one
 * instance through the property setters. SetPasteDefault can be called again to reset the paste
 * type for another presentation mode. No member checks ranges, so values are whatever the
 * configuration or the caller supplies.
 */
using System;

namespace BelraBex
{
	public class PowerPointDisplaySettings
	{
		private EnumPasteType _pasteType;
		/// <summary>
		/// Fetch sizes are filled from the PowerPointDisplayRow/ColumnLimit options. The max
		/// display pair comes from the PowerPointResultRow/ColumnLimit options instead.
		/// </summary>
		private Int32 _fetchSizeRows;
		private Int32 _fetchSizeColumns;
		private Int32 _maxDisplayRows;
		private Int32 _maxDisplayColumns;

		/// <summary>
		/// In the chart group, fixed sizes are floats measured in _graphFixedSizeUnit, while the
		/// ratios are whole numbers, so a fractional ratio can't be stored.
		/// </summary>
		private EnumScaleDisplayOption _graphDisplayOption;
		private float _graphFixedWidth;
		private float _graphFixedHeight;
		private EnumScaleFixedSizeUnit _graphFixedSizeUnit;
		private Int32 _graphHeightRatio;
		private Int32 _graphWidthRatio;
		private bool _graphLockAspectRatio;
		/// <summary>
		/// _graphNotExceedSlide is a switch and _graphNotExceedSlidePercent is an integer stored
		/// beside it. The two are independent, so the percent keeps its configured value even when
		/// the switch is off.
		/// </summary>
		private bool _graphNotExceedSlide;
		private Int32 _graphNotExceedSlidePercent;
		private Boolean _graphRefreshUsingPersistedSize;

		/// <summary>
		/// The non-chart group mirrors the chart group field for field and is read from the
		/// PowerPointNonChart options.
		/// </summary>
		private EnumScaleDisplayOption _nonGraphDisplayOption;
		private float _nonGraphFixedWidth;
		private float _nonGraphFixedHeight;
		private EnumScaleFixedSizeUnit _nonGraphFixedSizeUnit;
		private Int32 _nonGraphHeightRatio;
		private Int32 _nonGraphWidthRatio;
		private bool _nonGraphLockAspectRatio;
		private bool _nonGraphNotExceedSlide;
		private Int32 _nonGraphNotExceedSlidePercent;
		private Boolean _nonGraphRefreshUsingPersistedSize;
	
		/// <summary>
		/// Each axis has its own reference position, float offset and unit, so horizontal and
		/// vertical offsets may use different units.
		/// </summary>
		private EnumReferencePosition _horizontalFrom;
		private float _horizontalOffset;
		private EnumScaleFixedSizeUnit _horizontalOffsetSizeUnit;
		private EnumReferencePosition _verticalFrom;
		private float _verticalOffset;
		private EnumScaleFixedSizeUnit _verticalOffsetSizeUnit;
		/// <summary>
		/// These two switches are copied from the configuration like the offsets. This class
		/// doesn't decide how they combine with the offsets.
		/// </summary>
		private bool _refreshUsingPersistedLocation;
		private bool _centerOnSlide;

		/// <summary>
		/// presentAs only decides the initial paste type. Every other field is the same for any
		/// presentation mode.
		/// </summary>
		public PowerPointDisplaySettings(EnumPresentAs presentAs)
		{

			_maxDisplayRows=Kernel.ConfigOptions.PowerPointResultRowLimit;
			_maxDisplayColumns=Kernel.ConfigOptions.PowerPointResultColumnLimit;
			// The paste-type rule lives in SetPasteDefault, so the constructor and later callers
			// apply the same choice.
			this.SetPasteDefault(presentAs);
			_fetchSizeColumns=Kernel.ConfigOptions.PowerPointDisplayColumnLimit;
			_fetchSizeRows=Kernel.ConfigOptions.PowerPointDisplayRowLimit;

			// Each fixed size is loaded together with its unit field. Changing one through the
			// setters without the other changes what the stored number means.
			_graphDisplayOption=Kernel.ConfigOptions.PowerPointChartScaleOption;
			_graphFixedWidth=Kernel.ConfigOptions.PowerPointChartWidth;
			_graphFixedHeight=Kernel.ConfigOptions.PowerPointChartHeight;
			_graphFixedSizeUnit=Kernel.ConfigOptions.PowerPointChartFixedSizeUnit;
			_graphWidthRatio=Kernel.ConfigOptions.PowerPointChartWidthRatio;
			_graphHeightRatio=Kernel.ConfigOptions.PowerPointChartHeightRatio;
			_graphLockAspectRatio=Kernel.ConfigOptions.PowerPointChartLockAspectRatio;
			_graphNotExceedSlide=Kernel.ConfigOptions.PowerPointChartNotExceedSlide;
			_graphNotExceedSlidePercent=Kernel.ConfigOptions.PowerPointChartNotExceedSlidePercent;
			_graphRefreshUsingPersistedSize=Kernel.ConfigOptions.PowerPointChartRefreshUsingPersistedSize;

			_nonGraphDisplayOption=Kernel.ConfigOptions.PowerPointNonChartScaleOption;
			_nonGraphFixedWidth=Kernel.ConfigOptions.PowerPointNonChartWidth;
			_nonGraphFixedHeight=Kernel.ConfigOptions.PowerPointNonChartHeight;
			_nonGraphFixedSizeUnit=Kernel.ConfigOptions.PowerPointNonChartFixedSizeUnit;
			_nonGraphWidthRatio=Kernel.ConfigOptions.PowerPointNonChartWidthRatio;
			_nonGraphHeightRatio=Kernel.ConfigOptions.PowerPointNonChartHeightRatio;
			_nonGraphLockAspectRatio=Kernel.ConfigOptions.PowerPointNonChartLockAspectRatio;
			_nonGraphNotExceedSlide=Kernel.ConfigOptions.PowerPointNonChartNotExceedSlide;
			_nonGraphNotExceedSlidePercent=Kernel.ConfigOptions.PowerPointNonChartNotExceedSlidePercent;
			_nonGraphRefreshUsingPersistedSize=Kernel.ConfigOptions.PowerPointNonChartRefreshUsingPersistedSize;

			_horizontalFrom=Kernel.ConfigOptions.PowerPointPositionHorizontalFrom;
			_horizontalOffset=Kernel.ConfigOptions.PowerPointPositionHorizontalOffset;
			_horizontalOffsetSizeUnit=Kernel.ConfigOptions.PowerPointPositionHorizontalOffsetSizeUnit;
			_verticalFrom=Kernel.ConfigOptions.PowerPointPositionVerticalFrom;
			_verticalOffset=Kernel.ConfigOptions.PowerPointPositionVerticalOffset;
			_verticalOffsetSizeUnit=Kernel.ConfigOptions.PowerPointPositionVerticalOffsetSizeUnit;

			_refreshUsingPersistedLocation=Kernel.ConfigOptions.PowerPointPositionRefreshUsingPersistedLocation;
			_centerOnSlide=Kernel.ConfigOptions.PowerPointPositionCenterOnSlide;

		}

		/// <summary>
		/// The public setters let a caller override the configured defaults for one placement
		/// without touching Kernel.ConfigOptions.
		/// </summary>
		public EnumPasteType PasteType
		{
			get{return _pasteType;}
			set {_pasteType=value;}
		}
		public Int32 FetchSizeRows
		{
			get{return _fetchSizeRows;}
			set {_fetchSizeRows=value;}
		}
		public Int32 FetchSizeColumns
		{
			get{return _fetchSizeColumns;}
			set {_fetchSizeColumns=value;}
		}
		/// <summary>
		/// MaxDisplayRows and MaxDisplayColumns are independent of the fetch sizes, and nothing
		/// here keeps one below the other.
		/// </summary>
		public Int32 MaxDisplayRows
		{
			get{return _maxDisplayRows;}
			set {_maxDisplayRows=value;}
		}
		public Int32 MaxDisplayColumns
		{
			get{return _maxDisplayColumns;}
			set {_maxDisplayColumns=value;}
		}
		/// <summary>
		/// Six chart-bearing modes get PowerPointChartPasteType, and any other value gets
		/// PowerPointGridPasteType. Calling this overwrites whatever PasteType was set to before.
		/// </summary>
		public void SetPasteDefault(EnumPresentAs presentAs)
		{
			// For example, PRESENTAS_GRID_CHART matches here and takes the chart paste type, even
			// though the mode also includes a grid.
			if ((presentAs==EnumPresentAs.PRESENTAS_CHART) ||
				(presentAs==EnumPresentAs.PRESENTAS_CHART_IMPLICIT) ||
				(presentAs==EnumPresentAs.PRESENTAS_GRID_CHART) ||
				(presentAs==EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT) ||
				(presentAs==EnumPresentAs.PRESENTAS_PIVOTCHART) ||
				(presentAs==EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART))
			{
				_pasteType=Kernel.ConfigOptions.PowerPointChartPasteType;
			}
			else
			{
				_pasteType=Kernel.ConfigOptions.PowerPointGridPasteType;
			}
		}


		/// <summary>
		/// The chart, non-chart and position settings are internal, so only code in this assembly
		/// can change them, unlike the public paste type and size limits.
		/// </summary>
		internal EnumScaleDisplayOption GraphDisplayOption
		{
			get{return _graphDisplayOption;}
			set {_graphDisplayOption=value;}
		}
		internal float GraphFixedWidth
		{
			get{return _graphFixedWidth;}
			set {_graphFixedWidth=value;}
		}
		internal float GraphFixedHeight
		{
			get{return _graphFixedHeight;}
			set {_graphFixedHeight=value;}
		}
		internal EnumScaleFixedSizeUnit GraphFixedSizeUnit
		{
			get{return _graphFixedSizeUnit;}
			set {_graphFixedSizeUnit=value;}
		}
		internal Int32 GraphWidthRatio
		{
			get{return _graphWidthRatio;}
			set {_graphWidthRatio=value;}
		}
		internal Int32 GraphHeightRatio
		{
			get{return _graphHeightRatio;}
			set {_graphHeightRatio=value;}
		}
		internal bool GraphLockAspectRatio
		{
			get{return _graphLockAspectRatio;}
			set {_graphLockAspectRatio=value;}
		}
		internal bool GraphNotExceedSlide
		{
			get{return _graphNotExceedSlide;}
			set {_graphNotExceedSlide=value;}
		}
		/// <summary>
		/// The percent is stored as a plain integer, and values above 100 or below 0 are not
		/// rejected.
		/// </summary>
		internal Int32 GraphNotExceedSlidePercent
		{
			get{return _graphNotExceedSlidePercent;}
			set {_graphNotExceedSlidePercent=value;}
		}
		internal Boolean GraphRefreshUsingPersistedSize
		{
			get{return _graphRefreshUsingPersistedSize;}
			set {_graphRefreshUsingPersistedSize=value;}
		}

		/// <summary>
		/// The non-chart accessors each map only to their own field and never read or write the
		/// chart values.
		/// </summary>
		internal EnumScaleDisplayOption NonGraphDisplayOption
		{
			get{return _nonGraphDisplayOption;}
			set {_nonGraphDisplayOption=value;}
		}

		internal Int32 NonGraphWidthRatio
		{
			get{return _nonGraphWidthRatio;}
			set {_nonGraphWidthRatio=value;}
		}
		internal Int32 NonGraphHeightRatio
		{
			get{return _nonGraphHeightRatio;}
			set {_nonGraphHeightRatio=value;}
		}
		internal bool NonGraphLockAspectRatio
		{
			get{return _nonGraphLockAspectRatio;}
			set {_nonGraphLockAspectRatio=value;}
		}
		internal float NonGraphFixedWidth
		{
			get{return _nonGraphFixedWidth;}
			set {_nonGraphFixedWidth=value;}
		}
		internal float NonGraphFixedHeight
		{
			get{return _nonGraphFixedHeight;}
			set {_nonGraphFixedHeight=value;}
		}
		internal EnumScaleFixedSizeUnit NonGraphFixedSizeUnit
		{
			get{return _nonGraphFixedSizeUnit;}
			set {_nonGraphFixedSizeUnit=value;}
		}
		internal bool NonGraphNotExceedSlide
		{
			get{return _nonGraphNotExceedSlide;}
			set {_nonGraphNotExceedSlide=value;}
		}
		internal Int32 NonGraphNotExceedSlidePercent
		{
			get{return _nonGraphNotExceedSlidePercent;}
			set {_nonGraphNotExceedSlidePercent=value;}
		}
		internal Boolean NonGraphRefreshUsingPersistedSize
		{
			get{return _nonGraphRefreshUsingPersistedSize;}
			set {_nonGraphRefreshUsingPersistedSize=value;}
		}

		/// <summary>
		/// Offsets are floats, so they can hold fractional distances in whichever unit their paired
		/// size-unit field names.
		/// </summary>
		internal EnumReferencePosition HorizontalFrom
		{
			get{return _horizontalFrom;}
			set {_horizontalFrom=value;}
		}
		internal float HorizontalOffset
		{
			get{return _horizontalOffset;}
			set {_horizontalOffset=value;}
		}
		internal EnumScaleFixedSizeUnit HorizontalOffsetSizeUnit
		{
			get{return _horizontalOffsetSizeUnit;}
			set {_horizontalOffsetSizeUnit=value;}
		}
		internal EnumReferencePosition VerticalFrom
		{
			get{return _verticalFrom;}
			set {_verticalFrom=value;}
		}
		internal float VerticalOffset
		{
			get{return _verticalOffset;}
			set {_verticalOffset=value;}
		}
		internal EnumScaleFixedSizeUnit VerticalOffsetSizeUnit
		{
			get{return _verticalOffsetSizeUnit;}
			set {_verticalOffsetSizeUnit=value;}
		}

		/// <summary>
		/// Both flags are plain booleans, with no link to each other or to the offsets.
		/// </summary>
		internal Boolean RefreshUsingPersistedLocation
		{
			get{return _refreshUsingPersistedLocation;}
			set {_refreshUsingPersistedLocation=value;}
		}
		internal Boolean CenterOnSlide
		{
			get{return _centerOnSlide;}
			set {_centerOnSlide=value;}
		}
	}
}
