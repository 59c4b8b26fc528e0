/*
 * Declares, under a fixed GUID, the operations on one document: read-only metadata, Initialize,
 * two ExecuteDocument overloads, and execute-and-display calls for Excel, PowerPoint and Word.
 * Initialize is the only member given the server, authentication mode, project, login and document
 * identity, and the other methods take none of these. Every method reports its outcome through an
 * out EnumMOIErrorStatus.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MozartAddIn;
using MozartAddIn.EVRELORWebServices;


namespace BelraBex
{
	/// <summary>
	/// Summary description for MOIDocument.
	/// </summary>
	 [GuidAttribute("DD04A93A-F699-47fa-ADF7-20F1104876D3")]
	public interface IMOIDocument
	{
		string Access{get;}

		string CreationTime{get;}

		string Description{get;}

		bool IsHidden{get;}

		string ModificationTime{get;}

		string ObjectID{get;}

		string ObjectName{get;}

		string Owner{get;}

		string Path{get;}
        
		string FolderID{get;}
        
		EnumMWSObjectType Type{get;}
        
		EnumMWSObjSubType SubType { get; }

		void Initialize(string projectSourceServerName, EnumMWSAuthMode authMode, 
			string projectName, string loginID,string password, string documentID, string documentName,out EnumMOIErrorStatus status);

		void ExecuteDocument(bool toHistoryList, bool flattenedReport, EnumMOIExecutionType executionType, 
			bool displayPrompts,string answerPrompt, bool runAsync, out ReportLocations reportLocations, 
			out DocumentInstance documentInstance, out Prompts prompts, out EnumMOIErrorStatus status);

        /// <summary>
        /// This overload adds noCache and rePrompt before the out parameters. A caller that needs
        /// either flag must use this form, because the shorter overload has no way to pass them.
        /// </summary>
        void ExecuteDocument(bool toHistoryList, bool flattenedReport, EnumMOIExecutionType executionType, 
			bool displayPrompts, string answerPrompt, bool runAsync, bool noCache, 
			bool rePrompt, out ReportLocations reportLocations, out DocumentInstance documentInstance, 
			out Prompts prompts, out EnumMOIErrorStatus status);

		void ExecuteAndDisplayDefaultInExcel(out EnumMOIErrorStatus status);
		
		void ExecuteAndDisplayDefaultInPowerPoint(out EnumMOIErrorStatus status);
		
		void ExecuteAndDisplayDefaultInWord(out EnumMOIErrorStatus status);
	}
}
