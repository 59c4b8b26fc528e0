namespace BelraBex
{
    /// <summary>
    /// Holds this object's own copy of the Excel row, column and chart options. Every field is a
    /// value type read once from Kernel.ConfigOptions in the constructor, so later configuration
    /// changes are not seen here and setters here do not touch the configuration.
    /// </summary>
    public class ExcelDisplaySettings
    {
        #region Member variables

        private int _fetchCellSize;
        private int _maxDisplayRows;
        private int _maxDisplayColumns;        
        private EnumScaleDisplayOption _graphDisplayOption;
        private float _graphFixedWidth;
        private float _graphFixedHeight;
        private EnumScaleFixedSizeUnit _graphFixedSizeUnit;
        private int _graphHeightRatio;
        private int _graphWidthRatio;
        private bool _graphLockAspectRatio;
        private bool _graphRefreshUsingPersistedSize;
        #endregion

        #region Constructor

        public ExcelDisplaySettings()
        {
            // Rows and Columns display limits
            _maxDisplayRows = Kernel.ConfigOptions.ExcelResultRowLimit;
            _maxDisplayColumns = Kernel.ConfigOptions.ExcelResultColumnLimit;
            // FetchCellSize has no setter, so it keeps the configured value for the life of the
            // object.
            _fetchCellSize = Kernel.ConfigOptions.ExcelFetchCellSize;

            // Excel Chart setting options (size and scale mode)
            _graphDisplayOption = Kernel.ConfigOptions.ExcelChartScaleOption;
            // Fixed sizes are floats while the ratios below are ints. None of these values is
            // range-checked, so zero or negative configured values pass through unchanged.
            _graphFixedWidth = Kernel.ConfigOptions.ExcelChartWidth;
            _graphFixedHeight = Kernel.ConfigOptions.ExcelChartHeight;
            _graphFixedSizeUnit = Kernel.ConfigOptions.ExcelChartFixedSizeUnit;           
            _graphWidthRatio = Kernel.ConfigOptions.ExcelChartWidthRatio;
            _graphHeightRatio = Kernel.ConfigOptions.ExcelChartHeightRatio;
            _graphLockAspectRatio = Kernel.ConfigOptions.ExcelChartLockAspectRatio;
            _graphRefreshUsingPersistedSize = Kernel.ConfigOptions.ExcelChartRefreshUsingPersistedSize;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the Excel Fetch Cell setting
        /// </summary>
        public int FetchCellSize 
        {
            get 
            {
                return _fetchCellSize;
            }
        }

        /// <summary>
        /// Gets and Sets the MaxDisplayRows setting
        /// </summary>
        public int MaxDisplayRows
        {
            get
            {
                return _maxDisplayRows;
            }
            // Any int is stored as-is, including zero or negative; no limit is applied here.
            set
            {
                _maxDisplayRows = value;
            }
        }

        /// <summary>
        /// Gets and sets the MaxDisplayColumns setting
        /// </summary>
        public int MaxDisplayColumns
        {
            get
            {
                return _maxDisplayColumns;
            }
            // Same as MaxDisplayRows: no validation on the stored value.
            set
            {
                _maxDisplayColumns = value;
            }
        }        

        /// <summary>
        /// Gets and sets the GraphDisplayOption setting
        /// </summary>
        internal EnumScaleDisplayOption GraphDisplayOption
        {
            get
            {
                return _graphDisplayOption;
            }
            set
            {
                _graphDisplayOption = value;
            }
        }

        /// <summary>
        /// Gets and sets the GraphFixedWidth
        /// </summary>
        internal float GraphFixedWidth
        {
            get
            {
                return _graphFixedWidth;
            }
            set
            {
                _graphFixedWidth = value;
            }
        }

        /// <summary>
        /// Gets and sets the GraphFixedHeight
        /// </summary>
        internal float GraphFixedHeight
        {
            get
            {
                return _graphFixedHeight;
            }
            set
            {
                _graphFixedHeight = value;
            }
        }

        /// <summary>
        /// Gets and sets the FixedSizeUnit
        /// </summary>
        internal EnumScaleFixedSizeUnit GraphFixedSizeUnit
        {
            get
            {
                return _graphFixedSizeUnit;
            }
            set
            {
                _graphFixedSizeUnit = value;
            }
        }

        /// <summary>
        /// Gets and sets the GraphWidthRatio
        /// </summary>
        internal int GraphWidthRatio
        {
            get
            {
                return _graphWidthRatio;
            }
            set
            {
                _graphWidthRatio = value;
            }
        }

        /// <summary>
        /// Gets and sets the GraphHeightRatio
        /// </summary>
        internal int GraphHeightRatio
        {
            get
            {
                return _graphHeightRatio;
            }
            set
            {
                _graphHeightRatio = value;
            }
        }

        /// <summary>
        /// Gets and sets the GraphLockAspectRatio
        /// </summary>
        internal bool GraphLockAspectRatio
        {
            get
            {
                return _graphLockAspectRatio;
            }
            set
            {
                _graphLockAspectRatio = value;
            }
        }

        /// <summary>
        /// Gets and sets the refreshing option for charts
        /// </summary>
        internal bool GraphRefreshUsingPersistedSize
        {
            get
            {
                return _graphRefreshUsingPersistedSize;
            }
            set
            {
                _graphRefreshUsingPersistedSize = value;
            }
        }

        #endregion        
    }
}
