using System;
using System.Xml.XPath;


namespace XmlProcessing
{
	/// <summary>
	/// Summary description for MSTRXMLSubtitle.
	/// </summary>
	internal class MSTRXMLSubtitle : MSTRXMLElement
	{
		/// <summary>
		/// evaluate a XMLElement node and get information from it
		/// </summary>
		/// <param name="elementNav">the node to be evaluated</param> 
		/// <returns>if the evaluation is success or not</returns>
		internal override bool Evaluate(XPathNavigator elementNav)
		{
			//attributes used on the node
			string attrName = "n";

			//get subtitle name
			string stringName = elementNav.GetAttribute(attrName, "");
			// The value is the "n" attribute rather than the node text.
			Value = stringName; //reassigned in parent, becasue the parent should have one less row than children


			//COLUMN WIDTH CODE START
			EvaluateColumnWidthInformation(elementNav, out ColumnWidth);
			//COLUMN WIDTH CODE END
													

			string refID = elementNav.GetAttribute("rfd", "");

			if(!string.IsNullOrEmpty(refID))
			{
				_refID = int.Parse(refID);
			}
													

			return true;
		}

		
		/// <summary>
		/// gets information about the Column Width
		/// </summary>
		/// <param name="nav">the XMLnavigator for the node we are getting information from</param>
		/// <param name="colWidth">the column Width for the current node</param>
		/// <returns>if the evaluation is success or not</returns>
		protected bool EvaluateColumnWidthInformation(XPathNavigator nav ,out int colWidth)
		{
			colWidth = -1;
			string colWidthStr = nav.GetAttribute("cwd", "");

			if(!string.IsNullOrEmpty(colWidthStr))
			{
				int cw = System.Convert.ToInt32(colWidthStr);
				colWidth = cw;
			}

			return true;
		}

		internal int ColumnWidth;
		public MSTRXMLSubtitle()
		{

		}
	}
}
