/*
 * Builds one named cell style from an XML style node and applies it to Excel ranges. Load reads
 * the node's class name, then hands each "prs" group to a section loader (border, alignment,
 * patterns, font, number format), but only when the matching grid-format config option is on. Each
 * loader fills raw fields and sets a per-section loaded flag. ApplyTo later writes each section
 * whose config option is still on and whose flag is set, converting codes and colours at that
 * point. Load must run before ApplyTo, or no section is written.
 */
using System;
using System.Xml;
using Excel=Microsoft.Office.Interop.Excel;
using BelraBex;
using BelraBex.DataHelpers;

namespace OfficeAdapters.AdapterDisplay
{
    internal class StyleElement
    {
        String _className;
        Excel.XlHAlign _alignHorizontal;
        Excel.XlVAlign _alignVertical;
        bool _alignTextWrap;
        int _alignTextDirectionInDegrees;

        /// <summary>
        /// Border line codes and colours are kept as the raw XML strings; ApplyTo converts the
        /// codes to Excel line styles and parses the colours with int.Parse when it writes them.
        /// </summary>
        String _borderTopEVRELORLineCode;
        String _borderTopColor;
        String _borderBottomEVRELORLineCode;
        String _borderBottomColor;
        String _borderLeftEVRELORLineCode;
        String _borderLeftColor;
        String _borderRightEVRELORLineCode;
        String _borderRightColor;

        String _fontName;
        bool _fontBold;
        bool _fontItalic;
        int _fontSize;
        bool _fontStrikeOut;
        bool _fontUnderline;
        String _fontColor;

        String _numberFormat;

        /// <summary>
        /// Holds the converted pattern, while both colours stay as raw strings; a PatternStyle
        /// entry that is missing leaves this at the enum's zero value.
        /// </summary>
        Excel.XlPattern _patternStyle;
        String _fillColor;
        String _patternColor;




        internal String ClassName
        {
            get { return _className; }
            set { _className = value; }
        }



        /// <summary>
        /// Each loaded flag gates one section in ApplyTo; _disabledDueToFailure is sticky and makes
        /// every later ApplyTo call return false at once.
        /// </summary>
        private ExcelLocalizationHelper _localizationHelper;

        private bool _alignmentLoaded;
        private bool _patternLoaded;
        private bool _borderLoaded;
        private bool _fontLoaded;
        private bool _numberFormatLoaded;
        private bool _disabledDueToFailure;



        /// <summary>
        /// All five section flags start false, so a section whose "prs" group is absent, or whose
        /// config option was off during Load, is never applied.
        /// </summary>
        internal StyleElement()
        {
            _localizationHelper = new ExcelLocalizationHelper();

            //Set flags
            _alignmentLoaded = false;
            _borderLoaded = false;
            _patternLoaded = false;
            _fontLoaded = false;
            _numberFormatLoaded = false;
            _disabledDueToFailure = false;
        }



