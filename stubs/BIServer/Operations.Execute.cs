// Stand-in for the BI server's web services: running reports (with their prompts), fetching their
// results window by window as report XML or CSV or all at once as a PDF file, cancelling them, and the
// history list.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using MozartAddIn.EVRELORWebServices;

namespace BIServer
{
	internal sealed partial class Operations
	{
		/// <summary>
		/// sStyle is never read here or in GetReportResults, so the style named makes no difference
		/// to the XML, CSV, HTML or PDF this stub returns, unlike the server's own web service,
		/// which uses the named style to shape how the results are rendered.
		/// </summary>
		public MWSExecuteInfo ExecuteReport(MWSConnectInfo cInfo, string sReportName, string sReportID, string sAnswerPrompt, EnumMWSExecutionFlags? eFlags, MWSResultsWindow ResultsWindow, string sStyle, EnumMWSResultFlags? eResults, MWSExecutionSettings eSettings)
		{
			Session session = Authenticate(cInfo, true);
			ObjectNode report = FindExecutable(session, sReportID, sReportName, EnumMWSObjectType.MWSReport);
			if (report.Grid == null)
				throw new ServerFault(ServerFault.Execution, "The report '" + report.Name + "' has no definition to run.");
			Execution execution = StartExecution(session, report, eFlags ?? 0, eSettings == null ? null : eSettings.HistoryListMessageName);
			return ReportResult(session, execution, cInfo, sAnswerPrompt, eFlags ?? 0, ResultsWindow, eResults ?? 0, eSettings);
		}

		/// <summary>
		/// The results of a report execution (or of a new one when no message is named): its prompts
		/// while they lack answers, else the window of rows asked for.
		/// </summary>
		public MWSExecuteInfo GetReportResults(MWSConnectInfo cInfo, string sPrompt, string sRptID, string sMsgID, EnumMWSExecutionFlags? eFlags, MWSResultsWindow ResultsWindow, string sStyle, EnumMWSResultFlags? eResults, MWSExecutionSettings eSettings)
		{
			Session session = Authenticate(cInfo, true);
			Execution execution;
			if (string.IsNullOrEmpty(sMsgID))
			{
				ObjectNode report = FindExecutable(session, sRptID, null, EnumMWSObjectType.MWSReport);
				execution = StartExecution(session, report, eFlags ?? 0, eSettings == null ? null : eSettings.HistoryListMessageName);
			}
			else
			{
				execution = FindExecution(session, sMsgID);
			}
			if (eSettings != null && !string.IsNullOrEmpty(eSettings.HistoryListMessageName))
				execution.HistoryName = eSettings.HistoryListMessageName;
			return ReportResult(session, execution, cInfo, sPrompt, eFlags ?? 0, ResultsWindow, eResults ?? 0, eSettings);
		}

		/// <summary>Ends an execution; one kept in the history list stays there, as cancelled unless it had its results.</summary>
		public void CancelReport(MWSConnectInfo cInfo, string sMsgID)
		{
			Session session = Authenticate(cInfo, true);
			Execution execution;
			if (sMsgID == null || !_executions.TryGetValue(sMsgID, out execution) || execution.Login != session.User.Login)
				return;
			if (!execution.InHistory)
				_executions.Remove(sMsgID);
			else if (execution.Status != EnumMWSRunStatusType.MWSResult)
				execution.Status = EnumMWSRunStatusType.MWSCanceled;
		}

		/// <summary>A report or document by id (a shortcut stands for its target), or else by name.</summary>
		private ObjectNode FindExecutable(Session session, string id, string name, EnumMWSObjectType type)
		{
			ObjectNode node;
			if (!string.IsNullOrEmpty(id))
			{
				node = FindObject(session, id);
			}
			else
			{
				node = session.Project.AllObjects().FirstOrDefault(n => n.Type == type && Visible(session, n)
					&& string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase));
				if (node == null)
					throw new ServerFault(ServerFault.ObjectNotFound, "No " + (type == EnumMWSObjectType.MWSReport ? "report" : "document") + " named '" + name + "' is in the project '" + session.Project.Name + "'.");
			}
			if (node.Type == EnumMWSObjectType.MWSShortcut)
				node = FindObject(session, node.TargetId);
			if (node.Type != type)
				throw new ServerFault(ServerFault.InvalidInputs, "'" + node.Name + "' is not a " + (type == EnumMWSObjectType.MWSReport ? "report" : "document") + ".");
			return node;
		}

