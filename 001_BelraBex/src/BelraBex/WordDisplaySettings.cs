/*
 * Holds the options for placing a result in a Word document: the paste type, fetch sizes, display
 * limits, and two parallel sets of sizing options, one for charts and one for everything else. The
 * constructor copies every value from Kernel.ConfigOptions, choosing the paste type by
 * presentation kind. After that, the properties read and change only this instance's copies. The
 * chart and non-chart groups have the same shape: a scale option, a fixed width and height with a
 * unit, width and height ratios, an aspect-ratio lock, a page-limit flag with a percentage, and a
 * persisted-size refresh flag.
 */
namespace BelraBex
{
    public class WordDisplaySettings
    {
        /// <summary>
        /// Chosen from the presentation kind by SetPasteDefault, or set directly through PasteType.
        /// </summary>
        EnumPasteType _pasteType;
        /// <summary>
        /// Fetch sizes and display limits come from separate configuration entries, so they can
        /// differ.
        /// </summary>
        int _fetchSizeRows;
        int _fetchSizeColumns;
        int _maxDisplayRows;
        int _maxDisplayColumns;

        //for Chart and graph
        EnumScaleDisplayOption _graphDisplayOption;
        float _graphFixedWidth;
        float _graphFixedHeight;
        EnumScaleFixedSizeUnit _graphFixedSizeUnit;
        /// <summary>
        /// The width and height ratios are stored apart from the fixed width and height, so both
        /// sizing forms are kept at once.
        /// </summary>
        int _graphHeightRatio;
        int _graphWidthRatio;
        bool _graphLockAspectRatio;
        bool _graphNotExceedPage;
        int _graphNotExceedPagePercent;
        bool _graphRefreshUsingPersistedSize;


        EnumScaleDisplayOption _nonGraphDisplayOption;
        float _nonGraphFixedWidth;
        float _nonGraphFixedHeight;
        EnumScaleFixedSizeUnit _nonGraphFixedSizeUnit;
        int _nonGraphHeightRatio;
        int _nonGraphWidthRatio;
        bool _nonGraphLockAspectRatio;
        bool _nonGraphNotExceedPage;
        int _nonGraphNotExceedPagePercent;
        bool _nonGraphRefreshUsingPersistedSize;



        //ctor
        public WordDisplaySettings(EnumPresentAs presentAs)
        {

            // Every value copied here is a value type read once, so later changes to
            // Kernel.ConfigOptions do not reach an existing instance.
            _maxDisplayRows = Kernel.ConfigOptions.WordResultRowLimit;
            _maxDisplayColumns = Kernel.ConfigOptions.WordResultColumnLimit;

            // The paste type depends only on presentAs and on none of the other settings, so its
            // place in this sequence does not matter.
            SetPasteDefault(presentAs);
            _fetchSizeRows = Kernel.ConfigOptions.WordDisplayRow;
            _fetchSizeColumns = Kernel.ConfigOptions.WordDisplayColumn;


            //Graph
            _graphDisplayOption = Kernel.ConfigOptions.WordChartScaleOption;
            _graphFixedWidth = Kernel.ConfigOptions.WordChartWidth;
            _graphFixedHeight = Kernel.ConfigOptions.WordChartHeight;
            _graphFixedSizeUnit = Kernel.ConfigOptions.WordChartFixedSizeUnit;
            _graphWidthRatio = Kernel.ConfigOptions.WordChartWidthRatio;
            _graphHeightRatio = Kernel.ConfigOptions.WordChartHeightRatio;
            _graphLockAspectRatio = Kernel.ConfigOptions.WordChartLockAspectRatio;
            _graphNotExceedPage = Kernel.ConfigOptions.WordChartNotExceedPage;
            _graphNotExceedPagePercent = Kernel.ConfigOptions.WordChartNotExceedPagePercent;
            _graphRefreshUsingPersistedSize = Kernel.ConfigOptions.WordChartRefreshUsingPersistedSize;

            //Non Chart Graph
            _nonGraphDisplayOption = Kernel.ConfigOptions.WordNonChartScaleOption;
            _nonGraphFixedWidth = Kernel.ConfigOptions.WordNonChartWidth;
            _nonGraphFixedHeight = Kernel.ConfigOptions.WordNonChartHeight;
            _nonGraphFixedSizeUnit = Kernel.ConfigOptions.WordNonChartFixedSizeUnit;
            _nonGraphWidthRatio = Kernel.ConfigOptions.WordNonChartWidthRatio;
            _nonGraphHeightRatio = Kernel.ConfigOptions.WordNonChartHeightRatio;
            _nonGraphLockAspectRatio = Kernel.ConfigOptions.WordNonChartLockAspectRatio;
            _nonGraphNotExceedPage = Kernel.ConfigOptions.WordNonChartNotExceedPage;
            _nonGraphNotExceedPagePercent = Kernel.ConfigOptions.WordNonChartNotExceedPagePercent;
            _nonGraphRefreshUsingPersistedSize = Kernel.ConfigOptions.WordNonChartRefreshUsingPersistedSize;

        }

       #region Properties
        //Paste Options
        public EnumPasteType PasteType
        {
            // A value set here is overwritten by any later SetPasteDefault call.
            set { _pasteType = value; }
            get { return _pasteType; }
        }


        public int FetchSizeRows
        {
            set { _fetchSizeRows = value; }
            get { return _fetchSizeRows; }
        }

