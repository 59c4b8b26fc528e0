/*
 * Describes a page as an ordered list of AttributeElements and gives it an identity. Equals
 * compares terse element IDs position by position, and GetHashCode combines the same terse IDs,
 * which lets Pages use a PageSpecification as a dictionary key. The list is written as a "pg"
 * element with one "attEl" child per element and loads back from the same shape. CreatePageBy
 * turns it into web-service MWSCurrentElement values, and ContainsAllElementsOf gives an
 * order-free subset test used to find pages by a partial specification. PageSpecifications is a
 * plain indexed collection of these specifications.
 */
using System.Collections;
using System;
using System.Xml;
using BelraBex;
using MozartAddIn.EVRELORWebServices;

namespace OfficeAdapters
{
    internal class PageSpecification
    {
        /// <summary>
        /// The order of this list matters to Equals, Name, ElementList and the Index values set by
        /// CreatePageBy.
        /// </summary>
        private ArrayList _elements = null;

        internal PageSpecification()
        {
            _elements = new ArrayList();
            return;
        }

        /// <summary>
        /// numElements only sets the initial capacity; the list starts empty.
        /// </summary>
        internal PageSpecification(int numElements)
        {
            _elements = new ArrayList(numElements);
            return;
        }

        /// <summary>
        /// Zero elements marks an empty specification, which Pages.Add treats specially.
        /// </summary>
        internal int Dimensionality
        {
            get
            {
                return _elements.Count;
            }
        }

        /// <summary>
        /// Builds "attr:display" pairs joined by ", ", so two elements give "A:x, B:y".
        /// </summary>
        internal string Name()
        {
            string name = String.Empty;
            AttributeElement el;
            for (int i = 0; i < _elements.Count; ++i)
            {
                el = (AttributeElement)_elements[i];
                name += el.AttributeName + ":" + el.DisplayName;
                if (i < _elements.Count - 1)
                {
                    name += ", ";
                }
            }
            return name;
        }