        /// <summary>
        /// Returns false only when reading the class name or walking the groups throws; a section
        /// loader that fails on its own just leaves its flag false, and Load still returns true.
        /// </summary>
        internal bool Load(XmlNode cssNode)
        {

            object lNullValue = System.Reflection.Missing.Value;
            bool rv = true;
            System.Xml.XmlNode lNode = null;
            System.Xml.XmlNode lPRSNode = null;
            System.Xml.XmlNode lnameNode = null;
            String lnameValue = null;
            System.Xml.XmlNodeList prsList = null;            
            try
            {
                // A missing "class" attribute makes GetNamedItem return null, so reading .Value
                // throws, is logged, and Load returns false without loading any section.
                lNode = cssNode.Attributes.GetNamedItem("class");
                _className = lNode.Value;
                // ".//prs" matches "prs" elements at any depth below the style node, not only
                // direct children.
                prsList = cssNode.SelectNodes(".//prs");

                // If two groups share a name, the later one runs its loader again: it overwrites
                // that section's fields and flag.
                for (int loop = 0; loop < prsList.Count; loop++)
                {
                    lPRSNode = prsList.Item(loop);
                    // A "prs" node with no "n" attribute throws here, which ends the whole loop;
                    // sections loaded before it keep their flags.
                    lnameNode = lPRSNode.Attributes.GetNamedItem("n");
                    lnameValue = lnameNode.Value;

                    if (lnameValue == "FormattingBorder" && BelraBex.Kernel.ConfigOptions.GridFormatBorder)
                    {
                        bool success=true;
                        // The && chain stops at the first edge that returns false. LoadBorderStyle
                        // as written returns true, so this branch sets _borderLoaded to true, and
                        // an exception from it goes to the catch below.
                        success=LoadBorderStyle(lPRSNode, "Top", ref _borderTopEVRELORLineCode, ref _borderTopColor);
                        success = success && LoadBorderStyle(lPRSNode, "Bottom", ref _borderBottomEVRELORLineCode, ref _borderBottomColor);
                        success = success && LoadBorderStyle(lPRSNode, "Left", ref _borderLeftEVRELORLineCode, ref _borderLeftColor);
                        success = success && LoadBorderStyle(lPRSNode, "Right", ref _borderRightEVRELORLineCode, ref _borderRightColor);
                        _borderLoaded= success;
                    }

                    else if (lnameValue == "FormattingAlignment" && BelraBex.Kernel.ConfigOptions.GridFormatAlignment)
                    {
                        _alignmentLoaded = LoadAlignment(lPRSNode);
                    }

                    else if (lnameValue == "FormattingPatterns" && BelraBex.Kernel.ConfigOptions.GridFormatPatterns)
                    {
                        _patternLoaded = LoadPatterns(lPRSNode);
                    }

                    else if (lnameValue == "FormattingFont" && BelraBex.Kernel.ConfigOptions.GridFormatFont)
                    {
                        _fontLoaded = LoadFont(lPRSNode);
                    }

                    else if (lnameValue == "FormattingNumber" && BelraBex.Kernel.ConfigOptions.GridFormatNumber)
                    {
                        _numberFormatLoaded = LoadFormatNumber(lPRSNode);
                    }

                }
                // Reached even when section loaders reported failure; their outcome is visible
                // only through the per-section flags.
                rv = true;

            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AdapterDisplay.StyleElement.Load", e.Message);
                rv = false;
            }
            return rv;
        }



