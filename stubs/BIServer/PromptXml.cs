// Stand-in for the BI server's web services: the prompt XML of a report (what the add-in's prompt
// handler reads: mi/in/oi per prompt with mi/in/oi and the prompt information pif) and the reading of
// the answers it sends back (the same shape, with the answer in pif/pa[@ia="1"]).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using MozartAddIn.EVRELORWebServices;

namespace BIServer
{
	internal static class PromptXml
	{
		/// <summary>The add-in's prompt type numbers of the kinds of prompt this server has.</summary>
		private const string ElementPromptType = "7";

		/// <summary>The object type numbers used in the XML: prompt, attribute, attribute form.</summary>
		private const string PromptObjectType = "10";
		private const string AttributeObjectType = "12";
		private const string FormObjectType = "21";

		private static string ValuePromptType(EnumMWSObjSubType subType)
		{
			switch (subType)
			{
				case EnumMWSObjSubType.MWSSubTypePromptBoolean: return "1";
				case EnumMWSObjSubType.MWSSubTypePromptLong: return "2";
				case EnumMWSObjSubType.MWSSubTypePromptString: return "3";
				case EnumMWSObjSubType.MWSSubTypePromptBigDecimal: return "16";
				default: return "4";
			}
		}

		/// <summary>
		/// The prompts of a report with their titles, limits, defaults and the answers given so far
		/// (answers: prompt id to answer, as ReadAnswers gives them) and the user's saved answers.
		/// </summary>
		internal static string Build(IList<PromptData> prompts, Dictionary<string, string> answers, Func<string, IEnumerable<SavedAnswer>> savedAnswers)
		{
			StringBuilder text = new StringBuilder();
			int id = 0;
			using (XmlWriter x = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				x.WriteStartElement("mi");
				x.WriteAttributeString("mxri", (prompts.Count * 3).ToString(CultureInfo.InvariantCulture));
				x.WriteStartElement("in");
				for (int p = 0; p < prompts.Count; p++)
				{
					PromptData prompt = prompts[p];
					string promptRef = (++id).ToString(CultureInfo.InvariantCulture);
					x.WriteStartElement("oi");
					WritePromptObject(x, prompt, promptRef);
					x.WriteStartElement("mi");
					x.WriteStartElement("in");
					x.WriteStartElement("oi");
					WritePromptObject(x, prompt, promptRef);
					x.WriteEndElement();
					x.WriteEndElement();

					x.WriteStartElement("pif");
					x.WriteAttributeString("pt", prompt.Kind == PromptKind.Elements ? ElementPromptType : ValuePromptType(prompt.SubType));
					x.WriteAttributeString("ttl", prompt.Title);
					x.WriteAttributeString("dsc", prompt.Meaning);
					x.WriteAttributeString("rq", prompt.Required ? "1" : "0");
					if (prompt.Min != null)
						x.WriteAttributeString("min", prompt.Min);
					if (prompt.Max != null)
						x.WriteAttributeString("max", prompt.Max);
					x.WriteAttributeString("pk", prompt.Id);
					x.WriteAttributeString("pin", p.ToString(CultureInfo.InvariantCulture));
					if (prompt.SavedAnswers != null)
						x.WriteAttributeString("sar", prompt.SavedAnswers);

					WriteSavedAnswers(x, savedAnswers(prompt.Id));

					string answer;
					answers.TryGetValue(prompt.Id, out answer);
					if (prompt.Kind == PromptKind.Elements)
					{
						string attributeRef = (++id).ToString(CultureInfo.InvariantCulture);
						string formRef = (++id).ToString(CultureInfo.InvariantCulture);
						AttributeData attribute = prompt.Attribute;
						x.WriteStartElement("prs");
						WriteProperty(x, "AttributeForms", "0");
						x.WriteEndElement();
						x.WriteStartElement("or");
						x.WriteStartElement("at");
						x.WriteStartElement("mi");
						x.WriteStartElement("in");
						WriteAttributeObject(x, attribute, attributeRef);
						x.WriteStartElement("oi");
						x.WriteAttributeString("id", formRef);
						x.WriteAttributeString("did", attribute.FormId ?? string.Empty);
						x.WriteAttributeString("n", attribute.FormName);
						x.WriteAttributeString("tp", FormObjectType);
						x.WriteStartElement("fdt");
						x.WriteAttributeString("bfi", "1");
						x.WriteAttributeString("dt", attribute.DataType == EnumMWSDataType.MWSDataTypeInteger ? "1" : "9");
						x.WriteString(attribute.FormName);
						x.WriteEndElement();
						x.WriteEndElement();
						x.WriteEndElement();
						x.WriteElementString("fi", string.Empty);
						x.WriteEndElement();
						x.WriteEndElement();
						x.WriteEndElement();
						if (!string.IsNullOrEmpty(answer))
						{
							x.WriteStartElement("pa");
							x.WriteAttributeString("ia", "1");
							x.WriteStartElement("mi");
							x.WriteStartElement("in");
							WriteAttributeObject(x, attribute, attributeRef);
							x.WriteEndElement();
							x.WriteStartElement("es");
							x.WriteStartElement("at");
							x.WriteAttributeString("rfd", attributeRef);
							x.WriteEndElement();
							int n = 0;
							foreach (string elementId in answer.Split('\n'))
							{
								x.WriteStartElement("e");
								x.WriteAttributeString("ei", elementId);
								x.WriteAttributeString("emt", "1");
								x.WriteAttributeString("art", "1");
								x.WriteAttributeString("disp_n", ElementValue(elementId));
								x.WriteAttributeString("disp_id", (++n).ToString(CultureInfo.InvariantCulture));
								x.WriteEndElement();
							}
							x.WriteEndElement();
							x.WriteEndElement();
							x.WriteEndElement();
						}
					}
					else
					{
						if (prompt.Default != null)
						{
							x.WriteStartElement("pa");
							x.WriteAttributeString("isd", "1");
							x.WriteString(prompt.Default);
							x.WriteEndElement();
						}
						if (!string.IsNullOrEmpty(answer))
						{
							x.WriteStartElement("pa");
							x.WriteAttributeString("ia", "1");
							x.WriteString(answer);
							x.WriteEndElement();
						}
					}
					x.WriteEndElement();
					x.WriteEndElement();
					x.WriteEndElement();
				}
				x.WriteEndElement();
				x.WriteEndElement();
			}
			return text.ToString();
		}

