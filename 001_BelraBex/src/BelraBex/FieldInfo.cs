using System;

namespace BelraBex
{
    /// <summary>
    /// FieldInfo defines the name of the column and displays the column style.
    /// Attributes, Metrics, and Custom Groups are possible column data fields.
    /// </summary>
    /// 
    internal class FieldInfo
    {
        #region Private Members
        private string _name;
        private bool _isMetric;
        private string _dataType;
        private string _numberFormat;
        private string _originalName;       
        #endregion

        #region Constructor
        /// <summary>
        /// A new field is non-metric with data type Text until SetDataType or the DataType setter
        /// changes it.
        /// </summary>
        internal FieldInfo()
        {
            _isMetric = false;
            _dataType = "Text";
        }
        #endregion

        #region Public Properties        
        internal string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        internal string OriginalName
        {
            get { return _originalName; }
            set { _originalName = value; }
        }

        internal bool IsMetric
        {
            get { return _isMetric; }
            set { _isMetric = value; }
        }

        internal string DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        internal string NumberFormat
        {
            get { return _numberFormat; }
            set { _numberFormat = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Function that goes thru the mock cube data and tries to figure out 
        /// what the datatype is.
        /// </summary>
        /// <param name="data">row field data</param>
        internal void SetDataType(string data)
        {
            // Checks run in this order, so '$' wins over everything and '%' only counts when no
            // '.' is present: "$1.50" is Currency, "12.5%" is Double, "12%" is Long, and anything
            // else is Double. A null argument throws.
            if (data.IndexOf("$") >= 0)
            {
                _dataType = "Currency";
            }
            else if (data.IndexOf(".") >= 0)
            {
                _dataType = "Double";
            }
            else if (data.IndexOf("%") >= 0)
            {
                _dataType = "Long";
            }
            else
            {
                _dataType = "Double";
            }
        }        
        #endregion
    }
}
