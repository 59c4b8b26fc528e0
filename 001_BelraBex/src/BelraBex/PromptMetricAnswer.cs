using System;
using System.Xml;
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// One metric qualification of a metric expression prompt: metric, function (value, rank or
	/// percent), operator, one or two values and the output level.
	/// </summary>
	/// <remarks>
	/// Written and read as one "nd" node of the answer expression (et 10, a single metric
	/// qualification, nt 4, an operator node): its first child is the metric (nt 5, holding
	/// mt/mi/in/oi), wrapped for rank and percent in an operator node whose op fnt is Rank or
	/// Percentile; then one constant node per value, the "op" node with the operator, and for an
	/// output level other than none a "dmy" node (attribute "ol") listing the level's attributes
	/// as mi/in/oi.
	/// </remarks>
	[Guid("07C5D976-D0EB-4EE5-A3C4-16678A3A8036")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PromptMetricAnswer : PromptBaseAnswer, IMOIPromptMetricAnswer
	{
		private PromptObjectInfo _metric;
		private EnumMOIFunctionType _function;
		private EnumMOIPromptOutputLevel _outputLevel;
		private PromptAttributeInfos _attributes;
		private int _nodeCount;

		public PromptMetricAnswer()
		{
			_metric = null;
			_attributes = new PromptAttributeInfos();
		}

		#region Properties

		public PromptObjectInfo Metric
		{
			get { return _metric; }
			set { _metric = value; }
		}

		public EnumMOIFunctionType Function
		{
			get { return _function; }
			set { _function = value; }
		}

		public EnumMOIPromptOutputLevel OutputLevel
		{
			get { return _outputLevel; }
			set { _outputLevel = value; }
		}

		/// <summary>
		/// Attributes of an attribute output level.
		/// </summary>
		public PromptAttributeInfos Attributes
		{
			get { return _attributes; }
			set { _attributes = value; }
		}

		/// <summary>
		/// Number of operands of the qualification: the metric and its values.
		/// </summary>
		internal int NodeCount
		{
			get { return _nodeCount; }
			set { _nodeCount = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Copies this answer into another one. The metric and the attribute list are shared,
		/// not duplicated, as PromptAttributeAnswer.Copy does.
		/// </summary>
		public void Copy(PromptMetricAnswer answer)
		{
			answer.Metric = this.Metric;
			answer.Function = this.Function;
			answer.Operator = this.Operator;
			answer.AnswerValue1 = this.AnswerValue1;
			answer.AnswerValue2 = this.AnswerValue2;
			answer.OutputLevel = this.OutputLevel;
			answer.Attributes = this.Attributes;
			answer.NodeCount = this.NodeCount;
		}

		/// <summary>
		/// Appends the qualification node under parentNode and returns its number of operand
		/// nodes, which is also its "cc": 3 for Between and NotBetween, 1 for IsNull and IsNotNull,
		/// 2 otherwise. The metric's object entry is also copied into topInNode when given.
		/// </summary>
		internal int BuildAnswerNodeXml(Prompt prompt, XmlNode parentNode, int metricID, XmlNode topInNode, out XmlNode ndNode)
		{
			int numNodes;
			if (Operator == EnumMOIOperatorType.MOIOperatorTypeBetween || Operator == EnumMOIOperatorType.MOIOperatorTypeNotBetween)
				numNodes = 3;
			else if (Operator == EnumMOIOperatorType.MOIOperatorTypeIsNull || Operator == EnumMOIOperatorType.MOIOperatorTypeIsNotNull)
				numNodes = 1;
			else
				numNodes = 2;

			ndNode = CreateNdNode(prompt, (int)EnumExpressionType.EXPRESSION_TYPE_SINGLE_METRICQUAL,
				(int)EnumXmlNodeType.XML_NODE_BINARY_OPERATOR, "-1", numNodes);
			parentNode.AppendChild(ndNode);

			// Rank and percent apply a function to the metric before it is compared.
			XmlNode operandParent = ndNode;
			if (_function != EnumMOIFunctionType.MOIFunctionMetricValue)
			{
				operandParent = CreateNdNode(prompt, (int)EnumExpressionType.EXPRESSION_TYPE_GENERIC,
					(int)EnumXmlNodeType.XML_NODE_BINARY_OPERATOR, "-1", 1);
				ndNode.AppendChild(operandParent);
			}

			XmlNode metricNode = CreateNdNode(prompt, (int)EnumExpressionType.EXPRESSION_TYPE_GENERIC,
				(int)EnumNodeType.NODE_TYPE_SHORTCUT, "-1", 0);
			operandParent.AppendChild(metricNode);
			XmlNode objectNode = prompt.PromptsDocument.CreateElement(Utils.GetObjectTypeString(_metric.Type));
			AppendAttribute(prompt, objectNode, "rfd", metricID.ToString());
			metricNode.AppendChild(objectNode);
			XmlNode miNode = prompt.PromptsDocument.CreateElement("mi");
			AppendAttribute(prompt, miNode, "rfd", metricID.ToString());
			AppendAttribute(prompt, miNode, "mnri", metricID.ToString());
			AppendAttribute(prompt, miNode, "mxri", metricID.ToString());
			AppendAttribute(prompt, miNode, "lcl", prompt.Locale);
			objectNode.AppendChild(miNode);
			XmlNode inNode = prompt.PromptsDocument.CreateElement("in");
			miNode.AppendChild(inNode);
			XmlNode oiNode = CreateObjectNode(prompt, metricID.ToString(), _metric.ObjectUID, _metric.DisplayName, _metric.Type);
			inNode.AppendChild(oiNode);
			if (topInNode != null)
			{
				topInNode.AppendChild(oiNode.Clone());
			}

			if (_function != EnumMOIFunctionType.MOIFunctionMetricValue)
			{
				EnumMOIOperatorType functionOperator = (_function == EnumMOIFunctionType.MOIFunctionRank)
					? EnumMOIOperatorType.MOIOperatorTypeRank : EnumMOIOperatorType.MOIOperatorTypePercentile;
				AppendOperatorNode(prompt, operandParent, functionOperator);
			}

			if (numNodes > 1)
				AppendConstantNode(prompt, ndNode, AnswerValue1);
			if (numNodes == 3)
				AppendConstantNode(prompt, ndNode, AnswerValue2);

			AppendOperatorNode(prompt, ndNode, Operator);

			if (_outputLevel != EnumMOIPromptOutputLevel.MOIOutputLevelNone)
			{
				XmlNode levelNode = prompt.PromptsDocument.CreateElement("dmy");
				AppendAttribute(prompt, levelNode, "ol", ((int)_outputLevel).ToString());
				ndNode.AppendChild(levelNode);
				if (_outputLevel == EnumMOIPromptOutputLevel.MOIOutputLevelAttribute && _attributes != null)
				{
					XmlNode levelMiNode = prompt.PromptsDocument.CreateElement("mi");
					levelNode.AppendChild(levelMiNode);
					XmlNode levelInNode = prompt.PromptsDocument.CreateElement("in");
					levelMiNode.AppendChild(levelInNode);
					for (int i = 0; i < _attributes.Count; i++)
					{
						PromptAttributeInfo attribute = _attributes.Item(i);
						levelInNode.AppendChild(CreateObjectNode(prompt, attribute.AttributeID, attribute.AttributeUID, attribute.DisplayName, attribute.Type));
					}
				}
			}
			return numNodes;
		}

		/// <summary>
		/// Reads a qualification node written by BuildAnswerNodeXml. The metric is taken from the
		/// prompt's object list by its "rfd" reference, or else from the node itself.
		/// </summary>
		internal void LoadFromXML(Prompt prompt, XmlNode ndNode, XmlNode promptRootNode)
		{
			XmlNode opNode = ndNode.SelectSingleNode("./op");
			if (opNode != null)
			{
				Operator = (EnumMOIOperatorType)Convert.ToInt32(opNode.Attributes.GetNamedItem("fnt").InnerText);
			}

			XmlNodeList operandNodes = ndNode.SelectNodes("./nd");
			_nodeCount = operandNodes.Count;
			if (operandNodes.Count == 0)
				return;

			XmlNode metricNode = operandNodes.Item(0);
			_function = EnumMOIFunctionType.MOIFunctionMetricValue;
			XmlNode functionNode = metricNode.SelectSingleNode("./op");
			if (functionNode != null)
			{
				EnumMOIOperatorType functionOperator = (EnumMOIOperatorType)Convert.ToInt32(functionNode.Attributes.GetNamedItem("fnt").InnerText);
				if (functionOperator == EnumMOIOperatorType.MOIOperatorTypeRank)
					_function = EnumMOIFunctionType.MOIFunctionRank;
				else if (functionOperator == EnumMOIOperatorType.MOIOperatorTypePercentile)
					_function = EnumMOIFunctionType.MOIFunctionPercent;
				metricNode = metricNode.SelectSingleNode("./nd");
			}

			XmlNode objectNode = null;
			XmlNode referenceNode = metricNode.SelectSingleNode("./*[@rfd]");
			if (referenceNode != null && promptRootNode != null)
			{
				objectNode = promptRootNode.SelectSingleNode("./mi/in/oi[@id=\"" + referenceNode.Attributes.GetNamedItem("rfd").InnerText + "\"]");
			}
			if (objectNode == null)
			{
				objectNode = metricNode.SelectSingleNode("./*/mi/in/oi");
			}
			if (objectNode != null)
			{
				_metric = new PromptObjectInfo();
				_metric.DisplayName = objectNode.Attributes.GetNamedItem("n").InnerText;
				_metric.ObjectUID = objectNode.Attributes.GetNamedItem("did").InnerText;
				_metric.ObjectID = objectNode.Attributes.GetNamedItem("id").InnerText;
				_metric.Type = objectNode.Attributes.GetNamedItem("tp").InnerText;
			}

			if (operandNodes.Count > 1)
				AnswerValue1 = operandNodes.Item(1).InnerText;
			if (operandNodes.Count > 2)
				AnswerValue2 = operandNodes.Item(2).InnerText;

			_outputLevel = EnumMOIPromptOutputLevel.MOIOutputLevelNone;
			_attributes = new PromptAttributeInfos();
			XmlNode levelNode = ndNode.SelectSingleNode("./dmy");
			if (levelNode != null)
			{
				_outputLevel = (EnumMOIPromptOutputLevel)Convert.ToInt32(levelNode.Attributes.GetNamedItem("ol").InnerText);
				XmlNodeList attributeNodes = levelNode.SelectNodes("./mi/in/oi");
				for (int i = 0; i < attributeNodes.Count; i++)
				{
					XmlNamedNodeMap attributes = attributeNodes.Item(i).Attributes;
					PromptAttributeInfo attribute = new PromptAttributeInfo();
					attribute.AttributeID = attributes.GetNamedItem("id").InnerText;
					attribute.AttributeUID = attributes.GetNamedItem("did").InnerText;
					attribute.DisplayName = attributes.GetNamedItem("n").InnerText;
					attribute.Type = attributes.GetNamedItem("tp").InnerText;
					_attributes.Add(attribute);
				}
			}
		}

		/// <summary>
		/// Readable form of the qualification, for example "Revenue (Rank) Greater 10". Returns an
		/// empty string if anything fails, for example when no metric is set.
		/// </summary>
		internal string GetFilterString()
		{
			string temp;
			try
			{
				temp = _metric.DisplayName;
				if (_function == EnumMOIFunctionType.MOIFunctionRank)
					temp += " (" + Utils.GetEVRELOROfficeString("MOZ_PROMPT_RANK") + ")";
				else if (_function == EnumMOIFunctionType.MOIFunctionPercent)
					temp += " (" + Utils.GetEVRELOROfficeString("MOZ_PROMPT_PERCENT") + ")";
				temp += " " + GetOperatorText();

				if (Operator != EnumMOIOperatorType.MOIOperatorTypeIsNull && Operator != EnumMOIOperatorType.MOIOperatorTypeIsNotNull)
					temp += " " + AnswerValue1;
				if (Operator == EnumMOIOperatorType.MOIOperatorTypeBetween || Operator == EnumMOIOperatorType.MOIOperatorTypeNotBetween)
					temp += " And " + AnswerValue2;
			}
			catch
			{
				temp = "";
			}
			return temp;
		}

		#endregion

		#region Private methods

		private static XmlNode CreateNdNode(Prompt prompt, int expressionType, int nodeType, string dataType, int childCount)
		{
			XmlNode ndNode = prompt.PromptsDocument.CreateElement("nd");
			AppendAttribute(prompt, ndNode, "et", expressionType.ToString());
			AppendAttribute(prompt, ndNode, "nt", nodeType.ToString());
			AppendAttribute(prompt, ndNode, "dmt", "1");
			AppendAttribute(prompt, ndNode, "ddt", dataType);
			AppendAttribute(prompt, ndNode, "cc", childCount.ToString());
			return ndNode;
		}

		private static XmlNode CreateObjectNode(Prompt prompt, string id, string uid, string name, string type)
		{
			XmlNode oiNode = prompt.PromptsDocument.CreateElement("oi");
			AppendAttribute(prompt, oiNode, "id", id);
			AppendAttribute(prompt, oiNode, "n", name);
			AppendAttribute(prompt, oiNode, "did", uid);
			AppendAttribute(prompt, oiNode, "tp", type);
			return oiNode;
		}

		/// <summary>
		/// A constant operand: an "nd" node holding a "cst" node with the value, typed by
		/// Utils.DetermineDataType (a number gives DATA_TYPE_REAL).
		/// </summary>
		private static void AppendConstantNode(Prompt prompt, XmlNode parentNode, string value)
		{
			string dataType = ((int)Utils.DetermineDataType(value, null)).ToString();
			XmlNode constantNode = CreateNdNode(prompt, (int)EnumXmlExpressionType.XML_EXPRESSION_CONSTANT,
				(int)EnumXmlNodeType.XML_NODE_CONSTANT_CHAR, dataType, 0);
			parentNode.AppendChild(constantNode);
			XmlNode cstNode = prompt.PromptsDocument.CreateElement("cst");
			AppendAttribute(prompt, cstNode, "ddt", dataType);
			cstNode.InnerText = value;
			constantNode.AppendChild(cstNode);
		}

		private static void AppendOperatorNode(Prompt prompt, XmlNode parentNode, EnumMOIOperatorType operatorType)
		{
			XmlNode opNode = prompt.PromptsDocument.CreateElement("op");
			AppendAttribute(prompt, opNode, "fnt", ((int)operatorType).ToString());
			parentNode.AppendChild(opNode);
		}

		private static void AppendAttribute(Prompt prompt, XmlNode node, string name, string value)
		{
			XmlAttribute xmlAttribute = prompt.PromptsDocument.CreateAttribute(name);
			xmlAttribute.Value = value;
			node.Attributes.Append(xmlAttribute);
		}

		#endregion
	}
}
