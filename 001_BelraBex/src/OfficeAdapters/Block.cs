using System;
using System.Collections;
using System.Xml;
using BelraBex;
using BelraBex.DataHelpers;
using MozartAddIn;
using OfficeAdapters.AdapterDisplay;
using ADODB;
using EVRELORWebServices = MozartAddIn.EVRELORWebServices;


namespace OfficeAdapters
{
	/// <summary>
	/// One filled-in template on a page, covering the rectangle from StartRow/StartColumn to
	/// EndRow/EndColumn. It also keeps the fetches that make up that rectangle and the names of
	/// shapes inserted into it, so a later refresh can find and replace them.
	/// </summary>
	internal class Block
	{

		#region class members
		private ArrayList				_listFetch;							// list of rectangular areas fetched
		private ArrayList				_listShapeNames;
		private PresentationInformation	_displayPlacement;					// info about where and how this block is/was displayed
		private int						_startRow;							// first row in this block (not counting page by rows)
		private int						_startColumn;						// first column in this block (not counting page by columns)
		private int						_currEndColumn;						// last column in this block (not counting page by columns)
		private int						_currEndRow;						// last row in this block (not counting page by rows)
		private bool					_valid;								// is the block still in the document

		GridSize						_totalFetchSize;					// total number of rows/columns that we have fetched to get this far
		private int						_positionID;
		private GridRenderingInfo		_gridRenderingInfo;					// information about how things are named in the grid
		private GridSize				_areaOfDetails;
		private string					_instanceGuid;
		private EnumDisplayStatus		_displayStatus;

		#endregion

		#region constructors
		// a block is an actual instance of us finding a template and filling it in. 
		// when we get all done with templates on this page, we organize the blocks so the
		// stuff that HAS to be at the top of the page is near the top, etc. etc.
		// while we are doing all this, we track the bounding blocks on the page that we've
		// seen in the "UpperLeft" and "LowerRight" members.

		internal Block(string instanceGuid)
		{
			_instanceGuid = instanceGuid;
			ClearFetchInfo();
			
			_positionID = 0;												// should *NEVER* translate to the real document!
			_valid  = true;

			_areaOfDetails = new GridSize();								// this isn't used during the post-render loop so we need to compute it later..
			_listShapeNames  = new ArrayList();

		}

		/// <summary>
		/// Blocks built with a position start as fully displayed. The guid-only constructor leaves
		/// position 0 and the display status at its default.
		/// </summary>
		internal Block(int position, string instanceGuid)
		{
			_instanceGuid = instanceGuid;
			ClearFetchInfo();

			_positionID = position;
			_valid = true;

			_areaOfDetails = new GridSize();
			_listShapeNames = new ArrayList();
			_displayStatus = EnumDisplayStatus.DISPLAY_STATUS_FULL;
		}

		internal Block(RenderCSVToExcelGrid csvGrid, string instanceGuid)
		{
			_instanceGuid = instanceGuid;
			SetCSVGrid(csvGrid);
			_listShapeNames = new ArrayList();


			_areaOfDetails = new GridSize();								// this isn't used during the post-render loop so we need to compute it later..
			_listFetch = new ArrayList();
			_displayStatus = EnumDisplayStatus.DISPLAY_STATUS_FULL;
		}

		private void ClearFetchInfo()
		{
			// -1 is the "nothing fetched" marker that AddFetch tests for. Loading from XML uses 0
			// instead when sr or sc is missing.
			_startRow = -1;														// first row in this block (not counting page by rows)
			_startColumn = -1;													// first column in this block (not counting page by columns)
			_currEndColumn = -1;								// last column in this block (not counting page by columns)
			_currEndRow = -1;									// last row in this block (not counting page by rows)
	
			_listFetch  =  new ArrayList();										// list of rectangular areas fetched

			_totalFetchSize = new GridSize();									// total number of rows/columns that we have fetched to get this far
			_valid  = true;
			_gridRenderingInfo = null;
		}

		internal bool SetCSVGrid(RenderCSVToExcelGrid csvGrid)
		{
			try
			{
			// A CSV grid is treated as one block placed at row 1, column 1, with the whole grid
			// counted as fetched.
			_positionID = 1;
			_startRow = 1;		
			_startColumn = 1;					
			_currEndColumn = csvGrid.TotalColumns;								
			_currEndRow = csvGrid.TotalRows;							
	
			_totalFetchSize = new GridSize();								
			// _totalFetchSize is new here, so these additions equal the grid's totals.
			_totalFetchSize.Rows+=csvGrid.TotalRows;
			_totalFetchSize.Columns+=csvGrid.TotalColumns;
			_valid = true;

				return true;
			}
			catch
			{
				return false;
			}



		}
		#endregion
		#region public methods

