/*
 * Tracks where each section of a rendered grid sits on a sheet, and saves that layout to XML and
 * reads it back. GridSize holds a row and column count, and GridRange adds a start cell and a
 * status. GridRenderingInfo keeps one GridRange per EnumGridSections value in a dictionary keyed
 * by the section's int value. Callers set and read each section through the section-keyed methods.
 * BuildXML writes four numbers per section under a gridRng element, and LoadXML reads them back
 * into an existing instance.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Xml;
namespace BelraBex.DataHelpers
{
    //keeps track of the number of rows and columns in a grid
     internal class GridSize
    {
        private int _numberOfRows;
        private int _numberOfColumns;

        internal GridSize()
        {
            _numberOfColumns = 0;
            _numberOfRows = 0;
        }

        /// <summary>
        /// Copies both counts from another size; GridRange's copy constructor builds on this.
        /// </summary>
        internal GridSize(GridSize iOtherSize)
        {
            _numberOfColumns = iOtherSize._numberOfColumns;
            _numberOfRows = iOtherSize._numberOfRows;
        }

        internal int Rows
        {
            get { return _numberOfRows; }
            set { _numberOfRows = value; }
        }

        internal int Columns
        {
            get { return _numberOfColumns; }
            set { _numberOfColumns = value; }
        }
    }

    //Keeps track of the boundaries of each section in the grid
    internal class  GridRange:GridSize
    {
        private int _startRow;
        private int _startColumn;
        private EnumRangeStatus _rangeStatus;

        /// <summary>
        /// A fresh range starts at row and column zero with zero size and status NOT_SET.
        /// </summary>
        internal GridRange()
        {
            _startRow = 0;
            _startColumn = 0;
            _rangeStatus = EnumRangeStatus.NOT_SET;
        }

        internal GridRange(GridRange iOtherRange) : base(iOtherRange)
        {
            _startRow = iOtherRange._startRow;
            _startColumn = iOtherRange._startColumn;
            _rangeStatus = iOtherRange._rangeStatus;
        }

        internal int StartRow
        {
            get { return _startRow; }
            set { _startRow = value; }
        }

        internal int StartColumn
        {
            get { return _startColumn; }
            set { _startColumn = value; }
        }

        internal EnumRangeStatus RangeStatus
        {
            get { return _rangeStatus; }
            set { _rangeStatus = value; }
        }
    }
   
    //Keeps track of what is being displayed and how it is isplayed
    internal class GridRenderingInfo
    {
        /// <summary>
        /// Every EnumGridSections value is added as a key at construction, so a lookup with a
        /// defined section always finds a range.
        /// </summary>
        protected HybridDictionary _areasRendered;

        internal GridRenderingInfo()
        {
           
            // GetUpperBound returns one less than the number of section names, for example 4 for
            // five sections. The value only sets the dictionary's initial size, and the dictionary
            // grows to hold every section anyway.
            int totalSections = Enum.GetNames(typeof(EnumGridSections)).GetUpperBound(0);
            _areasRendered = new HybridDictionary(totalSections);
            foreach (EnumGridSections section in Enum.GetValues(typeof(EnumGridSections)))
            {
                    GridRange gridRange = new GridRange();
                    _areasRendered[(int)section] = gridRange;
            }
        }

        /// <summary>
        /// Builds new GridRange objects from the source's ranges, so changing the copy leaves the
        /// original grid untouched.
        /// </summary>
        internal GridRenderingInfo(GridRenderingInfo  iOtherGrid)
        {
             int totalSections = Enum.GetNames(typeof(EnumGridSections)).GetUpperBound(0);
             _areasRendered = new HybridDictionary(totalSections);

             foreach (EnumGridSections section in Enum.GetValues(typeof(EnumGridSections)))
            {
                    GridRange gridRange =  new GridRange((GridRange)iOtherGrid._areasRendered[(int)section]);
                    _areasRendered[(int)section] = gridRange;
            }
        }
        

        /// <summary>
        /// The setters and getters below cast the stored entry. An int outside the defined sections
        /// has no entry, and the resulting null makes them throw.
        /// </summary>
        internal void SetStartRow(EnumGridSections section,int sr)
        {
            GridRange gridRange = (GridRange)_areasRendered[(int)section];
            gridRange.StartRow = sr;
        }

        internal void SetStartColumn(EnumGridSections section,int sc)
        {
            GridRange gridRange = (GridRange)_areasRendered[(int)section];
            gridRange.StartColumn = sc;
        }

        internal void SetNumberOfRows(EnumGridSections section,int rows)
        {
            GridRange gridRange = (GridRange)_areasRendered[(int)section];
            gridRange.Rows= rows;
        }

        internal void SetNumberOfColumns(EnumGridSections section, int columns)
        {
            GridRange gridRange = (GridRange)_areasRendered[(int)section];
            gridRange.Columns = columns;
        }

        internal int GetStartRow(EnumGridSections section)
        {
            GridRange gridRange = (GridRange)_areasRendered[(int)section];
            return gridRange.StartRow;
        }

        internal int GetStartColumn(EnumGridSections section)
        {
            GridRange gridRange = (GridRange)_areasRendered[(int)section];
            return gridRange.StartColumn;
        }

        internal int GetNumberOfRows(EnumGridSections section)
        {
            GridRange gridRange = (GridRange)_areasRendered[(int)section];
            return gridRange.Rows;
        }

        internal int GetNumberOfColumns(EnumGridSections section)
        {
            GridRange gridRange = (GridRange)_areasRendered[(int)section];
            return gridRange.Columns;
        }

        internal void SetStatus(EnumGridSections section, EnumRangeStatus stat)
        {
            GridRange gridRange = (GridRange)_areasRendered[(int)section];
            gridRange.RangeStatus = stat;
        }

        internal EnumRangeStatus GetRangeStatus(EnumGridSections section)
        { 
            GridRange gridRange = (GridRange)_areasRendered[(int)section];
            return gridRange.RangeStatus;
        }

        /// <summary>
        /// Reads the first gridRng child of parentXmlNode and applies each sect to its section.
        /// Sections without a sect keep their current values, and RangeStatus is never read.
        /// </summary>
        internal bool LoadXML(XmlNode parentXmlNode)
        {
            try
            {

                XmlNode node;
                XmlNodeList sectionNodeList;
                XmlAttributeCollection sectionAttributes;
                String gridProperties;
                char[] delimChars = new char[] { ':' };
                string[] splitStrings;


                int startRow = 0;
                int startColumn = 0;
                int numberOfRows = 0;
                int numberOfColumns = 0;

                string getGridrngNodeString = "gridRng";
                node = parentXmlNode.SelectSingleNode(getGridrngNodeString);
                // Without a gridRng element, the method returns false and leaves every section as
                // it was.
                if (node == null)
                {
                    return false;
                }

                string getSectionNodesString = "sect";
                sectionNodeList = node.SelectNodes(getSectionNodesString);

                foreach (XmlNode sectionNode in sectionNodeList)
                {
                    sectionAttributes = sectionNode.Attributes;
                    // id must name a section. A name Enum.Parse rejects, a missing id or rngprop
                    // attribute, or a non-integer part all throw, and the catch returns false with
                    // the earlier sects already applied.
                    EnumGridSections section = (EnumGridSections)Enum.Parse(typeof(EnumGridSections),sectionAttributes.GetNamedItem("id").InnerText);

                    gridProperties = sectionAttributes.GetNamedItem("rngprop").InnerText;
                    // rngprop holds startRow:startColumn:rows:columns; for example, "3:2:10:4"
                    // gives start row 3, start column 2, 10 rows and 4 columns.
                    splitStrings = gridProperties.Split(delimChars);
                    if (splitStrings.GetLength(0) == 4)
                    {
                        startRow = Int32.Parse(splitStrings[0]);
                        startColumn = Int32.Parse(splitStrings[1]);
                        numberOfRows = Int32.Parse(splitStrings[2]);
                        numberOfColumns = Int32.Parse(splitStrings[3]);
                    }

                    SetStartRow(section, startRow);
                    SetStartColumn(section, startColumn);
                    SetNumberOfRows(section, numberOfRows);
                    SetNumberOfColumns(section, numberOfColumns);
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.DataHelpers.GridRenderingInfo.LoadXML", "BuildXML Failure: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes one sect per EnumGridSections value, in enum order, under a new gridRng element,
        /// and leaves RangeStatus out. Each call appends another gridRng, while LoadXML reads only
        /// the first.
        /// </summary>
        internal bool BuildXML(XmlNode parentXmlNode)
        {
            try
            {
                XmlDocument xmlDocument = parentXmlNode.OwnerDocument;

                /* Add node <gridRng> beneath <processGridPres> */
                XmlNode ndGridRng = xmlDocument.CreateNode(XmlNodeType.Element, "gridRng", null);

                foreach (EnumGridSections section in Enum.GetValues(typeof(EnumGridSections)))
                {
                    GridRange gridRng = (GridRange)_areasRendered[(int)section];

                    /* Add a node "<sect>" for each area under processGridPres node */
                    XmlNode ndSect = xmlDocument.CreateNode(XmlNodeType.Element, "sect", null);

                    /* Add grid section attribute to the node  */
                    XmlAttribute lAttrId = xmlDocument.CreateAttribute("id");
                    // The section's name is stored, which is the form Enum.Parse in LoadXML reads
                    // back.
                    lAttrId.Value = section.ToString();
                    ndSect.Attributes.Append(lAttrId);

                    /* Add grid range attribute to the node  */
                    string gridProperties = "";
                    gridProperties += gridRng.StartRow.ToString() + ":";
                    gridProperties += gridRng.StartColumn.ToString() + ":";
                    gridProperties += gridRng.Rows.ToString() + ":";
                    gridProperties += gridRng.Columns.ToString();
                    lAttrId = xmlDocument.CreateAttribute("rngprop");
                    lAttrId.Value = gridProperties;
                    ndSect.Attributes.Append(lAttrId);

                    ndGridRng.AppendChild(ndSect);
                 
                }
                // The gridRng element is attached only after all sects are built, so a failure
                // partway through leaves parentXmlNode unchanged.
                parentXmlNode.AppendChild(ndGridRng);
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.DataHelpers.GridRenderingInfo", "BuildXML Failure: " + e.Message);
                return false;
            }
        }
    }
}
