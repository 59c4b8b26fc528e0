/*
 * Converts a report's list of detail items to and from two packed integers, and stores those
 * integers as attributes of an XML element. A long holds each item's 1-based display position in
 * its own 4-bit field, and an int holds one selected flag per item. SetDetailsList unpacks both
 * numbers into DetailsItem entries, and SetDetailsBitMap packs a list back into the numbers. Each
 * constructor works in one direction, depending on what it is given. BuildXML writes the two
 * numbers and LoadFromXML reads them back and rebuilds the list, so the numbers, not the list, are
 * what persist.
 */
using System.Collections.Generic;
using System.Xml;

namespace BelraBex
{
    /// <summary>
    /// Report form of DetailsList with eleven fixed items. Each item maps to one nibble of the
    /// order map and one bit of the selection map, and bit k of the selection map pairs with the
    /// nibble at offset 4k.
    /// </summary>
    public class ReportDetailsList : DetailsList
    {
        #region Ctors/Dtors

        #region ReportDetailsList - creates an empty ReportDetailsList based on SDK enum EnumDSSXMLReportDetailBits
        /// <summary>
        /// creates a ReportDetailsList in its default state
        /// </summary>
        public ReportDetailsList()
        {
            // Both maps start at zero, so the list and the numbers agree: no items, no positions,
            // nothing selected.
            _detailsList = new List<DetailsItem>();
            _detailsBitMap = 0;
            _selectedBitMap = 0;
        }
        #endregion

        #region ReportDetailsList(detailsBitMap, selectedBitMap) - creates ReportDetailsList based on provided detailsBitMap and/or selectedBitMap
        public ReportDetailsList(long detailsBitMap, int selectedBitMap)
        {
            _detailsList = new List<DetailsItem>();
            _detailsBitMap = detailsBitMap;
            _selectedBitMap = selectedBitMap;
            // The maps are stored as given and the list is derived from them, the reverse of the
            // list constructor. The selection map is an int because the flags use only the low
            // eleven bits.
            SetDetailsList(detailsBitMap, selectedBitMap);
        }
        #endregion

        #region ReportDetailsList(detailsList) - creates ReportDetailsList from provided DetailsList
        public ReportDetailsList(List<DetailsItem> detailsList)
        {
            // The caller's list object itself is kept, not a copy. Later edits made through the
            // caller's reference change this list but not the two maps, which are computed only
            // once below. A null list fails in SetDetailsBitMap when it reads Count.
            _detailsList = detailsList;
            _detailsBitMap = 0;
            _selectedBitMap = 0;
            SetDetailsBitMap(detailsList);
        }
        #endregion

        #endregion

