using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml;

using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	/// <summary>
	/// SAP variable prompt: qualifications on one characteristic, split into those whose rows are
	/// included and those whose rows are excluded.
	/// </summary>
	/// <remarks>
	/// The answer (pa ia="1") holds an "exp" whose tree is the OR of the including qualifications,
	/// AND NOT the OR of the excluding ones; a group with no qualification is left out and a single
	/// group stands alone. Groups are "nd" nodes with et 14 and an "op" node; each qualification
	/// is written by PromptAttributeAnswer.BuildAnswerNodeXml. The characteristic is read as for an
	/// attribute expression prompt, and the one operator allowed (if any) from the property
	/// "AllowedOperator".
	/// </remarks>
	[Guid("1DC20CCF-7CE9-44F9-9674-2BD1B982E558")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PromptSAPExpression : Component, IMOIPromptSAPExpression
	{
		private PromptAttributeInfos _availableAttributes;
		private PromptAttributeAnswers _includingAttributeAnswers;
		private PromptAttributeAnswers _excludingAttributeAnswers;
		private string _allowedOperator;
		private Prompt _prompt;

		public PromptSAPExpression()
		{
			_availableAttributes = new PromptAttributeInfos();
			_includingAttributeAnswers = new PromptAttributeAnswers();
			_excludingAttributeAnswers = new PromptAttributeAnswers();
		}

		#region Properties

		public string AllowedOperator
		{
			get { return _allowedOperator; }
		}

		public PromptAttributeInfos AvailableAttributes
		{
			get { return _availableAttributes; }
		}

		public PromptAttributeAnswers IncludingAttributeAnswers
		{
			get { return _includingAttributeAnswers; }
		}

		public PromptAttributeAnswers ExcludingAttributeAnswers
		{
			get { return _excludingAttributeAnswers; }
		}

		internal Prompt Prompt
		{
			set { _prompt = value; }
		}

		#endregion

		#region Public methods

		public void GetAvailableAttributes(out PromptAttributeInfos attributes)
		{
			attributes = _availableAttributes;
		}

		public void GetIncludingAttributeAnswers(out PromptAttributeAnswers includingAttributeAnswer)
		{
			includingAttributeAnswer = _includingAttributeAnswers;
		}

		public void GetExcludingAttributeAnswers(out PromptAttributeAnswers excludingAttributeAnswer)
		{
			excludingAttributeAnswer = _excludingAttributeAnswers;
		}

		public void SetIncludingAttributeAnswers(PromptAttributeAnswers includingAttributeAnswers)
		{
			_includingAttributeAnswers = includingAttributeAnswers;
		}

		public void SetExcludingAttributeAnswers(PromptAttributeAnswers excludingAttributeAnswers)
		{
			_excludingAttributeAnswers = excludingAttributeAnswers;
		}

		/// <summary>
		/// A required prompt needs at least one qualification. The answer XML is then written, and
		/// the prompt counts as answered when it has a qualification; when the writing fails (its
		/// error already shown) the prompt fails.
		/// </summary>
		public bool ValidateAnswer()
		{
			int answerCount = _includingAttributeAnswers.Count + _excludingAttributeAnswers.Count;
			if (answerCount == 0 && _prompt.Required)
			{
				return false;
			}
			if (!FormulateAnswerXML())
			{
				return false;
			}
			_prompt.HasAnswer = answerCount > 0;
			return true;
		}

		/// <summary>
		/// Empties both groups and reads the answer node again; a null node means the prompt's
		/// current answer.
		/// </summary>
		public void ResetDefaultAnswer(XmlNode answerNode)
		{
			try
			{
				_includingAttributeAnswers.Clear();
				_excludingAttributeAnswers.Clear();
				SetDefaultAnswer(answerNode);
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("Prompt", "Information", "BelraBex.PromptSAPExpression.ResetDefaultAnswer", _prompt.ObjectInstance.Guid, e.Message);
			}
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// Reads the characteristic with its forms, and the allowed operator.
		/// </summary>
		internal void PopulateAvailableAttributes(MWSPromptSuggestions promptSuggestions)
		{
			try
			{
				XmlNode operatorNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/prs/pr[@n=\"AllowedOperator\"]");
				if (operatorNode != null)
				{
					_allowedOperator = operatorNode.Attributes.GetNamedItem("v").InnerText;
				}
				_prompt.AttrExpressionPrompt.PopulateAvailableAttributes(_prompt.Project, promptSuggestions);
				_availableAttributes = _prompt.AttrExpressionPrompt.AvailableAttributes;
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
			}
		}

		/// <summary>
		/// Reads the qualifications of an answer node (null: the prompt's current answer) into the
		/// including and excluding groups.
		/// </summary>
		internal void SetDefaultAnswer(XmlNode answerNode)
		{
			try
			{
				if (answerNode == null)
				{
					answerNode = _prompt.GetAnswerNode();
				}
				if (answerNode == null || _availableAttributes.Count == 0)
				{
					return;
				}
				XmlNode ndNode = answerNode.SelectSingleNode("./exp/nd");
				if (ndNode != null)
				{
					ReadAnswerNode(ndNode, false);
				}
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
			}
		}

		/// <summary>
		/// Replaces the answer node (pa ia="1") with the expression of both groups. With no
		/// qualification the prompt is left without an answer node. Returns false, after showing
		/// the error, when the writing fails.
		/// </summary>
		internal bool FormulateAnswerXML()
		{
			try
			{
				XmlNode pifNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif");
				XmlNode oldAnswerNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/pa[@ia=\"1\"]");
				if (pifNode != null && oldAnswerNode != null)
				{
					pifNode.RemoveChild(oldAnswerNode);
				}

				// The object list keeps only its first entry, the prompt itself; the answers add
				// their own entries again.
				XmlNode inNode = _prompt.PromptRootNode.SelectSingleNode("./mi/in");
				XmlNodeList objectNodes = inNode.SelectNodes("./oi");
				for (int i = objectNodes.Count - 1; i >= 1; i--)
				{
					inNode.RemoveChild(objectNodes.Item(i));
				}

				if (_includingAttributeAnswers.Count + _excludingAttributeAnswers.Count == 0)
				{
					return true;
				}

				// New ids continue after the document's highest one (mxri).
				int shortId = 0;
				XmlNode maxNode = _prompt.PromptsDocument.DocumentElement.Attributes.GetNamedItem("mxri");
				if (maxNode != null)
				{
					shortId = Convert.ToInt32(maxNode.InnerText) + 1;
				}

				XmlNode paNode = _prompt.PromptsDocument.CreateElement("pa");
				AppendAttribute(paNode, "ia", "1");
				pifNode.AppendChild(paNode);
				XmlNode expNode = _prompt.PromptsDocument.CreateElement("exp");
				paNode.AppendChild(expNode);

				int nodeCount = 0;
				XmlNode parentNode = expNode;
				if (_includingAttributeAnswers.Count > 0 && _excludingAttributeAnswers.Count > 0)
				{
					parentNode = AppendGroupNode(expNode, EnumMOIOperatorType.MOIOperatorTypeAnd, 2, ref nodeCount);
				}
				if (_includingAttributeAnswers.Count > 0)
				{
					AppendAnswers(_includingAttributeAnswers, parentNode, inNode, ref nodeCount, ref shortId);
				}
				if (_excludingAttributeAnswers.Count > 0)
				{
					XmlNode notNode = AppendGroupNode(parentNode, EnumMOIOperatorType.MOIOperatorTypeNot, 1, ref nodeCount);
					AppendAnswers(_excludingAttributeAnswers, notNode, inNode, ref nodeCount, ref shortId);
				}
				AppendAttribute(expNode, "nc", nodeCount.ToString());
				return true;
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
				return false;
			}
		}

		/// <summary>
		/// The including qualifications joined with OR, followed by AND NOT and the excluding
		/// ones in parentheses.
		/// </summary>
		internal string GetAnswerString()
		{
			string answerString = GetAnswersString(_includingAttributeAnswers);
			if (_excludingAttributeAnswers.Count > 0)
			{
				if (answerString.Length > 0)
				{
					answerString += " ";
				}
				answerString += Utils.GetEVRELOROfficeString("MOZ_AND_NOT") + " (" + GetAnswersString(_excludingAttributeAnswers) + ")";
			}
			return answerString;
		}

		#endregion

		#region Private methods

		private string GetAnswersString(PromptAttributeAnswers answers)
		{
			string answersString = string.Empty;
			for (int i = 0; i < answers.Count; i++)
			{
				if (i > 0)
				{
					answersString += " " + Utils.GetEVRELOROfficeString("MOZ_OR") + " ";
				}
				answersString += answers.Item(i).GetFilterString();
			}
			return answersString;
		}

		/// <summary>
		/// Writes one group: several qualifications under an OR node, a single one directly.
		/// Each qualification takes two new ids, for the characteristic and its form.
		/// </summary>
		private void AppendAnswers(PromptAttributeAnswers answers, XmlNode parentNode, XmlNode inNode, ref int nodeCount, ref int shortId)
		{
			XmlNode groupNode = parentNode;
			if (answers.Count > 1)
			{
				groupNode = AppendGroupNode(parentNode, EnumMOIOperatorType.MOIOperatorTypeOr, answers.Count, ref nodeCount);
			}
			for (int i = 0; i < answers.Count; i++)
			{
				XmlNode answerNode;
				shortId++;
				int attributeID = shortId;
				shortId++;
				int qualifierID = shortId;
				nodeCount += answers.Item(i).BuildAnswerNodeXml(_prompt, groupNode, attributeID, qualifierID, inNode, out answerNode);
			}
		}

		/// <summary>
		/// Appends an operator node (et 14, nt 4) with its "op" child and returns it.
		/// </summary>
		private XmlNode AppendGroupNode(XmlNode parentNode, EnumMOIOperatorType operatorType, int childCount, ref int nodeCount)
		{
			XmlNode groupNode = _prompt.PromptsDocument.CreateElement("nd");
			AppendAttribute(groupNode, "et", "14");
			AppendAttribute(groupNode, "nt", ((int)EnumXmlNodeType.XML_NODE_BINARY_OPERATOR).ToString());
			AppendAttribute(groupNode, "dmt", "1");
			AppendAttribute(groupNode, "ddt", "-1");
			AppendAttribute(groupNode, "cc", childCount.ToString());
			parentNode.AppendChild(groupNode);
			XmlNode opNode = _prompt.PromptsDocument.CreateElement("op");
			AppendAttribute(opNode, "fnt", ((int)operatorType).ToString());
			groupNode.AppendChild(opNode);
			nodeCount++;
			return groupNode;
		}

		/// <summary>
		/// Reads a group node (et 14) child by child, everything under a NOT going to the excluding
		/// group, or one qualification of the characteristic.
		/// </summary>
		private void ReadAnswerNode(XmlNode ndNode, bool excluding)
		{
			XmlNode opNode = ndNode.SelectSingleNode("./op");
			EnumMOIOperatorType operatorType = EnumMOIOperatorType.MOIOperatorTypeNotDefined;
			if (opNode != null)
			{
				operatorType = (EnumMOIOperatorType)Convert.ToInt32(opNode.Attributes.GetNamedItem("fnt").InnerText);
			}
			XmlNodeList childNodes = ndNode.SelectNodes("./nd");

			XmlNode expressionType = ndNode.Attributes.GetNamedItem("et");
			if (expressionType != null && expressionType.InnerText == "14")
			{
				for (int i = 0; i < childNodes.Count; i++)
				{
					ReadAnswerNode(childNodes.Item(i), excluding || operatorType == EnumMOIOperatorType.MOIOperatorTypeNot);
				}
				return;
			}

			PromptAttributeInfo attribute = _availableAttributes.Item(0);
			PromptAttributeAnswer answer = new PromptAttributeAnswer();
			answer.Attribute = attribute;
			answer.Operator = operatorType;

			XmlNode elementsNode = (childNodes.Count > 1) ? childNodes.Item(1).SelectSingleNode("./mi/es") : null;
			if (elementsNode != null)
			{
				answer.Qualifier = new PromptQualifierInfo();
				answer.Qualifier.DisplayName = Utils.GetEVRELOROfficeString("MOZ_ELEMENTS");
				XmlNodeList elementNodes = elementsNode.SelectNodes("./e");
				for (int i = 0; i < elementNodes.Count; i++)
				{
					PromptObjectInfo elementInfo = new PromptObjectInfo();
					elementInfo.DisplayName = elementNodes.Item(i).Attributes.GetNamedItem("disp_n").InnerText;
					elementInfo.ObjectUID = elementNodes.Item(i).Attributes.GetNamedItem("ei").InnerText;
					answer.SelectedElements.Add(elementInfo);
				}
			}
			else
			{
				XmlNode formNode = (childNodes.Count > 0) ? childNodes.Item(0).SelectSingleNode("./fm/mi/in/oi") : null;
				if (formNode != null)
				{
					string formUID = formNode.Attributes.GetNamedItem("did").InnerText;
					for (int i = 0; i < attribute.AvailableQualifiers.Count && answer.Qualifier == null; i++)
					{
						if (attribute.AvailableQualifiers.Item(i).QualifierUID == formUID)
						{
							answer.Qualifier = attribute.AvailableQualifiers.Item(i);
						}
					}
				}
				// In and NotIn list their values one node each; they are joined as typed, with
				// the list separator.
				if (operatorType == EnumMOIOperatorType.MOIOperatorTypeIn || operatorType == EnumMOIOperatorType.MOIOperatorTypeNotIn)
				{
					for (int i = 1; i < childNodes.Count; i++)
					{
						answer.AnswerValue1 = (i > 1) ? answer.AnswerValue1 + PromptAttrExpression.DEFAULT_LIST_SEPARATOR + childNodes.Item(i).InnerText : childNodes.Item(i).InnerText;
					}
				}
				else
				{
					if (childNodes.Count > 1)
						answer.AnswerValue1 = childNodes.Item(1).InnerText;
					if (childNodes.Count > 2)
						answer.AnswerValue2 = childNodes.Item(2).InnerText;
				}
			}

			if (excluding)
				_excludingAttributeAnswers.Add(answer);
			else
				_includingAttributeAnswers.Add(answer);
		}

		private void AppendAttribute(XmlNode node, string name, string value)
		{
			XmlAttribute xmlAttribute = _prompt.PromptsDocument.CreateAttribute(name);
			xmlAttribute.Value = value;
			node.Attributes.Append(xmlAttribute);
		}

		#endregion
	}
}
