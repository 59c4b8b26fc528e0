using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml;

using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	/// <summary>
	/// CallaVia Intelligence Server Prompt Level COM Object Class.
	/// </summary>
	/// <remarks>
	/// <para>Of all the various prompt types, only Level prompts use the COM objects to expose
	/// a supporting object model.  Therefore, this object defines the default answer for the
	/// particular level prompt instance and the list of available level objects on which the
	/// user can select to possibly change the default answer.</para>
	/// <para>The <see cref="AvailableLevelObjects"/> property will retrieve the levels available
	/// to be set as the answer to the prompt.
	/// The <see cref="LevelAnswer"/> property retrieves just the selected levels as a PromptLevelInfos collection.</para>
	/// <para>Associated help methods:</para>
	/// <list type="bullet">
	/// <item>
	/// <term>Prompt</term>
	/// <description>This property sets the prompt associated with object.  It is used internally by the library.</description>
	/// </item>
	/// <item>
	/// <term>PopulateAvailableLevels</term>
	/// <description>This method goes through the prompt document from the Intelligence Server
	/// and populates the <see cref="AvailableLevelObjects"/> property.</description>
	/// </item>
	/// <item>
	/// <term>SetDefaultAnswer</term>
	/// <description>This method goes through the prompt answer node and gets the levels the user
	/// selected to use for the prompt answer.</description>
	/// </item>
	/// <item>
	/// <term>FormulateAnswerXml</term>
	/// <description>This method takes the set of objects in the <see cref="LevelAnswer"/> property
	/// and formulates the answer XML node.</description>
	/// </item>
	/// <item>
	/// <term>ValidateAnswer</term>
	/// <description>This method confirms that the container of the selections made by the user meets
	/// the boundaries set in the prompt definition.</description>
	/// </item>
	/// <item>
	/// <term>ResetDefaultAnswer</term>
	/// <description>This method moves the PromptLevelInfo objects of the <see cref="LevelAnswer"/>
	/// collection back to the available levels and calls the SetDefaultAnswer method to reconstitute
	/// the collection reflecting the current answer node.</description>
	/// </item>
	/// </list>
	/// </remarks>
	[Guid("D2CE3AAA-7D1F-47bf-A8AD-31AB2A2723E5")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PromptLevel : Component, IMOIPromptLevel
	{
		#region Private constants

		/// <summary>
		/// Levels move between these two collections: an object is in the available list or in the
		/// answer, never meant to be in both.
		/// </summary>
		private PromptLevelInfos _availableLevelObjects;
		private PromptLevelInfos _levelAnswer;
		/// <summary>
		/// Set only when PopulateAvailableLevels meets an oi node with an empty "n" attribute;
		/// stays null otherwise.
		/// </summary>
		private PromptLevelInfo _ownerObjectInfo;
		private Prompt _prompt;

		#endregion

		#region Constructor

		public PromptLevel():base()
		{
			_availableLevelObjects = new PromptLevelInfos();
			_levelAnswer = new PromptLevelInfos();
		}

		#endregion

		#region Public properties

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <value>The available level objects.</value>
		public PromptLevelInfos AvailableLevelObjects
		{
			get
			{
				return _availableLevelObjects;
			}
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <value>The level answer.</value>
		public PromptLevelInfos LevelAnswer
		{
			get
			{
				return _levelAnswer;
			}
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <value>The prompt level info.</value>
		public PromptLevelInfo OwnerObjectInfo
		{
			get
			{
				return _ownerObjectInfo;
			}
		}

		#endregion

		#region Internal properties

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <value>The prompt.</value>
		internal Prompt Prompt
		{
			set
			{
				this._prompt = value;
				return ;
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <param name="promptLevelInfos">The prompt level infos.</param>
		public void GetAvailableLevelObjects(out PromptLevelInfos promptLevelInfos)
		{
			promptLevelInfos = _availableLevelObjects;
			return ;
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <param name="levelAnswers">The level answers.</param>
		public void GetLevelAnswer(out PromptLevelInfos levelAnswers)
		{
			levelAnswers = _levelAnswer;
			return ;
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <param name="levelAnswers">The level answers.</param>
		public void SetLevelAnswer(PromptLevelInfos levelAnswers)
		{
			// The collection is taken by reference, so later Add or Remove calls by the caller
			// change this prompt's answer directly.
			_levelAnswer = levelAnswers;
			return ;
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <param name="promptSuggestions">.</param>
		internal void PopulateAvailableLevels(MWSPromptSuggestions promptSuggestions)
		{
			/*
			   <pa il="1">
					<mi>
						<in>
							<oi id="D33E0F3D11D607C3CD2A0080EF0584BA" n="Cal YearID Top" did="D3EDEBFE11D7175A1A560080EF05266A" tp="12" stp="256" sta="32" ab="" des=""/>
						</in>
					</mi>
			  </pa>
			*/
			try
			{
				// The prompt XML is tried first; server suggestions are used only when no pa node
				// with il="1" exists, so the two sources never mix.
				XmlNode levelPaNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/pa[@il=\"1\"]");

				if (levelPaNode != null)
				{
					// Each oi node must carry n, did, id, tp, stp, sta, ab and des; a missing one
					// makes InnerText throw, and the catch shows the error while keeping the
					// levels added so far.
					XmlNodeList levelOiNodeList = levelPaNode.SelectNodes("./mi/in/oi");
					XmlNode levelOiNode;
					XmlNamedNodeMap levelOiNodeAttributes;
					XmlNode levelOiAttribute;
					for (int i = 0; i < levelOiNodeList.Count; i++)
					{
						levelOiNode = levelOiNodeList.Item(i);
						levelOiNodeAttributes = levelOiNode.Attributes;
						// We won't be adding the "selected" node:
						if (levelOiNodeAttributes.GetNamedItem("selected") == null)
						{
							PromptLevelInfo promptLevelInfo = new PromptLevelInfo();
							XmlNode displayNameAttribute = levelOiNodeAttributes.GetNamedItem("n");
							promptLevelInfo.PromptObject.DisplayName = displayNameAttribute.InnerText;
							levelOiAttribute = levelOiNodeAttributes.GetNamedItem("did");
							promptLevelInfo.PromptObject.ObjectUID = levelOiAttribute.InnerText;
							levelOiAttribute = levelOiNodeAttributes.GetNamedItem("id");
							promptLevelInfo.PromptObject.ObjectID = levelOiAttribute.InnerText;
							levelOiAttribute = levelOiNodeAttributes.GetNamedItem("tp");
							promptLevelInfo.PromptObject.Type = levelOiAttribute.InnerText;
							levelOiAttribute = levelOiNodeAttributes.GetNamedItem("stp");
							promptLevelInfo.PromptObject.Subtype = levelOiAttribute.InnerText;
							levelOiAttribute = levelOiNodeAttributes.GetNamedItem("sta");
							promptLevelInfo.PromptObject.State = levelOiAttribute.InnerText;
							levelOiAttribute = levelOiNodeAttributes.GetNamedItem("ab");
							promptLevelInfo.PromptObject.Abbreviation = levelOiAttribute.InnerText;
							levelOiAttribute = levelOiNodeAttributes.GetNamedItem("des");
							promptLevelInfo.PromptObject.Description = levelOiAttribute.InnerText;
							// Don't include the owner of the prompt in the list:
							if (promptLevelInfo.PromptObject.DisplayName != "")
							{
								// Add the level to the available list of level prompts:
								_availableLevelObjects.Add(promptLevelInfo);
							}
							else
							{
								_ownerObjectInfo = promptLevelInfo;
							}


						}
					}
				}
				else if (promptSuggestions != null && promptSuggestions.PromptValues != null)
				{
					// Nothing is cleared before adding, so a second call appends duplicates to the
					// available list.
					for (int i = 0; i < promptSuggestions.PromptValues.Length; i++)
					{
						var promptLevelInfo = new PromptLevelInfo();
						var prompValue = promptSuggestions.PromptValues[i];

						// Suggestions carry no prompt XML id, so the array position stands in as
						// ObjectID; the first suggestion gets "0", the second "1", and so on.
						promptLevelInfo.PromptObject.ObjectID = i.ToString();
						promptLevelInfo.PromptObject.State = prompValue.ObjState.ToString();
						//for shortcuts we keep display name an id of the original object (linked in target)
						if (prompValue is MWSShortcutObjectInfo)
						{
							var prompValueShortcut = (MWSShortcutObjectInfo)prompValue;
							promptLevelInfo.PromptObject.DisplayName = prompValueShortcut.TargetObjName;
							promptLevelInfo.PromptObject.ObjectUID = prompValueShortcut.TargetObjID;
							promptLevelInfo.PromptObject.Type = ((int)WebServicesHelper.ConvertObjectType(prompValueShortcut.TargetObjType)).ToString();
							promptLevelInfo.PromptObject.Subtype = ((int)prompValueShortcut.TargetObjSubType).ToString();
						}
						else //for regular objects we keep display name from display, type and subtype of data
						{
							promptLevelInfo.PromptObject.DisplayName = prompValue.ObjName;
							promptLevelInfo.PromptObject.ObjectUID = prompValue.ObjID;
							promptLevelInfo.PromptObject.Type = ((int)WebServicesHelper.ConvertObjectType(prompValue.ObjType)).ToString();
							promptLevelInfo.PromptObject.Subtype = ((int)prompValue.ObjSubType).ToString();
						}
						_availableLevelObjects.Add(promptLevelInfo);
					}
				}


				return ;
			}
			catch(Exception e)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
				return ;
			}
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <param name="savedAnswerNode">The saved answer node.</param>
		internal void SetDefaultAnswer(XmlNode savedAnswerNode)
		{
			/*
				<du agg="1" flt="1" ut="0" gb="1">
					<at>
						<mi>
							<in>
								<oi id="D33E0BE311D607C3CD080080EF0584BA" n="Year" did="D3EDEBF811D7175A1A560080EF05266A" tp="12" stp="256" sta="32" ab="Yr" des=""/>
							</in>
						</mi>
					</at>
				</du>
			 */
			XmlNode daNode = null;
			XmlNode oiNode;
			XmlNamedNodeMap oiNodeAttributes;
			XmlNodeList duNodeList;
			XmlNode duNode;
			PromptLevelInfo promptLevelInfo;
			string objectDisplayName;
			string objectUID;
			int i;
			int levelAnswerCount;
			bool answerFound = false;

			try
			{
				// A null argument means "use the prompt's current answer node", which is how
				// ResetDefaultAnswer(null) reloads the present answer.
				if (savedAnswerNode == null)
					savedAnswerNode = _prompt.GetAnswerNode();

				if (savedAnswerNode != null)
					daNode = savedAnswerNode.SelectSingleNode("./dmy");

				// If there is no default answer node, just return back the master list of objects:
				if (daNode == null)
					return ;

				// Go through the DUs in the da node which represent the level prompt answer:
				duNodeList = daNode.SelectNodes("./du");
				if (duNodeList == null)
					return ;

				for (i = 0 ; i < duNodeList.Count ; i++)
				{
					answerFound = false;
					// Get the values from the du node:
					duNode = duNodeList.Item(i);
					// agg, flt and ut are read before the oi lookup, so a du lacking any of them
					// aborts the whole load, including every later du.
					string aggText = duNode.Attributes.GetNamedItem("agg").InnerText;
					string fltText = duNode.Attributes.GetNamedItem("flt").InnerText;
					string utText = duNode.Attributes.GetNamedItem("ut").InnerText;
					oiNode = duNode.SelectSingleNode("./at/mi/in/oi");
					// The oi node may sit under at or under dm; at is tried first.
					if (oiNode == null)
						oiNode = duNode.SelectSingleNode("./dm/mi/in/oi");

					if (oiNode != null)
					{
						XmlNode oiAttribute;
						oiNodeAttributes = oiNode.Attributes;
						objectUID = "";
						objectDisplayName = "";
						oiAttribute = oiNodeAttributes.GetNamedItem("n");
						if (oiAttribute != null)
							objectDisplayName = oiAttribute.InnerText;
						oiAttribute = oiNodeAttributes.GetNamedItem("did");
						if (oiAttribute != null)
							objectUID = oiAttribute.InnerText;

						// An oi with no name is skipped even if its did is set, the same rule that
						// keeps the owner out of the available list.
						if (objectDisplayName != "")
						{
							// Now look through the available level objects to find this one:
							levelAnswerCount = _availableLevelObjects.Count;
							// Both the name and the did must match; the loop ends at the first
							// hit, so with duplicate entries only the earliest one moves to the
							// answer.
							for (int j = 0 ; j < levelAnswerCount && answerFound == false; j++)
							{
								promptLevelInfo = _availableLevelObjects.Item(j);
								if (promptLevelInfo.PromptObject.DisplayName == objectDisplayName && promptLevelInfo.PromptObject.ObjectUID == objectUID)
								{
									// Set it as an the answer:
									_levelAnswer.Add(promptLevelInfo);
									// Now remove it from the list of available levels:
									// PopulateAvailableLevels is only filling AvailableLevelObjects (levels)
									// In case there is not default answer the available levels (that should be
									// in level answers) will not be removed (exception was thrown
									// because of empty levelAnswer)
									_availableLevelObjects.Remove(j);
									// Set the filtering and agg type of the object:
									int fbType = Convert.ToInt32(fltText);
									promptLevelInfo.FilteringType = (EnumMOIFilteringType)fbType;
									int aggType = Convert.ToInt32(aggText);
									promptLevelInfo.AggregationType = (EnumMOIAggregationType)aggType;
									int dutType = Convert.ToInt32(utText);
									promptLevelInfo.DimtyUnitType = (EnumMOIDimtyUnitType)dutType;
									answerFound = true;
								}
							}
						}
					}
					else if (utText == "-4")
					{
						// A "-4" dimension type unit is a report-level node in the "da".  Create the special
						// level node to represent the report-level default answer entry:
						PromptLevelInfo reportLevelInfo = new PromptLevelInfo();
						// The report-level entry is built fresh rather than taken from the
						// available list, so resetting the answer moves it into the available
						// levels.
						reportLevelInfo.PromptObject.DisplayName = Utils.GetEVRELOROfficeString("MOZ_PROMPT_REPORT_LEVEL");
						reportLevelInfo.PromptObject.ObjectType = EnumXmlObjectType.OBJECT_TYPE_REPORT_DEFINITION;
						reportLevelInfo.ReportLevelObject = true;
						// Set the filtering and agg type of the object:
						int fbType = Convert.ToInt32(fltText);
						reportLevelInfo.FilteringType = (EnumMOIFilteringType)fbType;
						int aggType = Convert.ToInt32(aggText);
						reportLevelInfo.AggregationType = (EnumMOIAggregationType)aggType;
						int dutType = Convert.ToInt32(utText);
						reportLevelInfo.DimtyUnitType = (EnumMOIDimtyUnitType)dutType;
						_levelAnswer.Add(reportLevelInfo);
					}
				}

				return ;
			}
			catch(Exception e)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
				return ;
			}
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <param name="answerNode">The answer node.</param>
		public void ResetDefaultAnswer(XmlNode answerNode)
		{
			try
			{
				// Taking from index 0 until empty moves every answer back in order; going forward
				// by index would skip every other item once the list shifts.
				while (_levelAnswer.Count > 0)
				{
					PromptLevelInfo promptLevelInfo = _levelAnswer.Item(0);
					_levelAnswer.Remove(0);
					_availableLevelObjects.Add(promptLevelInfo);
				}

				// The available list must be whole again before this call, since it only matches
				// against that list.
				SetDefaultAnswer(answerNode);
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("Prompt", "Information", "BelraBex.PromptLevel.ResetDefaultAnswer", _prompt.ObjectInstance.Guid, e.Message);
			}
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <returns>[<c>true</c> if successful, <c>false</c> otherwise.]</returns>
		public bool ValidateAnswer()
		{
			try
			{

				// "Not set" is compared with the localized display string, so Maximum and Minimum
				// hold either that string or a number; any other text makes Convert throw and the
				// catch returns false.
				if (_prompt.Maximum != Utils.GetEVRELOROfficeString("MOZ_PROMPT_NOT_SET") && _levelAnswer.Count > Convert.ToInt32(_prompt.Maximum))
				{
					Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, Utils.GetEVRELOROfficeString("MOZ_PROMPT_MORE_THAN_MAXIMUM2", _prompt.Name));
					return false;
				}
				if (_prompt.Minimum != Utils.GetEVRELOROfficeString("MOZ_PROMPT_NOT_SET") && _levelAnswer.Count < Convert.ToInt32(_prompt.Minimum))
				{
					Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, Utils.GetEVRELOROfficeString("MOZ_PROMPT_LESS_THAN_MINIMUM2", _prompt.Name));
					return false;
				}

				// The XML is rewritten and HasAnswer set only after both bounds pass; on failure
				// the prompt document is left untouched.
				_prompt.LevelPrompt.FormulateAnswerXML();
				_prompt.HasAnswer = true;

				return true;
			}
			catch(Exception e)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
				return false;
			}
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		internal void FormulateAnswerXML()
		{
			int levelAnswerCount;
			XmlNode miNode;
			XmlNode pifNode;
			XmlNode paNode = null;
			XmlNode dmyNode;
			XmlNode inNode = null;
			XmlNode oiNode;
			XmlNode duNode;
			XmlNamedNodeMap attributes;
			int maxResultIndex = 0;
			XmlNode paNodeDelete;
			XmlAttribute xmlAttribute;
			PromptLevelInfo promptLevelInfo;
			string objTypeString;

			try
			{
				levelAnswerCount = _levelAnswer.Count;
				miNode = _prompt.PromptsDocument.DocumentElement.SelectSingleNode("/mi");
				if (miNode != null)
				{
					attributes = miNode.Attributes;
					XmlNode mxNode = attributes.GetNamedItem("mxri");
					if (mxNode != null)
					{
						// mxri holds the highest result index in use, so the next free one is one
						// above it; mxri="7" gives 8.
						maxResultIndex = Convert.ToInt32(mxNode.InnerText) + 1;
					}
				}
				pifNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif");

				// The old answer pa (ia="1") is dropped first, so calling this again replaces the
				// answer instead of stacking a second one.
				paNodeDelete = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/pa[@ia=\"1\"]");
				if (pifNode != null && paNodeDelete != null)
				{
					pifNode.RemoveChild(paNodeDelete);
				}

				// With no levels chosen the method stops after removing the old answer, leaving
				// the prompt with no pa answer node.
				if (levelAnswerCount == 0)
				{
					return ;
				}

				inNode = _prompt.PromptRootNode.SelectSingleNode("./mi/in");

				if (inNode != null)
				{
					XmlNodeList childOINodeList = inNode.SelectNodes("./oi");

					// Remove all but the first oi node when we're multi-answering:
					int childOINodeListCount = childOINodeList.Count;
					// Starting at 1 keeps the first oi, the prompt's own object; the oi nodes for
					// the new answer are appended after it below.
					for (int i = 1; i < childOINodeListCount; i++)
					{
						oiNode = childOINodeList.Item(i);
						inNode.RemoveChild(oiNode);
					}
				}

				paNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "pa", null);

				// Add the !ia! attribute that works with update answer:
				xmlAttribute = _prompt.PromptsDocument.CreateAttribute("ia");
				xmlAttribute.Value = "1";
				paNode.Attributes.Append(xmlAttribute);

				// pifNode is not checked here, so a prompt without ./mi/pif throws and the catch
				// shows the error.
				pifNode.AppendChild(paNode);
				dmyNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "dmy", null);
				xmlAttribute = _prompt.PromptsDocument.CreateAttribute("cct");
				xmlAttribute.Value = "1";
				dmyNode.Attributes.Append(xmlAttribute);

				xmlAttribute = _prompt.PromptsDocument.CreateAttribute("fr");
				xmlAttribute.Value = "1";
				dmyNode.Attributes.Append(xmlAttribute);

				paNode.AppendChild(dmyNode);

				for (int i = 0 ; i < levelAnswerCount ; i++)
				{
					promptLevelInfo = _levelAnswer.Item(i);
					objTypeString = Utils.GetObjectTypeString(promptLevelInfo.PromptObject.Type);

					// Set the necessary attributes for the du node:
					if (promptLevelInfo.AggregationType == 0)
					{
						promptLevelInfo.AggregationType = EnumMOIAggregationType.MOIAggregationTypeNormal;
					}
					string aggType = ((int)promptLevelInfo.AggregationType).ToString();

					if (promptLevelInfo.FilteringType == 0)
					{
						promptLevelInfo.FilteringType = EnumMOIFilteringType.MOIFilteringTypeApply;
					}
					string filterType = ((int)promptLevelInfo.FilteringType).ToString();

					// Create the "||du||" node for this answer:
					duNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "du", null);

					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("agg");
					xmlAttribute.Value = aggType;
					duNode.Attributes.Append(xmlAttribute);

					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("flt");
					xmlAttribute.Value = filterType;
					duNode.Attributes.Append(xmlAttribute);

					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("gb");
					xmlAttribute.Value = "1";
					duNode.Attributes.Append(xmlAttribute);

					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("rps");
					xmlAttribute.Value = "0";
					duNode.Attributes.Append(xmlAttribute);

					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("ut");
					xmlAttribute.Value = GetDimUnitType(promptLevelInfo);
					duNode.Attributes.Append(xmlAttribute);

					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("disp_id");
					// disp_id is numbered from 1 in answer order: the third level gets "3".
					xmlAttribute.Value = (i + 1).ToString();
					duNode.Attributes.Append(xmlAttribute);

					dmyNode.AppendChild(duNode);

					// A report-level entry gets only its du node; it has no object reference and
					// no oi entry.
					if (!promptLevelInfo.ReportLevelObject)
					{
						XmlNode levelObjectNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, objTypeString, null);
						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("rfd");
						// rfd refers to the oi id written below, which ties this du to its object
						// entry.
						xmlAttribute.Value = (string)promptLevelInfo.PromptObject.ObjectID;
						levelObjectNode.Attributes.Append(xmlAttribute);

						duNode.AppendChild(levelObjectNode);

						// maxResultIndex is counted up here, but no value in the shown code reads
						// it.
						maxResultIndex ++;

						inNode = _prompt.PromptRootNode.SelectSingleNode("./mi/in");
						oiNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "oi", null);

						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("id");
						xmlAttribute.Value = promptLevelInfo.PromptObject.ObjectID;
						oiNode.Attributes.Append(xmlAttribute);

						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("n");
						xmlAttribute.Value = promptLevelInfo.PromptObject.DisplayName;
						oiNode.Attributes.Append(xmlAttribute);

						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("did");
						xmlAttribute.Value = promptLevelInfo.PromptObject.ObjectUID;
						oiNode.Attributes.Append(xmlAttribute);

						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("tp");
						xmlAttribute.Value = promptLevelInfo.PromptObject.Type;
						oiNode.Attributes.Append(xmlAttribute);

						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("stp");
						xmlAttribute.Value = promptLevelInfo.PromptObject.Subtype;
						oiNode.Attributes.Append(xmlAttribute);

						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("sta");
						xmlAttribute.Value = promptLevelInfo.PromptObject.State;
						oiNode.Attributes.Append(xmlAttribute);

						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("ab");
						xmlAttribute.Value = promptLevelInfo.PromptObject.Abbreviation;
						oiNode.Attributes.Append(xmlAttribute);

						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("des");
						xmlAttribute.Value = promptLevelInfo.PromptObject.Description;
						oiNode.Attributes.Append(xmlAttribute);

						inNode.AppendChild(oiNode);
					}
				}
			}
			catch(Exception e)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
				return ;
			}
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <returns><undocumented/></returns>
		internal string GetAnswerString()
		{
			/*
				
						<du agg="1" flt="1" ut="0" gb="1">
							<at>
								<mi>
									<in>
										<oi id="D33E0BE311D607C3CD080080EF0584BA" n="Year" did="D3EDEBF811D7175A1A560080EF05266A" tp="12" stp="256" sta="32" ab="Yr" des=""/>
									</in>
								</mi>
							</at>
						</du>
					
			*/
			string levelAnswerString = "";

			// Names are joined with "; ", so levels "Year" and "Month" give "Year; Month", and an
			// empty answer gives "".
			for (int i = 0; i < _levelAnswer.Count ; i++)
			{
				if (i > 0)
				{
					levelAnswerString += "; ";
				}
				levelAnswerString += _levelAnswer.Item(i).PromptObject.DisplayName;
			}
			return levelAnswerString;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// <undocumented/>
		/// </summary>
		private string GetDimUnitType(PromptLevelInfo promptLevelInfo)
		{
			// ObjectType decides the unit type for the four listed object kinds; any other kind
			// keeps the level's stored DimtyUnitType.
			string dimUnitType = EnumMOIDimtyUnitType.MOIDimtyUnitTypeReportBaseLevel.ToString();
			switch (promptLevelInfo.PromptObject.ObjectType)
			{
				case EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE:
				case EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTEFORM:
					dimUnitType = ((int)EnumMOIDimtyUnitType.MOIDimtyUnitTypeAttribute).ToString();
					break;
				case EnumXmlObjectType.OBJECT_TYPE_DIMENSION:
					dimUnitType = ((int)EnumMOIDimtyUnitType.MOIDimtyUnitTypeDimension).ToString();
					break;
				case EnumXmlObjectType.OBJECT_TYPE_ROLE:
					dimUnitType = ((int)EnumMOIDimtyUnitType.MOIDimtyUnitTypeRole).ToString();
					break;
				case EnumXmlObjectType.OBJECT_TYPE_CONSOLIDATION:
					dimUnitType = ((int)EnumMOIDimtyUnitType.MOIDimtyUnitTypeConsolidation).ToString();
					break;
				default:
					// The EnumMOIDimtyUnitType can be different than befor
					// and we need to keep when generating new document.
					dimUnitType = ((int)promptLevelInfo.DimtyUnitType).ToString();
					break;
			}
			return dimUnitType;
		}

		#endregion
	}
}