        #region SetDetailsList - sets _detailsList based on the details bitmap and selected bit map
        protected override void SetDetailsList(long detailsBitMap, int selectedBitMap)
        {
            DetailsItem tempItem;
            long tempOrder;
            tempItem = new DetailsItem();
            tempItem.Item = EnumDetailsItem.REPORT_TITLE;
            // Each item's selected flag is its bit in selectedBitMap, and any nonzero AND result
            // counts as selected.
            tempItem.IsSelected = ((selectedBitMap & (int)EnumReportSelectedBitMapOrder.REPORT_TITLE) == 0) ? false : true;
            // The low nibble is the title's order, from 0 to 15. An order of 0 means the item was
            // not placed by SetDetailsBitMap, whose positions start at 1. Example: detailsBitMap
            // 0x100002 gives title order 2 here and data order 1 below.
            tempOrder = detailsBitMap & 0xF;
            tempItem.Order = (int)tempOrder;
            this.AddItem(tempItem);

            tempItem = new DetailsItem();
            tempItem.Item = EnumDetailsItem.REPORT_DESCRIPTION;
            tempItem.IsSelected = ((selectedBitMap & (int)EnumReportSelectedBitMapOrder.REPORT_DESCRIPTION) == 0) ? false : true;
            tempOrder = (detailsBitMap >> 4) & 0xF;
            tempItem.Order = (int)tempOrder;
            this.AddItem(tempItem);

            tempItem = new DetailsItem();
            tempItem.Item = EnumDetailsItem.REPORT_FILTER;
            tempItem.IsSelected = ((selectedBitMap & (int)EnumReportSelectedBitMapOrder.REPORT_FILTER) == 0) ? false : true;
            tempOrder = (detailsBitMap >> 8) & 0xF;
            tempItem.Order = (int)tempOrder;
            this.AddItem(tempItem);

            tempItem = new DetailsItem();
            tempItem.Item = EnumDetailsItem.LAST_UPDATE_TIME;
            tempItem.IsSelected = ((selectedBitMap & (int)EnumReportSelectedBitMapOrder.LAST_UPDATE_TIME) == 0) ? false : true;
            tempOrder = (detailsBitMap >> 16) & 0xF;
            tempItem.Order = (int)tempOrder;
            this.AddItem(tempItem);

            tempItem = new DetailsItem();
            tempItem.Item = EnumDetailsItem.REPORT_DATA;
            // The REPORT_DATA bit (0x20) in selectedBitMap is ignored here.
            tempItem.IsSelected = true;  // per SDK, this is always selected when using object model
            tempOrder = (detailsBitMap >> 20) & 0xF;
            tempItem.Order = (int)tempOrder;
            this.AddItem(tempItem);

            tempItem = new DetailsItem();
            tempItem.Item = EnumDetailsItem.REPORT_LIMITS;
            tempItem.IsSelected = ((selectedBitMap & (int)EnumReportSelectedBitMapOrder.REPORT_LIMITS) == 0) ? false : true;
            tempOrder = (detailsBitMap >> 24) & 0xF;
            tempItem.Order = (int)tempOrder;
            this.AddItem(tempItem);

            tempItem = new DetailsItem();
            tempItem.Item = EnumDetailsItem.PAGE_DETAILS;
            tempItem.IsSelected = ((selectedBitMap & (int)EnumReportSelectedBitMapOrder.PAGE_DETAILS) == 0) ? false : true;
            // The shift works past bit 31 because detailsBitMap is a long. The fields at offsets
            // 32, 36 and 40 could not be held in an int.
            tempOrder = (detailsBitMap >> 32) & 0xF;
            tempItem.Order = (int)tempOrder;
            this.AddItem(tempItem);

            tempItem = new DetailsItem();
            tempItem.Item = EnumDetailsItem.PROJECT_HEADER;
            tempItem.IsSelected = ((selectedBitMap & (int)EnumReportSelectedBitMapOrder.PROJECT_HEADER) == 0) ? false : true;
            // Items are appended in this fixed order, not in nibble order, so the project header,
            // whose field sits at offset 12, is added after page details. Display position comes
            // only from Order.
            tempOrder = (detailsBitMap >> 12) & 0xF;
            tempItem.Order = (int)tempOrder;
            this.AddItem(tempItem);

            tempItem = new DetailsItem();
            tempItem.Item = EnumDetailsItem.PROJECT_FOOTER;
            tempItem.IsSelected = ((selectedBitMap & (int)EnumReportSelectedBitMapOrder.PROJECT_FOOTER) == 0) ? false : true;
            tempOrder = (detailsBitMap >> 28) & 0xF;
            tempItem.Order = (int)tempOrder;
            this.AddItem(tempItem);

            tempItem = new DetailsItem();
            tempItem.Item = EnumDetailsItem.EXPORT_HEADER;
            tempItem.IsSelected = ((selectedBitMap & (int)EnumReportSelectedBitMapOrder.EXPORT_HEADER) == 0) ? false : true;
            tempOrder = (detailsBitMap >> 36) & 0xF;
            tempItem.Order = (int)tempOrder;
            this.AddItem(tempItem);

            tempItem = new DetailsItem();
            tempItem.Item = EnumDetailsItem.EXPORT_FOOTER;
            tempItem.IsSelected = ((selectedBitMap & (int)EnumReportSelectedBitMapOrder.EXPORT_FOOTER) == 0) ? false : true;
            tempOrder = (detailsBitMap >> 40) & 0xF;
            tempItem.Order = (int)tempOrder;
            this.AddItem(tempItem);
        }
        #endregion

