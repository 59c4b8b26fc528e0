/*
 * Shortcut collection exposed to COM: a count, and Item returning entries through an out
 * parameter.
 */
using System.Runtime.InteropServices;
using MozartAddIn;

namespace BelraBex
{
	[GuidAttribute("D994BD68-84AF-4ecc-A585-852C175439A5")]
	public interface IMOIShortcuts
	{
		void Item ( int index, out Shortcut shortcut );
		
		int Count { get; }
	}
}
