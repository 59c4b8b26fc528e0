using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml;

using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	/// <summary>
	/// Object prompt (choose objects from a list) and element prompt (choose elements of one
	/// attribute). Chosen items move from AvailableObjects to AnswerObjects; element items are
	/// PromptElementInfo objects.
	/// </summary>
	/// <remarks>
	/// The prompt XML gives the choices as pif/pa il="1": objects as mi/in/oi, a predefined element
	/// list as mi/es/e; the attribute of an element prompt stands under pif/or/at, and an element
	/// filter in the property "Restriction". The answer (pa ia="1") holds the chosen objects as
	/// mi/in/oi, or the chosen elements as mi/es/e after the attribute (mi/in/oi), as in an
	/// attribute qualification on elements.
	/// </remarks>
	[Guid("F1E76038-83AB-4B9A-AD76-12E5526B96A4")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PromptObject : Component, IMOIPromptObject
	{
		private PromptObjectInfos _availableObjects;
		private PromptObjectInfos _answerObjects;
		private PromptAttributeInfo _attribute;
		private bool _isObjectPrompt;
		private bool _isPredefinedList;
		private string _restrictions;
		private Prompt _prompt;

		public PromptObject()
		{
			_availableObjects = new PromptObjectInfos();
			_answerObjects = new PromptObjectInfos();
		}

		#region Properties

		public PromptObjectInfos AvailableObjects
		{
			get { return _availableObjects; }
		}

		public PromptObjectInfos AnswerObjects
		{
			get { return _answerObjects; }
		}

		public PromptAttributeInfo Attribute
		{
			get { return _attribute; }
		}

		public bool IsObjectPrompt
		{
			get { return _isObjectPrompt; }
		}

		public bool IsPredefinedList
		{
			get { return _isPredefinedList; }
		}

		/// <summary>
		/// Element filter XML sent with element requests; null when the prompt has none.
		/// </summary>
		public string Restrictions
		{
			get { return _restrictions; }
		}

		internal Prompt Prompt
		{
			set { _prompt = value; }
		}

		#endregion

		#region Public methods

		public void GetAttribute(out PromptAttributeInfo attribute)
		{
			attribute = _attribute;
		}

		public void GetAvailableObjects(out PromptObjectInfos promptObjectInfos)
		{
			promptObjectInfos = _availableObjects;
		}

		public void GetAnswerObjects(out PromptObjectInfos promptObjectInfos)
		{
			promptObjectInfos = _answerObjects;
		}

		/// <summary>
		/// The collection is taken by reference, as the level prompt does.
		/// </summary>
		public void SetAnswer(PromptObjectInfos answerObjects)
		{
			_answerObjects = answerObjects;
		}

		public void GetAttributeElements(PromptAttributeInfo attribute, int startIndex, int count, string searchRestrictions, out PromptElementInfos elements)
		{
			elements = _prompt.GetPromptElements(attribute, null, searchRestrictions, startIndex, count);
		}

		/// <summary>
		/// The number of chosen items must lie within the prompt's minimum and maximum (each
		/// skipped when not set), and a required prompt needs one. The answer XML is then written.
		/// </summary>
		public bool ValidateAnswer()
		{
			try
			{
				if (_prompt.Maximum != Utils.GetEVRELOROfficeString("MOZ_PROMPT_NOT_SET") && _answerObjects.Count > Convert.ToInt32(_prompt.Maximum))
				{
					Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, Utils.GetEVRELOROfficeString("MOZ_PROMPT_MORE_THAN_MAXIMUM2", _prompt.Name));
					return false;
				}
				if (_prompt.Minimum != Utils.GetEVRELOROfficeString("MOZ_PROMPT_NOT_SET") && _answerObjects.Count < Convert.ToInt32(_prompt.Minimum))
				{
					Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, Utils.GetEVRELOROfficeString("MOZ_PROMPT_LESS_THAN_MINIMUM2", _prompt.Name));
					return false;
				}
				if (_answerObjects.Count == 0 && _prompt.Required)
				{
					return false;
				}
				FormulateAnswerXML();
				_prompt.HasAnswer = true;
				return true;
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
				return false;
			}
		}

		/// <summary>
		/// Moves the chosen items back to the available list (where that list is complete) and
		/// reads the answer node again; a null node means the prompt's current answer.
		/// </summary>
		public void ResetDefaultAnswer(XmlNode answerNode)
		{
			try
			{
				while (_answerObjects.Count > 0)
				{
					if (_isObjectPrompt || _isPredefinedList)
					{
						_availableObjects.Add(_answerObjects.Item(0));
					}
					_answerObjects.Remove(0);
				}
				SetDefaultAnswer(answerNode);
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("Prompt", "Information", "BelraBex.PromptObject.ResetDefaultAnswer", _prompt.ObjectInstance.Guid, e.Message);
			}
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// Fills the choices: objects from the server suggestions, or else from the prompt XML;
		/// for an element prompt the attribute and, if given, the predefined element list.
		/// </summary>
		internal void PopulateAvailableObjects(MWSPromptSuggestions promptSuggestions)
		{
			try
			{
				_isObjectPrompt = (_prompt.PromptType == EnumMOIPromptType.MOIPromptTypeObject);

				XmlNode restrictionNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/prs/pr[@n=\"Restriction\"]");
				if (restrictionNode != null)
				{
					_restrictions = restrictionNode.Attributes.GetNamedItem("v").InnerText;
				}

				XmlNode listNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/pa[@il=\"1\"]");
				if (_isObjectPrompt)
				{
					if (promptSuggestions != null && promptSuggestions.PromptValues != null)
					{
						for (int i = 0; i < promptSuggestions.PromptValues.Length; i++)
						{
							MWSObjectInfo serverInfo = promptSuggestions.PromptValues[i];
							PromptObjectInfo objectInfo = new PromptObjectInfo();
							// Suggestions carry no prompt XML id, so the position stands in as ObjectID.
							objectInfo.ObjectID = i.ToString();
							objectInfo.State = serverInfo.ObjState.ToString();
							objectInfo.DisplayName = serverInfo.ObjName;
							objectInfo.ObjectUID = serverInfo.ObjID;
							objectInfo.Type = ((int)WebServicesHelper.ConvertObjectType(serverInfo.ObjType)).ToString();
							objectInfo.Subtype = ((int)serverInfo.ObjSubType).ToString();
							_availableObjects.Add(objectInfo);
						}
					}
					else if (listNode != null)
					{
						XmlNodeList objectNodes = listNode.SelectNodes("./mi/in/oi");
						for (int i = 0; i < objectNodes.Count; i++)
						{
							_availableObjects.Add(CreateObjectInfo(objectNodes.Item(i)));
						}
					}
				}
				else
				{
					// The attribute and its forms are read as for an attribute qualification.
					_prompt.AttrExpressionPrompt.PopulateAvailableAttributes(_prompt.Project, null);
					if (_prompt.AttrExpressionPrompt.AvailableAttributes.Count > 0)
					{
						_attribute = _prompt.AttrExpressionPrompt.AvailableAttributes.Item(0);
					}

					if (listNode != null)
					{
						XmlNodeList elementNodes = listNode.SelectNodes("./mi/es/e");
						_isPredefinedList = elementNodes.Count > 0;
						for (int i = 0; i < elementNodes.Count; i++)
						{
							_availableObjects.Add(CreateElementInfo(elementNodes.Item(i)));
						}
					}
				}
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
			}
		}

		/// <summary>
		/// Reads the chosen items of an answer node (null: the prompt's current answer). A chosen
		/// object found among the choices (same ObjectUID) is moved from there.
		/// </summary>
		internal void SetDefaultAnswer(XmlNode answerNode)
		{
			try
			{
				if (answerNode == null)
				{
					answerNode = _prompt.GetAnswerNode();
				}
				if (answerNode == null)
				{
					return;
				}

				if (_isObjectPrompt)
				{
					XmlNodeList objectNodes = answerNode.SelectNodes("./mi/in/oi");
					for (int i = 0; i < objectNodes.Count; i++)
					{
						PromptObjectInfo objectInfo = CreateObjectInfo(objectNodes.Item(i));
						for (int j = 0; j < _availableObjects.Count; j++)
						{
							if (_availableObjects.Item(j).ObjectUID == objectInfo.ObjectUID)
							{
								objectInfo = _availableObjects.Item(j);
								_availableObjects.Remove(j);
								break;
							}
						}
						_answerObjects.Add(objectInfo);
					}
				}
				else
				{
					XmlNodeList elementNodes = answerNode.SelectNodes("./mi/es/e");
					for (int i = 0; i < elementNodes.Count; i++)
					{
						PromptElementInfo elementInfo = CreateElementInfo(elementNodes.Item(i));
						for (int j = 0; j < _availableObjects.Count; j++)
						{
							if (_availableObjects.Item(j).ObjectUID == elementInfo.ObjectUID)
							{
								_availableObjects.Remove(j);
								break;
							}
						}
						_answerObjects.Add(elementInfo);
					}
				}
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
			}
		}

		/// <summary>
		/// Replaces the answer node (pa ia="1") with one listing the chosen items; with none chosen
		/// the prompt is left without an answer node.
		/// </summary>
		internal void FormulateAnswerXML()
		{
			try
			{
				XmlDocument document = _prompt.PromptsDocument;
				XmlNode pifNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif");
				XmlNode oldAnswerNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/pa[@ia=\"1\"]");
				if (pifNode != null && oldAnswerNode != null)
				{
					pifNode.RemoveChild(oldAnswerNode);
				}
				if (_answerObjects.Count == 0)
				{
					return;
				}

				XmlNode paNode = document.CreateElement("pa");
				AppendAttribute(paNode, "ia", "1");
				pifNode.AppendChild(paNode);
				XmlNode miNode = document.CreateElement("mi");
				paNode.AppendChild(miNode);
				XmlNode inNode = document.CreateElement("in");
				miNode.AppendChild(inNode);

				if (_isObjectPrompt)
				{
					for (int i = 0; i < _answerObjects.Count; i++)
					{
						PromptObjectInfo objectInfo = _answerObjects.Item(i);
						XmlNode oiNode = document.CreateElement("oi");
						AppendAttribute(oiNode, "id", objectInfo.ObjectID);
						AppendAttribute(oiNode, "did", objectInfo.ObjectUID);
						AppendAttribute(oiNode, "n", objectInfo.DisplayName);
						AppendAttribute(oiNode, "tp", objectInfo.Type);
						AppendAttribute(oiNode, "stp", objectInfo.Subtype);
						inNode.AppendChild(oiNode);
					}
				}
				else
				{
					XmlNode oiNode = document.CreateElement("oi");
					AppendAttribute(oiNode, "id", _attribute.AttributeID);
					AppendAttribute(oiNode, "did", _attribute.AttributeUID);
					AppendAttribute(oiNode, "tp", _attribute.Type);
					AppendAttribute(oiNode, "n", _attribute.DisplayName);
					inNode.AppendChild(oiNode);

					XmlNode esNode = document.CreateElement("es");
					miNode.AppendChild(esNode);
					XmlNode attributeNode = document.CreateElement(Utils.GetObjectTypeString(_attribute.Type));
					AppendAttribute(attributeNode, "rfd", _attribute.AttributeID);
					esNode.AppendChild(attributeNode);

					// disp_id numbers the elements from 1 in answer order.
					for (int i = 0; i < _answerObjects.Count; i++)
					{
						PromptObjectInfo elementInfo = _answerObjects.Item(i);
						XmlNode eNode = document.CreateElement("e");
						AppendAttribute(eNode, "ei", elementInfo.ObjectUID);
						AppendAttribute(eNode, "emt", "1");
						AppendAttribute(eNode, "art", "1");
						AppendAttribute(eNode, "disp_n", elementInfo.DisplayName);
						AppendAttribute(eNode, "disp_id", (i + 1).ToString());
						esNode.AppendChild(eNode);
					}
				}
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
			}
		}

		/// <summary>
		/// Names of the chosen items joined with "; ".
		/// </summary>
		internal string GetAnswerString()
		{
			string answerString = "";
			for (int i = 0; i < _answerObjects.Count; i++)
			{
				if (i > 0)
				{
					answerString += "; ";
				}
				answerString += _answerObjects.Item(i).DisplayName;
			}
			return answerString;
		}

		#endregion

		#region Private methods

		private PromptObjectInfo CreateObjectInfo(XmlNode objectNode)
		{
			PromptObjectInfo objectInfo = new PromptObjectInfo();
			objectInfo.ObjectID = GetAttributeText(objectNode, "id");
			objectInfo.ObjectUID = GetAttributeText(objectNode, "did");
			objectInfo.DisplayName = GetAttributeText(objectNode, "n");
			objectInfo.Type = GetAttributeText(objectNode, "tp");
			objectInfo.Subtype = GetAttributeText(objectNode, "stp");
			objectInfo.State = GetAttributeText(objectNode, "sta");
			objectInfo.Abbreviation = GetAttributeText(objectNode, "ab");
			objectInfo.Description = GetAttributeText(objectNode, "des");
			return objectInfo;
		}

		/// <summary>
		/// An element of the prompt's attribute with its display name as its one name.
		/// </summary>
		private PromptElementInfo CreateElementInfo(XmlNode elementNode)
		{
			PromptElementInfo elementInfo = new PromptElementInfo();
			elementInfo.ElementID = GetAttributeText(elementNode, "ei");
			elementInfo.DisplayName = GetAttributeText(elementNode, "disp_n");
			elementInfo.Attribute = _attribute;
			PromptQualifierInfo elementName = new PromptQualifierInfo();
			elementName.DisplayName = elementInfo.DisplayName;
			elementInfo.ElementNames = new PromptQualifierInfos();
			elementInfo.ElementNames.Add(elementName);
			elementInfo.ElementNameCount = 1;
			return elementInfo;
		}

		private static string GetAttributeText(XmlNode node, string name)
		{
			XmlNode attribute = node.Attributes.GetNamedItem(name);
			return attribute != null ? attribute.InnerText : string.Empty;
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
