using System;
using System.Xml.XPath;
using System.Collections.Specialized;
using BelraBex;
using EVRELOROfficeXL.Constants;


namespace XmlProcessing
{
	/// <summary>
	/// Summary description for MSTRXMLElement.
	/// </summary>
	internal abstract class MSTRXMLElement
	{
		/// <summary>
		/// the constant for the cell string limit
		/// </summary>
		internal const int STRING_LIMIT = 255;

		protected string	_styleName;
		protected int		_dataType;
		protected object	_value;
		protected bool		_hitStringLimit;
		protected string	_headerInfo;

		/// <summary>
		/// see method description
		/// </summary>
		/// <param name="elementNav">see method description</param> 
		/// <returns>see method description</returns>
		internal abstract bool Evaluate(XPathNavigator elementNav);

		/// <summary>
		/// constructor
		/// </summary>
		internal MSTRXMLElement()
		{
			_styleName = string.Empty;
			// -1 means no "sm" attribute was read; EvaluateForHyperlink skips such elements.
			_dataType = -1;

			_listProperties = new StringDictionary();

			_hitStringLimit = false;

			_headerInfo = null;
		}
	      
		/// <summary>
		/// get and set properties
		/// </summary>
		internal string StyleName
		{
			get{return _styleName;}
		}
		internal int DataType
		{
			get{return _dataType;}
		}
		internal object Value
		{
			get{return _value;}
			set{_value = value;}
		}


		/// <summary>
		/// get relationship key for template information when translating
		/// layout xml to excel layout
		/// </summary>
		protected int	_refID;
		internal int ReferenceID
		{
			get{ return _refID;}
		}

				
		/// <summary>
		/// used to see if header/data has apply_trim attribute specified
		/// this attribute is a quick, undocumented enchancement to
		/// column headers and metric values. after specified in config, all header
		/// and datacells in an xml will be controlled.
		/// </summary>
		protected bool	_applyTrim;
		internal bool ApplyTrim
		{
			get{return _applyTrim;}
			set{_applyTrim = value;}
		}

		/// <summary>
		/// used to see if xml's sm value is date/datetime and should apply date time fornatting
		/// </summary>
		protected bool	_applyDateTimeFormatting;
		internal bool ApplyDateTimeFormatting
		{
			get{return _applyDateTimeFormatting;}
			set{_applyDateTimeFormatting = value;}
		}

		internal string HeaderInfo
		{
			get{return _headerInfo;}
		}

		/// <summary>
		/// for header and data, the display might contain hyperlink
		/// the hyperlink is usually a complet html anchor node.
		/// the properties of the hyperlink will be stored in the dictionary for later referencing
		/// </summary>
		protected StringDictionary	_listProperties;

