using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

using MozartAddIn.EVRELORWebServices;
using MineVio;

namespace BelraBex
{
	/// <summary>
	/// Turns the prompt XML that an execution returns (ExecuteStatus MWSPrompt) into the Prompts
	/// of an object instance, has them answered (prompt dialog, shared or saved answers) and
	/// writes the answers back as the answer XML the server takes.
	/// </summary>
	/// <remarks>
	/// <para>Prompt XML: a document "mi" (attributes mxri, the highest id in use, and lcl, the
	/// locale) whose "in" holds one "oi" per prompt (tp 10, id, did = prompt id, n = name). Each of
	/// these holds "mi" with "in", whose first "oi" is the prompt object itself and after which the
	/// answers list the objects they refer to, and "pif", the prompt information: pt (the prompt
	/// type, an EnumMOIPromptType value), ttl (title), dsc (meaning), rq ("1" when required), min
	/// and max (bounds; absent when not set), pk (prompt key), pin (prompt index, which server
	/// suggestions refer to), sar (saved answers restriction), sap ("1" for a SAP prompt) and cl
	/// ("1" once closed). Under pif: "prs" with "pr" properties (n, v), "or" (the origin: "at"
	/// or "dm"), the answer nodes "pa" (ia="1" the answer, ip="1" the last answer, isd="1" the
	/// default, il="1" the list of choices) and "user_answers" (saved answers "user_answer" with
	/// did, n, "pa_reuse" and "pa").</para>
	/// <para>Answer XML: "&lt;mi&gt;&lt;in&gt;" followed by the prompt "oi" nodes, each carrying
	/// its answer as pif/pa ia="1" and pif cl="1", then "&lt;/in&gt;&lt;/mi&gt;"; the shape
	/// PromptAnswers.GenerateAnswerXMLString builds from kept answers.</para>
	/// </remarks>
	internal class PromptHandler
	{
		private ObjectInstance _objectInstance;
		private string _reportPromptXML;
		private bool _isDocumentPrompt;
		private bool _isRSDocumentPrompt;
		private Prompts _prompts = new Prompts();
		private XmlDocument _promptsDocument;
		private string _answerXML = string.Empty;
		/// <summary>
		/// Prompts answered with the answer given to the same prompt key earlier in this run.
		/// </summary>
		private ArrayList _sharedPrompts = new ArrayList();
		/// <summary>
		/// Whether the server asks again for a prompt this run answered.
		/// </summary>
		private bool _askedAgain;

		#region Properties

		internal ObjectInstance ObjectInstance
		{
			get { return _objectInstance; }
			set { _objectInstance = value; }
		}

		internal string ReportPromptXML
		{
			get { return _reportPromptXML; }
			set { _reportPromptXML = value; }
		}

		internal bool IsDocumentPrompt
		{
			get { return _isDocumentPrompt; }
			set { _isDocumentPrompt = value; }
		}

		internal bool IsRSDocumentPrompt
		{
			get { return _isRSDocumentPrompt; }
			set { _isRSDocumentPrompt = value; }
		}

		internal Prompts Prompts
		{
			get { return _prompts; }
		}

