/*
 * Keeps reporting elements in a dictionary keyed by each element's Guid string. Elements can be
 * looked up by key or by enumeration position, added with optional merging, and split into
 * ReportLocation elements and the rest. Positions follow the enumeration order of the underlying
 * Hashtable, which does not keep insertion order.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// Summary description for ReportingElements.
	/// </summary>
	[Guid("65D3768A-DA14-47c3-924B-E06AA245907D")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ReportingElements : System.Collections.DictionaryBase, IMOIReportingElements
	{
		#region Microsoft Office Accessors CODE
		/// <summary>
		/// Gets an item based upon GUID
		/// </summary>
		/// <param name="guid">GUID of the element</param>
		/// <returns>Report Element that has the GUID</returns>
        public ReportingElement Item(string guid)
		{
            // An absent GUID yields null, because the Hashtable indexer returns null for missing
            // keys; a null guid throws.
            return (ReportingElement)Dictionary[guid]; 
		}

        public void Item(string guid, out ReportingElement reportingElement)
        {
             reportingElement = (ReportingElement)Dictionary[guid];
        }

        public ReportingElement Item(int index)
        {
            System.Collections.IEnumerator myEnumerator = Dictionary.Values.GetEnumerator();
            myEnumerator.Reset();
            bool hasValue = true;
            // The loop advances index+1 times, so index 0 returns the first value and an index
            // past the end returns null. A negative index never advances, so reading Current
            // throws.
            for (int i = 0; i <= index; i++)
            {
                if (!myEnumerator.MoveNext())
                {
                    hasValue = false;
                    break;
                }
            }

            if (hasValue)
            {
                return (ReportingElement)myEnumerator.Current;
            }
            return null;
		}

        public void Item(int index, out ReportingElement reportingElement)
        {
            reportingElement =  Item(index);
        }
		public void Add(ReportingElement theReportingElement, bool merge)
		{
            try
			{
                ReportingElement curElement;
				// A new GUID is simply added. For an existing GUID with merge, the stored element
				// absorbs the incoming one; if it refuses, the incoming element gets a fresh GUID
				// and is added again without merge. A duplicate without merge is only logged, and
				// any exception is logged rather than rethrown.
				curElement = Item(theReportingElement.Guid);
                if (curElement == null)
				{
                    Dictionary.Add(theReportingElement.Guid, theReportingElement);
				}
				else if (merge == true)
				{
                    bool merged;
                    merged =  curElement.MergeData(theReportingElement);
                    if (!merged)
                    {
                        theReportingElement.ResetGUID();
                        Add(theReportingElement, false);
                    }
				}
				else
				{
                    Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportingElements.Add", "Failed to add element to dictionary:  potential orphaned objects.");

                }
			}
			catch (System.Exception ex)
			{
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportingElements.Add", "Failed to add element to dictionary: " + ex.Message);

			}

		}

		public void Remove(string guid)
		{
            
			Dictionary.Remove(guid);
		}
		
		public bool InList(ReportingElement reportingElement)
		{
			// Every iteration repeats the same lookup, so the result equals one check of the
			// element's GUID; an empty collection returns false without looking.
			for(int i = 0;i < Count;i++)
			{
				if (Item(reportingElement.Guid) != null)
				{
					return true;
				}
			}

			return false;
		}
		#endregion	
        public bool FilterOutReportLocations(out ReportingElements locs, out ReportingElements others)
		{
            locs = new ReportingElements();
            others = new ReportingElements();

            ReportingElement reportingElement = null;

            // Each Item(i) enumerates from the start again. Elements are added to the new
            // collections with merging, a failure on one element skips only that element, and the
            // method always returns true.
            for (int i = 0; i < this.Count; i++)
			{
                try
                {
                    reportingElement = this.Item(i);
                    if (reportingElement is ReportLocation)
                    {
                        locs.Add(reportingElement, true);
    
                    }
                    else
                    {
                        others.Add(reportingElement, true);
                    }
                }
                catch
                {
                }
			}
			return true;
		}
	}
}
