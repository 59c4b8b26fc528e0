/*
 * Holds border and font formatting that can be filled either from an XML property tree or from
 * Excel interop objects, and can then be written back onto Excel objects. A typical path is to
 * load through LoadMSTRXML or LoadExcel, compare instances with Equals, and push the values out
 * with ApplyTo. Colors and border codes pass through StyleMappingUtility on the way in or out.
 * Every load and apply method catches its own exceptions and returns false instead of throwing, so
 * callers must check the Boolean result.
 */
using System;
using System.Xml.XPath;
using BelraBex;
using BelraBex.DataHelpers;
using Microsoft.Office.Interop.Excel;
using StyleManagementTools;


namespace TalriVo
{
    /// <summary>
    /// One side of a cell border. The side is named by PositionName, and that name selects which
    /// XML properties are read.
    /// </summary>
    internal class StyleBorder : StyleElement
    {
        /// <summary>
        /// Used as a prefix for the XML property names, so it must match the spelling those
        /// properties use, such as "top" producing "topStyle".
        /// </summary>
        private String _positionName; 
        private Int32 _color; 
        /// <summary>
        /// Border code in the XML numbering, not an Excel value. It only changes through the load
        /// methods, and ApplyTo translates it to an Excel line style and weight.
        /// </summary>
        private Int32 _borderLineCode;

        /// <summary>
        /// With these defaults, a border that was never loaded is the top side with color 0 and
        /// code 0.
        /// </summary>
        internal StyleBorder()
        {
            _positionName = "top";
            _color = 0; 
            _borderLineCode = 0;
        }

        /// <summary>
        /// Property to access _positionName
        /// </summary>
        internal String PositionName
        {
            get { return _positionName; }
            set { _positionName = value; }
        }

        /// <summary>
        /// Property to access _color
        /// </summary>
        internal Int32 Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Read-only because the code is only set by the two load methods.
        /// </summary>
        internal Int32 BorderLineCode
        {
            get { return _borderLineCode; }
        }

        /// <summary>
        /// Load the Border information from an STR 
        /// </summary>
        /// <returns> Successful indicator</returns>
        internal override Boolean LoadMSTRXML(XPathNavigator prNav)
        {   
            // Without a position there is no property name to search for, so loading is refused.
            if(_positionName == null)
                return false;
            
            XPathNavigator currentNav;

            String currentAttribValue;
            String positionstyle;
            String positioncolor;

            // For example, a position of "left" looks up the properties "leftStyle" and
            // "leftColor".
            positionstyle = _positionName + "Style";
            positioncolor = _positionName + "Color";

            try
            {
                // If the style property is missing, the method stops before touching either field.
                // An empty "v" attribute keeps the previous code, and a non-numeric one throws
                // into the catch.
                currentNav = XMLHelper.FindFirstPropertyNav(prNav, positionstyle);
                if (currentNav == null)
                    return false;                
                currentAttribValue = currentNav.GetAttribute("v", String.Empty);
                if (!String.IsNullOrEmpty(currentAttribValue))
                    _borderLineCode = Int32.Parse(currentAttribValue);

                // When the color property is missing, the method returns false after
                // _borderLineCode may already have been overwritten, so a failed load can leave
                // the border partly updated.
                currentNav = XMLHelper.FindFirstPropertyNav(prNav, positioncolor);
                if (currentNav == null)
                    return false;
                currentAttribValue = currentNav.GetAttribute("v", String.Empty);
                if (!String.IsNullOrEmpty(currentAttribValue))
                    _color = Int32.Parse(currentAttribValue);

                // The adjustment runs on whatever _color holds, including a value left from an
                // earlier load or the default when the attribute was empty.
                _color = StyleMappingUtility.AdjustColor(_color);

                return true;
            }
            catch (Exception excep)
            {
                // Parse errors and helper failures are logged and reported as false, so the border
                // keeps any fields that were already assigned.
                Logger.WriteLogEntry("Display", "Error", "TalriVo.StyleBorder.LoadMSTRXML", excep.Message);
                return false;
            }

        }

