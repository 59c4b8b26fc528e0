/*
 * Holds where report results are placed in a PowerPoint presentation. There is a primary and a
 * secondary shape, each with slide number, name, numeric ID, position, size and placeholder name,
 * plus the grid size and a nested PresentationExcel. BuildXML writes a <pp> element holding <ppo>
 * for the primary shape, <psdo> for the secondary, and then the Excel settings' own <excel>.
 * LoadFromXML reads them back in that order and reports success only if the nested Excel load also
 * succeeds. Loading also takes the live result shape, its name and slide number, and any missing
 * shape IDs, from PersistPowerPoint._presentPower, which this code reads but does not set.
 */
using System.Xml;
using System.Globalization;
using Microsoft.Office.Interop.PowerPoint;
using BelraBex;
using OfficeAdapters.AdapterDisplay;

namespace OfficeAdapters.AdapterDisplay
{
    using static BelraBex.Kernel;
    class PresentationPowerPoint : PresentationInformation
    {

        #region Public Methods
        /// <summary>
        /// The primary shape defaults to 300 by 300 at 10,10 and the secondary to 300 by 300 at
        /// 0,0. Both IDs start at -1 and all names start empty. LocationAvailable stays false until
        /// LoadFromXML reads a valid &lt;ppo&gt;. The placement option is taken from ConfigOptions
        /// here, and BuildXML never saves it.
        /// </summary>
        internal PresentationPowerPoint()
        {

            _resultsShapeName = "";
            _secondaryShapeName = "";
            _slideNumber = 0;
            _secondarySlideNumber = 0;
            _primaryTop = 10;
            _primaryLeft = 10;
            _primaryHeight = 300;
            _primaryWidth = 300;
            _secondaryTop = 0;
            _secondaryLeft = 0;
            _secondaryHeight = 300;
            _secondaryWidth = 300;
            _locationAvailable = false;
            _resultShapeID = -1;
            _secondaryShapeID = -1;
            _primaryPlaceholderShapeName = "";
            _secondaryPlaceholderShapeName = "";
            _presentationOption = ConfigOptions.PowerPointPlacementResult;
            _presentationExcel = new PresentationExcel();

        }
        #endregion

        #region Internal members

        private EnumResultPlacement _presentationOption;
        internal EnumResultPlacement PresentationOption
        {
            get { return _presentationOption; }
            set { _presentationOption = value; }
        }

        //shape height and width properties  - 3 dimensional persistance based on options
        private float _primaryHeight = 0;
        /// <summary>
        /// Primary geometry is held as float and written as pph, ppw, ppleft and pptop on
        /// &lt;ppo&gt; with the invariant culture.
        /// </summary>
        internal float PrimaryHeight
        {
            get { return _primaryHeight; }
            set { _primaryHeight = value; }
        }

        private float _primaryWidth = 0;
        internal float PrimaryWidth
        {
            get { return _primaryWidth; }
            set { _primaryWidth = value; }
        }

        private float _primaryTop = 0;
        internal float PrimaryTop
        {
            get { return _primaryTop; }
            set { _primaryTop = value; }
        }

        private float _primaryLeft = 0;
        internal float PrimaryLeft
        {
            get { return _primaryLeft; }
            set { _primaryLeft = value; }
        }

        private float _secondaryHeight = 0;
        /// <summary>
        /// Secondary geometry uses the same attribute names as the primary, but on &lt;psdo&gt;.
        /// </summary>
        internal float SecondaryHeight
        {
            get { return _secondaryHeight; }
            set { _secondaryHeight = value; }
        }

        private float _secondaryWidth = 0;
        internal float SecondaryWidth
        {
            get { return _secondaryWidth; }
            set { _secondaryWidth = value; }
        }

        private float _secondaryTop = 0;
        internal float SecondaryTop
        {
            get { return _secondaryTop; }
            set { _secondaryTop = value; }
        }

        private float _secondaryLeft = 0;
        internal float SecondaryLeft
        {
            get { return _secondaryLeft; }
            set { _secondaryLeft = value; }
        }

