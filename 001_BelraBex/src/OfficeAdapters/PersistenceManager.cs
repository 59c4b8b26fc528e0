/*
 * Abstract base for writing and reading report persistence XML. Every tree starts at an "mi"
 * element made by CreateMINode from the shared _theDOM, with the subclass's code in "app" and 22
 * in "ver", and a reporting element writes itself beneath it. Update gathers reporting elements
 * and hands each this manager through PersistTo. Delete cascades from a reporting element to its
 * pages and blocks, and the static Create methods choose which class to instantiate from a loaded
 * node's child element names. RetrieveBlockXML produces one standalone XML string per displayed
 * block, while AdjustPersistenceXML and the Extract methods fit that XML within its size limit and
 * locate it inside stored text.
 */
using System;
using System.Xml;
using BelraBex;
using OfficeAdapters.AdapterDisplay;

namespace OfficeAdapters
{
    internal abstract class PersistenceManager
    {
        /// <summary>
        /// Written into the "app" attribute of each "mi" node; subclasses set it, as PersistAccess
        /// does with "a".
        /// </summary>
        protected string _officeAppXMLCode;
        /// <summary>
        /// Serves as the node factory. Nodes made from it here are returned or read through
        /// OuterXml, not added to the document.
        /// </summary>
        protected XmlDocument _theDOM;
        protected ReportingElements _reportingElements;
        /// <summary>
        /// Starts true, and Update(ReportingElements) sets it true again each time it runs.
        /// </summary>
        protected bool _invalid = true;

        internal PersistenceManager()
        {
            _theDOM = new XmlDocument();
        }

        internal string OfficeAppXMLCode
        {
            get
            {
                return _officeAppXMLCode;
            }
            set
            {
                _officeAppXMLCode = value;
            }
        }

        internal bool Invalid
        {
            get
            {
                return _invalid;
            }
            set
            {
                _invalid = value;
            }
        }

        /// <summary>
        /// Returns the element's XML as text, or null when the node could not be built.
        /// </summary>
        internal string CreatePersistenceXML(ReportingElement reportElement)
        {
            XmlNode node = CreatePersistenceNode(reportElement);
            if (node == null)
            {
                return null;
            }

            return node.OuterXml;
        }
   
        /// <summary>
        /// Builds an "mi" node and lets reportElement write itself into it through BuildXML(node,
        /// true). Exceptions are logged with the element's ObjectInstance.Guid and give null.
        /// </summary>
        internal XmlNode CreatePersistenceNode(ReportingElement reportElement)
        {
            try
            {
                XmlNode node = this.CreateMINode();

                reportElement.BuildXML(node, true);

                return node;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence",
                                  "Error",
                                  "OfficeAdapters.PersistenceManager.CreatePersistenceNode",
                                  reportElement.ObjectInstance.Guid,
                                  "Error occurred creating the persistence XML: " + e.Message);
                return null;
            }
        }


