// Stand-in for the Shockwave Flash ActiveX control (ShockwaveFlashObjects) and the vendor's Flash shim
// control (DBShim): no Flash player exists here, so each keeps the properties the add-in sets.
namespace ShockwaveFlashObjects
{
	public class ShockwaveFlash
	{
		public int AlignMode { get; set; }
		public string AllowNetworking { get; set; }
		public string AllowScriptAccess { get; set; }
		public bool EmbedMovie { get; set; }
		public string FlashVars { get; set; }
		public bool Loop { get; set; }
		public bool Menu { get; set; }
		public string Movie { get; set; }
		public bool Profile { get; set; }
		public int ProfilePort { get; set; }
		public string Quality2 { get; set; }
		public string Scale { get; set; }
	}
}

namespace DBShim
{
	public class CDBShimCC
	{
		public string Movie { get; private set; }

		public string FlashVars { get; private set; }

		public void Init(string swf, string flashVars)
		{
			Movie = swf;
			FlashVars = flashVars;
		}
	}
}
