using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml;

namespace BelraBex
{
	/// <summary>
	/// Value prompt (number, text, big decimal): the answer is one value, kept in the prompt XML as
	/// the text of the answer node (pa ia="1").
	/// </summary>
	[Guid("A28E6C13-B85F-45BD-9674-0E0EDE60DA24")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PromptSimple : Component, IMOIPromptSimple
	{
		private string _answer;
		private Prompt _prompt;

		public PromptSimple()
		{
		}

		public string Answer
		{
			get { return _answer; }
			set { _answer = value; }
		}

		internal Prompt Prompt
		{
			set { _prompt = value; }
		}

		/// <summary>
		/// A required prompt needs a non-empty answer. Otherwise the answer XML is written and the
		/// prompt marked answered when there is a value.
		/// </summary>
		public bool ValidateAnswer()
		{
			if (_answer == null || _answer.Length == 0)
			{
				if (_prompt.Required)
				{
					return false;
				}
				FormulateAnswerXML();
				return true;
			}
			FormulateAnswerXML();
			_prompt.HasAnswer = true;
			return true;
		}

		/// <summary>
		/// Replaces the answer node (pa ia="1") under pif with one holding the answer as its text.
		/// An empty answer leaves the prompt with no answer node.
		/// </summary>
		internal void FormulateAnswerXML()
		{
			try
			{
				XmlNode pifNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif");
				XmlNode answerNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/pa[@ia=\"1\"]");
				if (pifNode != null && answerNode != null)
				{
					pifNode.RemoveChild(answerNode);
				}
				if (_answer == null || _answer.Length == 0)
				{
					return;
				}
				answerNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "pa", null);
				XmlAttribute xmlAttribute = _prompt.PromptsDocument.CreateAttribute("ia");
				xmlAttribute.Value = "1";
				answerNode.Attributes.Append(xmlAttribute);
				answerNode.InnerText = _answer;
				pifNode.AppendChild(answerNode);
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
			}
		}
	}
}
