/*
 * Carries Word-specific report display settings as a COM-visible object that a property grid can
 * edit. PopulateReportProperties copies the paste type, the fetch sizes and two parallel groups of
 * sizing settings out of a block's WordDisplaySettings, one group for graphs and one for non-graph
 * content. Grid edits change only the private fields, and SaveReportProperties copies them all
 * back into a ReportingElement's WordDisplaySettings. Both methods call the base class first and
 * then handle the Word fields. The property setters only store values, so AdjustRatioValue and
 * AdjustFixedSizeUnitValue must be called to keep a group's ratios or sizes consistent after an
 * edit.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#endregion

namespace BelraBex
{
    /// <summary>
    /// The fixed GUID pins the COM class identity; ClassInterfaceType.None means no class interface
    /// is generated, so COM clients work through the implemented interfaces such as
    /// IMOIWordReportProperties.
    /// </summary>
    [Guid("E6D8D13C-BCA9-4669-8F38-4035206000C5")]

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class WordReportProperties : ReportProperties, IMOIWordReportProperties
    {
        #region Member variables

        // only used by Word plugin
        EnumPasteType _pasteType;

        // Graph propeties
        EnumScaleDisplayOption _graphDisplayOption;
        /// <summary>
        /// Graph width and height are numbers in the unit held by _graphFixedSizeUnit, because
        /// AdjustFixedSizeUnitValue treats them that way; changing the unit alone leaves these
        /// numbers as they were.
        /// </summary>
        float _graphFixedHeight;
        float _graphFixedWidth;
        EnumScaleFixedSizeUnit _graphFixedSizeUnit;
        /// <summary>
        /// The height and width ratios are made equal only by AdjustRatioValue while
        /// _graphLockAspectRatio is true; the property setters store each one independently.
        /// </summary>
        int _graphHeightRatio;
        int _graphWidthRatio;
        bool _graphLockAspectRatio;
        bool _graphRefreshUsingPersistedSize;
        bool _graphNotExceedPage;
        /// <summary>
        /// Edited through the GraphNotExceedSlidePage property and persisted as
        /// GraphNotExceedPagePercent.
        /// </summary>
        int _graphNotExceedPagePercent;
        
        // Non-Graph propeties
        EnumScaleDisplayOption _nonGraphDisplayOption;
        /// <summary>
        /// The non-graph group mirrors the graph group field for field; the isGraph flag of the two
        /// Adjust methods selects which group is read and written.
        /// </summary>
        float _nonGraphFixedHeight;
        float _nonGraphFixedWidth;
        EnumScaleFixedSizeUnit _nonGraphFixedSizeUnit;
        int _nonGraphHeightRatio;
        int _nonGraphWidthRatio;
        bool _nonGraphLockAspectRatio;
        bool _nonGraphRefreshUsingPersistedSize;
        bool _nonGraphNotExceedPage;
        int _nonGraphNotExceedPagePercent;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Every field starts at its default: 0, 0f, false, or the enum value 0. The object gets
        /// real values through PopulateReportProperties or the property setters.
        /// </summary>
        public WordReportProperties()
        {
            //empty
        }

        #endregion

        #region Methods

        /// <summary>
        /// Applies a new ratio to both dimensions of one group, but only while that group's aspect
        /// ratio is locked, so width and height stay equal. Example: graph group locked, newValue
        /// 120 leaves width 120 and height 120. With the lock off, the call changes nothing, so a
        /// caller that needs the value stored must also set it through the property. newValue is
        /// not range-checked.
        /// </summary>
        internal void AdjustRatioValue(int newValue, bool isGraph)
        {
            if (isGraph)
            {
                // The lock flag is read at call time, so the lock property must already be set
                // when this runs if the change should cascade.
                if (_graphLockAspectRatio)
                {
                    _graphWidthRatio = _graphHeightRatio = newValue;
                }
            }
            else
            {
                if (_nonGraphLockAspectRatio)
                {
                    _nonGraphWidthRatio = _nonGraphHeightRatio = newValue;
                }    
            }
        }

        /// <summary>
        /// Re-expresses one group's fixed width and height after its unit changed. oldSizeUnit is
        /// the source and the group's current unit field is the target, so the field must already
        /// hold the new unit. Called before the unit is assigned, it passes the old unit as both
        /// source and target. Width and height are always converted together, so they stay in the
        /// same unit.
        /// </summary>
        internal void AdjustFixedSizeUnitValue(EnumScaleFixedSizeUnit oldSizeUnit,
                                            bool isGraph)
        {
            // Sizes go through decimal for the conversion; Convert.ToDecimal(float) keeps about
            // seven significant digits and throws OverflowException for NaN, infinity, or
            // magnitudes outside the decimal range.
            decimal dWidth = Convert.ToDecimal(isGraph ? _graphFixedWidth : _nonGraphFixedWidth);
            decimal dHeight = Convert.ToDecimal(isGraph ? _graphFixedHeight : _nonGraphFixedHeight);
            // ConvertFixedSizeUnit gets both sizes by ref, and whatever it leaves in dWidth and
            // dHeight becomes the new stored size.
            ConvertFixedSizeUnit(oldSizeUnit, 
                                isGraph ? _graphFixedSizeUnit : _nonGraphFixedSizeUnit,
                                ref dWidth, 
                                ref dHeight);
            // The results are narrowed back to float, so the stored sizes carry float rounding
            // rather than the exact decimal result.
            if (isGraph)
            {
                _graphFixedWidth = (float)dWidth;
                _graphFixedHeight = (float)dHeight;
            }
            else
            {
                _nonGraphFixedWidth = (float)dWidth;
                _nonGraphFixedHeight = (float)dHeight;
            }
        }

        /// <summary>
        /// Loads this object from the block's report element. The base class fills its share first,
        /// then each Word field is copied one to one from WordDisplaySettings, with no validation
        /// or conversion. Sizes arrive with their own unit, so no unit adjustment is needed here. A
        /// null ReportElement, DisplaySettings or WordDisplaySettings on blockLocation makes one of
        /// these reads throw NullReferenceException.
        /// </summary>
        internal override void PopulateReportProperties(OfficeAdapters.BlockLocation blockLocation)
        {
            base.PopulateReportProperties(blockLocation);
            // _displayRows and _displayColumns are inherited fields; they are assigned after the
            // base call, so after this method they hold the Word fetch sizes whatever the base
            // set.
            _displayRows = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.FetchSizeRows;
            _displayColumns = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.FetchSizeColumns;
            _pasteType = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.PasteType;

            // Graph group: the lock flag and both ratios are copied as stored, so a locked group
            // with unequal ratios stays unequal until AdjustRatioValue runs.
            _graphDisplayOption = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.GraphDisplayOption;
            _graphFixedWidth = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.GraphFixedWidth;
            _graphFixedHeight = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.GraphFixedHeight;
            _graphFixedSizeUnit = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.GraphFixedSizeUnit;
            _graphWidthRatio = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.GraphWidthRatio;
            _graphHeightRatio = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.GraphHeightRatio;
            _graphLockAspectRatio = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.GraphLockAspectRatio;
            _graphRefreshUsingPersistedSize = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.GraphRefreshUsingPersistedSize;
            _graphNotExceedPage = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.GraphNotExceedPage;
            _graphNotExceedPagePercent = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.GraphNotExceedPagePercent;

            // Non-graph group, with the same one-to-one mapping as the graph group.
            _nonGraphDisplayOption = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.NonGraphDisplayOption;
            _nonGraphFixedWidth = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.NonGraphFixedWidth;
            _nonGraphFixedHeight = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.NonGraphFixedHeight;
            _nonGraphFixedSizeUnit = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.NonGraphFixedSizeUnit;
            _nonGraphWidthRatio = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.NonGraphWidthRatio;
            _nonGraphHeightRatio = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.NonGraphHeightRatio;
            _nonGraphLockAspectRatio = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.NonGraphLockAspectRatio;
            _nonGraphRefreshUsingPersistedSize = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.NonGraphRefreshUsingPersistedSize;
            _nonGraphNotExceedPage = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.NonGraphNotExceedPage;
            _nonGraphNotExceedPagePercent = blockLocation.ReportElement.DisplaySettings.WordDisplaySettings.NonGraphNotExceedPagePercent;
        }

        /// <summary>
        /// Writes this object back, the reverse of PopulateReportProperties. The base class saves
        /// its share with reportingElement and presentInfo, then each Word field is stored in
        /// reportingElement's WordDisplaySettings. presentInfo is passed only to the base call.
        /// Fields are written exactly as they stand, so any ratio or unit adjustment must be made
        /// before this runs.
        /// </summary>
        internal override void SaveReportProperties(ReportingElement reportingElement,
                                                OfficeAdapters.AdapterDisplay.PresentationInformation presentInfo)
        {
            base.SaveReportProperties(reportingElement, presentInfo);
            
            reportingElement.DisplaySettings.WordDisplaySettings.PasteType = _pasteType;
            // The inherited _displayRows and _displayColumns are saved as the Word fetch sizes,
            // the same settings PopulateReportProperties read them from.
            reportingElement.DisplaySettings.WordDisplaySettings.FetchSizeRows = _displayRows;
            reportingElement.DisplaySettings.WordDisplaySettings.FetchSizeColumns = _displayColumns;

            reportingElement.DisplaySettings.WordDisplaySettings.GraphDisplayOption = _graphDisplayOption;
            reportingElement.DisplaySettings.WordDisplaySettings.GraphFixedWidth = _graphFixedWidth;
            reportingElement.DisplaySettings.WordDisplaySettings.GraphFixedHeight = _graphFixedHeight;
            reportingElement.DisplaySettings.WordDisplaySettings.GraphFixedSizeUnit = _graphFixedSizeUnit;
            reportingElement.DisplaySettings.WordDisplaySettings.GraphWidthRatio = _graphWidthRatio;
            reportingElement.DisplaySettings.WordDisplaySettings.GraphHeightRatio = _graphHeightRatio;
            reportingElement.DisplaySettings.WordDisplaySettings.GraphLockAspectRatio = _graphLockAspectRatio;
            reportingElement.DisplaySettings.WordDisplaySettings.GraphRefreshUsingPersistedSize = _graphRefreshUsingPersistedSize;
            reportingElement.DisplaySettings.WordDisplaySettings.GraphNotExceedPage = _graphNotExceedPage;
            // The value edited through GraphNotExceedSlidePage is saved here under
            // GraphNotExceedPagePercent.
            reportingElement.DisplaySettings.WordDisplaySettings.GraphNotExceedPagePercent = _graphNotExceedPagePercent;
            
            reportingElement.DisplaySettings.WordDisplaySettings.NonGraphDisplayOption = _nonGraphDisplayOption;
            reportingElement.DisplaySettings.WordDisplaySettings.NonGraphFixedWidth = _nonGraphFixedWidth;
            reportingElement.DisplaySettings.WordDisplaySettings.NonGraphFixedHeight = _nonGraphFixedHeight;
            reportingElement.DisplaySettings.WordDisplaySettings.NonGraphFixedSizeUnit = _nonGraphFixedSizeUnit;
            reportingElement.DisplaySettings.WordDisplaySettings.NonGraphWidthRatio = _nonGraphWidthRatio;
            reportingElement.DisplaySettings.WordDisplaySettings.NonGraphHeightRatio = _nonGraphHeightRatio;
            reportingElement.DisplaySettings.WordDisplaySettings.NonGraphLockAspectRatio = _nonGraphLockAspectRatio;
            reportingElement.DisplaySettings.WordDisplaySettings.NonGraphRefreshUsingPersistedSize = _nonGraphRefreshUsingPersistedSize;
            reportingElement.DisplaySettings.WordDisplaySettings.NonGraphNotExceedPage = _nonGraphNotExceedPage;
            reportingElement.DisplaySettings.WordDisplaySettings.NonGraphNotExceedPagePercent = _nonGraphNotExceedPagePercent;
        }

        #endregion

        #region Properties

        // Pasty type
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_PASTETYPE",
                            Description="MOZ_REPORT_PROPERTIES_PASTETYPE_DESC",
                            Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_PASTETYPE_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(901)]
        public EnumPasteType PasteType
        {
            // Only stores the value; it reaches the report element when SaveReportProperties runs.
            set
            {
                this._pasteType = value;
            }
            get
            {
                return this._pasteType;
            }
        }

        // Graph

        [TypeConverter(typeof(DisplayOptionEnumConverter))]
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_GRAPH_DISPLAY_OPTION",
                             Description="MOZ_REPORT_PROPERTIES_WORD_GRAPH_DISPLAY_OPTION_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_GRAPH_DISPLAY_OPTION_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(902)]
        public EnumScaleDisplayOption GraphDisplayOption
        {
            // The TypeConverter attribute makes a property grid use DisplayOptionEnumConverter to
            // show and parse this enum; the setter itself accepts any value.
            set
            {
                this._graphDisplayOption = value;
            }
            get
            {
                return this._graphDisplayOption;
            }
        }

        /// <summary>
        /// Any float is accepted, including zero or negative values. It is not rescaled here and is
        /// read in the unit held by GraphFixedSizeUnit.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_WIDTH",
                             Description="MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_WIDTH_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_WIDTH_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(903)]
        public float GraphFixedWidth
        {
            set
            {
                this._graphFixedWidth = value;
            }
            get
            {
                return this._graphFixedWidth;
            }
        }

        /// <summary>
        /// Stored as given, in the same unit as GraphFixedWidth; setting one size never changes the
        /// other.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_HEIGHT",
                             Description="MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_HEIGHT_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_HEIGHT_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(904)]
        public float GraphFixedHeight
        {
            set
            {
                this._graphFixedHeight = value;
            }
            get
            {
                return this._graphFixedHeight;
            }
        }

        /// <summary>
        /// Setting the unit does not rescale the width and height. To keep them the same physical
        /// size, remember the old unit, assign the new unit here, then call
        /// AdjustFixedSizeUnitValue with the old unit and isGraph true. Example: switching from
        /// unit A to unit B means saving A, setting B, then calling AdjustFixedSizeUnitValue(A,
        /// true).
        /// </summary>
        [TypeConverter(typeof(FixedSizeUnitEnumConverter))]
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_SIZE_UNIT",
                             Description="MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_SIZE_UNIT_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_SIZE_UNIT_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(905)]
        public EnumScaleFixedSizeUnit GraphFixedSizeUnit
        {
            set
            {
                this._graphFixedSizeUnit = value;
            }
            get
            {
                return this._graphFixedSizeUnit;
            }
        }

        /// <summary>
        /// A direct set ignores the aspect lock. AdjustRatioValue(newValue, true) must be called to
        /// copy the value into GraphWidthRatio when GraphLockAspectRatio is true.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_GRAPH_HEIGHT_RATIO",
                             Description="MOZ_REPORT_PROPERTIES_WORD_GRAPH_HEIGHT_RATIO_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_GRAPH_HEIGHT_RATIO_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(906)]
        public int GraphHeightRatio
        {
            set
            {
                this._graphHeightRatio = value;
            }
            get
            {
                return this._graphHeightRatio;
            }
        }

        /// <summary>
        /// Like GraphHeightRatio, a direct set leaves the other ratio untouched even while the lock
        /// is on.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_GRAPH_WIDTH_RATIO",
                             Description="MOZ_REPORT_PROPERTIES_WORD_GRAPH_WIDTH_RATIO_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_GRAPH_WIDTH_RATIO_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(907)]
        public int GraphWidthRatio
        {
            set
            {
                this._graphWidthRatio = value;
            }
            get
            {
                return this._graphWidthRatio;
            }
        }

        /// <summary>
        /// BoolConverter lets the grid edit this as true or false. Turning the lock on does not
        /// equalize ratios already stored; they become equal only at the next AdjustRatioValue call
        /// for the graph group.
        /// </summary>
        [TypeConverter(typeof(BoolConverter))]
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_GRAPH_LOCK_ASPECT_RATIO",
                             Description="MOZ_REPORT_PROPERTIES_WORD_GRAPH_LOCK_ASPECT_RATIO_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_GRAPH_LOCK_ASPECT_RATIO_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(908)]
        public bool GraphLockAspectRatio
        {
            set
            {
                this._graphLockAspectRatio = value;
            }
            get
            {
                return this._graphLockAspectRatio;
            }
        }

        /// <summary>
        /// Stored and carried through PopulateReportProperties and SaveReportProperties; nothing
        /// else in this class reads it.
        /// </summary>
        [TypeConverter(typeof(BoolConverter))]
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_GRAPH_REFRESH_USING_PERSISTED_SIZE",
                             Description="MOZ_REPORT_PROPERTIES_WORD_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(909)]
        public bool GraphRefreshUsingPersistedSize
        {
            set
            {
                this._graphRefreshUsingPersistedSize = value;
            }
            get
            {
                return this._graphRefreshUsingPersistedSize;
            }
        }

        /// <summary>
        /// Kept separate from the percent value below; this class never checks one against the
        /// other.
        /// </summary>
        [TypeConverter(typeof(BoolConverter))]
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_GRAPH_NOT_EXCEED_PAGE",
                             Description="MOZ_REPORT_PROPERTIES_WORD_GRAPH_NOT_EXCEED_PAGE_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_GRAPH_NOT_EXCEED_PAGE_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(910)]
        public bool GraphNotExceedPage
        {
            set
            {
                this._graphNotExceedPage = value;
            }
            get
            {
                return this._graphNotExceedPage;
            }
        }

        /// <summary>
        /// Reads and writes _graphNotExceedPagePercent, the value persisted as
        /// GraphNotExceedPagePercent, though the property name differs. The int is not
        /// range-checked, so values below 0 or above 100 are stored as given.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_GRAPH_NOT_EXCEED_PAGE_PERCENT",
                             Description="MOZ_REPORT_PROPERTIES_WORD_GRAPH_NOT_EXCEED_PAGE_PERCENT_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_GRAPH_NOT_EXCEED_PAGE_PERCENT_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(911)]
        public int GraphNotExceedSlidePage
        {
            set
            {
                this._graphNotExceedPagePercent = value;
            }
            get
            {
                return this._graphNotExceedPagePercent;
            }
        }

        // Non Graph

        [TypeConverter(typeof(DisplayOptionEnumConverter))]
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_DISPLAY_OPTION",
                             Description="MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_DISPLAY_OPTION_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_DISPLAY_OPTION_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(912)]
        public EnumScaleDisplayOption NonGraphDisplayOption
        {
            // Uses the same converter and plain storage as GraphDisplayOption, for the non-graph
            // group.
            set
            {
                this._nonGraphDisplayOption = value;
            }
            get
            {
                return this._nonGraphDisplayOption;
            }
        }

        /// <summary>
        /// Read in the unit held by NonGraphFixedSizeUnit and stored as given, with no range check.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_WIDTH",
                             Description="MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_WIDTH_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_WIDTH_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(913)]
        public float NonGraphFixedWidth
        {
            set
            {
                this._nonGraphFixedWidth = value;
            }
            get
            {
                return this._nonGraphFixedWidth;
            }
        }

        /// <summary>
        /// Shares its unit with NonGraphFixedWidth; AdjustFixedSizeUnitValue with isGraph false
        /// rescales both together.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_HEIGHT",
                             Description="MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_HEIGHT_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_HEIGHT_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(914)]
        public float NonGraphFixedHeight
        {
            set
            {
                this._nonGraphFixedHeight = value;
            }
            get
            {
                return this._nonGraphFixedHeight;
            }
        }

        /// <summary>
        /// As with GraphFixedSizeUnit, assign the new unit first and then call
        /// AdjustFixedSizeUnitValue(oldUnit, false) to rescale the non-graph width and height; the
        /// setter alone leaves them unchanged.
        /// </summary>
        [TypeConverter(typeof(FixedSizeUnitEnumConverter))]
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_SIZE_UNIT",
                             Description="MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_SIZE_UNIT_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_SIZE_UNIT_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(915)]
        public EnumScaleFixedSizeUnit NonGraphFixedSizeUnit
        {
            set
            {
                this._nonGraphFixedSizeUnit = value;
            }
            get
            {
                return this._nonGraphFixedSizeUnit;
            }
        }

        /// <summary>
        /// A direct set bypasses the lock; AdjustRatioValue(newValue, false) sets both non-graph
        /// ratios together, and only when NonGraphLockAspectRatio is true.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_HEIGHT_RATIO",
                             Description="MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_HEIGHT_RATIO_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_HEIGHT_RATIO_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(916)]
        public int NonGraphHeightRatio
        {
            set
            {
                this._nonGraphHeightRatio = value;
            }
            get
            {
                return this._nonGraphHeightRatio;
            }
        }

        /// <summary>
        /// Stored independently of NonGraphHeightRatio unless AdjustRatioValue is called for the
        /// non-graph group.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_WIDTH_RATIO",
                             Description="MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_WIDTH_RATIO_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_WIDTH_RATIO_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(917)]
        public int NonGraphWidthRatio
        {
            set
            {
                this._nonGraphWidthRatio = value;
            }
            get
            {
                return this._nonGraphWidthRatio;
            }
        }

        /// <summary>
        /// Read by AdjustRatioValue only when isGraph is false; turning it on leaves ratios already
        /// stored unchanged.
        /// </summary>
        [TypeConverter(typeof(BoolConverter))]
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_LOCK_ASPECT_RATIO",
                             Description="MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_LOCK_ASPECT_RATIO_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_LOCK_ASPECT_RATIO_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(918)]
        public bool NonGraphLockAspectRatio
        {
            set
            {
                this._nonGraphLockAspectRatio = value;
            }
            get
            {
                return this._nonGraphLockAspectRatio;
            }
        }

        /// <summary>
        /// Stored and carried through populate and save; nothing else in this class uses it.
        /// </summary>
        [TypeConverter(typeof(BoolConverter))]
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_REFRESH_USING_PERSISTED_SIZE",
                             Description="MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(919)]
        public bool NonGraphRefreshUsingPersistedSize
        {
            set
            {
                this._nonGraphRefreshUsingPersistedSize = value;
            }
            get
            {
                return this._nonGraphRefreshUsingPersistedSize;
            }
        }

        /// <summary>
        /// Not tied to the percent value below by any check in this class.
        /// </summary>
        [TypeConverter(typeof(BoolConverter))]
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_NOT_EXCEED_PAGE",
                             Description="MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_NOT_EXCEED_PAGE_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_NOT_EXCEED_PAGE_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(920)]
        public bool NonGraphNotExceedPage
        {
            set
            {
                this._nonGraphNotExceedPage = value;
            }
            get
            {
                return this._nonGraphNotExceedPage;
            }
        }

        /// <summary>
        /// Persisted under a setting name that matches this property's name; like the graph
        /// percent, the int has no range check.
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_NOT_EXCEED_PAGE_PERCENT",
                             Description="MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_NOT_EXCEED_PAGE_PERCENT_DESC",
                             Category="MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_NOT_EXCEED_PAGE_PERCENT_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_WORD_CATEGORY")]
        [PropertyOrder(921)]
        public int NonGraphNotExceedPagePercent
        {
            set
            {
                this._nonGraphNotExceedPagePercent = value;
            }
            get
            {
                return this._nonGraphNotExceedPagePercent;
            }
        }

        #endregion

    }
}
