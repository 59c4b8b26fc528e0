/*
 * Holds where a report's output lands in an Excel workbook: display sheet and cell, data sheet and
 * cell, named range, pivot and query table names, grid size, and an optional chart's name and
 * position. It saves and restores these through XML. BuildXML appends an <excel> element with
 * <epo>, an optional <chart> and <esdo> under a caller's node, and LoadFromXML finds that same
 * <excel> child and fills the fields back. The Word and PowerPoint presentations each own one of
 * these and pass their own element as the parent, so the same layout nests inside <word> or <pp>.
 * Rows and columns come from the base class's _areaOfPresentation.
 */
using System.Xml;
using System.Globalization;
using Microsoft.Office.Interop.Excel;
using BelraBex;
using static BelraBex.Kernel;

namespace OfficeAdapters.AdapterDisplay
{
    partial class PresentationExcel : PresentationInformation
    {
        #region Public members

        /// <summary>
        /// Repeats the field initializers: zero chart geometry, an empty chart name and named
        /// range, and ForceUseSheetName off. The base constructor runs first and creates
        /// _areaOfPresentation, which BuildXML reads for rows and cols.
        /// </summary>
        internal PresentationExcel()
        {
            _chartTop = 0;
            _chartLeft = 0;
            _chartHeight = 0;
            _chartWidth = 0;

            _chartName = string.Empty;

            _namedRange = string.Empty;

            _forceUseSheetName = false;

        }
        #endregion

        #region Internal members

        //*********** members to be serialized

        //chart name in place of required.
        private string _chartName = string.Empty;
        /// <summary>
        /// Saved as cn on &lt;chart&gt;. A null or empty name makes BuildXML leave out the whole
        /// &lt;chart&gt; element, so the four chart geometry values are not saved either.
        /// </summary>
        internal string ChartName
        {
            get { return this._chartName; }
            set { this._chartName = value; }
        }

        private string _tempSheetName = null;      //temp sheet name we need to reference this sheet while creting a chart on this sheet. this sheet will store the message as well was used to rename back to the original after chart creation
        /// <summary>
        /// Neither BuildXML nor LoadFromXML touches this value, so it lasts only as long as this
        /// object. It starts as null, while the other names start empty.
        /// </summary>
        internal string TempSheetName
        {
            get { return _tempSheetName; }
            set { _tempSheetName = value; }
        }

        protected string _dataSheetName = string.Empty;
        /// <summary>
        /// Saved as ews on &lt;esdo&gt;. The display sheet uses the same attribute name on
        /// &lt;epo&gt;, so only the element tells the two apart.
        /// </summary>
        internal string DataSheetName
        {
            get
            {
                return this._dataSheetName;
            }
            set { this._dataSheetName = value; }
        }

        protected string _dataCellName = string.Empty;
        /// <summary>
        /// Saved as ece on &lt;esdo&gt;; the display cell uses ece on &lt;epo&gt;.
        /// </summary>
        internal string DataCellName
        {
            get { return this._dataCellName; }
            set { this._dataCellName = value; }
        }

        private double _chartTop = 0;
        /// <summary>
        /// Chart geometry is held as double and written with the invariant culture, so 12.5 is
        /// stored as "12.5" even where the current culture uses a decimal comma.
        /// </summary>
        internal double ChartTop
        {
            get { return _chartTop; }
            set { _chartTop = value; }
        }

        private double _chartLeft = 0;
        internal double ChartLeft
        {
            get { return _chartLeft; }
            set { _chartLeft = value; }
        }

        private double _chartHeight = 0;
        internal double ChartHeight
        {
            get { return _chartHeight; }
            set { _chartHeight = value; }
        }

        private double _chartWidth = 0;
        internal double ChartWidth
        {
            get { return _chartWidth; }
            set { _chartWidth = value; }
        }

        protected string _pivotTableName = string.Empty;        //pivotTable name after Execute Sql operation
        /// <summary>
        /// Written twice, as ptn on both &lt;epo&gt; and &lt;esdo&gt;. LoadFromXML reads
        /// &lt;epo&gt; first and then &lt;esdo&gt;, so when both elements carry it the &lt;esdo&gt;
        /// value is the one kept.
        /// </summary>
        internal string PivotTableName
        {
            get { return _pivotTableName; }
            set { _pivotTableName = value; }
        }

        protected string _queryTableName = string.Empty;        // querytable name after Refresh Excel Data Operation 
        /// <summary>
        /// Saved as qtn on &lt;epo&gt; only.
        /// </summary>
        internal string QueryTableName
        {
            get { return _queryTableName; }
            set { _queryTableName = value; }
        }

        protected string _displaySheetName = string.Empty;
        /// <summary>
        /// Saved as ews on &lt;epo&gt;.
        /// </summary>
        internal string DisplaySheetName
        {
            get { return this._displaySheetName; }
            set { this._displaySheetName = value; }
        }


        protected string _displayCellName = string.Empty;
        internal string DisplayCellName
        {
            get { return this._displayCellName; }
            set { this._displayCellName = value; }
        }