		internal bool AddFetch(Fetch theFetch)
		{
			_listFetch.Add(theFetch);

			// -1 in the extent fields means no fetch has been added yet, so the first fetch always
			// sets the bounds.
			if ( _startRow < 0 || _startRow > theFetch.StartRow) 
				_startRow = theFetch.StartRow;

			if ( _startColumn < 0 || _startColumn > theFetch.StartColumn)
				_startColumn =  theFetch.StartColumn;

			if ( _currEndRow < 0 || theFetch.EndRow - 1 > _currEndRow) 
			{	
				// Fetch.EndRow is one past the last row (start plus count), so one is taken off to
				// store the last row itself. For example, a fetch at row 5 with 3 rows gives
				// EndRow 8, and 7 is stored.
				_currEndRow = theFetch.EndRow - 1;
				// The totals grow only when a fetch pushes the block further down or right. A
				// fetch lying inside the current extent adds to _listFetch but not to the counts.
				_totalFetchSize.Rows += theFetch.NumberOfRows;
			}
			if ( _currEndColumn < 0 || theFetch.EndColumn - 1 > _currEndColumn )
			{
				_currEndColumn = theFetch.EndColumn - 1;
				_totalFetchSize.Columns += theFetch.NumberOfColumns;
			}
		
			return true;
		}

		internal PresentationInformation DisplayPlacement
		{
			get { return _displayPlacement;}
			set { _displayPlacement = value;}
		}

		internal GridSize AreaOfDetails
		{
			get {return _areaOfDetails;}
			set {_areaOfDetails = value;}
		}

		internal int StartRow
		{
			get { return _startRow;}
		}

		internal int StartColumn
		{
			get { return _startColumn;}
		}

		internal int EndRow
		{
			get { return _currEndRow;}
		}

		internal string Guid
		{
			get { return _instanceGuid;}
			set {_instanceGuid = value;}
		}

		internal int EndColumn
		{
			get { return _currEndColumn;}
		}

		internal GridSize TotalFetchSize
		{
			get { return _totalFetchSize;}
		}


		internal int PositionID
		{
			get { return _positionID;}
			set { _positionID = value;}
		}

		internal void ClearFetches()
		{
			ClearFetchInfo();
			_listFetch.Clear();
		}

		internal bool Valid
		{
			get { return _valid;}
			set { _valid = value;}
		}

		internal void AddShapesRendered(RenderReportXMLToExcelGrid grid)
		{
			_listShapeNames.AddRange(grid.ShapesRendered);
		}

		internal ArrayList ShapesRendered
		{
			get {return _listShapeNames;}
		}

		internal EnumDisplayStatus DisplayStatus
		{
			get {return _displayStatus;}
			set {_displayStatus = value;}
		}

		#endregion
		#region persistence methods
		// in replace mode, we persist the block that would be resaved to the page, in fill mode we always save to the page.
		// this has a bit more info, but again, we always want to save that and do not toggle on the flag
		internal XmlNode BuildXML(XmlDocument theDOM)
		{
			try
			{
				XmlNode		node;
				XmlAttribute attr;


				node = theDOM.CreateNode(XmlNodeType.Element, "bl", null); 
				
				attr = theDOM.CreateAttribute("sr");					// start row
				attr.Value = _startRow.ToString();
				node.Attributes.Append(attr);

				attr = theDOM.CreateAttribute("sc");					// start column
				attr.Value = _startColumn.ToString();
				node.Attributes.Append(attr);

				attr = theDOM.CreateAttribute("rfetch");				// total rows and columns fetched
				attr.Value = _totalFetchSize.Rows.ToString();
				node.Attributes.Append(attr);

				attr = theDOM.CreateAttribute("cfetch");
				attr.Value = _totalFetchSize.Columns.ToString();
				node.Attributes.Append(attr);

				attr = theDOM.CreateAttribute("posid");					// this block's position within the page.
				attr.Value = _positionID.ToString();
				node.Attributes.Append(attr);

				attr = theDOM.CreateAttribute("darows");				// details area rows
				attr.Value = _areaOfDetails.Rows.ToString();
				node.Attributes.Append(attr);

				attr = theDOM.CreateAttribute("dacols");				// details area columns
				attr.Value = _areaOfDetails.Columns.ToString();
				node.Attributes.Append(attr);


				// The placement must be set before saving. If it is null, the exception is caught,
				// logged, and null is returned instead of a node.
				_displayPlacement.BuildXML(node);						// all the info about how/where to display it
				
				// Grid naming info is written only when present. LoadAs reads it back as null when
				// LoadXML finds nothing.
				if ( _gridRenderingInfo != null )
					_gridRenderingInfo.BuildXML(node);					// names of the rows and stuff, not a/w if we have an empty grid to begin with

			
				// build a list of the shapes that were inserted	
				XmlNode shapes = theDOM.CreateNode(XmlNodeType.Element, "shapes", null); 
				// Each shape name becomes its own shape element under shapes, and
				// LoadShapeImagesXML reads that layout back.
				for( int i = 0; i < _listShapeNames.Count; i++)
				{
					XmlNode shape =  theDOM.CreateNode(XmlNodeType.Element, "shape", null); 
					shape.InnerText = (string)_listShapeNames[i];
					shapes.AppendChild(shape);
				}
				node.AppendChild(shapes);


				return node;												// parent node will attach us.
			}	
			catch(Exception e)
			{
				Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.Block.BuildXML.  ", _instanceGuid, e.ToString());
				return null;
			}
		}