        #region SetDetailsBitMap - sets _detailsBitMap and _selectedBitMap based on the passed in details list
        /// <summary>
        /// Both maps are rebuilt from scratch, so nothing from an earlier load or constructor
        /// survives. An item missing from the list keeps order 0 and a clear selected bit.
        /// </summary>
        protected override void SetDetailsBitMap(List<DetailsItem> detailsList)
        {
            long tempOrder = 0;
            _detailsBitMap = 0;
            _selectedBitMap = 0;
            // The list position becomes the order: index i is stored as i + 1, so the first entry
            // gets 1. Example: [REPORT_DATA, REPORT_TITLE selected] gives (1 << 20) | 2, which is
            // 0x100002, and a selection map of 0x01, plus 0x20 if the data item is selected.
            for (int i = 0; i < detailsList.Count; i++)
            {
                if (detailsList[i].Item == EnumDetailsItem.REPORT_TITLE)
                {
                    // The maps start at zero, so the clearing branch only changes anything when an
                    // earlier entry for the same item set the bit. With duplicates, the last
                    // entry's flag wins.
                    if (detailsList[i].IsSelected)
                        _selectedBitMap |= (int)EnumReportSelectedBitMapOrder.REPORT_TITLE;
                    else
                        _selectedBitMap &= ~(int)EnumReportSelectedBitMapOrder.REPORT_TITLE;
                    tempOrder = i + 1;
                    // The position is ORed, not assigned, so a duplicate item merges both
                    // positions into one field. Positions up to 15 fit the 4-bit field, and a
                    // larger one reaches into the next item's field.
                    _detailsBitMap |= tempOrder;
                }
                if (detailsList[i].Item == EnumDetailsItem.REPORT_DESCRIPTION)
                {
                    if (detailsList[i].IsSelected)
                        _selectedBitMap |= (int)EnumReportSelectedBitMapOrder.REPORT_DESCRIPTION;
                    else
                        _selectedBitMap &= ~(int)EnumReportSelectedBitMapOrder.REPORT_DESCRIPTION;
                    tempOrder = i + 1;
                    // Each item's shift here matches its offset in EnumReportDetailsBitMapOrder
                    // and reverses the shift used for that item in SetDetailsList.
                    tempOrder <<= 4;
                    _detailsBitMap |= tempOrder;
                }
                if (detailsList[i].Item == EnumDetailsItem.REPORT_FILTER)
                {
                    if (detailsList[i].IsSelected)
                        _selectedBitMap |= (int)EnumReportSelectedBitMapOrder.REPORT_FILTER;
                    else
                        _selectedBitMap &= ~(int)EnumReportSelectedBitMapOrder.REPORT_FILTER;
                    tempOrder = i + 1;
                    tempOrder <<= 8;
                    _detailsBitMap |= tempOrder;
                }
                if (detailsList[i].Item == EnumDetailsItem.LAST_UPDATE_TIME)
                {
                    if (detailsList[i].IsSelected)
                        _selectedBitMap |= (int)EnumReportSelectedBitMapOrder.LAST_UPDATE_TIME;
                    else
                        _selectedBitMap &= ~(int)EnumReportSelectedBitMapOrder.LAST_UPDATE_TIME;
                    tempOrder = i + 1;
                    tempOrder <<= 16;
                    _detailsBitMap |= tempOrder;
                }
                if (detailsList[i].Item == EnumDetailsItem.REPORT_DATA)
                {
                    if (detailsList[i].IsSelected)
                        _selectedBitMap |= (int)EnumReportSelectedBitMapOrder.REPORT_DATA;
                    else
                        _selectedBitMap &= ~(int)EnumReportSelectedBitMapOrder.REPORT_DATA;
                    tempOrder = i + 1;
                    tempOrder <<= 20;
                    _detailsBitMap |= tempOrder;
                }
                if (detailsList[i].Item == EnumDetailsItem.REPORT_LIMITS)
                {
                    if (detailsList[i].IsSelected)
                        _selectedBitMap |= (int)EnumReportSelectedBitMapOrder.REPORT_LIMITS;
                    else
                        _selectedBitMap &= ~(int)EnumReportSelectedBitMapOrder.REPORT_LIMITS;
                    tempOrder = i + 1;
                    tempOrder <<= 24;
                    _detailsBitMap |= tempOrder;
                }
                if (detailsList[i].Item == EnumDetailsItem.PAGE_DETAILS)
                {
                    if (detailsList[i].IsSelected)
                        _selectedBitMap |= (int)EnumReportSelectedBitMapOrder.PAGE_DETAILS;
                    else
                        _selectedBitMap &= ~(int)EnumReportSelectedBitMapOrder.PAGE_DETAILS;
                    tempOrder = i + 1;
                    // tempOrder is a long, so shifts of 32, 36 and 40 keep their bits. In C#,
                    // shifting an int by 32 or more reduces the count modulo 32.
                    tempOrder <<= 32;
                    _detailsBitMap |= tempOrder;
                }
                if (detailsList[i].Item == EnumDetailsItem.PROJECT_HEADER)
                {
                    if (detailsList[i].IsSelected)
                        _selectedBitMap |= (int)EnumReportSelectedBitMapOrder.PROJECT_HEADER;
                    else
                        _selectedBitMap &= ~(int)EnumReportSelectedBitMapOrder.PROJECT_HEADER;
                    tempOrder = i + 1;
                    tempOrder <<= 12;
                    _detailsBitMap |= tempOrder;
                }
                if (detailsList[i].Item == EnumDetailsItem.PROJECT_FOOTER)
                {
                    if (detailsList[i].IsSelected)
                        _selectedBitMap |= (int)EnumReportSelectedBitMapOrder.PROJECT_FOOTER;
                    else
                        _selectedBitMap &= ~(int)EnumReportSelectedBitMapOrder.PROJECT_FOOTER;
                    tempOrder = i + 1;
                    tempOrder <<= 28;
                    _detailsBitMap |= tempOrder;
                }
                if (detailsList[i].Item == EnumDetailsItem.EXPORT_HEADER)
                {
                    if (detailsList[i].IsSelected)
                        _selectedBitMap |= (int)EnumReportSelectedBitMapOrder.EXPORT_HEADER;
                    else
                        _selectedBitMap &= ~(int)EnumReportSelectedBitMapOrder.EXPORT_HEADER;
                    tempOrder = i + 1;
                    tempOrder <<= 36;
                    _detailsBitMap |= tempOrder;
                }
                if (detailsList[i].Item == EnumDetailsItem.EXPORT_FOOTER)
                {
                    if (detailsList[i].IsSelected)
                        _selectedBitMap |= (int)EnumReportSelectedBitMapOrder.EXPORT_FOOTER;
                    else
                        _selectedBitMap &= ~(int)EnumReportSelectedBitMapOrder.EXPORT_FOOTER;
                    tempOrder = i + 1;
                    tempOrder <<= 40;
                    _detailsBitMap |= tempOrder;
                }
            }
        }
        #endregion

