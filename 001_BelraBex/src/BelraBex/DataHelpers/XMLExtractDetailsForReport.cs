/*
 * Reads report details out of the XML document held by the XMLHelper base class and returns each
 * one as a string. GetValue is the single entry point: it maps an EnumDetailsItem to one private
 * lookup, and each lookup runs a fixed XPath query against _doc and reads either an attribute or
 * the first child's text. The document must first be loaded through the inherited LoadXMLFromFile,
 * and until then every item comes back empty. The lookups swallow their exceptions, so a missing
 * node, attribute or child text yields an empty string, or a localized placeholder for the filter
 * and limit items.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.XPath;


namespace BelraBex.DataHelpers
{
    /// <summary>
    /// Helper class to parse the XML.
    /// </summary>
    class XMLExtractDetailsForReport : XMLHelper
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        internal XMLExtractDetailsForReport()
        {
        }
        #endregion Constructors

        /// <summary>
        /// Extract a item from the XML.
        /// </summary>
        internal string GetValue(EnumDetailsItem item)
        {
            // _doc stays null until LoadXMLFromFile has been called on this instance, so there is
            // nothing to query yet.
            if (this._doc == null)
            {
                return string.Empty;
            }

            switch(item)
            {
                case EnumDetailsItem.REPORT_TITLE:
                    return this.LookupReportTitle();
                case EnumDetailsItem.REPORT_DESCRIPTION:
                    return this.LookupReportDescription();
                case EnumDetailsItem.REPORT_FILTER:
                    return this.LookupReportFilter();
                case EnumDetailsItem.REPORT_LIMITS:
                    return this.LookupReportLimit();
                case EnumDetailsItem.PROJECT_HEADER:
                    return this.LookupProjectHeader();
                case EnumDetailsItem.PROJECT_FOOTER:
                    return this.LookupProjectFooter();
                case EnumDetailsItem.EXPORT_HEADER:
                    return this.LookupExportHeader();
                case EnumDetailsItem.EXPORT_FOOTER:
                    return this.LookupExportFooter();
                // Any item not listed above gives an empty string rather than an error.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The title is the "n" attribute of the first oi element, found under the grid/graph path
        /// or, if that matches nothing, under the document path.
        /// </summary>
        private string LookupReportTitle()
        {
            XmlNode outputProp;

            // Grid and Graph
            string searchTag = "mi/rit/ord/mi/in/oi";
            try
            {
                // Item(0) returns null for an empty node list, and that null is how a missing path
                // is detected rather than an exception.
                outputProp = this._doc.SelectNodes(searchTag).Item(0);
                if (outputProp == null)
                {
                    // Document
                    searchTag = "mi/rit/rd/mi/in/oi";
                }
                // The query runs again with whichever path searchTag now holds, so when the first
                // path matched, this repeats the same selection.
                outputProp = this._doc.SelectNodes(searchTag).Item(0);
                if (outputProp == null)
                {
                    return string.Empty;
                }
                XmlNode attr = outputProp.Attributes.GetNamedItem("n");
                if (attr == null)
                {
                    return string.Empty;
                }
                return attr.Value;
            }
            catch
            {
                // Any exception gives an empty title instead of reaching GetValue.
                return string.Empty;
            }
        }

        /// <summary>
        /// The description is found in two steps: the report's oi node supplies a "did" value, then
        /// the oi entry under mi/in with the same "did" supplies the "des" attribute.
        /// </summary>
        private string LookupReportDescription()
        {
            try
            {
                XmlNode outputProp;

                // Grid and Graph
                string searchTag = "mi/rit/ord/mi/in/oi";
                outputProp = this._doc.SelectNodes(searchTag).Item(0);
                if (outputProp == null)
                {
                    // Document
                    searchTag = "mi/rit/rd/mi/in/oi";
                }
                outputProp = this._doc.SelectNodes(searchTag).Item(0);
                if (outputProp == null)
                {
                    return string.Empty;
                }
                XmlNode attr = outputProp.Attributes.GetNamedItem("did");
                if (attr == null)
                {
                    return string.Empty;
                }
                string id = attr.Value;

                XmlNodeList obj;
                XmlNode myObj;

                searchTag = "mi/in/oi";
                // For did="X1" the query is mi/in/oi[@did="X1"]. The value is inserted as-is, so a
                // double quote in it makes an invalid expression, which the catch below turns into
                // an empty string.
                obj = this._doc.SelectNodes(XMLHelper.GetSearchAttribute(searchTag, "did", id));
                myObj = obj.Item(0);
                if (myObj == null)
                {
                    return string.Empty;
                }
                attr = myObj.Attributes.GetNamedItem("des");
                if (attr == null)
                {
                    return string.Empty;
                }
                return attr.Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Tries the report filter path first and the working-set filter path second, and returns
        /// the text of the first child of whichever node is found.
        /// </summary>
        private string LookupReportFilter()
        {
            string searchTag;
            XmlNode obj;

            // For reports
            searchTag = "mi/rit/rdt/rdtls/rdtl";
            try
            {
                obj = this._doc.SelectNodes(searchTag).Item(0);
                if (obj != null)
                {
                    // FirstChild is null for an empty element; the resulting exception is logged
                    // below and the results path is then tried.
                    return obj.FirstChild.InnerText;
                }
            }
            catch(Exception exc)
            {
                Logger.WriteLogEntry(EnumLogLevel.Miscellaneous, EnumLogLevel.Error, "BelraBex.DataHelpers.XMLExtractDetailsForReport.LookupReportFilter", exc.Message);
            }

            // For results
            try
            {
                searchTag = "mi/rit/working_set/f/mi/exp";
                obj = this._doc.SelectNodes(searchTag).Item(0);
                if (obj != null)
                {
                    return obj.FirstChild.InnerText;
                }
            }
            catch(Exception exc)
            {
                Logger.WriteLogEntry(EnumLogLevel.Miscellaneous, EnumLogLevel.Error, "BelraBex.DataHelpers.XMLExtractDetailsForReport.LookupReportFilter", exc.Message);
            }
            // Reached when neither path gives a node or both throw; the placeholder is fetched by
            // key through Utils, not read from the XML.
            return Utils.GetEVRELOROfficeString("MOZ_DETAILS_EMPTY_FILTER");
        }

        /// <summary>
        /// Reads the text of the first unit-objects expression in the working set; only this one
        /// path is tried.
        /// </summary>
        private string LookupReportLimit()
        {
            string searchTag;
            XmlNode obj;
            
            searchTag = "mi/rit/working_set/unit_objects_collection/mu/exp";
            try
            {
                obj = this._doc.SelectNodes(searchTag).Item(0);
                if (obj != null)
                {
                    return obj.FirstChild.InnerText;
                }
            }
            catch(Exception exc)
            {
                Logger.WriteLogEntry(EnumLogLevel.Miscellaneous, EnumLogLevel.Error, "BelraBex.DataHelpers.XMLExtractDetailsForReport.LookupReportLimit", exc.Message);
            }
            // Uses the same placeholder key as the filter lookup, so an absent limit and an absent
            // filter produce the same text.
            return Utils.GetEVRELOROfficeString("MOZ_DETAILS_EMPTY_FILTER");
        }

        /// <summary>
        /// The four header and footer lookups share one pattern: "//" searches every descendant of
        /// mi/rit, SelectSingleNode takes the first match in document order, and that node's first
        /// child text is returned.
        /// </summary>
        private string LookupExportHeader()
        {
            string searchTag;
            XmlNode obj;
            
            try
            {
                searchTag="mi/rit//rpt_ht";
                obj = this._doc.SelectSingleNode(searchTag);
                if (obj == null)
                {
                    return string.Empty;
                }
                // An element with no children has a null FirstChild; the exception is caught below
                // and an empty string is returned.
                return obj.FirstChild.InnerText;
            }
            catch
            {
                return string.Empty;
            }
        }

        private string LookupExportFooter()
        {
            string searchTag;
            XmlNode obj;

            try
            {
                searchTag = "mi/rit//rpt_ft";
                obj = this._doc.SelectSingleNode(searchTag);
                if (obj == null)
                {
                    return string.Empty;
                }
                return obj.FirstChild.InnerText;
            }
            catch
            {
                return string.Empty;
            }
        }

        private string LookupProjectHeader()
        {
            string searchTag;
            XmlNode obj;

            try
            {
                searchTag = "mi/rit//prj_ht";
                obj = this._doc.SelectSingleNode(searchTag);
                if (obj == null)
                {
                    return string.Empty;
                }
                return obj.FirstChild.InnerText;
            }
            catch
            {
                return string.Empty;
            }
        }

        private string LookupProjectFooter()
        {
            string searchTag;
            XmlNode obj;

            try
            {
                searchTag = "mi/rit//prj_ft";
                obj = this._doc.SelectSingleNode(searchTag);
                if (obj == null)
                {
                    return string.Empty;
                }
                return obj.FirstChild.InnerText;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
