/*
 * Builds the answer to an attribute qualification prompt and keeps it in step with the prompt's
 * XML document. PopulateAvailableAttributes fills _availableAttributes from one of three sources:
 * an attribute list in the prompt XML, web service prompt suggestions, or an optional attribute
 * node whose forms are fetched through GetAttributeForms. SetDefaultAnswer reads a saved or
 * default answer back into _attributeAnswer by matching its IDs against those entries, so it needs
 * the list filled first. SetAttributeAnswer stores a new answer on the hierarchy prompt and calls
 * ValidateAnswer, which writes the answer XML through FormulateAnswerXML and learns of failure
 * through _answerXmlFailed. The XML reading and writing methods catch exceptions and report them
 * in the prompt's parent dialog rather than throwing.
 */
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml;
using System.Globalization;

namespace BelraBex {
    /// <summary>
    /// COM-visible class; with ClassInterfaceType.None, COM clients reach it only through
    /// IMOIPromptAttrExpression, not through a generated class interface.
    /// </summary>
    [Guid("79861740-C4D9-47f3-BC8D-2B55961E78CE")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PromptAttrExpression: Component, IMOIPromptAttrExpression {
        /// <summary>
        /// Attributes the user can choose from. PopulateAvailableAttributes appends to this list
        /// and does not clear it first.
        /// </summary>
        private PromptAttributeInfos _availableAttributes;
        /// <summary>
        /// The answer being edited. SetDefaultAnswer fills it from XML, SetAttributeAnswer replaces
        /// it, and FormulateAnswerXML serialises it.
        /// </summary>
        private PromptAttributeAnswer _attributeAnswer;
        /// <summary>
        /// Owning prompt, giving access to the XML nodes, the project and the parent dialog. It
        /// must be set through the Prompt property before any method except the property accessors
        /// and the two Get methods is called.
        /// </summary>
        private Prompt _prompt;

        /// <summary>
        /// Separator for typed value lists under In and Not In. FormulateAnswerXML also splits on
        /// the culture's list separator when that differs.
        /// </summary>
        internal const string DEFAULT_LIST_SEPARATOR = ";";

        /// <summary>
        /// Starts true. PopulateAvailableAttributes sets it to false on the suggestion path and on
        /// the optional attribute path.
        /// </summary>
        private bool _defaultToSpecificForm = true;

        /// <summary>
        /// Set by FormulateAnswerXML when writing the answer XML throws. ValidateAnswer reads it to
        /// report the answer as invalid.
        /// </summary>
        private bool _answerXmlFailed = false;

        #region Constructor

        /// <summary>
        /// Creates empty collections. _prompt stays null until the owner assigns it.
        /// </summary>
        internal PromptAttrExpression() {
            _availableAttributes = new PromptAttributeInfos();
            _attributeAnswer = new PromptAttributeAnswer();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Replacing the list here does not change the prompt XML or the current answer.
        /// </summary>
        public PromptAttributeInfos AvailableAttributes {
            get { return _availableAttributes; }
            set { _availableAttributes = value; }
        }

        /// <summary>
        /// Setting this property only swaps the object. Unlike SetAttributeAnswer, it does not
        /// update the hierarchy prompt or run validation.
        /// </summary>
        public PromptAttributeAnswer AttributeAnswer {
            get { return _attributeAnswer; }
            set { _attributeAnswer = value; }
        }

        internal Prompt Prompt {
            get { return _prompt; }
            set { _prompt = value; }
        }

        internal bool DefaultToSpecificForm {
            get { return _defaultToSpecificForm; }
            set { _defaultToSpecificForm = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Out-parameter form of AvailableAttributes, for callers using the COM interface.
        /// </summary>
        public void GetAvailableAttributes(out PromptAttributeInfos attributes) {
            attributes = _availableAttributes;
        }

        /// <summary>
        /// Out-parameter form of AttributeAnswer, for callers using the COM interface.
        /// </summary>
        public void GetAttributeAnswer(out PromptAttributeAnswer answer) {
            answer = _attributeAnswer;
        }

        /// <summary>
        /// Makes the given answer the prompt's only answer in both the hierarchy answer list and
        /// the answer group, joined with Or. It then returns the result of ValidateAnswer, which
        /// also rewrites the prompt XML when the answer is valid.
        /// </summary>
        public bool SetAttributeAnswer(PromptAttributeAnswer answer) {
            _attributeAnswer = answer;

            // Both collections are cleared before the single new entry is added, so earlier
            // answers do not stay combined with the new one.
            _prompt.HierarchyPrompt.AttributeAnswers.Clear();
            PromptHierarchyAnswer promptHierarchyAnswer = new PromptHierarchyAnswer();
            promptHierarchyAnswer.AnswerOperator = EnumMOIOperatorType.MOIOperatorTypeOr;
            promptHierarchyAnswer.AttributeAnswer = answer;
            _prompt.HierarchyPrompt.AttributeAnswers.Add(promptHierarchyAnswer);

            _prompt.HierarchyPrompt.AnswerGroup.AnswerSets.Clear();
            PromptAnswerSet answerSet = new PromptAnswerSet();
            answerSet.Answers.Add(answer);
            answerSet.Operator = EnumMOIOperatorType.MOIOperatorTypeOr;
            _prompt.HierarchyPrompt.AnswerGroup.AnswerSets.Add(answerSet);

            // The answer is stored even when validation fails. Only HasAnswer and the written XML
            // depend on the result.
            return ValidateAnswer();
        }

        /// <summary>
        /// Fills _availableAttributes from the prompt XML, or, when the XML has no attribute
        /// selection, from promptSuggestions or from the optional attribute node. Any exception
        /// stops the fill, keeps the entries added so far and is reported in the parent dialog.
        /// </summary>
        internal void PopulateAvailableAttributes(Project project,
                                                  MWSPromptSuggestions promptSuggestions) {
            try {
                PromptAttributeInfo attrInfo = null;
                XmlNode attributeSelectionNode;
                XmlNode choiceNode;
                XmlNodeList availAttributesNodes = null;
                XmlNodeList objIDNodes = null;
                int numAttributes = 0;
                bool bOneAttribute = false;

                // The prompt's "AttributeForms" property picks the form category shown for every
                // attribute: "1" gives browse forms, "2" gives template forms, and any other value
                // keeps base forms. A missing "v" attribute throws, and the outer catch reports
                // it.
                EnumMWSAttributeFormCategories displayFormCategories = EnumMWSAttributeFormCategories.MWSBaseAttributeForm;
                choiceNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/prs/pr[@n=\"AttributeForms\"]");
                if (choiceNode != null) {
                    string formInfo = choiceNode.Attributes.GetNamedItem("v").InnerText;
                    if (formInfo != null && formInfo.Length > 0) {
                        switch (formInfo) {
                            case "1":
                                displayFormCategories = EnumMWSAttributeFormCategories.MWSBrowseAttributeForm;
                                break;
                            case "2":
                                displayFormCategories = EnumMWSAttributeFormCategories.MWSTemplateAttributeForm;
                                break;
                        }
                    }
                }

                // A "dm/mi" node holds a list of "ad" entries, each wrapping one attribute.
                // Without it, a single "at" node is read as exactly one attribute.
                attributeSelectionNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/or/dm/mi");
                if (attributeSelectionNode == null) {
                    attributeSelectionNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/or/at");
                    bOneAttribute = true;
                }
                if (attributeSelectionNode != null) {
                    if (bOneAttribute == false) {
                        availAttributesNodes = attributeSelectionNode.SelectNodes("./ad");
                        numAttributes = availAttributesNodes.Count;
                    } else {
                        numAttributes = 1;
                    }

                    // For each attribute, "in" lists the objects (the attribute and its forms) and
                    // "fi" holds the form usage lists that are searched below.
                    for (int i = 0; i < numAttributes; i++) {
                        XmlNode objectIDsNode;
                        XmlNode attrQualifierNode;
                        if (bOneAttribute == false) {
                            XmlNode attrNode = availAttributesNodes.Item(i);
                            objectIDsNode = attrNode.SelectSingleNode("./at/mi/in");
                            attrQualifierNode = attrNode.SelectSingleNode("./at/mi/fi");
                        } else {
                            objectIDsNode = attributeSelectionNode.SelectSingleNode("./mi/in");
                            attrQualifierNode = attributeSelectionNode.SelectSingleNode("./mi/fi");
                        }

                        // Entries are read in document order. Any non-attribute entry is added as
                        // a form to the most recently created attributeInfo, so each attribute's
                        // "oi" must come before its forms.
                        objIDNodes = objectIDsNode.SelectNodes("./oi");
                        for (int j = 0; j < objIDNodes.Count; j++) {
                            XmlNode objNode = objIDNodes.Item(j);
                            XmlNamedNodeMap nodeMap = objNode.Attributes;
                            // GetNamedItem returns null for a missing attribute, so each "oi"
                            // needs n, id, did and tp, or reading InnerText throws.
                            string attrName = nodeMap.GetNamedItem("n").InnerText;
                            string attrID = nodeMap.GetNamedItem("id").InnerText;
                            string attrUID = nodeMap.GetNamedItem("did").InnerText;
                            string attrType = nodeMap.GetNamedItem("tp").InnerText;
                            // Entries with an empty name are skipped entirely.
                            if (attrName != null && attrName.Length > 0) {
                                EnumXmlObjectType typeValue = (EnumXmlObjectType)Convert.ToInt32(attrType);
                                if (typeValue == EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE) {
                                    attrInfo = new PromptAttributeInfo();
                                    attrInfo.AttributeID = attrID;
                                    attrInfo.AttributeUID = attrUID;
                                    attrInfo.Type = attrType;
                                    attrInfo.DisplayName = attrName;
                                    attrInfo.DisplayFormCategories = displayFormCategories;
                                    _availableAttributes.Add(attrInfo);
                                } else {
                                    string dataType = String.Empty;
                                    XmlNode nameNode = null;
                                    string xPath = string.Empty;
                                    // Finds the "fu" element whose rfd equals this form's id.
                                    // Presence under "bfs" adds the browse flag and presence under
                                    // "tfs" adds the template flag. For example, a form listed in
                                    // both ends up with MWSBaseAttributeForm |
                                    // MWSBrowseAttributeForm | MWSTemplateAttributeForm.
                                    string fuXpath = "/fu[@rfd=\"" + attrID.ToString() + "\"]";
                                    EnumMWSAttributeFormCategories formCategories = EnumMWSAttributeFormCategories.MWSBaseAttributeForm;
                                    xPath = "./bfs" + fuXpath;
                                    nameNode = attrQualifierNode.SelectSingleNode(xPath);
                                    if (nameNode != null) {
                                        formCategories |= EnumMWSAttributeFormCategories.MWSBrowseAttributeForm;
                                    }
                                    xPath = "./tfs" + fuXpath;
                                    nameNode = attrQualifierNode.SelectSingleNode(xPath);
                                    if (nameNode != null) {
                                        formCategories |= EnumMWSAttributeFormCategories.MWSTemplateAttributeForm;
                                    }

                                    PromptQualifierInfo qualifierInfo = new PromptQualifierInfo();
                                    qualifierInfo.FormCategories = formCategories;
                                    // The form's display name comes from the "fdt" child and
                                    // replaces the name taken from the "oi" entry.
                                    XmlNode attrFormNameNode = objNode.SelectSingleNode("./fdt");
                                    attrName = attrFormNameNode.InnerText;
                                    nodeMap = attrFormNameNode.Attributes;
                                    XmlNode baseFormIDNode = nodeMap.GetNamedItem("bfi");
                                    // Forms whose "bfi" is missing or equal to "-1" are not added
                                    // as qualifiers.
                                    if (baseFormIDNode != null && baseFormIDNode.InnerText != "-1") {
                                        XmlNode dataTypeNode = nodeMap.GetNamedItem("dt");
                                        if (dataTypeNode != null) {
                                            dataType = Prompt.ConvertBaseDataToDataType(dataTypeNode.InnerText);
                                        }
                                        // The form name is passed for both name arguments. The
                                        // data type stays empty when "fdt" has no "dt".
                                        qualifierInfo.Initialize(attrID, attrUID, attrType, attrName, attrName, dataType);
                                        attrInfo.AvailableQualifiers.Add(qualifierInfo);
                                    }
                                }
                            }
                        }
                    }
                } else {
                    // One counter numbers attributes and their forms together. For example, an
                    // attribute with two forms followed by a second attribute gives the first
                    // attribute "1", its forms "2" and "3", and the second attribute "4".
                    int index = 1;
                    // This is the promptSuggestions scenario
                    if(promptSuggestions != null && promptSuggestions.PromptValues != null) {
                        _defaultToSpecificForm = false;
                        for(int ii = 0; ii < promptSuggestions.PromptValues.Length; ii++) {
                            MWSAttributeObjectInfo attributeObjInfo = null;
                            attrInfo = new PromptAttributeInfo();
                            attrInfo.DisplayFormCategories = displayFormCategories;

                            MWSObjectInfo thisInfo = promptSuggestions.PromptValues[ii];
                            // Suggestions that are neither attributes nor attribute shortcuts are
                            // skipped and do not advance the counter.
                            if(thisInfo is MWSAttributeObjectInfo || thisInfo is MWSAttributeShortcutInfo) {
                                attrInfo.AttributeID = index.ToString();
                                index++;
                                // A shortcut is described by its target: target ID, type and name,
                                // with forms taken from the target attribute.
                                if(thisInfo is MWSAttributeShortcutInfo) {
                                    MWSAttributeShortcutInfo shortCut = (MWSAttributeShortcutInfo)thisInfo;
                                    attrInfo.AttributeUID = shortCut.TargetObjID;
                                    int type = (int)WebServicesHelper.ConvertObjectType(shortCut.TargetObjType);
                                    attrInfo.Type = type.ToString();
                                    attrInfo.DisplayName = shortCut.TargetObjName;
                                    attributeObjInfo = shortCut.TargetAttribute;
                                } else {
                                    attributeObjInfo = (MWSAttributeObjectInfo)thisInfo;
                                    attrInfo.AttributeUID = thisInfo.ObjID;
                                    int type = (int)WebServicesHelper.ConvertObjectType(thisInfo.ObjType);
                                    attrInfo.Type = type.ToString();
                                    attrInfo.DisplayName = thisInfo.ObjName;
                                }
                                // An attribute without a form array is still added, with no
                                // qualifiers.
                                if(attributeObjInfo.ArrayAttributeForms != null) {
                                    for(int j = 0; j < attributeObjInfo.ArrayAttributeForms.Length; j++) {
                                        MWSHierarchyAttributeFormInfo attrHieFormInfo = attributeObjInfo.ArrayAttributeForms[j];
                                        PromptQualifierInfo qualifierInfo = new PromptQualifierInfo();
                                        int itemType = (int)EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTEFORM;
                                        EnumXmlDataType dataType = WebServicesHelper.ConvertDataType(attrHieFormInfo.DataType);
                                        int dType = (int)dataType;
                                        qualifierInfo.FormCategories = attrHieFormInfo.AttributeFormCategories;
                                        // The form's own ID becomes the qualifier UID, and the
                                        // shared counter becomes its ID. Its type is always the
                                        // attribute form object type, converted to its numeric
                                        // string.
                                        qualifierInfo.Initialize(index.ToString(), attrHieFormInfo.AttributeFormID, itemType.ToString(), attrHieFormInfo.AttributeFormName, attrHieFormInfo.AttributeFormName, dType.ToString());
                                        attrInfo.AvailableQualifiers.Add(qualifierInfo);
                                        index ++;
                                    }
                                }
                                _availableAttributes.Add(attrInfo);
                            }
                        }
                    } else {
                        // Optional attribute path: a "pa" node with il="1" lists suggested
                        // attributes under "mi/fct/at". Each one is looked up by its rfd in
                        // "mi/in", and its forms are loaded from the server.
                        XmlNode attrOptionalNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/pa[@il=\"1\"]");
                        if(attrOptionalNode != null) {
                            _defaultToSpecificForm = false;
                            XmlNodeList suggestions = attrOptionalNode.SelectNodes("./mi/fct/at");
                            for(int i = 0; i < suggestions.Count; i++) {
                                XmlNode suggestion = suggestions[i];
                                XmlNode attrNode = suggestion.Attributes.GetNamedItem("rfd");
                                if(attrNode != null) {
                                    string attrID = attrNode.InnerText;
                                    // The XPath is built from the rfd text. A suggestion with no
                                    // matching "oi" is skipped.
                                    XmlNode objId = attrOptionalNode.SelectSingleNode("./mi/in/oi[@id=\"" + attrID + "\"]");
                                    if(objId != null) {
                                        attrInfo = new PromptAttributeInfo();
                                        attrInfo.DisplayFormCategories = displayFormCategories;
                                        attrInfo.AttributeID = attrID;
                                        attrInfo.AttributeUID = objId.Attributes.GetNamedItem("did").InnerText;
                                        attrInfo.DisplayName = objId.Attributes.GetNamedItem("n").InnerText;
                                        attrInfo.Type = objId.Attributes.GetNamedItem("tp").InnerText;
                                        // Fetches the forms before the attribute is added. If the
                                        // lookup fails, it reports the error and the attribute is
                                        // still added.
                                        GetAttributeForms(attrInfo);
                                        _availableAttributes.Add(attrInfo);
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception e) {
                Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
            }
        }

        /// <summary>
        /// Asks Kernel.GetHierarchyAttributes for all forms of the hierarchy named on attrInfo. It
        /// copies the qualifier list of the first returned attribute with the same ObjectUID. A
        /// null result or no match leaves attrInfo unchanged.
        /// </summary>
        public void GetAttributeForms(PromptAttributeInfo attrInfo) {
            try {
                PromptObjectInfo newPromptObjInfo = new PromptObjectInfo();
                newPromptObjInfo.DisplayName = attrInfo.HierarchyName;
                newPromptObjInfo.ObjectUID = attrInfo.HierarchyID;
                PromptAttributeInfos attrInfos = Kernel.GetHierarchyAttributes(_prompt.Project,
                                                                               newPromptObjInfo,
                                                                               EnumMWSAttributeFormsSetting.MWSAllForms,
                                                                               _prompt,
                                                                               null);
                if (attrInfos != null) {
                    bool bFound = false;
                    // The loop stops at the first matching ObjectUID, so later duplicates are
                    // ignored.
                    for (int i = 0; i < attrInfos.Count && !bFound; i++) {
                        if (attrInfo.ObjectUID == attrInfos.Item(i).ObjectUID) {
                            // The list object itself is assigned, not copied entry by entry.
                            attrInfo.AvailableQualifiers = attrInfos.Item(i).AvailableQualifiers;
                            bFound = true;
                        }
                    }
                }
            } catch (Exception e) {
                Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
            }
        }

        /// <summary>
        /// Loads a saved answer from the prompt XML into _attributeAnswer. It returns early when
        /// there is no answer node, no "exp/nd" under it, or no "mi/in" on the prompt. Matching
        /// uses UIDs, so PopulateAvailableAttributes must run first.
        /// </summary>
        internal void SetDefaultAnswer() {
            XmlNode attrNode;
            XmlNode opNode;
            XmlNodeList objNodes;
            XmlNode objNode;
            XmlNode answerNode;
            XmlNode attrTypeNode;
            XmlNamedNodeMap attrMap;
            string attrUID = string.Empty;
            int i,
                ii;
            int values = 1;
            bool bFound = false;

            try {
                XmlNode answersNode = _prompt.GetAnswerNode();
                if(answersNode != null) {
                    answerNode = answersNode.SelectSingleNode("./exp/nd");
                }
                else return;
                if(answerNode == null) {
                    return;
                }

                attrNode = _prompt.PromptRootNode.SelectSingleNode("./mi/in");
                if(attrNode == null) {
                    return;
                }

                // Only "oi" items 1 and 2 are examined; item 0 is skipped, and a missing item
                // gives null and is passed over. The form case searches the qualifiers of
                // whichever attribute is already in _attributeAnswer.Attribute, so the attribute
                // entry has to be handled first.
                objNodes = attrNode.SelectNodes("./oi");
                for(i = 1; i < 3; i++) {
                    objNode = objNodes.Item(i);
                    if(objNode != null) {
                        attrMap = objNode.Attributes;
                        attrTypeNode = attrMap.GetNamedItem("tp");
                        int typeNum = Convert.ToInt32(attrTypeNode.InnerText);
                        EnumXmlObjectType type = (EnumXmlObjectType)typeNum;
                        switch (type) {
                            case EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE:
                                bFound = false;
                                if (attrMap != null) {
                                    attrTypeNode = attrMap.GetNamedItem("did");
                                    attrUID = attrTypeNode.InnerText;
                                }
                                // The first available attribute with a matching UID becomes the
                                // answer's attribute. With no match, the previous value is kept.
                                for (ii = 0; ii < _availableAttributes.Count && !bFound; ii++) {
                                    PromptAttributeInfo attrInfo = _availableAttributes.Item(ii);
                                    if (attrInfo.AttributeUID == attrUID) {
                                        _attributeAnswer.Attribute = attrInfo;
                                        bFound = true;
                                    }
                                }
                                break;
                            case EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTEFORM:
                                bFound = false;
                                if (attrMap != null) {
                                    attrUID = attrMap.GetNamedItem("did").InnerText;
                                }
                                for (ii = 0; ii < _attributeAnswer.Attribute.AvailableQualifiers.Count && !bFound; ii++) {
                                    PromptQualifierInfo qualifier = _attributeAnswer.Attribute.AvailableQualifiers.Item(ii);
                                    if (qualifier.QualifierUID == attrUID) {
                                        _attributeAnswer.Qualifier = qualifier;
                                        bFound = true;
                                    }
                                }
                                break;
                        }
                    }
                }

                // The default expression sits under "pif/pa/exp/nd". Its "op" child's "fnt" number
                // is cast directly to the operator enum.
                attrNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/pa/exp/nd");
                if(attrNode != null) {
                    opNode = attrNode.SelectSingleNode("./op");
                    if(opNode != null) {
                        attrMap = opNode.Attributes;
                        XmlNode fnTypeNode = attrMap.GetNamedItem("fnt");
                        int typeNum = Convert.ToInt32(fnTypeNode.InnerText);
                        EnumMOIOperatorType operType = (EnumMOIOperatorType)typeNum;
                        _attributeAnswer.Operator = operType;
                    }
                    // Each child "nd" is read by node type: constant, big decimal and time nodes
                    // carry values, and other types may carry a custom default.
                    objNodes = attrNode.SelectNodes("./nd");
                    for(i = 0; i < objNodes.Count; i++) {
                        objNode = objNodes.Item(i);
                        if(objNode != null) {
                            attrMap = objNode.Attributes;
                            attrTypeNode = attrMap.GetNamedItem("nt");
                            int typeNum = Convert.ToInt32(attrTypeNode.InnerText);
                            EnumNodeType nodeType = (EnumNodeType)typeNum;
                            switch (nodeType) {
                                case EnumNodeType.NODE_TYPE_CONSTANT:
                                case EnumNodeType.NODE_TYPE_BIG_DECIMAL:
                                case EnumNodeType.NODE_TYPE_TIME:
                                    // For operators other than In and Not In, the first value goes
                                    // to AnswerValue1 and later ones to AnswerValue2, so for
                                    // Between "5" and "9" give 5 and 9. A third value would
                                    // overwrite AnswerValue2.
                                    if (_attributeAnswer.Operator != EnumMOIOperatorType.MOIOperatorTypeIn &&
                                          _attributeAnswer.Operator != EnumMOIOperatorType.MOIOperatorTypeNotIn) {
                                        string value = string.Empty;
                                        bool bDone = false;
                                        // A time node prefers the "stv" attribute of its "tp/stt"
                                        // child and falls back to its inner text.
                                        if (nodeType == EnumNodeType.NODE_TYPE_TIME) {
                                            XmlNode istatNode = objNode.SelectSingleNode("./tp");
                                            if (istatNode != null) {
                                                XmlNode subTypeNode = istatNode.SelectSingleNode("./stt");
                                                if (subTypeNode != null) {
                                                    XmlNode timeValueNode = subTypeNode.Attributes.GetNamedItem("stv");
                                                    if (timeValueNode != null) {
                                                        value = timeValueNode.InnerText;
                                                        bDone = true;
                                                    }
                                                }
                                            }
                                        }
                                        if (!bDone) {
                                            value = objNode.InnerText;
                                        }
                                        if (values == 1) {
                                            _attributeAnswer.AnswerValue1 = value;
                                            values++;
                                        } else {
                                            _attributeAnswer.AnswerValue2 = value;
                                        }
                                    } else
                                        if (_attributeAnswer.Qualifier != null) {
                                            if (values > 1) {
                                                _attributeAnswer.AnswerValue1 = _attributeAnswer.AnswerValue1 + ",";
                                            }
                                            _attributeAnswer.AnswerValue1 = _attributeAnswer.AnswerValue1 + objNode.InnerText;
                                            values++;
                                        }
                                    break;
                                default:
                                    // Any other node type that has a constant child turns on the
                                    // custom default answer. The text of the expression's first
                                    // child becomes both AnswerValue1 and CustomDefaultAnswer.
                                    // Once the flag is set, later nodes skip this branch and
                                    // FormulateAnswerXML writes nothing.
                                    if (_attributeAnswer.UseDefaultCustomAnswer == false) {
                                        XmlNodeList canNodes = objNode.SelectNodes("./nd");
                                        if (canNodes.Count > 0) {
                                            bool bFound2 = false;
                                            for (int j = 0; j < canNodes.Count && !bFound2; j++) {
                                                XmlNode canNode = canNodes.Item(j);
                                                attrMap = canNode.Attributes;
                                                attrTypeNode = attrMap.GetNamedItem("nt");
                                                typeNum = Convert.ToInt32(attrTypeNode.InnerText);
                                                nodeType = (EnumNodeType)typeNum;
                                                if (nodeType == EnumNodeType.NODE_TYPE_CONSTANT) {
                                                    XmlNode custAnswerNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/pa/exp");
                                                    if (custAnswerNode != null) {
                                                        _attributeAnswer.AnswerValue1 = custAnswerNode.FirstChild.InnerText;
                                                        _attributeAnswer.CustomDefaultAnswer = custAnswerNode.FirstChild.InnerText;
                                                        _attributeAnswer.UseDefaultCustomAnswer = true;
                                                        bFound2 = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    // For In and Not In, an element list under the saved answer's "nd/mi/es"
                    // overrides the form qualifier. Each "e" supplies a display name (disp_n) and
                    // an element ID (ei), which are appended to SelectedElements.
                    if (_attributeAnswer.Operator == EnumMOIOperatorType.MOIOperatorTypeIn ||
                          _attributeAnswer.Operator == EnumMOIOperatorType.MOIOperatorTypeNotIn) {
                        answerNode = answerNode.SelectSingleNode("./nd/mi/es");
                        if (answerNode != null) {
                            XmlNodeList elementsNodes = answerNode.SelectNodes("./e");
                            _attributeAnswer.Qualifier = null;
                            for (i = 0; i < elementsNodes.Count; i++) {
                                XmlNode elementNode = elementsNodes.Item(i);
                                PromptObjectInfo element = new PromptObjectInfo();
                                element.DisplayName = elementNode.Attributes.GetNamedItem("disp_n").InnerText;
                                element.ObjectUID = elementNode.Attributes.GetNamedItem("ei").InnerText;
                                _attributeAnswer.SelectedElements.Add(element);
                            }
                        }
                    }
                }
            } catch (Exception e) {
                Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
            }
        }

        /// <summary>
        /// Validation applies only to required prompts. They need an attribute, plus either typed
        /// values or selected elements for In and Not In, or a non-empty AnswerValue1 for other
        /// operators. The result then controls whether FormulateAnswerXML runs and is copied to
        /// HasAnswer.
        /// </summary>
        public bool ValidateAnswer() {
            bool isAnswerValid = true;
            if(_prompt.Required) {
                if(AttributeAnswer.Attribute == null) {
                    isAnswerValid = false;
                }
                if(AttributeAnswer.Operator == EnumMOIOperatorType.MOIOperatorTypeIn ||
                   AttributeAnswer.Operator == EnumMOIOperatorType.MOIOperatorTypeNotIn) {
                    // A qualifier named by the localized "MOZ_ELEMENTS" string means the user
                    // picked elements from a list rather than typing values for a form. The check
                    // reads Qualifier, so under In and Not In a qualifier must be set.
                    if(_attributeAnswer.Qualifier.DisplayName != Utils.GetEVRELOROfficeString("MOZ_ELEMENTS")) {
                        if(AttributeAnswer.AnswerValue1 == null || AttributeAnswer.AnswerValue1.Length == 0) {
                            isAnswerValid = false;
                        }
                    } else if(AttributeAnswer.SelectedElements == null || AttributeAnswer.SelectedElements.Count == 0) {
                        isAnswerValid = false;
                    }
                }
                else if(AttributeAnswer.AnswerValue1 == null || AttributeAnswer.AnswerValue1.Length == 0) {
                    isAnswerValid = false;
                }
            }
            
            // Prompt XML is written only for a valid answer, and HasAnswer mirrors the result. An
            // optional prompt is treated as valid unless writing its XML fails.
            if (isAnswerValid) {
                FormulateAnswerXML();
                isAnswerValid = !_answerXmlFailed;
            }

            // HasAnswer is updated on every call, including when an earlier valid answer now
            // fails.
            _prompt.HasAnswer = isAnswerValid;
            return isAnswerValid;
        }

        /// <summary>
        /// Replaces the prompt's written answer: it removes the old pa ia="1" node, builds a new
        /// "pa/exp" holding the filter string, and has BuildAnswerNodeXml fill the expression. It
        /// then records the attribute's and form's identity in "oi" entries. On any exception it
        /// sets _answerXmlFailed, removes the partly built "pa" and reports the error.
        /// </summary>
        internal void FormulateAnswerXML() {
            XmlNode mi1,
                    oif,
                    q1,
                    prefix = null,
                    oic,
                    nitNode,
                    answerResolutionNode,
                    objNode,
                    nodeAttr,
                    attrNode;
            XmlNode miriNode = null;
            XmlAttribute nav;
            int nextKey = 0;
            try {
                // Reset first, so ValidateAnswer sees only the outcome of this call, including the
                // early returns below.
                _answerXmlFailed = false;
                // If we are using customdefaultanswer, we do NO changes to the answer
                if (_attributeAnswer.UseDefaultCustomAnswer)
                    return;

                mi1 = _prompt.PromptsDocument.DocumentElement.SelectSingleNode("/mi");
                if (mi1 != null) {
                    miriNode = mi1.Attributes.GetNamedItem("mxri");
                    if (miriNode != null) {
                        nextKey = Convert.ToInt32(miriNode.InnerText) + 1;
                    }
                }

                // The old answer node is removed before the emptiness check below, so an empty
                // optional answer leaves the prompt with no written answer.
                oif = _prompt.PromptRootNode.SelectSingleNode("./mi/pif");
                q1 = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/pa[@ia=\"1\"]");
                if (oif != null && q1 != null) {
                    oif.RemoveChild(q1);
                }

                // An optional prompt with an empty AnswerValue1 and an operator other than In or
                // Not In stops here, after the old answer has been cleared.
                if (_prompt.Required == false &&
                      this.AttributeAnswer.Operator != EnumMOIOperatorType.MOIOperatorTypeIn &&
                      this.AttributeAnswer.Operator != EnumMOIOperatorType.MOIOperatorTypeNotIn) {
                    if (AttributeAnswer.AnswerValue1 == null || AttributeAnswer.AnswerValue1.Length == 0) {
                        return;
                    }
                }

                PromptAttributeInfo attribute = this.AttributeAnswer.Attribute;
                PromptQualifierInfo qualifier = this.AttributeAnswer.Qualifier;
                int arraySize;
                // Base item count by operator: 3 for Between and Not Between, 1 for Is Null and Is
                // Not Null, and 2 otherwise. One more is added before it is written as "nc", so
                // Between gives nc="4" and Is Null gives nc="2".
                if (AttributeAnswer.Operator == EnumMOIOperatorType.MOIOperatorTypeBetween ||
                    AttributeAnswer.Operator == EnumMOIOperatorType.MOIOperatorTypeNotBetween) {
                    arraySize = 3;
                }
                else if (AttributeAnswer.Operator == EnumMOIOperatorType.MOIOperatorTypeIsNull ||
                         AttributeAnswer.Operator == EnumMOIOperatorType.MOIOperatorTypeIsNotNull) {
                    arraySize = 1;
                } else {
                    arraySize = 2;
                }
                string[] arrayItems = null;
                // For In and Not In with typed values, the count becomes the number of list items
                // plus one. Element selections keep the base of 2.
                if(qualifier != null) {
                    if(AttributeAnswer.Operator == EnumMOIOperatorType.MOIOperatorTypeIn ||
                      AttributeAnswer.Operator == EnumMOIOperatorType.MOIOperatorTypeNotIn) {
                        if(qualifier.DisplayName != Utils.GetEVRELOROfficeString("MOZ_ELEMENTS")) {
                            // Example: "a; b;;c" splits into "a", " b" and "c" because empty
                            // entries are dropped. Trimming gives a, b and c, so arraySize becomes
                            // 4 and nc is written as "5".
                            if(CultureInfo.CurrentCulture.TextInfo.ListSeparator != DEFAULT_LIST_SEPARATOR) {
                                arrayItems = AttributeAnswer.AnswerValue1.Split(new string[] { DEFAULT_LIST_SEPARATOR, CultureInfo.CurrentCulture.TextInfo.ListSeparator }, StringSplitOptions.RemoveEmptyEntries);
                            } else {
                                arrayItems = AttributeAnswer.AnswerValue1.Split(new string[] { DEFAULT_LIST_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
                            }
                            for(int j = 0; j < arrayItems.Length; j++) {
                                arrayItems[j] = arrayItems[j].Trim();
                            }
                            arraySize = arrayItems.GetLength(0);
                            arraySize += 1;
                        }
                    }
                }

                string answerString = AttributeAnswer.GetFilterString();

                // The new "pa" is attached before its content is built, which is why the catch
                // removes it on failure.
                prefix = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "pa", null);
                nav = _prompt.PromptsDocument.CreateAttribute("ia");
                nav.Value = "1";
                prefix.Attributes.Append(nav);
                oif.AppendChild(prefix);
                answerResolutionNode = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "exp", null);
                nav = _prompt.PromptsDocument.CreateAttribute("nc");
                arraySize = arraySize + 1;
                nav.Value = arraySize.ToString();
                answerResolutionNode.Attributes.Append(nav);
                answerResolutionNode.InnerText = answerString;
                prefix.AppendChild(answerResolutionNode);
                // The attribute and qualifier IDs must be integer strings, or Convert.ToInt32
                // throws and the catch undoes the new node.
                int attributeID = Convert.ToInt32(attribute.AttributeID);
                int qualifierID = Convert.ToInt32(qualifier.QualifierID);
                // BuildAnswerNodeXml returns through nitNode the node under which new "oi" entries
                // are appended.
                AttributeAnswer.BuildAnswerNodeXml(_prompt, answerResolutionNode, attributeID, qualifierID, null, out nitNode);

                // Where the attribute's identity goes: with fewer than two "oi" entries in
                // "mi/in", a new one is created under nitNode. With exactly two, the second is
                // reused; with more, the second to last is reused.
                objNode = _prompt.PromptRootNode.SelectSingleNode("./mi/in");
                XmlNodeList nodes = objNode.SelectNodes("./oi");
                int count = nodes.Count;
                if (count < 2) {
                    oic = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "oi", null);
                    nav = _prompt.PromptsDocument.CreateAttribute("n");
                    oic.Attributes.Append(nav);
                    nav = _prompt.PromptsDocument.CreateAttribute("did");
                    oic.Attributes.Append(nav);
                    nav = _prompt.PromptsDocument.CreateAttribute("tp");
                    oic.Attributes.Append(nav);
                    nav = _prompt.PromptsDocument.CreateAttribute("id");
                    oic.Attributes.Append(nav);
                    nitNode.AppendChild(oic);
                    nodeAttr = oic;
                } else if (count == 2) {
                    nodeAttr = nodes.Item(1);
                } else {
                    nodeAttr = nodes.Item(nodes.Count - 2);
                }
                attrNode = nodeAttr.Attributes.GetNamedItem("n");
                attrNode.InnerText = attribute.DisplayName;
                attrNode = nodeAttr.Attributes.GetNamedItem("did");
                attrNode.InnerText = attribute.AttributeUID;
                attrNode = nodeAttr.Attributes.GetNamedItem("tp");
                attrNode.InnerText = attribute.Type;
                attrNode = nodeAttr.Attributes.GetNamedItem("id");
                attrNode.InnerText = attribute.AttributeID;

                // A form qualifier also needs its identity written. With fewer than three existing
                // "oi" entries a new one is created under nitNode; otherwise the last one is
                // overwritten. Element selections skip this step.
                if(qualifier.DisplayName != Utils.GetEVRELOROfficeString("MOZ_ELEMENTS")) {
                    if(count < 3) {
                        nodeAttr = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "oi", null);
                        nav = _prompt.PromptsDocument.CreateAttribute("n");
                        nodeAttr.Attributes.Append(nav);
                        nav = _prompt.PromptsDocument.CreateAttribute("did");
                        nodeAttr.Attributes.Append(nav);
                        nav = _prompt.PromptsDocument.CreateAttribute("tp");
                        nodeAttr.Attributes.Append(nav);
                        nav = _prompt.PromptsDocument.CreateAttribute("id");
                        nodeAttr.Attributes.Append(nav);
                        nitNode.AppendChild(nodeAttr);
                    } else {
                        nodeAttr = nodes.Item(nodes.Count - 1);
                    }
                    attrNode = nodeAttr.Attributes.GetNamedItem("n");
                    attrNode.InnerText = qualifier.AttributeFormName;
                    attrNode = nodeAttr.Attributes.GetNamedItem("did");
                    attrNode.InnerText = qualifier.QualifierUID;
                    attrNode = nodeAttr.Attributes.GetNamedItem("tp");
                    attrNode.InnerText = qualifier.Type;
                    attrNode = nodeAttr.Attributes.GetNamedItem("id");
                    attrNode.InnerText = qualifier.QualifierID;
                }
            } catch (Exception e) {
                // The failure flag makes ValidateAnswer return false. Removing the partly built
                // "pa" keeps half-written expression XML out of the document.
                _answerXmlFailed = true;
                if (prefix != null && prefix.ParentNode != null) {
                    prefix.ParentNode.RemoveChild(prefix);
                }
                Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, e.Message);
            }
        }

        #endregion
    }
}