		private Execution StartExecution(Session session, ObjectNode node, EnumMWSExecutionFlags flags, string historyName)
		{
			DateTime now = DateTime.UtcNow;
			Execution execution = new Execution
			{
				MessageId = ServerData.NewId(),
				Login = session.User.Login,
				Project = session.Project,
				Object = node,
				Started = now,
				Updated = now,
				Status = EnumMWSRunStatusType.MWSRunning,
				InHistory = (flags & (EnumMWSExecutionFlags.MWSAddToHistory | EnumMWSExecutionFlags.MWSExecuteWithSaveToHistory)) != 0,
				HistoryName = string.IsNullOrEmpty(historyName) ? node.Name : historyName,
				MessageStatus = EnumMWSHistoryMessageStatus.MWSNewMsg
			};
			_executions[execution.MessageId] = execution;
			return execution;
		}

		private Execution FindExecution(Session session, string messageId)
		{
			Execution execution;
			if (!_executions.TryGetValue(messageId, out execution) || execution.Login != session.User.Login || execution.Project != session.Project)
				throw new ServerFault(ServerFault.Execution, "The message '" + messageId + "' does not exist or has ended; run the report again.");
			return execution;
		}

		/// <summary>
		/// Takes the answers given, decides whether prompts remain to be answered, and otherwise builds
		/// the result the result flags ask for.
		/// </summary>
		private MWSExecuteInfo ReportResult(Session session, Execution execution, MWSConnectInfo cInfo, string answerXml, EnumMWSExecutionFlags flags, MWSResultsWindow window, EnumMWSResultFlags resultFlags, MWSExecutionSettings settings)
		{
			ObjectNode report = execution.Object;
			GridData grid = report.Grid;
			MWSExecuteInfo info = new MWSExecuteInfo
			{
				Session = session.Id,
				MsgID = execution.MessageId,
				ObjID = report.Id,
				ObjName = report.Name,
				ObjType = report.Type,
				ObjSubType = report.SubType,
				ObjectInfo = Describe(session, report, cInfo, null),
				MetricInfo = grid.Metrics.Select(m => new MWSMetricInfo { MetricName = m.Name, MetricFormat = m.Format }).ToArray()
			};

			if (!string.IsNullOrEmpty(answerXml))
			{
				foreach (KeyValuePair<string, string> answer in PromptXml.ReadAnswers(answerXml))
					execution.Answers[answer.Key] = answer.Value;
				execution.Answered = true;
			}
			else if (!execution.Answered && grid.Prompts.Count > 0 && (flags & EnumMWSExecutionFlags.MWSUseDefaultPrompts) != 0
				&& (flags & EnumMWSExecutionFlags.MWSRePrompt) == 0 && grid.Prompts.All(p => !p.Required || p.Default != null))
			{
				foreach (PromptData prompt in grid.Prompts.Where(p => p.Default != null))
					execution.Answers[prompt.Id] = prompt.Default;
				execution.Answered = true;
			}

			if (grid.Prompts.Count > 0 && (!execution.Answered || !AnswersComplete(grid.Prompts, execution.Answers)))
			{
				execution.Answered = false;
				execution.Status = EnumMWSRunStatusType.MWSPrompt;
				execution.Updated = DateTime.UtcNow;
				info.ExecuteStatus = EnumMWSRunStatusType.MWSPrompt;
				info.ResultXML = PromptXml.Build(grid.Prompts, execution.Answers, promptId => SavedAnswers(session.User.Login, promptId));
				return info;
			}

			if (execution.Status != EnumMWSRunStatusType.MWSResult)
			{
				execution.Status = EnumMWSRunStatusType.MWSResult;
				execution.Finished = DateTime.UtcNow;
			}
			execution.Updated = DateTime.UtcNow;
			info.ExecuteStatus = EnumMWSRunStatusType.MWSResult;

			string filterText;
			List<string[]> rows = FilteredRows(grid, execution.Answers, out filterText);
			GridWindow gridWindow = GridWindow.Of(window, rows.Count, rows.Count == 0 ? 0 : grid.Metrics.Count);
			info.ResultsInfo = gridWindow.ToResultsInfo(window);
			info.HasMoreData = gridWindow.HasMoreData;

			if ((resultFlags & EnumMWSResultFlags.MWSReturnHeaderInfo) != 0)
			{
				info.HeaderInfo = grid.Attributes.Select(a => Header(a.Id, a.Name, a.Description))
					.Concat(grid.Metrics.Select(m => Header(m.Id, m.Name, m.Description))).ToArray();
			}

			// A PDF export holds every row of the answer, whether or not the size alone was asked for.
			if ((resultFlags & EnumMWSResultFlags.MWSPDF) != 0)
			{
				info.AttachInfo = new[] { new MWSAttachmentInfo { AttachType = EnumMWSAttachmentType.MWSPDF, ContentType = "application/pdf", BinaryData = ReportPdf.Write(report, rows) } };
				return info;
			}

			if ((resultFlags & EnumMWSResultFlags.MWSResultSizeOnly) != 0)
				return info;

			if ((resultFlags & EnumMWSResultFlags.MWSReturnAsCSV) != 0)
			{
				info.AttachInfo = new[]
				{
					new MWSAttachmentInfo
					{
						AttachType = EnumMWSAttachmentType.MWSCSV,
						ContentType = "text/csv",
						BinaryData = ReportResults.Csv(grid, rows, gridWindow, (resultFlags & EnumMWSResultFlags.MWSCSVNoFormatting) != 0)
					}
				};
				info.OriginalLayout = ReportResults.LayoutXml(grid);
			}
			else if ((resultFlags & EnumMWSResultFlags.MWSReturnAsHTML) != 0)
			{
				info.ResultHTML = ReportResults.Html(report, rows, gridWindow);
			}
			else
			{
				string xml = ReportResults.GridXml(report, rows, gridWindow, filterText, grid.Prompts.Count > 0, (resultFlags & EnumMWSResultFlags.MWSReturnFlattened) != 0,
					(flags & EnumMWSExecutionFlags.MWSRunReportAsChart) != 0);
				info.AttachInfo = new[]
				{
					new MWSAttachmentInfo
					{
						AttachType = EnumMWSAttachmentType.MWSXML,
						ContentType = "text/xml",
						BinaryData = new UTF8Encoding(false).GetBytes(xml)
					}
				};
			}
			return info;
		}

