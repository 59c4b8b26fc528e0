/*
 * Holds one attribute element as three strings: attribute name, display name and element ID. It
 * reads and writes them through an "attEl" XML element whose "aeid", "aedn" and "aen" attributes
 * carry the ID, the display name and the attribute name. Element IDs are compared through a terse
 * form: TerseElementID keeps a leading segment plus a counted run of later components from a
 * colon-split ID starting "BB", and returns any other ID unchanged. PageSpecification builds its
 * ordered lists, equality, hashing and XML from these objects.
 */
using System;
using System.Xml;
using BelraBex;
namespace OfficeAdapters
{
    internal class AttributeElement
    {
        private string _attrName = null;
        private string _displayName = null;
        private string _elementID = null;

        /// <summary>
        /// Leaves all three fields null; LoadAs fills them afterwards.
        /// </summary>
        internal AttributeElement()
        {
            _attrName = null;
            _displayName = null;
            _elementID = null;
            return;
        }

        internal AttributeElement(string attrName, string displayName, string elementID)
        {
            _attrName = attrName;
            _displayName = displayName;
            _elementID = elementID;
            return;
        }

        internal string AttributeName
        {
            get
            {
                return _attrName;
            }
        }

        internal string DisplayName
        {
            get
            {
                return _displayName;
            }
        }

        internal string ElementID
        {
            get
            {
                return _elementID;
            }
        }

        /// <summary>
        /// Fills this instance from an "attEl" node and reports success. A node with any other
        /// name, or with no attributes, gives false. Each of the three attributes that is absent
        /// leaves its field as it was, so true only means the name matched and some attribute
        /// existed. Exceptions, such as from a null node, also give false.
        /// </summary>
        internal bool LoadAs(XmlNode node)
        {
            XmlAttributeCollection attributes;
            XmlNode valueNode = null;
            try
            {
                if (node.Name != "attEl")
                {
                    return false;
                }

                attributes = node.Attributes;

                if (attributes.Count <= 0)
                {
                    return false;
                }

                valueNode = attributes.GetNamedItem("aeid");
                if (valueNode != null)
                {
                    _elementID = valueNode.InnerText;
                }

                valueNode = attributes.GetNamedItem("aedn");
                if (valueNode != null)
                {
                    _displayName = valueNode.InnerText;
                }

                valueNode = attributes.GetNamedItem("aen");
                if (valueNode != null)
                {
                    _attrName = valueNode.InnerText;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Joins the three parts with no separators between them, using the terse form of the ID.
        /// </summary>
        public override string ToString()
        {
            return _attrName + _displayName + TerseElementID(_elementID);
        }

        /// <summary>
        /// Creates an "attEl" element from theDOM with all three fields as attributes but does not
        /// attach it; the caller appends it. Failures are logged and give null.
        /// </summary>
        internal XmlNode BuildXML(XmlDocument theDOM)
        {
            try
            {
                XmlNode theNode = theDOM.CreateNode(XmlNodeType.Element, "attEl", null);
                XmlAttribute attribute;

                attribute = theDOM.CreateAttribute("aeid");
                attribute.Value = _elementID;
                theNode.Attributes.Append(attribute);

                attribute = theDOM.CreateAttribute("aedn");
                attribute.Value = _displayName;
                theNode.Attributes.Append(attribute);

                attribute = theDOM.CreateAttribute("aen");
                attribute.Value = _attrName;
                theNode.Attributes.Append(attribute);

                return theNode;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence",
                                  "Error",
                                  "OfficeAdapters.AttributeElement.BuildXML",
                                  e.Message);
                return null;
            }
        }

        /// <summary>
        /// Two IDs match when their terse forms are equal under a case-sensitive string.Compare.
        /// Long IDs that differ only in the segments TerseElementID drops therefore still match.
        /// </summary>
        internal static bool MatchElementID(string longElementID1, string longElementID2)
        {
            return string.Compare(TerseElementID(longElementID1), TerseElementID(longElementID2)) == 0;
        }

        /// <summary>
        /// Shortens a colon-separated ID. A null ID throws to the caller, because Split runs before
        /// the try.
        /// </summary>
        internal static string TerseElementID(string longElementID)
        {
            string[] parsedID = longElementID.Split(':');

            string terseString = longElementID;
            try
            {

            // Only IDs whose first segment is "BB", ignoring case, are shortened; all others come
            // back unchanged.
            if (parsedID.Length < 0 || string.Compare(parsedID[0], "BB", true) != 0)
            {
                return longElementID;
            }

            if (parsedID.Length < 7)
            {
                    Logger.WriteLogEntry("Display",
                                      "Error",
                                      "OfficeAdapters.AttributeElement.TerseElementID",
                                      String.Format("Invalid long element ID '{0}': ID contains only {1} components, expected minimum of seven",
                                      longElementID,
                                      parsedID.Length));
                return longElementID;
            }

            // Segment 2 gives how many components to keep, and segment 3 how many pairs of
            // segments to skip after it. A non-numeric value throws, and the catch logs it and
            // returns the ID unchanged.
            int numberOfComponents = int.Parse(parsedID[2]);
            int prefixLength = int.Parse(parsedID[3]);

            string elementIDValue;
            int count = 0;
            terseString = parsedID[1];

            // Trace for "BB:X:2:1:p:q:a:b:c": the count is 2 and the prefix length is 1, so the
            // loop starts at 4 + 1*2 = 6. It builds "X", then "X:a", then "X:a:b", and stops at
            // the second component.
            for (int i = 4 + prefixLength * 2; i < parsedID.Length; ++i)
            {
                elementIDValue = parsedID[i];
                
                // Find our element, handle the trailing colon
                while (elementIDValue.EndsWith("*"))
                {
                    // A component ending in "*" continues into the next segment, joined back with
                    // ":", so "a*" followed by "b" counts as the one component "a:b". A "*" on the
                    // last segment indexes past the array and throws, and the catch returns the
                    // original ID.
                    elementIDValue = (elementIDValue.Substring(0, elementIDValue.Length - 1) + ":" + parsedID[++i]);
                }

                terseString += ":" + elementIDValue;
                // When fewer segments remain than numberOfComponents, the loop simply ends with
                // what it has collected.
                if (++count == numberOfComponents)
                {
                    break;
                }
            }
            }
            catch (Exception e)
            {
                    Logger.WriteLogEntry("Display",
                                      "Error",
                                      "OfficeAdapters.AttributeElement.TerseElementID",
                                      String.Format("Error processing long element ID '{0}': {1}",
                                      longElementID,
                                      e.Message));
                    return longElementID;
            }

            return terseString;

        }
    }

}