		internal bool LoadAs(XmlNode node)
		{
			try
			{
				XmlNode nodeTest;
				XmlAttributeCollection attrs;

				string strXSLPath = "bl";
				if ( node.Name != strXSLPath)						// sanity check for expected node
					return false;

				attrs = node.Attributes;

				// A bl node with no attributes at all is rejected before any field is touched.
				if ( attrs.Count <= 0) 
					return false;

				nodeTest = attrs.GetNamedItem("sr");				// start row
				if ( nodeTest != null)
					_startRow = int.Parse(nodeTest.InnerText);
				else
					_startRow = 0;

				nodeTest = attrs.GetNamedItem("sc");				// start column
				if ( nodeTest != null)
					_startColumn = int.Parse(nodeTest.InnerText);
				else
					_startColumn = 0;

				nodeTest = attrs.GetNamedItem("rfetch");			// rows/columns fetched
				if ( nodeTest != null)
					_totalFetchSize.Rows = int.Parse(nodeTest.InnerText);

				nodeTest = attrs.GetNamedItem("cfetch");
				if ( nodeTest != null)
					_totalFetchSize.Columns = int.Parse(nodeTest.InnerText);


				nodeTest = attrs.GetNamedItem("posid");				// position id
				if ( nodeTest != null)
						_positionID = int.Parse(nodeTest.InnerText);

				// Bad details-area values are logged and skipped here, so they don't abort loading
				// the rest of the block.
				try
				{
					nodeTest = attrs.GetNamedItem("darows");				// details area rows
					if ( nodeTest != null)
						_areaOfDetails.Rows = int.Parse(nodeTest.InnerText);

					nodeTest = attrs.GetNamedItem("dacols");				// details area columns
					if ( nodeTest != null)
						_areaOfDetails.Columns = int.Parse(nodeTest.InnerText);
				
				}
				catch ( Exception e1)
				{
					Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.Block.LoadAs", e1.Message);
				}

				// The presentation info is created from the child of this node. If nothing is
				// created, the rows/cols override below is skipped.
				PersistenceManager.CreateChildPresentationInformationFrom(node, out _displayPlacement);

				if ( _displayPlacement != null )
				{
					_displayPlacement.LoadFromXML(node);

					// Read areaofp directly from the current block/presentation node
					try
					{
						// The rows and cols attributes on the bl node itself, when present,
						// override the presentation area loaded just above.
						nodeTest = attrs.GetNamedItem("rows");		
						if (nodeTest != null)
							_displayPlacement.AreaOfPresentation.Rows = int.Parse(nodeTest.InnerText);

						nodeTest = attrs.GetNamedItem("cols");			
						if ( nodeTest != null)
							_displayPlacement.AreaOfPresentation.Columns = int.Parse(nodeTest.InnerText);

					}
					catch ( Exception e2)
					{
						Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.Block.LoadAs", e2.Message);
					}

				}

				_gridRenderingInfo = new GridRenderingInfo();				
				if  ( !_gridRenderingInfo.LoadXML(node) )
					_gridRenderingInfo = null;

				// Names are appended to the current list, not put in place of it. A missing shapes
				// element leaves the list unchanged.
				LoadShapeImagesXML(node);				// load the list of images inserted where


				return true;

			}
			catch
			{
				// invalid here.
				return false;
			}
		}


		private bool LoadShapeImagesXML(XmlNode parentNode)
		{
			string strNameInDOM = "shapes";

			XmlNode shapesNode = parentNode.SelectSingleNode(strNameInDOM);
			if ( shapesNode == null )
				return false;
			else
			{
				strNameInDOM = "shape";
				XmlNodeList shapeList;
				shapeList = shapesNode.SelectNodes(strNameInDOM);  // get all children concerned
				for (int i = 0; i < shapeList.Count; i++)
					_listShapeNames.Add(shapeList[i].InnerText);
			}

			return true;
		}


