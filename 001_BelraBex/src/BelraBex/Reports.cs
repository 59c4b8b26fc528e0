using System;
using MozartAddIn;
using System.Collections;
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// Summary description for Reports.
	/// </summary>
	[Guid("A8E0DDF4-9185-4148-8CA1-84F393D1800A")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Reports : System.Collections.CollectionBase, IMOIReports
	{
		#region Microsoft Office Accessors CODE
		/// <summary>
		/// Returns a copy of the report at the specified position
		/// </summary>
		/// <param name="index">position of the report to be returned</param>
		/// <returns>report</returns>
		public Report Item(int index)
		{
			// Throws ArgumentOutOfRangeException for an index outside 0..Count-1, unlike Remove,
			// which ignores such an index.
			return (Report)List[index];
		}

        public void Item(int index, out Report report)
        {
            report = Item(index);
        }
		/// <summary>
		/// Adds a report at the end of the collection
		/// </summary>
		/// <param name="theReport"></param>
		public void Add(Report theReport)
		{
			List.Add(theReport);
		}

		/// <summary>
		/// Removes a report from the collection at the specified position
		/// </summary>
		/// <param name="index">position of the report to be removed</param>
		
		public void Remove(int index)
		{
              
			// An out-of-range index is silently ignored instead of throwing.
			if ((index <= Count - 1) && (index >= 0))
			{
				List.RemoveAt(index);
			}
		}
        /// <summary>
        /// The collection is copied into an ObjectInfos in index order, so all reports are executed
        /// and displayed in one call.
        /// </summary>
        public void ExecuteAndDisplayObjects(ReportingElement prevLocation, EnumPresentAs presentAs, bool toHistory, bool noCache, bool rePrompt)
        {
            ObjectInfos objInfoCol = new ObjectInfos();

            for (int i = 0; i < this.Count; i++)
            {
                objInfoCol.Add(this.Item(i));

            }
            Kernel.ApplicationAssistant.ExecuteAndDisplayObjects(objInfoCol, prevLocation, presentAs, toHistory, noCache, rePrompt);

        }
        #endregion
    }
}