        /// <summary>
        /// The node gets "app" from _officeAppXMLCode and "ver" set to the text "22". Failures are
        /// logged and give null.
        /// </summary>
        internal XmlNode CreateMINode()
        {
            try
            {
                XmlNode mirNode = this._theDOM.CreateNode(XmlNodeType.Element, "mi", null);
                XmlAttribute attribute;

                attribute = this._theDOM.CreateAttribute("app");
                attribute.Value = this._officeAppXMLCode;
                mirNode.Attributes.Append(attribute);

                attribute = this._theDOM.CreateAttribute("ver");
                attribute.Value = 22.ToString();
                mirNode.Attributes.Append(attribute);

                return mirNode;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence",
                                  "Error",
                                  "OfficeAdapters.PersistenceManager.CreateMINode",
                                  "Error occurred creating the persistence XML: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// The base versions do nothing and return false; subclasses override the overloads they
        /// support.
        /// </summary>
        internal virtual bool Persist(ReportLocation reportLocation)
        {

            return false;
        }
        
        internal virtual bool Persist(RSLocation rsLocation)
        {

            return false;
        }

        /// <summary>
        /// Only reporting elements with at least one displayed page are gathered, so an element
        /// whose blocks have no displayed page is not updated.
        /// </summary>
        internal virtual bool Update(BlockLocations blockLocations)
        {
            ReportingElements reportElements = new ReportingElements();
            ReportingElement reportElement = null;
        

            // Make a list of unique reportElements
            for (int i = 0; i < blockLocations.Count; ++i)
            {
                reportElement = blockLocations.Item(i).ReportElement;
                if (reportElement != null && reportElement.DisplayedPages.Count > 0)
                {
                    reportElements.Add(reportElement, true);
                }
            }

            // Update each unique report element
            return Update(reportElements);
        }

        /// <summary>
        /// Each element persists itself through PersistTo(this), and this method returns true
        /// whenever the loop completes.
        /// </summary>
        internal virtual bool Update(ReportingElements elements)
        {
            ReportingElement reportElement = null;

            _invalid = true;

            for (int i = 0; i < elements.Count; ++i)
            {
                reportElement = elements.Item(i);
                reportElement.PersistTo(this);
            }

            return true;
        }

        /// <summary>
        /// Calls Delete(Page) for each displayed page, which calls Delete(Block) for each displayed
        /// block. The base Delete(Block) does nothing, so a subclass overriding it gets one call
        /// per block.
        /// </summary>
        internal virtual bool Delete(ReportingElement reportingElement)
        {
            Page page = null;
            for (int i = 0; i < reportingElement.DisplayedPages.Count; i++)
            {
                page = reportingElement.DisplayedPages.Item(i);
                Delete(page);
            }
            return true;
        }

        internal virtual bool Delete(Page thePage)
        {
            Block block = null;
            for (int i = 0; i < thePage.DisplayedBlocks.Count; i++)
            {
                block = thePage.DisplayedBlocks.Item(i);
                Delete(block);
            }
            return true;
        }

        internal virtual bool Delete(Block theBlock)
        {
            return true;
        }

        /// <summary>
        /// Chooses the reporting element class from the child name. "rptloc" is checked first and
        /// gives a ReportLocation; "rsloc" gives an RSLocation. The new object is not loaded from
        /// the node, so the caller still has to fill it. With neither child, or on a logged
        /// exception, element is null and the result is false.
        /// </summary>
        internal static bool CreateReportingElementFrom (XmlNode parentNode, out ReportingElement element)
        {
            XmlNode node;
            string nodeXPath = null;
            ReportLocation reportLocation = null;
            RSLocation rsLocation = null;

            try
            {
                nodeXPath = "rptloc";
                node = parentNode.SelectSingleNode(nodeXPath);
                if (node != null)
                {
                    reportLocation = new ReportLocation();
                    element = reportLocation;
                    return true;
                }

                nodeXPath = "rsloc";
                node = parentNode.SelectSingleNode(nodeXPath);
                if (node != null)
                {
                    rsLocation = new RSLocation();
                    element = rsLocation;
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence",
                                  "Error",
                                  "OfficeAdapters.PersistenceManager.CreateReportingElementFrom",
                                  e.Message);
            }

            element = null;
            return false;
        }

        /// <summary>
        /// Checks "excel", "word" and "pp" in that order and keeps the last one found, so a node
        /// with both "word" and "pp" yields a PresentationPowerPoint. The chosen object loads from
        /// parentNode itself. Returns true even when none is found, with pi left null; an exception
        /// is logged and gives false.
        /// </summary>
        internal static bool CreateChildPresentationInformationFrom(XmlNode parentNode, out PresentationInformation pi)
        {
            XmlNode node;
            string nodeXPath = null;

            pi = null;
            try
            {
                nodeXPath = "excel";
                node = parentNode.SelectSingleNode(nodeXPath);
                if (node != null)
                {
                    PresentationExcel excelPI = new PresentationExcel();
                    pi = excelPI;
                }

                nodeXPath = "word";
                node = parentNode.SelectSingleNode(nodeXPath);
                if (node != null)
                {
                    PresentationWord wordPI = new PresentationWord();
                    pi = wordPI;
                }

                nodeXPath = "pp";
                node = parentNode.SelectSingleNode(nodeXPath);
                if (node != null)
                {
                    PresentationPowerPoint ppPI = new PresentationPowerPoint();
                    pi = ppPI;
                }

                if (pi != null)
                {
                    pi.LoadFromXML(parentNode);
                }
                return true;
            }
            catch (Exception e)
            {
                 Logger.WriteLogEntry("Persistence",
                                  "Error",
                                  "OfficeAdapters.PersistenceManager.CreateChildPresentationInformationFrom",
                                  e.Message);
            }
            pi = null;
            return false;
        }

        internal abstract ReportingElements LoadReportingElements();
        internal abstract void LoadVersionPre6(ref ReportLocations locations);

        /// <summary>
        /// Adds one list entry per block on each persisted page, so two persisted pages with three
        /// and one blocks add four entries. Each entry's XML is its own chain of mi, report, "pgs",
        /// page, blocks and one block, stored with that block's placement. The container levels are
        /// built with false, which for Pages gives an empty "pgs" shell.
        /// </summary>
        internal bool RetrieveBlockXML(ReportingElement reportLoc, ref BlockXMLList list)
        {
            XmlNode miNode = null;
            XmlNode rptNode = null;
            XmlNode pgsNode = null;
            XmlNode pgNode = null;
            XmlNode bbsNode = null;
            XmlNode bbNode = null;
            BlockXMLInfo info;
            Pages pages = reportLoc.DisplayedPages;
            Page page = null;
            Blocks blocks = null;
            Block block = null;

            try
            {
                for (int j = 0; j < pages.Count; ++j)
                {
                    page = pages.Item(j);
                    if (!page.PersistStatus)
                    {
                        continue;
                    }

                    blocks = page.DisplayedBlocks;
                    for (int i = 0; i < blocks.Count; ++i)
                    {
                        //Create the intermediate nodes
                        miNode = this.CreateMINode();
                        // The nodes are rebuilt on every pass because an XmlNode can have only one
                        // parent, so one chain cannot be shared between blocks.
                        rptNode = reportLoc.BuildXML(_theDOM, false);
                        pgsNode = pages.BuildXML(_theDOM, false);
                        pgNode = page.BuildXML(_theDOM, false);
                        bbsNode = blocks.BuildXML(_theDOM, false);

                        block = blocks.Item(i);
                        bbNode = block.BuildXML(this._theDOM);

                        // Connect the tree
                        miNode.AppendChild(rptNode);
                        rptNode.AppendChild(pgsNode);
                        pgsNode.AppendChild(pgNode);
                        pgNode.AppendChild(bbsNode);
                        bbsNode.AppendChild(bbNode);

                        // Save it to the list
                        info = new BlockXMLInfo();
                        info.BlockXML = miNode.OuterXml;
                        info.Placement = block.DisplayPlacement;
                        // If a later block fails, the entries already added stay in list and the
                        // method returns false.
                        list.Add(info);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence",
                                  "Error",
                                  "OfficeAdapters.PersistenceManager.RetrieveBlockXML",
                                  reportLoc.ObjectInstance.Guid,
                                  "Miscellaneous failure: " + e.Message);
                return false;
            }
        }

        internal bool RetrieveBlockXML(ReportLocation reportLoc, PageSpecification pageSpec, ref BlockXMLList list)
        {
            return false;
        }

        /// <summary>
        /// Text of 4096 characters or fewer comes back unchanged. Longer text loses its "sqls"
        /// element under mi/rptloc/ri when the GetQueryString option is on, and is returned only if
        /// that brings it within the limit; otherwise the result is the empty string. For example,
        /// 5000 characters with a 1200-character "sqls" element come back as 3800 characters.
        /// </summary>
        internal string AdjustPersistenceXML(string persistenceXML, string instanceID)
        {
            if (persistenceXML.Length <= 4096)
            {
                return persistenceXML;
            }

            try
            {
                Logger.WriteLogEntry("Persistence", "Information", "OfficeAdapters.PersistenceManager.AdjustPersistenceXML", instanceID, "Persistence XML exceeds alternative text limit of 4096 characters: " + persistenceXML);
                
                // Remove the SQL statement part if this is possible
                if (Kernel.ConfigOptions.GetQueryString)
                {
                    XmlDocument doc = new XmlDocument();
                    // A null XmlResolver stops the parser from resolving external resources while
                    // it loads the text.
                    doc.XmlResolver = null;
                    doc.LoadXml(persistenceXML);
                    XmlNode mySQLNode = doc.SelectSingleNode("./mi/rptloc/ri/sqls");
                    XmlNode rptInfoNode = doc.SelectSingleNode("./mi/rptloc/ri");
                    // If either node is missing, an exception is raised and logged, and the size
                    // check below still decides the result.
                    rptInfoNode.RemoveChild(mySQLNode);
                    persistenceXML = doc.InnerXml;
                    Logger.WriteLogEntry("Persistence", "Information", "OfficeAdapters.PersistenceManager.AdjustPersistenceXML", instanceID, "Removed query string from persistence XML: " + mySQLNode.InnerXml);
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistenceManager.AdjustPersistenceXML", instanceID, "Error adjusting persistence XML: " +e.Message);
                // continue
            }

            // If this succeeded we're done
            if (persistenceXML.Length <= 4096)
            {
                return persistenceXML;
            }
            Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.PersistenceManager.AdjustPersistenceXML", instanceID, "Persistence XML exceeds alternative text limit of 4096 characters.  Report will not be persisted");
            return string.Empty;
        }

        /// <summary>
        /// Cuts from the first "&lt;mi" through the first "&lt;/mi&gt;" after it, so "x&lt;mi
        /// app=\"a\"&gt;&lt;/mi&gt;y" gives "&lt;mi app=\"a\"&gt;&lt;/mi&gt;". Without "&lt;mi" the
        /// whole input is returned, and without a closing tag the text runs from "&lt;mi" to the
        /// end. Exceptions, such as for a null string, return the input.
        /// </summary>
        protected string ExtractPersistenceXML(string origString)
        {
            try
            {
                int startIndex = origString.IndexOf("<mi");
                if (startIndex < 0)
                {
                    return origString;
                }
                int endIndex = origString.IndexOf("</mi>", startIndex);
                if (endIndex < 0)
                {
                    return origString.Substring(startIndex, origString.Length - startIndex);
                }
                return origString.Substring(startIndex, endIndex - startIndex + "</mi>".Length);
            }
            catch
            {
                return origString;
            }
        }


        /// <summary>
        /// Works like ExtractPersistenceXML but ends at the first "/&gt;" after "&lt;mi". That is
        /// the end of the mi tag only when the tag is self-closing; otherwise the cut stops at
        /// whichever element the first "/&gt;" closes.
        /// </summary>
        protected string ExtractPersistenceXMLPreVersion6(string origString)
        {
            try
            {
                int startIndex = origString.IndexOf("<mi");
                if (startIndex < 0)
                {
                    return origString;
                }
                int endIndex = origString.IndexOf("/>", startIndex);
                if (endIndex < 0)
                {
                    return origString.Substring(startIndex, origString.Length - startIndex);
                }
                return origString.Substring(startIndex, endIndex - startIndex + "/>".Length);
            }
            catch
            {
                return origString;
            }
        }

    }
}
