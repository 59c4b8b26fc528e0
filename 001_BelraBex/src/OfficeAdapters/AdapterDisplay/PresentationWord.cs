/*
 * Holds where report results are placed in a Word document: a primary and a secondary shape with
 * name, position, size and placeholder name, plus grid size, wrap types and a nested
 * PresentationExcel. BuildXML writes a <word> element containing <wpo> for the primary shape,
 * <wsdo> for the secondary, and then the Excel settings' <excel>. LoadFromXML reads them back in
 * that order and returns the nested Excel load's result as its own. The live result shape and its
 * name are taken from PersistWord._presentWord when that object exists. Wrap types and interop
 * Shape references are never written to XML.
 */
using System.Xml;
using System.Globalization;
using Microsoft.Office.Interop.Word;
using BelraBex;

namespace OfficeAdapters.AdapterDisplay
{
    using static BelraBex.Kernel;
    class PresentationWord : PresentationInformation
    {
        #region Public Methods
        /// <summary>
        /// Public wrap-type fields that start as wdWrapNone and are neither saved by BuildXML nor
        /// restored by LoadFromXML.
        /// </summary>
        public Microsoft.Office.Interop.Word.WdWrapType _primayWrapType = WdWrapType.wdWrapNone;
        public Microsoft.Office.Interop.Word.WdWrapType _secondaryWrapType = WdWrapType.wdWrapNone;

        /// <summary>
        /// Only the Excel settings and the two placeholder names are set here. The geometry floats
        /// stay 0, unlike PowerPoint's 300 and 10 defaults; both shape names stay null, and
        /// LocationAvailable stays false.
        /// </summary>
        internal PresentationWord()
        {
            _presentationExcel = new PresentationExcel();
            _primaryPlaceholderShapeName = "";
            _secondaryPlaceholderShapeName = "";
        }
        #endregion

        #region Internal members

        //shape space properties
        private float _primaryHeight = 0;
        /// <summary>
        /// Primary geometry is held as float and written as wph, wpw, wleft and wtop on &lt;wpo&gt;
        /// with the invariant culture.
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
        /// The secondary set uses the same attribute names as the primary, but on &lt;wsdo&gt;.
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

        //shape information - restored from memory at run time.
        private Shape _resultShape;
        /// <summary>
        /// Interop shape that is never persisted; LoadFromXML copies it from
        /// PersistWord._presentWord when that object exists.
        /// </summary>
        internal Shape ResultsShape
        {
            get { return this._resultShape; }
            set { this._resultShape = value; }
        }

        private string _resultShapeName;
        /// <summary>
        /// Saved as son on &lt;wpo&gt;; the load fails without it.
        /// </summary>
        internal string ResultsShapeName
        {
            get { return _resultShapeName; }
            set { _resultShapeName = value; }
        }
        //added to support placholders
        private string _primaryPlaceholderShapeName;
        /// <summary>
        /// Saved as pph_name on &lt;wpo&gt;.
        /// </summary>
        internal string PrimaryPlaceholderShapeName
        {
            get { return _primaryPlaceholderShapeName; }
            set { _primaryPlaceholderShapeName = value; }
        }

        //added to support placholders
        private string _secondaryPlaceholderShapeName;
        /// <summary>
        /// Saved as sph_name on &lt;wsdo&gt;.
        /// </summary>
        internal string SecondaryPlaceholderShapeName
        {
            get { return _secondaryPlaceholderShapeName; }
            set { _secondaryPlaceholderShapeName = value; }
        }


        //different shapes can be identified by shape id
        private Shape _secondaryResultShape;
        /// <summary>
        /// Interop shape that is never persisted and is not restored by LoadFromXML.
        /// </summary>
        internal Shape SecondaryResultsShape
        {
            get { return _secondaryResultShape; }
            set { _secondaryResultShape = value; }
        }
        /// <summary>
        /// Saved as son on &lt;wsdo&gt; and read back when that element exists. Its backing field
        /// is declared after this property and starts as null.
        /// </summary>
        internal string SecondaryShapeName
        {
            get { return this._secondaryShapeName; }
            set { this._secondaryShapeName = value; }
        }
        //Not persistant
        private string _secondaryShapeName;

