using System;
namespace XmlProcessing
{
	/// <summary>
	/// Summary description for OutlineDef.
	/// </summary>
	internal class OutlineDef
	{
		private string  _valueForInsert;
		private bool	_isSubtotal;
		private int 	_insertRow;	
		private int 	_startOfRange;
		private int 	_spanOfGroupRange;
		private int 	_startOfTotalRange;
		private int 	_spanOfTotalRange;
		private int 	_columnPositionForValue;
		private int 	_columnSpanForInsert;
		private string 	_styleForInsert;
		private int 	_firstSubtotalRow;
		private int 	_firstSubtotalColumn;
		private int 	_depth;

		/// <summary>
		/// constructor 
		/// </summary>
		internal OutlineDef()
		{
			// -1 marks no insert row; the mixed, original and web-style filters test _insertRow >=
			// 0. The depth-only constructor sets it the same way.
			_insertRow = -1;
			_depth = 0;
		}

		/// <summary>
		/// constructor use depth
		/// </summary>
		/// <param name="depth">the item hierarchy depth in the excel worksheet mostly used for sub and grand total data items</param>
		internal OutlineDef(int depth)
		{
			//this is used for autogroup case
			_insertRow = -1;
			_depth = depth; 
		}
		
		/// <summary>
		/// get the insert row
		/// </summary>
		internal int InsertRow
		{
			get{return _insertRow;}
			set{_insertRow=value;}
		}

		/// <summary>
		/// the first subtotal definition has this value != 0, used for merge row headers
		/// </summary>
		internal int FirstSubtotalRow
		{
			get{return _firstSubtotalRow;}
			set{_firstSubtotalRow=value;}
		}

		/// <summary>
		/// the first subtotal definition has this value != 0, used for merge row headers
		/// </summary>
		internal int FirstSubtotalColumn
		{
			get{return _firstSubtotalColumn;}
			set{_firstSubtotalColumn=value;}
		}

		/// <summary>
		/// the start row of the group items for where the subtotal applies
		/// </summary>
		internal int StartOfRange
		{
			get{return _startOfRange;}
			set{_startOfRange=value;}
		}

		/// <summary>
		/// the span/height of the group items for where the subtotal applies
		/// </summary>
		internal int SpanOfGroupRange
		{
			get{return _spanOfGroupRange;}
			set{_spanOfGroupRange=value;}
		}

		/// <summary>
		/// the start row of the total row itself
		/// </summary>
		internal int StartOfTotalRange
		{
			get{return _startOfTotalRange;}
			set{_startOfTotalRange=value;}
		}

		/// <summary>
		/// the span/height of total row, usually 1 
		/// </summary>
		internal int SpanOfTotalRange
		{
			get{return _spanOfTotalRange;}
			set{_spanOfTotalRange=value;}
		}

		/// <summary>
		/// the start column (index) for the subtotal definition
		/// </summary>
		internal int ColumnPositionForValue
		{
			get{return _columnPositionForValue;}
			set{_columnPositionForValue=value;}
		}

		/// <summary>
		/// the span of a subtotal definition, whether it's a middle merged cell or something else.
		/// </summary>
		internal int ColumnSpanForInsert
		{
			get{return _columnSpanForInsert;}
			set{_columnSpanForInsert=value;}
		}

		/// <summary>
		/// what's the outline evrelor use to format the subtotal, usually it's blank
		/// </summary>
		internal string StyleForInsert
		{
			get{return _styleForInsert;}
			set{_styleForInsert=value;}
		}

		/// <summary>
		/// the value of the subtotal, usually a word, such as Tota or Average/Avg etc
		/// </summary>
		internal string ValueForInsert
		{
			get{return _valueForInsert;}
			set{_valueForInsert=value;}
		}

		/// <summary>
		/// the item hierarchy depth of the definition
		/// </summary>
		internal int Depth
		{
			get{return _depth;}
			set{_depth=value;}
		}