        #region BuildXML
        /// <summary>
        /// Writes both maps as decimal strings on a new details child of the parent, the format
        /// LoadFromXML reads back; the list itself is not written. The parent must belong to a
        /// document, because the new nodes come from its OwnerDocument, which is null for an
        /// XmlDocument itself.
        /// </summary>
        public override void BuildXML(System.Xml.XmlNode parentXMLNode)
        {
            System.Xml.XmlNode xmlNode;
            System.Xml.XmlDocument xmlDOM = parentXMLNode.OwnerDocument;
            System.Xml.XmlAttribute xmlAtt;

            xmlNode = xmlDOM.CreateNode(XmlNodeType.Element, "details", null);
            xmlAtt = xmlDOM.CreateAttribute("dbit");
            xmlAtt.Value = _detailsBitMap.ToString();
            xmlNode.Attributes.Append(xmlAtt);
            xmlAtt = xmlDOM.CreateAttribute("dsel");
            xmlAtt.Value = _selectedBitMap.ToString();
            xmlNode.Attributes.Append(xmlAtt);
            parentXMLNode.AppendChild(xmlNode);
        }
        #endregion

        #region LoadFromXML
        public override bool LoadFromXML(System.Xml.XmlNode parentXML)
        {
            const string XPATH = "details";
            XmlNode detailsXML;
            XmlNode namedItem = null;
            XmlAttributeCollection attributeColl;

            //find main node
            detailsXML = parentXML.SelectSingleNode(XPATH);
            // The XPath is relative, so only a direct child element named details is found, and
            // only the first one if there are several. Without it, false is returned and the
            // object's state is left as it was.
            if (detailsXML == null)
            {
                return (false);
            }

            attributeColl = detailsXML.Attributes;
            // With no attributes the method still returns true, but the maps and the list stay
            // unchanged and the selection count is not recorded.
            if (attributeColl.Count > 0)
            {
                namedItem = attributeColl.GetNamedItem("dbit");
                if (namedItem != null)
                {
                    // long.Parse throws on text that is not an integer or is out of range. A
                    // missing attribute leaves the current value of that map in place.
                    _detailsBitMap = long.Parse(namedItem.InnerText);
                }
                namedItem = attributeColl.GetNamedItem("dsel");
                if (namedItem != null)
                {
                    _selectedBitMap = int.Parse(namedItem.InnerText);
                }

                // SetDetailsList runs before GetSelectedListCount, so the count is taken after the
                // loaded items have been passed to AddItem, and it is kept as the count at load
                // time.
                SetDetailsList(_detailsBitMap, _selectedBitMap);
                _originalSelectionCount = GetSelectedListCount();
            }
            return (true);
        }
        #endregion

