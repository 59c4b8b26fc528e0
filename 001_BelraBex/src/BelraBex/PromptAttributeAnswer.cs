/*
 * Holds one answer to an attribute prompt: an attribute, an optional qualifier form, an operator
 * and answer values from PromptBaseAnswer, a list of chosen elements, and an optional prebuilt
 * default. BuildAnswerNodeXml turns the answer into an expression subtree inside
 * prompt.PromptsDocument, and GetFilterString renders the same condition as readable text. Both
 * return the custom default at once when UseDefaultCustomAnswer is set. For In and NotIn on a
 * non-element qualifier, both split AnswerValue1 into one entry per listed value.
 * BuildAnswerNodeXml can write a detected type back into Qualifier.DataType, and that change stays
 * on the qualifier object for later calls.
 */
using System;
using System.Xml;
using System.Data;
using System.Runtime.InteropServices;
using ADODB; // include local Microsoft.ADO
using System.Windows.Forms;
using System.Globalization;

namespace BelraBex
{
	/// <summary>
	/// MOI IMOIPromptAttributeAnswer
	/// </summary>
	[Guid("08BB3AA5-86E3-44a7-A7AF-D403B40698D2")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PromptAttributeAnswer : PromptBaseAnswer, IMOIPromptAttributeAnswer
	{
		/// <summary>
		/// Attribute the condition applies to; its DisplayName, AttributeUID and Type feed the oi
		/// nodes and the filter text, and neither output method checks it for null on its normal
		/// path.
		/// </summary>
		private PromptAttributeInfo _attribute;
		/// <summary>
		/// A qualifier whose DisplayName equals the localized MOZ_ELEMENTS string switches both
		/// output methods into element-list mode; any other qualifier is treated as a form with
		/// typed values, and its DataType string steers how constants are typed.
		/// </summary>
		private PromptQualifierInfo _qualifier;
		/// <summary>
		/// Read only in element mode, where each entry becomes an e node or a name in the filter
		/// text.
		/// </summary>
		private PromptObjectInfos _selectedElements;				//Define the object list
        /// <summary>
        /// When true, BuildAnswerNodeXml appends a deep clone of CustomDefaultAnswerNode and
        /// GetFilterString returns CustomDefaultAnswer, ignoring every other field.
        /// </summary>
        private bool _useDefaultCustomAnswer;
        /// <summary>
        /// Starts empty rather than null, so the custom path of GetFilterString never returns null
        /// before a value is assigned.
        /// </summary>
        private string _customDefaultAnswer = "";
        /// <summary>
        /// Must be non-null whenever UseDefaultCustomAnswer is true, because BuildAnswerNodeXml
        /// clones it without a check.
        /// </summary>
        private XmlNode _customDefaultAnswerNode;


		/// <summary>
		/// Implement IMOIPromptAnswer::PromptAnswer
		/// </summary>
		public PromptAttributeAnswer()
		{
			// A new answer has no attribute or qualifier and an empty element list, so element
			// loops see a count of zero until elements are added.
			_attribute = null;
			_qualifier = null;
			_selectedElements = new PromptObjectInfos ();

		}

        /// <summary>
        /// Plain accessors over the fields; nothing is validated on set.
        /// </summary>
        public PromptAttributeInfo Attribute
        {
            get { return _attribute; }
            set { _attribute = value; }
        }

        public PromptQualifierInfo Qualifier
        {
            get { return _qualifier; }
            set { _qualifier = value; }
        }


        public PromptObjectInfos SelectedElements
        {
            get { return _selectedElements; }
            set { _selectedElements = value; }
        }

        /// <summary>
        /// Internal, so the three custom-default members are reachable only from this assembly and
        /// not through the public COM-visible surface.
        /// </summary>
        internal bool UseDefaultCustomAnswer
        {
            get { return _useDefaultCustomAnswer; }
            set { _useDefaultCustomAnswer = value; }
        }

        internal string CustomDefaultAnswer
        {
            get { return _customDefaultAnswer; }
            set { _customDefaultAnswer = value; }
        }

        internal XmlNode CustomDefaultAnswerNode
        {
            get { return _customDefaultAnswerNode; }
            set { _customDefaultAnswerNode = value; }
        }

        /// <summary>
        /// These out-parameter and setter pairs read and write the same fields as the properties
        /// above, for callers that use method-style access.
        /// </summary>
        public void GetAttribute(out PromptAttributeInfo attribute)
        {
            attribute = _attribute;
        }
        public void SetAttribute(PromptAttributeInfo attribute)
        {
            _attribute = attribute;
        }
        public void GetQualifier(out PromptQualifierInfo qualifier)
        {
            qualifier = _qualifier;
        }
        public void SetQualifier(PromptQualifierInfo qualifier)
        {
            _qualifier = qualifier;
        }
        public void GetSelectedElements(out PromptObjectInfos elements)
        {
            elements = _selectedElements;
        }

        public void SetSelectedElements(PromptObjectInfos elements)
        {
            _selectedElements = elements;
        }
        /// <summary>
        /// Copies object to another 
        /// </summary>
        /// <param name="answer">object to be copied into</param>
        public void Copy(PromptAttributeAnswer answer)
        {
            // Each value is assigned to the target, including Operator and both answer values from
            // the base class; because the target then refers to the same qualifier object, a data
            // type that BuildAnswerNodeXml writes back through one answer is seen through the
            // other.
            answer.Attribute = this.Attribute;
            answer.Qualifier = this.Qualifier;
            answer.Operator = this.Operator;
            answer.AnswerValue1 = this.AnswerValue1;
            answer.AnswerValue2 = this.AnswerValue2;
            answer.SelectedElements = this.SelectedElements;
            answer.CustomDefaultAnswer = this.CustomDefaultAnswer;
            answer.UseDefaultCustomAnswer = this.UseDefaultCustomAnswer;
        }

        /// <summary>
        /// Builds an nd element for a binary condition under parentNode and returns it through
        /// ndNode: an attribute operand (with its form), then one constant per value, then an op
        /// element. The returned count equals the cc attribute and counts operands only: 1 for
        /// IsNull/IsNotNull, 3 for Between/NotBetween, 2 for other single-value operators and
        /// element lists, and one more than the number of values for a form In/NotIn. attrID and
        /// qualID become rfd and id references, and a non-null topInNode collects copies of the oi
        /// nodes.
        /// </summary>
        internal int BuildAnswerNodeXml(Prompt prompt, XmlNode parentNode, int attrID, int qualID, XmlNode topInNode, out XmlNode ndNode)
        {
            int numNodes = 0;
            int i;
            XmlNode nd;
            XmlNode mi;
            XmlNode cst;
            XmlNode inNode;
            XmlNode oi;
            XmlNode clonedChild;
            XmlAttribute attr;
            int intData;
            int cst_DataType = 0;
            // Stays the char type unless detection in the try block or the form block below
            // replaces it.
            int DetDataType = (int)EnumXmlDataType.DATA_TYPE_CHAR;
            int et=2;
            string [] split = null;
            string temp;
 
            // The custom path returns 4 whatever the cloned node holds and leaves
            // Qualifier.DataType untouched.
            if (_useDefaultCustomAnswer)
            {
                ndNode = (XmlNode)_customDefaultAnswerNode.CloneNode(true);
                parentNode.AppendChild(ndNode);
                return 4;
            }

			PromptAttributeInfo attribute = Attribute;
			PromptQualifierInfo qualifier = Qualifier;

			if (Operator == EnumMOIOperatorType.MOIOperatorTypeBetween || Operator == EnumMOIOperatorType.MOIOperatorTypeNotBetween)
				numNodes = 3;						//3 child nodes + qualifier == 4
			else if (Operator == EnumMOIOperatorType.MOIOperatorTypeIsNotNull || Operator == EnumMOIOperatorType.MOIOperatorTypeIsNull)
				numNodes = 1;						//1 child node + qualifier == 2
			else
				numNodes = 2;						//2 child node + qualifier == 3

			if ( (Operator == EnumMOIOperatorType.MOIOperatorTypeIn) || (Operator == EnumMOIOperatorType.MOIOperatorTypeNotIn) )
			{
				if(Qualifier != null)
				{
					if(Qualifier.DisplayName != Utils.GetEVRELOROfficeString("MOZ_ELEMENTS"))
					{
						// When the culture's list separator is ";" only that delimiter is used;
						// otherwise both are accepted, so ";" always separates values.
						if(CultureInfo.CurrentCulture.TextInfo.ListSeparator != ";")
							split = AnswerValue1.Split(new string[]{";", CultureInfo.CurrentCulture.TextInfo.ListSeparator}, StringSplitOptions.RemoveEmptyEntries); 	
						else
							split = AnswerValue1.Split(new string[]{";"}, StringSplitOptions.RemoveEmptyEntries); 	
						
						for(int j=0; j<split.Length; j++)
							split[j] = split[j].Trim();
					
						// Example: with separator "," and AnswerValue1 "a; b,c" the split gives
						// "a", " b", "c", trimmed to three values, so numNodes becomes 4. Empty
						// pieces as in "a;;b" are dropped, but a whitespace-only piece survives
						// and becomes empty after trimming. An empty or separator-only
						// AnswerValue1 leaves no values, and the later read of index 0 then
						// throws, so at least one value is required.
						numNodes = split.GetLength(0);
						numNodes++;
					}
				}
			}

            // Detection runs only when DataType is null or its number is above 30; Convert.ToInt32
            // turns a null string into 0, so the null test is what selects that case. For In/NotIn
            // each value goes to DetermineDataType with the previous result as the hint, so the
            // final type reflects every value in order. The result is stored back into
            // Qualifier.DataType, so a later call skips detection if it is 30 or less.
            try
            {
                if (_qualifier != null)
                {
                    if (Convert .ToInt32(_qualifier.DataType) > 30 || _qualifier .DataType == null)
                    {
                        if (Qualifier != null)
                        {
                            if (Qualifier.DisplayName != Utils.GetEVRELOROfficeString("MOZ_ELEMENTS"))
                            {

                                if ((Operator != EnumMOIOperatorType.MOIOperatorTypeIn) && (Operator != EnumMOIOperatorType.MOIOperatorTypeNotIn))
                                {
                                    cst_DataType = (int)Utils.DetermineDataType(AnswerValue1, _qualifier.DataType);
                                }
                                else
                                {
                                    String TempDataType = _qualifier.DataType;
                                    EnumXmlDataType Determined = EnumXmlDataType.DATA_TYPE_CHAR;
                                    for (int j = 0; j < split.Length; j++)
                                    {
                                        Determined = Utils.DetermineDataType(split.GetValue(j).ToString(), TempDataType);
                                        TempDataType = ((int)Determined).ToString();
                                    }
                                    cst_DataType = (int)Determined;
                                }
                                DetDataType = cst_DataType;
                                Qualifier.DataType = DetDataType.ToString();
                            }
                        }
                    }
                }
            }
            catch 
            {
                // Any failure above, such as a DataType that is not a number, sets the qualifier's
                // type to the fixed code "8" and building continues.
                if (Qualifier != null)
                {
                    Qualifier.DataType = "8";
                }
            }

            // The root nd takes et 5 for an element list, 6 for a form value list and 2 for any
            // other operator; nt marks a binary operator and cc holds numNodes.
            ndNode = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "nd", null);
            attr = prompt.PromptsDocument.CreateAttribute ("et");

			if ( (Operator == EnumMOIOperatorType.MOIOperatorTypeIn) || (Operator == EnumMOIOperatorType.MOIOperatorTypeNotIn) )
			{
				if(Qualifier == null || Qualifier.DisplayName == Utils.GetEVRELOROfficeString("MOZ_ELEMENTS"))
					intData = 5;
				else
					intData = 6;
			}
			else
			{
				intData = 2;
			}
			
			attr.Value = intData.ToString();

            ndNode.Attributes.Append (attr);
            attr = prompt.PromptsDocument.CreateAttribute ("nt");

            intData = (int)EnumXmlNodeType.XML_NODE_BINARY_OPERATOR;
            attr.Value = intData.ToString();

            ndNode.Attributes.Append (attr);
            attr = prompt.PromptsDocument.CreateAttribute ("dmt");
            attr.Value = "1";

            ndNode.Attributes.Append (attr);
            attr = prompt.PromptsDocument.CreateAttribute ("ddt");
            attr.Value = "-1";

			ndNode.Attributes.Append (attr);
            attr = prompt.PromptsDocument.CreateAttribute ("cc");
            attr.Value = numNodes.ToString();

            ndNode.Attributes.Append (attr);
            // The root is attached before its children exist; everything after appends under
            // ndNode in operand order: attribute operand, constants, then op.
            parentNode.AppendChild (ndNode);

            // Left operand: et and nt are 1 and 5 in element mode or with no qualifier, and 2 and
            // 1 for a form.
            XmlNode childNode = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "nd", null);
            attr = prompt.PromptsDocument.CreateAttribute ("et");

			if(Qualifier == null || Qualifier.DisplayName == Utils.GetEVRELOROfficeString("MOZ_ELEMENTS"))
				intData = 1;
			else
				intData = 2;

            attr.Value = intData.ToString();

            childNode.Attributes.Append (attr);
            attr = prompt.PromptsDocument.CreateAttribute ("nt");

			if(Qualifier == null || Qualifier.DisplayName == Utils.GetEVRELOROfficeString("MOZ_ELEMENTS"))
				intData = 5;
			else
				intData = 1;
				
            attr.Value = intData.ToString();

            childNode.Attributes.Append (attr);
            attr = prompt.PromptsDocument.CreateAttribute ("dmt");
            attr.Value = "1";

            childNode.Attributes.Append (attr);
            attr = prompt.PromptsDocument.CreateAttribute ("ddt");
            attr.Value = "-1";

            childNode.Attributes.Append (attr);
            attr = prompt.PromptsDocument.CreateAttribute ("cc");
            attr.Value = "0";

            childNode.Attributes.Append (attr);
            ndNode.AppendChild (childNode);

            // Wraps the attribute reference in an element named from the attribute's type, with mi
            // repeating attrID as rfd, mnri and mxri and carrying the prompt locale.
            temp = Utils.GetObjectTypeString (attribute.Type);
            oi = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, temp, null);
            attr = prompt.PromptsDocument.CreateAttribute ("rfd");
            attr.Value = attrID.ToString();