		internal GridRenderingInfo GridRenderingInfo
		{ 
			get{return _gridRenderingInfo;}
			set{_gridRenderingInfo =value;}
		}
		#endregion
	}

	/// <summary>
	/// The blocks on one page, held in a SortedList keyed by PositionID, so index order is position
	/// order.
	/// </summary>
	internal class Blocks
	{
		private SortedList				_listOfBlocks;
		internal Blocks()
		{
			_listOfBlocks = new SortedList();
		}

		internal bool ResetBlockIDs()
		{
			// we actually use this to delete blocks being replaced - swap their positions and then invalidate the one that has the WRONG ID 
			// after we fill.  some day, add ability to scan the newly filled page, find the block, and delete any extra area between
			// the end of the new block and the beginning of the wrong block.
			SortedList newList = new SortedList();
			Block aBlock = null;
			for ( int i = 0; i < _listOfBlocks.Count; i++)
			{
				aBlock = Item(i);
				// Renumbers the blocks 1..n in their current key order. For example, keys 3, 7, 9
				// become 1, 2, 3. The new keys are distinct, so the Add below cannot collide.
				aBlock.PositionID = i + 1;
				newList.Add(aBlock.PositionID, aBlock);
			}
			
			_listOfBlocks.Clear();
			_listOfBlocks =  newList;			
			return true;
		}

		internal void ValidateBlocks(bool value)
		{
			Block aBlock = null;
			for ( int i = 0; i < _listOfBlocks.Count; i++)
			{
				aBlock = Item(i);
				aBlock.Valid = value;
			}

		}

		internal bool RemoveInvalidBlocks(DisplayEVRELORData displayHelper)
		{
			Block aBlock = null;
			try
			{
				// Walks backwards so that Remove(i) shifts only entries that have already been
				// visited.
				for ( int i = Count -1; i >= 0; i--)
				{
					aBlock = Item(i);
					// invalid blocks are ones we are suppose to replace
					if ( !aBlock.Valid )
					{
						// The block's area is deleted from the document before the block leaves
						// the list, while its position and size are still known.
						displayHelper.Delete(aBlock);
						Remove(i);
					}
				}
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.Blocks.RemoveInvalidBlocks ", e.ToString());
				return false;
			}
			return true;

		}
		
		/// <summary>
		/// Looks up by PositionID, not by index. Returns null when no block has that position.
		/// </summary>
		internal Block ByPosition(int pos)
		{
			object obj = pos;
			int index = _listOfBlocks.IndexOfKey(obj);
			if ( index == -1 )
				return null;
			return Item(index);
		}

		internal Block Item(int index)
		{
			// Out-of-range indexes give null instead of an exception, and callers rely on that for
			// empty lists.
			if ( index <= _listOfBlocks.Count - 1 && index >= 0) // if not, list will throw exception!
			return (Block)_listOfBlocks.GetByIndex(index);
				
			return null;
		}

		internal void Add(Block theBlock)
		{
			// Blocks are keyed and ordered by PositionID. Adding a second block with a position
			// already present throws ArgumentException.
			_listOfBlocks.Add(theBlock.PositionID, theBlock);
		}

		internal bool Remove(int index)
		{
			try
			{
				if ( index <= _listOfBlocks.Count - 1 && index >= 0) // if not, list will throw exception!
					_listOfBlocks.RemoveAt(index);
				else
				{
					Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.Blocks.Add", "Failed to remove block.  Invalid index.");
					return false;
				}
				return true;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.Blocks.Add", "Failed to remove block:  " + e.ToString());
				return false;
			}
		}

		internal bool RemoveByPosition(int pos)
		{
			object obj = pos;
			int index = _listOfBlocks.IndexOfKey(obj);
			// An unknown position gives index -1, which Remove rejects by logging and returning
			// false.
			return Remove(index);
		}

		internal int Count
		{
			get { return _listOfBlocks.Count;}
		}

		internal Block GetLastBlock()
		{
			int index = Count- 1;
			return this.Item(index);
		}

		internal Block GetFirstBlock()
		{
			return Item(0);
		}

		#region persistency methods