        #region ExportHeaderFooterSelected - returns true if any project or export header or footer is selected
        public bool ExportHeaderFooterSelected()
        {
            // The four flags combine to the mask 0x688. Example: a map of 0x21 (title and data)
            // gives 0 and false, while 0x221 includes the export header bit 0x200 and gives true.
            // Only _selectedBitMap is read, so IsSelected values in the list count only once they
            // have been packed.
            if ((_selectedBitMap &
                            ((int)ReportDetailsList.EnumReportSelectedBitMapOrder.PROJECT_HEADER |
                            (int)ReportDetailsList.EnumReportSelectedBitMapOrder.PROJECT_FOOTER |
                            (int)ReportDetailsList.EnumReportSelectedBitMapOrder.EXPORT_HEADER |
                            (int)ReportDetailsList.EnumReportSelectedBitMapOrder.EXPORT_FOOTER)) != 0)
            {
                return (true);
            }
            return (false);
        }
        #endregion

        #region enum defined bit masks to determine the order of each item by using the SDK EnumDSSXMLReportDetailsBits
        /// <summary>
        /// Bit offset of each item's 4-bit order field in the long map; the eleven fields cover
        /// bits 0 to 43. The offsets match the shift counts written out in SetDetailsList and
        /// SetDetailsBitMap.
        /// </summary>
        private enum EnumReportDetailsBitMapOrder
        {
            REPORT_TITLE = 0,
            REPORT_DESCRIPTION = 4,
            REPORT_FILTER = 8,
            PROJECT_HEADER = 12,
            LAST_UPDATE_TIME = 16,
            REPORT_DATA = 20,
            REPORT_LIMITS = 24,
            PROJECT_FOOTER = 28,
            PAGE_DETAILS = 32,
            EXPORT_HEADER = 36,
            EXPORT_FOOTER = 40
        }
        #endregion

        #region enum defined bit masks to determine which items have been selected by using the SDK EnumDSSXMLReportDetailsBits
        /// <summary>
        /// One selection bit per item, so all eleven fit in the int map. Bit k belongs to the item
        /// whose order field is at offset 4k; for example, PAGE_DETAILS is bit 8 (0x100) with
        /// offset 32.
        /// </summary>
        private enum EnumReportSelectedBitMapOrder
        {
            REPORT_TITLE = 0x01,
            REPORT_DESCRIPTION = 0x02,
            REPORT_FILTER = 0x04,
            PROJECT_HEADER = 0x08,
            LAST_UPDATE_TIME = 0x10,
            REPORT_DATA = 0x20,
            REPORT_LIMITS = 0x40,
            PROJECT_FOOTER = 0x80,
            PAGE_DETAILS = 0x100,
            EXPORT_HEADER = 0x200,
            EXPORT_FOOTER = 0x400
        }
        #endregion
    }
}
