namespace MozartAddIn.EVRELORWebServices {
    /// <summary>
    /// SOAP header sent with every call (MSTRWS.MWSSoapHeaderValue).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=false)]
    public partial class MWSSoapHeader : System.Web.Services.Protocols.SoapHeader {

        /// <remarks/>
        public string xy199Val;

        /// <remarks/>
        public string xy299Val;

        /// <remarks/>
        public string xy399Val;
    }
}