		/// <summary>
		/// subtotal or unkknown, which has nothing to do 
		/// </summary>
		internal bool IsSubtotal
		{
			get{return _isSubtotal;}
			set{_isSubtotal=value;}
		}

		/// <summary>
		/// for given outline definition type, generate the first row of headers for csv file, which contains the properties
		/// for a subtotal definition. 
		/// </summary>
		/// <param name="outlineDefFileType">the specific type the outline def file will be generated for, csv open will be different for each differnt type.</param>
		/// <returns>the csv formatted definition string</returns>
		internal string ToCSVHeaderString(Outline.EnumOutlineDefFileTypes outlineDefFileType)
		{
			string ol=""; 
			switch (outlineDefFileType)
			{
				case Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_ALL:
					ol = "IsSubtotal,InsertRow,StartOfRange,SpanOfGroupRange,StartOfTotalRange,SpanOfTotalRange,ColumnPositionForValue,ColumnSpanForInsert,FirstSubtotalRow,FirstSubtotalColumn,Depth,ValueForInsert,StyleForInsert";
					break;
				
				case Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_AUTO_GROUP_ONLY:
					ol = "StartOfRange,SpanOfGroupRange,StartOfTotalRange,SpanOfTotalRange,ColumnPositionForValue,ColumnSpanForInsert,StyleForInsert";
					break;

				case Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_MERGE_ROW_HEADERS:
					ol = "StartOfTotalRange,SpanOfTotalRange,ColumnPositionForValue,ColumnSpanForInsert";
					break;

				case Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_MIXED_SUBTOTALS:
					ol = "InsertRow,StartOfRange,SpanOfGroupRange,ColumnPositionForValue,ColumnSpanForInsert,FirstSubtotalRow,FirstSubtotalColumn,StyleForInsert";
					break;
				
				case Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_ORIGINAL:
					ol = "IsSubtotal,InsertRow,StartOfRange,SpanOfGroupRange,StartOfTotalRange,SpanOfTotalRange,ColumnPositionForValue,ColumnSpanForInsert,FirstSubtotalRow,FirstSubtotalColumn,Depth,StyleForInsert";
					break;
				
				case Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_WEB_STYLE:
					ol = "InsertRow,StartOfRange,SpanOfGroupRange,SpanOfTotalRange,ColumnPositionForValue,ColumnSpanForInsert,FirstSubtotalRow,FirstSubtotalColumn,StyleForInsert";
					break;
				default:
					BelraBex.Logger.WriteLogEntry("Display", 
						"Error", 
						"XmlProcessing.OutlineDef.ToCSVHeaderString",
						"Internal Error: Unexpected outline type");
				break;
			}
			return ol;
		}

		/// <summary>
		/// for given outline definition type, generate the subtotal definition rows for csv file, which contains the values
		/// defined in the properties for each subtotal definition. 
		/// </summary>
		/// <param name="outlineDefFileType">the specific type the outline def file will be generated for, csv open will be different for each differnt type.</param>
		/// <returns>the csv formatted definition string</returns>
		internal string ToCSVRowString(Outline.EnumOutlineDefFileTypes outlineDefFileType)
		{
			string ol="";
			switch (outlineDefFileType)
			{
				case Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_ALL:
					// No quoting: a comma inside the value or style text shifts later columns.
					ol = String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12}", 
						//no currency...ok
						this._isSubtotal==true?1:0, //primitive type 
						this._insertRow, 
						this._startOfRange,
						this._spanOfGroupRange,
						this._startOfTotalRange,
						this._spanOfTotalRange,
						this._columnPositionForValue,
						this._columnSpanForInsert,
						this._firstSubtotalRow,
						this._firstSubtotalColumn,
						this._depth,
						this._valueForInsert, //valueInsert, valueString
						this._styleForInsert //styleInsert, valueString
						);
					break;
				
