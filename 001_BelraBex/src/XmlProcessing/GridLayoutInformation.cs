/*
 * Turns grid XML, reached through an EVRELORGridXMLHelper, into DC_Array sections of CellRangeInfo
 * cells: column headers, row headers with their data cells, and titles, plus style definitions.
 * Callers set DisplaySettings and the option flags first. They then call LoadXMLFromFile, or
 * supply a helper through GridXMLInformer, before the instance Evaluate methods, because those
 * read both the helper and the settings. Each builder walks the XML with XPath iterators and
 * advances row and column counters. It writes value cells with SetElement and style-only cells
 * into StylesInformation. The flattened flag selects separate row-header and title builders, and
 * the regular row builder can also grow outline marker trees across fetches. Failures are logged
 * and reported as a false return.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Collections;
using System.Collections.Generic;
using System.Web.Services.Protocols;
using System.Security.Cryptography.X509Certificates;


using BelraBex;
using BelraBex.DataHelpers;

using MozartAddIn.EVRELORWebServices;

using TalriVos = TalriVo;


namespace XmlProcessing
{
	using DisplayComponents;

	/// <summary>
	/// Holds one loaded grid and the flags that steer how its XML is laid out; state set by the
	/// properties and LoadXMLFromFile is shared by every builder below.
	/// </summary>
	class GridLayoutInformation
	{
		/// <summary>
		/// Source of every navigator, count and layout value the builders use; it is either created
		/// by LoadXMLFromFile or set through GridXMLInformer, and every instance Evaluate method
		/// depends on it.
		/// </summary>
		protected EVRELORGridXMLHelper _gridXMLHelper;
		/// <summary>
		/// Copied from the helper by LoadXMLFromFile; used as the merge flag by the title builders
		/// and the flattened row builder, and stored on new outline trees as _mergedRows.
		/// </summary>
		protected bool _mergeCells;
		/// <summary>
		/// Copied from the helper by LoadXMLFromFile; decides whether EvaluateColumnHeaders writes
		/// each header as one spanning cell or as one cell per spanned column.
		/// </summary>
		protected bool _mergeColumns;
		/// <summary>
		/// Starts true, but LoadXMLFromFile replaces it with the helper's DisplayAttributeForms, so
		/// a value set through OptionShowAttributeForms before loading does not survive the load.
		/// </summary>
		protected bool _optionShowAttributeForms;
		/// <summary>
		/// Selects the flattened builders and removes the row-title padding under column headers;
		/// it is pushed to a newly created helper in LoadXMLFromFile, so it must be set before that
		/// call to reach the helper.
		/// </summary>
		protected bool _optionFlattened;

		/// <summary>
		/// Handed out only as an enumerator through EventMarkersEnumerator.
		/// </summary>
		protected System.Collections.Generic.List<EventMarker> _eventMarkers;
		/// <summary>
		/// Read by the header and title builders for overlap resolution and title visibility;
		/// LoadXMLFromFile takes it from the settings or from an already present helper.
		/// </summary>
		protected BelraBex.GridLayoutOptions _layoutOptions;
		/// <summary>
		/// Holds trimming, date-time formatting, header-description and outline settings read
		/// throughout, so it must be set before LoadXMLFromFile builds a helper and before any
		/// builder runs.
		/// </summary>
		protected DisplaySettings _displaySettings;
        

		/// <summary>
		/// Leaves the helper, settings and layout options null; they come later from the
		/// DisplaySettings setter and from LoadXMLFromFile or GridXMLInformer.
		/// </summary>
		internal GridLayoutInformation()
		{
			_optionShowAttributeForms = true;
			_optionFlattened = false;
			_eventMarkers = new System.Collections.Generic.List<EventMarker>();
		}

		internal DisplaySettings DisplaySettings
		{
			set { _displaySettings = value; }
		}

		/// <summary>
		/// Returns a new enumerator over the live list; as with any List&lt;T&gt; enumerator,
		/// changing the list while enumerating makes the next MoveNext throw.
		/// </summary>
		internal System.Collections.Generic.IEnumerator<EventMarker> EventMarkersEnumerator
		{
			get 
			{
				return _eventMarkers.GetEnumerator();
			}
		}

		internal BelraBex.GridLayoutOptions LayoutOptions
		{
			get { return _layoutOptions; }
			set { _layoutOptions = value; }
		}

		internal bool OptionShowAttributeForms
		{
			set { _optionShowAttributeForms = value; }
		}

		internal bool OptionFlattened
		{
			set { _optionFlattened = value; }
		}

		/// <summary>
		/// Setting a helper here before LoadXMLFromFile makes that call skip reading the file and
		/// only copy layout options and flags from this helper.
		/// </summary>
		internal EVRELORGridXMLHelper GridXMLInformer
		{
			get { return _gridXMLHelper; }
			set { _gridXMLHelper = value; }
		}

		#region internal methods

		/// <summary>
		/// With no helper yet, builds one from the display settings, applies the flattened flag and
		/// loads the file; with an existing helper the file name is ignored. Either way the merge
		/// and attribute-form flags are then copied from the helper. Any exception, including one
		/// from null DisplaySettings when a helper must be built, is logged and gives false.
		/// </summary>
		internal bool LoadXMLFromFile(string fileName)
		{
			Boolean retVal = true;

			try
			{
				if (_gridXMLHelper == null)
				{
					CreateXMLHelper(_displaySettings);
					this._layoutOptions = _displaySettings.LayoutOptions;

					// Flattened is assigned before the load call so it is already in place when
					// the helper reads the file.
					this._gridXMLHelper.Flattened = _optionFlattened;
					_gridXMLHelper.LoadXMLFromFile(fileName, _displaySettings);
				}
				else
				{
					this._layoutOptions = _gridXMLHelper.LayoutOptions;
				}

				// These copies run on both paths, so after a successful call the fields match the
				// helper actually in use.
				_mergeCells = _gridXMLHelper.MergeCells;
				_mergeColumns = _gridXMLHelper.MergeColumns;
				_optionShowAttributeForms = _gridXMLHelper.DisplayAttributeForms;
				
				retVal = true;
			}
			catch(Exception exc)
			{
				Logger.WriteLogEntry("Display", "Error", "XmlProcessing.GridLayoutInformation.LoadXMLFromFile",
					String.Format("Error loading XML file '{0}': ", exc.Message));
				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// Fills a grid of NumberRowsFor(COLUMNHEADERS) rows by NumberOfRetrievedColumns columns
		/// from the ch rows under the first chs node, one ch per output row, placing each h header
		/// at the next free column and recording column widths. It returns true with an empty array
		/// when there are no ch rows, and false with a possibly partial array after a logged
		/// exception.
		/// </summary>
		internal bool EvaluateColumnHeaders(out DC_Array columnHeaderSection)
		{
			Boolean retVal = true;

			Object missing = System.Reflection.Missing.Value;
			
			XPathNavigator tempNodeColsCol, colCol, columnTitlesNavigator, headerNav;
			XPathNodeIterator columnTitleIterator, headerIterator;
			String columnHeaderTitlesXPath = ".//chs";
			String columnHeaderXPath = ".//ch";
			String columnTitleXPath = "h";
			String optimalWidthTitle;

			MSTRXMLHeader header;

			int posRow = 0;
			int posCol = 0;
			int numberOfRows = 0;
			bool isTemplateNode = false;
			XPathNavigator tempNodeLayout;
			// True when row titles need more rows than column titles; it forces the padding under
			// the last header row even without an EXTRAROW or BOTH overlap resolution.
			bool mergedCols = _gridXMLHelper.NumberRowsFor(EnumLayoutType.ROWTITLES) > _gridXMLHelper.NumberRowsFor(EnumLayoutType.COLUMNTITLES);
			
			columnHeaderSection = null;

			try
			{
				// the current grid does not provide any NameSpaces therefore we must create a linked list manually:
				// CL determines the overall number of rows according to the desired layoutbehavior of a title,
				// therefore queried NumberRowsFor(ColTitles) is not the just the amount of columns

				if (this._gridXMLHelper == null)
					return false;

				tempNodeLayout = this._gridXMLHelper.GridNavigator;

				numberOfRows = this._gridXMLHelper.NumberRowsFor(EnumLayoutType.COLUMNHEADERS);

				int columnTitlesWidth = (this._optionFlattened ? 0 : this._gridXMLHelper.DepthOf(EnumLayoutType.ROWTITLES));

				columnHeaderSection = new DC_Array(numberOfRows, this._gridXMLHelper.NumberOfRetrievedColumns, _displaySettings.TrimWhitespace);

				tempNodeColsCol = tempNodeLayout.SelectSingleNode(columnHeaderTitlesXPath);
				columnTitleIterator = tempNodeColsCol.Select(columnHeaderXPath);

				// The freshly sized array is returned empty, and the caller receives this as
				// success.
				if (columnTitleIterator.Count == 0)
					return true;

				// areaHeight is how many style-only rows are stacked under each cell of the last
				// header row. It stays 0 for flattened output or hidden row titles; otherwise it
				// is NumberRowsFor(ROWTITLES) when mergedCols holds or the overlap resolution is
				// EXTRAROW or BOTH.
				int areaHeight = 0;
				if (!_optionFlattened && _layoutOptions.GetShowTitles(BelraBex.GridLayoutOptions.EnumTitleOptions.SHOW_ROWTITLES))
				{
					if (mergedCols || (_layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRAROW || _layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.BOTH))
					{
						areaHeight = this._gridXMLHelper.NumberRowsFor(EnumLayoutType.ROWTITLES);
					}
				}

				posRow = 0;
				int numRow = 0;
				bool isLastRow = false;
				int previousNumberCols = -1;
				while (columnTitleIterator.MoveNext())
				{
					colCol = columnTitleIterator.Current;
					// Count is the total number of ch rows, so this is true only for the final
					// row.
					isLastRow = (numRow == columnTitleIterator.Count - 1);

					isTemplateNode = false;
					try
					{
						// Width lookup order: the cwd attribute of the row's t node, else the cwd
						// of an stl under it, else -1. int.Parse throws on a missing attribute
						// because GetAttribute returns an empty string, and that throw is what
						// drives the fallbacks.
						previousNumberCols = -1;
						tempNodeLayout = colCol.SelectSingleNode(".//t");

						try
						{
							previousNumberCols = int.Parse(tempNodeLayout.GetAttribute("cwd", String.Empty));
						}
						catch
						{
							try
							{
								XPathNavigator optimalWidthNav = tempNodeLayout.SelectSingleNode(".//stl");
								previousNumberCols = int.Parse(optimalWidthNav.GetAttribute("cwd", String.Empty));
							}
							catch
							{
								previousNumberCols = -1;
							}
						}

						// A tp value of "1" marks a row whose widths come from
						// GetMetricColumnWidth for each header instead of from the single cwd
						// value.
						optimalWidthTitle = tempNodeLayout.GetAttribute("tp", String.Empty);
						isTemplateNode = (optimalWidthTitle != null && optimalWidthTitle.Length > 0 && optimalWidthTitle == "1");

					}
					catch (Exception exc)
					{
						// A failure here, such as a row with no t node, is only logged; the row is
						// still laid out, with isTemplateNode false and the width -1.
						Logger.WriteLogEntry("Miscellaneous", "Error", "XmlProcessing.GridLayoutInformation.EvaluateColumnHeaders", exc.Message);
					}
					headerIterator = colCol.Select(columnTitleXPath);
					posCol = 0;

					while (headerIterator.MoveNext())
					{
						headerNav = headerIterator.Current;
						
						header = new MSTRXMLHeader(_displaySettings.TrimWhitespace);
						header.ApplyDateTimeFormatting = _displaySettings.ApplyDateTimeFormatting;

						header.Evaluate(headerNav);
						
						CellRangeInfo cellRange = new CellRangeInfo(posRow, posCol, header);
						// Merge follows _mergeColumns here, not the mergeCells value that the row
						// header builder computes.
						cellRange.Merge = _mergeColumns;

						if (_displaySettings.GridShowHeaderDescriptions == true && header.IsMetric)
						{
							String evrelorObjID, gridValueIndex;

							_gridXMLHelper.GetObjectID(header.ReferenceID, out evrelorObjID, out gridValueIndex);

							if(evrelorObjID!=null)
							{
								string hdrInfo = _gridXMLHelper.GetHeaderInfo(evrelorObjID);
								cellRange.Comment = hdrInfo;
							}
						}


						// A merged header contributes only its style through StylesInformation; no
						// value cell is written at this position.
						if (header.MergedHeader)
						{
							columnHeaderSection.StylesInformation.Add(cellRange);
						}
						else
						{
							// With merging on, one cell carries the header's full span. Otherwise
							// ColSpan separate one-column cells get the same value, so ColSpan 3
							// at posCol 2 fills columns 2, 3 and 4. After that loop cellRange is
							// the last of these cells, with ColumnSpan 1, and the width and
							// padding steps below use it.
							if (_mergeColumns)
							{
								columnHeaderSection.SetElement(posRow, posCol, cellRange, true);
							}
							else
							{
								int currentRow = 0;

								for (int r = 0; r < header.ColSpan; r++)
								{
									currentRow = posCol + r;
									cellRange = new CellRangeInfo(posRow, currentRow, header);
									cellRange.Merge = false;
									cellRange.ColumnSpan = 1;
									if (_displaySettings.TrimWhitespace)
									{
										String strHeaderValue = header.Value.ToString();
										String tmpValue = strHeaderValue.Trim();
										cellRange.Value = tmpValue;
									}
									else
										cellRange.Value = header.Value;

									columnHeaderSection.SetElement(posRow, currentRow, cellRange, true);
								}
								
							}
						}

						// Template rows size each spanned column from GetMetricColumnWidth, keyed
						// by the header text. The first character is removed for data types 3 and
						// 11, and for 1, 8 and 9 only when date-time formatting is off. Other rows
						// give only the first column the row's cwd width, which may be -1.
						if (isTemplateNode)
						{
							int columnWidth;
							string tmpHeaderValue = header.Value.ToString();

							// try to remove prefixes for types:
							// this is a bit hacky and can't handle all internationalized issues, but it is easy for binary types (prefixes: #,$)
							if (tmpHeaderValue != null && tmpHeaderValue.Length > 0)
							{
								switch (header.DataType)
								{
									case 3: // double
									case 11: // Real
										tmpHeaderValue = tmpHeaderValue.Remove(0, 1);
										break;
									case 1: // char
									case 8: // Date
									case 9: // time
										if (!_displaySettings.ApplyDateTimeFormatting)
											tmpHeaderValue = tmpHeaderValue.Remove(0, 1);
										break;
									default:
										break;
								}

								
							}
							_gridXMLHelper.GetMetricColumnWidth(tmpHeaderValue, out columnWidth);

							for (int r = 0; r < cellRange.ColumnSpan; r++)
								columnHeaderSection.SetColumnWidth(posCol + r, columnWidth);
						}
						else 
							columnHeaderSection.SetColumnWidth(posCol, previousNumberCols);

						// For the last header row only, areaHeight style-only cells are stacked
						// below the cell. For example, areaHeight 2 under a cell at row 1, column
						// 3 adds cells at (2,3) and (3,3) with its style and no assigned value.
						if (isLastRow)
						{
							for (int r=1; r<=areaHeight; r++)
							{
								CellRangeInfo ci = new CellRangeInfo();
								ci.Row = cellRange.Row + r;
								ci.Column = cellRange.Column;
								ci.RowSpan = 1;
								ci.ColumnSpan = 1;
								ci.StyleName = cellRange.StyleName;

								columnHeaderSection.SetElement(cellRange.Row + r, cellRange.Column, ci, true);
							}
						}

						// A span of zero or less still advances one column, so posCol always moves
						// forward.
						posCol += header.ColSpan>0 ? header.ColSpan : 1;
						
					}

					posRow++;
					posCol = 0;
					numRow ++;
				}
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Display", "Error", "XmlProcessing.GridLayoutInformation.EvaluateColumnHeaders",exc.Message);
				retVal = false;
			}
			return retVal;

		}

		/// <summary>
		/// Sends the work to the flattened or the regular row builder. The page header rows are
		/// taken off the fetch row offset before the regular builder runs. The result of the
		/// builder that ran is returned to the caller.
		/// </summary>
		internal bool EvaluateRowHeaders(int fetchOffsetRow, int fetchOffsetColumn, int rowsForPageHeader, 
			bool seperateFetches,
			out DC_Array rowHeaderSection, out DC_Array dataSection, 
			out List<int> subtotalRows,
			ref OutlineMarkerTree root, ref OutlineMarkerTree mixed)
		{
			// Example: fetchOffsetRow 50 with 3 page header rows gives 47. The regular builder
			// adds this offset to local row indexes for outline rows and subtotal rows.
			int fetchOffsetRowPH = fetchOffsetRow - rowsForPageHeader;
			int fetchOffsetColumnPH = fetchOffsetColumn;

			// Merging is off whenever outline mode is on in either the helper or the settings;
			// otherwise it is on only for non-flattened output whose helper asks for merged cells.
			// The flattened builder ignores this value and uses _mergeCells.
			bool mergeCells = (this._gridXMLHelper.OutlineMode || this._displaySettings.OutlineMode) 
									? false
									: (!_optionFlattened && this._gridXMLHelper.MergeCells);
			Boolean retVal;
			// The flattened path takes no offsets and leaves both outline trees as they were
			// passed in.
			if (_optionFlattened)
			{
				retVal = EvaluateRowHeadersFlattened(out rowHeaderSection, out dataSection, out subtotalRows);
			}
			else
			{
				retVal = EvaluateRowHeadersRegular(
					fetchOffsetRowPH, fetchOffsetColumnPH, 
					rowsForPageHeader,
					mergeCells, 
					seperateFetches,
					out rowHeaderSection, 
					out dataSection,
					out subtotalRows,
					ref root, ref mixed);
			}

			return retVal;
		}

		/// <summary>
		/// Builds the row header section and the data section from the rw rows under the first rh
		/// node. The row header section is TotalColumns minus TotalColumnsInData wide, or null when
		/// that is 0 or less. Each child named h becomes a header cell, and every other child
		/// becomes a data cell. With more than one row header, outline paths go into the root and
		/// mixed trees; otherwise subtotal rows are listed with the fetch offset.
		/// </summary>
		private bool EvaluateRowHeadersRegular(int fetchOffsetRow, int fetchOffsetColumn, 
            int rowsForPageHeader,
			bool mergeCells,
			bool seperateFetches,
			out DC_Array rowHeaderSection, 
			out DC_Array dataSection,
			out List<int> subtotalRows,
			ref OutlineMarkerTree rootOutline,
			ref OutlineMarkerTree mixedOutline)
		{
			Object missing = System.Reflection.Missing.Value;

			Boolean retVal = true;

			String rowHeaderXPath = ".//rh";
			String rowXPath = ".//rw";
			String rowTitleXPath = "h";

			MSTRXMLHeader element = null;
			MSTRXMLData data;

			XPathNavigator rowsRowTitleNavigator, rowTitleNavigator, headerNav;
			XPathNodeIterator rowTitleIterator = null;
			XPathNodeIterator dataIterator;

			XPathNavigator tempNodeLayout = null;

			subtotalRows = new List<int>();

			// initialize
			dataSection = null;
			rowHeaderSection = null;

			// the current grid does not provide any NameSpaces therefore we must create a linked list manually:
			// CL determines the overall number of rows according to the desired layoutbehavior of a title,
			// therefore queried NumberRowsFor(ColTitles) is not the just the amount of columns

			if (this._gridXMLHelper == null)
				return false;

			tempNodeLayout = this._gridXMLHelper.GridNavigator;
			
			int numberOfRowHeaders = this._gridXMLHelper.NumberOfRowHeaders;
			bool brainOutlineMode = this._displaySettings.OutlineMode
									|| this._displaySettings.PresentAs == EnumPresentAs.PRESENTAS_OUTLINE_MODE; // Interactive mode is checked
			bool brainAutoGroup = this._displaySettings.AutoGroup;
			
			// Only create a Outline Tree if there are more than 1 Row Header
			bool hasBrainOutlineTree = this._gridXMLHelper.NumberOfRowHeaders > 1;
			bool loadDataInTree = false;
			// With one row header both trees are cleared. A separate fetch or a missing root
			// starts new empty root and mixed trees sized to the header count. Otherwise the trees
			// passed in are kept, and loadDataInTree marks that the first path added in this call
			// is loaded into them.
			if (!hasBrainOutlineTree)
			{
				rootOutline = null;
				mixedOutline = null;
			}
			else if(seperateFetches || rootOutline== null)
			{
				rootOutline = new OutlineMarkerTree();
				rootOutline.IsRoot = true;
				rootOutline._nodeDepth = numberOfRowHeaders;
				rootOutline._mergedRows = _mergeCells;

				mixedOutline = new OutlineMarkerTree();
				mixedOutline.IsRoot = true;
				mixedOutline._nodeDepth = numberOfRowHeaders;
				mixedOutline._mergedRows = _mergeCells;
			}
			else
			{
				// data [rootOutline and mixedOutline] are loaded when active fetch is true
				loadDataInTree = true;
			}

			// One slot per row header depth, indexed by Depth - 1, holding the pending path node
			// for that depth until the row's path is added.
			List<OutlineMarkerTree> headerNodes = null;
			
			bool addPath = false;

			// A failure here is only logged; rowTitleIterator then stays null, the loop below
			// throws into the outer catch, and the call returns false.
			try
			{
				rowsRowTitleNavigator = tempNodeLayout.SelectSingleNode(rowHeaderXPath);
				rowTitleIterator = rowsRowTitleNavigator.Select(rowXPath);
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "XmlProcessing.GridLayoutInformation.EvaluateRowHeadersRegular",exc.Message);
			}
			try
			{
				int dataWidth = _gridXMLHelper.TotalColumns - _gridXMLHelper.TotalColumnsInData;
			
				// create main section for partial column header
				if(dataWidth>0)
					rowHeaderSection = new DC_Array(
						_gridXMLHelper.NumberOfRetrievedRows,
						dataWidth,
						_displaySettings.TrimWhitespace);

				// The data section is always created, TotalColumnsInData wide, with trimming off
				// whatever the settings say.
				dataSection = new DC_Array(
					_gridXMLHelper.NumberOfRetrievedRows,
					_gridXMLHelper.TotalColumnsInData, false);

				int posRowP2 = 0; // P2: partial row header section 2
				int posColP2 = 0;
				int posRowDataP2 = 0;
				int posColDataP2 = 0;
				int subtotalRowHeaderCount = 0;

				// Setup an OutlineTreeMarker, which is kept up to date and used to add 
				// _outline markers when the page is displayed:

				if (hasBrainOutlineTree)
				{
					headerNodes = new List<OutlineMarkerTree>(numberOfRowHeaders);
					for (int j = 0; j < numberOfRowHeaders; j++)
						headerNodes.Add(null);
				}

				// ValueOfAttribute, referenceID and gridHeaderDepth persist across rows;
				// referenceID -1 means no header has been seen yet in this call.
				String ValueOfAttribute = String.Empty;
				int referenceID = -1;
				int prevRowHeaderDepth = 0;
				int gridHeaderDepth = 0;


				while (rowTitleIterator.MoveNext())
				{
					// Reset for every row, so the first header of each row is compared against
					// depth 0 and always jumps to its mapped column.
					int maxDepthOfRows = 0;
					rowTitleNavigator = rowTitleIterator.Current;
			

					dataIterator = rowTitleNavigator.SelectChildren(XPathNodeType.All);
					posColP2 = 0;
					posColDataP2 = 0;

					ValueOfAttribute = String.Empty;


					// first iterate through the header section of the row
					int i = 0;
				
					while (dataIterator.MoveNext())
					{
                        var rowTemplateNavigator = dataIterator.Current;

                        if (rowTemplateNavigator.Name == rowTitleXPath)
						{
                            element = new MSTRXMLHeader(_displaySettings.TrimWhitespace);
							element.ApplyDateTimeFormatting = _displaySettings.ApplyDateTimeFormatting;

							element.Evaluate(rowTemplateNavigator);

							if (referenceID == -1)
							{
								referenceID = element.ReferenceID;
							}

							if (ValueOfAttribute.Length == 0)
							{
								ValueOfAttribute = element.Value.ToString();
							}

							// A header at a new depth jumps to GetRowTitleDepthToColumn(depth),
							// and another header at the same depth takes the following column. For
							// example, if depth 2 maps to column 2, two depth-2 headers in a row
							// land in columns 2 and 3. A depth at or above MaxDepthOfRows always
							// counts as a repeat and just advances one column.
							prevRowHeaderDepth = element.Depth;
							if (prevRowHeaderDepth >= this._gridXMLHelper.MaxDepthOfRows())
							{
								maxDepthOfRows = prevRowHeaderDepth;
							}
							if (maxDepthOfRows != prevRowHeaderDepth)
							{
								maxDepthOfRows = prevRowHeaderDepth;
								posColP2 = this._gridXMLHelper.GetRowTitleDepthToColumn(prevRowHeaderDepth);
							}
							else
							{
								posColP2++;
							}

							CellRangeInfo cellRange = new CellRangeInfo(posRowP2, posColP2, element);
							cellRange.Merge = mergeCells;
							
							String evrelorObjID, gridValueIndex;
							if(_displaySettings.GridShowHeaderDescriptions == true && element.IsMetric)
							{
								_gridXMLHelper.GetObjectID(element.ReferenceID, out evrelorObjID, out gridValueIndex);

								if(evrelorObjID!=null)
								{
									string hdrInfo = _gridXMLHelper.GetHeaderInfo(evrelorObjID);
									cellRange.Comment = hdrInfo;
								}
							}
							
							// Patch for metric values displayed over two columns
							int requiredNoCol = _gridXMLHelper.MaxDepthOfRows() - 1; 
							int offsetNoCol = requiredNoCol - prevRowHeaderDepth;
							// A subtotal shallower than the deepest level has offsetNoCol =
							// MaxDepthOfRows - 1 - Depth. Its cell is cut to one column, and blank
							// copies with its style fill columns to the right: first up to
							// bodyWidth - offsetNoCol of them, then up to offsetNoCol over the
							// same positions. Example: MaxDepthOfRows 4, depth 1 and bodyWidth 5
							// give offsetNoCol 2 and blanks at posColP2 + 1 to + 3.
							if (element.IsSubtotal && offsetNoCol > 0)
							{
								int bodyWidth = _gridXMLHelper.TotalColumns - _gridXMLHelper.TotalColumnsInData;
								cellRange.ColumnSpan = 1;
								for (int offsetScale = 1; offsetScale <= bodyWidth - offsetNoCol; offsetScale++)
								{
									CellRangeInfo offsetRange = new CellRangeInfo(cellRange);
									offsetRange.Value = String.Empty;
									offsetRange.ColumnSpan = 1;
									offsetRange.Column = cellRange.Column + offsetScale;
									
									int updatedOffsetCoord = posColP2 + offsetScale;
									rowHeaderSection.SetElement(posRowP2, updatedOffsetCoord, offsetRange, true);
								}

								for (int offsetScale = 1; offsetScale <= offsetNoCol; offsetScale++)
								{
									CellRangeInfo offsetRange = new CellRangeInfo(cellRange);
									offsetRange.Value = String.Empty;
									offsetRange.ColumnSpan = 1;
									offsetRange.Column = cellRange.Column + offsetScale;
									
									int updatedOffsetCoord = posColP2 + offsetScale;
									rowHeaderSection.SetElement(posRowP2, updatedOffsetCoord, offsetRange, true);
								}
							}

							// The same three cases as in the column headers, but along rows: style
							// only for merged headers, one spanning cell when merging, or RowSpan
							// one-row cells running down from posRowP2.
							if (element.MergedHeader)
							{
								rowHeaderSection.StylesInformation.Add(cellRange);
							}
							else
							{
								if (mergeCells)
								{
									rowHeaderSection.SetElement(posRowP2, posColP2, cellRange, true);
								}
								else
								{
									int currentPos = 0;

									for (int r = 0; r < element.RowSpan; r++)
									{
										currentPos = posRowP2 + r;
										cellRange = new CellRangeInfo(currentPos, posColP2, element);
										cellRange.Merge = mergeCells;
										cellRange.RowSpan = 1;

										if (_displaySettings.TrimWhitespace)
										{
											String strElementValue = element.Value.ToString();
											String tmpValue = strElementValue.Trim();
											cellRange.Value = tmpValue;
							
										}
										else
											cellRange.Value = element.Value;


										// if the grid uses additional styles for table banding following is necessary
										if (_gridXMLHelper.BandingOption == false)
											rowHeaderSection.SetElement( currentPos, posColP2, cellRange, true );
										else
										{
											// in this case FillStyle.Value must be a valid Array string: {return,}
											rowHeaderSection.SetToValueArray( currentPos, posColP2, cellRange);
											
										}
									}
								}
							}
							
							// Outline bookkeeping for this header. gridHeaderDepth is the start
							// column of the next deeper level, and it keeps an earlier value when
							// this header is at the deepest level. After the branches below,
							// ValueOfAttribute always holds this header's EIValue text.
							if (hasBrainOutlineTree)
							{
								int nextRowDepth = prevRowHeaderDepth + 1;
								if (nextRowDepth < _gridXMLHelper.MaxDepthOfRows())
								{
									gridHeaderDepth = _gridXMLHelper.GetRowTitleDepthToColumn(nextRowDepth);
								}

								bool isRowHeaderAdvanced = (referenceID != element.ReferenceID 
									|| element.IsSubtotal);

								if(isRowHeaderAdvanced)
								{
									ValueOfAttribute = element.EIValue.ToString();
									referenceID = element.ReferenceID;
								}
								else if (ValueOfAttribute.Equals(element.EIValue.ToString()) == false)
								{
									ValueOfAttribute = element.EIValue.ToString();
								}

								bool isMarkerRowHeaderNode = false;
								// True when this header sits in the column just before the next
								// level starts, that is, in the last column of its level; if the
								// next level starts at column 3, posColP2 must be 2.
								bool isDepthFlushedWithGrid = posColP2 == gridHeaderDepth - 1;

								// Only the first subtotal header of a row becomes a marker, since
								// subtotalRowHeaderCount is reset only after the row's path is
								// added. Other headers need isDepthFlushedWithGrid and a depth
								// below MaxDepthOfRows.
								if (element.IsSubtotal)
								{
									isMarkerRowHeaderNode = subtotalRowHeaderCount < 1;
								}
								else
								{
									int maxDepthRows = _gridXMLHelper.MaxDepthOfRows();
									isMarkerRowHeaderNode = isDepthFlushedWithGrid && prevRowHeaderDepth < maxDepthRows;
								}

								if (isMarkerRowHeaderNode)
								{
									// Each marker becomes a path node stored in the slot for its
									// depth, replacing any earlier node of that depth; the trees
									// receive the row's nodes only after all its cells are read.
									OutlineMarkerTree path = new OutlineMarkerTree();

									int columnSpan = _gridXMLHelper.GetRowHeaderColumnCount(element.Depth - 1);

									path._nodeDepth = numberOfRowHeaders - element.Depth; // this corresponds to the levels being present
									path._elementDepth = element.Depth;	// this corresponds to the levels being represented

									int customGroupLevel = -1;
									bool isCustomGroupHeader = _gridXMLHelper.IsRowHeaderCustomGroup(element.Depth - 1, out customGroupLevel);

									// Start column arithmetic: a normal header at posColP2 2 whose
									// level spans 2 columns gets 2 + 1 - 2 + 1 = 2, while a
									// subtotal or custom-group header at posColP2 2 gets 3.
									if(element.IsSubtotal || isCustomGroupHeader)
										path._columnStartPosition = posColP2 + 1;	// ColumnStartPosition should be right next column for subtotals
									else
										path._columnStartPosition = posColP2 + 1 - columnSpan + 1; // ColumnStartPosition in grid-coord.

									// Adding fetchOffsetRow turns the local row into a row of the
									// whole result; for example, local row 5 with offset 47 gives
									// 52.
									path._ogRowID = posRowP2 + fetchOffsetRow;
									path._ogRowSpan = element.RowSpan;
									path._value = ValueOfAttribute;

									if (isCustomGroupHeader)
									{
										path._columnSpan = 1;			// ColumnSpan should always be 1 for subtotals as well all node levels
										path._elementDepth = customGroupLevel;
									}
									else
										path._columnSpan = columnSpan;	// ColumnSpan should be spanning multiple columns for usual nodes

									path._style = element.StyleName;
									path._isSubtotal = element.IsSubtotal;

									subtotalRowHeaderCount = element.IsSubtotal ? subtotalRowHeaderCount + 1 : subtotalRowHeaderCount;
									
									headerNodes[element.Depth - 1] = path;
									addPath = true;
                                    // Clearing it lets the next header in the row refill it from
                                    // its own Value before the EIValue update.
                                    ValueOfAttribute = string.Empty;
                                }

								referenceID = element.ReferenceID;

							}
							else if (element.IsSubtotal)
							{
								// Without an outline tree, subtotals are reported as row numbers
								// offset by fetchOffsetRow. With a tree they are only flagged on
								// path nodes, and subtotalRows stays empty.
								int row = posRowP2 + fetchOffsetRow;
								subtotalRows.Add(row);
							}
							
							// Apply Width for RowTitle attribute
							int _maxDepthOfRows = _gridXMLHelper.MaxDepthOfRows() - 1;
							// Padding for the deepest row title level applies when column titles
							// are shown and either they take more columns than row titles or the
							// overlap resolution is EXTRACOLUMN or BOTH. In that case
							// DepthOf(COLUMNTITLES) blank copies of the cell, with its style, go
							// in the columns to its right.
							bool hasColumnTitles = _gridXMLHelper.NumberColumnsFor(EnumLayoutType.COLUMNTITLES) > _gridXMLHelper.NumberColumnsFor(EnumLayoutType.ROWTITLES);
							if (rowTemplateNavigator.Name == rowTitleXPath && prevRowHeaderDepth == _maxDepthOfRows 
								&& _layoutOptions.GetShowTitles(BelraBex.GridLayoutOptions.EnumTitleOptions.SHOW_COLUMNTITLES)
								&& (hasColumnTitles
								|| _layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRACOLUMN || _layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.BOTH))
							{
								int overlapColumns = _gridXMLHelper.DepthOf(EnumLayoutType.COLUMNTITLES);
								if (overlapColumns > 0)
								{
									for (int scale = 1; scale <= overlapColumns; scale++)
									{
										CellRangeInfo tempInfo = new CellRangeInfo(cellRange);
										tempInfo.Value = String.Empty;
										tempInfo.Column = cellRange.Column + scale;
										tempInfo.ColumnSpan = 1;
										rowHeaderSection.SetElement(tempInfo.Row, tempInfo.Column, tempInfo, true);
									}
								}
							}
						}
						else
						{
							// Every child not named h is a data cell at the next data column; the
							// data row advances in step with the header row.
							data = new MSTRXMLData(_displaySettings.TrimWhitespace);
							data.ApplyDateTimeFormatting = _displaySettings.ApplyDateTimeFormatting;

							data.Evaluate(rowTemplateNavigator);
							CellRangeInfo cellRange = new CellRangeInfo(posRowDataP2, posColDataP2, data);
							cellRange.Merge = mergeCells;

							dataSection.SetElement(posRowDataP2, posColDataP2, cellRange, true);

							posColDataP2++;
						} // else

						i++;
					}
					// New Outline Node Entry

					if(hasBrainOutlineTree & addPath)
					{
						// A row that produced at least one marker adds its pending nodes as one
						// path to both the root tree and the mixed tree. Only the first such path
						// in a call that reuses passed-in trees is added with loadDataInTree true.
						if (loadDataInTree)
						{
							rootOutline.AddPath(rootOutline, headerNodes, loadDataInTree);
							// add data to mixed structure
							mixedOutline.AddPathForMixed(rootOutline, headerNodes, loadDataInTree); 

							loadDataInTree = false;
						}
						else
						{
							rootOutline.AddPath(rootOutline, headerNodes, false);
							mixedOutline.AddPathForMixed(rootOutline, headerNodes, loadDataInTree); 
						}
								
						
						addPath = false;
						
						// Resetting here lets the first subtotal of the next path become a marker
						// again.
						subtotalRowHeaderCount = 0;

						// detect where tree stops
						if (element != null)
						{
							// Slots from the last header's depth downward are cleared, and
							// shallower ones are kept for the next row's path. For example, with 3
							// row headers and a last depth of 2, slots 1 and 2 are cleared and
							// slot 0 stays. element may still be the last header of an earlier row
							// when this row had none.
							int currentDepth = element.Depth;
							for (int j = currentDepth; j <= numberOfRowHeaders; j++)
							{
								headerNodes[j-1] = null;
							}
						}
						
					}
					
					// if you don't want to merge cells but still see banding reposition properly - banding occurs for all cells [gridwidth]
					if (_gridXMLHelper.BandingOption && !mergeCells && rowHeaderSection != null)
					{
						// With banding and no merging, one style cell spans the whole row header
						// width, styled from the last header seen.
						CellRangeInfo bandingCell = new CellRangeInfo(posRowP2, 0, element);
						bandingCell.Merge = false;
						bandingCell.ColumnSpan = dataWidth;
						rowHeaderSection.StylesInformation.Add(bandingCell);
					}

					posRowP2++;
					posRowDataP2++;
				} // while

			} // try
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Display", "Error", "XmlProcessing.GridLayoutInformation.EvaluateRowHeadersRegular", exc.Message);
				retVal = false;
			}

			return retVal;

		}

		/// <summary>
		/// Flat version of the row builder. Every header is split into one-row cells whatever its
		/// RowSpan, no outline tree is built, and subtotal rows are listed by local index without
		/// any fetch offset. Merging follows _mergeCells, and SetElement gets !BandingOption as its
		/// last argument where the regular builder passes true or uses SetToValueArray.
		/// </summary>
		private bool EvaluateRowHeadersFlattened(out DC_Array rowHeaderSection, out DC_Array dataSection, out List<int> subtotalRows)
		{
			Object missing = System.Reflection.Missing.Value;

			Boolean retVal = true;
			XPathNavigator rowsRowTitleNavigator, rowTitleNavigator, headerNav;
			XPathNodeIterator rowTitleIterator, dataIterator;
			XPathNavigator tempNodeLayout = null;
			String rowHeaderXPath = ".//rh";
			String rowXPath = ".//rw";
			String rowTitleXPath = "h";
			String EvreLorObjID;
			String colIndex;

			MSTRXMLHeader element = null;
			MSTRXMLData data;

			int numberOfRowHeaders = this._gridXMLHelper.NumberOfRowHeaders;

			// initialize
			rowHeaderSection = null;
			dataSection = null;

			subtotalRows = new List<int>();

			// the current grid does not provide any NameSpaces therefore we must create a linked list manually:
			// CL determines the overall number of rows according to the desired layoutbehavior of a title,
			// therefore queried NumberRowsFor(ColTitles) is not the just the amount of columns

			if (this._gridXMLHelper == null)
				return false;

			tempNodeLayout = this._gridXMLHelper.GridNavigator;

			try
			{
				
				rowsRowTitleNavigator = tempNodeLayout.SelectSingleNode(rowHeaderXPath);
				rowTitleIterator = rowsRowTitleNavigator.Select(rowXPath);

				int dataWidth = _gridXMLHelper.TotalColumns - _gridXMLHelper.TotalColumnsInData;
				// create main section for partial column header
				if(dataWidth>0)
					rowHeaderSection = new DC_Array(
						_gridXMLHelper.NumberOfRetrievedRows,
						dataWidth,
						_displaySettings.TrimWhitespace);

				dataSection = new DC_Array(
					_gridXMLHelper.NumberOfRetrievedRows,
					_gridXMLHelper.TotalColumnsInData, false);

				int posRowP2 = 0; // P2: partial row header section 2
				int posColP2 = 0;
				int posRowDataP2 = 0;
				int posColDataP2 = 0;

				while (rowTitleIterator.MoveNext())
				{
					int maxDepthOfRows = 0;
					rowTitleNavigator = rowTitleIterator.Current;
			

					dataIterator = rowTitleNavigator.SelectChildren(XPathNodeType.All);
					posColP2 = 0;
					posColDataP2 = 0;

					int i = 0;
					while (dataIterator.MoveNext())
					{
						var rowTemplateNavigator = dataIterator.Current;

						if (rowTemplateNavigator.Name == rowTitleXPath)
						{
							element = new MSTRXMLHeader(_displaySettings.TrimWhitespace);
							element.ApplyDateTimeFormatting = _displaySettings.ApplyDateTimeFormatting;

							element.Evaluate(rowTemplateNavigator);
		

							int headerDepth = element.Depth;
							// Same column placement as the regular builder: a new depth jumps to
							// its mapped column, and a repeated depth advances by one.
							if (headerDepth >= this._gridXMLHelper.MaxDepthOfRows())
							{
								maxDepthOfRows = headerDepth;
							}
							if (maxDepthOfRows != headerDepth)
							{
								maxDepthOfRows = headerDepth;
								posColP2 = this._gridXMLHelper.GetRowTitleDepthToColumn(headerDepth);
							}
							else
							{
								posColP2++;
							}

							int currentPos = 0;
							for (int r = 0; r <  element.RowSpan; r++)
							{
								currentPos = posRowP2 + r;
							
							
								CellRangeInfo cellRange = new CellRangeInfo(currentPos, posColP2, element);
								cellRange.Merge = _mergeCells;
							
								cellRange.RowSpan = 1;
							
								// Descriptions are looked up for each one-row cell, so a header
								// spanning 3 rows queries GetHeaderInfo 3 times.
								if (_displaySettings.GridShowHeaderDescriptions == true && element.IsMetric)
								{
									string objID, tmpInt;
							
									_gridXMLHelper.GetObjectID(element.ReferenceID, out objID, out tmpInt);
							
									if(objID!=null)
									{
										string symHeader = _gridXMLHelper.GetHeaderInfo(objID);
										cellRange.Comment = symHeader;

									}
								}


								if (element.MergedHeader)
								{
									rowHeaderSection.StylesInformation.Add(cellRange);
								}
								else
								{
									rowHeaderSection.SetElement(currentPos, posColP2, cellRange, !(_gridXMLHelper.BandingOption));
								}

							}
							// A subtotal header is listed once, by the local index of its first
							// row.
							if (element.IsSubtotal)
							{
								subtotalRows.Add(posRowP2);
							}
						}
						else
						{
							data = new MSTRXMLData(_displaySettings.TrimWhitespace);
							data.ApplyDateTimeFormatting = _displaySettings.ApplyDateTimeFormatting;

							data.Evaluate(rowTemplateNavigator);
							CellRangeInfo cellRange = new CellRangeInfo(posRowP2, posColDataP2, data);
							cellRange.Merge = _mergeCells;

							dataSection.SetElement(posRowP2, posColDataP2, cellRange, true);

							posColDataP2++;
						} // else

						i++;

					}
					// if you don't want to merge cells but still see banding reposition properly
					if (_gridXMLHelper.BandingOption && !_mergeCells && rowHeaderSection != null)
					{
						// Banding style across the row header width, styled from the last header
						// seen, just as in the regular builder.
						CellRangeInfo bandingCell = new CellRangeInfo(posRowP2, 0, element);
						bandingCell.Merge = false;
						bandingCell.ColumnSpan = dataWidth;
						rowHeaderSection.StylesInformation.Add(bandingCell);
					}

					posRowP2++;
					posRowDataP2++;
				} // while

			} // try
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Display", "Error", "XmlProcessing.GridLayoutInformation.EvaluateRowHeadersFlattened", exc.Message);
				retVal = false;
			}

			return retVal;
		}


		/// <summary>
		/// Collects row titles from the t nodes under the first rt node and column titles from
		/// those under the first cts node, expanding each dimensional title into one title per stl
		/// child. Both arrays then go to the flattened or regular builder. A missing rt or cts node
		/// makes SelectSingleNode return null, and the resulting exception is logged and returns
		/// false.
		/// </summary>
		public bool EvaluateTitles(out DC_Array titleSection)
		{
			XPathNavigator rowTitleNav, colTitleNav, subtitlesNav;
			XPathNodeIterator ite, ite2;
			XPathNavigator gridNav=null;
			String titleRowXPath = ".//rt";
			String titleColXPath = ".//cts";
			String subtitlesXPath = ".//t";

			MSTRXMLTitle title;
			MSTRXMLTitle[] rowTitles = new MSTRXMLTitle[0];
			MSTRXMLTitle[] columnTitles = new MSTRXMLTitle[0];

			titleSection = null;

			try
			{
				if (this._gridXMLHelper == null)
					return false;

				gridNav = this._gridXMLHelper.LayoutNavigator;

				rowTitleNav = gridNav.SelectSingleNode(titleRowXPath);
				ite = rowTitleNav.Select(subtitlesXPath);
				ArrayList titleList = new ArrayList();
				if (ite.Count > 0)
				{
					while (ite.MoveNext())
					{
						subtitlesNav = ite.Current;

						title = new MSTRXMLTitle(
							MSTRXMLTitle.EnumLayoutPosition.TITLEROW, 
							_displaySettings.TrimWhitespace);
						title.Evaluate(subtitlesNav);

						if (title.IsDimensionalObject)
						{
							ArrayList _tempArrayList =	EvaluateDimensionalObject(subtitlesNav, 
								MSTRXMLTitle.EnumLayoutPosition.TITLEROW, 
								_displaySettings.TrimWhitespace);
							titleList.AddRange(_tempArrayList);
						}
						else
						{
							titleList.Add(title);
						}
					}
					// The ArrayList is copied into a typed array so both builders can index titles
					// directly.
					rowTitles = new MSTRXMLTitle[titleList.Count];

					int i = 0;
					foreach (MSTRXMLTitle tempTitle in titleList)
						rowTitles[i++] = (MSTRXMLTitle) tempTitle;
				}

				colTitleNav = gridNav.SelectSingleNode(titleColXPath);
				ite2 = colTitleNav.Select(subtitlesXPath);
				if (ite2.Count > 0)
				{
					// A new list is started so the column titles do not include the row titles
					// gathered above.
					titleList = new ArrayList();
					while (ite2.MoveNext())
					{
						subtitlesNav = ite2.Current;

						title = new MSTRXMLTitle(
							MSTRXMLTitle.EnumLayoutPosition.TITLECOLUMN,
							_displaySettings.TrimWhitespace);
						title.Evaluate(subtitlesNav);

						// A non-negative ExtraWidth from the helper overrides the width of every
						// column title.
						if (this._gridXMLHelper.ExtraWidth >=0)
							title.ColumnWidth = this._gridXMLHelper.ExtraWidth;

						if (title.IsDimensionalObject)
						{
							ArrayList _tempArrayList = EvaluateDimensionalObject(subtitlesNav, 
								MSTRXMLTitle.EnumLayoutPosition.TITLEROW, 
								_displaySettings.TrimWhitespace);
							titleList.AddRange(_tempArrayList);
						}
						else
						{
							titleList.Add(title);
						}
					}
					columnTitles = new MSTRXMLTitle[titleList.Count];

					int i = 0;
					foreach (MSTRXMLTitle tempTitle in titleList)
						columnTitles[i++] = (MSTRXMLTitle) tempTitle;

				}
				
				if(_optionFlattened)
				{
					return EvaluateTitlesFlattened(rowTitles, columnTitles, out titleSection);
				}
				else
				{
					return EvaluateTitlesRegular(rowTitles, columnTitles, out titleSection);
				}

			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Display", "Error", "XmlProcessing.GridLayoutInformation.EvaluateTitles", exc.Message);
				return false;
			}
			
		}

		/// <summary>
		/// Sizes the title array from the overlap resolution. It then places row titles left to
		/// right and column titles top to bottom, together with their attribute-form and long-name
		/// cells, and finally adds row banding and padding style cells. It has no try block, so any
		/// exception reaches the caller.
		/// </summary>
		protected bool EvaluateTitlesRegular(MSTRXMLTitle[] rowTitles, MSTRXMLTitle[] columnTitles, out DC_Array titleSection)
		{
			MSTRXMLTitle rowTitle, columnTitle;
			MSTRXMLSubtitle subtitle;

			CellRangeInfo tempInfo = null;

			int maxRows = 0;
			int maxColumns = 0;

			// Sizing example with row titles of 2 rows by 3 columns and column titles of 3 rows by
			// 1 column: EXTRAROW gives 5 by 3, EXTRACOLUMN 3 by 4, BOTH 5 by 4, and any other
			// value 3 by 3.
			if (this._layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRAROW)
			{
				maxRows = this._gridXMLHelper.NumberRowsFor(EnumLayoutType.ROWTITLES) + this._gridXMLHelper.NumberRowsFor(EnumLayoutType.COLUMNTITLES);
				if (this._gridXMLHelper.NumberColumnsFor(EnumLayoutType.ROWTITLES) > this._gridXMLHelper.NumberColumnsFor(EnumLayoutType.COLUMNTITLES))
					maxColumns = this._gridXMLHelper.NumberColumnsFor(EnumLayoutType.ROWTITLES);
				else
					maxColumns = this._gridXMLHelper.NumberColumnsFor(EnumLayoutType.COLUMNTITLES);
			}
			else if (this._layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRACOLUMN)
			{
				maxColumns = this._gridXMLHelper.NumberColumnsFor(EnumLayoutType.COLUMNTITLES) + this._gridXMLHelper.NumberColumnsFor(EnumLayoutType.ROWTITLES);
				if (this._gridXMLHelper.NumberRowsFor(EnumLayoutType.COLUMNTITLES) > this._gridXMLHelper.NumberRowsFor(EnumLayoutType.ROWTITLES))
					maxRows = this._gridXMLHelper.NumberRowsFor(EnumLayoutType.COLUMNTITLES);
				else
					maxRows = this._gridXMLHelper.NumberRowsFor(EnumLayoutType.ROWTITLES);

			}
			else if (this._layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.BOTH)
			{
				maxRows = this._gridXMLHelper.NumberRowsFor(EnumLayoutType.ROWTITLES) + this._gridXMLHelper.NumberRowsFor(EnumLayoutType.COLUMNTITLES);
				maxColumns = this._gridXMLHelper.NumberColumnsFor(EnumLayoutType.ROWTITLES) + this._gridXMLHelper.NumberColumnsFor(EnumLayoutType.COLUMNTITLES);
			}
			else
			{
                int rowCnt1 = this._gridXMLHelper.NumberRowsFor(EnumLayoutType.COLUMNTITLES);
                int rowCnt2 = this._gridXMLHelper.NumberRowsFor(EnumLayoutType.ROWTITLES);
                int colCnt1 = this._gridXMLHelper.NumberColumnsFor(EnumLayoutType.COLUMNTITLES);
                int colCnt2 = this._gridXMLHelper.NumberColumnsFor(EnumLayoutType.ROWTITLES);
				maxRows = rowCnt1 > rowCnt2 ? rowCnt1 : rowCnt2;
				maxColumns = colCnt2 > colCnt1 ? colCnt2 : colCnt1;
			}

			// reserve a column for metrics when there are no column titles
			if (columnTitles.Length == 0  && this._gridXMLHelper.HasMetrics)
				maxColumns++;

			titleSection = new DC_Array(maxRows, maxColumns, _displaySettings.TrimWhitespace);
			
			bool showRowTitles =_layoutOptions.GetShowTitles(BelraBex.GridLayoutOptions.EnumTitleOptions.SHOW_ROWTITLES);
			bool showColumnTitles =_layoutOptions.GetShowTitles(BelraBex.GridLayoutOptions.EnumTitleOptions.SHOW_COLUMNTITLES);
			bool showMetricLables = _layoutOptions.GetShowTitles(BelraBex.GridLayoutOptions.EnumTitleOptions.SHOW_METRICLABEL);
			bool showHeaderDesc = _displaySettings.GridShowHeaderDescriptions;
			// Set at each metric row title, so it ends true only when the last row title is a
			// metric; the column-title step reads it for the NONE overlap case.
			bool lastColTitleIsMetric = false;
			if (showRowTitles)
			{
				/// Add Row Titles
				int posRow = this._gridXMLHelper.StartRowOf(EnumLayoutType.ROWTITLES);
				int posCol = this._gridXMLHelper.StartColumnOf(EnumLayoutType.ROWTITLES);

				for (int i = 0; i < rowTitles.Length; i++)
				{
					tempInfo = null;
					rowTitle = (MSTRXMLTitle) rowTitles[i]; 
					tempInfo = new CellRangeInfo(posRow, posCol, rowTitle);
					tempInfo.Merge = this._mergeCells;

					if (showHeaderDesc)
					{
						tempInfo.Comment = _gridXMLHelper.RetrieveHeaderInfo(rowTitle.ReferenceID);
					}
					else
						tempInfo.Comment = null;

					// A metric row title takes one column. Its value is shown only with metric
					// labels on, otherwise only its style is kept. With attribute forms and other
					// row titles, a style-only cell is added beneath it.
					if (rowTitle.IsMetric)
					{
						lastColTitleIsMetric = i == (rowTitles.Length - 1);
						titleSection.SetColumnWidth(posCol, rowTitle.ColumnWidth);

						if (showMetricLables)
						{
							titleSection.SetElement(posRow, posCol, tempInfo, true);
						}
						else
						{
							titleSection.StylesInformation.Add(tempInfo);
						}

						if (this._optionShowAttributeForms && rowTitles.Length > 1)
						{
							int nextRow = tempInfo.Row + 1;
							int nextColumn = tempInfo.Column;

							CellRangeInfo attributeFormElement = new CellRangeInfo();
							attributeFormElement.StyleName = tempInfo.StyleName;
							attributeFormElement.Row = nextRow;
							attributeFormElement.Column = nextColumn;
							titleSection.StylesInformation.Add(attributeFormElement);
						}
						
						posCol++;
					}
					else
					{
						titleSection.SetElement(posRow, posCol, tempInfo, true);
						titleSection.SetColumnWidth(tempInfo.Column, rowTitle.ColumnWidth);
						// Style-only copies fill columns to the right for spans above 2: Span 4
						// adds copies at posCol + 1 and + 2, while a Span of 2 or less adds none.
						int offset = 1;
						for(int span=2; span<rowTitle.Span;span++)
						{
							CellRangeInfo offsetInfo = new CellRangeInfo(tempInfo);
							offsetInfo.RowSpan = 1;
							offsetInfo.ColumnSpan = 1;
							offsetInfo.Column += offset++;
							titleSection.StylesInformation.Add(offsetInfo);
						}

						// Only the first subtitle with a non-negative width sets a column width,
						// on that subtitle's column (subtitle 1 sets posCol + 1); later subtitles
						// are not checked.
						int updateColumn = posCol;
						int scaleCol = 0;
						while (scaleCol < rowTitle.NumberOfSubtitles)
						{
							subtitle = rowTitle.Subtitles(scaleCol);
							if (subtitle != null && subtitle.ColumnWidth >= 0)
							{
								titleSection.SetColumnWidth(updateColumn, subtitle.ColumnWidth);
								break;
							}

							scaleCol++;
							updateColumn++;
						}

						// display attribute form for element
						if (this._optionShowAttributeForms || this._gridXMLHelper.ShowLongNamesStyle != 0)
						{
							// Attribute forms go one row below the title, one column per subtitle
							// starting at posCol. Long-name styles rewrite the title row in the
							// same column, so the first subtitle's long name replaces the title
							// cell itself. A ShowLongNamesStyle other than 0 enters this block
							// even without attribute forms.
							int subRow = posRow + 1;
							int subColumn = posCol;

							if (rowTitle.NumberOfSubtitles > 0)
							{
								int subtitlesScale = 0;
								
								while(subtitlesScale < rowTitle.NumberOfSubtitles)
								{
									subtitle = rowTitle.Subtitles(subtitlesScale);
									if (subtitle != null)
									{
										string subtitleValue = subtitle.Value.ToString();

										if (this._optionShowAttributeForms)
										{
											CellRangeInfo showAttributeCell = new CellRangeInfo(subRow, subColumn, (Object)subtitleValue, tempInfo.StyleName, _mergeCells);
											showAttributeCell.Comment = (showHeaderDesc) ? _gridXMLHelper.RetrieveHeaderInfo(rowTitle.ReferenceID) : null;
											titleSection.SetElement(subRow, subColumn, showAttributeCell, true);
										}

										CellRangeInfo longNameCell = null;

										if (this._gridXMLHelper.ShowLongNamesStyle == EnumShowLongNameStyle.SHOW_LONG_NAME_STYLE_ORIGINAL ||
											this._gridXMLHelper.ShowLongNamesStyle == EnumShowLongNameStyle.SHOW_LONG_NAME_STYLE_ON)
										{
											// long name as used in the attribute form such as Category Description instead of Category
											string longNameValue = rowTitle.Value.ToString() + " " + subtitleValue;
											longNameCell = new CellRangeInfo(posRow, subColumn, (Object)longNameValue, tempInfo.StyleName, _mergeCells);
											titleSection.SetElement(posRow, subColumn, longNameCell, true);
										}

										if (this._gridXMLHelper.ShowLongNamesStyle == EnumShowLongNameStyle.SHOW_LONG_NAME_STYLE_FORM_NAME_ONLY)
										{
											longNameCell = new CellRangeInfo(posRow, subColumn, (Object)subtitleValue, tempInfo.StyleName, _mergeCells);
											titleSection.SetElement(posRow, subColumn, longNameCell, true);
										}

										if (this._gridXMLHelper.ShowLongNamesStyle == EnumShowLongNameStyle.SHOW_LONG_NAME_STYLE_ATTRIBUTE_NAME_ONCE)
										{
											// long name as used in the attribute form such as Category Description instead of Category
											String longName = String.Empty;
											// With forms A and B under title T, the first cell
											// reads "T A" and the second just "B".
											if (subtitlesScale == 0)
												longName = rowTitle.Value.ToString() + " " + subtitleValue;
											else
												longName = subtitleValue;
											longNameCell = new CellRangeInfo(posRow, subColumn, (Object)longName, tempInfo.StyleName, _mergeCells);
											titleSection.SetElement(posRow, subColumn, longNameCell, true);
										}

										if (this._gridXMLHelper.ShowLongNamesStyle == EnumShowLongNameStyle.SHOW_LONG_NAME_STYLE_AUTOMATIC)
										{
											// AUTOMATIC writes long names only when the title has
											// more than one subtitle; with one subtitle the title
											// cell keeps its own text.
											if(rowTitle.NumberOfSubtitles > 1)
											{
												// long name as used in the attribute form such as Category Description instead of Category
												string longNameValue = rowTitle.Value.ToString() + " " + subtitleValue;
												longNameCell = new CellRangeInfo(posRow, subColumn, (Object)longNameValue, tempInfo.StyleName, _mergeCells);
												titleSection.SetElement(posRow, subColumn, longNameCell, true);
											}
										}
									}
									else
									{
										// A missing subtitle leaves only a style-only cell below,
										// in that subtitle's column.
										CellRangeInfo tempBlank = new CellRangeInfo();
										tempBlank.Row = subRow;
										tempBlank.Column = subColumn;
										tempBlank.StyleName = tempInfo.StyleName;
										titleSection.StylesInformation.Add(tempBlank);
									}

									subtitlesScale++;
									subColumn ++;
								}
							}
							else
							{
								// With no subtitles, a blank copy of the title cell with its style
								// goes in the row below.
								CellRangeInfo tempVoidInfo = new CellRangeInfo(tempInfo);
								tempVoidInfo.Row++;
								tempVoidInfo.Value = String.Empty;
								titleSection.SetElement(tempVoidInfo.Row, tempVoidInfo.Column, tempVoidInfo, true);
							}
						}

						// Advancing by Span puts the next row title after every column this one
						// covers.
						posCol += rowTitle.Span;
					}
				}
			}
			if (showColumnTitles)
			{
				/// Add Column Titles
				int posRow = this._gridXMLHelper.StartRowOf(EnumLayoutType.COLUMNTITLES);
				int posCol = this._gridXMLHelper.StartColumnOf(EnumLayoutType.COLUMNTITLES);
				int numColView = columnTitles.Length;
				// With no overlap resolution, the last column title would sit where the row titles
				// are. Unless the last row title is a metric, it is left out, and only a style
				// cell marks that area. This branch reads the last column title, so it runs only
				// when column titles exist.
				if (this._gridXMLHelper.LayoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.NONE && rowTitles.Length > 0 && columnTitles.Length > 0)
				{
					//check to see if the last column header is a metric
					if (!lastColTitleIsMetric)
					{
						numColView -= 1;
						int numRowsColTitles = this._gridXMLHelper.NumberRowsFor(EnumLayoutType.COLUMNTITLES);
						int numColRowTitles = this._gridXMLHelper.NumberColumnsFor(EnumLayoutType.ROWTITLES);

						int colSpan = columnTitles[columnTitles.Length - 1].Span;
						string tempStyle = rowTitles[rowTitles.Length - 1].StyleName;

						CellRangeInfo tempCell = new CellRangeInfo();
						// Example: 4 column title rows and a last column title with Span 2 give a
						// style cell starting at row 2 with RowSpan 2, in the last row title
						// column.
						tempCell.Row = numRowsColTitles - colSpan;
						tempCell.Column = numColRowTitles - 1;
						tempCell.RowSpan = colSpan;
						tempCell.Merge = false;
						tempCell.StyleName = tempStyle;
						titleSection.StylesInformation.Add(tempCell);
					}
				}
				for (int i = 0; i < numColView; i++)
				{
					tempInfo = null;
					columnTitle = (MSTRXMLTitle) columnTitles[i]; 
					tempInfo = new CellRangeInfo(posRow, posCol, columnTitle);
					tempInfo.Merge = this._mergeCells;

					if (showHeaderDesc)
					{
						tempInfo.Comment = _gridXMLHelper.RetrieveHeaderInfo(columnTitle.ReferenceID);
					}
					else
						tempInfo.Comment = null;

					// Column titles mirror the row titles with rows and columns swapped: a metric
					// takes one row, with its attribute-form style cell to the right, and other
					// titles span downward.
					if (columnTitle.IsMetric)
					{
						titleSection.SetColumnWidth(posCol, columnTitle.ColumnWidth);

						if (showMetricLables)
							titleSection.SetElement(posRow, posCol, tempInfo, true);
						else
							titleSection.StylesInformation.Add(tempInfo);
						
						if (this._optionShowAttributeForms && columnTitles.Length > 1)
						{
							int nextRow = tempInfo.Row;
							int nextColumn = tempInfo.Column + 1;

							CellRangeInfo attributeFormElement = new CellRangeInfo();
							attributeFormElement.StyleName = tempInfo.StyleName;
							attributeFormElement.Row = nextRow;
							attributeFormElement.Column = nextColumn;
							titleSection.StylesInformation.Add(attributeFormElement);
						}
						posRow++;
					}
					else
					{
						int offset = 1;
						titleSection.SetElement(posRow, posCol, tempInfo, true);
						// Span 4 adds style-only copies at posRow + 1 and + 2; a Span of 2 or less
						// adds none.
						for(int span=2; span<columnTitle.Span;span++)
						{
							CellRangeInfo offsetInfo = new CellRangeInfo(tempInfo);
							offsetInfo.Row += offset++;
							offsetInfo.RowSpan = 1;
							offsetInfo.ColumnSpan = 1;
							titleSection.StylesInformation.Add(offsetInfo);
						}

						if (columnTitle.NumberOfSubtitles > 0)
						{
							// The width goes to the attribute-form column when forms are shown,
							// else to the title column, and it comes from the first subtitle whose
							// width is above 0. If the last column title is a metric, that
							// metric's width is used instead.
							int width = this._optionShowAttributeForms ? posCol + 1 : posCol;
							for (int j = 0; j < columnTitle.NumberOfSubtitles; j++)
							{
								subtitle = columnTitle.Subtitles(j);
								if (subtitle != null && subtitle.ColumnWidth > 0)
								{
									if (columnTitles[columnTitles.Length - 1].IsMetric)
									{
										titleSection.SetColumnWidth(width, columnTitles[columnTitles.Length - 1].ColumnWidth);
									}
									else
									{
										titleSection.SetColumnWidth(width, subtitle.ColumnWidth);
									}
									
									break;
								}

							}
						}
						else
						{
							titleSection.SetColumnWidth(posCol, columnTitle.ColumnWidth);
						}


						// display attribute form for element
						if (this._optionShowAttributeForms || this._gridXMLHelper.ShowLongNamesStyle != 0)
						{
							// Subtitles run down from the title row. Attribute forms go in the
							// next column and long names in the title's own column, so the first
							// long name replaces the title cell at posRow.
							int nextRow = posRow;
							int nextColumn = posCol + 1;

							if (columnTitle.NumberOfSubtitles > 0)
							{
								int subtitlesScale = 0;

								while(subtitlesScale < columnTitle.NumberOfSubtitles)
								{
									subtitle = columnTitle.Subtitles(subtitlesScale);
									if (subtitle != null)
									{
										string subtitleValue = subtitle.Value.ToString();
										if (this._optionShowAttributeForms)
										{
											CellRangeInfo showAttributeCell =	new CellRangeInfo(nextRow,
												nextColumn, (Object)subtitleValue, tempInfo.StyleName, _mergeCells);
											showAttributeCell.Comment = (showHeaderDesc) ? _gridXMLHelper.RetrieveHeaderInfo(columnTitle.ReferenceID) : null;
											titleSection.SetElement(nextRow, nextColumn, showAttributeCell, true);
										}


										CellRangeInfo longNameCell = null;
                                        // Same long-name rules as for row titles, written in the
                                        // title's column at the subtitle's row.
                                        switch (_gridXMLHelper.ShowLongNamesStyle)
                                        {
                                            case BelraBex.DataHelpers.EnumShowLongNameStyle.SHOW_LONG_NAME_STYLE_ORIGINAL:
                                            case BelraBex.DataHelpers.EnumShowLongNameStyle.SHOW_LONG_NAME_STYLE_ON:
                                                {
                                                    // long name as used in the attribute form such as Category Description instead of Category
                                                    string longNameValue = columnTitle.Value.ToString()+ " " +subtitleValue;
                                                    longNameCell = new CellRangeInfo(nextRow, posCol, (Object)longNameValue, tempInfo.StyleName, _mergeCells);
                                                    titleSection.SetElement(nextRow, posCol, longNameCell, true);
                                                    break;
                                                }
                                            case BelraBex.DataHelpers.EnumShowLongNameStyle.SHOW_LONG_NAME_STYLE_FORM_NAME_ONLY:
                                                {
                                                    longNameCell = new CellRangeInfo(nextRow, posCol, (Object)subtitleValue, tempInfo.StyleName, _mergeCells);
                                                    titleSection.SetElement(nextRow, posCol, longNameCell, true);
                                                    break;
                                                }
                                            case BelraBex.DataHelpers.EnumShowLongNameStyle.SHOW_LONG_NAME_STYLE_ATTRIBUTE_NAME_ONCE:
                                                {
                                                    // long name as used in the attribute form such as Category Description instead of Category
                                                    String longName = String.Empty;
                                                    if (subtitlesScale == 0)
                                                        longName = columnTitle.Value.ToString() + " " + subtitleValue;
                                                    else
                                                        longName = subtitleValue;
                                                    longNameCell = new CellRangeInfo(nextRow, posCol, (Object)longName, tempInfo.StyleName, _mergeCells);
                                                    titleSection.SetElement(nextRow, posCol, longNameCell, true);
                                                    break;
                                                }
                                            case BelraBex.DataHelpers.EnumShowLongNameStyle.SHOW_LONG_NAME_STYLE_AUTOMATIC:
                                                {
                                                    if (columnTitle.NumberOfSubtitles > 1)
                                                    {
                                                        // long name as used in the attribute form such as Category Description instead of Category
                                                        string longNameValue = columnTitle.Value.ToString() + " " + subtitleValue;
                                                        longNameCell = new CellRangeInfo(nextRow, posCol, (Object)longNameValue, tempInfo.StyleName, _mergeCells);
                                                        titleSection.SetElement(nextRow, posCol, longNameCell, true);
                                                    }
                                                    break;
                                                }
                                            default:
                                                break;
                                        }
                                    }

									// A null subtitle writes nothing here but still uses up a row.
									subtitlesScale++;
									nextRow ++;
								}
							}
							else
							{
								// With no subtitles, a blank copy with the title's style fills the
								// attribute-form column.
								CellRangeInfo tempBlank = new CellRangeInfo(tempInfo);
								tempBlank.Column++;
								tempBlank.Value = String.Empty;
								titleSection.SetElement(tempBlank.Row, tempBlank.Column, tempBlank, true);

							}
						}

						posRow += columnTitle.Span;
					}



				}
			}
			
			// create offset values

			// for break up of attributes such as CATEGORY -> CATEGORY may be in one row while its elements SHIRT > COLOR > RED, BLUE > YELLOW>GREEN
			// should be beneath each other

			if (this._layoutOptions.GetShowTitles(BelraBex.GridLayoutOptions.EnumTitleOptions.SHOW_ROWTITLES))
				maxRows = this._gridXMLHelper.StartRowOf(EnumLayoutType.ROWTITLES);
			else
				maxRows = this._gridXMLHelper.NumberRowsFor(EnumLayoutType.COLUMNHEADERS);

			// maxRows and maxColumns are reused for the banding area. Rows are those above the row
			// titles, or the column header rows when row titles are hidden. Columns are those
			// before the column titles, or the row header columns when column titles are hidden.
			if (this._layoutOptions.GetShowTitles(BelraBex.GridLayoutOptions.EnumTitleOptions.SHOW_COLUMNTITLES))
				maxColumns = this._gridXMLHelper.StartColumnOf(EnumLayoutType.COLUMNTITLES);
			else
				maxColumns = this._gridXMLHelper.NumberColumnsFor(EnumLayoutType.ROWHEADERS);

			AreaDisplay rowTitleArea = this._gridXMLHelper.GetAreaDisplay(EnumLayoutType.ROWTITLES);
			AreaDisplay colTitleArea = this._gridXMLHelper.GetAreaDisplay(EnumLayoutType.COLUMNTITLES);
			// Banding is always on for NONE. For EXTRAROW it needs row titles wider in columns
			// than the column titles, for EXTRACOLUMN any row titles, and for BOTH both kinds of
			// titles.
			bool tableBandingOn = false;

			// use the same overlap resolution logic as when creating the sections, to ensure we know whether they are present
			if (this._layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRAROW)
			{
				tableBandingOn = rowTitles.Length > 0;
				tableBandingOn = tableBandingOn && rowTitleArea.NumberOfColumnsUsedForArea > colTitleArea.NumberOfColumnsUsedForArea;
			}
			else if (this._layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRACOLUMN)
			{
				tableBandingOn = rowTitles.Length > 0;
			}
			else if (this._layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.NONE)
			{
				tableBandingOn = true;
			}
			else
			{
				tableBandingOn = rowTitles.Length > 0 && columnTitles.Length > 0;
			}
			
			// A row banding style as wide as the row title area is added for every row above the
			// row title start. Each row takes its style from a column title. incr counts the rows
			// taken from the current title, and titleIndex moves on after NumberOfSubtitles rows.
			int titleIndex = 0;
			int incr = 1;
			// Example with column titles of 2 and 1 subtitles: rows 0 and 1 take the first title's
			// style and row 2 the second's. A title with no subtitles never matches incr, so all
			// later rows keep its style.
			if (tableBandingOn && columnTitles.Length > 0)
			{
				for(int i=0; i < maxRows; i++)
				{
					tempInfo = new CellRangeInfo();
					tempInfo.Row = i;
					tempInfo.Column = 0;
					tempInfo.ColumnSpan = maxColumns;
					tempInfo.Merge = false;
					columnTitle = columnTitles[titleIndex];
					tempInfo.StyleName = columnTitle.StyleName;
					if (incr == columnTitle.NumberOfSubtitles)
					{
						titleIndex += 1;
						incr = 1;
					}
					else
						incr++;

					titleSection.StylesInformation.Add(tempInfo);
				}
			}

			// pad titles based on overlap resolution
			int colDifference = colTitleArea.NumberOfColumnsUsedForArea - rowTitleArea.NumberOfColumnsUsedForArea;
			// EXTRAROW padding is a block right of the row title area, colDifference columns wide
			// and as tall as that area, styled by the last column title.
			if (this._layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRAROW && colDifference > 0 
				&& columnTitles.Length > 0 && rowTitles.Length > 0)
			{
				columnTitle = (MSTRXMLTitle) columnTitles[columnTitles.Length-1]; 
				tempInfo = new CellRangeInfo();
				tempInfo.Row = rowTitleArea.StartRowOfArea;
				tempInfo.Column = rowTitleArea.StartColumnOfArea + rowTitleArea.NumberOfColumnsUsedForArea;
				tempInfo.ColumnSpan = colDifference;
				tempInfo.RowSpan = rowTitleArea.NumberOfRowsUsedForArea;
				tempInfo.StyleName = columnTitle.StyleName;
				titleSection.StylesInformation.Add(tempInfo);
			}
			int rowDifference = rowTitleArea.NumberOfRowsUsedForArea - colTitleArea.NumberOfRowsUsedForArea;
			// EXTRACOLUMN padding is a block under the column title area, starting right of the
			// row title area, as wide as the column title area and rowDifference rows tall, styled
			// by the last row title.
			if (this._layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.EXTRACOLUMN && rowDifference > 0 
				&& rowTitles.Length > 0 && columnTitles.Length > 0)
			{
				rowTitle = (MSTRXMLTitle) rowTitles[rowTitles.Length-1]; 
				tempInfo = new CellRangeInfo();
				tempInfo.Row = colTitleArea.StartRowOfArea +colTitleArea.NumberOfRowsUsedForArea;
				tempInfo.Column = rowTitleArea.StartColumnOfArea + rowTitleArea.NumberOfColumnsUsedForArea;
				tempInfo.ColumnSpan = colTitleArea.NumberOfColumnsUsedForArea;
				tempInfo.RowSpan = rowDifference;
				tempInfo.StyleName = rowTitle.StyleName;
				titleSection.StylesInformation.Add(tempInfo);
			}
			// BOTH padding is a block right of the row title area, as wide as the column title
			// area and as tall as the row title area.
			if (this._layoutOptions.OverlapResolution == GridLayoutOptions.EnumOverlapResolution.BOTH && (rowTitles.Length > 0 && columnTitles.Length > 0))
			{
				columnTitle = (MSTRXMLTitle) columnTitles[columnTitles.Length-1]; 
				tempInfo = new CellRangeInfo();
				tempInfo.Row = rowTitleArea.StartRowOfArea;
				tempInfo.Column = rowTitleArea.StartColumnOfArea + rowTitleArea.NumberOfColumnsUsedForArea;
				tempInfo.ColumnSpan = colTitleArea.NumberOfColumnsUsedForArea;
				tempInfo.RowSpan = rowTitleArea.NumberOfRowsUsedForArea;
				tempInfo.StyleName = columnTitle.StyleName;
				titleSection.StylesInformation.Add(tempInfo);
			}
			if (columnTitles.Length == 0 && this._gridXMLHelper.HasMetrics)
			{
				// style the metrics column reserved when there are no column titles
				rowTitle = (MSTRXMLTitle) rowTitles[rowTitles.Length-1]; 
				tempInfo = new CellRangeInfo();
				tempInfo.Row = rowTitleArea.StartRowOfArea;
				tempInfo.Column = rowTitleArea.NumberOfColumnsUsedForArea;
				tempInfo.RowSpan = rowTitleArea.NumberOfRowsUsedForArea;
				tempInfo.ColumnSpan = 1;
				tempInfo.StyleName = rowTitle.StyleName;
				titleSection.StylesInformation.Add(tempInfo);
			}
			return true;
		}

		/// <summary>
		/// Builds a single-row title array TotalTitles(ROWTITLES) wide from the row titles only. It
		/// returns false with a null array when there are several column titles or when the only
		/// one is not a metric. With attribute forms each subtitle becomes its own cell; otherwise
		/// the title gets one cell covering its span.
		/// </summary>
		protected bool EvaluateTitlesFlattened(MSTRXMLTitle[] rowTitles, MSTRXMLTitle[] columnTitles, out DC_Array titleSection)
		{
			CellRangeInfo tempInfo = null;
			MSTRXMLTitle rowTitle = null;
			MSTRXMLTitle columnTitle = null;
			MSTRXMLSubtitle subtitle = null;

			int numRowTitles = 0;
			
			string objID;
			string tmpNull;

                String subTitleValue = null;

                titleSection = null;

                try
			{
				if (columnTitles.Length > 1)
					return false;

				if (columnTitles.Length == 1)
				{
					int i = 0;
					columnTitle = (MSTRXMLTitle) columnTitles[i]; 
					if (columnTitle.IsMetric == false)
						return false;
				}

				numRowTitles = this._gridXMLHelper.TotalTitles(EnumLayoutType.ROWTITLES);
				int totalCols = numRowTitles;

				titleSection = new DC_Array(1, totalCols, _displaySettings.TrimWhitespace);

				int posRow = 0;
				int posCol = 0;
				for (int i = 0; i < rowTitles.Length; i++)
				{
					rowTitle = (MSTRXMLTitle) rowTitles[i]; 
					Object rowTitleValue = rowTitle.Value;
					
					string styleName = rowTitle.StyleName;
					if (this._optionShowAttributeForms && rowTitle.NumberOfSubtitles > 0)
					{
						for (int j = 0; j < rowTitle.NumberOfSubtitles; j++)
						{
							subTitleValue = String.Empty;
							subtitle = rowTitle.Subtitles(j);
							if (subtitle != null)
								subTitleValue = " " + subtitle.Value.ToString();

							// Title T with subtitle S gives "T S", and a null subtitle leaves just
							// T. The cast needs the title value to be a string, otherwise the
							// exception is logged and the method returns false.
							string tempValue = (string) rowTitleValue + subTitleValue;
							

							tempInfo = new CellRangeInfo(posRow, posCol, (Object)tempValue, styleName, _mergeCells);
							titleSection.SetElement(posRow, posCol, tempInfo, true);

							if(_displaySettings.GridShowHeaderDescriptions == true)
							{
								
								// The description comes from the subtitle's reference when there
								// is one, else from the title's.
								if(subtitle!= null)
									this._gridXMLHelper.GetObjectID(subtitle.ReferenceID, out objID, out tmpNull);
								else 
									this._gridXMLHelper.GetObjectID(rowTitle.ReferenceID, out objID, out tmpNull);
								
								if(objID!=null)
								{
									string headerInfo = _gridXMLHelper.GetHeaderInfo(objID);
									tempInfo.Comment = headerInfo;
								}
							}
							
							posCol ++;
						}
					}
					else
					{
						tempInfo = new CellRangeInfo(posRow, posCol, rowTitleValue, styleName, _mergeCells);

						if(_displaySettings.GridShowHeaderDescriptions == true)
						{
							this._gridXMLHelper.GetObjectID(rowTitle.ReferenceID, out objID, out tmpNull);
							if(objID!=null)
							{
								string headerInfo = _gridXMLHelper.GetHeaderInfo(objID);
								tempInfo.Comment = headerInfo;
							}
						}
						
						titleSection.SetElement(posRow, posCol, tempInfo, true);

						tempInfo.ColumnSpan = rowTitle.Span;

						// Titles without attribute forms move posCol by their span; with forms,
						// each subtitle moves it by one.
						posCol += rowTitle.Span;
					}
				}
				return true;
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Display", "Error", "XmlProcessing.GridLayoutInformation.EvaluateTitlesFlattened", exc.Message);
				return false;
			}
		}

		/// <summary>
		/// Loads style definitions from the format and grid navigators into a new StyleDefinitions,
		/// with the format navigator passed first. A false load clears sdColl and returns false. An
		/// exception is logged and returns false but leaves sdColl set to the partly loaded object.
		/// </summary>
		internal static Boolean EvaluateStyles(XPathNavigator gridNav, XPathNavigator formatNav, out TalriVos.StyleDefinitions sdColl)
		{
			sdColl = new TalriVos.StyleDefinitions();

			try
			{
				if (!sdColl.LoadEVRELORXml(formatNav, gridNav))
				{
					sdColl = null;
					return false;
				}
				return true;
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Display", "Error", "XmlProcessing.GridLayoutInformation.EvaluateStyles", exc.Message);
				return false;
			}


		}

		/// <summary>
		/// Returns false for a null array without touching the helper; otherwise it returns the
		/// helper's result, so the helper must already exist.
		/// </summary>
		internal bool EvaluateReportHeaders(MWSReportHeader[] reportHdrs)
		{
			if (reportHdrs == null)
				return false;

			return _gridXMLHelper.LoadReportHeaders(reportHdrs);
		}
		#endregion

		#region protected methods
		/// <summary>
		/// Expands one dimensional title into one title per stl child, returned in document order.
		/// Each is a clone of the evaluated base title, takes its value from the child's n
		/// attribute and its span from spn, and defaults the span to 1. The child's own stl
		/// children become its subtitles, each given the new title's column width.
		/// </summary>
		protected ArrayList EvaluateDimensionalObject(XPathNavigator titleNav, MSTRXMLTitle.EnumLayoutPosition enumLayoutPos, bool applyTrim)
		{
			String valueName = "n";
			String valueOfAttribute;
			String subtitlesXPath = "./stl";
			ArrayList returnList = new ArrayList();

			MSTRXMLTitle title = new MSTRXMLTitle(enumLayoutPos, applyTrim);
			title.Evaluate(titleNav);

			XPathNavigator subtaskNav;
			XPathNodeIterator ite = titleNav.Select(subtitlesXPath);

			
			int i = 0;
			while (ite.MoveNext())
			{
				subtaskNav = ite.Current;

				MSTRXMLTitle newTitle = (MSTRXMLTitle) title.Clone();

				try
				{
					// New Document
					valueOfAttribute = subtaskNav.GetAttribute(valueName, String.Empty);
				}
				catch
				{
					valueOfAttribute = title.Value.ToString();
				}
				newTitle.Value = valueOfAttribute;

				int numSpan = 1;
				try
				{
					// int.Parse throws on a missing spn because GetAttribute returns an empty
					// string; the error is logged and numSpan keeps 1.
					numSpan = int.Parse(subtaskNav.GetAttribute("spn", String.Empty));
				}
				catch (Exception exc)
				{
					Logger.WriteLogEntry("Miscellaneous", "Error", "XmlProcessing.GridLayoutInformation.EvaluateDimensionalObject", exc.Message);
				}
				newTitle.Span = numSpan;
				XPathNodeIterator subitems = subtaskNav.Select(subtitlesXPath);
				newTitle.CreateSubtitlesCollection(subitems.Count);

				int subElementCnt = 0;
				while (subitems.MoveNext())
				{
					XPathNavigator tempNode = subitems.Current;
					String strSubElemValue = null;

					try
					{
						strSubElemValue = tempNode.GetAttribute(valueName, String.Empty);
					}
					catch (Exception exc)
					{
						Logger.WriteLogEntry("Miscellaneous", "Error", "XmlProcessing.GridLayoutInformation.EvaluateDimensionalObject", exc.Message);
					}

					MSTRXMLSubtitle newSubTitle = new MSTRXMLSubtitle();
					newSubTitle.Evaluate(tempNode);
					newSubTitle.ColumnWidth = newTitle.ColumnWidth;
					// New Document
					if (strSubElemValue != null)
					{
						// A subtitle keeps the value from its own Evaluate only when
						// strSubElemValue is null, which happens only if reading n threw.
						newSubTitle.Value = strSubElemValue;
					}

					newTitle.AddSubtitle(subElementCnt, newSubTitle);
					subElementCnt++;
				}
				returnList.Add(newTitle);
				i++;
			}


			return returnList;
		}


		#endregion
		
		#region private methods
		/// <summary>
		/// Builds a helper from the settings' layout options only and always returns true; it reads
		/// no file, so LoadXMLFromFile loads the file into it afterwards, and null settings throw
		/// here.
		/// </summary>
		protected bool CreateXMLHelper(DisplaySettings displaySettings)
		{
			this._gridXMLHelper = new BelraBex.DataHelpers.EVRELORGridXMLHelper(displaySettings.LayoutOptions);

			return true;
		}
		#endregion

	}
}
