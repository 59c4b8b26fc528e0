using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml;

using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	/// <summary>
	/// Metric expression prompt: the metrics that can be qualified and the qualification being
	/// edited. The qualifications that make the answer are kept by the prompt's hierarchy prompt,
	/// which writes and reads the answer XML.
	/// </summary>
	[Guid("F763FEFF-6BA2-4B24-8DD1-FDD70BA63A10")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PromptMetricExpression : Component, IMOIPromptMetricExpression
	{
		private PromptObjectInfos _availableMetrics;
		private PromptMetricAnswer _metricAnswer;
		private Prompt _prompt;

		public PromptMetricExpression()
		{
			_availableMetrics = new PromptObjectInfos();
			_metricAnswer = new PromptMetricAnswer();
		}

		public PromptObjectInfos AvailableMetrics
		{
			get { return _availableMetrics; }
		}

		public PromptMetricAnswer MetricAnswer
		{
			get { return _metricAnswer; }
			set { _metricAnswer = value; }
		}

		internal Prompt Prompt
		{
			set { _prompt = value; }
		}

		public void GetAvailableMetrics(out PromptObjectInfos promptObjectInfos)
		{
			promptObjectInfos = _availableMetrics;
		}

		public void GetMetricAnswer(out PromptMetricAnswer answer)
		{
			answer = _metricAnswer;
		}

		public void SetMetricAnswer(PromptMetricAnswer answer)
		{
			_metricAnswer = answer;
		}

		/// <summary>
		/// Fills AvailableMetrics from the server suggestions when they are present, otherwise from
		/// the metric entries (mi/in/oi of metric type) of the prompt's list node (pa il="1").
		/// </summary>
		internal void PopulateAvailableMetrics(MWSPromptSuggestions promptSuggestions)
		{
			try
			{
				if (promptSuggestions != null && promptSuggestions.PromptValues != null)
				{
					for (int i = 0; i < promptSuggestions.PromptValues.Length; i++)
					{
						MWSObjectInfo serverInfo = promptSuggestions.PromptValues[i];
						PromptObjectInfo metric = new PromptObjectInfo();
						// Suggestions carry no prompt XML id, so the position stands in as ObjectID.
						metric.ObjectID = i.ToString();
						metric.DisplayName = serverInfo.ObjName;
						metric.ObjectUID = serverInfo.ObjID;
						metric.State = serverInfo.ObjState.ToString();
						metric.Type = ((int)WebServicesHelper.ConvertObjectType(serverInfo.ObjType)).ToString();
						metric.Subtype = ((int)serverInfo.ObjSubType).ToString();
						_availableMetrics.Add(metric);
					}
				}
				else
				{
					XmlNodeList metricNodes = _prompt.PromptRootNode.SelectNodes("./mi/pif/pa[@il=\"1\"]/mi/in/oi[@tp=\"" + ((int)EnumXmlObjectType.OBJECT_TYPE_METRIC).ToString() + "\"]");
					for (int i = 0; i < metricNodes.Count; i++)
					{
						XmlNamedNodeMap attributes = metricNodes.Item(i).Attributes;
						PromptObjectInfo metric = new PromptObjectInfo();
						metric.ObjectID = attributes.GetNamedItem("id").InnerText;
						metric.DisplayName = attributes.GetNamedItem("n").InnerText;
						metric.ObjectUID = attributes.GetNamedItem("did").InnerText;
						metric.Type = attributes.GetNamedItem("tp").InnerText;
						_availableMetrics.Add(metric);
					}
				}
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
			}
		}
	}
}