				case Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_AUTO_GROUP_ONLY:
					// Skips definitions with no group rows and at most one total row, and writes
					// an empty string for them.
					if(_spanOfGroupRange > 0 || _spanOfTotalRange > 1 ) // other def with spanofgrouprange = 0 should be skipped
					{
						ol = String.Format("{0},{1},{2},{3},{4},{5},{6}",
							//no currency...ok
							this._startOfRange,
							this._spanOfGroupRange,
							this._startOfTotalRange,
							this._spanOfTotalRange,
							this._columnPositionForValue,
							this._columnSpanForInsert,
							this._styleForInsert //styleInsert, valueString
							);
					}
					else
					{
						ol = "";
					}
				break;

						
				case Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_MERGE_ROW_HEADERS:
					//this one will ignore row headers not merged.
					if(_spanOfTotalRange > 1 )
					{
						ol = String.Format("{0},{1},{2},{3}",
							//no currency...ok
							this._startOfTotalRange,
							this._spanOfTotalRange,
							this._columnPositionForValue,
							this._columnSpanForInsert
							);
					}
					else
					{
						ol = "";
					}
				break;

				case Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_MIXED_SUBTOTALS:
				{
					if(_insertRow >= 0 || _spanOfGroupRange >0 ) //we have a definition for subt line that grows from tittle out
					{

						ol = String.Format("{0},{1},{2},{3},{4},{5},{6},{7}",
							//no currency...ok
							this._insertRow, 
							this._startOfRange,
							this._spanOfGroupRange,
							this._columnPositionForValue,
							this._columnSpanForInsert,
							this._firstSubtotalRow,
							this._firstSubtotalColumn,
							this._styleForInsert //styleInsert, valueString
							);
					}
					else
					{
						ol = "";
					}
			    }
				break;
				
				case Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_ORIGINAL:
					// Several clauses repeat; the row is written when there is an insert row,
					// depth 1, a multi-row total or a group range.
					if(_insertRow >= 0 || _depth == 1 || _spanOfTotalRange > 1 || 
						_insertRow >= 0 || _spanOfTotalRange > 1 || (_insertRow >= 0 && _firstSubtotalColumn != 0) || _spanOfGroupRange > 0)
					{
						//does not export the insert valuestring
						ol = String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}", 
							//no currency...ok
							this._isSubtotal==true?1:0, //primitive type 
							this._insertRow, 
							this._startOfRange,
							this._spanOfGroupRange,
							this._startOfTotalRange,
							this._spanOfTotalRange,
							this._columnPositionForValue,
							this._columnSpanForInsert,
							this._firstSubtotalRow,
							this._firstSubtotalColumn,
							this._depth,
							this._styleForInsert //styleInsert, valueString
							);
					}
					else
					{
						ol = "";
					}
				break;
				
				case Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_WEB_STYLE:
					// The first clause already implies the second, so a row is written for an
					// insert row with a first subtotal column, a multi-row total, or any group
					// range.
					if((_insertRow >= 0 && _firstSubtotalRow != 0 && _firstSubtotalColumn != 0)
						|| (_insertRow >= 0 && _firstSubtotalColumn != 0 ) || _spanOfTotalRange > 1 || _spanOfGroupRange > 0)
					{
						//does not export the insert valuestring
						ol = String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}", 
							//no currency...ok
							this._insertRow, 
							this._startOfRange,
							this._spanOfGroupRange,
							this._spanOfTotalRange,
							this._columnPositionForValue,
							this._columnSpanForInsert,
							this._firstSubtotalRow,
							this._firstSubtotalColumn,
							this._styleForInsert //styleInsert, valueString
							);
					}
					else
					{
						ol = "";
					}
				break;
				default:
					// An unknown type is logged and an empty string is returned, the same result
					// as a filtered-out row.
					BelraBex.Logger.WriteLogEntry("Display", 
						"Error", 
						"XmlProcessing.OutlineDef.ToCSVRowString","Internal Error: Unexpected outline type");				
				break;
			}
			return ol;
		}
	}
}