		private static MWSReportHeader Header(string id, string name, string description)
		{
			return new MWSReportHeader
			{
				HdrID = id,
				HdrXML = "<mi><in><oi id=\"1\" did=\"" + id + "\" n=\"" + System.Security.SecurityElement.Escape(name) + "\" des=\"" + System.Security.SecurityElement.Escape(description ?? string.Empty) + "\"/></in></mi>"
			};
		}

		/// <summary>
		/// Whether the answers satisfy the prompts: required prompts answered, values of the right
		/// kind and within the limits, element counts within the limits.
		/// </summary>
		private static bool AnswersComplete(IList<PromptData> prompts, Dictionary<string, string> answers)
		{
			foreach (PromptData prompt in prompts)
			{
				string answer;
				answers.TryGetValue(prompt.Id, out answer);
				if (string.IsNullOrEmpty(answer))
				{
					if (prompt.Required)
						return false;
					continue;
				}
				if (prompt.Kind == PromptKind.Value)
				{
					double value;
					if (!double.TryParse(answer, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
						return false;
					if (prompt.Min != null && value < double.Parse(prompt.Min, CultureInfo.InvariantCulture))
						return false;
					if (prompt.Max != null && value > double.Parse(prompt.Max, CultureInfo.InvariantCulture))
						return false;
				}
				else
				{
					int count = answer.Split('\n').Length;
					if (prompt.Min != null && count < int.Parse(prompt.Min, CultureInfo.InvariantCulture))
						return false;
					if (prompt.Max != null && count > int.Parse(prompt.Max, CultureInfo.InvariantCulture))
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The report's rows that pass its prompts' answers, and a description of that filter.
		/// </summary>
		private static List<string[]> FilteredRows(GridData grid, Dictionary<string, string> answers, out string filterText)
		{
			IEnumerable<string[]> rows = grid.Rows;
			List<string> conditions = new List<string>();
			foreach (PromptData prompt in grid.Prompts)
			{
				string answer;
				if (!answers.TryGetValue(prompt.Id, out answer) || string.IsNullOrEmpty(answer))
					continue;
				if (prompt.Kind == PromptKind.Value)
				{
					int column = grid.Attributes.Count + grid.Metrics.FindIndex(m => m.Name == prompt.MetricName);
					double limit = double.Parse(answer, NumberStyles.Float, CultureInfo.InvariantCulture);
					string comparison = prompt.Comparison;
					rows = rows.Where(r => Compare(double.Parse(r[column], CultureInfo.InvariantCulture), comparison, limit)).ToList();
					conditions.Add(prompt.MetricName + " " + comparison + " " + answer);
				}
				else
				{
					int column = grid.Attributes.IndexOf(prompt.Attribute);
					HashSet<string> chosen = new HashSet<string>(answer.Split('\n').Select(PromptXml.ElementValue));
					if (column >= 0)
						rows = rows.Where(r => chosen.Contains(r[column])).ToList();
					conditions.Add(prompt.Attribute.Name + " In (" + string.Join(", ", chosen) + ")");
				}
			}
			filterText = string.Join(" And ", conditions);
			return rows.ToList();
		}

		private static bool Compare(double value, string comparison, double limit)
		{
			switch (comparison)
			{
				case ">": return value > limit;
				case "<": return value < limit;
				case "<=": return value <= limit;
				case "=": return value == limit;
				default: return value >= limit;
			}
		}

		#region History list

		/// <summary>The user's history list messages of the project, newest first.</summary>
		public MWSHistoryInfo[] GetHistory(MWSConnectInfo cInfo)
		{
			Session session = Authenticate(cInfo, true);
			return _executions.Values
				.Where(e => e.InHistory && e.Login == session.User.Login && e.Project == session.Project && session.Project.Find(e.Object.Id) != null)
				.OrderByDescending(e => e.Started)
				.Select(e => new MWSHistoryInfo
				{
					MsgID = e.MessageId,
					ObjID = e.Object.Id,
					ObjName = e.HistoryName,
					ObjDescription = e.Object.Description,
					FolderName = e.Object.Parent == null ? string.Empty : e.Object.Parent.Name,
					MessageText = e.Status == EnumMWSRunStatusType.MWSPrompt ? "Waiting for prompt answers" : e.Status == EnumMWSRunStatusType.MWSCanceled ? "Cancelled" : "Ready",
					Status = e.Status == EnumMWSRunStatusType.MWSPrompt ? EnumMWSHistoryRequestStatus.MWSStatusPrompt
						: e.Status == EnumMWSRunStatusType.MWSResult ? EnumMWSHistoryRequestStatus.MWSResult
						: e.Status == EnumMWSRunStatusType.MWSCanceled ? EnumMWSHistoryRequestStatus.MWSStatusError : EnumMWSHistoryRequestStatus.MWSStatusRunningJob,
					MessageStatus = e.MessageStatus,
					StartTime = FormatTime(e.Started, cInfo),
					FinishTime = e.Finished == default(DateTime) ? string.Empty : FormatTime(e.Finished, cInfo),
					LastUpdateTime = FormatTime(e.Updated, cInfo),
					ObjectInfo = Describe(session, e.Object, cInfo, null)
				}).ToArray();
		}

		public void RenameHistoryListMessage(MWSConnectInfo connectInfo, string sMsgID, string sName)
		{
			Session session = Authenticate(connectInfo, true);
			if (string.IsNullOrEmpty(sName))
				throw new ServerFault(ServerFault.InvalidInputs, "A history list message needs a name.");
			Execution execution = FindExecution(session, sMsgID);
			execution.HistoryName = sName;
			execution.Updated = DateTime.UtcNow;
		}

		public void ModifyHistoryListMessages(MWSConnectInfo connectInfo, string[] arrMsgIDs, EnumMWSHistoryListAction eType)
		{
			Session session = Authenticate(connectInfo, true);
			foreach (string id in arrMsgIDs ?? new string[0])
			{
				Execution execution = FindExecution(session, id);
				switch (eType)
				{
					case EnumMWSHistoryListAction.MWSDelete:
						_executions.Remove(id);
						break;
					case EnumMWSHistoryListAction.MWSMarkRead:
						execution.MessageStatus = EnumMWSHistoryMessageStatus.MWSReadMsg;
						break;
					case EnumMWSHistoryListAction.MWSMarkUnread:
						execution.MessageStatus = EnumMWSHistoryMessageStatus.MWSNewMsg;
						break;
				}
			}
		}

		#endregion
	}
}
