using System;
using System.Xml.XPath;


namespace XmlProcessing
{
	/// <summary>
	/// Summary description for MSTRXMLTitle.
	/// </summary>
	internal class MSTRXMLTitle : MSTRXMLElement
	{
		/// <summary>
		/// TITLEROW starts at 1, so a default value of 0 is not a member.
		/// </summary>
		internal enum EnumLayoutPosition {TITLEROW = 1, TITLECOLUMN}


		internal MSTRXMLTitle(EnumLayoutPosition pos, bool applyTrim)
		{
			_span = 1;
			_isCustomGroup = false;
			_isMetric = false;
			_isDimensionalObject = false;

			_subtitles = null; //this array object will be initialized when hit an element

			_titlePosition = pos;
	       
			_applyTrim = applyTrim;
		}

		/// <summary>
		/// this is used for multiple/merged translation on titles.
		/// in case of getting title-subtitles, clone multiple times and 
		/// convert the cloned object to itself.
		/// </summary>
		/// <returns>title that's cloned at shallow level</returns>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		/// <summary>
		/// get title's property
		/// </summary>

		protected EnumLayoutPosition _titlePosition;
		internal EnumLayoutPosition Position
		{
			get{return _titlePosition;}
		}

		protected int _span;
		internal int Span
		{
			get{return _span;}
			set{_span = value;}
		}

		protected MSTRXMLSubtitle[] _subtitles;
		internal int NumberOfSubtitles
		{
			get{ return _subtitles == null ? 0 : _subtitles.Length;}
		}
		/// <summary>
		/// Returns null before any subtitles exist; an index beyond the array throws.
		/// </summary>
		internal MSTRXMLSubtitle Subtitles(int index)
		{
			if(_subtitles == null)
				return null;

			return _subtitles[index];
		}

		protected bool _isCustomGroup;
		internal bool IsCustomGroup
		{
			get{return _isCustomGroup;}
		}

		//column width is the autofit width of the excel cell
		//it's needed only for the title 
		// all data cells share the same column width
		protected int _columnWidth;
		internal int ColumnWidth
		{
			get{return _columnWidth;}
			set{_columnWidth = value;}
		}

		//is mericvalue
		protected bool _isMetric;
		internal bool IsMetric
		{
			get{return _isMetric;}
		}

		protected bool _isDimensionalObject;
		internal bool IsDimensionalObject
		{
			get{return _isDimensionalObject;}
		}


		/// <summary>
		/// create the collection of subtitles, the size is known after getting title property
		/// </summary>
		/// <param name="capacity">the number of items the collection can hold. it's the span</param>
		/// <returns>if the collection created successfully</returns>
		internal bool CreateSubtitlesCollection(int capacity)
		{
			try
			{
				_subtitles = new MSTRXMLSubtitle[capacity];
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// add each subtitle to the subtitles collection
		/// </summary>
		/// <param name="index">which item in the collection will be replaced by the given subtile</param>
		/// <param name="stl">the subtitle to be added</param>
		/// <returns>whether the subtitle has been added successfully</returns>
		internal bool AddSubtitle(int index, MSTRXMLSubtitle stl)
		{
			// Throws if CreateSubtitlesCollection has not run first or the index is outside its
			// capacity.
			_subtitles[index] = stl;
			return true;
		}

						

		/// <summary>
		/// evaluate a XMLElement node and get information from it
		/// </summary>
		/// <param name="elementNav">the node to be evaluated</param> 
		/// <returns>if the evaluation is success or not</returns>
		internal override bool Evaluate(XPathNavigator elementNav)
		{
			//get properties and iterate over all subtitles
			
			const string attrSpan = "spn";
			const string attrStyle = "class";
			const string attrType = "tp";

			//for subtitles
			const string stlXPath = ".//stl" ;
			const string attrName = "n";


			try
			{
				_value = elementNav.Value;

				string stringSpan = elementNav.GetAttribute(attrSpan, "");
				// "spn" is required: a missing or non-numeric value makes int.Parse throw and
				// Evaluate return false.
				_span = int.Parse(stringSpan);

				_styleName = elementNav.GetAttribute(attrStyle, "");

				stringSpan = elementNav.GetAttribute(attrType, "");
				if(!string.IsNullOrEmpty(stringSpan))
				{
					// Type codes are exclusive: "1" metric, "3" custom group, "4" dimensional
					// object; any other code leaves all three false.
					_isMetric = (stringSpan == "1");
					_isCustomGroup = (stringSpan == "3");
					_isDimensionalObject = (stringSpan == "4");
				}
													

				stringSpan = elementNav.GetAttribute("rfd", "");
				if(!string.IsNullOrEmpty(stringSpan))
				{
					_refID = int.Parse(stringSpan);
				}
													

				this.EvaluateColumnWidthInformation(elementNav, out _columnWidth);


				// ".//stl" matches every descendant subtitle, not just direct children.
				XPathNodeIterator iter = elementNav.Select(stlXPath);
				if(iter.Count > 0)
				{
					//initialize the collection, by default go with the most common situatuion
					_subtitles = new MSTRXMLSubtitle[iter.Count];
					XPathNavigator stlNavigator;
					int colWidth = 0;

					int count = 0;
					while(iter.MoveNext())
					{
						//get one subtitle
						stlNavigator = iter.Current;
						

						//COLUMN WIDTH CODE START
						this.EvaluateColumnWidthInformation(stlNavigator ,out colWidth);
						//COLUMN WIDTH CODE END


						stringSpan = stlNavigator.GetAttribute(attrName, "");

						// The evaluated subtitle is not kept; the stored copy gets only the "n"
						// name and column width, so its refID stays 0.
						MSTRXMLSubtitle stl = new MSTRXMLSubtitle();
						stl.Evaluate(stlNavigator);

						_subtitles[count] = new MSTRXMLSubtitle();
						_subtitles[count].Value = stringSpan;
						_subtitles[count].ColumnWidth = colWidth;
						
						count ++;
					}
				}

				return true;
			}
			catch(Exception exc)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "XmlProcessing.MSTRXMLTitle.Evaluate", exc.Message);
				return false;
			}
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
			// Returns -1 when there is no "cwd"; Convert.ToInt32 throws on non-numeric text.
			string colWidthStr = nav.GetAttribute("cwd", "");

			if(!string.IsNullOrEmpty(colWidthStr))
			{
				int cw = System.Convert.ToInt32(colWidthStr);
				colWidth = cw;
			}

			return true;
		}
	}
}