		/// <summary>The saved answers (user_answers): id, name, reuse and the answer (pa) they hold.</summary>
		private static void WriteSavedAnswers(XmlWriter x, IEnumerable<SavedAnswer> saved)
		{
			List<SavedAnswer> list = saved.ToList();
			if (list.Count == 0)
				return;
			x.WriteStartElement("user_answers");
			foreach (SavedAnswer answer in list)
			{
				x.WriteStartElement("user_answer");
				x.WriteAttributeString("did", answer.Id);
				x.WriteAttributeString("n", answer.Name ?? string.Empty);
				x.WriteElementString("pa_reuse", string.IsNullOrEmpty(answer.Reuse) ? "1" : answer.Reuse);
				if (!string.IsNullOrEmpty(answer.Body))
				{
					XmlDocument body = new XmlDocument();
					body.LoadXml(answer.Body);
					XmlNode pa = body.SelectSingleNode("/mi/pa");
					if (pa != null)
					{
						x.WriteStartElement("pa");
						x.WriteRaw(pa.InnerXml);
						x.WriteEndElement();
					}
				}
				x.WriteEndElement();
			}
			x.WriteEndElement();
		}

		private static void WritePromptObject(XmlWriter x, PromptData prompt, string promptRef)
		{
			x.WriteAttributeString("tp", PromptObjectType);
			x.WriteAttributeString("id", promptRef);
			x.WriteAttributeString("did", prompt.Id);
			x.WriteAttributeString("n", prompt.Name);
			x.WriteAttributeString("stp", ((int)prompt.SubType).ToString(CultureInfo.InvariantCulture));
		}

		private static void WriteAttributeObject(XmlWriter x, AttributeData attribute, string attributeRef)
		{
			x.WriteStartElement("oi");
			x.WriteAttributeString("id", attributeRef);
			x.WriteAttributeString("did", attribute.Id);
			x.WriteAttributeString("n", attribute.Name);
			x.WriteAttributeString("tp", AttributeObjectType);
			x.WriteEndElement();
		}

		private static void WriteProperty(XmlWriter x, string name, string value)
		{
			x.WriteStartElement("pr");
			x.WriteAttributeString("n", name);
			x.WriteAttributeString("v", value);
			x.WriteEndElement();
		}

		/// <summary>The attribute value an element id names.</summary>
		internal static string ElementValue(string elementId)
		{
			int colon = elementId.IndexOf(':');
			return colon < 0 ? elementId : elementId.Substring(colon + 1);
		}

		/// <summary>
		/// The answers in an answer XML, by prompt id: a value prompt's text, or an element prompt's
		/// chosen element ids, one a line. A prompt sent without an answer maps to an empty string.
		/// </summary>
		internal static Dictionary<string, string> ReadAnswers(string answerXml)
		{
			Dictionary<string, string> answers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			XmlDocument document = new XmlDocument();
			try
			{
				document.LoadXml(answerXml);
			}
			catch (XmlException e)
			{
				throw new ServerFault(ServerFault.InvalidInputs, "The prompt answers could not be read: " + e.Message);
			}
			foreach (XmlElement prompt in document.SelectNodes("/mi/in/oi"))
			{
				string promptId = prompt.GetAttribute("did");
				XmlNode answer = prompt.SelectSingleNode("./mi/pif/pa[@ia=\"1\"]");
				if (answer == null)
				{
					answers[promptId] = string.Empty;
					continue;
				}
				XmlNodeList elements = answer.SelectNodes("./mi/es/e");
				answers[promptId] = elements.Count > 0
					? string.Join("\n", elements.Cast<XmlElement>().Select(e => e.GetAttribute("ei")))
					: answer.InnerText.Trim();
			}
			return answers;
		}
	}
}
