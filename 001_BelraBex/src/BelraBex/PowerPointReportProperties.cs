/*
 * Holds the PowerPoint-specific report settings of one report element so they can be shown and
 * edited in a property grid and exposed to COM. PopulateReportProperties fills the fields from the
 * element's PowerPoint placement and its PowerPointDisplaySettings. The properties let a grid or
 * other code change the fields, and SaveReportProperties copies the editable ones back to a
 * ReportingElement. Sizing is kept twice, once for graphs and once for non-graph content, each
 * with a display option, a fixed width and height in a unit, width and height ratios, an aspect
 * lock and a slide-size limit. The Adjust methods keep related fields consistent after one of them
 * is edited: locked ratios, fixed sizes after a unit change, and the horizontal and vertical
 * reference positions.
 */
using System;
using System.ComponentModel;
using OfficeAdapters;
using OfficeAdapters.AdapterDisplay;
using AdapterExcel = OfficeAdapters.AssistExcel;
using AdapterPowerPoint = OfficeAdapters.AssistPowerPoint;
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// The fixed Guid gives the class a stable COM identity across builds. ClassInterfaceType.None
	/// means COM clients get no generated class interface and reach the members through
	/// IMOIPowerPointReportProperties instead.
	/// </summary>
	[Guid("6FA64F4F-AE63-408d-BFAB-40B642BBFCE5")]
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class PowerPointReportProperties : ReportProperties, IMOIPowerPointReportProperties
	{
		/// <summary>
		/// Slide number, both shape names and the shape ID are copied from the block's
		/// PresentationPowerPoint placement in PopulateReportProperties. SaveReportProperties does
		/// not write them back, and their properties are marked read-only for the grid.
		/// </summary>
		private long _slideNumber;
		private string _IDName;
		private string _dataIDName;
		/// <summary>
		/// Paste type is both loaded and saved, unlike the placement fields above it.
		/// </summary>
		private EnumPasteType _pasteType;
		private long _shapeID;

		/// <summary>
		/// Graph sizing group. The fixed width and height are expressed in _graphFixedSizeUnit and
		/// are rescaled by AdjustFixedSizeUnitValue when that unit changes. The two ratios are
		/// forced equal by AdjustRatioValue only while _graphLockAspectRatio is set.
		/// </summary>
		private EnumScaleDisplayOption _graphDisplayOption;
		private float _graphFixedHeight;
		private float _graphFixedWidth;
		private EnumScaleFixedSizeUnit _graphFixedSizeUnit;
		private int _graphHeightRatio;
		private int _graphWidthRatio;
		private bool _graphLockAspectRatio;
		private bool _graphRefreshUsingPersistedSize;

		/// <summary>
		/// Slide limit for graphs: a flag and an int percentage, stored and saved as given with no
		/// range check in this class.
		/// </summary>
		private bool _graphNotExceedSlide;
		private int _graphNotExceedSlidePercent;

		/// <summary>
		/// Same layout as the graph group, applied to non-graph content with its own unit, ratios
		/// and lock, so the two kinds of content are sized independently. Each Adjust method that
		/// touches sizing takes isGraph to choose which group it changes.
		/// </summary>
		private EnumScaleDisplayOption _nonGraphDisplayOption;
		private float _nonGraphFixedHeight;
		private float _nonGraphFixedWidth;
		private EnumScaleFixedSizeUnit _nonGraphFixedSizeUnit;
		private int _nonGraphHeightRatio;
		private int _nonGraphWidthRatio;
		private bool _nonGraphLockAspectRatio;
		private bool _nonGraphRefreshUsingPersistedSize;

		private bool _nonGraphNotExceedSlide;
		private int _nonGraphNotExceedSlidePercent;

		/// <summary>
		/// Position of the pasted content: each axis has a reference position, an offset and the
		/// unit of that offset. AdjustReferencePosition ties the two reference positions together.
		/// </summary>
		private EnumReferencePosition _horizontalFrom;
		private float _horizontalOffset;
		private EnumScaleFixedSizeUnit _horizontalOffsetSizeUnit;

		private EnumReferencePosition _verticalFrom;
		private float _verticalOffset;
		private EnumScaleFixedSizeUnit _verticalOffsetSizeUnit;

		/// <summary>
		/// Both flags are copied to and from PowerPointDisplaySettings unchanged.
		/// </summary>
		private bool _refreshUsingPersistedLocation;
		private bool _centerOnSlide;
		#region Construction
		/// <summary>
		/// COM creation of a class needs a public parameterless constructor. Until
		/// PopulateReportProperties runs, every field keeps its default: zero, false, null, or enum
		/// value 0.
		/// </summary>
		public PowerPointReportProperties():base()
		{
		}
        #endregion

        /// <summary>
        /// Called with the new value of one ratio. When the lock for the chosen group is on, both
        /// width and height ratios are set to that value. For example, with the lock on and
        /// newValue 150, both ratios become 150 whatever they held before. When the lock is off
        /// nothing happens here, and the ratios keep whatever their property setters stored.
        /// </summary>
        internal void AdjustRatioValue(int newValue, bool isGraph)
		{
			if (isGraph)
			{
				// Chained assignment: the height ratio gets newValue first, then the width ratio
				// gets the same value.
				if (_graphLockAspectRatio)
					_graphWidthRatio = _graphHeightRatio = newValue;

			}
			else
				if (_nonGraphLockAspectRatio)
					_nonGraphWidthRatio = _nonGraphHeightRatio = newValue;
		}

		/// <summary>
		/// Must run after the group's unit field already holds the new unit, because the current
		/// unit is the conversion target and oldSizeUnit is the source. Width and height are taken
		/// as decimals and passed by ref to ConvertFixedSizeUnit. The converted values then replace
		/// the stored float size of the same group. If this ran before the unit field changed, the
		/// conversion would receive the same unit as both source and target.
		/// </summary>
		internal void AdjustFixedSizeUnitValue(EnumScaleFixedSizeUnit oldSizeUnit, bool isGraph)
		{
			// Convert.ToDecimal on a float throws OverflowException for NaN, infinity or a
			// magnitude beyond the decimal range. In that case the method throws before any field
			// is changed.
			decimal width = Convert.ToDecimal(isGraph ? _graphFixedWidth : _nonGraphFixedWidth);
			decimal height = Convert.ToDecimal(isGraph ? _graphFixedHeight : _nonGraphFixedHeight);

			ConvertFixedSizeUnit(oldSizeUnit, isGraph ? _graphFixedSizeUnit : _nonGraphFixedSizeUnit, ref width, ref height);

			if (isGraph)
			{
				// The converted decimals are narrowed back to float, so the stored result is
				// rounded to float precision.
				_graphFixedWidth = (float) (float) width;
				_graphFixedHeight = (float) (float) height;
			}
			else
			{
				_nonGraphFixedWidth = (float) (float) width;
				_nonGraphFixedHeight = (float) (float) height;
			}
		}

		/// <summary>
		/// Keeps the horizontal and vertical reference positions from holding two different
		/// non-center values, and the axis just edited (chosen by isHorizontalChange) wins. If both
		/// the edited axis and the other axis are non-center, both fields are set to the edited
		/// value. For example, with vertical at a non-center value V and horizontal changed to a
		/// non-center value H, both end as H. If either side is CENTER nothing changes, so CENTER
		/// can pair with any value.
		/// </summary>
		public void AdjustReferencePosition(bool isHorizontalChange)
		{
			EnumReferencePosition selectedValue = (isHorizontalChange ? _horizontalFrom : _verticalFrom);
			if (selectedValue != EnumReferencePosition.REFERENCE_POSITION_CENTER)
			{
				EnumReferencePosition otherValue = (isHorizontalChange ? _verticalFrom : _horizontalFrom);
				if (otherValue != EnumReferencePosition.REFERENCE_POSITION_CENTER)
					_horizontalFrom = _verticalFrom = selectedValue;
			}
		}
        #region Report
        /// <summary>
        /// Fills this object from a placed block in three steps: base fields, then placement data,
        /// then every PowerPoint display setting of the block's report element. The cast of
        /// Block.DisplayPlacement throws InvalidCastException if the placement is not a
        /// PresentationPowerPoint, and by then the base call has already run. A null anywhere along
        /// the blockLocation chains throws NullReferenceException.
        /// </summary>
        internal override void PopulateReportProperties(BlockLocation blockLocation)
		{
			base.PopulateReportProperties(blockLocation);

			// Slide number, both shape names and the shape ID come from the placement object, not
			// from the display settings.
			PresentationPowerPoint pptDisplay = (PresentationPowerPoint)blockLocation.Block.DisplayPlacement;
			this._slideNumber = pptDisplay.SlideNumber;
			this._IDName = pptDisplay.ResultsShapeName;
			this._dataIDName = pptDisplay.SecondaryShapeName;
			this._pasteType = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.PasteType;
			this._shapeID = pptDisplay.ResultShapeID;

			// Each field is a plain copy, so the order of these groups does not matter.
			this._graphDisplayOption = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.GraphDisplayOption;
			this._graphFixedWidth = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.GraphFixedWidth;
			this._graphFixedHeight = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.GraphFixedHeight;
			this._graphFixedSizeUnit = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.GraphFixedSizeUnit;
			this._graphWidthRatio = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.GraphWidthRatio;
			this._graphHeightRatio = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.GraphHeightRatio;
			this._graphLockAspectRatio = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.GraphLockAspectRatio;
			this._graphRefreshUsingPersistedSize = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.GraphRefreshUsingPersistedSize;
			this._graphNotExceedSlide = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.GraphNotExceedSlide;
			this._graphNotExceedSlidePercent = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.GraphNotExceedSlidePercent;

			this._nonGraphDisplayOption = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.NonGraphDisplayOption;
			this._nonGraphFixedWidth = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.NonGraphFixedWidth;
			this._nonGraphFixedHeight = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.NonGraphFixedHeight;
			this._nonGraphFixedSizeUnit = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.NonGraphFixedSizeUnit;
			this._nonGraphWidthRatio = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.NonGraphWidthRatio;
			this._nonGraphHeightRatio = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.NonGraphHeightRatio;
			this._nonGraphLockAspectRatio = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.NonGraphLockAspectRatio;
			this._nonGraphRefreshUsingPersistedSize = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.NonGraphRefreshUsingPersistedSize;
			this._nonGraphNotExceedSlide = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.NonGraphNotExceedSlide;
			this._nonGraphNotExceedSlidePercent = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.NonGraphNotExceedSlidePercent;

			// Positions are copied as stored, without running AdjustReferencePosition.
			this._horizontalFrom = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.HorizontalFrom;
			this._horizontalOffset = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.HorizontalOffset;
			this._horizontalOffsetSizeUnit = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.HorizontalOffsetSizeUnit;
			this._verticalFrom = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.VerticalFrom;
			this._verticalOffset = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.VerticalOffset;
			this._verticalOffsetSizeUnit = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.VerticalOffsetSizeUnit;

			this._refreshUsingPersistedLocation = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.RefreshUsingPersistedLocation;
			this._centerOnSlide = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.CenterOnSlide;

			// Fetch sizes fill _displayRows and _displayColumns, which are not declared in this
			// class and are written back by SaveReportProperties.
			this._displayRows = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.FetchSizeRows;
			this._displayColumns = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.FetchSizeColumns;
			this._pasteType = blockLocation.ReportElement.DisplaySettings.PowerPointDisplaySettings.PasteType;
		}

		/// <summary>
		/// Writes the editable settings to reportingElement after the base class has saved its own.
		/// Slide number, shape names and shape ID are not written; they only flow in from the
		/// placement.
		/// </summary>
		internal override void SaveReportProperties(ReportingElement reportingElement, PresentationInformation presentInfo)
		{
		   base.SaveReportProperties (reportingElement, presentInfo);

			reportingElement.DisplaySettings.PowerPointDisplaySettings.PasteType = this._pasteType;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.FetchSizeRows = this._displayRows;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.FetchSizeColumns = this._displayColumns;
			// Marks the active PowerPoint presentation as modified by setting Saved to msoFalse,
			// so PowerPoint treats it as having unsaved changes. The empty catch swallows every
			// exception. A missing PowerPoint application, no open presentation, or an
			// ApplicationAssistant that is not AssistPowerPoint therefore does not stop the
			// remaining settings from being written.
			try
			{
			    Microsoft.Office.Interop.PowerPoint.Application ppt =  (Microsoft.Office.Interop.PowerPoint.Application)((AssistPowerPoint)Kernel.ApplicationAssistant).Application;
			    ppt.ActivePresentation.Saved = Microsoft.Office.Core.MsoTriState.msoFalse;
			}
			catch {}

			// A field-by-field copy mirroring PopulateReportProperties. A field added to one
			// method needs the matching line in the other to survive a load and save.
			reportingElement.DisplaySettings.PowerPointDisplaySettings.GraphDisplayOption = this._graphDisplayOption;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.GraphFixedWidth = this._graphFixedWidth;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.GraphFixedHeight = this._graphFixedHeight;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.GraphFixedSizeUnit = this._graphFixedSizeUnit;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.GraphWidthRatio = this._graphWidthRatio;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.GraphHeightRatio = this._graphHeightRatio;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.GraphLockAspectRatio = this._graphLockAspectRatio;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.GraphRefreshUsingPersistedSize = this._graphRefreshUsingPersistedSize;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.GraphNotExceedSlide = this._graphNotExceedSlide;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.GraphNotExceedSlidePercent = this._graphNotExceedSlidePercent;

			reportingElement.DisplaySettings.PowerPointDisplaySettings.NonGraphDisplayOption = this._nonGraphDisplayOption;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.NonGraphFixedWidth = this._nonGraphFixedWidth;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.NonGraphFixedHeight = this._nonGraphFixedHeight;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.NonGraphFixedSizeUnit = this._nonGraphFixedSizeUnit;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.NonGraphWidthRatio = this._nonGraphWidthRatio;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.NonGraphHeightRatio = this._nonGraphHeightRatio;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.NonGraphLockAspectRatio = this._nonGraphLockAspectRatio;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.NonGraphRefreshUsingPersistedSize = this._nonGraphRefreshUsingPersistedSize;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.NonGraphNotExceedSlide = this._nonGraphNotExceedSlide;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.NonGraphNotExceedSlidePercent = this._nonGraphNotExceedSlidePercent;

			reportingElement.DisplaySettings.PowerPointDisplaySettings.HorizontalFrom = this._horizontalFrom;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.HorizontalOffset = this._horizontalOffset;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.HorizontalOffsetSizeUnit = this._horizontalOffsetSizeUnit;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.VerticalFrom = this._verticalFrom;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.VerticalOffset = this._verticalOffset;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.VerticalOffsetSizeUnit = this._verticalOffsetSizeUnit;

			reportingElement.DisplaySettings.PowerPointDisplaySettings.RefreshUsingPersistedLocation = this._refreshUsingPersistedLocation;
			reportingElement.DisplaySettings.PowerPointDisplaySettings.CenterOnSlide  = this._centerOnSlide;
		}
        #endregion
        #region Propeties
        /// <summary>
        /// ReadOnly(true) makes a PropertyGrid show the value without letting the user edit it; the
        /// public setter still lets code assign it. The PropertyOrder values in this class run from
        /// 0x321 to 0x341 with no gaps. Paste type comes first, then slide number, data name,
        /// identifying name and shape ID, then the graph, non-graph and position groups.
        /// </summary>
        [ReadOnly(true)]
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_POWERPOINT_SHAPE_ID", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_SHAPE_ID_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_SHAPE_ID_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x325)]
		public long ShapeID
		{
			get{return this._shapeID;}
			set{this._shapeID = value;}
		}

        #region GraphProperites
        /// <summary>
        /// TypeConverter is given as a type name string, so the converter is found by name at
        /// runtime rather than checked by the compiler. A renamed converter class would not cause a
        /// build error.
        /// </summary>
        [TypeConverter("BelraBex.DisplayOptionEnumConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_DISPLAY_OPTION", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_DISPLAY_OPTION_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_DISPLAY_OPTION_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x326)]
		public EnumScaleDisplayOption GraphDisplayOption
		{
			get{return this._graphDisplayOption;}
			set{this._graphDisplayOption = value;}
		}

		/// <summary>
		/// Stored in the unit of GraphFixedSizeUnit; this setter does no conversion or validation.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_WIDTH", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_WIDTH_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_WIDTH_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x327)]
		public float GraphFixedWidth
		{
			get{return this._graphFixedWidth;}
			set{this._graphFixedWidth = value;}
		}

		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_HEIGHT", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_HEIGHT_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_HEIGHT_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x328)]
		public float GraphFixedHeight
		{
			get{return this._graphFixedHeight;}
			set{this._graphFixedHeight = value;}
		}

		/// <summary>
		/// Setting the unit alone leaves GraphFixedWidth and GraphFixedHeight numerically
		/// unchanged. AdjustFixedSizeUnitValue, called with the previous unit, is what rescales
		/// them, and it reads this field as the target unit.
		/// </summary>
		[TypeConverter("BelraBex.FixedSizeUnitEnumConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_SIZE_UNIT", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_SIZE_UNIT_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_SIZE_UNIT_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x329)]
		public EnumScaleFixedSizeUnit GraphFixedSizeUnit
		{
			get{return this._graphFixedSizeUnit;}
			set{this._graphFixedSizeUnit = value;}
		}

		/// <summary>
		/// The setter stores the value alone, even with the lock on. Keeping the width and height
		/// ratios equal under the lock is done only by AdjustRatioValue.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_HEIGHT_RATIO", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_HEIGHT_RATIO_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_HEIGHT_RATIO_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x32a)]
		public int GraphHeightRatio
		{
			get{return this._graphHeightRatio;}
			set{this._graphHeightRatio = value;}
		}

		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_WIDTH_RATIO", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_WIDTH_RATIO_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_WIDTH_RATIO_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x32b)]
		public int GraphWidthRatio
		{
			get{return this._graphWidthRatio;}
			set{this._graphWidthRatio = value;}
		}

		/// <summary>
		/// Consulted in this class only by AdjustRatioValue; turning it on does not by itself make
		/// the two ratios equal.
		/// </summary>
		[TypeConverter("BelraBex.BoolConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_LOCK_ASPECT_RATIO", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_LOCK_ASPECT_RATIO_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_LOCK_ASPECT_RATIO_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x32c)]
		public bool GraphLockAspectRatio
		{
			get{return this._graphLockAspectRatio;}
			set{this._graphLockAspectRatio = value;}
		}

		/// <summary>
		/// Copied to and from the display settings like the other flags.
		/// </summary>
		[TypeConverter("BelraBex.BoolConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_REFRESH_USING_PERSISTED_SIZE", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x32d)]
		public bool GraphRefreshUsingPersistedSize
		{
			get{return this._graphRefreshUsingPersistedSize;}
			set{this._graphRefreshUsingPersistedSize = value;}
		}

		/// <summary>
		/// Stored independently of GraphNotExceedSlidePercent; setting one does not change the
		/// other.
		/// </summary>
		[TypeConverter("BelraBex.BoolConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_NOT_EXCEED_SLIDE", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_NOT_EXCEED_SLIDE_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_NOT_EXCEED_SLIDE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x32e)]
		public bool GraphNotExceedSlide
		{
			get{return this._graphNotExceedSlide;}
			set{this._graphNotExceedSlide = value;}
		}

		/// <summary>
		/// Plain int with no bounds check here.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_NOT_EXCEED_SLIDE_PERCENT", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_NOT_EXCEED_SLIDE_PERCENT_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_NOT_EXCEED_SLIDE_PERCENT_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x32f)]
		public int GraphNotExceedSlidePercent
		{
			get{return this._graphNotExceedSlidePercent;}
			set{this._graphNotExceedSlidePercent = value;}
		}

		#endregion

	    #region NonGraphProperties
		/// <summary>
		/// Non-graph counterpart of GraphDisplayOption, using the same converter but holding a
		/// separate value.
		/// </summary>
		[TypeConverter("BelraBex.DisplayOptionEnumConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_DISPLAY_OPTION", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_DISPLAY_OPTION_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_DISPLAY_OPTION_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x330)]
		public EnumScaleDisplayOption NonGraphDisplayOption
		{
			get{return this._nonGraphDisplayOption;}
			set{this._nonGraphDisplayOption = value;}
		}

		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_WIDTH", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_WIDTH_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_WIDTH_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x331)]
		public float NonGraphFixedWidth
		{
			get{return this._nonGraphFixedWidth;}
			set{this._nonGraphFixedWidth = value;}
		}

		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_HEIGHT", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_HEIGHT_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_HEIGHT_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x332)]
		public float NonGraphFixedHeight
		{
			get{return this._nonGraphFixedHeight;}
			set{this._nonGraphFixedHeight = value;}
		}

		/// <summary>
		/// As with the graph unit, changing this leaves the non-graph width and height unchanged as
		/// numbers. They are only rescaled when AdjustFixedSizeUnitValue is called with isGraph
		/// false and the old unit.
		/// </summary>
		[TypeConverter("BelraBex.FixedSizeUnitEnumConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_SIZE_UNIT", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_SIZE_UNIT_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_SIZE_UNIT_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x333)]
		public EnumScaleFixedSizeUnit NonGraphFixedSizeUnit
		{
			get{return this._nonGraphFixedSizeUnit;}
			set{this._nonGraphFixedSizeUnit = value;}
		}

		/// <summary>
		/// Tied to NonGraphWidthRatio only through AdjustRatioValue with isGraph false.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_HEIGHT_RATIO", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_HEIGHT_RATIO_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_HEIGHT_RATIO_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x334)]
		public int NonGraphHeightRatio
		{
			get{return this._nonGraphHeightRatio;}
			set{this._nonGraphHeightRatio = value;}
		}

		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_WIDTH_RATIO", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_WIDTH_RATIO_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_WIDTH_RATIO_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x335)]
		public int NonGraphWidthRatio
		{
			get{return this._nonGraphWidthRatio;}
			set{this._nonGraphWidthRatio = value;}
		}

		/// <summary>
		/// Read by AdjustRatioValue when isGraph is false.
		/// </summary>
		[TypeConverter("BelraBex.BoolConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_LOCK_ASPECT_RATIO", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_LOCK_ASPECT_RATIO_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_LOCK_ASPECT_RATIO_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x336)]
		public bool NonGraphLockAspectRatio
		{
			get{return this._nonGraphLockAspectRatio;}
			set{this._nonGraphLockAspectRatio = value;}
		}

		[TypeConverter("BelraBex.BoolConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_REFRESH_USING_PERSISTED_SIZE", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x337)]
		public bool NonGraphRefreshUsingPersistedSize
		{
			get{return this._nonGraphRefreshUsingPersistedSize;}
			set{this._nonGraphRefreshUsingPersistedSize = value;}
		}

		[TypeConverter("BelraBex.BoolConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_NOT_EXCEED_SLIDE", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_NOT_EXCEED_SLIDE_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_NOT_EXCEED_SLIDE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x338)]
		public bool NonGraphNotExceedSlide
		{
			get{return this._nonGraphNotExceedSlide;}
			set{this._nonGraphNotExceedSlide = value;}
		}

		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_NOT_EXCEED_SLIDE_PERCENT", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_NOT_EXCEED_SLIDE_PERCENT_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_NOT_EXCEED_SLIDE_PERCENT_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x339)]
		public int NonGraphNotExceedSlidePercent
		{
			get{return this._nonGraphNotExceedSlidePercent;}
			set{this._nonGraphNotExceedSlidePercent = value;}
		}

        #endregion

        #region  PositionProperities
        /// <summary>
        /// The setter stores any value. The rule that two non-center positions must match is
        /// applied only when AdjustReferencePosition(true) is called afterwards.
        /// </summary>
        [TypeConverter("BelraBex.PowerPointPositionFromEnumConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_FROM", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_FROM_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_FROM_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x33a)]
		public EnumReferencePosition HorizontalFrom
		{
			get{return this._horizontalFrom;}
			set{this._horizontalFrom = value;}
		}

		/// <summary>
		/// Measured in HorizontalOffsetSizeUnit. Unlike the fixed sizes, nothing in this class
		/// rescales the offset when that unit changes.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_OFFSET", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_OFFSET_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_OFFSET_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x33b)]
		public float HorizontalOffset
		{
			get{return this._horizontalOffset;}
			set{this._horizontalOffset = value;}
		}

		[TypeConverter("BelraBex.FixedSizeUnitEnumConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_OFFSET_SIZE_UNIT", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_OFFSET_SIZE_UNIT_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_OFFSET_SIZE_UNIT_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x33c)]
		public EnumScaleFixedSizeUnit HorizontalOffsetSizeUnit
		{
			get{return this._horizontalOffsetSizeUnit;}
			set{this._horizontalOffsetSizeUnit = value;}
		}

		/// <summary>
		/// Vertical partner of HorizontalFrom; AdjustReferencePosition(false) applies the same
		/// pairing rule with this value as the winner.
		/// </summary>
		[TypeConverter("BelraBex.PowerPointPositionFromEnumConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_FROM", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_FROM_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_FROM_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x33d)]
		public EnumReferencePosition VerticalFrom
		{
			get{return this._verticalFrom;}
			set{this._verticalFrom = value;}
		}

		/// <summary>
		/// Measured in VerticalOffsetSizeUnit, with no conversion when that unit changes.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_OFFSET", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_OFFSET_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_OFFSET_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x33e)]
		public float VerticalOffset
		{
			get{return this._verticalOffset;}
			set{this._verticalOffset = value;}
		}

		[TypeConverter("BelraBex.FixedSizeUnitEnumConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_OFFSET_SIZE_UNIT", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_OFFSET_SIZE_UNIT_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_OFFSET_SIZE_UNIT_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x33f)]
		public EnumScaleFixedSizeUnit VerticalOffsetSizeUnit
		{
			get{return this._verticalOffsetSizeUnit;}
			set{this._verticalOffsetSizeUnit = value;}
		}

		[TypeConverter("BelraBex.BoolConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_REFRESH_USING_PERSISTED_LOCATION", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_REFRESH_USING_PERSISTED_LOCATION_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_REFRESH_USING_PERSISTED_LOCATION_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x340)]
		public bool RefreshUsingPersistedLocation
		{
			get{return this._refreshUsingPersistedLocation;}
			set{this._refreshUsingPersistedLocation = value;}
		}

		/// <summary>
		/// Stored independently of HorizontalFrom and VerticalFrom; nothing in this class
		/// reconciles centering with the reference positions.
		/// </summary>
		[TypeConverter("BelraBex.BoolConverter")]
		[GlobalizedProperty("MOZ_REPORT_PROPERTIES_POWERPOINT_CENTER_ON_SLIDE", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_CENTER_ON_SLIDE_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_CENTER_ON_SLIDE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x341)]
		public bool CenterOnSlide
		{
			get{return this._centerOnSlide;}
			set{this._centerOnSlide = value;}
		}
		#endregion

		/// <summary>
		/// Read-only in the grid, filled from the placement's SlideNumber and never saved back by
		/// this class.
		/// </summary>
		[ReadOnly(true)]
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_POWERPOINT_SLIDE_NUMBER", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_SLIDE_NO_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_SLIDE_NO_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x322)]
		public long SlideNumber
		{
			get{return this._slideNumber;}
			set{this._slideNumber = value;}
		}

		/// <summary>
		/// Filled from the placement's ResultsShapeName.
		/// </summary>
		[ReadOnly(true)]
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_POWERPOINT_ID_NAME", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_ID_NAME_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_ID_NAME_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x324)]
		public string IdentifyingName
		{
			get{return this._IDName;}
			set{this._IDName = value;}
		}

		/// <summary>
		/// Filled from the placement's SecondaryShapeName; ordered before IdentifyingName in the
		/// grid (0x323 vs 0x324).
		/// </summary>
		[ReadOnly(true)]
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_POWERPOINT_DATA_ID_NAME", Description="MOZ_REPORT_PROPERTIES_POWERPOINT_DATA_ID_NAME_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_POWERPOINT_DATA_ID_NAME_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x323)]
		public string DataIDName
		{
			get{return this._dataIDName;}
			set{this._dataIDName = value;}
		}

		/// <summary>
		/// Has the lowest PropertyOrder (0x321). It is editable and is saved by
		/// SaveReportProperties together with the fetch sizes.
		/// </summary>
		[GlobalizedProperty("MOZ_REPORT_INFO_COL_PASTETYPE", Description="MOZ_REPORT_PROPERTIES_PASTETYPE_DESC",  Category="MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
		[GlobalizedDescription("MOZ_REPORT_PROPERTIES_PASTETYPE_DESC")]
		[GlobalizedCategory("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY")]
        [PropertyOrder(0x321)]
		public EnumPasteType PasteType
		{
			get{return this._pasteType;}
			set{this._pasteType = value;}
		}
        #endregion
	}
}