        /// <summary>
        /// Load the Border information from an Excel Border
        /// </summary>
        /// <returns> Successful indicator</returns>
        internal Boolean LoadExcel(Border excelBorder)
        {
            XlLineStyle tmpLineStyle;
            XlBorderWeight tmpWeight;
            try
            {
                // The casts assume Excel returns values that fit the enum types. Any exception
                // during the casts, the translation or the parse makes the method return false.
                tmpLineStyle = (XlLineStyle)excelBorder.LineStyle;
                tmpWeight = (XlBorderWeight)excelBorder.Weight;
                // The out argument writes straight into the field, so the code is replaced even if
                // later steps fail.
                StyleMappingUtility.TranslateBorder_ExcelToMSTRCode(tmpLineStyle, tmpWeight, out _borderLineCode);
                String colorValue = excelBorder.Color.ToString();
                // The color is converted through its string form, so only a value whose text
                // parses as a whole Int32 succeeds.
                _color = Int32.Parse(colorValue);
                return true;
            }
            catch (Exception excep)
            {
                String stackTrace;
                stackTrace = excep.ToString();
                return false;
            }
        }

        /// <summary>
        /// Apply the properties of this object to the input Excel Border object
        /// </summary>
        /// <param name="excelBorder">an open Excel Border object</param>
        /// <returns> Successful indicator</returns>
        internal Boolean ApplyTo(ref Border excelBorder)
        {
            XlLineStyle tmpLineStyle;
            XlBorderWeight tmpWeight;
             
            try
            {
                // The color is set before the line style, so it is applied even when the code
                // cannot be translated.
                excelBorder.Color = _color;

                if (StyleMappingUtility.TranslateBorder_MSTRCodeToExcel(_borderLineCode, out tmpLineStyle, out tmpWeight))
                {
                    excelBorder.LineStyle = tmpLineStyle;
                    excelBorder.Weight = tmpWeight;
                }
                else
                {
                    // An untranslatable code removes the line, and the weight is left as Excel had
                    // it.
                    excelBorder.LineStyle = XlLineStyle.xlLineStyleNone;
                }

                return true;
            }
            catch (Exception excep)
            {
                String stackTrace;
                stackTrace = excep.ToString();
                return false;
            }

        }

        /// <summary>
        /// Standard over-ride getHashCode
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Overriden Equals for the StyleBorder object
        /// </summary>
        public override bool Equals(Object obj)
        {
            // A null argument fails at the property access and a non-StyleBorder fails at the
            // cast. Both exceptions are caught, so either case yields false instead of throwing.
            StyleBorder styleToBeMatched = null;
            Boolean returnValue = true;
            
            try
            {
                // All attribues pulled from the EVRELOR API are included in the equivalence check
                styleToBeMatched = (StyleBorder)obj;
                returnValue = returnValue && (_positionName == styleToBeMatched.PositionName);
                returnValue = returnValue && (_color == styleToBeMatched.Color);
                returnValue = returnValue && (_borderLineCode == styleToBeMatched.BorderLineCode);

                return returnValue;
            }
            catch (Exception excep)
            {
                String stackTrace;
                stackTrace = excep.ToString();
                return false;
            }
        }

    }

    /// <summary>
    /// Font settings for a style: name, size, color and four on/off flags. They can be read from
    /// XML, from an Excel Style or from a Range, and written to a Style.
    /// </summary>
    internal class StyleFont : StyleElement
    {
        private String _fontName; 
        private Boolean _underline; 
        private Boolean _italic; 
        private Boolean _bold; 
        private Boolean _strikeout; 
        private Double _size; 
        private Int32 _color;

        /// <summary>
        /// These defaults remain for any property that the XML omits or leaves empty, for example
        /// size 12 and not bold.
        /// </summary>
        internal StyleFont()
        {
            _fontName = String.Empty;
            _size = 12;
            _color = 0;
            _bold = false;
            _italic = false;
            _underline = false;
            _strikeout = false;
        }

        /// <summary>
        /// Property to access _fontName
        /// </summary>
        internal String FontName
        {
            get { return _fontName; }
        }

        /// <summary>
        /// Property to access _bold
        /// </summary>
        internal Boolean Bold
        {
            get { return _bold; }
        }

