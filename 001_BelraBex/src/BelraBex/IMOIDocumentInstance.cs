/*
 * Declares, under a fixed GUID, an executed document instance identified by MessageID.
 * AnswerPrompt and GetDocumentResults take Prompts by ref, so the callee may replace the caller's
 * object. GetPrompts hands prompts back only through an out parameter.
 */
using System.Runtime.InteropServices;
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	/// <summary>
	/// Summary description for MOIDocumentInstance.
	/// </summary>
	[GuidAttribute("D5AD505B-8534-4761-9A8C-79F865502FB7")]
	public interface IMOIDocumentInstance
	{
		string MessageID{get;}
		void AnswerPrompt(ref Prompts prompts,out ReportLocations reportLocations,out EnumMOIErrorStatus status);
		void GetPrompts(out Prompts prompts);
		void GetDocumentResults(ref Prompts prompts,out ReportLocations reportLocations, out EnumMOIErrorStatus status);
	}


}