		// BuildBlock is set to false when reading in HotPage files.  We just need the list to get the count
		internal XmlNode BuildXML(XmlDocument theDOM, bool buildBlock)
		{
			try
			{
				XmlNode		node;

				node = theDOM.CreateNode(XmlNodeType.Element, "bls", null); 
				
				// With buildBlock false an empty bls element is written, so only the container is
				// saved.
				if ( buildBlock )
				{
					XmlNode blockNode;
					Block  b = null;
					for ( int i = 0; i < this.Count; i++)
					{
						b = this.Item(i);
						blockNode = b.BuildXML(theDOM);
						node.AppendChild(blockNode);
					}
				}
				return node;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.Page.BuildXML", e.ToString());
				return null;
			}
		}

		internal bool LoadFromXML(XmlNode parentNode)
		{
			XmlNode				blocksNode;
			XmlNodeList			nodeList;
			string				strPath;
			Block				block = null;
	
			try
			{
				strPath = "bls";
				blocksNode = parentNode.SelectSingleNode(strPath);  // get the bls node

				// Without a bls child nothing is loaded and the existing list is left unchanged.
				if ( blocksNode == null )
					return false; // something bad happened here!

				// the nodes are generated from the dom so there is no need
				// to check whether the node is "writable" or "readable" because the
				// node is going to be set to "false" when we try to load it as readonly.

				// iterate through all the children
				strPath = "bl";
				nodeList = blocksNode.SelectNodes(strPath);  // get all children concerned

				for ( int i = 0; i < nodeList.Count; i++)
				{
					// Loaded blocks get an empty guid. The result of LoadAs is not checked, so a
					// block whose node fails the name or attribute check is still added. It keeps
					// whatever position it had, 0 by default.
					block = new Block("");
					block.LoadAs(nodeList.Item(i));
					// Two loaded blocks with the same posid make Add throw. The catch then returns
					// false, and the blocks added before that point stay in the list.
					Add(block);
				}

				return true;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.Pages.LoadFromXml.  ", e.ToString());
			}
			return false;

		}
		#endregion
		
	}

	/// <summary>
	/// Points at one page and one block of a reporting element, chosen by index, and remembers the
	/// chosen block's guid.
	/// </summary>
	internal class BlockLocation
	{
		private BelraBex.ReportingElement  _reportElement;
		private Page						   _chosenPage = null;
		private Block						   _chosenBlock = null;
		private string						   _chosenBlockGUID;

		internal BlockLocation() 
		{
			_chosenBlockGUID = null;
		}

		internal BlockLocation(BelraBex.ReportingElement reportElement, int pageIndex, int blockIndex)
		{
			_reportElement = reportElement;
			RetrieveInformation(pageIndex, blockIndex);
			
			// The guid is captured only at construction. Later SetRelativeIndex calls do not
			// update it.
			if ( _chosenBlock != null )
				_chosenBlockGUID = _chosenBlock.Guid;
		}

		internal string GUID
		{
			get{return _chosenBlockGUID;}
		}

		protected bool RetrieveInformation(int pageIndex, int blockIndex)
		{
			// The block lookup returns null for an out-of-range index, and a missing page clears
			// the block as well. This always returns true.
			_chosenPage = _reportElement.DisplayedPages.Item(pageIndex);
			if ( _chosenPage != null )
				_chosenBlock = _chosenPage.DisplayedBlocks.Item(blockIndex);
			else
				_chosenBlock = null;
			return true;
		}
		
		internal BelraBex.ReportingElement  ReportElement
		{
			get { return _reportElement;}
			set { _reportElement = value;}
		}

		internal bool SetRelativeIndex(int pageIndex, int blockIndex)
		{
			return RetrieveInformation(pageIndex, blockIndex);
		}


		internal Page Page
		{
			get {return _chosenPage;}
			set { _chosenPage = value;}
		}

		internal Block Block
		{
			get {return _chosenBlock;}
			set { _chosenBlock = value;}
		}

		internal PresentationInformation PresentationInformation
		{
			get 
			{
				if ( _chosenBlock != null )
					return _chosenBlock.DisplayPlacement;

				return null;
			}
		}
		internal bool DeletePage()
		{
			if ( _chosenPage != null )
			{
				// Pages are removed by their PageSpec. If that fails, the chosen page and block
				// are kept.
				if (  !_reportElement.DisplayedPages.Remove(_chosenPage.PageSpec))
					return false;
				_chosenPage = null;
				_chosenBlock = null;
			}
			return true;
		}