        //indicator wether or not the above information is available - default is false
        private bool _locationAvailable = false;
        /// <summary>
        /// LoadFromXML sets this true as soon as psn and pid on &lt;ppo&gt; have been read. It
        /// stays true even if a later step, such as &lt;psdo&gt; parsing or the nested Excel load,
        /// then makes the load return false.
        /// </summary>
        internal bool LocationAvailable
        {
            get { return _locationAvailable; }
            set { _locationAvailable = value; }
        }

        private int _slideNumber = 0;
        /// <summary>
        /// Saved as psn on &lt;ppo&gt;; required on load, yet replaced by
        /// PersistPowerPoint._presentPower's slide number whenever that object exists.
        /// </summary>
        internal int SlideNumber
        {
            get { return this._slideNumber; }
            set { this._slideNumber = value; }

        }

        private int _secondarySlideNumber = 0;                          //secondary slide number for options 3
        /// <summary>
        /// Saved as psn on &lt;psdo&gt;; optional on load.
        /// </summary>
        internal int SecondarySlideNumber
        {
            get { return _secondarySlideNumber; }
            set { _secondarySlideNumber = value; }
        }

        private Shape _resultShape;
        /// <summary>
        /// A live interop object that is never written to XML. LoadFromXML copies it from
        /// PersistPowerPoint._presentPower when that object exists.
        /// </summary>
        internal Shape ResultsShape
        {
            get { return this._resultShape; }
            set { this._resultShape = value; }
        }

        //different shapes can be identified by shape id
        private Shape _secondaryResultShape;
        internal Shape SecondaryResultShape
        {
            get { return _secondaryResultShape; }
            set { _secondaryResultShape = value; }
        }

        private string _resultsShapeName = "";          //name of the shape as originally named inside the powerpoint
        /// <summary>
        /// Saved as pid on &lt;ppo&gt;. The load fails without it, yet it is replaced by
        /// PersistPowerPoint._presentPower's name when that object exists.
        /// </summary>
        internal string ResultsShapeName
        {
            get { return this._resultsShapeName; }
            set { this._resultsShapeName = value; }
        }

        private int _resultShapeID = -1;                //id of the shape within the power point - use this id to restore the shape object
        /// <summary>
        /// Saved as psid on &lt;ppo&gt;. If psid is missing on load, the value is copied from
        /// PersistPowerPoint._presentPower.
        /// </summary>
        internal int ResultShapeID
        {
            get { return _resultShapeID; }
            set { _resultShapeID = value; }
        }

        //persist a placeholder id once it is loaded per report instance.
        private string _primaryPlaceholderShapeName = "";
        /// <summary>
        /// Saved as pph_name on &lt;ppo&gt;. This is a separate attribute from pph, which holds the
        /// primary height.
        /// </summary>
        internal string PrimaryPlaceholderShapeName
        {
            get { return _primaryPlaceholderShapeName; }
            set { _primaryPlaceholderShapeName = value; }
        }

        //persist a placeholder id once it is loaded per report instance.
        private string _secondaryPlaceholderShapeName = "";
        /// <summary>
        /// Saved as sph_name on &lt;psdo&gt;.
        /// </summary>
        internal string SecondaryPlaceholderShapeName
        {
            get { return _secondaryPlaceholderShapeName; }
            set { _secondaryPlaceholderShapeName = value; }
        }

        private string _secondaryShapeName = "";
        internal string SecondaryShapeName
        {
            get { return this._secondaryShapeName; }
            set { this._secondaryShapeName = value; }
        }

        private int _secondaryShapeID = -1;
        /// <summary>
        /// Saved as psid on &lt;psdo&gt;, with the same fallback to PersistPowerPoint._presentPower
        /// as the primary ID.
        /// </summary>
        internal int SecondaryShapeID
        {
            get { return _secondaryShapeID; }
            set { _secondaryShapeID = value; }
        }

        private PresentationExcel _presentationExcel;
        /// <summary>
        /// The constructor always creates one. Both XML methods call into it without a null check,
        /// so it must not be null when they run.
        /// </summary>
        internal PresentationExcel PresentationExcel
        {
            get { return _presentationExcel; }
            set { _presentationExcel = value; }
        }
        //added information for creating a textbox to insert new ppt on a slide.
        private Shape _oldPersistTextBox = null;
        /// <summary>
        /// Interop shape that is never persisted; it lives only as long as this object.
        /// </summary>
        internal Shape OldPersistTextBox
        {
            get { return _oldPersistTextBox; }
            set { _oldPersistTextBox = value; }
        }