        //results only tag - 
        //Persistant
        private bool _locationAvailable;
        /// <summary>
        /// LoadFromXML sets this true once son and the primary geometry on &lt;wpo&gt; are read,
        /// even if the nested Excel load then fails.
        /// </summary>
        internal bool LocationAvailable
        {
            get
            {
                return _locationAvailable;
            }
            set
            {
                _locationAvailable = value;
            }
        }

        //result only tag - 
        //Persistant
        private PresentationExcel _presentationExcel;
        /// <summary>
        /// The constructor creates it. Both XML methods call into it without a null check, so it
        /// must be non-null when they run.
        /// </summary>
        internal PresentationExcel PresentationExcel
        {
            get { return _presentationExcel; }
            set { _presentationExcel = value; }
        }

        //report persistant (properties, handles) , Persistance - (only properties)
        internal override void BuildXML(XmlNode parentXMLNode)
        {
            // Appends a new <word> on each call, with every attribute written even when empty, so
            // a reload always finds son on <wpo> whenever the shape name was set.
            XmlNode wordX, wordNewNode, wordDataOutPutNode;                    //xml
            XmlDocument xmlDoc = parentXMLNode.OwnerDocument;               //get parent document node
            XmlAttribute newAttribute;  //new attribute object

            //      Xml<word>
            wordX = xmlDoc.CreateNode(XmlNodeType.Element, "word", xmlDoc.NamespaceURI);
            parentXMLNode.AppendChild(wordX);
            //          word display output config information - <wpo>
            wordNewNode = xmlDoc.CreateNode(XmlNodeType.Element, "wpo", xmlDoc.NamespaceURI);

            // son holds the primary shape name, the one attribute LoadFromXML demands on <wpo>.
            newAttribute = xmlDoc.CreateAttribute("son");
            newAttribute.Value = this._resultShapeName;
            wordNewNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("wph");
            // Floats are written with the invariant culture; reading also accepts values written
            // under the current culture.
            newAttribute.Value = this._primaryHeight.ToString(CultureInfo.InvariantCulture);
            wordNewNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("wpw");
            newAttribute.Value = this._primaryWidth.ToString(CultureInfo.InvariantCulture);
            wordNewNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("wleft");
            newAttribute.Value = this._primaryLeft.ToString(CultureInfo.InvariantCulture);
            wordNewNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("wtop");
            newAttribute.Value = this._primaryTop.ToString(CultureInfo.InvariantCulture);
            wordNewNode.Attributes.Append(newAttribute);

            // Grid size from the base class, read back with int.Parse.
            newAttribute = xmlDoc.CreateAttribute("rows");
            newAttribute.Value = this._areaOfPresentation.Rows.ToString();
            wordNewNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("cols");
            newAttribute.Value = this._areaOfPresentation.Columns.ToString();
            wordNewNode.Attributes.Append(newAttribute);

            // Check Name Holder
            newAttribute = xmlDoc.CreateAttribute("pph_name");
            newAttribute.Value = this._primaryPlaceholderShapeName;
            wordNewNode.Attributes.Append(newAttribute);

            wordX.AppendChild(wordNewNode);
            //              Excel Shape Detail Output <wsdo>
            wordDataOutPutNode = xmlDoc.CreateNode(XmlNodeType.Element, "wsdo", xmlDoc.NamespaceURI);

            // <wsdo> is always written, even when no secondary shape is known; in that case it
            // carries the current secondary values, zero geometry for a new object.
            newAttribute = xmlDoc.CreateAttribute("son");
            newAttribute.Value = this._secondaryShapeName;
            wordDataOutPutNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("wph");
            newAttribute.Value = this._secondaryHeight.ToString(CultureInfo.InvariantCulture);
            wordDataOutPutNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("wpw");
            newAttribute.Value = this._secondaryWidth.ToString(CultureInfo.InvariantCulture);
            wordDataOutPutNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("wleft");
            newAttribute.Value = this._secondaryLeft.ToString(CultureInfo.InvariantCulture);
            wordDataOutPutNode.Attributes.Append(newAttribute);

            newAttribute = xmlDoc.CreateAttribute("wtop");
            newAttribute.Value = this._secondaryTop.ToString(CultureInfo.InvariantCulture);
            wordDataOutPutNode.Attributes.Append(newAttribute);

            // Check Name Holder
            newAttribute = xmlDoc.CreateAttribute("sph_name");
            newAttribute.Value = this._secondaryPlaceholderShapeName;
            wordDataOutPutNode.Attributes.Append(newAttribute);

            // After <wsdo>, the Excel settings append their own <excel> inside <word>, where
            // LoadFromXML looks for it.
            wordX.AppendChild(wordDataOutPutNode);

            //persist excel components
            _presentationExcel.BuildXML(wordX);

        }
        /// <summary>
        /// Returns false when &lt;word&gt;, &lt;wpo&gt;, every attribute on &lt;wpo&gt;, or son is
        /// missing, when a float fails to parse, or when the nested Excel load fails. Fields set
        /// before a failure keep their new values, and the outer catch returns false without
        /// logging.
        /// </summary>
        internal override bool LoadFromXML(XmlNode parentXmlNode)
        {
            XmlNode newNode, wordNode, wordDataOutPutNode;                    //xml
            XmlAttributeCollection newAttributeList;
            XmlNode newAttribute = null;
            string xmlPath;

            try
            {
                //      Xml<word>
                xmlPath = "word";
                wordNode = parentXmlNode.SelectSingleNode(xmlPath);
                if (wordNode == null)
                {
                    return false;
                }
                //          word display output config information - <wpo>
                xmlPath = "wpo";
                newNode = wordNode.SelectSingleNode(xmlPath);
                if (newNode == null)
                {
                    return false;
                }
                newAttributeList = newNode.Attributes;

                // An empty <wpo/> counts as invalid and goes to the else branch below.
                if (newAttributeList.Count > 0)
                {
                    //Check Shape Name
                    newAttribute = newAttributeList.GetNamedItem("son");
                    // Without son the load stops before any geometry is read.
                    if (newAttribute != null)
                        this._resultShapeName = newAttribute.InnerText;
                    else
                    {
                        return false;
                    }

                    // Check Coordinates
                    newAttribute = newAttributeList.GetNamedItem("wtop");

                    // A missing wtop or wleft keeps the current value, 0 for a new object.
                    if (newAttribute != null)
                        _primaryTop = Utils.ParseStoredFloat(newAttribute.InnerText);

                    newAttribute = newAttributeList.GetNamedItem("wleft");

                    if (newAttribute != null)
                        _primaryLeft = Utils.ParseStoredFloat(newAttribute.InnerText);

                    // Check Height
                    newAttribute = newAttributeList.GetNamedItem("wph");

                    // A missing width or height falls back to the ConfigOptions chart size rather
                    // than to 0.
                    if (newAttribute != null)
                        _primaryHeight = Utils.ParseStoredFloat(newAttribute.InnerText);
                    else
                        _primaryHeight = ConfigOptions.OfficeChartHeight;


                    // Check Width
                    newAttribute = newAttributeList.GetNamedItem("wpw");

                    if (newAttribute != null)
                        _primaryWidth = Utils.ParseStoredFloat(newAttribute.InnerText);
                    else
                        _primaryWidth = ConfigOptions.OfficeChartWidth;

                    // Grid parsing has its own catch, so a bad number is logged and loading goes
                    // on; this differs from the Excel and PowerPoint loads, where a bad number
                    // fails the whole load. For rows="abc", int.Parse throws before cols is read,
                    // so Columns keeps its current value.
                    try
                    {
                        // Check Number of Rows
                        newAttribute = newAttributeList.GetNamedItem("rows");

                        if (newAttribute != null)
                            this._areaOfPresentation.Rows = int.Parse(newAttribute.InnerText);

                        // Check Number of Columns
                        newAttribute = newAttributeList.GetNamedItem("cols");

                        if (newAttribute != null)
                            this._areaOfPresentation.Columns = int.Parse(newAttribute.InnerText);
                    }
                    catch (System.Exception exc)
                    {
                        Logger.WriteLogEntry(LogCategory.Miscellaneous, LogLevel.Error, "OfficeAdapters.AdapterDisplay.PresentationWord.LoadFromXML", exc.Message);
                    }

                    // place holder name
                    newAttribute = newAttributeList.GetNamedItem("pph_name");
                    // Missing pph_name keeps the current placeholder name.
                    if (newAttribute != null)
                        this._primaryPlaceholderShapeName = newAttribute.InnerText;

                    //emable use of loaded shape
                    this._locationAvailable = true;

                    //              word secondary shape output (secondary output if more than one shape is chosen to be persisted)
                    xmlPath = "wsdo";
                    // <wsdo> is optional; without it the secondary name and geometry keep their
                    // current values.
                    wordDataOutPutNode = wordNode.SelectSingleNode(xmlPath);

                    if (wordDataOutPutNode != null)
                    {
                        newAttributeList = wordDataOutPutNode.Attributes;
                        // Check Shape Name
                        newAttribute = newAttributeList.GetNamedItem("son");
                        // Missing son on <wsdo> leaves the secondary name unchanged, which for a
                        // new object is null.
                        if (newAttribute != null)
                            _secondaryShapeName = newAttribute.InnerText;

                        // Check Coordinates
                        newAttribute = newAttributeList.GetNamedItem("wtop");
                        if (newAttribute != null)
                            this._secondaryTop = Utils.ParseStoredFloat(newAttribute.InnerText);

                        newAttribute = newAttributeList.GetNamedItem("wleft");
                        if (newAttribute != null)
                            this._secondaryLeft = Utils.ParseStoredFloat(newAttribute.InnerText);

                        // Check Height
                        newAttribute = newAttributeList.GetNamedItem("wph");

                        // A missing secondary height or width uses the ConfigOptions chart size; a
                        // missing wtop or wleft above keeps the current value.
                        if (newAttribute != null)
                            _secondaryHeight = Utils.ParseStoredFloat(newAttribute.InnerText);
                        else
                            _secondaryHeight = BelraBex.Kernel.ConfigOptions.OfficeChartHeight;


                        // Check Width
                        newAttribute = newAttributeList.GetNamedItem("wpw");

                        if (newAttribute != null)
                            _secondaryWidth = Utils.ParseStoredFloat(newAttribute.InnerText);
                        else
                            _secondaryWidth = ConfigOptions.OfficeChartWidth;

                    }
                    // place holder name
                    newAttribute = newAttributeList.GetNamedItem("sph_name");
                    if (newAttribute != null)
                        this._secondaryPlaceholderShapeName = newAttribute.InnerText;
                }
                else
                {
                    // Reached only when <wpo> has no attributes at all.
                    return false;
                }

                //restore result shape , shape name variables by looking up global value of persisted shape

                if (PersistWord._presentWord != null)
                {
                    // When PersistWord._presentWord exists, its live shape and shape name replace
                    // the son just read; the geometry and secondary values are left as loaded.
                    this._resultShape = PersistWord._presentWord.ResultsShape;
                    this.ResultsShapeName = PersistWord._presentWord.ResultsShapeName;
                }
                // The overall result is that of the nested Excel load from the <excel> inside
                // <word>.
                return this.PresentationExcel.LoadFromXML(wordNode);
            }
            catch
            {
                // Any uncaught exception, such as a float that fails to parse, ends the load with
                // false and no log entry.
                return false;
            }

        }
        #endregion

    }
}
