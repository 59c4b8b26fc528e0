/*
 * Models a cell style as five optional parts (alignment, borders, pattern, font and number format)
 * that can be read from report XML, from an Excel range or from a named Excel style, and written
 * back into an Excel style. StyleDefinition holds one instance of each part and three sets of
 * flags: which parts to read, which parts to write, and which parts a load actually produced.
 * StyleDefinitions keys definitions by class name, keeps the first of any repeated name, and loads
 * them from the XML css nodes. While loading from XML, it replaces a "@" number format with a
 * configured date format for classes found on selected header values. A part that was never loaded
 * is still written by ApplyTo when its apply flag is set, using whatever the newly constructed
 * part holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

using Excel = Microsoft.Office.Interop.Excel;
using BelraBex;
using BelraBex.DataHelpers;
using OfficeAdapters.AdapterDisplay;
using System.Drawing;
using System.Xml.XPath;
using StyleManagementTools;


namespace TalriVo
{
    /// <summary>
    /// A style to be applied to some range of cells.
    /// The aspects of style that can be included
    /// are bordering, alignment, pattern, font,
    /// and number format. Any of these can be excluded
    /// from a style definition, including all but one of them.
    /// A style definition has a class name that will to some
    /// extent be standardized. In other words, certain style names
    /// will normally be expected to imply certain other stylistic qualities.
    /// </summary>
    class StyleDefinition
    {
        /// <summary>
        /// Key under which StyleDefinitions stores this definition; it is taken from the XML
        /// "class" attribute or from the Excel style name.
        /// </summary>
        private string _className;
        private StyleAlignment _alignment;
        /// <summary>
        /// Keys are position names from StyleMappingUtility.ArrayBorderNames, and a position whose
        /// border did not load has no entry, so Border returns null for it.
        /// </summary>
        private ListDictionary _borderMap; // note: maps positions to borders, not names to borders
        private StylePattern _pattern;
        private StyleFont _font;
        private StyleNumberFormat _numberFormat;

        private StyleElementOptions _elementLoadOptions; // which elements should be loaded when the style definition is read from XML
        private StyleElementOptions _elementApplyOptions; // which elements should be used when the style is applied to a range
        private StyleElementOptions _elementsDefined; // tells which options are "turned on"

        /// <summary>
        /// Every part starts in its constructed state, all load and apply flags start on, and all
        /// defined flags start off.
        /// </summary>
        internal StyleDefinition()
        {
            _elementLoadOptions = new StyleElementOptions();
            _elementApplyOptions = new StyleElementOptions();
            // With no part marked defined, Equals on a fresh definition compares nothing and
            // returns true for any other StyleDefinition.
            _elementsDefined = new StyleElementOptions(false);
            _alignment= new StyleAlignment();
            _numberFormat = new StyleNumberFormat();
            _pattern = new StylePattern();
            _font = new StyleFont();
            _borderMap = new ListDictionary();
            for (int i = 0; i < 4; i++)
			{
                string _positionName = StyleMappingUtility.ArrayBorderNames[i];
                StyleBorder border = new StyleBorder();
                border.PositionName = _positionName;
			} 
        }
        internal string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }
        internal StyleElementOptions ElementLoadOptions
        {
            get
            {
                return _elementLoadOptions;
            }
            set
            {
                _elementLoadOptions = value;
            }
        }
        internal StyleElementOptions ElementApplyOptions
        {
            get
            {
                return _elementApplyOptions;
            }
            set
            {
                _elementApplyOptions = value;
            }
        }
        internal StyleElementOptions ElementsDefined
        {
            get
            {
                return _elementsDefined;
            }
            set
            {
                _elementsDefined = value;
            }
        }
        internal StyleAlignment Alignment
        {
            get
            {
                return _alignment;
            }
        }
        /// <summary>
        /// A position with no entry yields null from the ListDictionary indexer, and a null
        /// position throws inside the indexer, which the catch also turns into null.
        /// </summary>
        internal StyleBorder Border(string position)
        {
            if (_borderMap == null)
            {
                return null;
            }
            try
            {
                return (StyleBorder)_borderMap[position];
            }
            catch
            {
                return null;
            }
        }
        internal StylePattern Pattern
        {
            get
            {
                return _pattern;
            }
        }
        internal StyleFont Font
        {
            get
            {
                return _font;
            }
        }
        internal StyleNumberFormat NumberFormat
        {
            get
            {
                return _numberFormat;
            }
        }
        /// <summary>
        /// Reads one css node: its class attribute becomes the class name, and each descendant prs
        /// node whose "n" attribute names an enabled part replaces that part and sets its defined
        /// flag from the part's own loader. Parts with no matching prs node keep their previous
        /// instance and flag. Any exception, including a parse failure inside a part loader, is
        /// logged and yields false, which can leave some parts already replaced.
        /// </summary>
        internal bool LoadEVRELORXml(XPathNavigator cssNav)
        {
            XPathNavigator prNav;
            XPathNodeIterator prNodes;
            Object missingObj = System.Reflection.Missing.Value;

            bool success = true; // do your worst!
            String PropertyName = null;
            try
            {
                _className = cssNav.GetAttribute("class", "");
                // Every prs node below the css node is visited in document order, so a later node
                // with the same "n" value overwrites the part that an earlier one loaded.
                prNodes = cssNav.Select(".//prs");
                while (prNodes.MoveNext())
                {
                    prNav = prNodes.Current;

                    PropertyName = prNav.GetAttribute("n", "");
                    // The border map is rebuilt from scratch, one attempt per position for the
                    // four positions in ArrayBorderNames, and only positions whose LoadMSTRXML
                    // succeeds are stored.
                    if (this.ElementLoadOptions.BorderOption == true && PropertyName == "FormattingBorder")
                    {
                        StyleBorder border = null;
                        // Borders count as defined only if at least one position loads; for
                        // example, if only two of the four positions load, the map holds two
                        // entries and the flag is true.
                        _elementsDefined.BorderOption = false;
                        _borderMap = new ListDictionary() ;
                        // process borders
                        for (int i = 0; i < 4; i++)
                        {
                            border = new StyleBorder();
                            border.PositionName = StyleMappingUtility.ArrayBorderNames[i];
                            if (border.LoadMSTRXML(prNav))
                            {
                                _borderMap.Add(border.PositionName, border);
                                _elementsDefined.BorderOption = true;
                            }
                        }
                    }
                    else if (this.ElementLoadOptions.AlignmentOption == true && PropertyName == "FormattingAlignment")
                    {
                        // The alignment is rebuilt so that values missing from the XML fall back
                        // to the constructor defaults instead of values left from an earlier load.
                        _alignment = new StyleAlignment();
                        _elementsDefined.AlignmentOption = _alignment.LoadMSTRXML(prNav);
                    }
                    else if (this.ElementLoadOptions.PatternOption == true && PropertyName == "FormattingPatterns")
                    {
                        _pattern = new StylePattern();
                        _elementsDefined.PatternOption = _pattern.LoadMSTRXML(prNav);
                    }
                    else if (this.ElementLoadOptions.FontOption == true && PropertyName == "FormattingFont")
                    {
                        _font = new StyleFont();
                        _elementsDefined.FontOption = _font.LoadMSTRXML(prNav);
                    }
                    else if (this.ElementLoadOptions.NumberFormatOption == true && PropertyName == "FormattingNumber")
                    {
                        _numberFormat = new StyleNumberFormat();
                        _elementsDefined.NumberFormatOption = _numberFormat.LoadMSTRXML(prNav);
                    }
                    
                }
                success = true;
            }
            catch (Exception theException)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "TalriVo.StyleDefinition.Load", theException.Message);
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Captures the current formatting of a range into this definition, replacing every part.
        /// The class name is left as it was. Returns false if any Excel call or cast throws,
        /// possibly after some parts were already replaced.
        /// </summary>
        internal bool LoadExcelFormatting(Excel.Range range)
        {
            Excel.Borders excelBorders;
            Excel.Border excelBorder;
            int testCounting;
            Excel.XlBordersIndex dummyEnum;
            StyleBorder styleBorder = null;

            try
            {
                _borderMap = new ListDictionary();
                excelBorders = range.Borders;
                // get borders
                for (testCounting = 0; testCounting < StyleMappingUtility.ArrayStyleBorderIndexes.Length; testCounting++)
                {
                    // ArrayStyleBorderIndexes and ArrayBorderNames are read with the same index,
                    // so entry i of each must describe the same edge, and the name array must be
                    // at least as long as the index array.
                    dummyEnum = (Excel.XlBordersIndex)StyleMappingUtility.ArrayStyleBorderIndexes[testCounting];
                    string styleBorderName = StyleMappingUtility.ArrayBorderNames[testCounting];
                    excelBorder = excelBorders[dummyEnum];
                    styleBorder = new StyleBorder();
                    styleBorder.PositionName = styleBorderName;
                    // Only borders that LoadExcel accepts are stored, so a range with no bottom
                    // edge simply has no entry for that position.
                    if (styleBorder.LoadExcel(excelBorder))
                    {
                        _borderMap.Add(styleBorderName, styleBorder);
                    }
                }
                // Borders are marked defined even when no position loaded, so Equals will then
                // compare the entries of an empty map.
                _elementsDefined.BorderOption = true;

                _alignment = new StyleAlignment();
                // Each remaining part's defined flag mirrors whether its loader succeeded; a
                // loader that returns false leaves a fresh part with its flag off.
                _elementsDefined.AlignmentOption = _alignment.LoadExcel(range);
                _pattern = new StylePattern();
                _elementsDefined.PatternOption = _pattern.LoadExcel(range);
                _font = new StyleFont();
                _elementsDefined.FontOption = _font.LoadExcel(range);
                _numberFormat = new StyleNumberFormat();
                _elementsDefined.NumberFormatOption = _numberFormat.LoadExcel(range);


                return true;
            }
            catch (Exception ex)
            {
                string s = ex.ToString();
                return false;
            }
        }
        /// <summary>
        /// Same sequence as LoadExcelFormatting, but it reads from a named workbook style and also
        /// takes the style's name as the class name.
        /// </summary>
        internal bool LoadExcelStyle(Excel.Style style)
        {
            Excel.Borders excelBorders;
            Excel.Border excelBorder;
            int testCounting;
            Excel.XlBordersIndex dummyEnum;
            StyleBorder styleBorder = null;
             
            try
            {
                // The class name is set before any other Excel call, so it is kept even if a later
                // read throws and the method returns false.
                _className = style.Name;
                _borderMap = new ListDictionary();
                excelBorders = style.Borders;
                // get borders
                for (testCounting = 0; testCounting < StyleMappingUtility.ArrayStyleBorderIndexes.Length; testCounting++)
                {
                    dummyEnum = (Excel.XlBordersIndex)StyleMappingUtility.ArrayStyleBorderIndexes[testCounting];
                    string styleBorderName = StyleMappingUtility.ArrayBorderNames[testCounting];
                    excelBorder = excelBorders[dummyEnum];
                    styleBorder = new StyleBorder();        
                    styleBorder.PositionName = styleBorderName;
                    if (styleBorder.LoadExcel(excelBorder))
                    {
                        _borderMap.Add(styleBorderName, styleBorder);
                    }
                }
                _elementsDefined.BorderOption = true;

                _alignment = new StyleAlignment();
                _elementsDefined.AlignmentOption = _alignment.LoadExcel(style);
                _pattern = new StylePattern();
                _elementsDefined.PatternOption = _pattern.LoadExcel(style);
                _font = new StyleFont();
                _elementsDefined.FontOption = _font.LoadExcel(style);
                _numberFormat = new StyleNumberFormat();
                _elementsDefined.NumberFormatOption = _numberFormat.LoadExcel(style);

                
                return true;
            }
            catch (Exception ex)
            {
                string s = ex.ToString();
                return false;
            }
        }
        /// <summary>
        /// Writes the parts chosen by ElementApplyOptions into the Excel style, in the order
        /// alignment, font, number format, pattern, then borders. The defined flags play no part
        /// here. Returns false on the first exception, leaving the parts already written in place.
        /// </summary>
        internal bool ApplyTo(ref Excel.Style excelStyle)
        {
            try
            {
                StyleBorder tempBorder = null;
                string searchName = null;
                Excel.Border excelBorder;
                Excel.XlBordersIndex whichBorder;

                if (_elementApplyOptions.AlignmentOption)
                {
                    _alignment.ApplyTo(ref excelStyle);
                }

                if (_elementApplyOptions.FontOption)
                {
                    _font.ApplyTo(ref excelStyle);
                }

                if (_elementApplyOptions.NumberFormatOption)
                {
                    _numberFormat.ApplyTo(ref excelStyle);
                }

                if (_elementApplyOptions.PatternOption)
                {
                    _pattern.ApplyTo(ref excelStyle);
                }

                // now tackle one border at a time
                if (_elementApplyOptions.BorderOption && _borderMap != null)
                {
                    // dictionary's an oddball in that you can't just iterate through it
                    // easily. We should be able to iterate through the 4 known possibilities
                    // "directly," in other words.
                    System.Collections.IEnumerator dictEnumerator = _borderMap.GetEnumerator();
                    // Positions are walked by index into the two parallel arrays instead of
                    // through the map, so each stored border is paired with its matching Excel
                    // border index.
                    for (int counter = 0; counter < 4; counter++)
                    {
                        tempBorder = null;
                        searchName = StyleMappingUtility.ArrayBorderNames[counter];
                        try
                        {
                            tempBorder = (StyleBorder)_borderMap[searchName];
                            whichBorder = (Excel.XlBordersIndex)StyleMappingUtility.ArrayStyleBorderIndexes[counter];
                            excelBorder = excelStyle.Borders[whichBorder];
                        }
                        catch
                        {
                            // A failed map lookup or a failed Excel border fetch skips only that
                            // position; the rest are still applied.
                            continue;
                        }
                        // A position with no stored border leaves the Excel style's border for
                        // that edge untouched.
                        if (tempBorder == null)
                        {
                            continue;
                        }
                        tempBorder.ApplyTo(ref excelBorder);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                string s = ex.ToString();
                return false;
            }
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        /// <summary>
        /// Compares only the parts this instance marks as defined, so the result depends on which
        /// side is the receiver: a definition with only a font defined matches any definition with
        /// an equal font. Any exception, such as a cast from a non-StyleDefinition, yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            StyleDefinition rhsStyleDef=null;
            bool isEqual = true;
            try
            {
                // A null argument casts without error; it only fails, and yields false, once a
                // defined part dereferences it.
                rhsStyleDef = (StyleDefinition)obj;
                if (_elementsDefined.AlignmentOption)
                {
                    isEqual = isEqual && _alignment.Equals(rhsStyleDef.Alignment);
                }
                if (_elementsDefined.FontOption)
                {
                    isEqual = isEqual && _font.Equals(rhsStyleDef.Font);
                }
                if (_elementsDefined.NumberFormatOption)
                {
                    isEqual = isEqual && _numberFormat.Equals(rhsStyleDef.NumberFormat);
                }
                if (_elementsDefined.PatternOption)
                {
                    isEqual = isEqual && _pattern.Equals(rhsStyleDef.Pattern);
                }
                if (_elementsDefined.BorderOption)
                {
                    // Borders are compared by walking this instance's map, and each entry is
                    // matched by position name against the other side's Border lookup, which
                    // returns null when that side has no entry.
                    IDictionaryEnumerator iEnumerator = (IDictionaryEnumerator)_borderMap.GetEnumerator();
                    StyleBorder tempBorder = null;
                    while (isEqual && iEnumerator.MoveNext())
                    {
                        tempBorder = (StyleBorder)iEnumerator.Value;
                        isEqual = isEqual && tempBorder.Equals(rhsStyleDef.Border(tempBorder.PositionName));
                    }
                }
                return isEqual;
            }
            catch (Exception ex)
            {
                string s = ex.ToString();
                return false;
            }
        }
    }

    /// <summary>
    /// One flag per style part. StyleDefinition holds three separate instances of this class, one
    /// each for load, apply and defined.
    /// </summary>
    class StyleElementOptions
    {
        internal StyleElementOptions()
        {
            BorderOption = true;
            AlignmentOption = true;
            PatternOption = true;
            FontOption = true;
            NumberFormatOption = true;
        }
        /// <summary>
        /// Sets every flag to the same value; StyleDefinition uses false to mark that nothing is
        /// defined yet.
        /// </summary>
        internal StyleElementOptions( bool initialValue )
        {
            BorderOption = initialValue;
            AlignmentOption = initialValue;
            PatternOption = initialValue;
            FontOption = initialValue;
            NumberFormatOption = initialValue;
        }
        /// <summary>
        /// Copies the five grid format switches from the global configuration, one flag for each
        /// part.
        /// </summary>
        internal void LoadConfigOptions()
        {
            this.BorderOption = BelraBex.Kernel.ConfigOptions.GridFormatBorder;
            this.AlignmentOption = BelraBex.Kernel.ConfigOptions.GridFormatAlignment;
            this.PatternOption = BelraBex.Kernel.ConfigOptions.GridFormatPatterns;
            this.FontOption = BelraBex.Kernel.ConfigOptions.GridFormatFont;
            this.NumberFormatOption = BelraBex.Kernel.ConfigOptions.GridFormatNumber;
        }

        internal  bool BorderOption;
        internal  bool AlignmentOption;
        internal  bool PatternOption;
        internal  bool FontOption;
        internal  bool NumberFormatOption;
    }

    /// <summary>
    /// Collection of style definitions keyed by class name, stored through DictionaryBase's
    /// underlying dictionary.
    /// </summary>
    class StyleDefinitions : System.Collections.DictionaryBase
    {
        /// <summary>
        /// Returns null for an unknown name; a null name throws from the underlying dictionary.
        /// </summary>
        internal StyleDefinition Item(string name)
        {
            return (StyleDefinition)this.Dictionary[name];
        }
        /// <summary>
        /// Positions follow the dictionary's enumeration order, not insertion order. The enumerator
        /// is advanced index + 1 times, so index 0 gives the first value, and an index at or past
        /// Count gives null.
        /// </summary>
        internal StyleDefinition Item(int index)
        {
            IEnumerator enumer = this.Dictionary.Values.GetEnumerator();
            bool success = true;
            for (int counting = 0; counting <= index; counting++)
            {
                if (!enumer.MoveNext())
                {
                    success = false;
                    break;
                }
            }
            if (success)
            {
                return (StyleDefinition)enumer.Current;
            }
            return null;
        }

        /// <summary>
        /// Return the first item in the collection that is equal
        /// to the parameter, using the StyleDefinition.Equals method
        /// for the comparison.
        /// Bear in mind that multiple items might fulfill the parameters.
        /// See the Equals method for details on what counts as an event relevant comparison.
        /// </summary>
        /// <param name="styleDef"></param>
        /// <returns></returns>
        internal StyleDefinition Item(StyleDefinition styleDef)
        {
                // The argument is the receiver of Equals, so only the parts it marks as defined
                // decide the match, as described for StyleDefinition.Equals.
                IEnumerator enumer = this.Dictionary.Values.GetEnumerator();
                StyleDefinition tempStyleDef = null;

            try {
                while (enumer.MoveNext())
                {
                    tempStyleDef = (StyleDefinition)enumer.Current;
                    if (styleDef.Equals(tempStyleDef))
                    {
                        return tempStyleDef;
                    }
                }
                return null;
            }
            catch{
                return null;
            }
        }

        /// <summary>
        /// Adds a definition only if its class name is not already present, so the first definition
        /// stored under a name wins and later ones are silently dropped. Exceptions, such as one
        /// from a null class name, are logged and not rethrown.
        /// </summary>
        internal void Add(StyleDefinition theStyleDefinition)
        {
            try
            {
                StyleDefinition tempObject = this.Item(theStyleDefinition.ClassName);
                if (tempObject == null)
                {
                    string newName = theStyleDefinition.ClassName;
                    this.Dictionary.Add(newName, theStyleDefinition);
                }
            }
            catch (Exception theException)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "TalriVo.StyleDefinitions.Add", theException.Message);
            }

        }
        /// <summary>
        /// Removing a name that is not present does nothing.
        /// </summary>
        internal void Remove(string name)
        {
            this.Dictionary.Remove(name);
        }
        /// <summary>
        /// Returns true when a definition with the same class name is stored; an empty collection
        /// returns false without any lookup.
        /// </summary>
        internal bool InList(StyleDefinition StyleDefinition)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this.Item(StyleDefinition.ClassName) != null)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Loads the workbook styles of one group, those named "groupName." followed by a name, as
        /// definitions keyed by their full style name. Returns false if reading the styles fails.
        /// </summary>
        internal bool LoadExcelStyles(Excel.Styles excelStyles, string groupName)
        {
            try
            {
                string prefix = groupName + ".";
                foreach (Excel.Style excelStyle in excelStyles)
                {
                    // The match is a case-sensitive, culture-sensitive prefix test on the full
                    // style name, and the full name, prefix included, becomes the key.
                    if (excelStyle.Name.StartsWith(prefix))
                    {
                        StyleDefinition styleDef = new StyleDefinition();
                        // Styles that fail to load are skipped without affecting the return value;
                        // only an exception while enumerating or reading names returns false.
                        if (styleDef.LoadExcelStyle(excelStyle))
                        {
                            Add(styleDef);
                        }
                    }
                }
                return true;
            }
            catch (Exception theException)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "TalriVo.StyleDefinitions.LoadExcelStyles", theException.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs in two phases. First, it collects the class attribute of matching fv and mv value
        /// nodes under the first rh and chs nodes of the grid into two de-duplicated lists, one per
        /// sm value. Then it loads every css node under formatNav and adjusts the number format of
        /// classes found in those lists before adding them. Returns false if any css node fails to
        /// load.
        /// </summary>
        internal bool LoadEVRELORXml(XPathNavigator formatNav, XPathNavigator gridNav)
        {
            XPathNavigator cssNav, tempNav;
            XPathNodeIterator cssNavs;
            bool success = true;
            StyleDefinition tempStyle = null;

            XPathNavigator headerRootRowNav, headerRootColNav;
            XPathNodeIterator currRowEmNavs = null, currColEmNavs = null;

            string mXpath = ".//rh";
            string mXpath1 = ".//chs";

            //Date
            string missingMetricXpath = ".//mv[@sm='8']";
            string missingMetricXpath_Thrupos = ".//mv[@sm='1']";

            string missingFormXpath = ".//fv[@sm='8']";
            string missingFormXpath_Thrupos = ".//fv[@sm='1']";

            string xPath = "";
            string xPath_Thrupos = "";

            string numericLocaleName = BelraBex.Utils.GetExcelNumericFormatLocaleName();
            string shortDateFormat = BelraBex.Utils.GetShortDateFormat(numericLocaleName, true);
            string shortTimeFormat = BelraBex.Utils.GetShortTimeFormat(numericLocaleName, true);

            // Each XPath is a union of the fv and mv queries for one sm value, so a single Select
            // gathers both node kinds.
            xPath = missingFormXpath;
            xPath += "|" + missingMetricXpath;
            xPath_Thrupos = missingMetricXpath_Thrupos;
            xPath_Thrupos += "|" + missingFormXpath_Thrupos;

            // SelectSingleNode returns the first match or null; with null, the Select calls below
            // throw and their empty catches leave the corresponding lists unfilled.
            headerRootRowNav = gridNav.SelectSingleNode(mXpath);
            headerRootColNav = gridNav.SelectSingleNode(mXpath1);

            string ClassName = string.Empty;
            XPathNavigator tempEmNav;
            System.Collections.ArrayList arrRowEm = new System.Collections.ArrayList();
            System.Collections.ArrayList arrRowEm_Thrupos = new System.Collections.ArrayList();

            try
            {
                currRowEmNavs = headerRootRowNav.Select(xPath);
                while (currRowEmNavs.MoveNext())
                {
                    tempEmNav = currRowEmNavs.Current;
                    ClassName = tempEmNav.GetAttribute("class", string.Empty);
                    string attrsm = tempEmNav.GetAttribute("sm", string.Empty);
                    // A class seen on several nodes is stored once, so Contains checks later test
                    // membership only.
                    if ( !arrRowEm.Contains(ClassName) )
                        arrRowEm.Add(ClassName);
                }
            }
            catch
            {
            }

            try
            {
                currRowEmNavs = headerRootRowNav.Select(xPath_Thrupos);
                while (currRowEmNavs.MoveNext())
                {
                    tempEmNav = currRowEmNavs.Current;
                    ClassName = tempEmNav.GetAttribute("class", string.Empty);
                    string attrsm = tempEmNav.GetAttribute("sm", string.Empty);
                    if (!arrRowEm_Thrupos.Contains(ClassName))
                        arrRowEm_Thrupos.Add(ClassName);
                }
            }
            catch
            {
            }

            try
            {
                // Classes found under chs go into the same two lists as those found under rh, so
                // row and column headers are treated alike.
                currRowEmNavs = headerRootColNav.Select(xPath);
                while (currRowEmNavs.MoveNext())
                {
                    tempEmNav = currRowEmNavs.Current;
                    ClassName = tempEmNav.GetAttribute("class", string.Empty);
                    string attrsm = tempEmNav.GetAttribute("sm", string.Empty);
                    if (!arrRowEm.Contains(ClassName))
                        arrRowEm.Add(ClassName);
                }
            }
            catch
            {
            }

            try
            {
                currRowEmNavs = headerRootColNav.Select(xPath_Thrupos);
                while (currRowEmNavs.MoveNext())
                {
                    tempEmNav = currRowEmNavs.Current;
                    ClassName = tempEmNav.GetAttribute("class", string.Empty);
                    string attrsm = tempEmNav.GetAttribute("sm", string.Empty);
                    if (!arrRowEm_Thrupos.Contains(ClassName))
                        arrRowEm_Thrupos.Add(ClassName);
                }
            }
            catch
            {
            }


            try
            {
                // Each css node produces a new definition; a failed load marks the overall result
                // false, but the loop continues with the next node.
                cssNavs = formatNav.Select(".//css");
                while (cssNavs.MoveNext())
                {
                    cssNav = cssNavs.Current;
                    tempStyle = new StyleDefinition();
                    if (!tempStyle.LoadEVRELORXml(cssNav))
                    {
                        success = false;
                    }
                    else
                    {
                        ExcelLocalizationHelper locHelper = new ExcelLocalizationHelper();

                        // A class found in both lists takes the first branch, because the second
                        // is reached only through else.
                        if (arrRowEm.Contains(tempStyle.ClassName))
                        {
                            // The replacement happens only when the loaded format is exactly "@"
                            // and a default date format is configured; an empty configured format
                            // leaves the style unchanged.
                            if (tempStyle.NumberFormat.NumberFormat == "@" && BelraBex.Kernel.ConfigOptions.DefaultDateFormat.Length > 0)
                            {
                                // The number format is marked defined so that Equals and later
                                // comparisons take the replaced format into account, even if the
                                // XML supplied none.
                                tempStyle.ElementsDefined.NumberFormatOption = true;
                                tempStyle.NumberFormat.NumberFormat = BelraBex.Kernel.ConfigOptions.DefaultDateFormat;
                            }
                        }
                        else if (arrRowEm_Thrupos.Contains(tempStyle.ClassName))
                        {
                            if (tempStyle.NumberFormat.NumberFormat == "@" && BelraBex.Kernel.ConfigOptions.DefaultDateFormat.Length > 0)
                            {
                                tempStyle.ElementsDefined.NumberFormatOption = true;

                                // The en-US short time pattern is appended after a space; for
                                // example, a configured format of "dd/MM/yyyy" becomes "dd/MM/yyyy
                                // h:mm tt".
                                tempStyle.NumberFormat.NumberFormat = BelraBex.Kernel.ConfigOptions.DefaultDateFormat + " " + System.Globalization.CultureInfo.GetCultureInfo("en-US").DateTimeFormat.ShortTimePattern;
                            }
                        }

                        // Add keeps the first definition for each class name, so a later css node
                        // with a repeated class is dropped.
                        this.Add(tempStyle);
                    }
                }
            }
            catch
            {
            }

            // An exception in the css loop ends it silently, and the value returned reflects only
            // the nodes processed before that point.
            return success;
        }
    }

    /// <summary>
    /// Base for a style part. XML loading must be overridden, while the Excel loaders and ApplyTo
    /// return false unless a subclass supplies them, which StyleDefinition records as a part that
    /// is not defined.
    /// </summary>
    abstract class StyleElement
    {
        internal abstract bool LoadMSTRXML(XPathNavigator prNode);
        internal StyleElement()
        {
        }

        internal virtual bool LoadExcel(Excel.Style excelStyle)
        {
            return false;
        }
        internal virtual bool LoadExcel(Excel.Range range)
        {
            return false;
        }
        
        internal virtual bool ApplyTo(ref Excel.Style excelStyle)
        {
            return false;
        }
    }

    /// <summary>
    /// Alignment part: horizontal and vertical alignment held as Excel enum values in int form, a
    /// wrap flag, and rotation in degrees.
    /// </summary>
    class StyleAlignment : StyleElement
    {
        int _horizontal;
        int _vertical;
        bool _textWrap;
        int _textDirectionInDegrees;

        /// <summary>
        /// These defaults are what ApplyTo writes when no load has replaced them.
        /// </summary>
        internal StyleAlignment()
        {
            // give predictable values in event
            // it's not loaded
            _horizontal = (int)Excel.XlHAlign.xlHAlignGeneral;
            _vertical = (int)Excel.XlVAlign.xlVAlignBottom;
            _textWrap = false;
            _textDirectionInDegrees = 0;

        }
        internal int Horizontal
        {
            get
            {
                return this._horizontal;
            }
        }
        internal int Vertical
        {
            get
            {
                return this._vertical;
            }
        }
        internal bool TextWrap
        {
            get
            {
                return this._textWrap;
            }
        }

        internal int TextDirectionInDegrees
        {
            get
            {
                return this._textDirectionInDegrees;
            }
        }

        /// <summary>
        /// Each of the four properties is optional and read from the "v" attribute of its property
        /// node, so a missing or empty value keeps the current field. A non-numeric value makes
        /// int.Parse throw out of this method; the caller logs it and returns false. Otherwise the
        /// method returns true, even when no property was found.
        /// </summary>
        internal override bool LoadMSTRXML(XPathNavigator prNav)
        {
            String attributeValue;
            XPathNavigator myPropNav;

            myPropNav = XMLHelper.FindFirstPropertyNav(prNav, "Horizontal");

            if (myPropNav != null)
            {
                attributeValue = myPropNav.GetAttribute("v", string.Empty);
                if (!System.String.IsNullOrEmpty(attributeValue) )
                {
                    // The number is cast to the Excel enum without any range check, so any integer
                    // is kept as given.
                    int xxx = int.Parse(attributeValue);
                    Excel.XlHAlign hAlign = (Excel.XlHAlign)xxx;
                    this._horizontal = (int)hAlign;
                }
            }

                myPropNav = XMLHelper.FindFirstPropertyNav(prNav, "Vertical");
                if (myPropNav != null)
                {
                    attributeValue = myPropNav.GetAttribute("v", string.Empty);
                    if ( !System.String.IsNullOrEmpty(attributeValue))
                    {
                        int xxx = int.Parse(attributeValue);
                        Excel.XlVAlign vAlign = (Excel.XlVAlign)xxx;
                        this._vertical = (int)vAlign;
                    }
                }

                myPropNav = XMLHelper.FindFirstPropertyNav(prNav, "TextWrap");
                if (myPropNav != null)
                {
                    attributeValue = myPropNav.GetAttribute("v", string.Empty);
                    if (!System.String.IsNullOrEmpty(attributeValue))
                    {
                    // Only the exact string "-1" turns wrapping on; any other non-empty value,
                    // such as "1" or "true", turns it off.
                    this._textWrap = (attributeValue == "-1") ? true : false;
                    }
                }
                myPropNav = XMLHelper.FindFirstPropertyNav(prNav, "TextDirection");
                if (myPropNav != null)
                {
                    attributeValue = myPropNav.GetAttribute("v", string.Empty);
                    if (!System.String.IsNullOrEmpty(attributeValue))
                    {
                    // The angle is stored as given; ApplyTo recognises only 90 and -90, so a value
                    // such as 45 is written as horizontal.
                    this._textDirectionInDegrees = int.Parse(attributeValue);
                    }
                }
                return true;

        }

        /// <summary>
        /// Reads alignment and wrap from a named Excel style, translating the alignment enums
        /// through StyleMappingUtility, and maps the orientation to degrees.
        /// </summary>
        internal override bool LoadExcel(Excel.Style excelStyle)
        {
            try
            {
                StyleMappingUtility.TranslateHAlign(excelStyle.HorizontalAlignment, out _horizontal);
                StyleMappingUtility.TranslateVAlign(excelStyle.VerticalAlignment, out _vertical);
                this._textWrap = excelStyle.WrapText;

                // Orientations other than the three listed match no case and leave the previous
                // angle, which is 0 for a freshly constructed part.
                switch (excelStyle.Orientation)
                {
                    case Excel.XlOrientation.xlUpward:
                        _textDirectionInDegrees = 90;
                        break;
                    case Excel.XlOrientation.xlDownward:
                        _textDirectionInDegrees = -90;
                        break;
                    case Excel.XlOrientation.xlHorizontal:
                        _textDirectionInDegrees = 0;
                        break;
                }

                return true;
            }
            catch (Exception ex)
            {
                string s = ex.ToString();
                return false;
            }

        }

        /// <summary>
        /// Same reads as the style overload, except that range properties arrive as objects and are
        /// cast; a failed cast lands in the catch and returns false.
        /// </summary>
        internal override bool LoadExcel(Excel.Range range)
        {
            try
            {
                Excel.XlHAlign hAlign = (Excel.XlHAlign)range.HorizontalAlignment;
                Excel.XlVAlign vAlign = (Excel.XlVAlign)range.VerticalAlignment;
                StyleMappingUtility.TranslateHAlign(hAlign, out _horizontal);
                StyleMappingUtility.TranslateVAlign(vAlign, out _vertical);
                this._textWrap = (bool)range.WrapText;
                switch ((Excel.XlOrientation)range.Orientation)
                {
                    case Excel.XlOrientation.xlUpward:
                        _textDirectionInDegrees = 90;
                        break;
                    case Excel.XlOrientation.xlDownward:
                        _textDirectionInDegrees = -90;
                        break;
                    case Excel.XlOrientation.xlHorizontal:
                        _textDirectionInDegrees = 0;
                        break;
                    // Unlike the style overload, any other orientation is stored as 0 here.
                    default:
                        _textDirectionInDegrees = 0;
                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                string s = ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Writes all four alignment values unconditionally. Only -90 and 90 map to vertical
        /// orientations; every other angle becomes horizontal, and the orientation is written only
        /// when it differs from the style's current one.
        /// </summary>
        internal override bool ApplyTo(ref Excel.Style excelStyle)
        {
            try
            {
                    excelStyle.HorizontalAlignment = (Excel.XlHAlign)_horizontal;
                     excelStyle.VerticalAlignment = (Excel.XlVAlign)_vertical;

                     excelStyle.WrapText = _textWrap;
                switch (_textDirectionInDegrees)
                {
                    case -90:
                        if (excelStyle.Orientation != Excel.XlOrientation.xlDownward)
                        {
                            excelStyle.Orientation = Excel.XlOrientation.xlDownward;
                        }
                        break;
                    case 90:
                        if (excelStyle.Orientation != Excel.XlOrientation.xlUpward)
                        {
                            excelStyle.Orientation = Excel.XlOrientation.xlUpward;
                        }
                        break;
                    default:
                        if (excelStyle.Orientation != Excel.XlOrientation.xlHorizontal)
                        {
                            excelStyle.Orientation = Excel.XlOrientation.xlHorizontal;
                        }
                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                string s = ex.ToString();
                return false;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equal only when all four fields match. A null or non-alignment argument throws inside
        /// the try, is logged, and yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
                   StyleAlignment rhsAlignment = null;
            bool       isEqual = true;
            try
            {
                rhsAlignment = (StyleAlignment)obj;
                isEqual = isEqual && (_horizontal == rhsAlignment.Horizontal);
                isEqual = isEqual && (_vertical == rhsAlignment.Vertical);
                isEqual = isEqual && (this._textWrap == rhsAlignment.TextWrap);
                isEqual = isEqual && (this._textDirectionInDegrees == rhsAlignment.TextDirectionInDegrees);
                return isEqual;
            }
            catch (Exception ex)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "TalriVo.StyleElement.Equal", ex.Message);
                return false;
            }
        }
    }
}