        /// <summary>
        /// Appends a new &lt;pp&gt; on each call and writes every attribute even when it is empty
        /// or -1, so a reload always finds psn and pid on &lt;ppo&gt;.
        /// </summary>
        internal override void BuildXML(XmlNode parentXMLNode)
        {
            XmlNode powerX, powerNewNode;                     //xml
            XmlDocument xmlDoc = parentXMLNode.OwnerDocument;               //get parent document node
            XmlAttribute newAttribute;  //new attribute object

            //      Xml<pp>
            powerX = xmlDoc.CreateNode(XmlNodeType.Element, "pp", xmlDoc.NamespaceURI);
            // <pp> is attached before its children, so the nested Excel settings can append their
            // <excel> to it at the end.
            parentXMLNode.AppendChild(powerX);

            //          power point display output config information - <ppo>
            powerNewNode = xmlDoc.CreateNode(XmlNodeType.Element, "ppo", xmlDoc.NamespaceURI);

            newAttribute = xmlDoc.CreateAttribute("psn");
            // Integers use the current culture's default ToString and are read back with
            // int.Parse.
            newAttribute.Value = this.SlideNumber.ToString();
            powerNewNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("pid");
            newAttribute.Value = this.ResultsShapeName;
            powerNewNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("psid");
            newAttribute.Value = this.ResultShapeID.ToString();
            powerNewNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("pph");
            // Floats are written with the invariant culture; reading also accepts values written
            // under the current culture.
            newAttribute.Value = this.PrimaryHeight.ToString(CultureInfo.InvariantCulture);
            powerNewNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("ppw");
            newAttribute.Value = this.PrimaryWidth.ToString(CultureInfo.InvariantCulture);
            powerNewNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("ppleft");
            newAttribute.Value = this.PrimaryLeft.ToString(CultureInfo.InvariantCulture);
            powerNewNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("pptop");
            newAttribute.Value = this.PrimaryTop.ToString(CultureInfo.InvariantCulture);
            powerNewNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("rows");
            newAttribute.Value = this._areaOfPresentation.Rows.ToString();
            powerNewNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("cols");
            newAttribute.Value = this._areaOfPresentation.Columns.ToString();
            powerNewNode.Attributes.Append(newAttribute);

            // Placeholder name, kept distinct from pph above, which is the height.
            newAttribute = xmlDoc.CreateAttribute("pph_name");
            newAttribute.Value = _primaryPlaceholderShapeName;
            powerNewNode.Attributes.Append(newAttribute);

            powerX.AppendChild(powerNewNode);

            //              Excel Shape Detail Output <psdo>
            XmlNode powerDataOutPutNode = xmlDoc.CreateNode(XmlNodeType.Element, "psdo", xmlDoc.NamespaceURI);

            // <psdo> is always written. When no secondary shape is known it carries the
            // constructor defaults: slide 0, an empty name, ID -1, and 300 by 300 at 0,0.
            newAttribute = xmlDoc.CreateAttribute("psn");
            newAttribute.Value = SecondarySlideNumber.ToString();
            powerDataOutPutNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("pid");
            newAttribute.Value = SecondaryShapeName;
            powerDataOutPutNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("psid");
            newAttribute.Value = SecondaryShapeID.ToString();
            powerDataOutPutNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("pph");
            newAttribute.Value = SecondaryHeight.ToString(CultureInfo.InvariantCulture);
            powerDataOutPutNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("ppw");
            newAttribute.Value = SecondaryWidth.ToString(CultureInfo.InvariantCulture);
            powerDataOutPutNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("ppleft");
            newAttribute.Value = SecondaryLeft.ToString(CultureInfo.InvariantCulture);
            powerDataOutPutNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("pptop");
            newAttribute.Value = SecondaryTop.ToString(CultureInfo.InvariantCulture);
            powerDataOutPutNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("sph_name");
            newAttribute.Value = _secondaryPlaceholderShapeName;
            powerDataOutPutNode.Attributes.Append(newAttribute);

            // After <psdo>, the Excel settings add their own <excel> inside <pp>. LoadFromXML
            // later finds it by passing the <pp> node to PresentationExcel.LoadFromXML.
            powerX.AppendChild(powerDataOutPutNode);

            //excel
            this._presentationExcel.BuildXML(powerX);

        }
        /// <summary>
        /// Returns false when &lt;pp&gt;, &lt;ppo&gt;, every attribute on &lt;ppo&gt;, psn or pid
        /// is missing, when a number fails to parse, or when the nested Excel load fails. The bare
        /// catch gives false without logging, and fields set before a failure keep their new
        /// values.
        /// </summary>
        internal override bool LoadFromXML(XmlNode parentXmlNode)
        {
            XmlNode newNode, powerXMLNode, powerDataOutPutNode;                     //xml
            XmlAttributeCollection newAttributeList;
            XmlNode newAttribute = null;
            string xmlPath;

            try
            {
                //      Xml<pp>
                xmlPath = "pp";
                // Only a direct child named pp of the given node is matched, which is where
                // BuildXML puts it.
                powerXMLNode = parentXmlNode.SelectSingleNode(xmlPath);
                if (powerXMLNode == null)
                {
                    return false;
                }
                //          power point display output config information - <ppo>
                xmlPath = "ppo";
                newNode = powerXMLNode.SelectSingleNode(xmlPath);
                if (newNode == null)
                {
                    return false;
                }
                newAttributeList = newNode.Attributes;
                // An empty <ppo/> is treated as invalid, handled by the else branch below.
                if (newAttributeList.Count > 0)
                {
                    // Check Slide Number
                    newAttribute = newAttributeList.GetNamedItem("psn");
                    if (newAttribute != null)
                        _slideNumber = int.Parse(newAttribute.InnerText);

                    else
                    {
                        return false;
                    }
                    // Check Shape ID
                    newAttribute = newAttributeList.GetNamedItem("psid");

                    // A <ppo> without psid takes the ID from PersistPowerPoint._presentPower
                    // instead.
                    if (newAttribute != null)
                        ResultShapeID = int.Parse(newAttribute.InnerText);
                    else
                        ResultShapeID = PersistPowerPoint._presentPower.ResultShapeID;

                    // Check Shape Name
                    newAttribute = newAttributeList.GetNamedItem("pid");

                    if (newAttribute != null)
                        ResultsShapeName = (string)newAttribute.InnerText;
                    else
                    {
                        return false;
                    }

                    // Check Number of Rows
                    newAttribute = newAttributeList.GetNamedItem("rows");

                    if (newAttribute != null)
                        this._areaOfPresentation.Rows = int.Parse(newAttribute.InnerText);

                    // Check Number of Columns
                    newAttribute = newAttributeList.GetNamedItem("cols");

                    if (newAttribute != null)
                        this._areaOfPresentation.Columns = int.Parse(newAttribute.InnerText);

                    // Check PowerPoint Coordinates
                    newAttribute = newAttributeList.GetNamedItem("pptop");

                    // Missing pptop or ppleft keeps the current value, which for a new object is
                    // the constructor's 10.
                    if (newAttribute != null)
                        _primaryTop = Utils.ParseStoredFloat(newAttribute.InnerText);

                    newAttribute = newAttributeList.GetNamedItem("ppleft");

                    if (newAttribute != null)
                        _primaryLeft = Utils.ParseStoredFloat(newAttribute.InnerText);

                    // Check Height
                    newAttribute = newAttributeList.GetNamedItem("pph");

                    // A missing height or width falls back to ConfigOptions.OfficeChartHeight or
                    // OfficeChartWidth, not to the constructor's 300.
                    if (newAttribute != null)
                        _primaryHeight = Utils.ParseStoredFloat(newAttribute.InnerText);
                    else
                        _primaryHeight = ConfigOptions.OfficeChartHeight;

                    // Check Width
                    newAttribute = newAttributeList.GetNamedItem("ppw");

                    if (newAttribute != null)
                        _primaryWidth = Utils.ParseStoredFloat(newAttribute.InnerText);
                    else
                        _primaryWidth = ConfigOptions.OfficeChartWidth;

                    // place holder name
                    newAttribute = newAttributeList.GetNamedItem("pph_name");
                    // Missing pph_name keeps the current placeholder name.
                    if (newAttribute != null)
                        this._primaryPlaceholderShapeName = newAttribute.InnerText;

                    //active persisted shape is available if true at this point
                    this._locationAvailable = true;

                    //              power point secondary shape output (secondary output if more than one shape is chosen to be persisted)
                    xmlPath = "psdo";
                    // <psdo> is optional; without it every secondary value keeps what it held
                    // before the load.
                    powerDataOutPutNode = powerXMLNode.SelectSingleNode(xmlPath);

                    if (powerDataOutPutNode != null)
                    {
                        newAttributeList = powerDataOutPutNode.Attributes;
                        // Check Shape ID
                        newAttribute = newAttributeList.GetNamedItem("psid");

                        // Same rule as the primary psid: without it the ID comes from
                        // PersistPowerPoint._presentPower.
                        if (newAttribute != null)
                            SecondaryShapeID = int.Parse(newAttribute.InnerText);
                        else
                            SecondaryShapeID = PersistPowerPoint._presentPower.SecondaryShapeID;

                        // Check Shape Name
                        newAttribute = newAttributeList.GetNamedItem("pid");

                        if (newAttribute != null)
                            _secondaryShapeName = (string)newAttribute.InnerText;

                        // Check Slide Number
                        newAttribute = newAttributeList.GetNamedItem("psn");

                        if (newAttribute != null)
                            _secondarySlideNumber = int.Parse(newAttribute.InnerText);

                        // Check PowerPoint Coordinates
                        newAttribute = newAttributeList.GetNamedItem("pptop");

                        // A missing secondary pptop or ppleft keeps the current value, 0 for a new
                        // object.
                        if (newAttribute != null)
                            this._secondaryTop = Utils.ParseStoredFloat(newAttribute.InnerText);

                        newAttribute = newAttributeList.GetNamedItem("ppleft");

                        if (newAttribute != null)
                            this._secondaryLeft = Utils.ParseStoredFloat(newAttribute.InnerText);

                        // Check Height
                        newAttribute = newAttributeList.GetNamedItem("pph");

                        // A missing secondary height or width again falls back to the
                        // ConfigOptions chart size.
                        if (newAttribute != null)
                            _secondaryHeight = Utils.ParseStoredFloat(newAttribute.InnerText);
                        else
                            _secondaryHeight = ConfigOptions.OfficeChartHeight;

                        // Check Width
                        newAttribute = newAttributeList.GetNamedItem("ppw");

                        if (newAttribute != null)
                            _secondaryWidth = Utils.ParseStoredFloat(newAttribute.InnerText);
                        else
                            _secondaryWidth = ConfigOptions.OfficeChartWidth;

                        // place holder name
                        newAttribute = newAttributeList.GetNamedItem("sph_name");
                        if (newAttribute != null)
                            this._secondaryPlaceholderShapeName = newAttribute.InnerText;
                    }

                }
                else
                {
                    // Reached only when <ppo> has no attributes at all.
                    return false;
                }

                //restore result shape , shape name variables by looking up global value of persisted shape

                if (PersistPowerPoint._presentPower != null)
                {
                    // When PersistPowerPoint._presentPower exists, its live shape, shape name and
                    // slide number replace what was just read. The psn and pid from the XML
                    // therefore survive only when it is null, and ResultShapeID and the secondary
                    // values are not replaced here.
                    this._resultShape = PersistPowerPoint._presentPower.ResultsShape;
                    this.ResultsShapeName = PersistPowerPoint._presentPower.ResultsShapeName;
                    this._slideNumber = PersistPowerPoint._presentPower.SlideNumber;
                }
                // The overall result is that of the nested Excel load from the <excel> inside
                // <pp>. A false here still leaves every PowerPoint value loaded and
                // LocationAvailable true.
                return this._presentationExcel.LoadFromXML(powerXMLNode);
            }
            catch
            {
                // Any exception, including a failed int.Parse or float parse, ends the load with
                // false and no log entry.
                return false;
            }
        }
        #endregion

    }
}