            oi.Attributes.Append(attr);
            childNode.AppendChild (oi);

            mi = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "mi", null);
            attr = prompt.PromptsDocument.CreateAttribute ("rfd");
            attr.Value = attrID.ToString();

            mi.Attributes.Append(attr);
            attr = prompt.PromptsDocument.CreateAttribute ("mnri");
            attr.Value = attrID.ToString();

            mi.Attributes.Append (attr);
            attr = prompt.PromptsDocument.CreateAttribute ("mxri");
            attr.Value = attrID.ToString();

            mi.Attributes.Append(attr);
            attr = prompt.PromptsDocument.CreateAttribute ("lcl");
            attr.Value = prompt.Locale;

            mi.Attributes.Append(attr);
            oi.AppendChild (mi);

            inNode = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "in", null);
            mi.AppendChild (inNode);
            
			// The oi describing the attribute: id is attrID, n its display name, did its UID and
			// tp its type string.
			oi = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "oi", null);
            attr = prompt.PromptsDocument.CreateAttribute ("id");
            attr.Value = attrID.ToString();

            oi.Attributes.Append (attr);
            attr = prompt.PromptsDocument.CreateAttribute ("n");
            attr.Value = attribute.DisplayName;

            oi.Attributes.Append (attr);
            attr = prompt.PromptsDocument.CreateAttribute ("did");
            attr.Value = attribute.AttributeUID;

            oi.Attributes.Append(attr);
            attr = prompt.PromptsDocument.CreateAttribute ("tp");
            attr.Value = attribute.Type;

            oi.Attributes.Append (attr);
            inNode.AppendChild (oi);

            // XmlNode.Clone makes a deep copy, so topInNode gets its own oi while this one stays
            // in the tree; a null topInNode skips collecting.
            if(topInNode != null)
            {
                clonedChild = oi.Clone();
                topInNode.AppendChild(clonedChild);
            }

			//Only if non-Element
			if(Qualifier != null && Qualifier.DisplayName != Utils.GetEVRELOROfficeString("MOZ_ELEMENTS"))	
			{
				// For a form qualifier an fm element sits beside the attribute reference with the
				// same mi/in/oi layout keyed by qualID; its oi uses the form name and
				// QualifierUID, with tp fixed at 21.
				XmlNode inQNode = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "fm", null);
				attr = prompt.PromptsDocument.CreateAttribute ("rfd");
				attr.Value = qualID.ToString();

				inQNode.Attributes.Append(attr);
				childNode.AppendChild (inQNode);

				mi = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "mi", null);
				attr = prompt.PromptsDocument.CreateAttribute ("rfd");
				attr.Value = qualID.ToString();

				mi.Attributes.Append(attr);
				attr = prompt.PromptsDocument.CreateAttribute ("mnri");
				attr.Value = qualID.ToString();

				mi.Attributes.Append (attr);
				attr = prompt.PromptsDocument.CreateAttribute ("mxri");
				attr.Value = qualID.ToString();

				mi.Attributes.Append(attr);
				attr = prompt.PromptsDocument.CreateAttribute ("lcl");
				attr.Value = prompt.Locale;

				mi.Attributes.Append(attr);
				inQNode.AppendChild (mi);

				inNode = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "in", null);
				mi.AppendChild (inNode);
				
				oi = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "oi", null);
				attr = prompt.PromptsDocument.CreateAttribute ("id");
				attr.Value = qualID.ToString();

				oi.Attributes.Append (attr);
				attr = prompt.PromptsDocument.CreateAttribute ("n");
				attr.Value = qualifier.AttributeFormName;

				oi.Attributes.Append (attr);
				attr = prompt.PromptsDocument.CreateAttribute ("did");
				attr.Value = qualifier.QualifierUID;

				oi.Attributes.Append(attr);
				attr = prompt.PromptsDocument.CreateAttribute ("tp");
				attr.Value = "21";

				oi.Attributes.Append (attr);
				inNode.AppendChild (oi);

				if(topInNode != null)
				{
					clonedChild = oi.Clone();
					topInNode.AppendChild(clonedChild);
				}

				//Need to determine qualifier data type
				
				if ( (Operator == EnumMOIOperatorType.MOIOperatorTypeIn) || (Operator == EnumMOIOperatorType.MOIOperatorTypeNotIn && split != null) )
					cst_DataType = (int)Utils.DetermineDataType(split.GetValue(0).ToString(), _qualifier.DataType);
				else
					cst_DataType = (int)Utils.DetermineDataType(AnswerValue1, _qualifier.DataType);

				// DetDataType is recomputed from the first listed value for In/NotIn, or from
				// AnswerValue1 otherwise, overriding the try block's result; it feeds the cst ddt
				// when DataType is "-1" and the ddt of char-typed list constants. In element mode
				// this block is skipped.
				DetDataType = cst_DataType;
	
			}

			// IsNull and IsNotNull take no constant, so only the attribute operand and op follow.
			// Otherwise the first constant's nt is the UID type in element mode, wide char for
			// DataType "30", floating for "14", "15" or "16", and char for any other value.
			if ( (Operator != EnumMOIOperatorType.MOIOperatorTypeIsNotNull) && (Operator != EnumMOIOperatorType.MOIOperatorTypeIsNull) )
			{
				XmlNode cond = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "nd", null);
				attr = prompt.PromptsDocument.CreateAttribute ("et");
				intData = (int)EnumXmlExpressionType.XML_EXPRESSION_CONSTANT;
				attr.Value = intData.ToString();

				cond.Attributes.Append (attr);
				attr = prompt.PromptsDocument.CreateAttribute ("nt");

				if(Qualifier == null || Qualifier.DisplayName == Utils.GetEVRELOROfficeString("MOZ_ELEMENTS"))
					intData = (int)EnumXmlNodeType.XML_NODE_UID;
				else if(Qualifier.DataType != "30") //not MBCS
				{
					if(Qualifier.DataType == "14" || Qualifier.DataType == "15" || Qualifier.DataType == "16")
						intData = (int)EnumXmlNodeType.XML_NODE_CONSTANT_FLOATING;
					else
						intData = (int)EnumXmlNodeType.XML_NODE_CONSTANT_CHAR;
				}
				else
					intData = (int)EnumXmlNodeType.XML_NODE_CONSTANT_WIDE_CHAR;
				
				attr.Value = intData.ToString();

				cond.Attributes.Append (attr);
				attr = prompt.PromptsDocument.CreateAttribute ("dmt");
				attr.Value = "1";

				cond.Attributes.Append (attr);
				attr = prompt.PromptsDocument.CreateAttribute ("ddt");
				
				// ddt is -1 for an element list and the qualifier's DataType otherwise; for
				// operators other than In/NotIn the qualifier is read here with no null check, so
				// those operators need a qualifier set.
				if ( (Operator == EnumMOIOperatorType.MOIOperatorTypeIn) || (Operator == EnumMOIOperatorType.MOIOperatorTypeNotIn) )
				{
					if(Qualifier == null|| Qualifier.DisplayName == Utils.GetEVRELOROfficeString("MOZ_ELEMENTS"))
						attr.Value = "-1";
					else
						attr.Value = Qualifier.DataType;
				}
				else

					attr.Value = Qualifier.DataType;

				cond.Attributes.Append (attr);
				attr = prompt.PromptsDocument.CreateAttribute ("cc");
				attr.Value = "0";

				cond.Attributes.Append (attr);
				ndNode.AppendChild (cond);

				// Element mode puts an mi under the constant holding the attribute's oi and an es
				// block: an element named from the attribute type, then one e per selected
				// element. disp_id counts from 1, so two elements get "1" and "2"; an empty list
				// leaves es with only the type element.
				if(Qualifier == null || Qualifier.DisplayName == Utils.GetEVRELOROfficeString("MOZ_ELEMENTS"))
				{
					mi = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "mi", null);
					cond.AppendChild (mi);
					
					inNode = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "in", null);
					mi.AppendChild (inNode);

					oi = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "oi", null);
					attr = prompt.PromptsDocument.CreateAttribute ("id");
					attr.Value = attrID.ToString();

					oi.Attributes.Append(attr);
					attr = prompt.PromptsDocument.CreateAttribute ("did");
					attr.Value = Attribute.AttributeUID;

					oi.Attributes.Append (attr);
					attr = prompt.PromptsDocument.CreateAttribute ("tp");
					attr.Value = Attribute.Type;

					oi.Attributes.Append (attr);
					attr = prompt.PromptsDocument.CreateAttribute ("n");
					attr.Value = Attribute.DisplayName;

					oi.Attributes.Append(attr);
					inNode.AppendChild (oi);

					XmlNode es = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "es", null);
					mi.AppendChild (es);

					temp = Utils.GetObjectTypeString (attribute.Type);
					oi = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, temp, null);
					attr = prompt.PromptsDocument.CreateAttribute ("rfd");
					attr.Value = attrID.ToString();

					oi.Attributes.Append (attr);
					es.AppendChild (oi);

					for(i=0;i<SelectedElements.Count;i++)
					{
						PromptObjectInfo obj = SelectedElements.Item(i);
						XmlNode e = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "e", null);
						attr = prompt.PromptsDocument.CreateAttribute ("ei");
						attr.Value = obj.ObjectUID;

						e.Attributes.Append (attr);
						attr = prompt.PromptsDocument.CreateAttribute ("emt");
						attr.Value = "1";

						e.Attributes.Append (attr);
						attr = prompt.PromptsDocument.CreateAttribute ("art");
						attr.Value = "1";

						e.Attributes.Append (attr);
						attr = prompt.PromptsDocument.CreateAttribute ("disp_n");
						attr.Value = obj.DisplayName;

						e.Attributes.Append (attr);
						attr = prompt.PromptsDocument.CreateAttribute ("disp_id");
						attr.Value = (i+1).ToString();

						e.Attributes.Append (attr);
						es.AppendChild (e);
					}
				}
				else
				{
					cst = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "cst", null);
					attr = prompt.PromptsDocument.CreateAttribute ("ddt");
					// Single-value form operators: DataType "-1" takes DetDataType as the cst ddt;
					// plain types wrap AnswerValue1 in a cst with ddt from DataType; wide char and
					// types 14 to 16 put the value straight into the constant node's text with no
					// cst.
					if ( (Operator != EnumMOIOperatorType.MOIOperatorTypeIn) && (Operator != EnumMOIOperatorType.MOIOperatorTypeNotIn) )
					{
						if (Qualifier.DataType == "-1")
						{
							attr.Value = DetDataType.ToString();
							cst.Attributes.Append (attr);
							cst.InnerText = AnswerValue1;
							cond.AppendChild (cst);
						}
						else if(Qualifier.DataType != "30" && Qualifier.DataType != "14" && Qualifier.DataType != "15" && Qualifier.DataType != "16") //not MBCS, not date/time
						{
							attr.Value = Qualifier.DataType;
							cst.Attributes.Append (attr);
							cst.InnerText = AnswerValue1;
							cond.AppendChild (cst);
						}
						else if(Qualifier.DataType == "14" && CultureInfo.CurrentCulture.Name == "bg-BG") //Need to convert date constants to be locale independent
						{
							// Under bg-BG a type 14 value is parsed with that culture and
							// rewritten as dd/MM/yyyy through en-US, whose date separator is "/",
							// so the text no longer depends on the user's locale; an unparseable
							// value throws FormatException, which nothing here catches.
							CultureInfo usCulture = new CultureInfo("en-US");
							DateTime dateValue = Convert.ToDateTime(AnswerValue1);
							cond.InnerText = dateValue.ToString("dd/MM/yyyy", usCulture);
						}
						else
						{
							cond.InnerText = AnswerValue1;
						}
					}

					else
					{
						// List operators put only the first value into this constant. Char-like
						// types drop one leading and one trailing double quote, so a value typed
						// as "abc" with quotes becomes abc, and the cst uses DetDataType; wide
						// char and types 14 to 16 drop one # from each end, so #x# becomes x, set
						// as the node's text.
						if(Qualifier.DataType != "30" && Qualifier.DataType != "14" && Qualifier.DataType != "15" && Qualifier.DataType != "16") //not MBCS, not date/time
						{
							temp = split.GetValue(0).ToString();
							if(temp.StartsWith("\""))
								temp = temp.Remove(0, 1);
							if(temp.EndsWith("\""))
								temp = temp.Remove(temp.Length - 1, 1);

							attr.Value = DetDataType.ToString();
							cst.Attributes.Append (attr);
							cst.InnerText = temp; 
							cond.AppendChild (cst);
						}
						else //MBCS or date/time
						{
							temp = split.GetValue(0).ToString();
							if(temp.StartsWith("#"))
								temp = temp.Remove(0, 1);
							if(temp.EndsWith("#"))
								temp = temp.Remove(temp.Length - 1, 1);

							cond.InnerText = temp;
						}
					}

				}
			}


			if ( (Operator == EnumMOIOperatorType.MOIOperatorTypeIn) || (Operator == EnumMOIOperatorType.MOIOperatorTypeNotIn) )
			{
				if(Qualifier != null)
				{
					if(Qualifier.DisplayName != Utils.GetEVRELOROfficeString("MOZ_ELEMENTS"))
					{	//Note: Start at 1 because first value is already in
						for(i=1;i<split.GetLength(0);i++)
						{
							// Each further value becomes its own constant nd after the first, so
							// three values give two more nodes, matching numNodes 4. Char-like
							// values always get nt char and ddt DetDataType from the first value;
							// the others get nt wide char for "30" or floating for 14 to 16, ddt
							// from DataType, and text stripped of #.
							if(Qualifier.DataType != "30" && Qualifier.DataType != "14" && Qualifier.DataType != "15" && Qualifier.DataType != "16") //not MBCS, not date/time
							{
								temp = split.GetValue(i).ToString();
								if(temp.StartsWith("\""))
									temp = temp.Remove(0, 1);
								if(temp.EndsWith("\""))
									temp = temp.Remove(temp.Length - 1, 1);

								nd = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "nd", null);

								attr = prompt.PromptsDocument.CreateAttribute ("et");
								intData = (int)EnumXmlExpressionType.XML_EXPRESSION_CONSTANT;
								attr.Value = intData.ToString();

								nd.Attributes.Append (attr);
								attr = prompt.PromptsDocument.CreateAttribute ("nt");

								intData = (int)EnumXmlNodeType.XML_NODE_CONSTANT_CHAR;
								attr.Value = intData.ToString();

								nd.Attributes.Append (attr);
								attr = prompt.PromptsDocument.CreateAttribute ("dmt");
								attr.Value = "1";

								nd.Attributes.Append (attr);
								attr = prompt.PromptsDocument.CreateAttribute ("ddt");
								attr.Value = DetDataType.ToString();
								nd.Attributes.Append (attr);
								attr = prompt.PromptsDocument.CreateAttribute ("cc");
								attr.Value = "0";

								nd.Attributes.Append (attr);
								ndNode.AppendChild (nd);

								cst = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "cst", null);
								attr = prompt.PromptsDocument.CreateAttribute ("ddt");
								attr.Value = DetDataType.ToString();
								cst.Attributes.Append (attr);
								cst.InnerText = temp; 
								nd.AppendChild (cst);

							}
							else //MBCS or date/time
							{
								nd = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "nd", null);

								attr = prompt.PromptsDocument.CreateAttribute ("et");
								intData = (int)EnumXmlExpressionType.XML_EXPRESSION_CONSTANT;
								attr.Value = intData.ToString();

								nd.Attributes.Append (attr);
								attr = prompt.PromptsDocument.CreateAttribute ("nt");
								
								if(Qualifier.DataType == "30")
									intData = (int)EnumXmlNodeType.XML_NODE_CONSTANT_WIDE_CHAR;
								else
									intData = (int)EnumXmlNodeType.XML_NODE_CONSTANT_FLOATING;
								
								attr.Value = intData.ToString();

								nd.Attributes.Append (attr);
								attr = prompt.PromptsDocument.CreateAttribute ("dmt");
								attr.Value = "1";

								nd.Attributes.Append (attr);
								attr = prompt.PromptsDocument.CreateAttribute ("ddt");
								attr.Value = Qualifier.DataType;
								nd.Attributes.Append (attr);
								attr = prompt.PromptsDocument.CreateAttribute ("cc");
								attr.Value = "0";

								nd.Attributes.Append (attr);
								string temp1 = split.GetValue(i).ToString();
								if(temp1.StartsWith("#"))
									temp1 = temp1.Remove(0, 1);									
								if(temp1.EndsWith("#"))
									temp1 = temp1.Remove(temp1.Length - 1, 1);
								
								nd.InnerText = temp1;
								ndNode.AppendChild (nd);
							}
						}
					}
				}
			}
			else
			{
				// numNodes is 3 here only for Between and NotBetween, which add a second constant
				// for AnswerValue2 after the first, typed by the same DataType rules.
				if(numNodes == 3)
				{
					//Determine data type for AnswerValue2 - should be the same as AnswerValue1 - see UI - not foolproof
					DetDataType = (int)Utils.DetermineDataType(AnswerValue2, _qualifier.DataType);

					nd = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "nd", null);

					attr = prompt.PromptsDocument.CreateAttribute ("et");
					intData = (int)EnumXmlExpressionType.XML_EXPRESSION_CONSTANT;
					attr.Value = intData.ToString();

					nd.Attributes.Append (attr);
					attr = prompt.PromptsDocument.CreateAttribute ("nt");

					if(Qualifier.DataType != "30") //not MBCS
					{
						if(Qualifier.DataType == "14" || Qualifier.DataType == "15" || Qualifier.DataType == "16")
							intData = (int)EnumXmlNodeType.XML_NODE_CONSTANT_FLOATING;
						else
							intData = (int)EnumXmlNodeType.XML_NODE_CONSTANT_CHAR;
					}
					else
						intData = (int)EnumXmlNodeType.XML_NODE_CONSTANT_WIDE_CHAR;

					attr.Value = intData.ToString();

					nd.Attributes.Append (attr);
					attr = prompt.PromptsDocument.CreateAttribute ("dmt");
					attr.Value = "1";

					nd.Attributes.Append (attr);
					attr = prompt.PromptsDocument.CreateAttribute ("ddt");
					attr.Value = Qualifier.DataType;
					nd.Attributes.Append (attr);
					attr = prompt.PromptsDocument.CreateAttribute ("cc");
					attr.Value = "0";

					nd.Attributes.Append (attr);
					ndNode.AppendChild (nd);

					// Plain types wrap AnswerValue2 in a cst with ddt from DataType; bg-BG type 14
					// dates are rewritten as for the first value; wide char and the other
					// date/time types use the raw text.
					if(Qualifier.DataType != "30" && Qualifier.DataType != "14" && Qualifier.DataType != "15" && Qualifier.DataType != "16")
					{
						cst = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "cst", null);
						attr = prompt.PromptsDocument.CreateAttribute ("ddt");
						attr.Value = Qualifier.DataType;
						cst.Attributes.Append (attr);
						cst.InnerText = AnswerValue2;
						nd.AppendChild (cst);
					}
					else if(Qualifier.DataType == "14" && CultureInfo.CurrentCulture.Name == "bg-BG") //Need to convert date constants to be locale independent
					{
						CultureInfo usCulture = new CultureInfo("en-US");
						DateTime dateValue = Convert.ToDateTime(AnswerValue2);
						nd.InnerText = dateValue.ToString("dd/MM/yyyy", usCulture);
					}
					else
					{
						nd.InnerText = AnswerValue2;
					}
				}
			}

            // The op element comes last with fnt set to the operator's numeric enum value; it is
            // counted neither in cc nor in the returned count.
            et = (int)Operator;
            XmlNode feNode = prompt.PromptsDocument.CreateNode (XmlNodeType.Element, "op", null);
            attr = prompt.PromptsDocument.CreateAttribute ("fnt");
            attr.Value = et.ToString();

            feNode.Attributes.Append (attr);
            ndNode.AppendChild (feNode);
            return numNodes;
        }
        /// <summary>
        /// Renders the condition as display text. In/NotIn give the attribute name, the operator
        /// text and a parenthesized list: selected element names joined by ", " in element mode, or
        /// AnswerValue1 as typed otherwise. Other operators give the name, the form in ({ }), the
        /// operator text, then AnswerValue1 unless the operator takes no value, then " And " and
        /// AnswerValue2 for Between/NotBetween. Any exception, such as a missing attribute or
        /// qualifier, yields an empty string.
        /// </summary>
        internal string GetFilterString ()
        {
			string temp = "";
			string[] split = null;
            int numNodes = 2;

            if (_useDefaultCustomAnswer)
            {
                return _customDefaultAnswer;
            }
            try
            {
                // numNodes mirrors the operand count of BuildAnswerNodeXml; in the non-list branch
                // it decides whether one or two values are appended.
                if (_operator == EnumMOIOperatorType.MOIOperatorTypeBetween || _operator == EnumMOIOperatorType.MOIOperatorTypeNotBetween)
                    numNodes = 3;

                if (_operator == EnumMOIOperatorType.MOIOperatorTypeIsNull || _operator == EnumMOIOperatorType.MOIOperatorTypeIsNotNull)
                    numNodes = 1;

				if ((_operator == EnumMOIOperatorType.MOIOperatorTypeIn) || (_operator == EnumMOIOperatorType.MOIOperatorTypeNotIn) )
				{
					if (_qualifier != null)
					{
						if(_qualifier.DisplayName != Utils.GetEVRELOROfficeString("MOZ_ELEMENTS"))
						{
							if(CultureInfo.CurrentCulture.TextInfo.ListSeparator != ";")
								split = _answerValue1.Split(new string[]{";", CultureInfo.CurrentCulture.TextInfo.ListSeparator}, StringSplitOptions.RemoveEmptyEntries); 	
							else
								split = _answerValue1.Split(new string[]{";"}, StringSplitOptions.RemoveEmptyEntries); 
							
							for(int i=0; i<split.Length; i++)
								split[i] = split[i].Trim();

							numNodes = split.GetLength(0);
							numNodes++;
						}
					}

					// attribute name
					temp = _attribute.DisplayName;
					temp += " ";
					//operator
					temp += GetOperatorText();
					temp += " (";

					//element list
					if (_qualifier != null && _qualifier .DisplayName == Utils.GetEVRELOROfficeString("MOZ_ELEMENTS"))
					{
						// Element names are listed only when the qualifier is the element form; a
						// null qualifier falls through to the raw AnswerValue1.
						for (int i=0; i < _selectedElements.Count; ++i)
						{
							PromptObjectInfo tempPromptObjectInfo = _selectedElements.Item(i);
							temp += tempPromptObjectInfo.DisplayName;
							// A separator follows every name except the last, so East and West
							// give "East, West".
							if (i < _selectedElements.Count -1) 
								temp += ", ";
						}
					}

					else //qualifier values
					{
						temp += _answerValue1;
					}

					temp += ")";
				}
				else
				{
					// attribute name and qualifier
					temp = _attribute.DisplayName;
					// Example: a Price attribute with form ID and Between 10 and 20 reads Price
					// ({ID}), the operator text, then 10 And 20; IsNull stops right after the
					// operator text.
					temp += " ({";
					temp += _qualifier.DisplayName;
					temp += "}) ";
			
					//operator
					temp += GetOperatorText();
			
					if (numNodes > 1) 
					{
						temp += " ";
						temp += _answerValue1;
					}
			
					if (numNodes == 3)
					{
						temp += " And ";
						temp += _answerValue2; 
					}

				}

            }
            catch
            {
                temp = "";
            }
            
            return temp;
        }
	}
}