		internal bool DeleteBlock()
		{
			if ( _chosenPage != null && _chosenBlock != null )
			{
				// The block is removed by its PositionID. If it was the last block on the page,
				// the page is removed too.
				if ( !_chosenPage.DisplayedBlocks.RemoveByPosition(_chosenBlock.PositionID))
					return false;
				_chosenBlock = null;
				if ( _chosenPage.DisplayedBlocks.Count == 0)
					DeletePage();
			}
			return true;

		}
		/// <summary>
		/// ReportElement must be set before calling this, because it is dereferenced without a null
		/// check.
		/// </summary>
		internal bool CanClearData()
		{
			// The object must not be a rsLocation object, the user MUST NOT BE VIEWING filters (PRESENTAS_AUTO), and if the object displayed is a document, then it HAS to be one of the following display modes:
			return ( ReportElement.GetType() != typeof(RSLocation) && (ReportElement.DisplaySettings.PresentAs ==  EnumPresentAs.PRESENTAS_UNKNOWN || ReportElement.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_IMPLICIT || ReportElement.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_OUTLINE_MODE || ReportElement.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLATTENED));
		}


	}

	/// <summary>
	/// A typed list of BlockLocation. Remove ignores out-of-range indexes, while Item throws on
	/// them, as CollectionBase does.
	/// </summary>
	internal class BlockLocations : System.Collections.CollectionBase
	{
		public BlockLocation Item(int index)
		{
			return (BlockLocation)List[index];
		}

		public void Item(int index, out BlockLocation blockLoc)
		{
			blockLoc = Item(index);
		}
		
		internal void Add(BlockLocation blockLoc)
		{
			List.Add(blockLoc);
		}

		internal void Remove(int index)
		{
			if ( index <= Count - 1 && index >= 0) // if not, list will throw exception!
				List.RemoveAt(index);
		}

	}

	// should really be private to outlook adapter, but that breaks VS2013. ;-)
	internal class BlockXMLInfo
	{
		private string						    _blockXML;
		private PresentationInformation			_placement;

		internal BlockXMLInfo()
		{
		}

		internal string BlockXML
		{
			set{_blockXML = value;}
			get{return _blockXML;}
		}

		internal PresentationInformation Placement
		{
			set{_placement = value;}
			get{return _placement;}
		}
	}

	/// <summary>
	/// A typed list of BlockXMLInfo with the same index rules as BlockLocations.
	/// </summary>
	internal class BlockXMLList : System.Collections.CollectionBase
	{
		internal BlockXMLList()
		{

		}

		internal BlockXMLInfo Item(int index)
		{
			return (BlockXMLInfo)List[index];
		}

		internal void Item(int index, out BlockXMLInfo theBlockXMLInfo)
		{
			theBlockXMLInfo = Item(index);
		}
		
		internal void Add(BlockXMLInfo theBlockXMLInfo)
		{
			List.Add(theBlockXMLInfo);
		}

		internal void Remove(int index)
		{
			if ( index <= Count - 1 && index >= 0) // if not, list will throw exception!
				List.RemoveAt(index);
		}
	}

	/// <summary>
	/// Holds the page-export choice and saves it as the pgopt attribute of an export element.
	/// </summary>
	public class ExportInformation
	{
		private EVRELORWebServices.EnumMWSRSResultFlags _pageExporting;

		public ExportInformation()
		{
			_pageExporting = EVRELORWebServices.EnumMWSRSResultFlags.MWSRSExportDefault;									
		}

		public EVRELORWebServices.EnumMWSRSResultFlags PageExporting
		{
			get {return _pageExporting;}
			set {_pageExporting = value;}
		}

		public XmlNode BuildXML(XmlDocument theDOM)
		{

			XmlNode		node = theDOM.CreateNode(XmlNodeType.Element, "export", null);
			XmlAttribute attr = theDOM.CreateAttribute("pgopt");  
			// All pages is written as 0, the current page as 1, and anything else as -1.
			// TranslateVal must map these numbers back, and any unmatched number reads as the
			// default.
			int val = this.TranslateFlag(_pageExporting);
			attr.Value = val.ToString(); 
			node.Attributes.Append(attr);

			return node;
		}

		private int TranslateFlag (EVRELORWebServices.EnumMWSRSResultFlags flag)
		{
			switch (flag)
			{
				case EVRELORWebServices.EnumMWSRSResultFlags.MWSRSExportAll:
					return 0;
				case EVRELORWebServices.EnumMWSRSResultFlags.MWSRSExportCurrent:
					return 1;
				default:
					return -1;
			}
		}

		private EVRELORWebServices.EnumMWSRSResultFlags TranslateVal ( int val)
		{
			switch ((EnumExportingPageOption)val)
			{
				case EnumExportingPageOption.ALLPAGES:
					return EVRELORWebServices.EnumMWSRSResultFlags.MWSRSExportAll;
				case EnumExportingPageOption.CURRENTPAGE:
					return EVRELORWebServices.EnumMWSRSResultFlags.MWSRSExportCurrent;
				default:
					return EVRELORWebServices.EnumMWSRSResultFlags.MWSRSExportDefault;
			}
		}


