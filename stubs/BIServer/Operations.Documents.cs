// Stand-in for the BI server's web services: running documents. An HTML document gives its page (and
// the results of the reports it shows); a Report Services document gives one layout per section, each
// a grid of its report, as an HTML page with the Office comment block that names its sheet, layout
// and size, and the Excel workbook block that gives Excel the same sheet name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MozartAddIn.EVRELORWebServices;

namespace BIServer
{
	internal sealed partial class Operations
	{
		public MWSObjectExecuteInfo ExecuteDocument(MWSConnectInfo cInfo, string sDocName, string sDocID, string sAnswerPrompt, EnumMWSExecutionFlags? eFlags, MWSResultsWindow ResultsWindow, EnumMWSResultFlags? eResults, MWSExecutionSettings eSettings)
		{
			Session session = Authenticate(cInfo, true);
			ObjectNode document = FindExecutable(session, sDocID, sDocName, EnumMWSObjectType.MWSDocumentDefinition);
			Execution execution = StartExecution(session, document, eFlags ?? 0, eSettings == null ? null : eSettings.HistoryListMessageName);
			return DocumentResult(session, execution, cInfo, sAnswerPrompt, eFlags ?? 0, eResults ?? 0);
		}

		public MWSObjectExecuteInfo GetDocumentResults(MWSConnectInfo cInfo, string sPrompt, string sDocID, string sMsgID, EnumMWSExecutionFlags? eFlags, MWSResultsWindow ResultsWindow, EnumMWSResultFlags? eResults, MWSExecutionSettings eSettings)
		{
			Session session = Authenticate(cInfo, true);
			Execution execution = string.IsNullOrEmpty(sMsgID)
				? StartExecution(session, FindExecutable(session, sDocID, null, EnumMWSObjectType.MWSDocumentDefinition), eFlags ?? 0, null)
				: FindExecution(session, sMsgID);
			if (eSettings != null && !string.IsNullOrEmpty(eSettings.HistoryListMessageName))
				execution.HistoryName = eSettings.HistoryListMessageName;
			return DocumentResult(session, execution, cInfo, sPrompt, eFlags ?? 0, eResults ?? 0);
		}

		public void CancelDocument(MWSConnectInfo cInfo, string sMsgID)
		{
			CancelReport(cInfo, sMsgID);
		}

		public MWSObjectExecuteInfo ExecuteRSDocument(MWSConnectInfo cInfo, string sDocName, string sDocID, string sAnswerPrompt, EnumMWSRSExecutionFlags? eFlags, EnumMWSRSResultFlags? eFormat, MWSRSExecutionSettings eSettings)
		{
			Session session = Authenticate(cInfo, true);
			ObjectNode document = FindExecutable(session, sDocID, sDocName, EnumMWSObjectType.MWSDocumentDefinition);
			EnumMWSExecutionFlags flags = (eFlags ?? 0).HasFlag(EnumMWSRSExecutionFlags.MWSRSAddToHistory) || (eFlags ?? 0).HasFlag(EnumMWSRSExecutionFlags.MWSRSExecuteWithSaveToHistory)
				? EnumMWSExecutionFlags.MWSAddToHistory : 0;
			Execution execution = StartExecution(session, document, flags, eSettings == null ? null : eSettings.HistoryListMessageName);
			return RSDocumentResult(session, execution, cInfo, sAnswerPrompt, eFlags ?? 0, eFormat ?? 0, eSettings);
		}

		public MWSObjectExecuteInfo GetRSDocumentResults(MWSConnectInfo cInfo, string sAnswerPrompt, string sDocID, string sMsgID, EnumMWSRSExecutionFlags? eFlags, EnumMWSRSResultFlags? eFormat, MWSRSExecutionSettings eSettings)
		{
			Session session = Authenticate(cInfo, true);
			Execution execution = string.IsNullOrEmpty(sMsgID)
				? StartExecution(session, FindExecutable(session, sDocID, null, EnumMWSObjectType.MWSDocumentDefinition), 0, null)
				: FindExecution(session, sMsgID);
			if (eSettings != null && !string.IsNullOrEmpty(eSettings.HistoryListMessageName))
				execution.HistoryName = eSettings.HistoryListMessageName;
			return RSDocumentResult(session, execution, cInfo, sAnswerPrompt, eFlags ?? 0, eFormat ?? 0, eSettings);
		}

