using System;
using System.Xml.XPath;
using BelraBex;


namespace XmlProcessing
{
	/// <summary>
	/// Summary description for MSTRXMLData.
	/// </summary>
	internal class MSTRXMLData : MSTRXMLElement
	{

		/// <summary>
		/// Holds the "vtp" attribute, or -1 when the element has none.
		/// </summary>
		protected int		_valueType;
		protected EnumSpecialDataTypes _dataCategory;
	  
		/// <summary>
		/// Drives how the value is pasted: EXPLICIT_TEXT carries a leading apostrophe, QUICK_SYMBOL
		/// and ATTACHMENT come from the matching sm types, SIMPLE is the default.
		/// </summary>
		internal enum EnumSpecialDataTypes
		{
			EXPLICIT_TEXT = 0,
			ATTACHMENT,
			QUICK_SYMBOL,
			SIMPLE
		}

		/// <summary>
		/// Data type of a cell as CellRangeInfo keeps it: the "sm" value of its header or data
		/// element, or NO_DATA_TYPE (-1, the value an element without "sm" keeps). Images and the
		/// three link types get lists of their own; date, time and timestamp cells are converted.
		/// </summary>
		internal enum CellDataType
		{
			NO_DATA_TYPE = -1,
			DATE_DATA_TYPE = (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_DATE,
			TIMESTAMP_DATA_TYPE = (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_DATETIME,
			IMAGE_DATA_TYPE = (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_IMAGE,
			HYPERLINK_TEXT_DATA_TYPE = (int)EnumMSTRXMLDataType.HYPERLINK,
			HYPERLINK_STYLE_DATA_TYPE = (int)EnumMSTRXMLDataType.SIMPLE_URL,
			HYPERLINK_TEXT_IMAGE_DATA_TYPE = (int)EnumMSTRXMLDataType.SIMPLE_IMAGEURL,
			TIME_DATA_TYPE = 12
		}

		internal MSTRXMLData(bool applyTrim)
		{
			_dataCategory = EnumSpecialDataTypes.SIMPLE;
			_applyTrim = applyTrim;
		}

		/// <summary>
		/// Returns false for any element other than "mv" or "sv", and also when parsing throws; a
		/// hyperlink extraction failure is only logged and still returns true.
		/// </summary>
		internal override bool Evaluate(XPathNavigator elementNav)
		{
			//get properties on the xml element
			bool returnValue = true;
			try
			{
				if((elementNav.Name != "mv") && (elementNav.Name != "sv"))
				{
					return false;
				}

				string tempString = elementNav.GetAttribute("class", string.Empty);
				if(!string.IsNullOrEmpty(tempString))
				{
					_styleName = tempString;
				}  
			
				tempString = elementNav.GetAttribute("sm", string.Empty);
				if(!string.IsNullOrEmpty(tempString))
				{
					// int.Parse throws on a non-numeric attribute, which drops to the outer catch
					// and fails the whole element.
					_dataType = int.Parse(tempString);
				}  
			
				tempString = elementNav.GetAttribute("rfd", string.Empty);
				if(!string.IsNullOrEmpty(tempString))
				{
					_refID = int.Parse(tempString);
				}  

				string type = elementNav.GetAttribute("vtp", string.Empty);
				if (string.IsNullOrEmpty(type))
				{
					//for derived value object or 'amp', there is no vtype
					_valueType = -1; //dsicated by UNKNOWN;

					// With no vtp, a dataType of -1 or double takes the raw display value from
					// "rdv"; GetAttribute returns an empty string rather than throwing when it is
					// missing, so _value may become empty here.
					if(_dataType == -1
						|| _dataType == (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_MDOUBLE)
					{
						try
						{
							tempString = elementNav.GetAttribute("rdv", string.Empty);
							_value = tempString; 
						}
						catch
						{
							_value = elementNav.Value;
						}		
					}
					else if(_dataType == (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_HTML_BLOB)
					{
						//mark as a quick symbol data and strip the '\'
						_dataCategory = EnumSpecialDataTypes.QUICK_SYMBOL;
						_value = elementNav.Value;
					}
					else if(_dataType == (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_IMAGE)
					{
						//special case, treate as simple data
						_dataCategory = EnumSpecialDataTypes.ATTACHMENT;
						_value = elementNav.Value;
					}
					else
					{
						_value = elementNav.Value;
					}
				}
				else
				{
					_valueType = int.Parse(type);
					_value = elementNav.Value;
					//if it's a date type
					if((_dataType == (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_DATE) || (_dataType == (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_DATETIME))
					{
						// Only when date formatting is on does the cell take "rdv"; otherwise the
						// node text stays and EvaluateForSpecialCases later prefixes it with an
						// apostrophe.
						if(_applyDateTimeFormatting)
						{
							try
							{
								tempString = elementNav.GetAttribute("rdv", string.Empty);
								_value = tempString; 
							}
							catch
							{
								_value = elementNav.Value;
							}
						}
					}
					else if(_valueType == (int)BelraBex.MSTRXMLConstants.MSXMLValueTypes.VALUEISCONSTANT
						|| _valueType == (int)BelraBex.MSTRXMLConstants.MSXMLValueTypes.VALUEISVARIABLE
						|| _valueType == (int)BelraBex.MSTRXMLConstants.MSXMLValueTypes.VALUEISATTRIBUTE
						|| _valueType == (int)BelraBex.MSTRXMLConstants.MSXMLValueTypes.METRICVALUE)
					{
						if(_dataType == -1
							|| _dataType == (int)EVRELOROfficeXL.Constants.EnumMDataType.MDATATYPE_MDOUBLE)
						{
							try
							{
								tempString = elementNav.GetAttribute("rdv", string.Empty);
								_value = tempString; 
							}
							catch
							{
								_value = elementNav.Value;
							}		
						}
					}
					else if(_valueType == (int)BelraBex.MSTRXMLConstants.MSXMLValueTypes.VALUEBIGINT)
					{
						//if the display value is in exponential format
						//mark as explicit text so there is no automatic exponential conversion
						string displayValue = elementNav.GetAttribute("rdv", string.Empty);
						// Counts digits only: one "." and one "-" are removed, so "-123.45" gives
						// 5.
						int count = displayValue.Length;
						if(displayValue.Contains("."))
						{
							count -= ".".Length;
						}
						if(displayValue.Contains("-"))
						{
							count -= "-".Length;
						}
						// More than 15 digits would lose precision or turn exponential once the
						// spreadsheet reads it as a number, so the node text is kept as text with
						// a leading apostrophe.
						if(count > 15)
						{
							//mark it as explicit text so the target of clipboard copy can comvert to string
							_dataCategory = EnumSpecialDataTypes.EXPLICIT_TEXT;
							_value = "'" + elementNav.Value; 
                        }
						else
						{
							_value = displayValue;
						}
					}
				}

				//evaluate if the value is a hyperlink 
				if(!EvaluateForHyperlink())
				{
					Logger.WriteLogEntry("Display", "Error", "XmlProcessing.MSTRXMLData.Evaluate", "EvaluateForHyperLink failed.");
				}

				//evaluate to apply formatting and datatype specific requiremnts
				EvaluateForSpecialCases();

				// Reaching here means success even if hyperlink extraction failed above.
				returnValue = true;
			}
			catch(Exception exc)
			{
				Logger.WriteLogEntry("Display", "Error", "XmlProcessing.MSTRXMLData.Evaluate", exc.Message);
				returnValue = false;
			}
			return returnValue;
		}
	}
}