		/// <summary>
		/// extract out the hyperlink information for text/hyperlink/image hyperlink and store the information
		/// in properties; it can then be used in presentation
		/// </summary>
		/// <returns>if it's successful or not</returns>
		protected bool EvaluateForHyperlink()
		{
			// Elements without an "sm" type have nothing to extract.
			if(_dataType == -1) //unkonw type, means it's not valid object thing, simply return success
				return true;

			try
			{
				switch(_dataType)
				{
					case (int)EnumMSTRXMLDataType.SIMPLE_URL:
						// Add throws if "hyperlink" is already present, so calling this twice on
						// one element fails and returns false.
						_listProperties.Add("hyperlink", _value.ToString()); 
						break;
					case (int)EnumMSTRXMLDataType.SIMPLE_IMAGEURL:
					case (int)EnumMSTRXMLDataType.HYPERLINK:
						// The cast needs _value to be a string; any other type throws and the
						// method returns false.
						string fullDisplayValue = (string)_value;
						//get display and store it in value
						string viewText = GetDisplayFromHyperlinkReference(fullDisplayValue);
						_value = viewText;

						//get hyperlink address
						string hyperlink = GetLinkFromHyperlinkReference(fullDisplayValue);
						_listProperties.Add("hyperlink", hyperlink);
						break;
					default:
						break;
				}
	              
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Returns the text between the first "&gt;" and the following "&lt;/a&gt;"; for "&lt;a
		/// href=x&gt;Go&lt;/a&gt;" that is "Go". Without both markers the input comes back
		/// unchanged.
		/// </summary>
		protected string GetDisplayFromHyperlinkReference(string hyperlink)
		{
			string returnValue = hyperlink; //by default, just return it, which is the old behavior
			string lowerHyperlink = hyperlink.ToLower();

			string HTMLHyperlinkElementEnd = "</a>";
			string endOfHyperlinkAttribute = ">";
			int indexOfBeginningOfView = lowerHyperlink.IndexOf(endOfHyperlinkAttribute);
			// Input without any ">" has no end to look for and is returned unchanged.
			int indexOfEndOfView = indexOfBeginningOfView < 0 ? -1 : lowerHyperlink.IndexOf(HTMLHyperlinkElementEnd, indexOfBeginningOfView);
			try
			{
				// Requiring a start above 0 means a string beginning with ">" is returned whole.
				if (indexOfBeginningOfView > 0 && indexOfBeginningOfView < indexOfEndOfView)
				{
					returnValue = hyperlink.Substring(indexOfBeginningOfView + 1, indexOfEndOfView - indexOfBeginningOfView - 1);
				}
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "XmlProcessing.MSTRXMLElement.GetDisplayFromHyperlinkReference", exc.Message);
			}
			return returnValue;
		}
		/// <summary>
		/// Gets the href value, quoted (up to the closing quote) or unquoted (up to the next
		/// space, or the tag's "&gt;" when that comes first). For "&lt;a href=\"u\"&gt;t&lt;/a&gt;"
		/// it returns "u". Any failure returns the whole input.
		/// </summary>
		protected string GetLinkFromHyperlinkReference(string hyperlink)
		{
			string lowerHyperlink = hyperlink.ToLower();

			string HTMLHyperlinkElement = "<a ";
			string HTMLHyperlinkElementEnd = "</a>";
			string endOfHyperlinkAttribute = ">";
			string hyperlinkAddress = string.Empty;

			//will support two formats: href="" and href=
			int indexHyperlinkElement = lowerHyperlink.IndexOf(HTMLHyperlinkElement);
			int indexEndOfFirstHyperlinkAttribute = lowerHyperlink.IndexOf(endOfHyperlinkAttribute);
			int indexEndOfLastHyperlinkAttribute = lowerHyperlink.LastIndexOf(HTMLHyperlinkElementEnd);
			string hrefWithDQuote = "href=\"";
			string hrefWOQuote = "href=";
			string dQuote = "\"";
			string space = " ";

			string href = null;
			string endOfAttribute = null;
			int indexOfBeginningOfAddress = 0;
			// Input without "<a " has no href to look for, so the whole string is returned below.
			int indexOfHref = indexHyperlinkElement < 0 ? -1 : lowerHyperlink.IndexOf(hrefWithDQuote, indexHyperlinkElement);
			int indexOfhrefWOQuote = indexHyperlinkElement < 0 ? -1 : lowerHyperlink.IndexOf(hrefWOQuote, indexHyperlinkElement);
			try
			{
				//explicitly to get a content with ""
				if (indexOfHref > 0)
				{
					href = hrefWithDQuote;
					endOfAttribute = dQuote;
					indexOfBeginningOfAddress = indexOfHref;
				}
				else if (indexOfhrefWOQuote > 0)
				{
					href = hrefWOQuote;
					endOfAttribute = space;
					indexOfBeginningOfAddress = indexOfhrefWOQuote;
				}

				// If no href form matched, href is null and this throws, and the catch returns the
				// whole string.
				int indexOfEndOfAttribute = hyperlink.IndexOf(endOfAttribute, indexOfBeginningOfAddress + href.Length);
                int lengthOfAttribute = 0;
				int startIndex = indexOfBeginningOfAddress + href.Length;
				if (indexOfEndOfAttribute > 0 && indexOfEndOfAttribute < indexEndOfFirstHyperlinkAttribute)
				{
					lengthOfAttribute = indexOfEndOfAttribute - indexOfBeginningOfAddress - href.Length;
				}
				else
				{
					// An unquoted address with no space before the tag's ">" ends at that ">".
					lengthOfAttribute = indexEndOfFirstHyperlinkAttribute - indexOfBeginningOfAddress - href.Length;
				}
				// With no ">" after the address the length is negative and Substring throws, so
				// the whole string is returned.
				hyperlinkAddress = hyperlink.Substring(startIndex, lengthOfAttribute);

				return hyperlinkAddress;
			}
			//the hyperlink reference isn't a valid one, return the whole string
			catch
			{
				return hyperlink;
			}
		}

		/// <summary>
		/// for given property name, search and get the propert vallue
		/// otherwise, return message indicating not found
		/// </summary>
		/// <param name="propName">property name</param>
		/// <returns>property value if found, not found message</returns>
		internal string GetProperty(string propName)
		{
			// An absent property and a lookup failure both give an empty string, so callers cannot
			// tell them apart.
			try
			{
				if(_listProperties.Count == 0)
					return string.Empty; //not found
				if(!_listProperties.ContainsKey(propName))
					return string.Empty;; //not found

				return _listProperties[propName];
			}
			catch
			{
				return string.Empty; //not found
			}
		}

		/// <summary>
		/// the scientific symbols in XML are defined as some letters. If display the value in excel directly
		/// it will display wrongly. Here convert them to the proper symbols.
		/// </summary>
		/// <param name="quickSymbol">the special element type</param>
		/// <returns>the converted value</returns>
		protected static string GetQuickSymbol(string quickSymbol)
		{
			string returnSymbol = quickSymbol;
			switch(quickSymbol)
			{
				case "1":
					returnSymbol = "l";
					break;
				case "2":
					returnSymbol = "n";
					break;
				case "3":
					returnSymbol = "t";
					break;
				case "4":
					returnSymbol = "u";
					break;
				case "5":
					returnSymbol = "S";
					break;
				case "6":
					returnSymbol = "]";
					break;
				case "7":
					returnSymbol = "|";
					break;
				case "8":
					returnSymbol = "z";
					break;
			}
			return returnSymbol;
		}
  
		/// <summary>
		/// for those strings, if begin with '0', it's still displayed as string
		/// otherwise, excel format wines to convert it to number
		/// for date/datetime, bypass the preprocessing should let excel do 
		/// the magic given it's a proper date/datetime string
		/// special case for long decimal number, otherwise data is missing
		/// </summary>
		protected bool EvaluateForSpecialCases()
		{
			if(_value == null) 
				return true;

			string strValue = _value.ToString();
			if(strValue.Length == 0)
				return true;

			switch(_dataType)
			{
				case (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_STRING:
				{
					//if this is a non-empty string or number under string formatting, simply
							//mark it as string don't need to care datatype convert
							string s = _value.ToString();

							if (_applyTrim)
							{
								string trimStr = s.Trim();
								s = trimStr;
							}

							//the ' is placed before string data to prevent type conversion,
							//so for ex, a string data of 01a keeps its leading zero
							_value = "'" + s; 
				}
					break;
				case (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_MBIG_DECIMAL:
				{
					string s = _value.ToString();
					if (_applyTrim)
					{
						string trimStr = s.Trim();
						s = trimStr;
					}
					int count = s.Length;
					if(s.Contains("."))
					{
						count -= ".".Length;
					}
					if(s.Contains("-"))
					{
						count -= "-".Length;
					}

					// Same 15-digit rule as for big integers: "-1234567890123456.7" counts 17 and
					// becomes text.
					if(count > 15)
					{
						_value = "'" + s;  
					}
				}
					break;
				case (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_INTEGER:
				case (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_DATE:
				case (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_DATETIME:
				{
					//reset value to string, bypass all corruption
					if(!_applyDateTimeFormatting)
					{
						string s = _value.ToString();

						if (_applyTrim)
						{
							string trimStr = s.Trim();
							s = trimStr;
						}

						_value = "'" + s; 
					}
				}
					break;
				case (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_HTML_BLOB:
				{
					_value = GetQuickSymbol(_value.ToString());
				}
					break;
				default:
	              
					break;
			}
			return true;
		}
	}
}
