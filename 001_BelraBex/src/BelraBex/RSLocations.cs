using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	#region RSLocations
	/// <summary>
	/// Collection of Report Service document locations (indicates where report service document is located, e.g. H2, Z1, etc.)
	/// </summary>
	[Guid("72186EC4-4D10-44AF-AAF0-571A0B9DF7F3"),
		ClassInterfaceAttribute(ClassInterfaceType.None)]	
	public class RSLocations : System.Collections.CollectionBase, IMOIRSLocations
	{
		#region Instance Methods
		/// <summary>
		/// Fetches the item of the specified index
		/// </summary>
		/// <param name="index">index</param>
		/// <returns>RSLocation</returns>
		public RSLocation Item(int index)
		{
			// The cast throws when the stored object is not an RSLocation; an index outside
			// 0..Count-1 throws rather than returning null.
			return (RSLocation)(List[index]);
		}

		/// <summary>
		/// Fetches the ReportServicesDocumentLocation at the supplied index
		/// </summary>
		/// <param name="index">index</param>
		/// <param name="rsDocumentLocation">RSDocumentLocation</param>
		public void Item(int index, out RSLocation rsDocumentLocation)
		{
			// Out-parameter overload for COM callers; it gives the same result and throws the same
			// way as the returning overload.
			rsDocumentLocation = Item( index );
		}

		/// <summary>
		/// Adds supplied RSLocation to collection
		/// </summary>
		/// <param name="theRSLocation">RSLocation to add</param>
		public void Add(RSLocation theRSLocation)
		{
			List.Add(theRSLocation);
		}

		/// <summary>
		/// Removes the item at the supplied index
		/// </summary>
		/// <param name="index">index</param>
		public void Remove(int index)
		{
			// An index outside 0..Count-1 is ignored silently instead of throwing, so callers
			// cannot tell whether anything was removed.
			if ((index<=(Count-1))&& (index>=0))
			{
				List.RemoveAt(index);
			}
		}

		/// <summary>
		/// Determines whether or not the collection contains a specified RSLocation object. 
		/// </summary>
		/// <param name="rsDocumentLocation">RSLocation</param>
		/// <returns></returns>
		internal bool InList(RSLocation rsDocumentLocation)
		{
			for (int i = 0; i < Count; i++)
			{
				// This is reference equality on RSLocation, so an equal but separate instance does
				// not count as being in the list.
				if (((RSLocation)List[i]  == rsDocumentLocation))
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		#region Instance Properties
		/// <summary>
		/// Gets the number of RSLocations in the collection (True Count)
		/// </summary>
		public int ItemCount
		{
			// Same value as CollectionBase.Count, exposed under its own name on the COM interface.
			get {return Count;}
		}
		#endregion
	}
	#endregion
}
