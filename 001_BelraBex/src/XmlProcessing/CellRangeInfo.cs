/*
 * Describes one cell or cell range of a rendered grid: its position, row and column span, style
 * name, data type, value, comment, hyperlink and merge flag. Instances are built from header, data
 * or title elements, each supplying its own fields plus the element's "hyperlink" property, or
 * they are copied field by field from another instance. Every field except DataType and Hyperlink
 * can be changed after construction, and the display code moves and resizes instances in place.
 */
using System;

namespace XmlProcessing
{
    internal class CellRangeInfo
    {

        /// <summary>
        /// The defaults describe a single cell at row 1, column 1, with no data type and an empty
        /// style name; the hyperlink and comment stay null.
        /// </summary>
        internal CellRangeInfo()
        {
            _row = 1;
            _column = 1;
            _rowSpan = 1;
            _columnSpan = 1;
            _merge = false;
            _dataType = (Int32)MSTRXMLData.CellDataType.NO_DATA_TYPE;
            _styleName = String.Empty;
            _value = null;
        }

        /// <summary>
        /// Copies every field; Value is an object reference, so both instances share the same value
        /// object until one of them is assigned a new one.
        /// </summary>
        public CellRangeInfo(CellRangeInfo cri)
        {
            _row = cri.Row;
            _column = cri.Column;
            _rowSpan = cri.RowSpan;
            _columnSpan = cri.ColumnSpan;
            _merge = cri.Merge;
            _dataType = cri.DataType;
            _styleName = cri.StyleName;
            _value = cri.Value;
            _hyperlink = cri.Hyperlink;
            _comment = cri.Comment;
        }

        /// <summary>
        /// The hyperlink stays null and the data type stays NO_DATA_TYPE, since this constructor
        /// reads no element.
        /// </summary>
        internal CellRangeInfo(Int32 row, Int32 column, Object objValue,
                        String styleName, Boolean merge)
            :this()
        {
            _row = row;
            _column = column;
            _value = objValue;
            _styleName = styleName;
            _merge = merge;
        }

        internal CellRangeInfo(Int32 row, Int32 column, MSTRXMLHeader header)
            :this()
        {
            _row = row;
            _column = column;

            _dataType = header.DataType;
            _styleName = header.StyleName;
            _value = header.Value;
            _rowSpan = header.RowSpan;
            _columnSpan = header.ColSpan;
            _comment = header.HeaderInfo;
            ExtractHyperLink(header);
        }

        internal CellRangeInfo(Int32 row, Int32 column, MSTRXMLData data)
            :this()
        {
            _row = row;
            _column = column;
            _dataType = data.DataType;
            _styleName = data.StyleName;
            _value = data.Value;
            _comment = data.HeaderInfo;
            ExtractHyperLink(data);
        }

        /// <summary>
        /// A title laid out as TITLECOLUMN spans rows; any other position spans columns, and the
        /// other span keeps its default of 1.
        /// </summary>
        internal CellRangeInfo(Int32 row, Int32 column, MSTRXMLTitle title)
            :this()
        {
            _row = row;
            _column = column;

            _dataType = title.DataType;
            _styleName = title.StyleName;
            _value = title.Value;
            _comment = title.HeaderInfo;
            if (title.Position == MSTRXMLTitle.EnumLayoutPosition.TITLECOLUMN)
            {
                _rowSpan = title.Span;
            }
            else
            {
                _columnSpan = title.Span;
            }
            ExtractHyperLink(title);
        }

        #region Properties
        private Int32 _row;
        internal Int32 Row
        {
            get {return _row;}
            set {_row = value;}
        }

        private Int32 _column;
        internal Int32 Column
        {
            get {return _column;}
            set {_column = value;}
        }

        /// <summary>
        /// Set only by the constructors, so a record's data type cannot change after it is built.
        /// </summary>
        private Int32 _dataType;
        internal Int32 DataType
        {
            get {return _dataType;}
        }


        private String _styleName;
        internal String StyleName
        {
            get {return _styleName;}
            set {_styleName = value;}
        }

        private String _comment;
        internal String Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        private Object _value;
        internal Object Value
        {
            get {return _value;}
            set {_value = value;}
        }

        private Boolean _merge;
        internal Boolean Merge
        {
            get { return _merge; }
            set { _merge = value; }
        }

        private Int32 _rowSpan;
        internal Int32 RowSpan
        {
            get {return _rowSpan;}
            set {_rowSpan = value;}
        }

        private Int32 _columnSpan;
        internal Int32 ColumnSpan
        {
            get {return _columnSpan;}
            set {_columnSpan = value;}
        }

        private String _hyperlink;
        internal String Hyperlink
        {
            get { return _hyperlink; }
        }

        protected void ExtractHyperLink(MSTRXMLElement element)
        {
            _hyperlink = element.GetProperty("hyperlink");
        }
        #endregion Properties
    }
}