        protected string _namedRange = string.Empty;            //store the named range after filter on report 
        /// <summary>
        /// Saved as enr on &lt;epo&gt;.
        /// </summary>
        internal string NamedRange
        {
            get { return _namedRange; }
            set { _namedRange = value; }
        }

        protected bool _forceUseSheetName = false;      //force to use the original sheet name of the result instead of the ChartName if exists
        /// <summary>
        /// Not written by BuildXML or read by LoadFromXML, so it is lost when the settings are
        /// saved and restored.
        /// </summary>
        internal bool ForceUseSheetName
        {
            get
            {
                return this._forceUseSheetName;
            }

            set
            {
                this._forceUseSheetName = value;
            }
        }

        /// <summary>
        /// Appends a new &lt;excel&gt; child on every call. Calling it twice on one parent leaves
        /// two &lt;excel&gt; elements, and LoadFromXML, which takes the first match, then reads
        /// only the earlier one.
        /// </summary>
        internal override void BuildXML(XmlNode parentXMLNode)
        {
            XmlNode excelXMLNode, newNode, chartNode, DataOutPutNode;   //xml
            XmlDocument xmlDoc = parentXMLNode.OwnerDocument;   //get parent document node
            XmlAttribute newAttribute;  //new attribute object

            //      Xml<excel>
            excelXMLNode = xmlDoc.CreateNode(XmlNodeType.Element, "excel", xmlDoc.NamespaceURI);
            // <excel> is attached to the parent first; each child element is appended once all of
            // its attributes are set.
            parentXMLNode.AppendChild(excelXMLNode);
            //          report display output config information - <epo>
            newNode = xmlDoc.CreateNode(XmlNodeType.Element, "epo", xmlDoc.NamespaceURI);

            // Every <epo> attribute is written even when its value is empty, so a reload assigns
            // empty strings rather than keeping older values.
            newAttribute = xmlDoc.CreateAttribute("ews");
            newAttribute.Value = this.DisplaySheetName;
            newNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("ece");
            newAttribute.Value = this.DisplayCellName;
            newNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("enr");
            newAttribute.Value = this.NamedRange;
            newNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("ptn");
            newAttribute.Value = this._pivotTableName;
            newNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("qtn");
            newAttribute.Value = this._queryTableName;
            newNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("rows");
            // Grid size comes from the base class's _areaOfPresentation, which LoadFromXML parses
            // back with int.Parse.
            newAttribute.Value = this._areaOfPresentation.Rows.ToString();
            newNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("cols");
            newAttribute.Value = this._areaOfPresentation.Columns.ToString();
            newNode.Attributes.Append(newAttribute);

            excelXMLNode.AppendChild(newNode);
            //          optional chart information - <chart>
            if ((ChartName != null) && (ChartName.Length > 0))
            {
                // Reached only for a non-empty ChartName. For ChartName "", no <chart> is written,
                // and a later load leaves the chart fields at whatever they held before, which is
                // zero for a new object.
                chartNode = xmlDoc.CreateNode(XmlNodeType.Element, "chart", xmlDoc.NamespaceURI);

                newAttribute = xmlDoc.CreateAttribute("cn");
                newAttribute.Value = this._chartName;
                chartNode.Attributes.Append(newAttribute);

                newAttribute = xmlDoc.CreateAttribute("ect");
                // Doubles are written with the invariant culture; reading also accepts values
                // written under the current culture.
                newAttribute.Value = this.ChartTop.ToString(CultureInfo.InvariantCulture);
                chartNode.Attributes.Append(newAttribute);

                newAttribute = xmlDoc.CreateAttribute("ecl");
                newAttribute.Value = this.ChartLeft.ToString(CultureInfo.InvariantCulture);
                chartNode.Attributes.Append(newAttribute);

                newAttribute = xmlDoc.CreateAttribute("ech");
                newAttribute.Value = this.ChartHeight.ToString(CultureInfo.InvariantCulture);
                chartNode.Attributes.Append(newAttribute);

                newAttribute = xmlDoc.CreateAttribute("ecw");
                newAttribute.Value = this.ChartWidth.ToString(CultureInfo.InvariantCulture);
                chartNode.Attributes.Append(newAttribute);

                excelXMLNode.AppendChild(chartNode);
            }
            //              Excel Shape Detail Output <esdo>
            DataOutPutNode = xmlDoc.CreateNode(XmlNodeType.Element, "esdo", xmlDoc.NamespaceURI);

            // <esdo> is always written, even when the data sheet and cell are empty.
            newAttribute = xmlDoc.CreateAttribute("ews");
            newAttribute.Value = this.DataSheetName;
            DataOutPutNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("ece");
            newAttribute.Value = this.DataCellName;
            DataOutPutNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("ptn");
            newAttribute.Value = this._pivotTableName;
            DataOutPutNode.Attributes.Append(newAttribute);

            excelXMLNode.AppendChild(DataOutPutNode);


        }

