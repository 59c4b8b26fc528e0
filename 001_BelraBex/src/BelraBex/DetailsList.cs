using System;
using System.Collections.Generic;

namespace BelraBex
{
    /// <summary>
    /// One entry of a report's details (title, description, filter, ...): whether it is shown,
    /// its position, and the text found for it when the details are rendered. Items sort by
    /// Order.
    /// </summary>
    public class DetailsItem : IComparable
    {
        private EnumDetailsItem _item;
        private bool _isSelected;
        private int _order;
        private string _value;

        public EnumDetailsItem Item
        {
            get { return _item; }
            set { _item = value; }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }

        public int Order
        {
            get { return _order; }
            set { _order = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Compares by Order, so a sorted list shows the items in their display order.
        /// </summary>
        public int CompareTo(object obj)
        {
            return _order.CompareTo(((DetailsItem)obj)._order);
        }
    }

    /// <summary>
    /// The details shown with a report, kept both as a list of items and as the two bitmaps that
    /// are stored (orders and selection). Subclasses translate between the two forms.
    /// </summary>
    public abstract class DetailsList
    {
        protected List<DetailsItem> _detailsList;
        protected long _detailsBitMap;
        protected int _selectedBitMap;
        /// <summary>
        /// Number of selected items when the list was loaded from XML.
        /// </summary>
        protected int _originalSelectionCount;

        protected abstract void SetDetailsList(long detailsBitMap, int selectedBitMap);

        protected abstract void SetDetailsBitMap(List<DetailsItem> detailsList);

        public abstract void BuildXML(System.Xml.XmlNode parentXMLNode);

        public abstract bool LoadFromXML(System.Xml.XmlNode parentXML);

        public long DetailsBitMap
        {
            get { return _detailsBitMap; }
        }

        public int SelectedBitMap
        {
            get { return _selectedBitMap; }
        }

        public int OriginalSelectionCount
        {
            get { return _originalSelectionCount; }
        }

        /// <summary>
        /// Appends an item to the list.
        /// </summary>
        protected void AddItem(DetailsItem detailsItem)
        {
            _detailsList.Add(detailsItem);
        }

        /// <summary>
        /// All items, in their display order.
        /// </summary>
        public List<DetailsItem> GetDetailsList()
        {
            List<DetailsItem> detailsList = new List<DetailsItem>(_detailsList);
            detailsList.Sort();
            return detailsList;
        }

        /// <summary>
        /// A new list of the selected items, in list order; the caller may sort it.
        /// </summary>
        public List<DetailsItem> GetSelectedListOfDetails()
        {
            return _detailsList.FindAll(delegate(DetailsItem detailsItem) { return detailsItem.IsSelected; });
        }

        /// <summary>
        /// Number of selected items.
        /// </summary>
        public int GetSelectedListCount()
        {
            return GetSelectedListOfDetails().Count;
        }
    }
}
