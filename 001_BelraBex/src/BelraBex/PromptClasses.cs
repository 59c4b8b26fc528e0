/*
 * Holds the answers to report prompts as objects that COM clients can create, and offers typed
 * collections of those objects. A hierarchy answer pairs an attribute answer with a metric answer
 * and carries an operator. A base answer holds an operator and two string values, and can turn its
 * operator into display text through Utils lookups. An answer set holds a list of base answers and
 * a list of child answer sets under one operator, so sets can nest into a tree, and a group holds
 * answer sets. Each collection wraps CollectionBase; index-based Remove ignores out-of-range
 * indices, while Item and Insert pass bad indices straight to the list.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace BelraBex
{
	#region PromptHierarchyAnswer
	
	/// <summary>
	/// Summary description for PromptPromptHierarchyAnswer.
///realizes IMOIPromptHierarchyAnswer
	/// </summary>
	[Guid("F27980F7-1022-4f27-B125-5A2CE56632D5"),
	ClassInterface(ClassInterfaceType.None)]
	public class PromptHierarchyAnswer : System.ComponentModel.Component, IMOIPromptHierarchyAnswer
	{
		/// <summary>
		/// Both sub-answers are created in the constructor, so they are non-null until a caller
		/// assigns null through a setter or Set method.
		/// </summary>
		private PromptMetricAnswer _metricAnswer;
		private PromptAttributeAnswer _attributeAnswer;
        /// <summary>
        /// Never set in this class, so it holds the enum's zero value until a caller assigns it.
        /// </summary>
        private EnumMOIOperatorType _answerOperator;

		public PromptHierarchyAnswer()
		{
			// Eager creation lets callers fill AttributeAnswer and MetricAnswer directly without
			// checking them for null first.
			this._attributeAnswer = new PromptAttributeAnswer();
			this._metricAnswer = new PromptMetricAnswer();
		}

		#region Properties

		/// <summary>
		/// The setter replaces the stored instance, so edits made through an instance fetched
		/// before the replacement no longer reach this answer.
		/// </summary>
		public PromptAttributeAnswer AttributeAnswer
		{
			get 
			{
				return this._attributeAnswer;
			}

			set 
			{
				this._attributeAnswer = value;
			}
		}

		public PromptMetricAnswer MetricAnswer
		{
			get 
			{
				return this._metricAnswer;
			}

			set 
			{
				this._metricAnswer = value;
			}
		}

        public EnumMOIOperatorType AnswerOperator
        {
            get
            {
                return _answerOperator;
            }

            set
            {
                _answerOperator = value;
            }
        }

		#endregion Properties
		#region Methods

		/// <summary>
		/// Reads the same field as the AttributeAnswer getter, through an out parameter instead of
		/// a return value.
		/// </summary>
		public void GetAttributeAnswer(out PromptAttributeAnswer attributeAnswer)
		{
			attributeAnswer = this._attributeAnswer;
		}

		/// <summary>
		/// Writes the same field as the AttributeAnswer setter, with no null check.
		/// </summary>
		public void SetAttributeAnswer(PromptAttributeAnswer attributeAnswer)
		{
			this._attributeAnswer = attributeAnswer;
		}

		/// <summary>
		/// Reads the same field as the MetricAnswer getter, through an out parameter.
		/// </summary>
		public void GetMetricAnswer(out PromptMetricAnswer metricAnswer)
		{
			metricAnswer = this._metricAnswer;
		}

		public void SetMetricAnswer(PromptMetricAnswer metricAnswer)
		{
			this._metricAnswer = metricAnswer;
		}
		#endregion Methods

	}
	#endregion PromptHierarchyAnswer
	#region PromptHierarchyAnswers
	/// <summary>
	/// Summary description for PromatAnswerHierarchys.
	/// realizes IMOIPromptHierarchyAnswers
	/// </summary>
	[Guid("0C05F526-4A6B-4ab9-AE92-C5A756660FBD"),
	ClassInterface(ClassInterfaceType.None)]
	public class PromptHierarchyAnswers : System.Collections.CollectionBase, IMOIPromptHierarchyAnswers
	{
		public PromptHierarchyAnswers()
		{
		}
		#region Methods

		public void Add(PromptHierarchyAnswer thePromptAnswer)
		{
			this.List.Add (thePromptAnswer);
		}

		/// <summary>
		/// The bounds test uses the non-short-circuit &amp;, and an out-of-range index is ignored
		/// rather than raising an error; with Count 3, index 3 fails 3 &lt;= 2 and nothing is
		/// removed.
		/// </summary>
		public void Remove (int index)
		{
			// Check to see if there is an item at the supplied index.
			if (index <= Count - 1 & index >= 0)               
			{
				List.RemoveAt(index);
			}
		}

		/// <summary>
		/// Has no bounds check of its own, so CollectionBase throws ArgumentOutOfRangeException for
		/// an index below 0 or above Count.
		/// </summary>
		public void Insert(int index, PromptHierarchyAnswer theAnswer)
		{
			this.List.Insert(index,theAnswer);
		}

		/// <summary>
		/// Elements only enter through the typed Add and Insert, so the cast holds; an index
		/// outside 0..Count-1 throws from the list.
		/// </summary>
		public PromptHierarchyAnswer Item(int index)
		{
			return ((PromptHierarchyAnswer) (List [index]));
		}

		/// <summary>
		/// Delegates to Item(int), so it throws the same exceptions for a bad index.
		/// </summary>
		public void Item(int index, out PromptHierarchyAnswer promptHierarchyAnswer)
		{
			promptHierarchyAnswer = this.Item(index);
		}

		/// <summary>
		/// Any failure from Clear is logged through Logger and not rethrown, so the caller cannot
		/// tell that the clear failed.
		/// </summary>
		public void Clear()
		{
			try
			{

				this.List.Clear();
			}
			catch (Exception ex)
			{
			Logger.WriteLogEntry("Miscellaneous",	// category 
				"Error",					// priority 
				"BelraBex.PromptHierarchy.Clear", ex.Message);
				
			
			}
		}
		#endregion Methods
	}
	#endregion PromptHierarchyAnswers
	#region PromptBaseAnswer
	/// <summary>
	/// Summary description for PromptBaseAnswer.
///realizes IMOIPromptBaseAnswer
	/// </summary>
	[Guid("763CB91F-F66B-4bbf-9FC4-42D8E76CF02D"),
	ClassInterface(ClassInterfaceType.None)]
	public class PromptBaseAnswer : System.ComponentModel.Component, IMOIPromptBaseAnswer
	{
		/// <summary>
		/// The fields are protected, so derived classes can read and set them without going through
		/// the properties.
		/// </summary>
		protected EnumMOIOperatorType _operator;
		protected string _answerValue1;
		protected string _answerValue2;
	
		public PromptBaseAnswer()
		{
		}
		#region Properties

		/// <summary>
		/// Unset, the operator has the enum's zero value; GetOperatorText gives empty text for any
		/// value it does not list.
		/// </summary>
		public EnumMOIOperatorType Operator
		{
			get
			{
				return this._operator;
			}
			set
			{
				this._operator = value;
			}
		}

		public string AnswerValue1
		{
			get
			{
				return this._answerValue1;
			}
			set 
			{
				this._answerValue1 = value;
			}
		}

		public string AnswerValue2
		{
			get
			{
				return this._answerValue2;
			}
			set 
			{
				this._answerValue2 = value;
			}
		}
		#endregion Properties
		#region Methods

		/// <summary>
		/// Maps the current operator to a resource key and returns the string that
		/// Utils.GetEVRELOROfficeString gives for it; for example, MOIOperatorTypeGreaterEqual
		/// looks up MOZ_PROMPT_OPERATION_GREATER_EQUAL. The answer values are not used here.
		/// </summary>
		internal string GetOperatorText( )
		{
			string sOperator = string.Empty;

			switch(_operator)
			{
				// Generic falls through to Equal, so both operators show the same text.
				case EnumMOIOperatorType.MOIOperatorTypeGeneric:
				case EnumMOIOperatorType.MOIOperatorTypeEqual:
				{
					sOperator= Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_EXACTLY");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeNotEqual:
				{
					sOperator= Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_EXACTLY");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeGreater:
				{
					sOperator= Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_GREATER");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeGreaterEqual:
				{
					sOperator= Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_GREATER_EQUAL");
					break;
				}
				case  EnumMOIOperatorType.MOIOperatorTypeLess:
				{
					sOperator= Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_LESS");
					break;
				}
				case  EnumMOIOperatorType.MOIOperatorTypeLessEqual:
				{
					sOperator= Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_LESS_EQUAL");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeLike:
				{
					sOperator= Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_LIKE");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeBetween:
				{
					sOperator= Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_BETWEEN");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeBeginsWith:
				{
					sOperator = Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_BEGINS");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeEndsWith:
				{
					sOperator = Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_ENDS");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeContains:
				{
					sOperator = Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_CONTAINS");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeNotLike:
				{
					sOperator= Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_LIKE");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeNotBetween:
				{
					sOperator = Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_BETWEEN");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeNotBeginsWith:
				{
					sOperator = Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_BEGIN");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeNotEndsWith:
				{
					sOperator = Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_END");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeNotContains:
				{
					sOperator = Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_CONTAINS");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeIsNull:
				{
					sOperator = Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NULL");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeIsNotNull:
				{
					sOperator = Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_NULL");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeIn:
				{
					sOperator = Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_IN_LIST");
					break;
				}
				case EnumMOIOperatorType.MOIOperatorTypeNotIn:
				{
					sOperator = Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_IN_LIST");
					break;
				}
				// An operator with no case here returns an empty string rather than an error, so
				// callers must cope with empty text.
				default:
				{
					sOperator = string.Empty;
					break;
				}

			}

			return sOperator;

		}
		#endregion Methods
	}
	#endregion PromptBaseAnswer
	#region PromptBaseAnswers
	/// <summary>
	/// Summary description for PromptBaseAnswers.
//realizes IMOIPromptBaseAnswers
	/// </summary>
	[Guid("5648EBD1-69A5-4741-AFCD-70ABF83C4706"),
	ClassInterface(ClassInterfaceType.None)]
	public class PromptBaseAnswers: System.Collections.CollectionBase, IMOIPromptBaseAnswers
	{
		#region Methods

		/// <summary>
		/// Throws from the list when the index is outside 0..Count-1.
		/// </summary>
		public PromptBaseAnswer Item(int index)
		{
			return ((PromptBaseAnswer) (List [index]));
		}

		public void Item(int index, out PromptBaseAnswer promptBaseAnswer)
		{
			promptBaseAnswer = this.Item(index);
		}

		/// <summary>
		/// Accepts the same answer object more than once; nothing here checks for duplicates.
		/// </summary>
		public void Add (PromptBaseAnswer thePromptBaseAnswer)
		{
			this.List.Add (thePromptBaseAnswer);
		}

		public void Insert(int index, PromptBaseAnswer theAnswer)
		{
			this.List.Insert(index,theAnswer);
		}

		/// <summary>
		/// List.Contains compares with Equals, which neither this class nor Component overrides, so
		/// it finds only the same instance, not an answer with equal values.
		/// </summary>
		public bool Contains (PromptBaseAnswer theAnswer)
		{
			return List.Contains(theAnswer);
		}

		/// <summary>
		/// The same silent bounds check as the other collections: a negative index or an index at
		/// or above Count does nothing.
		/// </summary>
		public void Remove (int index)
		{
			// Check to see if there is an item at the supplied index.
			if (index <= Count - 1 & index >= 0)               
			{
				List.RemoveAt(index);
			}
		}

		/// <summary>
		/// CollectionBase throws ArgumentException when the answer is not in the list; this method
		/// catches it and logs the message, tagged as PromptHierarchy.Remove, instead of passing it
		/// on.
		/// </summary>
		public void Remove (PromptBaseAnswer theAnswer)
		{
			try
			{
				this.List.Remove (theAnswer);
			}
			catch (Exception ex)
			{
			Logger.WriteLogEntry("Miscellaneous",	// category 
				"Error",					// priority 
				"BelraBex.PromptHierarchy.Remove", ex.Message);
	
			}
		}

		/// <summary>
		/// Unlike the hierarchy collection's Clear, this one swallows any exception without logging
		/// it.
		/// </summary>
		public void Clear()
		{
			try
			{
				this.List.Clear();
			}
			catch
			{
			}
		}
		#endregion Methods
	}
	#endregion PromptBaseAnswers
	#region PromptAnswerSet
	/// <summary>
	/// Summary description for PromptAnswerSet.
	/// realizes IMOIPromptAnswerSet
	/// </summary>
	[Guid("B7E5C573-5885-4c49-8FA7-2BDC2E21FA07"),
	ClassInterface(ClassInterfaceType.None)]
	public class PromptAnswerSet : System.ComponentModel.Component, IMOIPromptAnswerSet
	{
		/// <summary>
		/// The constructor creates both lists empty, so an answer set can hold base answers and
		/// child sets side by side.
		/// </summary>
		private PromptBaseAnswers _answers;
		/// <summary>
		/// Child sets are PromptAnswerSet objects of their own, so any depth of nesting can be
		/// built; nothing here guards against a set that contains itself.
		/// </summary>
		private	PromptAnswerSets _answerSets;
		private EnumMOIOperatorType _operator;
        /// <summary>
        /// IndentCount stores this value, and nothing in this file reads it.
        /// </summary>
        private int _indentCout;
        // keeps track of the sequence of Answers and AnswerSets
        private bool _answersBeforeSets = true;
		public PromptAnswerSet()
		{
			_answers = new PromptBaseAnswers();
			_answerSets = new PromptAnswerSets();
		}
		#region Properties

		public PromptBaseAnswers Answers
		{
			get 
			{
				return this._answers;
			}

			set 
			{
				this._answers = value;
			}
		}

		public PromptAnswerSets AnswerSets
		{
			get 
			{
				return this._answerSets;
			}

			set 
			{
				this._answerSets = value;
			}
		}

		/// <summary>
		/// The operator applies to the set as a whole; it starts at the enum's zero value.
		/// </summary>
		public EnumMOIOperatorType Operator
		{
			get 
			{
				return this._operator;
			}

			set 
			{
				this._operator = value;
			}
		}

        public int IndentCount
        {
            get
            {
                return _indentCout;
            }

            set
            {
                _indentCout = value;
            }
        }

        /// <summary>
        /// Declared internal, so only code in this assembly can read or change it; it starts as
        /// true.
        /// </summary>
        internal bool AnswersBeforeSets
        {
            get 
            {
                return this._answersBeforeSets;
            }
        
            set 
            {
                this._answersBeforeSets = value;
            }
        }
        
      

		#endregion Properties
	}
	#endregion PromptAnswerSet
	#region PromptAnswerSets
	/// <summary>
	/// Summary description for PromptAnswerSets.
	/// realizes IMOIPromptAnswerSets
	/// </summary>
	[Guid("0E8A544B-B8DA-47d8-8B4E-540AC5A8436D"),
	ClassInterface(ClassInterfaceType.None)]
	public class PromptAnswerSets : System.Collections.CollectionBase, IMOIPromptAnswerSets
	{
		#region Methods

		/// <summary>
		/// Throws from the list when the index is outside 0..Count-1.
		/// </summary>
		public PromptAnswerSet Item(int index)
		{
			return ((PromptAnswerSet) (List [index]));
		}

		public void Item(int index, out PromptAnswerSet promptAnswerSet)
		{
			promptAnswerSet = this.Item(index);
		}

		public void Add (PromptAnswerSet thePromptAnswerSet)
		{
			this.List.Add (thePromptAnswerSet);
		}

		/// <summary>
		/// No bounds check; CollectionBase throws for an index below 0 or above Count.
		/// </summary>
		public void Insert(int index, PromptAnswerSet thePromptAnswerSet)
		{
			this.List.Insert(index,thePromptAnswerSet);
		}

		/// <summary>
		/// Matches by instance, because PromptAnswerSet does not override Equals.
		/// </summary>
		public bool Contains (PromptAnswerSet thePromptAnswerSet)
		{
			return List.Contains(thePromptAnswerSet);
		}

		public void Remove (int index)
		{
			// Check to see if there is an item at the supplied index.
			if (index <= Count - 1 & index >= 0)               
			{
				List.RemoveAt(index);
			}
		}

		/// <summary>
		/// A set that is not in the list makes CollectionBase throw, and this catch swallows the
		/// error, so the call just does nothing.
		/// </summary>
		public void Remove (PromptAnswerSet theAnswerSet)
		{
			try
			{
				this.List.Remove (theAnswerSet);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Any exception from clearing is swallowed.
		/// </summary>
		public void Clear()
		{
			try
			{
				this.List.Clear();
			}
			catch
			{
			}
		}
		#endregion Methods
	}
	#endregion PromptAnswerSets
	#region PromptAnswerGroup
	/// <summary>
	/// Summary description for PromptAnswerGroup.
	/// realizes IMOIPromptAnswerGroup
	/// </summary>
	[Guid("5910425D-E872-4f27-95B5-4F73A15AD253"),
	ClassInterface(ClassInterfaceType.None)]
	public class PromptAnswerGroup : System.ComponentModel.Component, IMOIPromptAnswerGroup
	{
		/// <summary>
		/// A group holds only answer sets; base answers reach a group only through the sets inside
		/// it.
		/// </summary>
		private	PromptAnswerSets _answerSets;
		private EnumMOIOperatorType _operator;
		public PromptAnswerGroup()
		{
			_answerSets = new PromptAnswerSets();
		}
		#region Properties

		public PromptAnswerSets AnswerSets
		{
			get 
			{
				return this._answerSets;
			}

			set 
			{
				this._answerSets = value;
			}
		}

		public EnumMOIOperatorType Operator
		{
			get 
			{
				return this._operator;
			}

			set 
			{
				this._operator = value;
			}
		}
		#endregion Properties

	}
	#endregion PromptAnswerGroup
	#region PromptAnswerGroups
	/// <summary>
	/// Summary description for PromptAnswerGroups.
	/// realizes IMOIPromptAnswerGroups
	/// </summary>
	[Guid("5CDE7C1B-0232-4e1c-9625-106B45506472"),
	ClassInterface(ClassInterfaceType.None)]
	public class PromptAnswerGroups : System.Collections.CollectionBase, IMOIPromptAnswerGroups
	{
		#region Methods

		/// <summary>
		/// Throws from the list when the index is outside 0..Count-1.
		/// </summary>
		public PromptAnswerGroup Item(int index)
		{
			return ((PromptAnswerGroup) (List [index]));
		}

		public void Item(int index, out PromptAnswerGroup promptAnswerGroup)
		{
			promptAnswerGroup = this.Item(index);
		}

		/// <summary>
		/// This collection has no Insert or Contains, so groups can only be added at the end.
		/// </summary>
		public void Add (PromptAnswerGroup thePromptAnswerGroup)
		{
			this.List.Add (thePromptAnswerGroup);
		}

		/// <summary>
		/// An out-of-range index is ignored, as in the other collections.
		/// </summary>
		public void Remove (int index)
		{
			// Check to see if there is an item at the supplied index.
			if (index <= Count - 1 & index >= 0)               
			{
				List.RemoveAt(index);
			}
		}

		/// <summary>
		/// Any exception from clearing is swallowed without logging.
		/// </summary>
		public void Clear()
		{
			try
			{
				this.List.Clear();
			}
			catch
			{
			}
		}
		#endregion Methods
	}
	#endregion PromptAnswerGroups
}
