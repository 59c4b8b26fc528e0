using System.Collections;
using System.Runtime.InteropServices;

namespace BelraBex {
    /// <summary>
	/// ReportLocations
	/// </summary>
    [GuidAttribute("180B4566-A8E8-495b-8B24-E453B1159962")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ReportLocations : CollectionBase, IMOIReportLocations {
        /// <summary>
        /// An index outside 0 to Count-1 makes List throw ArgumentOutOfRangeException, unlike
        /// Remove, which ignores it.
        /// </summary>
        public ReportLocation Item(int index) {
            // The appropriate item is retrieved from the List object and
            // explicitly cast to the ReportLocation type, then returned to the
            // caller.
            return (ReportLocation)List[index];
        }

        /// <summary>
        /// Gives the same item as Item(index) through an out parameter and throws on the same bad
        /// indexes.
        /// </summary>
        public void Item (int index, out ReportLocation reportLocation) {
            reportLocation =  Item(index);
        }
                
        public void Add(ReportLocation theReportLocation) {
            // The Add method accepts an object of type ReportLocation.  Because
            // it is strongly typed in this way, other objects cannot be added
            // to the collection.
            List.Add (theReportLocation);
        }
        /// <summary>
        /// An out-of-range or negative index is skipped without an error, so removing from an empty
        /// collection does nothing.
        /// </summary>
        public void Remove(int index) {
            // Check to see if there is a ReportLocation at the supplied index.
            if (index <= Count-1 && index >=0) {
                // If a ReportLocation exists at the supplied index, it is removed.
                List.RemoveAt(index);
            }
    
        }

        /// <summary>
        /// Scans every item in order, so the cost grows with Count; the first match ends the scan.
        /// </summary>
        internal bool InList(ReportLocation reportLocation) {
            // Check to see if a ReportLocation is present.
            for(int count = 0;count < Count;count++) {
                // Retrieve the ReportLocation at the present index.
                ReportLocation fromList = (ReportLocation)List[count];
                // Check to see if this is the same object as the one supplied to
                // this method.
                if (fromList == reportLocation) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same value as Count.
        /// </summary>
        public int ItemCount {
            get {return Count;}
        }
    }
}
