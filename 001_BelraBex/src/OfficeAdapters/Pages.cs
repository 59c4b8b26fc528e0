/*
 * Keeps a document's pages in two stores. The DictionaryBase table is keyed by PageSpecification
 * and relies on that class's Equals and GetHashCode; _arrList keeps insertion order for index
 * access, Count and XML output. Add and Remove update both stores together. Add either inserts a
 * new page or, when a page with an equal specification exists, can merge the incoming page into
 * it. Only pages whose PersistStatus is true are stored or written to the "pgs" element, and
 * LoadFromXML rebuilds the collection from that element.
 */
using System;
using System.Collections;
using System.Xml;
using BelraBex;

namespace OfficeAdapters
{
    public class Pages : DictionaryBase
    {
        /// <summary>
        /// Holds the same Page objects as the dictionary values, in insertion order.
        /// </summary>
        private ArrayList _arrList = null;
        internal Pages()
        {
            _arrList = new ArrayList();
            return;
        }

        /// <summary>
        /// A null specification returns the first page. A specification with no entry, or an
        /// exception, gives null.
        /// </summary>
        internal Page Item(PageSpecification pageSpec)
        {
            try
            {
                if (pageSpec == null)
                {
                    return Item(0);
                }
                else
                {
                    return (OfficeAdapters.Page)Dictionary[pageSpec];
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Out-of-range indexes give null.
        /// </summary>
        internal Page Item(int index)
        {
            try
            {
                return (OfficeAdapters.Page)_arrList[index];
            }
            catch 
            { 
                return null; 
            }
        }

        /// <summary>
        /// Counts the ordered list, which Add and Remove keep the same size as the dictionary.
        /// </summary>
        internal int Count
        {
            get
            {
                return _arrList.Count;
            }
        }

        /// <summary>
        /// Adds thePage unless a stored page already has its specification. A page not marked for
        /// persistence is skipped, but success is still reported.
        /// </summary>
        internal bool Add(Page thePage, bool merge)
        {
            try
            {
                if (!thePage.PersistStatus)
                {
                    return true;
                }

                Page page = null;
                PageSpecification pageSpec = thePage.PageSpec;
                // With exactly one stored page, an incoming page whose specification is null or
                // has zero elements targets that page instead of doing a lookup. A single unnamed
                // page therefore absorbs another unnamed one.
                if ((pageSpec == null || pageSpec.Dimensionality == 0) && Dictionary.Count == 1)
                {
                    int index = 0;
                    page = Item(index);
                }
                else
                {
                    page = Item(thePage.PageSpec);
                }

                if (page == null)
                {
                    if (pageSpec == null)
                    {
                        // A new page with no specification gets an empty one so that it can serve
                        // as the dictionary key.
                        thePage.PageSpec = new PageSpecification();
                    }
                    Dictionary.Add(thePage.PageSpec, thePage);
                    _arrList.Add(thePage);
                }
                else
                {
                    // find the existing page and add the incoming blocks to it
                    if (merge)
                    {
                        // On a match, the incoming page is merged only when merge is true.
                        // Otherwise it is dropped and true is still returned.
                        return page.Merge(thePage);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Miscellaneous", 
                                  "Error", 
                                  "OfficeAdapters.Pages.Add", 
                                  "Failed to add page: " + e.Message);
                return false;
            }
        }

        internal bool Add(Pages incomingPages)
        {
            return Add(incomingPages, false);
        }

        /// <summary>
        /// Adds each incoming page in order through the single-page Add. That Add catches its own
        /// exceptions, and its results are not combined here.
        /// </summary>
        internal bool Add(Pages incomingPages, bool merge)
        {
            Page page = null;

            try
            {
                for (int i = 0; i < incomingPages.Count; i++)
                {
                    page = incomingPages.Item(i);
                    Add(page, merge);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// An invalid index makes Item return null, so reading PageSpec throws. The method then
        /// logs, removes nothing and returns false.
        /// </summary>
        internal bool Remove(int index)
        {
            try
            {
                PageSpecification pageSpec = this.Item(index).PageSpec;
                this.Dictionary.Remove(pageSpec);
                this._arrList.RemoveAt(index);
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Miscellaneous",
                                  "Error",
                                  "OfficeAdapters.Pages.Remove(index)",
                                  "Failed to remove page:  " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// When no page has pageSpec, both removals find nothing and true is still returned.
        /// </summary>
        internal bool Remove(PageSpecification pageSpec)
        {
            Page page = this.Item(pageSpec);
            try
            {
                _arrList.Remove(page);
                this.Dictionary.Remove(pageSpec);
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Miscellaneous",
                                  "Error",
                                  "OfficeAdapters.Pages.Remove(pageSpec)",
                                  "Failed to remove page:  " + e.Message);
                return false;
            }

        }

        /// <summary>
        /// Returns null when the collection is empty, as GetFirstPage also does.
        /// </summary>
        internal Page GetLastPage()
        {
            int index = Count - 1;
            return Item(index);
        }

        internal Page GetFirstPage()
        {
            return Item(0);
        }

        /// <summary>
        /// Returns a new Pages holding the same Page objects whose specification contains every
        /// element of partialPageSpec. They go through Add without merging, so pages not marked for
        /// persistence are left out.
        /// </summary>
        internal Pages Contains(PageSpecification partialPageSpec)
        {
            Pages pages = new Pages();
            for (int i = 0, count = this._arrList.Count; i < count; ++i)
            {
                Page thePage = (Page)this._arrList[i];
                if (thePage.PageSpec.ContainsAllElementsOf(partialPageSpec))
                {
                    pages.Add(thePage, false);
                }
            }
            return pages;
        }

        /// <summary>
        /// Always returns a "pgs" node. With buildPage false it is an empty shell, which
        /// RetrieveBlockXML uses for each block. With true, each persisted page is appended as
        /// built by Page.BuildXML with true.
        /// </summary>
        internal XmlNode BuildXML(XmlDocument theDOM, bool buildPage)
        {
            XmlNode theNode = theDOM.CreateNode(XmlNodeType.Element, "pgs", null);
            if (buildPage)
            {
                XmlNode pageNode;
                Page page = null;

                for (int i = 0; i < this._arrList.Count; i++)
                {
                    page = (Page)this._arrList[i];
                    if (page != null && page.PersistStatus)
                    {
                        pageNode = page.BuildXML(theDOM, true);
                        theNode.AppendChild(pageNode);
                    }
                }
            }
            return theNode;
        }

        /// <summary>
        /// Reads the "pgs" child of parentNode and adds every "pg" that loads, with merging on. A
        /// page whose specification is already present is handed to the existing page's Merge.
        /// Returns false when "pgs" is absent or on a logged exception.
        /// </summary>
        internal bool LoadFromXML(XmlNode parentNode)
        {
            XmlNode node;
            XmlNodeList nodeList;
            string nodeXPath;
            Page page = null;

            try
            {
                nodeXPath = "pgs";
                node = parentNode.SelectSingleNode(nodeXPath);
                if (node == null)
                {
                    return false;
                }

                nodeXPath = "pg";
                nodeList = node.SelectNodes(nodeXPath);
                for (int i = 0; i < nodeList.Count; ++i)
                {
                    page = new Page();
                    if (page.LoadAs(nodeList.Item(i), true))
                    {
                        Add(page, true);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence",
                                  "Error",
                                  "OfficeAdapters.Pages.LoadFromXML",
                                  e.Message);
            }
            return false;
        }
    }
}