		public void BuildXML(XmlNode parentXMLNode)
		{
			XmlNode theSectionStatus;
		
			XmlDocument theDOM = parentXMLNode.OwnerDocument;
			theSectionStatus = BuildXML(theDOM);
			parentXMLNode.AppendChild(theSectionStatus);
		}

		public bool LoadFromXML(XmlNode parentXML)
		{
			try
			{
				XmlNode			theStatusNode;
				XmlAttributeCollection attrColl;

				string strPath= "export";
				theStatusNode = parentXML.SelectSingleNode(strPath);
				// Returns false only when there is no export element. If the element exists but
				// has no attributes, the value is left unchanged.
				if ( theStatusNode == null)
					return false;

				attrColl = theStatusNode.Attributes;
				if ( attrColl.Count > 0)
				{
					// A missing or non-numeric pgopt throws. The catch keeps the previous value
					// and the method still returns true.
					int nFlag = int.Parse(attrColl.GetNamedItem("pgopt").InnerText);  
					
					_pageExporting = TranslateVal(nFlag);


				}
			}
			catch
			{
				Logger.WriteLogEntry("Persistence", "Information", "OfficeAdapters.ExportInformation", "Persistence of Export Information not valid.  Using last values defined.");
			}
			return true;
		}
	}

	/// <summary>
	/// One rectangular area fetched into the sheet. EndRow and EndColumn are one past the last row
	/// and column.
	/// </summary>
	internal class Fetch
	{
		int _startRow;
		int _startColumn; 
		int _numberOfRows;
		int _numberOfColumns;


		internal Fetch()
		{
		}

		internal int StartRow
		{
			get{return _startRow;}
			set{_startRow = value;}
		}

		internal int StartColumn
		{
			get {return _startColumn;}
			set {_startColumn = value;}
		}

		internal int EndRow
		{
			// Exclusive end. For example, StartRow 10 with 4 rows gives 14.
			get{return (_startRow + _numberOfRows);}
		}

		internal int EndColumn
		{
			get {return (_startColumn + _numberOfColumns);}
		}

		internal int NumberOfRows
		{
			get {return _numberOfRows;}
			set{_numberOfRows = value;}
		}

		internal int NumberOfColumns
		{
			get	{return _numberOfColumns;}
			set{_numberOfColumns = value;}
		}

		internal bool BuildXML(XmlNode parentXMLNode)
		{
			return false;
		}

		internal bool LoadFromXML(XmlNode parentXML)
		{
			return false;
		}

	}

	/// <summary>
	/// One page of report output: its spec, its overall size and its blocks.
	/// </summary>
	internal class Page
	{
		private PageSpecification	_pageSpec;
		private int					_totalRows;
		private int					_totalColumns;
		private int					_numRowsRetrieved;
		private int					_numColumnsRetrieved;
		private Blocks				_listBlocks;
		private EnumDisplayStatus   _displayStatus;
		private bool					_persistStatus;


		internal Page()
		{
			_pageSpec = new PageSpecification();
			_listBlocks = new Blocks();
			_displayStatus = EnumDisplayStatus.DISPLAY_STATUS_FULL;
			_persistStatus = true;
		}
	
		internal Block GetBlockContaining(int row, int col)
		{
			return null;
		}
		internal int TotalRows // the total number of rows on this page - equal in all cases.
		{
			get { return _totalRows;}
			set { _totalRows = value;}

		}

		internal int TotalColumns
		{
			get { return _totalColumns;}
			set { _totalColumns = value;}
		}

		internal int NumberOfRowsRetrieved
		{
			get 
			{
				CalculateRetrieved();
				return _numRowsRetrieved;
			}
		}

		internal int NumberOfColumnsRetrieved
		{
			get
			{
				CalculateRetrieved();
				return _numColumnsRetrieved;
			}
		}

		internal Blocks DisplayedBlocks
		{
			get {return _listBlocks;}
		}

		internal PageSpecification PageSpec
		{
			get {return _pageSpec;}
			set {_pageSpec = value;}
		}


		internal EnumDisplayStatus DisplayStatus
		{
			get {return _displayStatus;}
			set {_displayStatus = value;}

		}

		internal bool PersistStatus
		{
			get {return _persistStatus;}
			set {_persistStatus = value;}
		}
		#region persistency methods
		
