/*
 * Backs a hierarchy-style prompt in three ways: it browses folders, hierarchies, attributes and
 * elements through Kernel and the owning Prompt, it loads a saved or default answer from the
 * prompt's XML into answer sets, and it writes the edited answer back into the prompts document.
 * The internal Prompt setter has to run before nearly anything else, since most methods read
 * _prompt. Drill-down calls push what they fetch onto _drillList (and chosen elements onto
 * _drillElements) and raise the level counters, and the drill-up calls pop them in reverse.
 * SetDefaultAnswer and ProcessInnerNodes turn nested nd trees into PromptAnswerSet trees held in
 * _answerGroup, with each leaf answer also kept in _attributeAnswers. GetAnswerString renders
 * those sets as text. FormulateAnswerXML, with WriteAnswerSetXml, WriteParentNdNode and
 * WriteAnswerXml, rebuilds the pa/exp tree from them.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	/// <summary>
	/// Exposed to COM under this fixed GUID; ClassInterfaceType.None means COM clients reach it
	/// only through IMOIPromptHierarchy, not through a generated class interface.
	/// </summary>
	[Guid ("17FC8B91-0B34-4973-A1D5-43D17C66276F")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PromptHierarchy : System.ComponentModel.Component, IMOIPromptHierarchy
	{
		/// <summary>
		/// Hierarchy choices for the prompt, filled in this class by PopulateAvailableHiearchies,
		/// which appends without clearing, so calling it twice lists the same entries twice.
		/// </summary>
		private PromptObjectInfos _availableHierarchies;
		/// <summary>
		/// Elements the user has drilled through, in order. The drill-down-attribute methods pass
		/// the whole list as the drill filter, and the drill-up-attribute methods pop its last
		/// entry.
		/// </summary>
		private PromptElementInfos _drillElements = new PromptElementInfos();
		/// <summary>
		/// Flat list of the leaf answers loaded by ProcessInnerNodes, in document order. SetAnswer
		/// replaces the whole object, and ResetDefaultAnswer clears it before reloading.
		/// </summary>
		private PromptHierarchyAnswers _attributeAnswers;
		/// <summary>
		/// Tree of answer sets under one group operator. SetDefaultAnswer rebuilds it from XML, and
		/// GetAnswerString and FormulateAnswerXML read it.
		/// </summary>
		private PromptAnswerGroup _answerGroup;
		/// <summary>
		/// Owning prompt, assigned through the internal Prompt property. Until it is set, any
		/// method that reads the project, dialog or XML from it throws a NullReferenceException.
		/// </summary>
		private Prompt _prompt;
		private bool _searchHierarchies;
		/// <summary>
		/// Stack of whatever each drill-down step fetched: element, attribute or object
		/// collections. Drill-up pops the top and, for elements and folders, hands back the entry
		/// now on top, so pushes and pops must stay paired.
		/// </summary>
		ArrayList _drillList = new ArrayList();
		private bool _displayTreeStyle;
		/// <summary>
		/// Counts drill steps of every kind, raised by each drill-down and lowered by each drill-up
		/// that succeeds; _currentAttributeLevel below counts only the attribute drills.
		/// </summary>
		private int _currentLevel;
		/// <summary>
		/// Nesting depth while a saved answer is loaded. It goes up when a nested And/Or set starts
		/// and down when that node is finished, and is copied into each set's IndentCount;
		/// SetDefaultAnswer resets it to 0.
		/// </summary>
		private int _indentCount;
		private	int _currentAttributeLevel;

		/// <summary>
		/// Creates empty answer, group and hierarchy collections and turns hierarchy search off;
		/// _prompt stays null until the Prompt property is set.
		/// </summary>
		public PromptHierarchy()
		{
			_attributeAnswers = new PromptHierarchyAnswers();
			_answerGroup = new PromptAnswerGroup();
			_availableHierarchies = new PromptObjectInfos();
			_searchHierarchies = false;

		}
        //************************** Public Properties *******************************************
		public PromptObjectInfos AvailableHierarchies { get { return _availableHierarchies; } }
		internal ArrayList DrillList { get { return _drillList; } }
		public bool SearchHierarchies
		{
			get { return _searchHierarchies; }
			set { _searchHierarchies = value; }
		}
		public PromptHierarchyAnswers AttributeAnswers { get { return _attributeAnswers; } }
		public PromptAnswerGroup AnswerGroup { get { return _answerGroup; } }
		public bool DiplayTreeStyle
		{
			get { return _displayTreeStyle; }
			set { _displayTreeStyle = value; }
		}
		//************************** Internal Properties *******************************************
		internal Prompt Prompt { set { _prompt = value; } }
		internal PromptElementInfos DrillElements { get { return _drillElements; } set { _drillElements = value; } }
        //************************** Public Methods *******************************************

		public void GetFolderContents(PromptObjectInfo folder, MWSRestriction[] restrictions, out PromptObjectInfos promptObjectInfos)
		{
			// The restrictions go to Kernel exactly as given; GetAllFolderContents below passes
			// null when none apply.
			promptObjectInfos = Kernel.GetPromptFolderContents(_prompt.Project,_prompt,folder,restrictions);
		}


		public void GetAllFolderContents(PromptObjectInfo folder, out PromptObjectInfos promptObjectInfos)
		{
			promptObjectInfos = Kernel.GetPromptFolderContents(_prompt.Project,_prompt,folder,null);

		}

		/// <summary>
		/// Overload for the COM-side Restrictions collection. Each Restriction's Flag and Value are
		/// copied into a new MWSRestriction at the same index, so an empty collection sends a
		/// zero-length array rather than null.
		/// </summary>
		public void GetFolderContents(PromptObjectInfo folder, Restrictions restrictions, out PromptObjectInfos promptObjectInfos)
		{
			Restriction restriction;
			MWSRestriction[] serverRestrictions = new MWSRestriction[restrictions.Count];

			for(int index = 0; index < restrictions.Count; index ++)
			{
				restriction = restrictions.Item(index);
				serverRestrictions[index] = new MWSRestriction();
				serverRestrictions[index].eRestrFlag = restriction.Flag;
				serverRestrictions[index].RestrValue = restriction.Value;
			}
			promptObjectInfos = Kernel.GetPromptFolderContents(_prompt.Project,_prompt,folder,serverRestrictions);
		}

		public void GetHierarchyAttributes(PromptObjectInfo hierarchyObject, out PromptAttributeInfos attributeList)
		{
			// Uses browse forms and the prompt's parent dialog. There is no try/catch, so a
			// failure reaches the caller, unlike GetAvailableAttributes, which shows the error
			// itself.
			attributeList = Kernel.GetHierarchyAttributes(_prompt.Project,hierarchyObject,EnumMWSAttributeFormsSetting.MWSBrowseForms,_prompt,_prompt.ParentDialog);
		}

		public void GetAttributeParents(PromptAttributeInfo attribute,EnumMWSAttributeFormsSetting formType, out PromptAttributeInfos attributeList)
		{
			attributeList = Kernel.GetAttributeParents(_prompt.Project,_prompt,attribute,formType);
		}

		public void GetAttributeChildren(PromptAttributeInfo attribute,EnumMWSAttributeFormsSetting formType, out PromptAttributeInfos attributeList)
		{
			// Passes the parent dialog to Kernel, which GetAttributeParents above does not.
			attributeList = Kernel.GetAttributeChildren(_prompt.Project,_prompt,attribute,formType,_prompt.ParentDialog);			
		}

		public void GetAttributeElements(PromptAttributeInfo attribute, string restrictions, int startIndex, int count, out PromptElementInfos elements)
		{
			// Fetches one page of an attribute's elements with no drill filter; startIndex and
			// count choose the page, and restrictions narrows it.
			elements = _prompt.GetPromptElements(attribute,null,restrictions,startIndex,count);
		}


		public void DrillElementToAttribute(PromptElementInfo fromElement, PromptAttributeInfo toAttribute,
				string restrictions, int startIndex, int count, out PromptElementInfos elements)
		{
			// Wraps the single element in a one-item collection so both public drill calls go
			// through DrillElementsToAttribute.
			PromptElementInfos fromElements = new PromptElementInfos();
			fromElements.Add(fromElement);
			DrillElementsToAttribute(fromElements,toAttribute,restrictions,startIndex,count,out elements);
		}
		
		public void DrillElementsToAttribute(PromptElementInfos fromElements, PromptAttributeInfo toAttribute,
										string restrictions, int startIndex, int count, out PromptElementInfos elements)
		{
			// Drills from the elements given, not from _drillElements, and leaves the drill stack
			// and levels untouched.
			elements = _prompt.DrillPromptElement(fromElements,toAttribute,restrictions,startIndex, count);
		}

		/// <summary>
		/// Drill step from an element to its child attributes. The child collection is read before
		/// anything is pushed, so if that read throws, the stack is unchanged, attributes stays
		/// null and the error is only logged. On success the attributes go onto _drillList and the
		/// element onto _drillElements, which DrillUpElement later undoes.
		/// </summary>
		internal void DrillDownElement(PromptElementInfo element, out PromptAttributeInfos attributes)
		{
			attributes = null;
			try
			{
				attributes = element.Attribute.ChildrenAttributes;
				_drillList.Add(element.Attribute.ChildrenAttributes);
				_drillElements.Add(element);
				_currentLevel++;
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("Prompt", "Error", "BelraBex.PromptHierarchy.DrillDownElement", 
						_prompt.ObjectInstance.Guid,e.Message);
			}
		}

		/// <summary>
		/// First attribute drill: elements are fetched with no drill filter, always from start
		/// index 1, pushed, and cached on attribute.Elements. A failed fetch leaves the out value
		/// null and the stack unchanged.
		/// </summary>
		internal void DrillDownFirstAttribute(PromptAttributeInfo attribute, string restrictions, int count, out PromptElementInfos elements)
		{
			elements = null;
			try
			{
				elements = _prompt.GetPromptElements(attribute, null, restrictions, 1, count);
				_drillList.Add(elements);
				attribute.Elements = elements;
				_currentLevel++;
				_currentAttributeLevel++;
			}
			catch (Exception e) 
			{
				Logger.WriteLogEntry("Prompt", "Error", "MozartOfficeInterface.PromptHierarchy.DrillDownFirstAttribute", 
					_prompt.ObjectInstance.Guid,e.Message);
			}
		}

		internal void DrillDownAttribute(PromptAttributeInfo attribute, string restrictions, int count, out PromptElementInfos elements)
		{
			elements = null;
			try
			{
				// An empty drill path means no element has been chosen yet, so the plain element
				// list is fetched. Otherwise the whole _drillElements path is passed as the drill
				// filter.
				if(_prompt.HierarchyPrompt.DrillElements.Count == 0)
				{
					elements = _prompt.GetPromptElements(attribute, null, restrictions, 1, count);
				}
				else
				{
					elements = _prompt.DrillPromptElement(_drillElements, attribute, restrictions, 1, count);
				}
				_drillList.Add(elements);
				attribute.Elements = elements;
				_currentLevel++;
				_currentAttributeLevel++;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry("Prompt", "Error", "MozartOfficeInterface.PromptHierarchy.DrillDownAttribute", 
					_prompt.ObjectInstance.Guid,e.Message);
			}
		
		}

		/// <summary>
		/// There is no try/catch here: a failed folder fetch reaches the caller before anything is
		/// pushed. On success the contents are pushed and cached on the folder.
		/// </summary>
		internal void DrillDownFolder(PromptObjectInfo folder, out PromptObjectInfos promptObjectInfos)
		{
			promptObjectInfos = Kernel.GetPromptFolderContents(_prompt.Project,_prompt,folder,null);
			_drillList.Add(promptObjectInfos);
			folder.ChildrenObjects = promptObjectInfos;
			_currentLevel++;
		}

		/// <summary>
		/// Keeps only entry-point attributes. With five attributes of which two are entry points, a
		/// two-item list is pushed and cached on the hierarchy. attributeList starts as an empty
		/// list rather than null, so a failed fetch returns an empty list and pushes nothing.
		/// </summary>
		internal void DrillDownHierarchy(PromptObjectInfo hierarchyObject, out PromptAttributeInfos attributeList)
		{
			PromptAttributeInfos tmpAttributeList = null;
			attributeList = new PromptAttributeInfos();
			try
			{
				tmpAttributeList = Kernel.GetHierarchyAttributes(_prompt.Project,hierarchyObject,EnumMWSAttributeFormsSetting.MWSBrowseForms,_prompt,_prompt.ParentDialog);
				for(int index = 0 ; index < tmpAttributeList.Count ; index ++)
				{
					if(tmpAttributeList.Item(index).EntryPoint)
						attributeList.Add(tmpAttributeList.Item(index));
				}
				_drillList.Add(attributeList);
				hierarchyObject.Attributes = attributeList;
				_currentLevel++;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry("Prompt", "Error", "MozartOfficeInterface.PromptHierarchy.DrillDownHierarchy", 
					_prompt.ObjectInstance.Guid,e.Message);
			}

		}

		/// <summary>
		/// Unlike DrillDownAttribute, this always filters by _drillElements, even when the path is
		/// empty.
		/// </summary>
		internal void DrillDownNextAttribute(PromptAttributeInfo attribute, string restrictions, int count, out PromptElementInfos elements)
		{
			elements = null;
			try
			{
				elements = _prompt.DrillPromptElement(_drillElements, attribute, restrictions, 1, count);
				_drillList.Add(elements);
				attribute.Elements = elements;
				_currentLevel++;
				_currentAttributeLevel++;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry("Prompt", "Error", "BelraBex.PromptHierarchy.DrillDownNextAttribute", 
					_prompt.ObjectInstance.Guid,e.Message);
			}
		}

		/// <summary>
		/// Makes the same empty-path choice as DrillDownAttribute, but with a caller-chosen page
		/// and no change to the drill stack or levels; it only re-reads the elements along the
		/// current path.
		/// </summary>
		internal void GetElementsForDrillPath(PromptAttributeInfo attribute, string restrictions, int startIndex, int count, out PromptElementInfos elements)
		{
			elements = null;
			try
			{
				if(_prompt.HierarchyPrompt.DrillElements.Count == 0)
					elements = _prompt.GetPromptElements(attribute, null, restrictions, startIndex, count);
				else
					elements = _prompt.DrillPromptElement(_drillElements, attribute, restrictions, startIndex, count);
			}
			catch (Exception e) 
			{
				Logger.WriteLogEntry("Prompt", "Error", "BelraBex.PromptHierarchy.GetElementsForDrillPath", 
					_prompt.ObjectInstance.Guid,e.Message);
			}
		}

		/// <summary>
		/// Pops the top entry, then reads the new top through GetEnumerator(Count - 1, 1). The cast
		/// expects that entry to be an attribute collection, as pushed by DrillDownElement or
		/// DrillDownHierarchy. Popping the last entry leaves Count - 1 at -1, so GetEnumerator
		/// throws: the error is logged, attributeList stays null and the level is not lowered.
		/// </summary>
		internal void DrillUpElement(out PromptAttributeInfos attributeList)
		{
			attributeList = null;
			try
			{
				_drillList.RemoveAt(_drillList.Count - 1);
				IEnumerator enumerator = _drillList.GetEnumerator(_drillList.Count -1,1);
				if(enumerator.MoveNext())
				{
					attributeList = (PromptAttributeInfos)enumerator.Current;
					_currentLevel--;
				}
			}
			catch (Exception e) 
			{
				Logger.WriteLogEntry("Prompt", "Error", "BelraBex.PromptHierarchy.DrillUpElement", 
					_prompt.ObjectInstance.Guid,e.Message);
			}
		}

		/// <summary>
		/// Goes back to the first attribute level. The attribute of the first path element is
		/// re-read with no filter from index 1, and only then are the top of _drillList and the
		/// last path element popped. If the fetch throws, including on an empty path, nothing is
		/// popped.
		/// </summary>
		internal void DrillUpFirstAttribute(string restrictions, int count, out PromptElementInfos elements)
		{
			elements = null;
			try
			{
				// Get the attributes for the element at index 0 in the drill path
				// and drill to those elements
				PromptAttributeInfo attribute1 = _drillElements.Item(0).Attribute;
				elements = _prompt.GetPromptElements(attribute1, null, restrictions, 1, count);
				_drillList.RemoveAt(_drillList.Count-1);
				_drillElements.RemoveAt(_drillElements.Count-1);
				// Decrement the current level of the drill path and the attribute count (last attribute
				// is popped off).

				_currentLevel--;
				_currentAttributeLevel--;
			}
			catch (Exception e) 
			{
				Logger.WriteLogEntry("Prompt", "Error", "BelraBex.PromptHierarchy.DrillUpFirstAttribute", 
					_prompt.ObjectInstance.Guid,e.Message);
			}
		}
		
		/// <summary>
		/// Works like DrillUpFirstAttribute, except that a non-empty path is applied as the filter.
		/// The filter is read before the pop, so it still contains the element being removed.
		/// </summary>
		internal void DrillUpAttribute(string restrictions, int count, out PromptElementInfos elements)
		{
			elements = null;
			try
			{
				// Get the attributes for the element at index 0 in the drill path
				// and drill to those elements
				PromptAttributeInfo attribute1 = _drillElements.Item(0).Attribute;
				if(_prompt.HierarchyPrompt.DrillElements.Count == 0)
				{
					elements = _prompt.GetPromptElements(attribute1, null, restrictions, 1, count);
				}
				else
				{
					elements = _prompt.DrillPromptElement(_drillElements, attribute1, restrictions, 1, count);
				}
				_drillList.RemoveAt(_drillList.Count-1);
				_drillElements.RemoveAt(_drillElements.Count-1);

				// Decrement the current level of the drill path and the attribute count (last attribute
				// is popped off).
				_currentLevel--;
				_currentAttributeLevel--;
			}
			catch (Exception e) 
			{
				Logger.WriteLogEntry("Prompt", "Error", "BelraBex.PromptHierarchy.DrillUpAttribute", 
					_prompt.ObjectInstance.Guid,e.Message);
			}
		}

		/// <summary>
		/// Re-fetches the attribute of the last path element, filtered by a copy of the path
		/// without that element. With path [e1 of A, e2 of B], attribute B is drilled from [e1]
		/// alone, then e2 and the top stack entry are popped. A path shorter than two throws on
		/// Item(Count - 2); the error is logged and nothing is popped.
		/// </summary>
		internal void DrillUpNextAttribute(string restrictions, int count, out PromptElementInfos elements)
		{
			elements = null;
			try
			{
				PromptAttributeInfo attribute1 = _drillElements.Item(_drillElements.Count - 1).Attribute;
				PromptElementInfo element1 = _drillElements.Item(_drillElements.Count - 2);
				PromptElementInfos drillElements = new PromptElementInfos();
				// Copies items 0 through Count - 2. The Add runs in the loop's iterator section,
				// so the loop body is empty.
				for(int i = 0;i<_drillElements.Count-1;drillElements.Add(_drillElements.Item(i)), i++);
				elements = _prompt.DrillPromptElement(drillElements, attribute1, restrictions, 1, count);
				_drillList.RemoveAt(_drillList.Count-1);
				_drillElements.RemoveAt(_drillElements.Count-1);
				// Decrement the current level of the drill path and the attribute count (last attribute
				// is popped off).
				_currentAttributeLevel--;
				_currentLevel--;
			}
			catch (Exception e) 
			{
				Logger.WriteLogEntry("Prompt", "Error", "BelraBex.PromptHierarchy.DrillUpNextAttribute", 
					_prompt.ObjectInstance.Guid,e.Message);
			}
		}

		/// <summary>
		/// Folder counterpart of DrillUpElement with no try/catch. Popping the only entry makes
		/// GetEnumerator(-1, 1) throw to the caller, and the cast expects the new top to be an
		/// object collection pushed by DrillDownFolder.
		/// </summary>
		internal void DrillUpFolder(out PromptObjectInfos promptObjectInfos)
		{
			promptObjectInfos = null;
			_drillList.RemoveAt(_drillList.Count - 1);
			IEnumerator enumerator = _drillList.GetEnumerator(_drillList.Count -1,1);
			if(enumerator.MoveNext())
			{
				promptObjectInfos = (PromptObjectInfos)enumerator.Current;
				_currentLevel--;
			}
		}

		/// <summary>
		/// Checks the answer count against the prompt's maximum and minimum, each skipped when it
		/// equals the "not set" text. It then writes the answer XML and marks the prompt answered;
		/// when the writing fails (its error already shown) the prompt fails. A required prompt
		/// with no answers fails without showing a message.
		/// </summary>
		public bool ValidateAnswer()
		{
			try
			{
				// Maximum and Minimum are text. A value that is neither the not-set text nor a
				// number makes Convert.ToInt32 throw, and the catch below shows the message and
				// fails validation.
				if(_prompt.Maximum != Utils.GetEVRELOROfficeString("MOZ_PROMPT_NOT_SET")
					&& (_attributeAnswers.Count > Convert.ToInt32(_prompt.Maximum)))
				{
					Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog,Utils.GetEVRELOROfficeString("MOZ_PROMPT_MORE_THAN_MAXIMUM2",_prompt.Name));
					return false;
				}
				if(_prompt.Minimum != Utils.GetEVRELOROfficeString("MOZ_PROMPT_NOT_SET")
					&& (_attributeAnswers.Count < Convert.ToInt32(_prompt.Minimum)))
				{
					Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog,Utils.GetEVRELOROfficeString("MOZ_PROMPT_LESS_THAN_MINIMUM2",_prompt.Name));
					return false;
				}
				// With zero answers and a Minimum of 1, the minimum check above has already failed
				// with a message. This silent failure is reached only when Minimum is not set or
				// is 0.
				if(_prompt.HierarchyPrompt.AttributeAnswers.Count == 0 && _prompt.Required)
					return false;
				if(!FormulateAnswerXML())
					return false;
				// HasAnswer is set only after the XML has been written, so a failed write leaves
				// it as it was.
				_prompt.HasAnswer = true;
				return true;
			}
			catch(Exception e)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog,e.Message);
				return false;
			}
		}

		public void GetAvailableHierarchies(out PromptObjectInfos promptObjectInfos)
		{
			promptObjectInfos = _availableHierarchies;
		}

		public void GetHierarchyAnswers(out PromptHierarchyAnswers hierarchyAnswers)
		{
			hierarchyAnswers = _attributeAnswers;
		}

         /// <summary>
         /// Replaces the answer list but not _answerGroup. FormulateAnswerXML therefore still
         /// writes the existing sets, and builds a single set from these answers only when the
         /// group is empty.
         /// </summary>
         public void SetAnswer(PromptHierarchyAnswers answerObjects)
		{
			_attributeAnswers = answerObjects;
		}

		public void GetAvailableAttributes(PromptObjectInfo hierarchyObjectInfo, out PromptAttrExpression attrExpression)
		{
			// On failure the error is shown and the returned expression keeps AvailableAttributes
			// as the new PromptAttrExpression had it. All forms are requested and no dialog is
			// passed.
			attrExpression = new PromptAttrExpression();
			try
				{
				attrExpression.AvailableAttributes = Kernel.GetHierarchyAttributes(_prompt.Project, hierarchyObjectInfo, EnumMWSAttributeFormsSetting.MWSAllForms, _prompt, null);
				}
			catch(Exception ex)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, ex.Message);
			}
		}


        internal void PopulateAvailableHiearchies(MWSPromptSuggestions promptSuggestions)
        {
            // Server suggestions are used when supplied; otherwise the list comes from the prompt
            // XML. Entries are appended to _availableHierarchies, and any exception is shown in
            // the prompt's dialog.
            try
            {
                if (promptSuggestions != null && promptSuggestions.PromptValues != null)
                {
                    for (int index = 0; index < promptSuggestions.PromptValues.Length; index++)
                    {
                        MWSObjectInfo serverInfo = promptSuggestions.PromptValues[index];

                        PromptObjectInfo objectInfo = new PromptObjectInfo();
                        // ObjectID is the suggestion's position as text ("0", "1" and so on), not
                        // a server id.
                        objectInfo.ObjectID = index.ToString();
                        objectInfo.State = serverInfo.ObjState.ToString();

                        // A shortcut is listed under its target's name, id, type, subtype, path
                        // and folder rather than its own.
                        if (serverInfo is MWSShortcutObjectInfo)
                        {
                            MWSShortcutObjectInfo serverShortcutInfo = (MWSShortcutObjectInfo)serverInfo;
                            objectInfo.DisplayName = serverShortcutInfo.TargetObjName;
                            objectInfo.ObjectUID = serverShortcutInfo.TargetObjID;
                            // Type is the converted object type and Subtype the raw subtype, each
                            // stored as its integer value written out as text.
                            objectInfo.Type = ((int)WebServicesHelper.ConvertObjectType(serverShortcutInfo.TargetObjType)).ToString();
                            objectInfo.Subtype = ((int)serverShortcutInfo.TargetObjSubType).ToString();
                            objectInfo.Path = serverShortcutInfo.TargetPath;
                            objectInfo.FolderID = serverShortcutInfo.TargetParentFolderID;
                        }
                        else
                        {
                            objectInfo.DisplayName = serverInfo.ObjName;
                            objectInfo.ObjectUID = serverInfo.ObjID;
                            objectInfo.State = serverInfo.ObjState.ToString();
                            objectInfo.Type = ((int)WebServicesHelper.ConvertObjectType(serverInfo.ObjType)).ToString();
                            objectInfo.Subtype = ((int)serverInfo.ObjSubType).ToString();
                            objectInfo.Path = serverInfo.ObjPath;
                            objectInfo.FolderID = serverInfo.ObjParentFolderID;
                        }
                        _availableHierarchies.Add(objectInfo);
                    }
                }
                else
                {
                    // The fallback source is the pa element with il="1" under ./mi/pif, whose
                    // ./mi/in holds the oi entries.
                    XmlNode suggestionsNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/pa[@il=\"1\"]");
                    if (suggestionsNode != null)
                    {
                        XmlNode suggestionsInNode = suggestionsNode.SelectSingleNode("./mi/in");
                        if (suggestionsInNode != null)
                        {
                            XmlNodeList objectInfoNodes = suggestionsInNode.SelectNodes("./oi");
                            PromptObjectInfo objectInfo;
                            XmlNode objectInfoNode;
                            XmlNode tmpNode;
                            if (objectInfoNodes != null)
                            {
                                // Starts at index 1, so the first oi is not listed. Any attribute
                                // missing from an oi leaves the matching property at its default.
                                for (int index = 1; index < objectInfoNodes.Count; index++)
                                {
                                    objectInfo = new PromptObjectInfo();
                                    objectInfoNode = objectInfoNodes.Item(index);
                                    tmpNode =
                                        objectInfoNode.Attributes.GetNamedItem("did");
                                    if (tmpNode != null)
                                        objectInfo.ObjectUID = tmpNode.InnerText;
                                    tmpNode =
                                        objectInfoNode.Attributes.GetNamedItem("sta");
                                    if (tmpNode != null)
                                        objectInfo.State = tmpNode.InnerText;
                                    tmpNode =
                                        objectInfoNode.Attributes.GetNamedItem("tp");
                                    if (tmpNode != null)
                                        objectInfo.Type = tmpNode.InnerText;
                                    tmpNode =
                                        objectInfoNode.Attributes.GetNamedItem("n");
                                    if (tmpNode != null)
                                        objectInfo.DisplayName = tmpNode.InnerText;
                                    tmpNode =
                                        objectInfoNode.Attributes.GetNamedItem("id");
                                    if (tmpNode != null)
                                        objectInfo.ObjectID = tmpNode.InnerText;
                                    _availableHierarchies.Add(objectInfo);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, exception.Message);
            }
        }


		/// <summary>
		/// Loads answer sets from savedAnswerNode or, when that is null, from the prompt's own
		/// answer node, provided the prompt root also has ./mi/in. It clears the sets and the
		/// indent count but not _attributeAnswers, so ProcessInnerNodes appends to the answers
		/// already there; ResetDefaultAnswer clears them first. Errors are shown in the prompt
		/// dialog and can leave the sets partly built.
		/// </summary>
		internal void SetDefaultAnswer(XmlNode savedAnswerNode, XmlNode promptRootNode)
		{

			XmlNode ndNode = null;
			XmlNode answerNode = null;


			try
			{
				_answerGroup.AnswerSets.Clear();

				_indentCount = 0;

				if(savedAnswerNode == null)
				{
					answerNode = _prompt.GetAnswerNode();
					if (answerNode != null)
					{
						ndNode = answerNode.SelectSingleNode("./exp/nd");
					}
				}
				else
				{
					ndNode = savedAnswerNode.SelectSingleNode("./exp/nd");
				}
				if(ndNode == null)
					return;
				if(savedAnswerNode == null)
				{
					XmlNode inNode = _prompt.PromptRootNode.SelectSingleNode ("./mi/in");
					if(inNode == null)			// no default available
						return;
				}
				
				XmlNode tmpOpNode;
				// The top op's fnt becomes the group operator. Without an op, the group keeps the
				// operator it already had.
				tmpOpNode = ndNode.SelectSingleNode ("./op");
				if(tmpOpNode != null)
				{
					XmlAttributeCollection attributes = tmpOpNode.Attributes;
					XmlNode fntNode = attributes.GetNamedItem("fnt");
					int iBase = Convert.ToInt32(fntNode.InnerText);
					_answerGroup.Operator = (EnumMOIOperatorType) iBase;
				}
				
				
				// topLevel stays true only if neither this nd nor any direct child nd has et "14".
				// Otherwise each child nd is turned into its own answer set below.
				XmlNodeList ndNodes =  ndNode.SelectNodes("./nd");
				bool topLevel = true;
				XmlNode tmpNode = ndNode.Attributes.GetNamedItem("et");
				if (tmpNode != null && tmpNode.InnerText == "14")
					topLevel = false;
				for(int i = 0 ;i < ndNodes.Count && topLevel ; i ++)
				{
					if(ndNodes.Item(i).Attributes.GetNamedItem("et").InnerText == "14")
						topLevel = false;
				}
				PromptAnswerSet answerSet = null;
				if(topLevel)	//no sublevels of ands and ors
				{
					answerSet = new PromptAnswerSet();
					ProcessInnerNodes( ndNode, promptRootNode, answerSet);
					// The set's operator is copied from the group after ProcessInnerNodes has run
					// on it.
					answerSet.Operator = _answerGroup.Operator;
					_answerGroup.AnswerSets.Add(answerSet);
				}
				else
				{
					for(int j = 0 ; j < ndNodes.Count ; j ++)
					{
						bool bNotOperator = false;
						EnumMOIOperatorType operatorType = EnumMOIOperatorType.MOIOperatorTypeNotDefined;
						XmlNode tnode = ndNodes.Item(j);
						XmlNode topNode = tnode.SelectSingleNode("./op");
						if(topNode != null)
						{
							XmlAttributeCollection attributes = topNode.Attributes;
							XmlNode fntNode = attributes.GetNamedItem("fnt");
							int iBase = Convert.ToInt32(fntNode.InnerText);
							operatorType = (EnumMOIOperatorType)iBase;
							// A Not child is folded into the group operator: under And it becomes
							// AndNot, under Or it becomes OrNot. With fewer than three child nds,
							// the group operator itself takes the negated form and no new set is
							// made; the child's answers go into the set created for the previous
							// child.
							if(operatorType == EnumMOIOperatorType.MOIOperatorTypeNot)
							{
								if(_answerGroup.Operator == EnumMOIOperatorType.MOIOperatorTypeAnd)
									operatorType = EnumMOIOperatorType.MOIOperatorTypeAndNot;
								else if(_answerGroup.Operator == EnumMOIOperatorType.MOIOperatorTypeOr)
									operatorType = EnumMOIOperatorType.MOIOperatorTypeOrNot;
								if(ndNodes.Count < 3)
								{
									bNotOperator = true;
									_answerGroup.Operator = operatorType;
								}
							}
						}
						if(!bNotOperator)
							answerSet = new PromptAnswerSet();
						if(operatorType == EnumMOIOperatorType.MOIOperatorTypeAnd || operatorType == EnumMOIOperatorType.MOIOperatorTypeOr)
						{
							answerSet.Operator = operatorType;
						}
						else
						{
							if(!bNotOperator)
							{
								if(operatorType == EnumMOIOperatorType.MOIOperatorTypeAndNot || operatorType == EnumMOIOperatorType.MOIOperatorTypeOrNot)
									answerSet.Operator = operatorType;
							}
						}
						// A nested child whose set operator is a plain one (not Not, AndNot, OrNot
						// or 0) gets the next indent level. The decrement after ProcessInnerNodes
						// brings the count back down for the next child.
						if(tnode.Attributes.GetNamedItem("et").InnerText == "14"
							&& answerSet.Operator != EnumMOIOperatorType.MOIOperatorTypeNot
							&& answerSet.Operator != EnumMOIOperatorType.MOIOperatorTypeAndNot
							&& answerSet.Operator != EnumMOIOperatorType.MOIOperatorTypeOrNot
							&& (int)answerSet.Operator != 0)
							answerSet.IndentCount = ++_indentCount;
						ProcessInnerNodes( tnode, promptRootNode, answerSet);
						if(!bNotOperator)
							_answerGroup.AnswerSets.Add(answerSet);
						if(tnode.Attributes.GetNamedItem("et").InnerText == "14"
							&& answerSet.Operator != EnumMOIOperatorType.MOIOperatorTypeNot
							&& answerSet.Operator != EnumMOIOperatorType.MOIOperatorTypeAndNot
							&& answerSet.Operator != EnumMOIOperatorType.MOIOperatorTypeOrNot)
							_indentCount --;
					}
				}
			}
			catch(Exception exception)
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, exception.Message);
			}
		}

		/// <summary>
		/// Turns one nd into answers inside answerSet. For And, Or, Not or FunctionTuple, each
		/// child nd is handled in turn; for any other operator, or no op, the nd itself is the
		/// single answer node. Child nds with et "14" either become nested sets (And/Or) or fold
		/// Not into the current set's operator, recursing in both cases. Other nodes become
		/// attribute or metric answers, added to both answerSet.Answers and _attributeAnswers.
		/// </summary>
		internal void ProcessInnerNodes(XmlNode topNdNode, XmlNode promptRootNode, PromptAnswerSet answerSet)
		{
			XmlNodeList ndNodes = null;
			XmlNode subndNode = null;
			XmlNode attIdNode = null;
			bool singleNode = false;
			int totalNodes = 1;
			EnumMOIOperatorType operatorType = EnumMOIOperatorType.MOIOperatorTypeGeneric;
			XmlAttributeCollection attributes;
			XmlNode topNode = topNdNode.SelectSingleNode("./op");
			if(topNode != null)
			{
				attributes = topNode.Attributes;
				XmlNode fntNode = attributes.GetNamedItem("fnt");
				int iBase = Convert.ToInt32(fntNode.InnerText);
				operatorType = (EnumMOIOperatorType) iBase;
			}
			if(operatorType == EnumMOIOperatorType.MOIOperatorTypeAnd
				|| operatorType == EnumMOIOperatorType.MOIOperatorTypeOr
				|| operatorType == EnumMOIOperatorType.MOIOperatorTypeNot
				|| operatorType == EnumMOIOperatorType.MOIOperatorTypeFunctionTuple
				)
			{
				ndNodes = topNdNode.SelectNodes ("./nd");
				totalNodes = ndNodes.Count;
			}
			else
			{
				singleNode = true;
				ndNodes = topNdNode.SelectNodes ("./nd");
				subndNode = topNdNode;
			}
			for(int totalnodescount = 0 ; totalnodescount < totalNodes ; totalnodescount ++)
			{
				PromptHierarchyAnswer hierarchyAnswer = new PromptHierarchyAnswer();
				// AnswerOperator takes this node's operator when ndNodes has more than one entry,
				// and And otherwise.
				if(ndNodes.Count > 1)
				{
					hierarchyAnswer.AnswerOperator = operatorType;
				}
				else
				{
					hierarchyAnswer.AnswerOperator = EnumMOIOperatorType.MOIOperatorTypeAnd;
				}
				if(!singleNode)
				{
					subndNode = ndNodes.Item(totalnodescount);
				}
				if(subndNode.Attributes.GetNamedItem("et").InnerText == "14")
				{
					// A nested group at position 0 marks the set as listing its sub-sets before
					// its own answers; WriteAnswerSetXml and GetAnswerString then keep that order.
					if(totalnodescount == 0)
						answerSet.AnswersBeforeSets = false;
					EnumMOIOperatorType topOperatorType = EnumMOIOperatorType.MOIOperatorTypeGeneric;
					PromptAnswerSet newAnswerSet = new PromptAnswerSet();
					XmlNode tnode = subndNode.SelectSingleNode("./op");
					if(tnode != null)
					{
						attributes = tnode.Attributes;
						XmlNode fntNode = attributes.GetNamedItem("fnt");
						int iBase = Convert.ToInt32(fntNode.InnerText);
						topOperatorType = (EnumMOIOperatorType) iBase;
						if(topOperatorType == EnumMOIOperatorType.MOIOperatorTypeAnd || topOperatorType == EnumMOIOperatorType.MOIOperatorTypeOr)
						{
							// An And or Or group becomes a new set one indent level deeper, filled
							// recursively and added under the current set.
							newAnswerSet.Operator = topOperatorType;
							newAnswerSet.IndentCount = ++_indentCount;
							ProcessInnerNodes(subndNode, promptRootNode, newAnswerSet);
							answerSet.AnswerSets.Add(newAnswerSet);
						}
						else if(topOperatorType == EnumMOIOperatorType.MOIOperatorTypeNot)
						{
							if(answerSet.Operator == EnumMOIOperatorType.MOIOperatorTypeAnd)
								answerSet.Operator = EnumMOIOperatorType.MOIOperatorTypeAndNot;
							else if(answerSet.Operator == EnumMOIOperatorType.MOIOperatorTypeOr)
								answerSet.Operator = EnumMOIOperatorType.MOIOperatorTypeOrNot;
							ProcessInnerNodes(subndNode, promptRootNode, answerSet);
						}
					}
					// Undoes the increment made for an And or Or group; Not made no increment, so
					// nothing is undone for it.
					if(topOperatorType != EnumMOIOperatorType.MOIOperatorTypeNot)
						_indentCount --;
				}
				else
				{
					// For attribute answers, the leaf's op fnt becomes the answer's operator.
					// Metric-expression prompts skip this and load through LoadFromXML further
					// down.
					if(_prompt.PromptType != EnumMOIPromptType.MOIPromptTypeMetricExpression)
					{
						XmlNode tOpNode = subndNode.SelectSingleNode("./op");
						if(tOpNode != null)
						{
							attributes = tOpNode.Attributes;
							XmlNode fntNode = attributes.GetNamedItem("fnt");
							int iBase = Convert.ToInt32(fntNode.InnerText);
							EnumMOIOperatorType newOpType = (EnumMOIOperatorType) iBase;
							hierarchyAnswer.AttributeAnswer.Operator = newOpType;
						}
					}
					XmlNodeList childNdNodes = subndNode.SelectNodes ("./nd");
					// The first child nd identifies the attribute; the later children hold the
					// values or the element list.
					attIdNode = childNdNodes.Item(0);
					if(_prompt.PromptType != EnumMOIPromptType.MOIPromptTypeMetricExpression)
					{
						XmlNode objectNode = null;
						// The attribute's oi is looked up first by its rfd reference among the
						// prompt root's ./mi/in/oi entries, then taken inline from ./at/mi/in/oi.
						// If neither exists, no attribute or forms are set.
						XmlNode refDidNode = attIdNode.SelectSingleNode("./at");
						if(refDidNode != null)
						{
							XmlNode temp = refDidNode.Attributes.GetNamedItem("rfd");
							if (temp != null)
								objectNode = promptRootNode.SelectSingleNode("./mi/in/oi[@id=\"" + temp.InnerText + "\"]");
						}
						if(objectNode == null)
							objectNode = attIdNode.SelectSingleNode("./at/mi/in/oi");
						if(objectNode != null)
						{
							hierarchyAnswer.AttributeAnswer.Attribute = CreatePromptAttributeInfo(objectNode);
							XmlNodeList attFormNodes = null;
							XmlNode attFormCategories = null;
							// Forms come from the prompt's ./mi/pif/or/dm/mi/ad block when
							// present, using the oi whose did matches the attribute. Otherwise
							// they come from the inline attribute node, and when that lists at
							// most one oi, from the prompt's ./mi/pif/or/at block. The fi found
							// alongside supplies the form categories.
							XmlNodeList attFormFamilyOIs =
								promptRootNode.SelectNodes("./mi/pif/or/dm/mi/ad");
							if(attFormFamilyOIs != null && attFormFamilyOIs.Count > 0)
							{
								XmlNode selectedAttributeFormFamily =
									promptRootNode.SelectSingleNode("./mi/pif/or/dm/mi/ad/at/mi/in/oi[@did=\"" + objectNode.Attributes.GetNamedItem("did").Value + "\"]");
								attFormNodes = selectedAttributeFormFamily.ParentNode.SelectNodes("./oi");
								attFormCategories = selectedAttributeFormFamily.ParentNode.ParentNode.SelectSingleNode("./fi");
							}
							else
							{
								attFormNodes = attIdNode.SelectNodes ("./at/mi/in/oi");
								attFormCategories = attIdNode.SelectSingleNode("./at/mi/fi");
								if(attFormNodes != null && attFormNodes.Count <= 1)
								{
									attFormNodes = _prompt.PromptRootNode.SelectNodes("./mi/pif/or/at/mi/in/oi");
									attFormCategories = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/or/at/mi/fi");
								}
							}
							if(attFormNodes != null && attFormNodes.Count > 1) 						
							{
								// Index 0 is skipped; only later oi entries of attribute-form type
								// become qualifiers.
								for(int j = 1; j < attFormNodes.Count; j ++)
								{
									XmlNode attributeFormNode = attFormNodes.Item(j);
									attributes = attributeFormNode.Attributes;
									string attName = attributes.GetNamedItem("n").InnerText;
									string attID = attributes.GetNamedItem("id").InnerText;
									string attUID = attributes.GetNamedItem("did").InnerText;
									string attTypeString = attributes.GetNamedItem("tp").InnerText;
									if(attName != null && attName.Length > 0)
									{
										EnumXmlObjectType attType = (EnumXmlObjectType) Convert.ToInt32(attTypeString);
										if(attType == EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTEFORM)
										{// form
											string attDataType = string.Empty;
											XmlNode baseForm = null;
											string xpath = string.Empty;
											string extraFeatures = "/fu[@rfd=\"" + attID.ToString() + "\"]";
											// Every form here counts as a base form. It also
											// counts as browse when ./bfs has an fu whose rfd is
											// the form id, and as template when ./tfs has one; a
											// form found only under bfs gets Base | Browse.
											EnumMWSAttributeFormCategories formCategories = EnumMWSAttributeFormCategories.MWSBaseAttributeForm;
											if(attFormCategories != null)
											{
												xpath = "./bfs" + extraFeatures;
												baseForm = attFormCategories.SelectSingleNode(xpath);
												if(baseForm != null)
													formCategories |= EnumMWSAttributeFormCategories.MWSBrowseAttributeForm;
												xpath = "./tfs" + extraFeatures;
												baseForm = attFormCategories.SelectSingleNode(xpath);
												if(baseForm != null)
													formCategories |= EnumMWSAttributeFormCategories.MWSTemplateAttributeForm;
											}
											PromptQualifierInfo promptQualifierInfo = new PromptQualifierInfo();
											promptQualifierInfo.FormCategories = formCategories;

											XmlNode attFormDataTypeNode = attributeFormNode.SelectSingleNode("./fdt");
											attName = attFormDataTypeNode.InnerText;
											attributes = attFormDataTypeNode.Attributes;

											// Only forms whose fdt has a bfi other than "-1" are
											// offered as qualifiers, with the data type converted
											// from fdt's dt when present.
											XmlNode bfiNode = attributes.GetNamedItem("bfi");
											if(bfiNode != null && bfiNode.InnerText != "-1")
											{
												XmlNode dtNode = attributes.GetNamedItem("dt");
												if(dtNode != null)									
													attDataType = BelraBex.Prompt.ConvertBaseDataToDataType(dtNode.InnerText);
												promptQualifierInfo.Initialize(attID,attUID, attTypeString, attName, attName, attDataType);
												hierarchyAnswer.AttributeAnswer.Attribute.AvailableQualifiers.Add(promptQualifierInfo);
											}
										}
									}
								}
							}

						}						
						// In and NotIn answers hold either an explicit element list under the
						// second child's ./mi/es or form values to be matched.
						if(hierarchyAnswer.AttributeAnswer.Operator == EnumMOIOperatorType.MOIOperatorTypeIn
							|| hierarchyAnswer.AttributeAnswer.Operator == EnumMOIOperatorType.MOIOperatorTypeNotIn)
						{
							XmlNode orgNode = childNdNodes.Item(1);
							XmlNode elementsNode = orgNode.SelectSingleNode("./mi/es");
							if(elementsNode != null)
							{
								// The qualifier is a placeholder named from the MOZ_ELEMENTS
								// string. Each e becomes a selected element with disp_n as its
								// display name and ei as its UID.
								hierarchyAnswer.AttributeAnswer.Qualifier = new PromptQualifierInfo();
								hierarchyAnswer.AttributeAnswer.Qualifier.DisplayName = Utils.GetEVRELOROfficeString("MOZ_ELEMENTS");
								XmlNodeList elementNodes = elementsNode.SelectNodes ("./e");							
								for (int index = 0 ; index < elementNodes.Count ; index ++)
								{
									XmlNode elementNode = elementNodes.Item(index);
									PromptObjectInfo elementInfo = new PromptObjectInfo();
									elementInfo.DisplayName = elementNode.Attributes.GetNamedItem("disp_n").InnerText;
									elementInfo.ObjectUID = elementNode.Attributes.GetNamedItem("ei").InnerText;
									hierarchyAnswer.AttributeAnswer.SelectedElements.Add(elementInfo);
								}
							}
							else
							{
								// The qualifier is the one among the attribute's available
								// qualifiers whose QualifierUID equals the did, so it is the same
								// object the form list built. An unmatched did leaves it unset.
								XmlNode qualifierNode = attIdNode.SelectSingleNode("./fm/mi/in/oi");
								if(qualifierNode != null)
								{
									attributes = qualifierNode.Attributes;
									XmlNode didNode = attributes.GetNamedItem("did");
									if(didNode != null)
									{
										string qualifierUID = didNode.InnerText;
										bool qualifierFound = false;
										for(int qualIndex = 0 ; qualIndex < hierarchyAnswer.AttributeAnswer.Attribute.AvailableQualifiers.Count && !qualifierFound ; qualIndex++)
										{
											if(qualifierUID == hierarchyAnswer.AttributeAnswer.Attribute.AvailableQualifiers.Item(qualIndex).QualifierUID)
											{
												qualifierFound = true;
												hierarchyAnswer.AttributeAnswer.Qualifier = 
													hierarchyAnswer.AttributeAnswer.Attribute.AvailableQualifiers.Item(qualIndex);
											}
										}
									}
								}
								// Values from the second child onward are appended to AnswerValue1
								// with commas between. Starting from an empty or null value,
								// children A, B and C give "A,B,C".
								for(int valueIndex = 1; valueIndex < childNdNodes.Count; valueIndex++)
								{
									XmlNode valueNode = childNdNodes.Item(valueIndex);
									if(valueIndex > 1)
										hierarchyAnswer.AttributeAnswer.AnswerValue1 = hierarchyAnswer.AttributeAnswer.AnswerValue1 + ",";
									hierarchyAnswer.AttributeAnswer.AnswerValue1 = hierarchyAnswer.AttributeAnswer.AnswerValue1 + valueNode.InnerText;
								}
							}
						}
						else
						{
							// For other operators, the qualifier is built from the leaf's
							// ./fm/mi/in/oi. In attribute-expression prompts it is then replaced
							// by the matching qualifier of the first available attribute, so later
							// comparisons see that instance.
							XmlNode qualifierNode = attIdNode.SelectSingleNode("./fm/mi/in/oi");
							if(qualifierNode != null)
							{
								hierarchyAnswer.AttributeAnswer.Qualifier = new PromptQualifierInfo();
								CreatePromptQualifier(qualifierNode, hierarchyAnswer.AttributeAnswer.Qualifier);
								if(_prompt.PromptType == EnumMOIPromptType.MOIPromptTypeAttributeExpression)
								{
									PromptAttributeInfo tmpAttribute = _prompt.AttrExpressionPrompt.AvailableAttributes.Item(0);
									bool qualifierFound = false;
									for(int i = 0; i < tmpAttribute.AvailableQualifiers.Count && !qualifierFound ; i ++)
									{
										PromptQualifierInfo qualifier = tmpAttribute.AvailableQualifiers.Item(i);										
										if(qualifier.QualifierUID == hierarchyAnswer.AttributeAnswer.Qualifier.QualifierUID)
										{
											qualifierFound = true;
											hierarchyAnswer.AttributeAnswer.Qualifier = qualifier;
										}
									}
								}
							}
							XmlNode value1Node = childNdNodes.Item(1);
							bool valueFound = false;
							// AnswerValue1 is the stv text of ./tp/stt when present, and the value
							// node's whole inner text otherwise.
							if(value1Node != null)
							{
								XmlNode testTypeNode = value1Node.SelectSingleNode ("./tp");
								if(testTypeNode != null)
								{
									XmlNode stringNode = testTypeNode.SelectSingleNode("./stt");
									if(stringNode != null)
									{
										XmlNode valueNode = stringNode.Attributes.GetNamedItem("stv");
										if(valueNode != null)
										{
											hierarchyAnswer.AttributeAnswer.AnswerValue1 = valueNode.InnerText;
											valueFound = true;
										}
									}
								}
								if(!valueFound)
								{
									hierarchyAnswer.AttributeAnswer.AnswerValue1 = value1Node.InnerText;
									// A cst child, when present, is read in place of the value
									// node for ddt and nt.
									XmlNode valueCstNode = value1Node.SelectSingleNode("./cst");
									if(valueCstNode != null)
										value1Node = valueCstNode;
									attributes = value1Node.Attributes;
									XmlNode ddtNode = attributes.GetNamedItem("ddt");
									if(ddtNode != null)
									{
										hierarchyAnswer.AttributeAnswer.Qualifier.DataType =
											ddtNode.InnerText;
									}
									attributes = value1Node.Attributes;
									XmlNode ntNode = attributes.GetNamedItem("nt");
									if(ntNode != null)
									{
										int iBase = Convert.ToInt32(ntNode.InnerText);
										EnumNodeType nodeType = (EnumNodeType) iBase;
										// Constant, big-decimal and time values keep the text read
										// above. For any other node type, unless a custom default
										// is already in use, the first constant child found
										// replaces the value with the first child text of the
										// prompt's ./mi/pif/pa/exp. The answer is then marked as
										// using that custom default and keeps topNdNode with it.
										switch(nodeType)
										{
											case EnumNodeType.NODE_TYPE_CONSTANT :
											case EnumNodeType.NODE_TYPE_BIG_DECIMAL : 
											case EnumNodeType.NODE_TYPE_TIME :
												break;
											default :
											if(!hierarchyAnswer.AttributeAnswer.UseDefaultCustomAnswer)
											{
												XmlNodeList custTmpNodes = value1Node.SelectNodes ("./nd");
												if(custTmpNodes.Count > 0)
												{
													bool defaultAnswerFound = false;
													for(int custIndex = 0 ; custIndex < custTmpNodes.Count && ! defaultAnswerFound  ; custIndex++)
													{
														XmlNode tempCustNode = custTmpNodes.Item(custIndex);
														attributes = tempCustNode.Attributes;
														ntNode = attributes.GetNamedItem("nt");
														iBase = Convert.ToInt32(ntNode.InnerText);
														nodeType = (EnumNodeType) iBase;
														if(nodeType == EnumNodeType.NODE_TYPE_CONSTANT)
														{
															XmlNode vcNode = 
																	promptRootNode.SelectSingleNode ("./mi/pif/pa/exp");
															if(vcNode != null)
															{
																hierarchyAnswer.AttributeAnswer.AnswerValue1 = vcNode.FirstChild.InnerText;
																hierarchyAnswer.AttributeAnswer.CustomDefaultAnswer = vcNode.FirstChild.InnerText;
																hierarchyAnswer.AttributeAnswer.CustomDefaultAnswerNode = topNdNode;
																hierarchyAnswer.AttributeAnswer.UseDefaultCustomAnswer = true;
																defaultAnswerFound = true;
															}
														}
													}
												}
											}
											break;
										}
									}
								}
							}
							// A third child supplies AnswerValue2 by the same stv-then-inner-text
							// rule, without the cst and node-type handling.
							if(childNdNodes.Count > 2)
							{
								value1Node = childNdNodes.Item(2);
								valueFound = false;
								XmlNode testTypeNode = value1Node.SelectSingleNode ("./tp");
								if(testTypeNode != null)
								{
									XmlNode stringNode = testTypeNode.SelectSingleNode("./stt");
									if(stringNode != null)
									{
										XmlNode valueNode = stringNode.Attributes.GetNamedItem("stv");
										if(valueNode != null)
										{
											hierarchyAnswer.AttributeAnswer.AnswerValue2 = valueNode.InnerText;
											valueFound = true;
										}
									}
								}
								if(!valueFound)
									hierarchyAnswer.AttributeAnswer.AnswerValue2 = value1Node.InnerText;
							}
						}
						// Each leaf answer is recorded twice: in the flat _attributeAnswers list
						// and in the set that holds it.
						_attributeAnswers.Add(hierarchyAnswer);
						answerSet.Answers.Add(hierarchyAnswer.AttributeAnswer);
					}
					else
					{
						// Metric-expression answers parse their own node through LoadFromXML and
						// go into the same two lists.
						hierarchyAnswer.MetricAnswer.LoadFromXML( _prompt, 
																	subndNode, 
																	promptRootNode );
						_attributeAnswers.Add( hierarchyAnswer );
						answerSet.Answers.Add( hierarchyAnswer.MetricAnswer );
					}
				}
			}
		}

		/// <summary>
		/// Clears the flat answer list before reloading, which SetDefaultAnswer alone does not do.
		/// SetDefaultAnswer shows its own errors, so this catch only logs what escapes it.
		/// </summary>
		internal void ResetDefaultAnswer(XmlNode answerNode, XmlNode promptRootNode)
		{
			try
			{
				_attributeAnswers.Clear();
				SetDefaultAnswer(answerNode,promptRootNode);
			}
			catch (Exception exception) 
			{
				Logger.WriteLogEntry("Prompt", "Information", "BelraBex.PromptHierarchy.ResetDefaultAnswer", 
					_prompt.ObjectInstance.Guid, exception.Message);
			}
		}

		/// <summary>
		/// Joins the top-level sets with the group operator's text and adds outer parentheses only
		/// when there is more than one set. Two sets S1 and S2 under Or give "(" + S1 + " " + Or
		/// text + " " + S2 + ")". For IsSAP prompts, the first answer's operator is set to Or here,
		/// which changes the stored answer itself.
		/// </summary>
		internal string GetAnswerString()
		{
			string answerString = string.Empty;
			PromptHierarchyAnswers hierarchyAnswers = _attributeAnswers;
			if(_prompt.IsSAP && hierarchyAnswers.Count > 0)
				hierarchyAnswers.Item(0).AnswerOperator = EnumMOIOperatorType.MOIOperatorTypeOr;
			if(_answerGroup.AnswerSets.Count > 1)
				answerString += "(";
			for(int index = 0 ; index < _answerGroup.AnswerSets.Count ; index ++)
			{
				if(index > 0)
					answerString += " " + GetOperatorString(_answerGroup.Operator) + " ";
				PromptAnswerSet answerSet = _answerGroup.AnswerSets.Item(index);
				answerString += GetAnswerString(answerSet);
			}
			if(_answerGroup.AnswerSets.Count > 1)
				answerString += ")";
			return answerString;
		}

		/// <summary>
		/// Renders one set inside parentheses, putting its answers and nested sets in the order
		/// AnswersBeforeSets chooses, with the set's operator text between all parts. The answers
		/// get an extra pair of parentheses only when there are several of them next to nested
		/// sets. Answers a and b, one nested set N and operator And, answers first, give "((a AND
		/// b) AND " + N + ")".
		/// </summary>
		internal string GetAnswerString(PromptAnswerSet answerSet)
		{
			string answerString = string.Empty;
			answerString += "(";
			if(answerSet.AnswersBeforeSets)
			{
				if(answerSet.Answers.Count > 1 && answerSet.AnswerSets.Count > 0)
					answerString += "(";
				for(int index = 0; index < answerSet.Answers.Count; index ++)
				{
					if(index > 0)
						answerString += " " + GetOperatorString(answerSet.Operator) + " ";
					// Answers are cast by prompt type, so a set must hold only metric answers for
					// metric-expression prompts and only attribute answers otherwise.
					if(_prompt.PromptType == EnumMOIPromptType.MOIPromptTypeMetricExpression)
					{
						PromptMetricAnswer metricAnswer = 
							(PromptMetricAnswer)answerSet.Answers.Item(index);
						answerString += metricAnswer.GetFilterString();
					}
					else
					{
						PromptAttributeAnswer attributeAnswer = 
							(PromptAttributeAnswer)answerSet.Answers.Item(index);
						answerString += attributeAnswer.GetFilterString();
					}
				}
				if(answerSet.Answers.Count > 1 && answerSet.AnswerSets.Count > 0)
					answerString += ")";
				if(answerSet.AnswerSets.Count > 0 && answerSet.Answers.Count > 0)
					answerString += " " + GetOperatorString(answerSet.Operator) + " ";
				for(int index = 0; index < answerSet.AnswerSets.Count; index ++)
				{
					PromptAnswerSet tempAnswerSet = answerSet.AnswerSets.Item(index);
					answerString += GetAnswerString(tempAnswerSet);
					if(index + 1 < answerSet.AnswerSets.Count)
						answerString += " " + GetOperatorString(answerSet.Operator) + " ";
				}
			}
			else
			{
				for(int index = 0; index < answerSet.AnswerSets.Count; index ++)
				{
					PromptAnswerSet tempAnswerSet = answerSet.AnswerSets.Item(index);
					answerString += GetAnswerString(tempAnswerSet);
					if(index + 1 < answerSet.AnswerSets.Count)
						answerString += " " + GetOperatorString(answerSet.Operator) + " ";
				}
				if(answerSet.AnswerSets.Count > 0 && answerSet.Answers.Count > 0)
					answerString += " " + GetOperatorString(answerSet.Operator) + " ";
				if(answerSet.Answers.Count > 1 && answerSet.AnswerSets.Count > 0)
					answerString += "(";
				for(int index = 0; index < answerSet.Answers.Count; index ++)
				{
					if(index > 0)
						answerString += " " + GetOperatorString(answerSet.Operator) + " ";
					if(_prompt.PromptType == EnumMOIPromptType.MOIPromptTypeMetricExpression)
					{
						PromptMetricAnswer metricAnswer = 
							(PromptMetricAnswer)answerSet.Answers.Item(index);
						answerString += metricAnswer.GetFilterString();
					}
					else
					{
						PromptAttributeAnswer attributeAnswer = 
							(PromptAttributeAnswer)answerSet.Answers.Item(index);
						answerString += attributeAnswer.GetFilterString();
					}
				}
				if(answerSet.Answers.Count > 1 && answerSet.AnswerSets.Count > 0)
					answerString += ")";
			}
			answerString += ")";
			return answerString;
		}

		/// <summary>
		/// Returns true as soon as any attribute answer in the set, or in any nested set searched
		/// depth first, uses its default custom answer. Metric answers are not checked.
		/// </summary>
		internal bool UseCustomAnswer(PromptAnswerSet answerSet)
		{
			bool bUseCustomAnswer = false;
			for(int index = 0; index < answerSet.Answers.Count && !bUseCustomAnswer; index ++)
			{
				if(_prompt.PromptType != EnumMOIPromptType.MOIPromptTypeMetricExpression)
				{
					PromptAttributeAnswer attributeAnswer = 
						(PromptAttributeAnswer)answerSet.Answers.Item(index);
					bUseCustomAnswer = attributeAnswer.UseDefaultCustomAnswer;
				}
			}
			for(int index = 0; index < answerSet.AnswerSets.Count && !bUseCustomAnswer; index ++)
			{
				PromptAnswerSet tempAnswerSet = answerSet.AnswerSets.Item(index);
				bUseCustomAnswer = UseCustomAnswer(tempAnswerSet);
			}
			return bUseCustomAnswer;
		}

		/// <summary>
		/// Maps operators to their localized joining text. Not, NotDefined and any other value fall
		/// back to the And text.
		/// </summary>
		internal string GetOperatorString(EnumMOIOperatorType operatorType)
		{
			string opertatorTypeString;
			switch (operatorType)
			{				
				case EnumMOIOperatorType.MOIOperatorTypeAnd:
					opertatorTypeString = Utils.GetEVRELOROfficeString("MOZ_AND");
					break;
				case EnumMOIOperatorType.MOIOperatorTypeOr:
					opertatorTypeString = Utils.GetEVRELOROfficeString("MOZ_OR");
					break;
				case EnumMOIOperatorType.MOIOperatorTypeAndNot:
					opertatorTypeString = Utils.GetEVRELOROfficeString("MOZ_AND_NOT");
					break;
				case EnumMOIOperatorType.MOIOperatorTypeOrNot:
					opertatorTypeString = Utils.GetEVRELOROfficeString("MOZ_OR_NOT");
					break;
				default:
					opertatorTypeString = Utils.GetEVRELOROfficeString("MOZ_AND");
					break;
			}
			return opertatorTypeString;
		}

		/// <summary>
		/// Rewrites the prompt's answer in the shared prompts document: drops any previous answer
		/// block (pa with ia="1"), trims the answer object list, then writes a fresh pa/exp tree
		/// from the answer group and stamps its node count as "nc". When the prompt is not required
		/// and there are no answers, it stops after the removal, so the prompt is left with no
		/// answer block at all. Returns false, after showing the error, when the writing fails.
		/// </summary>
		internal bool FormulateAnswerXML()
		{
			XmlNode diNode;

			int shortId = 0;
			XmlNode genericNode;
			XmlAttribute xmlAttribute;
			ArrayList arrayList = new ArrayList();
            try
			{
				PromptHierarchyAnswers promptAnswers = _attributeAnswers;
				// For IsSAP prompts, both the first answer and the group are forced to Or before
				// anything is written.
				if(_prompt.IsSAP && promptAnswers.Count > 0)
				{
					promptAnswers.Item(0).AnswerOperator = EnumMOIOperatorType.MOIOperatorTypeOr;
					_answerGroup.Operator = EnumMOIOperatorType.MOIOperatorTypeOr;
				}
				// shortId starts one past the document's mxri value, or at 0 when /mi or mxri is
				// missing. WriteAnswerXml increments it before each use, so with mxri 5 the first
				// attribute answer gets ids 7 and 8.
				diNode = _prompt.PromptsDocument.DocumentElement.SelectSingleNode("/mi");
				if(diNode != null)
				{
					XmlNode maxNode = diNode.Attributes.GetNamedItem("mxri");
					if (maxNode != null)
						shortId = Convert.ToInt32(maxNode.InnerText)
							+ 1;
				}
				XmlNode taNode = _prompt.PromptRootNode.SelectSingleNode ("./mi/pif");
				XmlNode taNode1 = _prompt.PromptRootNode.SelectSingleNode ("./mi/pif/pa[@ia=\"1\"]");
				if(taNode != null && taNode1 != null)
					taNode.RemoveChild(taNode1);
				XmlNode inNode = _prompt.PromptRootNode.SelectSingleNode ("./mi/in");
				// inNode is dereferenced without a null check, so a prompt without ./mi/in throws
				// here, the error is shown to the user and false is returned.
				XmlNodeList xmlNodes = inNode.SelectNodes ("./oi");
				// When any set uses a custom default answer, the oi entries under ./mi/in are all
				// kept. Otherwise each oi after the first is removed, walking from the end.
				bool useCustomAnswer = false;
				if(_prompt.PromptType != EnumMOIPromptType.MOIPromptTypeMetricExpression)
				{
					for(int index = 0; index < _answerGroup.AnswerSets.Count && !useCustomAnswer; index ++)
					{
						PromptAnswerSet answerSet = _answerGroup.AnswerSets.Item(index);
						useCustomAnswer = UseCustomAnswer(answerSet);
					}
				}
				for(int i = xmlNodes.Count-1; i >= 1; i --)
				{
					XmlNode genericPaNodes = xmlNodes.Item(i);
					if(!useCustomAnswer)
						inNode.RemoveChild(genericPaNodes);
				}
				if(!_prompt.Required && promptAnswers.Count == 0 && _answerGroup.AnswerSets.Count == 0)
					return true;
				// The new pa with ia="1" is appended under ./mi/pif, and its exp child is the root
				// that the nd tree is written under.
				genericNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "pa", null);
				xmlAttribute = _prompt.PromptsDocument.CreateAttribute("ia");
				xmlAttribute.Value = "1";
				genericNode.Attributes.Append(xmlAttribute);
				taNode.AppendChild(genericNode);
				XmlNode paNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "exp", null);
				genericNode.AppendChild(paNode);
				XmlNode childNode = paNode;
				XmlNode parentNode = childNode;
				int nodeCount = 0;
				// Answers with no sets, as after SetAnswer on an empty group, are wrapped in one
				// set. Each pass overwrites the set's operator, so it ends up as the last answer's
				// AnswerOperator.
				if(_answerGroup.AnswerSets.Count == 0 && promptAnswers.Count > 0)
				{
					PromptAnswerSet tempAnswerSet = new PromptAnswerSet();
					tempAnswerSet.IndentCount = 0;
					for(int index = 0; index < promptAnswers.Count; index ++)
					{
						PromptHierarchyAnswer hierarchyAnswer = promptAnswers.Item(index);
						tempAnswerSet.Operator = hierarchyAnswer.AnswerOperator;
						if(_prompt.PromptType == EnumMOIPromptType.MOIPromptTypeMetricExpression)
						{
							tempAnswerSet.Answers.Add(hierarchyAnswer.MetricAnswer);
						}
						else
						{
							tempAnswerSet.Answers.Add(hierarchyAnswer.AttributeAnswer);
						}
					}
					_prompt.HierarchyPrompt.AnswerGroup.AnswerSets.Add(tempAnswerSet);
				}
				if(_answerGroup.AnswerSets.Count > 0)
				{
					// An outer nd is written only when there are several sets or a set with nested
					// sets. It carries the group operator in its op and the flat answer count as
					// cc, and counts as one node. A single flat set is written straight under exp.
					if(_answerGroup.AnswerSets.Count > 1 || 
						_answerGroup.AnswerSets.Item(0).AnswerSets.Count > 0)
					{
						genericNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "nd", null);
						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("et");
						int attValue = 14;
						xmlAttribute.Value = attValue.ToString();
						genericNode.Attributes.Append(xmlAttribute);
						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("nt");
						attValue = 4;
						xmlAttribute.Value = attValue.ToString();
						genericNode.Attributes.Append(xmlAttribute);
						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("dmt");
						xmlAttribute.Value = "1";
						genericNode.Attributes.Append(xmlAttribute);
						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("ddt");
						xmlAttribute.Value = "-1";
						genericNode.Attributes.Append(xmlAttribute);
						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("cc");
						xmlAttribute.Value = promptAnswers.Count.ToString();
						genericNode.Attributes.Append(xmlAttribute);
						childNode.AppendChild(genericNode);
						parentNode = genericNode;
						arrayList.Add(genericNode);
						childNode = genericNode;
						nodeCount ++;
						int operatorType = (int)_answerGroup.Operator;
						XmlNode opNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "op", null);
						xmlAttribute = _prompt.PromptsDocument.CreateAttribute("fnt");
						xmlAttribute.Value = operatorType.ToString();
						opNode.Attributes.Append(xmlAttribute);
						parentNode.AppendChild(opNode);
					}
					PromptAnswerGroup promptAnswerGroup = _prompt.HierarchyPrompt.AnswerGroup;
					for(int index = 0 ; index  < promptAnswerGroup.AnswerSets.Count ; index++)
					{
						PromptAnswerSet answerSet = promptAnswerGroup.AnswerSets.Item(index);
						// nodeCount and shortId are passed by reference, so the node tally and the
						// ids run on across all sets.
						WriteAnswerSetXml(answerSet, inNode, parentNode, ref nodeCount, ref shortId);
					}
				}
				// nc records the nodes counted while writing, including the values each answer's
				// BuildAnswerNodeXml returned.
				xmlAttribute = _prompt.PromptsDocument.CreateAttribute("nc");
				
				int attValue1 = nodeCount;
				xmlAttribute.Value = attValue1.ToString();
				paNode.Attributes.Append(xmlAttribute);
				return true;
			}
			catch (Exception exception) 
			{
				Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, exception.Message);
				return false;
			}
        }

		/// <summary>
		/// Writes one set under parentNode: first its wrapper nodes, then its own answers and
		/// nested sets in the order AnswersBeforeSets chooses, with each nested set recursing under
		/// this set's wrapper. notOperatorFound, raised by WriteParentNdNode, tells WriteAnswerXml
		/// to put the answers after the first under a Not node.
		/// </summary>
		private void WriteAnswerSetXml(PromptAnswerSet answerSet, XmlNode genericPaNodes, XmlNode parentNode, ref int totalNumberOfNodes, ref int shortId)
		{
			bool notOperatorFound = false;
			XmlNode tempNode = parentNode;
			if(answerSet.AnswersBeforeSets)
			{
				tempNode = WriteParentNdNode(answerSet, parentNode, ref totalNumberOfNodes, ref notOperatorFound);
				WriteAnswerXml(answerSet, tempNode, genericPaNodes, notOperatorFound, ref totalNumberOfNodes, ref shortId);
				for(int i = 0; i < answerSet.AnswerSets.Count; i ++)
				{
					WriteAnswerSetXml(answerSet.AnswerSets.Item(i), genericPaNodes, tempNode,
						ref totalNumberOfNodes, ref shortId);
				}
			}
			else
			{
				tempNode = WriteParentNdNode(answerSet, parentNode, ref totalNumberOfNodes, ref notOperatorFound);
				for(int i = 0; i < answerSet.AnswerSets.Count; i ++)
				{
					WriteAnswerSetXml(answerSet.AnswerSets.Item(i), genericPaNodes, tempNode,
						ref totalNumberOfNodes, ref shortId);
				}
				WriteAnswerXml(answerSet, tempNode, genericPaNodes, notOperatorFound, ref totalNumberOfNodes, ref shortId);
			}
		}

		/// <summary>
		/// Adds a wrapper nd, with the fixed et, nt, dmt and ddt values and cc set to the answer
		/// count, when the set has several answers or nested sets. Its op uses the set's operator.
		/// An operator of 0 inherits the group's, and AndNot or OrNot is written as And or Or with
		/// notOperator raised. Returns the innermost node added, or parentNode when none is added.
		/// </summary>
		private XmlNode WriteParentNdNode(PromptAnswerSet answerSet, XmlNode parentNode, ref int totalNumberOfNodes, ref bool notOperator)
		{
			XmlNode tempNode = parentNode;
			XmlNode genericNode;
			XmlAttribute xmlAttribute;
			XmlNode parent = parentNode;
			if(answerSet.Answers.Count > 1 || answerSet.AnswerSets.Count > 0)
			{
				genericNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "nd", null);
				xmlAttribute = _prompt.PromptsDocument.CreateAttribute("et");
				int attValue = 14;
				xmlAttribute.Value = attValue.ToString();
				genericNode.Attributes.Append(xmlAttribute);
				xmlAttribute = _prompt.PromptsDocument.CreateAttribute("nt");
				attValue = 4;
				xmlAttribute.Value = attValue.ToString();					
				genericNode.Attributes.Append(xmlAttribute);
				xmlAttribute = _prompt.PromptsDocument.CreateAttribute("dmt");
				xmlAttribute.Value = "1";
				genericNode.Attributes.Append(xmlAttribute);
				xmlAttribute = _prompt.PromptsDocument.CreateAttribute("ddt");
				xmlAttribute.Value = "-1";
				genericNode.Attributes.Append(xmlAttribute);
				xmlAttribute = _prompt.PromptsDocument.CreateAttribute("cc");
				xmlAttribute.Value = answerSet.Answers.Count.ToString();
				genericNode.Attributes.Append(xmlAttribute);
				parentNode.AppendChild(genericNode);
				tempNode = genericNode;
				parent = tempNode;
				totalNumberOfNodes++;
				EnumMOIOperatorType operatorType = answerSet.Operator;
				if((int)answerSet.Operator == 0)
				{
					if(_answerGroup.Operator == EnumMOIOperatorType.MOIOperatorTypeAndNot)
					{
						operatorType = EnumMOIOperatorType.MOIOperatorTypeAnd;
						notOperator = true;
					}
					else if(_answerGroup.Operator == EnumMOIOperatorType.MOIOperatorTypeOrNot)
					{
						operatorType = EnumMOIOperatorType.MOIOperatorTypeOr;
						notOperator = true;
					}
					else
						operatorType = _answerGroup.Operator;
				}
				if(answerSet.Operator == EnumMOIOperatorType.MOIOperatorTypeAndNot)
				{
					notOperator = true;
					operatorType = EnumMOIOperatorType.MOIOperatorTypeAnd;
				}
				else if(answerSet.Operator == EnumMOIOperatorType.MOIOperatorTypeOrNot)
				{
					notOperator = true;
					operatorType = EnumMOIOperatorType.MOIOperatorTypeOr;
				}
				XmlNode opNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "op", null);
				xmlAttribute = _prompt.PromptsDocument.CreateAttribute("fnt");
				int attValue1 = (int) operatorType;
				xmlAttribute.Value = attValue1.ToString();
				opNode.Attributes.Append(xmlAttribute);
				tempNode.AppendChild(opNode);
			}
			// A negated set with exactly one answer gets a further nd whose op is Not, and
			// notOperator is raised for AndNot and OrNot. With several answers, the negation is
			// left to WriteAnswerXml.
			if(answerSet.Operator == EnumMOIOperatorType.MOIOperatorTypeNot 
				|| answerSet.Operator == EnumMOIOperatorType.MOIOperatorTypeAndNot
				|| answerSet.Operator == EnumMOIOperatorType.MOIOperatorTypeOrNot)
			{
				if(answerSet.Answers.Count == 1)
				{
					genericNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "nd", null);
					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("et");
					int attValue = 14;
					xmlAttribute.Value = attValue.ToString();
					genericNode.Attributes.Append(xmlAttribute);
					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("nt");
					attValue = 4;
					xmlAttribute.Value = attValue.ToString();					
					genericNode.Attributes.Append(xmlAttribute);
					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("dmt");
					xmlAttribute.Value = "1";
					genericNode.Attributes.Append(xmlAttribute);
					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("ddt");
					xmlAttribute.Value = "-1";
					genericNode.Attributes.Append(xmlAttribute);
					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("cc");
					xmlAttribute.Value = answerSet.Answers.Count.ToString();
					genericNode.Attributes.Append(xmlAttribute);
					parent.AppendChild(genericNode);
					tempNode = genericNode;
					parent = tempNode;
					totalNumberOfNodes++;
					int operatorType = (int) answerSet.Operator;
					if(answerSet.Operator == EnumMOIOperatorType.MOIOperatorTypeOrNot || answerSet.Operator == EnumMOIOperatorType.MOIOperatorTypeAndNot)
					{
						operatorType = ((int) EnumMOIOperatorType.MOIOperatorTypeNot);
						notOperator = true;
					}
					XmlNode opNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "op", null);
					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("fnt");
					xmlAttribute.Value = operatorType.ToString();
					opNode.Attributes.Append(xmlAttribute);
					tempNode.AppendChild(opNode);
				}
			}
			return parent;
		}

		/// <summary>
		/// Writes each answer under parentNode. When notOperator is set, reaching the second answer
		/// inserts a nd with a Not op, and that answer and all later ones go under it: answers a, b
		/// and c come out as a, then Not(b, c). Attribute answers take two consecutive shortIds and
		/// metric answers one, and each build call's return value is added to the node tally.
		/// </summary>
		private void WriteAnswerXml(PromptAnswerSet answerSet, XmlNode parentNode, XmlNode genericPaNodes, bool notOperator, ref int totalNumberOfNodes, ref int shortId)
		{
			XmlNode elementNodeByRef = null;
			XmlNode tempNode;
			XmlNode parent = parentNode;
			for(int index = 0; index < answerSet.Answers.Count; index ++)
			{
				XmlNode tempDiNode;
				XmlNode opNode;
				XmlAttribute xmlAttribute;
				if(index == 1 && notOperator)
				{
					tempNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "nd", null);
					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("et");
					int attValue = 14;
					xmlAttribute.Value = attValue.ToString();
					tempNode.Attributes.Append(xmlAttribute);
					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("nt");
					attValue = 4;
					xmlAttribute.Value = attValue.ToString();					
					tempNode.Attributes.Append(xmlAttribute);
					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("dmt");
					xmlAttribute.Value = "1";
					tempNode.Attributes.Append(xmlAttribute);
					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("ddt");
					xmlAttribute.Value = "-1";
					tempNode.Attributes.Append(xmlAttribute);
					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("cc");
					int attValue1 = answerSet.Answers.Count;
					xmlAttribute.Value = attValue1.ToString();
					tempNode.Attributes.Append(xmlAttribute);
					parentNode.AppendChild(tempNode);
					parent = tempNode;
					parentNode = parent;
					totalNumberOfNodes++;
					int operatorType = ((int)EnumMOIOperatorType.MOIOperatorTypeNot);
					opNode = 
						_prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "op", null);
					xmlAttribute = _prompt.PromptsDocument.CreateAttribute("fnt");
					xmlAttribute.Value = operatorType.ToString();
					opNode.Attributes.Append(xmlAttribute);
					parent.AppendChild(opNode);
				}
				if(_prompt.PromptType == EnumMOIPromptType.MOIPromptTypeMetricExpression)
				{
					PromptMetricAnswer metricAnswer = 
						(PromptMetricAnswer)answerSet.Answers.Item(index);
					shortId++;
					int attValue1 = shortId;
					int errorCode = metricAnswer.BuildAnswerNodeXml(_prompt, parentNode, attValue1, genericPaNodes, out tempDiNode);
					totalNumberOfNodes = totalNumberOfNodes + errorCode;
				}
				else
				{
					PromptAttributeAnswer attributeAnswer = 
						(PromptAttributeAnswer)answerSet.Answers.Item(index);
					shortId++;
					int attValue1 = shortId;
					shortId++;
					int attValue2 = shortId;
					int errorCode = attributeAnswer.BuildAnswerNodeXml(_prompt, parentNode, attValue1, 
						attValue2, genericPaNodes, out elementNodeByRef);
					totalNumberOfNodes = totalNumberOfNodes + errorCode;
				}
			}
		}

		/// <summary>
		/// Reads n, did, id and tp from an oi node's attributes; if any of them is missing, a
		/// NullReferenceException reaches the caller.
		/// </summary>
		private PromptAttributeInfo CreatePromptAttributeInfo(XmlNode objectNode)
		{
			XmlNamedNodeMap attributes = objectNode.Attributes;
			XmlNode tempNode;
			PromptAttributeInfo attributeInfo = new PromptAttributeInfo();
			XmlNode attribute = attributes.GetNamedItem("n");
			attributeInfo.DisplayName = attribute.InnerText;
			tempNode = attributes.GetNamedItem ("did");
			attributeInfo.AttributeUID = tempNode.InnerText;
			tempNode = attributes.GetNamedItem ("id");
			attributeInfo.AttributeID = tempNode.InnerText;
			tempNode = attributes.GetNamedItem ("tp");
			attributeInfo.Type = tempNode.InnerText;
			return attributeInfo;
		}

		/// <summary>
		/// Fills a qualifier from an oi node: n supplies both the form name and the display name.
		/// The data type is converted from ./fdt's dt only when both exist, and is left as it was
		/// otherwise.
		/// </summary>
		private void CreatePromptQualifier(XmlNode objectNode, PromptQualifierInfo qualInfo)
		{
			XmlNamedNodeMap attributes = objectNode.Attributes;
			XmlNode tempNode;
			XmlNode attribute = attributes.GetNamedItem("n");
			qualInfo.AttributeFormName = attribute.InnerText;
			qualInfo.DisplayName = attribute.InnerText;
			tempNode = attributes.GetNamedItem ("did");
			qualInfo.QualifierUID = tempNode.InnerText;
			tempNode = attributes.GetNamedItem ("id");
			qualInfo.QualifierID = tempNode.InnerText;
			tempNode = attributes.GetNamedItem ("tp");
			qualInfo.Type = tempNode.InnerText;
			XmlNode formDataType = objectNode.SelectSingleNode("./fdt");
			if (formDataType != null)
			{
				attributes = formDataType.Attributes;
				tempNode = attributes.GetNamedItem ("dt");
				if (tempNode != null)
				{
					qualInfo.DataType = BelraBex.Prompt.ConvertBaseDataToDataType(tempNode.InnerText);
				}
			}
		}
    }
}