        /// <summary>
        /// Defaults to "@" before looking, so a Format entry that is absent or has no "v" still
        /// loads successfully with "@" as the format.
        /// </summary>
        private bool LoadFormatNumber(XmlNode prsNode)
        {
            System.Xml.XmlNodeList lList;
            System.Xml.XmlNode lNode;
            System.Xml.XmlNode lValNode;
            String locFormat=string.Empty;

            try
            {

                _numberFormat = "@";

                lList = findPropertyList(prsNode, "Format");
                if (lList.Count > 0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {
                        // The value "mm" is mapped to "0#" directly. Every other value goes
                        // through the localization helper, and an exception from it is caught and
                        // logged together with the partial format.
                        if(lValNode.Value == "mm")
                            locFormat = "0#";
                        else
                            locFormat = _localizationHelper.LocalizeNumberFormatString(lValNode.Value);

                        _numberFormat = locFormat;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AdapterDisplay.StyleElement.LoadFormatNumber", "Error loading number format (" + locFormat + ") for style '" + _className + "': " + e.Message);

                return false;
            }
        }


        /// <summary>
        /// Each property takes its value from the first matching "pr" with a "v" attribute; a
        /// property that is absent keeps its previous field value, so the parse order only matters
        /// when one throws.
        /// </summary>
        private bool LoadFont(XmlNode prsNode)
        {
            try
            {
                System.Xml.XmlNodeList lList = findPropertyList(prsNode, "Name");
                System.Xml.XmlNode lNode;
                System.Xml.XmlNode lValNode;
                if(lList.Count>0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {
                        _fontName = lValNode.Value;
                    }
                }

                lList = findPropertyList(prsNode, "Bold");
                if (lList.Count>0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {
                        // Booleans count as true only for the exact string "-1"; "1", "true" or an
                        // empty value all give false.
                        _fontBold = (lValNode.Value=="-1");
                    }
                }

                lList = findPropertyList(prsNode, "Italic");
                if (lList.Count>0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {                        
                        _fontItalic = (lValNode.Value=="-1");
                    }
                }

                lList = findPropertyList(prsNode, "Size");
                if (lList.Count>0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {
                        // A size that is not numeric throws here, so _fontLoaded stays false even
                        // though the name, bold and italic fields may already be set.
                        _fontSize = int.Parse(lValNode.Value);
                    }
                }
                
                lList = findPropertyList(prsNode, "Strikeout");
                if (lList.Count>0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {                        
                       _fontStrikeOut = (lValNode.Value=="-1");
                    }
                }

                lList = findPropertyList(prsNode, "Underline");
                if (lList.Count>0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {
                        _fontUnderline = (lValNode.Value=="-1");
                    }
                }

                lList = findPropertyList(prsNode, "Color");
                if (lList.Count>0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {
                        // Kept as a string; ApplyTo parses it with int.Parse, so a font section
                        // loaded without Color fails when applied.
                        _fontColor = lValNode.Value;
                    }
                }
                return true;
            }

            catch (Exception e)
            {

                Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AdapterDisplay.StyleElement.LoadFont", "Error loading font for style '" + _className + "': " + e.Message);

                return false;
            }
        }

        /// <summary>
        /// Horizontal and vertical values are parsed as integers and cast straight to the Excel
        /// enums, so the XML must carry the numeric Excel constants themselves.
        /// </summary>
        private bool LoadAlignment(XmlNode prNode)
        {

            try
            {
                System.Xml.XmlNodeList lList = findPropertyList(prNode, "Horizontal");
                System.Xml.XmlNode lNode;
                System.Xml.XmlNode lValNode;
                if (lList.Count > 0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {
                        int evrelorAlign = int.Parse(lValNode.Value);
                        _alignHorizontal = (Excel.XlHAlign)evrelorAlign;
                    }
                }

                lList = findPropertyList(prNode, "Vertical");
                if (lList.Count > 0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {
                        int evrelorAlign = int.Parse(lValNode.Value);
                        _alignVertical = (Excel.XlVAlign)evrelorAlign;
                    }
                }

                lList = findPropertyList(prNode, "TextWrap");
                if (lList.Count>0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {
                        // When row autofit, column autofit and AUTOFIT_COLUMN_WIDTHS are all
                        // configured, wrapping is forced off whatever the XML says; otherwise "-1"
                        // turns it on.
                        if (BelraBex.Kernel.ConfigOptions.AutoFitRowsGrid && BelraBex.Kernel.ConfigOptions.AutoFitColumnsGrid && BelraBex.Kernel.ConfigOptions.ApplyColumnWidths == EnumApplyColumnWidths.AUTOFIT_COLUMN_WIDTHS)
                        {
                            _alignTextWrap = false;
                        }
                        else
                        {
                            _alignTextWrap = lValNode.Value == "-1";
                        }
                    }
                }

                // AlignText Direction In Degrees:  -90 to 90.

                lList = findPropertyList(prNode, "TextDirection");
                if (lList.Count > 0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {
                        _alignTextDirectionInDegrees = int.Parse(lValNode.Value);

                        // Out-of-range angles are replaced rather than clamped: 120 becomes 0,
                        // while -45 is kept as it is.
                        if ((_alignTextDirectionInDegrees > 90) || (_alignTextDirectionInDegrees < -90))
                            _alignTextDirectionInDegrees = 0;  // restore default
                    }
                }


                return true;

            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AdapterDisplay.StyleElement.LoadAlignment", "Error loading alignment for style '" + _className + "': " + e.Message);
                return false;
            }
        }


        /// <summary>
        /// Builds the property names by appending to the position, so "Top" looks up "TopStyle" and
        /// "TopColor". There is no try here, so exceptions go up to Load.
        /// </summary>
        private bool LoadBorderStyle(XmlNode prNode, String borderPosition, ref String borderLineCode, ref String borderColor)
        {
            System.Xml.XmlNodeList lList;
            System.Xml.XmlNode lNode;
            System.Xml.XmlNode lValNode;
            String styleName = borderPosition + "Style";
            String colorName = borderPosition + "Color";

            lList = findPropertyList(prNode, styleName );
            if (lList.Count>0)
            {
                lNode = lList.Item(0);
                lValNode = lNode.Attributes.GetNamedItem("v");
                if (lValNode != null)
                {
                    // The colour is only read when a style value exists; a style with no colour
                    // leaves borderColor unset, and ApplyTo then fails on int.Parse.
                    borderLineCode = lValNode.Value;

                    lList = findPropertyList(prNode, colorName);
                    if (lList.Count>0)
                    {
                        lNode = lList.Item(0);
                        lValNode = lNode.Attributes.GetNamedItem("v");
                        if (lValNode != null)
                        {
                            borderColor = lValNode.Value;
                        }
                    }
                }
            }
            return true;
        }





        /// <summary>
        /// A PatternStyle that is present is converted at once, while the fill and pattern colours
        /// are kept as strings for ApplyTo.
        /// </summary>
        private bool LoadPatterns(XmlNode prsNode)
        {
            try
            {
                System.Xml.XmlNodeList lList = findPropertyList(prsNode, "PatternStyle");
                System.Xml.XmlNode lNode;
                System.Xml.XmlNode lValNode;
                if (lList.Count>0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {
                        TranslateExcelPattern(lValNode.Value, out _patternStyle);
                    }
                }


                lList = findPropertyList(prsNode, "FillColor");
                if (lList.Count>0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {
                        _fillColor = lValNode.Value;
                    }
                }

                lList = findPropertyList(prsNode, "PatternColor");
                if (lList.Count>0)
                {
                    lNode = lList.Item(0);
                    lValNode = lNode.Attributes.GetNamedItem("v");
                    if (lValNode != null)
                    {
                        _patternColor = lValNode.Value;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AdapterDisplay.StyleElement.LoadPatterns", "Error loading patterns for style '" + _className + "': " + e.Message);
                return false;
            }
        }


        /// <summary>
        /// Returns true only after setting both LineStyle and Weight. For "0", any unlisted code or
        /// a null code it returns false without touching the border, so the caller skips setting
        /// that edge's colour.
        /// </summary>
        private bool TranslateExcelBorderLineStyle(Excel.Border border, String lineCode)
        {
            switch (lineCode)
            {
                case "0": return false; //No Border
                case "1": border.LineStyle = Excel.XlLineStyle.xlContinuous; border.Weight = Excel.XlBorderWeight.xlThin; return true; //Thin
                case "3": border.LineStyle = Excel.XlLineStyle.xlDash; border.Weight = Excel.XlBorderWeight.xlThin; return true; //Dashed
                case "4": border.LineStyle = Excel.XlLineStyle.xlDot; border.Weight = Excel.XlBorderWeight.xlThin; return true; //Dotted
                case "5": border.LineStyle = Excel.XlLineStyle.xlContinuous; border.Weight = Excel.XlBorderWeight.xlThick; return true; //Thick
                case "6": border.LineStyle = Excel.XlLineStyle.xlDouble; border.Weight = Excel.XlBorderWeight.xlThick; return true; //Double
                case "7": border.LineStyle = Excel.XlLineStyle.xlContinuous; border.Weight = Excel.XlBorderWeight.xlHairline; return true; //Hairline
                default: return false;
            }
        }


        /// <summary>
        /// Unknown codes fall back to solid. Code "4" gives Gray50 and "17" Gray75.
        /// </summary>
        private void TranslateExcelPattern(String patternCode, out Excel.XlPattern pattern)
        {
            // The switch always assigns the out parameter, so LoadPatterns can write straight into
            // _patternStyle.
            switch (patternCode)
            {
                case "1": pattern = Excel.XlPattern.xlPatternSolid; break;
                case "2": pattern = Excel.XlPattern.xlPatternGray25; break;
                case "3": pattern = Excel.XlPattern.xlPatternGray16; break;
                case "4": pattern = Excel.XlPattern.xlPatternGray50; break;
                case "5": pattern = Excel.XlPattern.xlPatternLightHorizontal; break;
                case "6": pattern = Excel.XlPattern.xlPatternLightVertical; break;
                case "7": pattern = Excel.XlPattern.xlPatternLightDown; break;
                case "8": pattern = Excel.XlPattern.xlPatternLightUp; break;
                case "9": pattern = Excel.XlPattern.xlPatternChecker; break;
                case "10": pattern = Excel.XlPattern.xlPatternGray8; break;
                case "11": pattern = Excel.XlPattern.xlPatternHorizontal; break;
                case "12": pattern = Excel.XlPattern.xlPatternVertical; break;
                case "13": pattern = Excel.XlPattern.xlPatternDown; break;
                case "14": pattern = Excel.XlPattern.xlPatternUp; break;
                case "15": pattern = Excel.XlPattern.xlPatternGrid; break;
                case "16": pattern = Excel.XlPattern.xlPatternCrissCross; break;
                case "17": pattern = Excel.XlPattern.xlPatternGray75; break;
                case "18": pattern = Excel.XlPattern.xlPatternSemiGray75; break;
                default: pattern = Excel.XlPattern.xlPatternSolid; break;
            }


        }


        /// <summary>
        /// The search expression comes from XMLHelper and is evaluated relative to the given "prs"
        /// node; callers use only the first match and treat an empty list as an absent property.
        /// </summary>
        private XmlNodeList findPropertyList(XmlNode prsNode, String searchVal)
        {
            return prsNode.SelectNodes(XMLHelper.GetSearchAttribute("pr", "n", searchVal));
        }

        /// <summary>
        /// Use the settings and attributes in the style element to apply to a cell range.
        /// </summary>
        /// <param name="cellRange"></param>
        internal bool ApplyTo(Excel.Range cellRange)
        {
            // Once a call has failed in every section, this style stays disabled for the lifetime
            // of the object.
            if (_disabledDueToFailure)
                return false;

            // Sections that are skipped keep their success value of true, so a style with any
            // section not attempted can never be disabled.
            bool alignSuccess = true;
            bool borderSuccess = true;
            bool fontSuccess = true;
            bool numberSuccess = true;
            bool patternsSuccess = true;

            if (BelraBex.Kernel.ConfigOptions.GridFormatAlignment && _alignmentLoaded)
            {
                try
                {
                    // These four assignments run in order; an exception part way through leaves
                    // the earlier ones applied and marks only alignment as failed.
                    cellRange.HorizontalAlignment = _alignHorizontal;
                    cellRange.VerticalAlignment = _alignVertical;
                    cellRange.WrapText = _alignTextWrap;
                    cellRange.Orientation = _alignTextDirectionInDegrees;
                }
                catch
                {
                    alignSuccess = false;
                }
            }


            if (BelraBex.Kernel.ConfigOptions.GridFormatBorder && _borderLoaded)
            {
                try
                {
                    // Edges are done in the order top, left, bottom, right. A colour that fails to
                    // parse on one edge stops the edges after it, while earlier edges keep their
                    // style and colour.
                    if (TranslateExcelBorderLineStyle(cellRange.Borders[Excel.XlBordersIndex.xlEdgeTop], _borderTopEVRELORLineCode))
                    {
                        cellRange.Borders[Excel.XlBordersIndex.xlEdgeTop].Color = AdjustColor(int.Parse(_borderTopColor));
                    }
                    if (TranslateExcelBorderLineStyle(cellRange.Borders[Excel.XlBordersIndex.xlEdgeLeft], _borderLeftEVRELORLineCode))
                    {
                        cellRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].Color =  AdjustColor(int.Parse(_borderLeftColor));
                    }
                    if (TranslateExcelBorderLineStyle(cellRange.Borders[Excel.XlBordersIndex.xlEdgeBottom], _borderBottomEVRELORLineCode))
                    {
                        cellRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].Color = AdjustColor(int.Parse(_borderBottomColor));
                    }
                    if (TranslateExcelBorderLineStyle(cellRange.Borders[Excel.XlBordersIndex.xlEdgeRight], _borderRightEVRELORLineCode))
                    {
                        cellRange.Borders[Excel.XlBordersIndex.xlEdgeRight].Color = AdjustColor(int.Parse(_borderRightColor));
                    }
                }
                catch
                {
                    borderSuccess = false;
                }
            }

            if (BelraBex.Kernel.ConfigOptions.GridFormatFont && _fontLoaded)
            {
                try
                {
                    // The font section fails as a whole if _fontColor is null or not numeric, but
                    // by then name, bold, italic, size, strikethrough and underline have already
                    // been written.
                    cellRange.Font.Name = _fontName;
                    cellRange.Font.Bold = _fontBold;
                    cellRange.Font.Italic = _fontItalic;
                    // A size of zero means no Size property was loaded, so the range keeps its
                    // current size.
                    if (_fontSize > 0)
                        cellRange.Font.Size = _fontSize;
                    cellRange.Font.Strikethrough = _fontStrikeOut;
                    cellRange.Font.Underline = _fontUnderline;
                    cellRange.Font.Color = AdjustColor(int.Parse(_fontColor));
                }
                catch
                {
                    fontSuccess = false;
                }
            }

            if (BelraBex.Kernel.ConfigOptions.GridFormatNumber && _numberFormatLoaded)
            {
                try
                {
                    //Added check to only set the number format if it's different than what is already in the template
                    //Special formatting for Excel will break if we try to reset these
                    if (cellRange.NumberFormat.ToString()=="@")
                    {
                        
                        cellRange.NumberFormat = _numberFormat;
                    }
                }
                catch
                {
                    numberSuccess = false;
                }
            }

            if (BelraBex.Kernel.ConfigOptions.GridFormatPatterns && _patternLoaded)
            {
                try
                {
                    // The pattern is set before either colour is parsed, so a missing FillColor
                    // still leaves the new pattern in place.
                    cellRange.Interior.Pattern = _patternStyle;
                    cellRange.Interior.Color = AdjustColor(int.Parse(_fillColor));
                    cellRange.Interior.PatternColor = AdjustColor(int.Parse(_patternColor));
                }
                catch
                {
                    patternsSuccess = false;
                }
            }

            //If any applies then success.  if none apply (did not load the settings but an exception was not generated), then it retrieved and removed a style that not in the template
            if (!alignSuccess && !borderSuccess && !fontSuccess && !numberSuccess && !patternsSuccess)
            {
                _disabledDueToFailure = true;
                return false;
            }

            return true;
        }



        /// <summary>
        /// Looks up 32 specific colour values and returns the paired value for each; any other
        /// input is returned unchanged. For example, 132 becomes 128, while 255 stays 255.
        /// </summary>
        private int AdjustColor(int colorEVRELOR)
        {
            if (colorEVRELOR == 8650752) return 8388608;
            if (colorEVRELOR == 33280) return 32768;
            if (colorEVRELOR == 132) return 128;
            if (colorEVRELOR == 8684032) return 8421376;
            if (colorEVRELOR == 8650884) return 8388736;
            if (colorEVRELOR == 33412) return 32896;
            if (colorEVRELOR == 13565951) return 13434879;
            if (colorEVRELOR == 53247) return 52479;
            if (colorEVRELOR == 13565902) return 13434828;
            if (colorEVRELOR == 16777116) return 16777113;
            if (colorEVRELOR == 10276863) return 10079487;
            if (colorEVRELOR == 16751310) return 16751052;
            if (colorEVRELOR == 13540095) return 13408767;
            if (colorEVRELOR == 16764828) return 16764057;
            if (colorEVRELOR == 3237375) return 3368703;
            if (colorEVRELOR == 3264462) return 3394764;
            if (colorEVRELOR == 10276608) return 10079232;
            if (colorEVRELOR == 16764672) return 16763904;
            if (colorEVRELOR == 16751104) return 16750848;
            if (colorEVRELOR == 16737536) return 16737792;
            if (colorEVRELOR == 6514076) return 6710937;
            if (colorEVRELOR == 11363) return 13158;
            if (colorEVRELOR == 3250787) return 3381606;
            if (colorEVRELOR == 11264) return 13056;
            if (colorEVRELOR == 3222528) return 3355392;
            if (colorEVRELOR == 10234880) return 10040064;
            if (colorEVRELOR == 10234979) return 10040166;
            if (colorEVRELOR == 3222684) return 3355545;
            if (colorEVRELOR == 13026246) return 12632256;
            if (colorEVRELOR == 10263196) return 9868950;
            if (colorEVRELOR == 8684164) return 8421504;
            if (colorEVRELOR == 3222577) return 3355443;
            return colorEVRELOR;
        }


    }

}
