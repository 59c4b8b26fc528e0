/*
 * Declares, under a fixed GUID, an indexed document collection with Add, Count and Remove. Item
 * returns its Document through an out parameter rather than a return value.
 * ExecuteAndDisplayObjects takes a previous location, a presentation type and history, cache and
 * prompt flags.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MozartAddIn;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	/// <summary>
	/// Summary description for MOIDocuments.
	/// </summary>
	[GuidAttribute("BEDAB9E4-08E2-4947-AC2D-E774760B217E")]
	public interface IMOIDocuments
	{
		void Add(Document theDocument);
		void Item(int index, out Document document);
		int Count{get;}

		void ExecuteAndDisplayObjects(ReportingElement prevLocation,EnumPresentAs presentAs,bool toHistory,bool noCache, bool rePrompt);

		void Remove(int index);		
	}
}