        public int FetchSizeColumns
        {
            set { _fetchSizeColumns = value; }
            get { return _fetchSizeColumns; }
        }

        public int MaxDisplayRows
        {
            set { _maxDisplayRows = value; }
            get { return _maxDisplayRows; }
        }

        public int MaxDisplayColumns
        {
            set { _maxDisplayColumns = value; }
            get { return _maxDisplayColumns; }
        }

        /// <summary>
        /// Calling this again overwrites any PasteType set earlier with the configured default for
        /// the new presentAs.
        /// </summary>
        public void SetPasteDefault(EnumPresentAs presentAs)
        {
            switch (presentAs)
            {
                // Every presentation that includes a chart takes the chart paste type, even when a
                // grid is shown with it; for example, PRESENTAS_GRID_CHART uses
                // WordChartPasteType.
                case EnumPresentAs.PRESENTAS_CHART:
                case EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
                case EnumPresentAs.PRESENTAS_GRID_CHART:
                case EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT:
                case EnumPresentAs.PRESENTAS_PIVOTCHART:
                case EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART:
                    {
                        // For chart, use the chart paste type
                        _pasteType = Kernel.ConfigOptions.WordChartPasteType;
                        break;
                    }
                // Any other presentAs value, including any not listed above, falls back to the
                // grid paste type.
                default:
                    {
                        //By default use the grid paste type
                        _pasteType = Kernel.ConfigOptions.WordGridPasteType;
                        break;
                    }
            }
        }



        //Chart and Graph Properties
        internal EnumScaleDisplayOption GraphDisplayOption {
            // The chart sizing properties are internal, unlike the public paste and size
            // properties above, so only code in this assembly can read or change them.
            set { _graphDisplayOption = value; }
            get { return _graphDisplayOption; }
        }

        internal float GraphFixedWidth {
            set { _graphFixedWidth = value; }
            get { return _graphFixedWidth; }
        }

        internal float GraphFixedHeight {
            set { _graphFixedHeight = value; }
            get { return _graphFixedHeight; }
        }

        internal EnumScaleFixedSizeUnit GraphFixedSizeUnit {
            set { _graphFixedSizeUnit = value; }
            get { return _graphFixedSizeUnit; }
        }

        internal int GraphWidthRatio {
            set { _graphWidthRatio = value; }
            get { return _graphWidthRatio; }
        }

        internal int GraphHeightRatio {
            set { _graphHeightRatio = value; }
            get { return _graphHeightRatio; }
        }

        internal bool GraphLockAspectRatio {
            set { _graphLockAspectRatio = value; }
            get { return _graphLockAspectRatio; }
        }

        internal bool GraphNotExceedPage
        {
            set { _graphNotExceedPage = value; }
            get { return _graphNotExceedPage; }
        }

        /// <summary>
        /// Held as a plain int; no range is enforced here or in the constructor.
        /// </summary>
        internal int GraphNotExceedPagePercent {
            set { _graphNotExceedPagePercent = value; }
            get { return _graphNotExceedPagePercent; }
        }

        internal bool GraphRefreshUsingPersistedSize {
            set { _graphRefreshUsingPersistedSize = value; }
            get { return _graphRefreshUsingPersistedSize; }
        }

        /// <summary>
        /// The non-chart group mirrors the chart group field for field, though it is listed in a
        /// different order; each property here reaches only its own _nonGraph field.
        /// </summary>
        internal EnumScaleDisplayOption NonGraphDisplayOption {
            set { _nonGraphDisplayOption = value; }
            get { return _nonGraphDisplayOption; }
        }

        /// <summary>
        /// The ratios are ints, while the fixed width and height are floats.
        /// </summary>
        internal int NonGraphWidthRatio {
            set { _nonGraphWidthRatio = value; }
            get { return _nonGraphWidthRatio; }
        }

        internal int NonGraphHeightRatio {
            set { _nonGraphHeightRatio = value; }
            get { return _nonGraphHeightRatio; }
        }

        internal bool NonGraphLockAspectRatio {
            set { _nonGraphLockAspectRatio = value; }
            get { return _nonGraphLockAspectRatio; }
        }

        internal float NonGraphFixedWidth {
            set { _nonGraphFixedWidth = value; }
            get { return _nonGraphFixedWidth; }
        }

        internal float NonGraphFixedHeight {
            set { _nonGraphFixedHeight = value; }
            get { return _nonGraphFixedHeight; }
        }

        internal EnumScaleFixedSizeUnit NonGraphFixedSizeUnit {
            set { _nonGraphFixedSizeUnit = value; }
            get { return _nonGraphFixedSizeUnit; }
        }

        internal bool NonGraphNotExceedPage {
            set { _nonGraphNotExceedPage = value; }
            get { return _nonGraphNotExceedPage; }
        }

        internal int NonGraphNotExceedPagePercent {
            set { _nonGraphNotExceedPagePercent = value; }
            get { return _nonGraphNotExceedPagePercent; }
        }

        /// <summary>
        /// Like the other settings, this starts from the value the constructor reads from
        /// WordNonChartRefreshUsingPersistedSize.
        /// </summary>
        internal bool NonGraphRefreshUsingPersistedSize {
            set { _nonGraphRefreshUsingPersistedSize = value; }
            get { return _nonGraphRefreshUsingPersistedSize; }
        }

        #endregion
        }
}
