/*
 * Holds the XmlDocument that derived readers query, plus static helpers that build XPath attribute
 * filters and tag strings. LoadXMLFromFile fills the shared _doc, SaveXML hands a string to Utils
 * for writing, and the property finders apply a pr[@n=...] filter to a node or navigator.
 */
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using BelraBex;

namespace BelraBex.DataHelpers
{
    /// <summary>
    /// Base class for XML Helper.
    /// </summary>
    class XMLHelper
    {
        #region Fields

        /// <summary>
        /// Null until LoadXMLFromFile runs, which is why derived classes check it before querying.
        /// </summary>
        protected XmlDocument _doc;
        #endregion Fields

        #region Methods

        internal static string GetSearchAttribute(string tag, string attr, string searchVal)
        {
            return string.Format("{0}[@{1}=\"{2}\"]", tag, attr, searchVal);
        }

        /// <summary>
        /// open tag.
        /// </summary>
        internal static string GetOpenTag(string tagName)
        {
            return string.Format("<{0}>", tagName);
        }

        /// <summary>
        /// close tag.
        /// </summary>
        internal static string GetCloseTag(string tagName)
        {
            return string.Format("</{0}>", tagName);
        }

        /// <summary>
        /// Selects only child pr elements of prsNode whose "n" attribute equals searchVal; an empty
        /// list means no match.
        /// </summary>
        internal static XmlNodeList FindPropertyList(XmlNode prsNode, string searchVal)
        {
            return prsNode.SelectNodes(GetSearchAttribute("pr", "n", searchVal));
        }

        internal static XPathNodeIterator FindPropertyIterator(XPathNavigator prsNav, string searchVal)
        {
            return prsNav.Select(GetSearchAttribute("pr", "n", searchVal));
        }

        /// <summary>
        /// Returns null both when no pr matches and when the built expression is invalid, so
        /// callers cannot tell the two apart.
        /// </summary>
        internal static XPathNavigator FindFirstPropertyNav(XPathNavigator prsNav, string searchVal)
        {
            try
            {
                XPathNavigator prNav = prsNav.SelectSingleNode(GetSearchAttribute("pr", "n", searchVal));
                return prNav;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Load the XML.
        /// </summary>
        internal bool LoadXMLFromFile(string fileName)
        {
            try
            {
                if (this._doc == null)
                {
                    this._doc = new XmlDocument();
                }
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched during Load.
                this._doc.XmlResolver = null;
                // Load replaces the content of a reused document; if it fails, false is returned
                // but _doc stays non-null.
                this._doc.Load(fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Save the XML.
        /// </summary>
        internal bool SaveXML(string xmlString, string fileName)
        {
            try
            {
                if (xmlString != null)
                {
                    // Writes the given XML text.
                    return Utils.WriteXMLResult(xmlString, fileName);
                }
                // A null string is reported as a failure without touching the file.
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion Methods
    }
}