        /// <summary>
        /// Property to access _italic
        /// </summary>
        internal Boolean Italic
        {
            get { return _italic; }
        }

        /// <summary>
        /// Property to access _size
        /// </summary>
        internal Double Size
        {
            get { return _size; }
        }

        /// <summary>
        /// Property to access _strikeout
        /// </summary>
        internal Boolean Strikeout
        {
            get { return _strikeout; }
        }

        /// <summary>
        /// Property to access _underline
        /// </summary>
        internal Boolean Underline
        {
            get { return _underline; }
        }

        /// <summary>
        /// Property to access _color
        /// </summary>
        internal Int32 Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Load the Font information from an STR object
        /// </summary>
        /// <returns> Successful indicator</returns>
        internal override Boolean LoadMSTRXML(XPathNavigator prNav)
        {
            try
            {
                XPathNavigator currentNav;
                String currentAttribValue;

                // Each property is optional. A missing node or an empty "v" attribute keeps the
                // current value instead of failing the load.
                currentNav = XMLHelper.FindFirstPropertyNav(prNav, "Name");
                if (currentNav != null)
                {
                    currentAttribValue = currentNav.GetAttribute("v", String.Empty);
                    if (!String.IsNullOrEmpty(currentAttribValue))
                        _fontName = currentAttribValue;
                }

                currentNav = XMLHelper.FindFirstPropertyNav(prNav, "Bold");
                if (currentNav != null)
                {
                    currentAttribValue = currentNav.GetAttribute("v", String.Empty);
                    if (!String.IsNullOrEmpty(currentAttribValue))
                        _bold = (currentAttribValue == "-1");
                }

                currentNav = XMLHelper.FindFirstPropertyNav(prNav, "Italic");
                if (currentNav != null)
                {
                    currentAttribValue = currentNav.GetAttribute("v", String.Empty);
                    if (!String.IsNullOrEmpty(currentAttribValue))
                        _italic = (currentAttribValue == "-1");                    
                }

                currentNav = XMLHelper.FindFirstPropertyNav(prNav, "Size");
                if (currentNav != null)
                {
                    currentAttribValue = currentNav.GetAttribute("v", String.Empty);
                    // The size is parsed as an integer, so a value like "10.5" throws. The catch
                    // then returns false after the name and the earlier flags have already been
                    // assigned.
                    if (!String.IsNullOrEmpty(currentAttribValue))
                        _size = Int32.Parse(currentAttribValue);
                }

                currentNav = XMLHelper.FindFirstPropertyNav(prNav, "Strikeout");
                if (currentNav != null)
                {
                    currentAttribValue = currentNav.GetAttribute("v", String.Empty);
                    if (!String.IsNullOrEmpty(currentAttribValue))
                        _strikeout = (currentAttribValue == "-1");
                }

                currentNav = XMLHelper.FindFirstPropertyNav(prNav, "Underline");
                if (currentNav != null)
                {
                    currentAttribValue = currentNav.GetAttribute("v", String.Empty);
                    if (!String.IsNullOrEmpty(currentAttribValue))
                        _underline = (currentAttribValue == "-1");
                }

                currentNav = XMLHelper.FindFirstPropertyNav(prNav, "Color");
                if (currentNav != null)
                {
                    currentAttribValue = currentNav.GetAttribute("v", String.Empty);
                    if (!String.IsNullOrEmpty(currentAttribValue))
                        _color = Int32.Parse(currentAttribValue);
                }

                // The color is adjusted even when no Color property was found, so the default or a
                // previous value passes through AdjustColor as well.
                _color = StyleMappingUtility.AdjustColor(_color);

                return true;
            }
            catch (Exception excep)
            {
                // As in the border loader, failures are logged and signaled by returning false.
                Logger.WriteLogEntry("Display", "Error", "TalriVo.StyleFont.LoadMSTRXML", excep.Message);
                return false;
            }
        }