		public void CancelRSDocument(MWSConnectInfo cInfo, string sMsgID)
		{
			CancelReport(cInfo, sMsgID);
		}

		private static void Finish(Execution execution)
		{
			if (execution.Status != EnumMWSRunStatusType.MWSResult)
			{
				execution.Status = EnumMWSRunStatusType.MWSResult;
				execution.Finished = DateTime.UtcNow;
			}
			execution.Updated = DateTime.UtcNow;
		}

		/// <summary>
		/// An HTML document's page, or the results of the reports its sections show; its prompts
		/// while they lack answers.
		/// </summary>
		private MWSObjectExecuteInfo DocumentResult(Session session, Execution execution, MWSConnectInfo cInfo, string answerXml, EnumMWSExecutionFlags flags, EnumMWSResultFlags resultFlags)
		{
			ObjectNode document = execution.Object;
			if (document.SubType != EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
				throw new ServerFault(ServerFault.Execution, "'" + document.Name + "' is not an HTML document.");
			MWSObjectExecuteInfo info = DocumentExecuteInfo(session, execution, cInfo, answerXml,
				(flags & EnumMWSExecutionFlags.MWSUseDefaultPrompts) != 0 && (flags & EnumMWSExecutionFlags.MWSRePrompt) == 0);
			if (info.PromptXML != null)
				return info;
			DocumentData data = document.Document ?? new DocumentData();
			if ((resultFlags & EnumMWSResultFlags.MWSReturnAsHTML) != 0)
				info.ResultHTML = data.Html ?? string.Empty;
			else
				info.ReportResults = data.Sections.Select(s => SectionResult(session, s, cInfo, resultFlags, execution)).ToArray();
			return info;
		}

		/// <summary>
		/// The whole result of one section's report, as a report execution gives it, with the
		/// answers the document's prompts were given.
		/// </summary>
		private MWSExecuteInfo SectionResult(Session session, DocumentSection section, MWSConnectInfo cInfo, EnumMWSResultFlags resultFlags, Execution document)
		{
			ObjectNode report = FindObject(session, section.ReportId);
			Execution execution = StartExecution(session, report, 0, null);
			execution.Answers = new Dictionary<string, string>(document.Answers);
			execution.Answered = document.Answered;
			return ReportResult(session, execution, cInfo, null, EnumMWSExecutionFlags.MWSUseDefaultPrompts, null, resultFlags & ~EnumMWSResultFlags.MWSResultSizeOnly, null);
		}

		/// <summary>
		/// The execute info of a document's run: its prompt XML (status MWSPrompt) while prompts lack
		/// answers, else the run is finished (status MWSResult).
		/// </summary>
		private MWSObjectExecuteInfo DocumentExecuteInfo(Session session, Execution execution, MWSConnectInfo cInfo, string answerXml, bool useDefaults)
		{
			MWSObjectExecuteInfo info = new MWSObjectExecuteInfo
			{
				MsgID = execution.MessageId,
				ObjID = execution.Object.Id,
				ExecuteStatus = EnumMWSRunStatusType.MWSResult,
				ObjectInfo = Describe(session, execution.Object, cInfo, null),
				PromptXML = DocumentPrompts(session, execution, answerXml, useDefaults)
			};
			if (info.PromptXML != null)
				info.ExecuteStatus = EnumMWSRunStatusType.MWSPrompt;
			else
				Finish(execution);
			return info;
		}

		/// <summary>
		/// Takes the answers given to the prompts of the document's reports (or, when asked and
		/// enough, their defaults) and returns the prompt XML while some remain to be answered,
		/// else null.
		/// </summary>
		private string DocumentPrompts(Session session, Execution execution, string answerXml, bool useDefaults)
		{
			List<PromptData> prompts = (execution.Object.Document ?? new DocumentData()).Sections
				.SelectMany(s => FindObject(session, s.ReportId).Grid.Prompts).GroupBy(p => p.Id).Select(g => g.First()).ToList();
			if (!string.IsNullOrEmpty(answerXml))
			{
				foreach (KeyValuePair<string, string> answer in PromptXml.ReadAnswers(answerXml))
					execution.Answers[answer.Key] = answer.Value;
				execution.Answered = true;
			}
			else if (!execution.Answered && useDefaults && prompts.All(p => !p.Required || p.Default != null))
			{
				foreach (PromptData prompt in prompts.Where(p => p.Default != null))
					execution.Answers[prompt.Id] = prompt.Default;
				execution.Answered = true;
			}
			if (prompts.Count == 0 || (execution.Answered && AnswersComplete(prompts, execution.Answers)))
				return null;
			execution.Answered = false;
			execution.Status = EnumMWSRunStatusType.MWSPrompt;
			execution.Updated = DateTime.UtcNow;
			return PromptXml.Build(prompts, execution.Answers, promptId => SavedAnswers(session.User.Login, promptId));
		}

		/// <summary>
		/// A Report Services document as an HTML page: the selected layout (or, unless only the current
		/// one is asked for, every layout) with its report grid, and the layouts' list when asked.
		/// </summary>
		private MWSObjectExecuteInfo RSDocumentResult(Session session, Execution execution, MWSConnectInfo cInfo, string answerXml, EnumMWSRSExecutionFlags flags, EnumMWSRSResultFlags format, MWSRSExecutionSettings settings)
		{
			ObjectNode document = execution.Object;
			if (document.SubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
				throw new ServerFault(ServerFault.Execution, "'" + document.Name + "' is not a Report Services document.");
			if ((format & (EnumMWSRSResultFlags.MWSRSPDF | EnumMWSRSResultFlags.MWSRSReturnOOXML | EnumMWSRSResultFlags.MWSRSFlashXML | EnumMWSRSResultFlags.MWSRSFlashBinaryDataXML
				| EnumMWSRSResultFlags.MWSRSFlashCombinedBinaryXML | EnumMWSRSResultFlags.MWSRSFlashDashboardSWF | EnumMWSRSResultFlags.MWSRSFlash3rdPartySWF | EnumMWSRSResultFlags.MWSRSFlashAll
				| EnumMWSRSResultFlags.MWSRSVisualizationXML | EnumMWSRSResultFlags.MWSRSVisualizationSWF)) != 0)
				throw new ServerFault(ServerFault.Execution, "This server exports documents as HTML only (no PDF, Office Open XML, Flash or visualizations).");

			List<DocumentSection> sections = (document.Document ?? new DocumentData()).Sections;
			MWSObjectExecuteInfo info = DocumentExecuteInfo(session, execution, cInfo, answerXml,
				(flags & EnumMWSRSExecutionFlags.MWSRSUseDefaultPrompts) != 0 && (flags & EnumMWSRSExecutionFlags.MWSRSRePrompt) == 0);
			if (info.PromptXML != null)
				return info;
			if ((format & EnumMWSRSResultFlags.MWSRSReturnLayouts) != 0)
				info.LayoutInfo = sections.Select(s => new MWSRSLayoutInfo { Key = s.Key, Name = s.Name }).ToArray();

			if ((format & (EnumMWSRSResultFlags.MWSRSReturnMHT | EnumMWSRSResultFlags.MWSRSExcelHTML)) != 0)
			{
				List<DocumentSection> shown = sections;
				string selected = settings == null ? null : settings.SelectedLayout;
				if (!string.IsNullOrEmpty(selected) || (format & EnumMWSRSResultFlags.MWSRSExportCurrentLayout) != 0)
				{
					DocumentSection current = sections.FirstOrDefault(s => s.Key == selected) ?? sections.FirstOrDefault();
					shown = current == null ? new List<DocumentSection>() : new List<DocumentSection> { current };
				}
				bool commentBlock = settings != null && settings.ExportOptions != null
					&& settings.ExportOptions.Any(o => o != null && o.ESettingFlag == EnumMWSRSExportSetting.MWSRSAddOfficeCommentBlock && o.SettingValue == "1");
				info.AttachInfo = new[]
				{
					new MWSAttachmentInfo
					{
						AttachType = EnumMWSAttachmentType.MWSMHT,
						ContentType = "text/html",
						BinaryData = new UTF8Encoding(false).GetBytes(DocumentHtml(session, document, shown, commentBlock, execution.Answers))
					}
				};
			}
			return info;
		}

		/// <summary>
		/// The page of a Report Services document: each shown layout's name and its report's grid,
		/// one table under the other on one sheet.
		/// </summary>
		private string DocumentHtml(Session session, ObjectNode document, List<DocumentSection> shown, bool commentBlock, Dictionary<string, string> answers)
		{
			StringBuilder tables = new StringBuilder();
			int rows = 0, columns = 1;
			foreach (DocumentSection section in shown)
			{
				ObjectNode report = FindObject(session, section.ReportId);
				GridData grid = report.Grid;
				string filterText;
				List<string[]> data = FilteredRows(grid, answers, out filterText);
				int width = grid.Attributes.Count + grid.Metrics.Count;
				columns = Math.Max(columns, width);
				tables.Append("<table border=\"1\"><tr><td colspan=\"").Append(width).Append("\"><b>").Append(ReportResults.Encode(section.Name)).Append("</b></td></tr><tr>");
				foreach (string name in grid.Attributes.Select(a => a.Name).Concat(grid.Metrics.Select(m => m.Name)))
					tables.Append("<th>").Append(ReportResults.Encode(name)).Append("</th>");
				tables.Append("</tr>");
				foreach (string[] row in data)
				{
					tables.Append("<tr>");
					for (int a = 0; a < grid.Attributes.Count; a++)
						tables.Append("<td>").Append(ReportResults.Encode(row[a])).Append("</td>");
					for (int m = 0; m < grid.Metrics.Count; m++)
						tables.Append("<td align=\"right\">").Append(ReportResults.Encode(row[grid.Attributes.Count + m])).Append("</td>");
					tables.Append("</tr>");
				}
				tables.Append("</table><br/>");
				rows += data.Count + 3;
			}

			string sheetName = shown.Count == 1 ? shown[0].Name : document.Name;
			StringBuilder html = new StringBuilder();
			html.Append("<html xmlns:x=\"urn:schemas-microsoft-com:office:excel\">\n<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"><title>")
				.Append(ReportResults.Encode(document.Name)).Append("</title>\n")
				// The Excel workbook block: the name Excel gives the sheet it opens the page into.
				.Append("<!--[if gte mso 9]><xml><x:ExcelWorkbook><x:ExcelWorksheets><x:ExcelWorksheet><x:Name>").Append(ReportResults.Encode(sheetName))
				.Append("</x:Name></x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml><![endif]-->\n</head>\n<body>\n");
			if (commentBlock)
			{
				html.Append("<!--EVRELOR Office<document name=\"").Append(ReportResults.Encode(document.Name)).Append("\"><sheet name=\"").Append(ReportResults.Encode(sheetName)).Append("\">");
				if (shown.Count == 1)
					html.Append("<layout name=\"").Append(ReportResults.Encode(shown[0].Name)).Append("\" key=\"").Append(ReportResults.Encode(shown[0].Key)).Append("\"/>");
				html.Append("<size rows=\"").Append(rows).Append("\" cols=\"").Append(columns).Append("\"/></sheet></document>-->\n");
			}
			html.Append(tables).Append("\n</body>\n</html>\n");
			return html.ToString();
		}
	}
}