		/// <summary>
		/// The answer XML last built by GenerateAnswerString.
		/// </summary>
		internal string AnswerXML
		{
			get { return _answerXML; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Builds the prompts from ReportPromptXML. With displayPrompts the prompt dialog is shown
		/// unless every prompt is answered already (shared answer, default answers when so
		/// configured, a saved answer that closes the editor), rePrompt is off and the server asks
		/// again for none of this run's answers; the answers are then kept and AnswerXML built.
		/// Returns false when the dialog is cancelled or the prompts cannot be read.
		/// </summary>
		internal bool ProcessReportPrompts(bool displayPrompts, bool rePrompt)
		{
			try
			{
				LoadPrompts();

				if (!displayPrompts)
				{
					return true;
				}

				bool showDialog = rePrompt || _askedAgain;
				int requiredIndex = -1;
				for (int i = 0; i < _prompts.Count; i++)
				{
					Prompt prompt = _prompts.Item(i);
					if (requiredIndex == -1 && prompt.Required)
					{
						requiredIndex = i;
					}
					bool answered = _sharedPrompts.Contains(prompt)
						|| (Kernel.ConfigOptions.PromptUseDefault && prompt.HasDefaultAnswer)
						|| (prompt.SelectedPromptAnswer != null && prompt.SelectedPromptAnswer.Reuse == EnumPromptAnswerReuse.PromptAnswerReuseDefaultAndClose);
					if (!answered)
					{
						showDialog = true;
					}
				}

				if (showDialog && _prompts.Count > 0)
				{
					if (ShowPromptDialog(0, requiredIndex == -1 ? 0 : requiredIndex) != DialogResult.OK)
					{
						return false;
					}
				}

				GenerateAnswerString();
				KeepAnswers();
				return true;
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("Prompt", "Error", "BelraBex.PromptHandler.ProcessReportPrompts", _objectInstance.Guid, e.Message);
				return false;
			}
		}

		/// <summary>
		/// Writes every prompt's answer from its current state into the prompt XML, closes the
		/// prompts and builds AnswerXML from them.
		/// </summary>
		internal void GenerateAnswerString()
		{
			string answerXML = "<mi><in>";
			for (int i = 0; i < _prompts.Count; i++)
			{
				Prompt prompt = _prompts.Item(i);
				FormulateAnswer(prompt);
				prompt.ClosePrompt();
				answerXML += prompt.PromptRootNode.OuterXml;
			}
			answerXML += "</in></mi>";
			_answerXML = answerXML;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Reads the prompt XML into the Prompts collection, replacing what it held.
		/// </summary>
		private void LoadPrompts()
		{
			_prompts.Clear();
			_sharedPrompts.Clear();
			_askedAgain = false;

			_promptsDocument = new XmlDocument();
			_promptsDocument.LoadXml(_reportPromptXML);

			string locale = GetAttributeText(_promptsDocument.DocumentElement, "lcl", Kernel.ConfigOptions.Locale);

			XmlNodeList promptNodes = _promptsDocument.SelectNodes("/mi/in/oi");
			for (int i = 0; i < promptNodes.Count; i++)
			{
				XmlNode promptNode = promptNodes.Item(i);
				XmlNode pifNode = promptNode.SelectSingleNode("./mi/pif");
				if (pifNode == null)
				{
					continue;
				}

				Prompt prompt = new Prompt(_objectInstance);
				prompt.PromptsDocument = _promptsDocument;
				prompt.PromptRootNode = promptNode;
				prompt.Locale = locale;
				prompt.Project = _objectInstance.Project;
				prompt.WebServices = _objectInstance.WebServices;
				prompt.MessageID = _objectInstance.MessageID;
				prompt.ReportID = _objectInstance.ObjectID;
				prompt.ReportName = _objectInstance.Name;
				prompt.IsDocumentPrompt = _isDocumentPrompt;
				prompt.IsRSDocumentPrompt = _isRSDocumentPrompt;

				prompt.PromptID = GetAttributeText(promptNode, "did", string.Empty);
				prompt.Name = GetAttributeText(promptNode, "n", string.Empty);
				prompt.PromptType = (EnumMOIPromptType)Convert.ToInt32(GetAttributeText(pifNode, "pt", "0"));
				prompt.Title = GetAttributeText(pifNode, "ttl", prompt.Name);
				prompt.Meaning = GetAttributeText(pifNode, "dsc", string.Empty);
				prompt.Required = GetAttributeText(pifNode, "rq", "0") == "1";
				prompt.Minimum = GetAttributeText(pifNode, "min", Utils.GetEVRELOROfficeString("MOZ_PROMPT_NOT_SET"));
				prompt.Maximum = GetAttributeText(pifNode, "max", Utils.GetEVRELOROfficeString("MOZ_PROMPT_NOT_SET"));
				prompt.PromptKey = GetAttributeText(pifNode, "pk", string.Empty);
				prompt.PromptIndex = Convert.ToInt32(GetAttributeText(pifNode, "pin", i.ToString()));
				prompt.SavedAnswersRestriction = Convert.ToInt32(GetAttributeText(pifNode, "sar", "0"));
				prompt.IsSAP = GetAttributeText(pifNode, "sap", "0") == "1";

				// The server sends a prompt this run answered back with that answer (pa ia="1") when it
				// asks for it again.
				_askedAgain = _askedAgain || (Kernel.UsedPromptKeys.ContainsKey(prompt.PromptKey) && pifNode.SelectSingleNode("./pa[@ia=\"1\"]") != null);
				LoadSavedAnswers(prompt);
				ApplyEarlierAnswer(prompt);
				prompt.HasDefaultAnswer = (prompt.GetAnswerNode() != null);
				InitializePrompt(prompt);

				_prompts.Add(prompt);
			}
		}

		/// <summary>
		/// Fills the prompt's saved answers from user_answers. An answer reused as default is
		/// selected, or the one this report was last run with (the persisted answers, by prompt
		/// key); the latter's answer becomes the prompt's answer.
		/// </summary>
		private void LoadSavedAnswers(Prompt prompt)
		{
			XmlNodeList userAnswerNodes = prompt.PromptRootNode.SelectNodes("./mi/pif/user_answers/user_answer");
			for (int i = 0; i < userAnswerNodes.Count; i++)
			{
				XmlNode userAnswerNode = userAnswerNodes.Item(i);
				EnumPromptAnswerReuse reuse = EnumPromptAnswerReuse.PromptAnswerReuseList;
				XmlNode reuseNode = userAnswerNode.SelectSingleNode("./pa_reuse");
				if (reuseNode != null && reuseNode.InnerText == "2")
				{
					reuse = EnumPromptAnswerReuse.PromptAnswerReuseDefault;
				}
				else if (reuseNode != null && reuseNode.InnerText == "3")
				{
					reuse = EnumPromptAnswerReuse.PromptAnswerReuseDefaultAndClose;
				}

				SavedPromptAnswer savedAnswer = new SavedPromptAnswer(reuse);
				savedAnswer.Reuse = reuse;
				savedAnswer.GUID = GetAttributeText(userAnswerNode, "did", string.Empty);
				savedAnswer.Name = GetAttributeText(userAnswerNode, "n", string.Empty);
				savedAnswer.Prompt = prompt;
				XmlNode answerNode = userAnswerNode.SelectSingleNode("./pa");
				if (answerNode != null)
				{
					savedAnswer.AnswerXML = "<mi>" + answerNode.OuterXml + "</mi>";
				}
				prompt.SavedPromptAnswers.Add(savedAnswer);

				if (reuse != EnumPromptAnswerReuse.PromptAnswerReuseList && prompt.SelectedPromptAnswer == null)
				{
					prompt.SelectedPromptAnswer = savedAnswer;
				}
			}

			PersistedSavedPromptAnswers persistedAnswers = _objectInstance.PersistedPromptAnswers;
			if (persistedAnswers != null && prompt.PromptKey.Length > 0)
			{
				PersistedSavedPromptAnswer persistedAnswer = persistedAnswers.Item(prompt.PromptKey);
				for (int i = 0; persistedAnswer != null && i < prompt.SavedPromptAnswers.Count; i++)
				{
					SavedPromptAnswer savedAnswer = prompt.SavedPromptAnswers.Item(i);
					if (savedAnswer.GUID == persistedAnswer.GUID)
					{
						prompt.SelectedPromptAnswer = savedAnswer;
						XmlNode answerNode = userAnswerNodes.Item(i).SelectSingleNode("./pa");
						if (answerNode != null)
						{
							SetAnswerNode(prompt, answerNode.InnerXml);
						}
					}
				}
			}
		}

		/// <summary>
		/// With shared answers (or reused, which includes sharing) a prompt whose key was answered
		/// earlier in this run takes that answer and needs no dialog, unless the server asks for it
		/// again. With reused answers a prompt answered in an earlier run takes its kept answer as
		/// the answer to start from.
		/// </summary>
		private void ApplyEarlierAnswer(Prompt prompt)
		{
			if ((Kernel.ConfigOptions.PromptReuseAnswers || Kernel.ConfigOptions.PromptShareAnswers)
				&& prompt.PromptKey.Length > 0 && Kernel.UsedPromptKeys.ContainsKey(prompt.PromptKey))
			{
				SetAnswerNode(prompt, (string)Kernel.UsedPromptKeys[prompt.PromptKey]);
				_sharedPrompts.Add(prompt);
			}
			else if (Kernel.ConfigOptions.PromptReuseAnswers && Kernel.PromptAnswers.Item(prompt.PromptID) != null)
			{
				XmlDocument keptPrompt = new XmlDocument();
				keptPrompt.LoadXml(Kernel.PromptAnswers.Item(prompt.PromptID).PromptXML);
				XmlNode keptAnswerNode = keptPrompt.SelectSingleNode("/oi/mi/pif/pa[@ia=\"1\"]");
				if (keptAnswerNode != null)
				{
					SetAnswerNode(prompt, keptAnswerNode.InnerXml);
				}
			}
		}

		/// <summary>
		/// Makes the given content the prompt's answer node (pa ia="1"), replacing the one it had,
		/// and has the prompt read its answer from there only.
		/// </summary>
		private void SetAnswerNode(Prompt prompt, string answerContent)
		{
			XmlNode pifNode = prompt.PromptRootNode.SelectSingleNode("./mi/pif");
			XmlNode answerNode = pifNode.SelectSingleNode("./pa[@ia=\"1\"]");
			if (answerNode != null)
			{
				pifNode.RemoveChild(answerNode);
			}
			answerNode = _promptsDocument.CreateElement("pa");
			XmlAttribute xmlAttribute = _promptsDocument.CreateAttribute("ia");
			xmlAttribute.Value = "1";
			answerNode.Attributes.Append(xmlAttribute);
			answerNode.InnerXml = answerContent;
			pifNode.AppendChild(answerNode);
			prompt.PromptReuse = true;
		}

		/// <summary>
		/// Connects the typed views to the prompt and loads, for its type, the choices (prompt XML
		/// or server suggestions) and the answer to start from.
		/// </summary>
		private void InitializePrompt(Prompt prompt)
		{
			MWSPromptSuggestions promptSuggestions = _objectInstance.GetPromptSuggestions(prompt.PromptIndex);

			prompt.SimplePrompt.Prompt = prompt;
			prompt.DateTimePrompt.Prompt = prompt;
			prompt.AttrExpressionPrompt.Prompt = prompt;
			prompt.MetricExpressionPrompt.Prompt = prompt;
			prompt.ObjectPrompt.Prompt = prompt;
			prompt.LevelPrompt.Prompt = prompt;
			prompt.HierarchyPrompt.Prompt = prompt;
			prompt.SAPExpressionPrompt.Prompt = prompt;

			switch (prompt.PromptType)
			{
				case EnumMOIPromptType.MOIPromptTypeBoolean:
				case EnumMOIPromptType.MOIPromptTypeLong:
				case EnumMOIPromptType.MOIPromptTypeString:
				case EnumMOIPromptType.MOIPromptTypeDouble:
				case EnumMOIPromptType.MOIPromptTypeBigDecimal:
					XmlNode answerNode = prompt.GetAnswerNode();
					if (answerNode != null)
					{
						prompt.SimplePrompt.Answer = answerNode.InnerText;
					}
					break;

				case EnumMOIPromptType.MOIPromptTypeDate:
					prompt.DateTimePrompt.SetDefaultAnswer(null);
					break;

				case EnumMOIPromptType.MOIPromptTypeObject:
				case EnumMOIPromptType.MOIPromptTypeElement:
					prompt.ObjectPrompt.PopulateAvailableObjects(promptSuggestions);
					prompt.ObjectPrompt.SetDefaultAnswer(null);
					break;

				case EnumMOIPromptType.MOIPromptTypeDimty:
					prompt.LevelPrompt.PopulateAvailableLevels(promptSuggestions);
					prompt.LevelPrompt.SetDefaultAnswer(null);
					break;

				case EnumMOIPromptType.MOIPromptTypeMetricExpression:
					prompt.MetricExpressionPrompt.PopulateAvailableMetrics(promptSuggestions);
					prompt.HierarchyPrompt.SetDefaultAnswer(null, prompt.PromptRootNode);
					break;

				case EnumMOIPromptType.MOIPromptTypeAttributeExpression:
					prompt.AttrExpressionPrompt.PopulateAvailableAttributes(prompt.Project, promptSuggestions);
					prompt.AttrExpressionPrompt.SetDefaultAnswer();
					prompt.HierarchyPrompt.SetDefaultAnswer(null, prompt.PromptRootNode);
					break;

				case EnumMOIPromptType.MOIPromptTypeHierarchyExpression:
					prompt.HierarchyPrompt.PopulateAvailableHiearchies(promptSuggestions);
					prompt.HierarchyPrompt.SetDefaultAnswer(null, prompt.PromptRootNode);
					break;

				case EnumMOIPromptType.MOIPromptTypeSAPExpression:
					prompt.SAPExpressionPrompt.PopulateAvailableAttributes(promptSuggestions);
					prompt.SAPExpressionPrompt.SetDefaultAnswer(null);
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Writes the prompt's answer node from its typed view. A date prompt with neither a
		/// default nor an answer is left as it is.
		/// </summary>
		private void FormulateAnswer(Prompt prompt)
		{
			switch (prompt.PromptType)
			{
				case EnumMOIPromptType.MOIPromptTypeBoolean:
				case EnumMOIPromptType.MOIPromptTypeLong:
				case EnumMOIPromptType.MOIPromptTypeString:
				case EnumMOIPromptType.MOIPromptTypeDouble:
				case EnumMOIPromptType.MOIPromptTypeBigDecimal:
					prompt.SimplePrompt.FormulateAnswerXML();
					break;

				case EnumMOIPromptType.MOIPromptTypeDate:
					if (prompt.DateTimePrompt.HasDefaultAnswer || prompt.HasAnswer)
					{
						prompt.DateTimePrompt.FormulateAnswerXML();
					}
					break;

				case EnumMOIPromptType.MOIPromptTypeObject:
				case EnumMOIPromptType.MOIPromptTypeElement:
					prompt.ObjectPrompt.FormulateAnswerXML();
					break;

				case EnumMOIPromptType.MOIPromptTypeDimty:
					prompt.LevelPrompt.FormulateAnswerXML();
					break;

				case EnumMOIPromptType.MOIPromptTypeMetricExpression:
				case EnumMOIPromptType.MOIPromptTypeAttributeExpression:
				case EnumMOIPromptType.MOIPromptTypeHierarchyExpression:
					prompt.HierarchyPrompt.FormulateAnswerXML();
					break;

				case EnumMOIPromptType.MOIPromptTypeSAPExpression:
					prompt.SAPExpressionPrompt.FormulateAnswerXML();
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Shows the prompt dialog, through the execution status dialog's thread when there is
		/// one.
		/// </summary>
		private DialogResult ShowPromptDialog(int initialIndex, int requiredIndex)
		{
			ExecuteStatusDialog statusDialog = _objectInstance.ExecuteStatusDialog;
			if (statusDialog != null)
			{
				return (DialogResult)statusDialog.Invoke(statusDialog.ShowDialogPromptDelegate,
					new object[] { _prompts, _objectInstance, initialIndex, requiredIndex });
			}

			PromptDialog dialog = new PromptDialog();
			dialog.Initialize(_prompts, _objectInstance, initialIndex, requiredIndex);
			for (int i = 0; i < _prompts.Count; i++)
			{
				_prompts.Item(i).ParentDialog = dialog;
			}
			return dialog.ShowDialog();
		}

		/// <summary>
		/// After answering: saved answers marked for saving are stored on the server, each
		/// answer is kept under its prompt key for the rest of the run and under its prompt id for
		/// the session (Kernel.PromptAnswers).
		/// </summary>
		private void KeepAnswers()
		{
			for (int i = 0; i < _prompts.Count; i++)
			{
				Prompt prompt = _prompts.Item(i);

				if (prompt.SelectedPromptAnswer != null && prompt.SelectedPromptAnswer.SaveOnExecution)
				{
					prompt.SelectedPromptAnswer.AnswerXML = prompt.PromptRootNode.OuterXml;
					prompt.SelectedPromptAnswer.UpdateMetadata();
				}

				XmlNode answerNode = prompt.PromptRootNode.SelectSingleNode("./mi/pif/pa[@ia=\"1\"]");
				if (answerNode == null)
				{
					continue;
				}
				if (prompt.PromptKey.Length > 0)
				{
					Kernel.UsedPromptKeys[prompt.PromptKey] = answerNode.InnerXml;
				}
				if (prompt.PromptID.Length > 0)
				{
					PromptAnswer promptAnswer = new PromptAnswer();
					promptAnswer.PromptID = prompt.PromptID;
					promptAnswer.PromptName = prompt.Name;
					promptAnswer.PromptXML = prompt.PromptRootNode.OuterXml;
					promptAnswer.PromptDisplayAnswer = prompt.GetPromptAnswerString();
					Kernel.PromptAnswers.Remove(prompt.PromptID);
					Kernel.PromptAnswers.Add(prompt.PromptID, promptAnswer);
				}
			}
		}

		private static string GetAttributeText(XmlNode node, string name, string defaultValue)
		{
			XmlNode attribute = node.Attributes.GetNamedItem(name);
			return attribute != null ? attribute.InnerText : defaultValue;
		}

		#endregion
	}
}