        /// <summary>
        /// Reads back what BuildXML writes: &lt;excel&gt; right under parentXmlNode with
        /// &lt;epo&gt;, the optional &lt;chart&gt; and &lt;esdo&gt;. Returns false if &lt;excel&gt;
        /// or &lt;epo&gt; is missing or a value does not parse; a missing &lt;chart&gt; or
        /// &lt;esdo&gt; leaves those fields as they are.
        /// </summary>
        internal override bool LoadFromXML(XmlNode parentXmlNode)
        {
            XmlNode excelXMLNode, newNode;
            XmlAttributeCollection newAttributeList;
            XmlNode newAttribute = null;

            try
            {
                //      Xml<excel>
                excelXMLNode = parentXmlNode.SelectSingleNode("excel");
                // A bare name in SelectSingleNode matches only a direct child called excel, so the
                // element must sit right under parentXmlNode, which is where BuildXML puts it.
                if (excelXMLNode == null)
                {
                    return false;
                }
                //          report display output config information - <epo>
                newNode = excelXMLNode.SelectSingleNode("epo");
                // <epo> is required; without it nothing in the object is changed and false is
                // returned.
                if (newNode == null)
                {
                    return false;
                }
                newAttributeList = newNode.Attributes;

                // Each attribute is optional: a missing one leaves the field's current value, so
                // loading into a new object keeps the constructor's empty strings.
                newAttribute = newAttributeList.GetNamedItem("ews");
                if (newAttribute != null)
                    this._displaySheetName = newAttribute.InnerText;

                newAttribute = newAttributeList.GetNamedItem("ece");
                if (newAttribute != null)
                    this._displayCellName = newAttribute.InnerText;

                newAttribute = newAttributeList.GetNamedItem("enr");
                if (newAttribute != null)
                    this._namedRange = newAttribute.InnerText;

                newAttribute = newAttributeList.GetNamedItem("ptn");
                if (newAttribute != null)
                    this._pivotTableName = newAttribute.InnerText;

                newAttribute = newAttributeList.GetNamedItem("qtn");
                if (newAttribute != null)
                    this._queryTableName = newAttribute.InnerText;

                newAttribute = newAttributeList.GetNamedItem("rows");
                // int.Parse throws on text such as "" or "3.0". The catch below logs that and
                // returns false, but every field assigned before the failing attribute keeps its
                // new value.
                if (newAttribute != null)
                    this._areaOfPresentation.Rows = int.Parse(newAttribute.InnerText);

                newAttribute = newAttributeList.GetNamedItem("cols");
                if (newAttribute != null)
                    this._areaOfPresentation.Columns = int.Parse(newAttribute.InnerText);

                //          optional chart information - <chart>
                newNode = excelXMLNode.SelectSingleNode("chart");
                // Without <chart>, the chart name and geometry keep their current values.
                if (newNode != null)
                {
                    newAttributeList = newNode.Attributes;

                    newAttribute = newAttributeList.GetNamedItem("cn");
                    if (newAttribute != null)
                        this._chartName = newAttribute.InnerText;

                    // Read with the invariant culture first, then the current culture.
                    newAttribute = newAttributeList.GetNamedItem("ect");
                    if (newAttribute != null)
                        this._chartTop = Utils.ParseStoredDouble(newAttribute.InnerText);

                    newAttribute = newAttributeList.GetNamedItem("ecl");
                    if (newAttribute != null)
                        this._chartLeft = Utils.ParseStoredDouble(newAttribute.InnerText);

                    newAttribute = newAttributeList.GetNamedItem("ech");
                    if (newAttribute != null)
                        this._chartHeight = Utils.ParseStoredDouble(newAttribute.InnerText);

                    newAttribute = newAttributeList.GetNamedItem("ecw");
                    if (newAttribute != null)
                        this._chartWidth = Utils.ParseStoredDouble(newAttribute.InnerText);
                }

                //              Excel Shape Detail Output <esdo>
                newNode = excelXMLNode.SelectSingleNode("esdo");
                // Without <esdo>, the data sheet and cell keep their values, and ptn from <epo>
                // stays in effect.
                if (newNode != null)
                {
                    newAttributeList = newNode.Attributes;

                    newAttribute = newAttributeList.GetNamedItem("ews");
                    if (newAttribute != null)
                        this._dataSheetName = newAttribute.InnerText;

                    newAttribute = newAttributeList.GetNamedItem("ece");
                    if (newAttribute != null)
                        this._dataCellName = newAttribute.InnerText;

                    newAttribute = newAttributeList.GetNamedItem("ptn");
                    // Overwrites the ptn already taken from <epo>.
                    if (newAttribute != null)
                        this._pivotTableName = newAttribute.InnerText;
                }
                // Success means <excel> and <epo> were found and every number present parsed;
                // missing optional parts do not count against it.
                return true;
            }
            catch (System.Exception exc)
            {
                // Any exception, most likely a FormatException from int.Parse or the double
                // parsing, is logged under this method's name and reported as false.
                Logger.WriteLogEntry(LogCategory.Miscellaneous, LogLevel.Error, "OfficeAdapters.AdapterDisplay.PresentationExcel.LoadFromXML", exc.Message);
                return false;
            }
        }
        #endregion
    }
}
