/*
 * Reads one sheet's description from an XML node into a sheet name, a page specification and a row
 * and column count. LoadXML fills the fields in place. It appends a layout entry and one entry per
 * group-by node to PageSpec, then the size node sets the counts. RetrievalRS_PowerWord reads these
 * sheets from an RSFile iterator, finds the matching worksheet by SheetName, and uses NumberOfRows
 * and NumberOfColumns to size each displayed page.
 */
using System;
using System.Xml.XPath;
using BelraBex;

namespace OfficeAdapters.AdapterDisplay
{
	internal class RSExcelSheet
	{
		#region Fields

		/// <summary>
		/// Starts as "Sheet1". LoadXML overwrites it with the node's name attribute, which
		/// XPathNavigator returns as an empty string when the attribute is absent.
		/// </summary>
		private string _sheetName;
		private PageSpecification _pageSpec;

		private int _numberOfRows;
		private int _numberOfColumns;

		#endregion

		#region Constructors
	
		internal RSExcelSheet()
		{
			this._pageSpec = new PageSpecification();
			this._numberOfColumns = 0;
			this._numberOfRows = 0;
			this._sheetName = "Sheet1";
		}

		#endregion

		#region Properties

		internal string SheetName
		{
			get
			{
				return this._sheetName;
			}

			set
			{
				this._sheetName = value;
			}
		}

		internal PageSpecification PageSpec
		{
			get
			{
				return this._pageSpec;
			}

			set
			{
				this._pageSpec = value;
			}
		}

		internal int NumberOfRows
		{
			get
			{
				return this._numberOfRows;
			}

			set
			{
				this._numberOfRows = value;
			}
		}

		internal int NumberOfColumns
		{
			get
			{
				return this._numberOfColumns;
			}

			set
			{
				this._numberOfColumns = value;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns false, after logging, when the size node is missing or its cols or rows value
		/// isn't an integer. Entries appended before that point stay in PageSpec. Example: &lt;size
		/// cols="5" rows="12"/&gt; gives 5 columns and 12 rows.
		/// </summary>
		internal bool LoadXML(XPathNavigator rootOfSheet)
		{
			XPathNavigator currentNode;
			XPathNavigator elementNode;
			XPathNavigator cellNode;
			XPathNodeIterator iterator;
			AttributeElement element;

			string xPathLayout = ".//layout";
			string xPathGroup = ".//groupby";
			string xPathElement = ".//element";
			string xPathSize = ".//size";
			string key;
			string value;
			string metaDataKey;

			try
			{
				this._sheetName = rootOfSheet.GetAttribute("name", string.Empty);

				// The layout entry is optional. With no layout node, SelectSingleNode returns
				// null, the attribute read throws, and the empty catch skips only that entry.
				try
				{
					currentNode = rootOfSheet.SelectSingleNode(xPathLayout);

					key = "Layout";
					value = currentNode.GetAttribute("name", string.Empty);
					metaDataKey = currentNode.GetAttribute("key", string.Empty);

					element = new AttributeElement(key, value, metaDataKey);
					this._pageSpec.Add(element);
				}
				catch
				{
				}

				iterator = rootOfSheet.Select(xPathGroup);
				// Each groupby node adds an entry keyed by its own name attribute. The value and
				// metadata key come from the first element beneath it. A groupby with no element
				// throws and fails the whole load.
				while (iterator.MoveNext())
				{
					currentNode = iterator.Current;

					key = currentNode.GetAttribute("name", string.Empty);
					elementNode = currentNode.SelectSingleNode(xPathElement);

					metaDataKey = elementNode.GetAttribute("id", string.Empty);
					value = elementNode.GetAttribute("name", string.Empty);

					element = new AttributeElement(key, value, metaDataKey);
					this._pageSpec.Add(element);
				}

				cellNode = rootOfSheet.SelectSingleNode(xPathSize);
				this._numberOfColumns = int.Parse(cellNode.GetAttribute("cols", string.Empty));
				this._numberOfRows = int.Parse(cellNode.GetAttribute("rows", string.Empty));
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RSExcelSheet.LoadXML", "Failed to load XML:  " + exc.Message);
				return false;
			}

			return true;
		}

		#endregion

	}
}
