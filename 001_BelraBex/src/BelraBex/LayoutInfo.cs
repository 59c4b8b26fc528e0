namespace BelraBex {
    #region LayoutInfo

    /// <summary>
    /// Identity is the layout ID alone. Name and selection type play no part in equality, and a
    /// null ID means there is no layout.
    /// </summary>
    internal class LayoutInfo {
        #region Enums
        internal enum EnumSelectionType {
            LAYOUTSELECTION_CLEAR = 0,
            LAYOUTSELECTION_NEW = 1,
            LAYOUTSELECTION_REFRESH = 2
        }
        #endregion

        #region Constructors
        //default constructor
        internal LayoutInfo() {
            _info = null;
            _name = null;
            _id = null;
            _selectionType = EnumSelectionType.LAYOUTSELECTION_NEW;
            // The grouping default comes from the global configuration when the object is built,
            // so later changes to that option do not affect existing instances.
            _groupPerSheet = Kernel.ConfigOptions.RSGrouping == EnumRSGroupingOptions.RSGROUPING_ONEPERSHEET;
        }

        //constructor that takes an MWSLayoutInfo
        internal LayoutInfo( MozartAddIn.EVRELORWebServices.MWSRSLayoutInfo mwsLI ) {
            _info = mwsLI;
            _name = _info.Name;
            _id = _info.Key;
            _selectionType = EnumSelectionType.LAYOUTSELECTION_NEW;
            _groupPerSheet = Kernel.ConfigOptions.RSGrouping == EnumRSGroupingOptions.RSGROUPING_ONEPERSHEET;
        }

        //constructor that takes in a page specification
        internal LayoutInfo(OfficeAdapters.PageSpecification pageSpec) {
            OfficeAdapters.AttributeElement attr = null;

            if (pageSpec == null) {
                _info = null;
                _name = null;
                _id = null;
                _groupPerSheet = false;
            } else {
                // Only the first dimension named "Layout" is used. If none matches, the name and
                // ID stay null and NoLayoutInfo is true.
                int dimCount = pageSpec.Dimensionality, dimCounter;

                for (dimCounter = 0; dimCounter < dimCount; dimCounter++) {
                    attr = pageSpec.Item(dimCounter);
                    if (attr.AttributeName == "Layout") {
                        _name = attr.DisplayName;
                        _id = attr.ElementID;
                        break;
                    }
                }

                // A page specification with more than one dimension is treated as grouped one per
                // sheet, whatever the configured option says.
                _groupPerSheet = dimCount > 1;

            }
            _selectionType = EnumSelectionType.LAYOUTSELECTION_NEW;
        }

        #endregion

        #region Overridden Methods

        public override string ToString() {
            return _name;
        }

        #endregion

        #region Internal Properties
        //name accessor
        internal string Name {
            get { return _name; }
        }

        //id accessor
        internal string ID {
            get { return _id; }
        }

        //return true if no layout info
        internal bool NoLayoutInfo {
            get { return _id == null; }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is LayoutInfo ))
            {
                return false;
            }

            LayoutInfo li = (LayoutInfo )obj;

            // Two instances with a null ID compare equal, so every "no layout" value matches every
            // other.
            return (_id == li._id);
        }

        /// <summary>
        /// Hash/4286
        /// Add GetHashCode() to solve the issue of "Equals" method
        /// </summary>
        /// <returns>Returns hash code</returns>
        public override int GetHashCode()
        {
            // The hash follows the ID, matching Equals, so equal layouts hash the same.
            return _id == null ? 0 : _id.GetHashCode();
        }

        internal EnumSelectionType SelectionType {
            get {
                return _selectionType;
            }
            set {
                _selectionType = value;
            }
        }
        #endregion
        #region Related To Group Layouts by Sheet
        internal bool GroupPerSheet {
            get {
                return _groupPerSheet;
            }
            set {
                _groupPerSheet = value;
            }
        }

        #endregion
        #region Member Variables
        protected MozartAddIn.EVRELORWebServices.MWSRSLayoutInfo _info;    //MWSRSLayoutInfo
        protected string _id;   //id of layout
        protected string _name; //name of layout
        protected EnumSelectionType _selectionType; //selection type (used mainly in Europa to indicate default)
        protected bool _groupPerSheet; //for report services - does this layout have multiple pages

        #endregion
    }
    #endregion
}