		// BuildBlocks is set to false when reading in a HotPage file..
		internal XmlNode BuildXML(XmlDocument theDOM, bool buildBlocks)
		{
			try
			{
				XmlNode		node;
				XmlAttribute attr;

				node = theDOM.CreateNode(XmlNodeType.Element, "pg", null); 
				
				attr = theDOM.CreateAttribute("rows");
				attr.Value = _totalRows.ToString();
				node.Attributes.Append(attr);

				attr = theDOM.CreateAttribute("cols");
				attr.Value = _totalColumns.ToString();
				node.Attributes.Append(attr);

				// The retrieved counts are computed from the blocks' fetch totals before they are
				// written.
				CalculateRetrieved();

				attr = theDOM.CreateAttribute("nrr");				
				attr.Value = _numRowsRetrieved.ToString();
				node.Attributes.Append(attr);

				attr = theDOM.CreateAttribute("nrc");
				attr.Value = _numColumnsRetrieved.ToString();
				node.Attributes.Append(attr);

				XmlNode pageSpecNode = _pageSpec.BuildXML(theDOM);
				node.AppendChild(pageSpecNode);

				// When blocks are not built, no bls element is written, and a later LoadAs with
				// loadBlocks finds no blocks to load.
				if ( buildBlocks )
				{					
					XmlNode blListNode = _listBlocks.BuildXML(theDOM, true);
					node.AppendChild(blListNode);
				}

				return node;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.Page.BuildXML", e.Message);
				return null;
			}
		}
		internal bool LoadAs(XmlNode pageNode, bool loadBlocks)
		{

			// don't load ANY fetch information for now.  make them do it for real first
			// post fetch stuff (like group labels and shapes) would get lost in a full blown state of the block persistence anyway
			// we'd have to optimize by looking at the Blocks...
			try
			{
				XmlNode nodeTest;
				XmlAttributeCollection attrs;
				// A node other than pg is rejected before any field changes.
				if ( pageNode.Name != "pg")						// sanity check for expected node
					return false;

				attrs = pageNode.Attributes;
				if ( attrs.Count <= 0) 
					return false;

				nodeTest = attrs.GetNamedItem("rows");			// total number of rows and columns on the page
				if ( nodeTest != null)
					_totalRows = int.Parse(nodeTest.InnerText);

				nodeTest = attrs.GetNamedItem("cols");			
				if ( nodeTest != null)
					_totalColumns = int.Parse(nodeTest.InnerText);

				nodeTest = attrs.GetNamedItem("nrr");			
				if ( nodeTest != null)
					_numRowsRetrieved = int.Parse(nodeTest.InnerText);

				nodeTest = attrs.GetNamedItem("nrc");			 
				if ( nodeTest != null)
					_numColumnsRetrieved = int.Parse(nodeTest.InnerText);

				_pageSpec = new PageSpecification();
				_pageSpec.LoadFromXML(pageNode);

				// The result of Blocks.LoadFromXML is ignored, so a page with no readable blocks
				// still loads as true.
				if ( loadBlocks )
					_listBlocks.LoadFromXML(pageNode);

				return true;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.Page.LoadAs", e.Message);
				return false;
			}

		}
		#endregion

		/// <summary>
		/// Blocks from inPage take the place of same-position blocks here. Any exception stops the
		/// merge partway and returns false.
		/// </summary>
		internal bool Merge(Page inPage)
		{
			for ( int i = 0; i < inPage.DisplayedBlocks.Count; i++)
			{
				try
				{
					Block b = inPage.DisplayedBlocks.Item(i);
					// Replaces any block with the same position. Removing first is required
					// because SortedList.Add throws on a duplicate key. If nothing is at that
					// position, the remove just logs and returns false.
					_listBlocks.RemoveByPosition(b.PositionID);
					_listBlocks.Add(b);
				}
				catch
				{
					return false;
				}


			}
			return true;
		}

		internal string Name()
		{
			return _pageSpec.Name();
		}

		/// <summary>
		/// Sets the stored counts to the sum of each block's fetched rows and columns, when the page has blocks.
		/// </summary>
		private bool CalculateRetrieved()
		{
			// total rows is the rows from database, not from any block, so we just zero it out..
			// now that we are bring back something randomly, or chunking back a bit from the requested result
			// doesn't work.

			if ( _listBlocks.Count > 0 )
			{
				_numRowsRetrieved = 0;
				_numColumnsRetrieved = 0;
			}
			for ( int i = 0; i < _listBlocks.Count; i++)
			{
				_numRowsRetrieved += _listBlocks.Item(i).TotalFetchSize.Rows;
				_numColumnsRetrieved += _listBlocks.Item(i).TotalFetchSize.Columns;
			}
			return true;
		}

	}
}