        /// <summary>
        /// Load the Font information from an Excel style
        /// </summary>
        /// <returns> Successful indicator</returns>
        internal override Boolean LoadExcel(Style excelStyle)
        {
            try
            {
                // Unlike the XML loader, every field is taken from Excel. An exception on any
                // property stops the method partway and returns false, leaving earlier fields
                // changed.
                _fontName = (string)excelStyle.Font.Name;
                _underline = ((XlUnderlineStyle)excelStyle.Font.Underline != XlUnderlineStyle.xlUnderlineStyleNone);
                _italic = (bool)(excelStyle.Font.Italic);
                _bold = (bool)(excelStyle.Font.Bold);
                _strikeout = (bool)(excelStyle.Font.Strikethrough);
                _size = (double)excelStyle.Font.Size;
                // As with borders, the color passes through its text form and must parse as a
                // whole Int32.
                String colorValue = excelStyle.Font.Color.ToString();
                _color = Int32.Parse(colorValue);

                return true;
            }
            catch (Exception excep)
            {
                String stackTrace;
                stackTrace = excep.ToString();
                return false;
            }
        }
       
        /// <summary>
        /// Load the Font information from an Excel Range
        /// </summary>
        /// <returns> Successful indicator</returns>
        internal override Boolean LoadExcel(Range range)
        {
            try
            {
                _fontName = (string)range.Font.Name;
                _underline = ((XlUnderlineStyle)range.Font.Underline != XlUnderlineStyle.xlUnderlineStyleNone);
                // The direct casts require each Font property to be a boxed value of the target
                // type. Anything else, such as a null result, throws and the method returns false.
                _italic = (bool)(range.Font.Italic);
                _bold = (bool)(range.Font.Bold);
                _strikeout = (bool)(range.Font.Strikethrough);
                _size = (double)range.Font.Size;
                String colorValue = range.Font.Color.ToString();
                _color = Int32.Parse(colorValue);

                return true;
            }
            catch (Exception excep)
            {
                String stackTrace;
                stackTrace = excep.ToString();
                return false;
            }
        }

        
        /// <summary>
        /// Apply the current object properties to an Excel Style
        /// </summary>
        /// <returns> Successful indicator</returns> 
        internal override Boolean ApplyTo(ref Style excelStyle)
        {
            // The Font is fetched before the try block, so an exception while reading it reaches
            // the caller instead of producing false.
            Font tmpFont = excelStyle.Font;

            try
            {
                tmpFont.Name = _fontName; 
                // A Boolean is written to Underline, so a true value does not choose among Excel's
                // underline styles.
                tmpFont.Underline = _underline;
                tmpFont.Italic = _italic; 
                tmpFont.Bold = _bold; 
                tmpFont.Strikethrough = _strikeout;
                tmpFont.Size = _size;
                // The stored color is written as is, with no reverse adjustment applied.
                tmpFont.Color = _color;

                return true;
            }
            catch (Exception excep)
            {
                String stackTrace;
                stackTrace = excep.ToString();
                return false;
            }

        }

        /// <summary>
        /// Standard over-ride getHashCode
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // Overriden Equals for the StyleFont object.
        public override bool Equals(Object obj)
        {
            // As with StyleBorder, a null or wrong-type argument ends in the catch and returns
            // false.
            StyleFont styleToBeMatched = null;
            Boolean returnValue = true;
            
            try
            {
                // All attribues pulled from the EVRELOR API are included in the equivalence check
                styleToBeMatched = (StyleFont)obj;
                // Font names are compared with string equality, which is case-sensitive, so
                // "Arial" and "arial" do not match.
                returnValue = returnValue && (_fontName == styleToBeMatched.FontName);
                returnValue = returnValue && (_underline == styleToBeMatched.Underline);
                returnValue = returnValue && (_bold == styleToBeMatched.Bold);
                returnValue = returnValue && (_italic == styleToBeMatched.Italic);
                returnValue = returnValue && (_strikeout == styleToBeMatched.Strikeout);
                // Sizes are compared exactly as doubles, so values read from different sources
                // must be identical to count as equal.
                returnValue = returnValue && (_size == styleToBeMatched.Size);
                returnValue = returnValue && (_color == styleToBeMatched.Color);

                return returnValue;
            }
            catch (Exception excep)
            {
                String stackTrace;
                stackTrace = excep.ToString();
                return false;
            }
        }

    }




}
