using System;
using System.Xml;
using System.Xml.XPath;


namespace XmlProcessing
{
	/// <summary>
	/// Summary description for MSTRXMLHeader.
	/// </summary>
	internal class MSTRXMLHeader : MSTRXMLElement
	{
		/// <summary>
		/// evaluate a XMLElement node and get information from it
		/// </summary>
		/// <param name="elementNav">the node to be evaluated</param> 
		/// <returns>if the evaluation is success or not</returns>
		internal override bool Evaluate(System.Xml.XPath.XPathNavigator elementNav)
		{
			// Returns false for any element other than "h", and on any parse error.
			try
			{
				if(elementNav.Name != "h")
				{
					return false;
				}

				// An empty or missing attribute leaves the constructor default in place.
				string tempString = elementNav.GetAttribute("dpt", "");
				//grid/@dpt is the attribute that specifies number of children(as opposed to number of attributes)

				if(!string.IsNullOrEmpty(tempString))
				{
					_depth = int.Parse(tempString);
				}

				tempString = elementNav.GetAttribute("mix", "");
				if(!string.IsNullOrEmpty(tempString))
				{
					_metricIndex = int.Parse(tempString);
				}

				//fv is child node of h
				XPathNavigator fvNavigator = elementNav.CreateNavigator();
				// Only the first child is checked; without an "fv" the header counts as blank and
				// its value is left empty, while the attributes on h are still read.
				fvNavigator.MoveToFirstChild(); //fv is the only child of h
				bool blankHeader = (fvNavigator.Name != "fv");  //blank header, no fv
				if(blankHeader)
				{
					_value = "";
				}
				else
				{
					_value = fvNavigator.Value;
					if(_value == null)
					{
						_value = ""; //otherwise, it's COM exception, which affects the loop that translate itemby item, thus missing columns.
					}
					tempString = fvNavigator.GetAttribute("class", "");
					if(!string.IsNullOrEmpty(tempString))
					{
						_styleName = tempString;
					}  
				
					tempString = fvNavigator.GetAttribute("sm", "");
					if(!string.IsNullOrEmpty(tempString))
					{
						_dataType = int.Parse(tempString);
					}  
				}

				//read span information directly since it's in h
				tempString = elementNav.GetAttribute("rs", "");
				if(!string.IsNullOrEmpty(tempString))
				{
					_rowSpan = int.Parse(tempString);
				}   

				tempString = elementNav.GetAttribute("csp", "");
				if(!string.IsNullOrEmpty(tempString))
				{
					_colSpan = int.Parse(tempString);
				}

				//get if it's subtotal
				tempString = elementNav.GetAttribute("tl", "");
				if(!string.IsNullOrEmpty(tempString))
				{
					// Only "1" counts as true; any other non-empty value gives false.
					_isSubtotal = (tempString == "1");
				}

				//get the aggregation type
				tempString = elementNav.GetAttribute("ei", "");
				if(!string.IsNullOrEmpty(tempString))
				{
					_eiValue = tempString;
				}

				//ie. merged headers
				tempString = elementNav.GetAttribute("mh", "");
				if(!string.IsNullOrEmpty(tempString))
				{
					_mergedHeader = (tempString == "1");
				}
				
				tempString = elementNav.GetAttribute("rfd", "");
				if(!string.IsNullOrEmpty(tempString))
				{
					_refID = int.Parse(tempString);
				}
													
				if(blankHeader)
				{
					return true;
				}

				//evaluate if the value is a hyperlink 
				if(!EvaluateForHyperlink())
				{
					BelraBex.Logger.WriteLogEntry("Display", "Error", "XmlProcessing.MSTRXMLHeader.Evaluate", "EvaluateForHyperLink failed.");
				}

				//evaluate to apply formatting and datatype specific requiremnts
				this.EvaluateForSpecialCases();

				return true;
			}
			catch(Exception exc)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "XmlProcessing.MSTRXMLHeader.Evaluate", exc.Message);
				return false;
			}
		}

		/// <summary>
		/// constructor
		/// </summary>
		internal MSTRXMLHeader(bool applyTrim)
		{
			_depth = 0;
			_rowSpan = 0;
			_colSpan = 0;
			_isSubtotal = false;
			_eiValue = "";
			_mergedHeader = false;

			_refID = 0; 

			_applyTrim = applyTrim;
			_metricIndex = -1;
		}


		/// <summary>
		/// get header property
		/// </summary>
		protected int _depth;
		internal int Depth
		{
			get{return _depth;}
		}

		protected int _rowSpan;
		internal int RowSpan
		{
			get{return _rowSpan;}
		}

		protected int _colSpan;
		internal int ColSpan
		{
			get{return _colSpan;}
		}

		protected bool _isSubtotal;
		internal bool IsSubtotal
		{
			get{return _isSubtotal;}
		}

		protected string _eiValue;
		internal string EIValue
		{
			get{return _eiValue;}
		}
		
		//metric index is used to identify if we need to propagate the data format to the header
		//use a signed int instead of unsigned to match the xml api and xml schema
		protected int _metricIndex;
		/// <summary>
		/// Any value other than -1, even a negative one from the XML, counts as a metric.
		/// </summary>
		internal bool IsMetric
		{
			get{return _metricIndex == -1 ? false : true;}
		}
		internal int MetricIndex
		{
			get{return _metricIndex;}
		}
		
		protected bool _mergedHeader;
		internal bool MergedHeader
		{
			get{return _mergedHeader;}
		}

		
	}
}
