/*
 * Reads every "css" element under a format XML node into a StyleElements collection, then applies
 * a named style to an Excel range. Load creates the collection, so it must run before
 * Apply(string, Range), Clear or TheStyles return anything useful. Each Load call replaces the
 * previous collection.
 */
using System;
using System.Xml;
using ExcelE = Microsoft.Office.Interop.Excel;

namespace OfficeAdapters.AdapterDisplay
{
	internal class GridFormattingForExcel
	{
		private StyleElements _theStyleElements;
		
		internal GridFormattingForExcel()
		{
		}
		
		/// <summary>
		/// A css element that fails to load marks the result as false, but the loop goes on and
		/// still adds the elements that load. An exception is logged and does not by itself change
		/// the return value.
		/// </summary>
		internal bool Load(XmlNode formatRootNode)
		{
			XmlNodeList xmlStyleNodes;
			XmlNode xmlStyleNode;
			bool failed = false;
			StyleElement styleElement = null;
			try
			{
				_theStyleElements = new StyleElements();
				xmlStyleNodes = formatRootNode.SelectNodes(".//css");
				for (int count = 0; count < xmlStyleNodes.Count; count++)
				{
					xmlStyleNode = xmlStyleNodes.Item(count);
					styleElement = new StyleElement();
					if (styleElement.Load(xmlStyleNode) == false)
					{
						failed = true;
					}
					else
					{
						_theStyleElements.Add(styleElement);
					}
				}
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.GridFormatting.Load", e01.Message);
			}
			// Return false if the CSS could not be loaded.
			return !failed;
		}
		
		internal StyleElements TheStyles
		{
			get
			{
				return _theStyleElements;
			}
		}
		
		internal bool Apply(string styleName, string cellName)
		{
			// Description: Not currently used.
			return false;
		}
		
		/// <summary>
		/// The result is whatever the looked-up style's ApplyTo returns for this range.
		/// </summary>
		internal bool Apply(string styleName, ExcelE.Range cellRange)
		{
			StyleElement styleElement = _theStyleElements.Item(styleName);
			return styleElement.ApplyTo(cellRange);
		}
		
		/// <summary>
		/// Returns false if clearing throws, for example when Load has not created the collection
		/// yet.
		/// </summary>
		internal bool Clear()
		{
			try
			{
				_theStyleElements.Clear();
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