        /// <summary>
        /// Creates an unattached "pg" node with one child per element, in list order. A failure is
        /// logged and gives null.
        /// </summary>
        internal System.Xml.XmlNode BuildXML(System.Xml.XmlDocument theDOM)
        {
            try
            {
                System.Xml.XmlNode thePageSpecNode;
                thePageSpecNode = theDOM.CreateNode(System.Xml.XmlNodeType.Element, "pg", null);
                AttributeElement el = null;
                for (int i = 0; i < this._elements.Count; ++i)
                {
                    el = (AttributeElement)(this._elements[i]);
                    System.Xml.XmlNode thePageElementNode = el.BuildXML(theDOM);
                    thePageSpecNode.AppendChild(thePageElementNode);
                }

                return thePageSpecNode;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence",
                                  "Error",
                                  "OfficeAdapters.PageSpecification.BuildXML",
                                  e.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads the "pg" child of parentNode and appends each of its "attEl" children to the list
        /// without clearing it first. Returns false when there is no "pg" child, or on an
        /// exception, which is logged.
        /// </summary>
        internal bool LoadFromXML(XmlNode parentNode)
        {
            XmlNode node;
            XmlNodeList nodeList;
            AttributeElement element = null;
            try
            {
                string nodeXPath = "pg";
                node = parentNode.SelectSingleNode(nodeXPath);
                if (node == null)
                {
                    return false;
                }

                nodeXPath = "attEl";
                nodeList = node.SelectNodes(nodeXPath);
                for (int i = 0; i < nodeList.Count; ++i)
                {
                    element = new AttributeElement();
                    // Every selected node is added whatever LoadAs returns, so one with no
                    // attributes is added with null fields.
                    element.LoadAs(nodeList.Item(i));
                    Add(element);
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence",
                                  "Error",
                                  "OfficeAdapters.PageSpecification.LoadFromXML",
                                  e.Message);
                return false;
            }
        }

        internal void Clear()
        {
            _elements.Clear();
        }
       
        /// <summary>
        /// An empty list gives ""; otherwise the display names are wrapped in parentheses, as in
        /// "(x, y)".
        /// </summary>
        public override string ToString()
        {
            if (_elements.Count == 0)
            {
                return string.Empty;
            }
            return "(" + this.ElementList() + ")";
        }

        public string ElementList()
        {
            if (_elements.Count == 0)
            {
                return string.Empty;
            }

            AttributeElement el = null;
            string elementList = string.Empty;

            for (int i = 0; i < _elements.Count; ++i)
            {
                el = (AttributeElement)_elements[i];

                elementList += el.DisplayName;
                
                if (i < _elements.Count - 1)
                {
                    elementList += ", ";
                }
            }

            return elementList;
        }

        internal bool Add(AttributeElement element)
        {
            try
            {
                this._elements.Add(element);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// An index outside the list gives null instead of throwing.
        /// </summary>
        internal AttributeElement Item(int index)
        {
            try
            {
                return (AttributeElement)this._elements[index];
            }
            catch
            {
                return null;
            }
        }
       
        /// <summary>
        /// Makes one entry per element in list order, each carrying the full ElementID rather than
        /// its terse form, with its position as Index.
        /// </summary>
        internal MWSCurrentElement[] CreatePageBy()
        {
            MWSCurrentElement[] currentElements = new MWSCurrentElement[_elements.Count];

            for (int i = 0; i < _elements.Count; ++i)
            {
                currentElements[i] = new MWSCurrentElement();
                currentElements[i].ElemID = ((AttributeElement)_elements[i]).ElementID;
                currentElements[i].Index = i;
            }

            return currentElements;
        }

        /// <summary>
        /// The comparison is order-sensitive, so [A, B] and [B, A] are not equal; the IDs only have
        /// to match as far as TerseElementID keeps them. A null argument gives false.
        /// </summary>
        public override bool Equals(object pageSpec)
        {
            PageSpecification incomingElements = (PageSpecification)pageSpec;

            if (incomingElements == null)
            {
                return false;
            }

            if (incomingElements.Dimensionality != this.Dimensionality)
            {
                return false;
            }

            for (int i = 0; i < _elements.Count; ++i)
            {
                if (!AttributeElement.MatchElementID(incomingElements.Item(i).ElementID, this.Item(i).ElementID))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True when every element of pageSpec matches, by terse ID, some element of this
        /// specification, in any order. An empty pageSpec gives true, and several of its elements
        /// may match the same element here.
        /// </summary>
        internal bool ContainsAllElementsOf(PageSpecification pageSpec)
        {
            bool contains = true;

            for (int i = 0; i < pageSpec._elements.Count; ++i)
            {
                AttributeElement el = (AttributeElement)pageSpec._elements[i];
                bool match = false;
                for (int j = 0; j < this._elements.Count; ++j)
                {
                    AttributeElement el2 = (AttributeElement)this._elements[j];
                    if (AttributeElement.MatchElementID(el.ElementID, el2.ElementID))
                    {
                        match = true;
                        break;
                    }
                }

                if (!match)
                {
                    contains = false;
                    break;
                }

            }

            return contains;
        }

        /// <summary>
        /// XORs the hash codes of the terse IDs, so it agrees with Equals and ignores order. Two
        /// equal terse IDs cancel out, so [A, A] hashes to 0, the same as an empty specification.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            AttributeElement el = null;
            for (int i = 0; i < _elements.Count; ++i)
            {
                el = (AttributeElement)_elements[i];
                hash ^= AttributeElement.TerseElementID(el.ElementID).GetHashCode();
            }
            return hash;
        }

    }

    /// <summary>
    /// Items are stored as objects and cast back when read. An out-of-range index passed to Item
    /// throws from the underlying list.
    /// </summary>
    internal class PageSpecifications : System.Collections.CollectionBase
    {
        public PageSpecification Item(int index)
        {
            return (PageSpecification)(this.List[index]);
        }

        /// <summary>
        /// Does the same lookup as Item(int), returning the result through an out parameter.
        /// </summary>
        public void Item(int index, out PageSpecification pageSpec)
        {
            pageSpec = Item(index);
        }

        internal void Add(PageSpecification thePageSpec)
        {
            this.List.Add(thePageSpec);
        }

        internal void Remove(int index)
        {
            // Indexes outside 0..Count-1 are ignored without error.
            if ((index <= this.Count - 1) & (index >= 0))
            {
                this.List.RemoveAt(index);
            }
        }
    }
}
