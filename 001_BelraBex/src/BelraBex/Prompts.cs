/*
 * Models the prompts of a report: each Prompt holds one prompt's metadata, its XML definition
 * node, one handler object per prompt kind, and the user's saved personal answers. PromptType
 * decides which handler supplies or receives the answer text. The IsDocumentPrompt and
 * IsRSDocumentPrompt flags decide which Kernel call fetches or drills into element lists.
 * GetAnswerNode reads the answer from the prompt XML in a fixed priority order, and ClosePrompt
 * marks that same XML as closed. Prompts is an index-based list of Prompt objects, and
 * PromptAnswers is a string-keyed table of answer fragments that GenerateAnswerXMLString joins
 * into one document.
 */
using System;
using System.Collections;
using System.Xml;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MozartAddIn;

namespace BelraBex
{
    #region Prompt

    /// <summary>
    /// Represents a prompt in a report.
    /// </summary>
    [GuidAttribute("7B22841E-B92D-49c5-92CA-E764CBAB2223")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Prompt: System.ComponentModel.Component, IMOIPrompt
    {
        private string _promptID;
        private string _title;
        private string _name;
        private string _meaning;
        private bool _required;
        private string _minimum;
        private string _maximum;
        /// <summary>
        /// Selects which handler field GetPromptAnswerString and ResetDefaultAnswer use; the other
        /// handlers stay allocated but are not consulted by those two methods.
        /// </summary>
        private EnumMOIPromptType _promptType;

        /// <summary>
        /// Root of this prompt's XML definition; GetAnswerNode and ClosePrompt search beneath it
        /// under ./mi/pif, so it must be set before either is called.
        /// </summary>
        private XmlNode _promptRootNode;
        private XmlDocument _reportPromptsDocument;
        private int _promptIndex;
        private System.Windows.Forms.UserControl _promptUserControl;

        private string _locale;

        private bool _hasDefaultAnswer;
        private bool _hasAnswer;

        private Project _project;
        
        private bool _isSAP;
        private string _dataSourcesXML;
        /// <summary>
        /// Together with _project, _reportID, _reportName and _messageID, identifies this prompt in
        /// every Kernel element lookup and drill below.
        /// </summary>
        private string _promptKey;
        private string _messageID;
        private string _reportID;
        private string _reportName;
        private ObjectInstance _objectInstance;

        /// <summary>
        /// These two flags pick the Kernel call family; the document flag is tested first, so it
        /// wins if both are set, and with neither set the report calls are used.
        /// </summary>
        private bool _isDocumentPrompt;
        private bool _isRSDocumentPrompt;

        /// <summary>
        /// Owner window for the error dialogs shown by name validation and ClosePrompt; the
        /// constructor takes it from the object instance's ExecuteStatusDialog.
        /// </summary>
        private Form _parentDialog;

        /// <summary>
        /// Starts as an empty collection in the constructor and is searched by
        /// IsDuplicateSavedPromptAnswerName.
        /// </summary>
        private SavedPromptAnswers _savedPromptAnswers;
        /// <summary>
        /// The answer currently chosen; it is excluded from the duplicate-name check and drives
        /// GetPromptPersonalAnswerString, which returns an empty string while this is null.
        /// </summary>
        private SavedPromptAnswer _selectedPromptAnswer;
        
        /// <summary>
        /// Read by GetPromptPersonalAnswerString: -1 chooses the messages that carry the answer
        /// name when saving, and 1 chooses the MOZ_ACCESS_DELETE message when not saving on
        /// execution.
        /// </summary>
        private int _savedAnswersRestriction;

		/// <summary>
		/// One handler per prompt kind, all created in the constructor; PromptType chooses which
		/// one holds the answer.
		/// </summary>
		private PromptSimple _simplePrompt;
		private PromptDateTime _dateTimePrompt;
		private PromptAttrExpression _attrExpressionPrompt;
		private PromptLevel _levelPrompt;
		private PromptMetricExpression _metricExpressionPrompt;
		private PromptObject _objectPrompt;
		private PromptHierarchy _hierarchyPrompt;
		private PromptSAPExpression _SAPExpressionPrompt;
        
        protected MozartAddIn.EVRELORWebServices.MSTRWS _webServices;

        public const int PROMPT_DESCRIPTION_LIMIT = 75;

        #region constructor

        /// <summary>
        /// Creating every handler up front means whichever PromptType is set later finds a non-null
        /// handler in GetPromptAnswerString and ResetDefaultAnswer. objectInstance must not be
        /// null, since its ExecuteStatusDialog is read immediately.
        /// </summary>
        internal Prompt(ObjectInstance objectInstance)
        {
            _isDocumentPrompt = false;
            _isRSDocumentPrompt = false;
            _objectInstance = objectInstance;
            _parentDialog = objectInstance.ExecuteStatusDialog;
            _savedPromptAnswers = new SavedPromptAnswers();
            _dataSourcesXML = null;
        
            SimplePrompt = new PromptSimple();
            DateTimePrompt = new PromptDateTime();
            AttrExpressionPrompt = new PromptAttrExpression();
            MetricExpressionPrompt = new PromptMetricExpression();
            ObjectPrompt = new PromptObject();
            LevelPrompt = new PromptLevel();
            HierarchyPrompt = new PromptHierarchy();
            SAPExpressionPrompt = new PromptSAPExpression();
        }
        #endregion

        #region internal public properties

        internal MozartAddIn.EVRELORWebServices.MSTRWS WebServices
        {
            get {return _webServices;}
            set	{_webServices = value;}
        }

        public string PromptID
        {
            get {return _promptID;}
            set {_promptID = value;}
        }

        public string MessageID
        {
            get {return _messageID;}
            set {_messageID = value;}
        }

        public string ReportID
        {
            get {return _reportID;}
            set {_reportID = value;}
        }

        public string ReportName
        {
            get {return _reportName;}
            set {_reportName = value;}
        }

        public string Name
        {
            get {return _name;}
            set {_name = value;}
        }

        public string Title
        {
            get {return _title;}
            set {_title = value;}
        }

        public string Meaning
        {
            get {return _meaning;}
            set {_meaning = value;}
        }

        public bool Required
        {
            get {return _required;}
            set {_required = value;}
        }

        public string Minimum
        {
            get {return _minimum;}
            set {_minimum = value;}
        }

        public string Maximum
        {
            get {return _maximum;}
            set {_maximum = value;}
        }

        public EnumMOIPromptType PromptType
        {
            get {return _promptType;}
            set	{_promptType = value;}
        }

        public int PromptIndex
        {
            get {return _promptIndex;}
            set {_promptIndex = value;}
        }

        public System.Windows.Forms.UserControl PromptUserControl
        {
            get {return _promptUserControl;}
            set {_promptUserControl = value;}
        }

        public string PromptKey
        {
            get {return _promptKey;}
            set {_promptKey = value;}
        }

        public bool HasDefaultAnswer
        {
            get {return _hasDefaultAnswer;}
            set {_hasDefaultAnswer = value;}
        }

        public bool HasAnswer
        {
            get {return _hasAnswer;}
            set {_hasAnswer = value;}
        }

        internal XmlNode PromptRootNode
        {
            get {return _promptRootNode;}
            set	{_promptRootNode = value;}
        }

        internal XmlDocument PromptsDocument
        {
            get {return _reportPromptsDocument;}
            set {_reportPromptsDocument = value;}
        }

        internal string Locale
        {
            get {return _locale;}
            set {_locale = value;}
        }

        internal Project Project
        {
            get {return _project;}
            set {_project = value;}
        }

        internal bool IsDocumentPrompt
        {
            get {return _isDocumentPrompt;}
            set {_isDocumentPrompt = value;}
        }

        internal bool IsRSDocumentPrompt
        {
            get {return _isRSDocumentPrompt;}
            set {_isRSDocumentPrompt = value;}
        }

        public bool IsSAP
        {
            get {return _isSAP;}
            set {_isSAP = value;}
        }

        public string DataSourcesXML
        {
            get {return _dataSourcesXML;}
            set {_dataSourcesXML = value;}
        }

        public SavedPromptAnswers SavedPromptAnswers
        {
            get {return _savedPromptAnswers;}
            set {_savedPromptAnswers = value;}
        }

        public SavedPromptAnswer SelectedPromptAnswer
        {
            get {return _selectedPromptAnswer;}
            set {_selectedPromptAnswer = value;}
        }

        public int SavedAnswersRestriction
        {
            get {return _savedAnswersRestriction;}
            set {_savedAnswersRestriction = value;}
        }

        internal PromptSimple SimplePrompt
        {
            get {return _simplePrompt;}
            set	{_simplePrompt = value;}
        }

        internal PromptDateTime DateTimePrompt
        {
            get {return _dateTimePrompt;}
            set	{_dateTimePrompt = value;}
        }

        internal PromptAttrExpression AttrExpressionPrompt
        {
            get {return _attrExpressionPrompt;}
            set	{_attrExpressionPrompt = value;}
        }

        internal PromptLevel LevelPrompt
        {
            get {return _levelPrompt;}
            set	{_levelPrompt = value;}
        }

        internal PromptMetricExpression MetricExpressionPrompt
        {
            get {return _metricExpressionPrompt;}
            set	{_metricExpressionPrompt = value;}
        }

        internal PromptObject ObjectPrompt
        {
            get {return _objectPrompt;}
            set	{_objectPrompt = value;}
        }

        internal PromptHierarchy HierarchyPrompt
        {
            get {return _hierarchyPrompt;}
            set	{_hierarchyPrompt = value;}
        }

        /// <summary>
        /// Backed by _promptReuse at the end of the class; when true, GetAnswerNode skips
        /// user_answer nodes and returns null instead of falling back to last-entered or default
        /// answers.
        /// </summary>
        internal bool PromptReuse
        {
            get {return _promptReuse;}
            set	{_promptReuse = value;}
        }
        
        /// <summary>
        /// The Get...Prompt methods hand the caller, through an out parameter, whatever handler the
        /// matching internal setter last stored in the field.
        /// </summary>
        public void GetSimplePrompt(out PromptSimple simplePrompt)
        {
            simplePrompt = _simplePrompt;
        }

        public void GetDateTimePrompt(out PromptDateTime dateTimePrompt)
        {
            dateTimePrompt = _dateTimePrompt;
        }

        internal PromptSAPExpression SAPExpressionPrompt
        {
            get {return _SAPExpressionPrompt;}
            set	{_SAPExpressionPrompt = value;}
        }

        /// <summary>
        /// Read-only, so the object instance fixed at construction is the one forwarded to every
        /// Kernel drill call.
        /// </summary>
        internal ObjectInstance ObjectInstance
        {
            get {return _objectInstance;}
        }

        internal Form ParentDialog
        {
            get {return _parentDialog;}
            set {_parentDialog = value;}
        }

        public void GetAttrExpressionPrompt(out PromptAttrExpression attrExprPrompt)
        {
            attrExprPrompt = _attrExpressionPrompt;
        }

        public void GetHierarchyPrompt(out PromptHierarchy hierarchyPrompt)
        {
            hierarchyPrompt = _hierarchyPrompt;
        }

        public void GetLevelPrompt(out PromptLevel levelPrompt)
        {
            levelPrompt = _levelPrompt;
        }

        public void GetMetricExpressionPrompt(out PromptMetricExpression metricExprPrompt)
        {
            metricExprPrompt = _metricExpressionPrompt;
        }

        public void GetSAPExpressionPrompt(out  PromptSAPExpression SAPExprPrompt)
        {
            SAPExprPrompt = _SAPExpressionPrompt;
        }

        public void GetObjectPrompt(out PromptObject objectPrompt)
        {
            objectPrompt = _objectPrompt;
        }

        #endregion

        #region internal methods

        /// <summary>
        /// Scans the saved answers and returns true once another entry already uses _newName. The
        /// reference comparison skips savedAnswer itself, so keeping an answer's current name is
        /// not a duplicate. The name test is case-sensitive string equality, so Q1 and q1 do not
        /// clash. With savedAnswer null, every entry is compared.
        /// </summary>
        internal bool IsDuplicateSavedPromptAnswerName(SavedPromptAnswer savedAnswer, string _newName)
        {
            bool _bIsDuplicateName = false;
            // The loop condition ends the scan at the first match.
            for (int i = 0; i < _savedPromptAnswers.Count && !_bIsDuplicateName; i++)
            {
                SavedPromptAnswer other = _savedPromptAnswers.Item(i);
                if ( (object)savedAnswer != (object)other && _newName == other.Name )
                {
                    _bIsDuplicateName = true;
                }
            }
            return _bIsDuplicateName;
        }

        /// <summary>
        /// Runs the checks in order (blank, forbidden characters, duplicate) and shows a localized
        /// error under _parentDialog for the first that fails, then returns false. The duplicate
        /// test measures the name against all saved answers except _selectedPromptAnswer.
        /// </summary>
        internal bool IsSavedPromptAnswerNameValid(string name, bool checkForBlankName, bool checkForDuplicate)
        {
            bool _bIsValid = true;

            if ( checkForBlankName )
            {
                if ( name == null || name.Length == 0 )
                {
                    Utils.DisplayEVRELOROfficeError(_parentDialog, Utils.GetEVRELOROfficeString("MOZ_PERSONAL_ANSWER_NAME_BLANK", new object[0] ));
                    _bIsValid = false;
                }
            }

            if ( _bIsValid )
            {
                // A backslash or double quote anywhere in the name rejects it. For example, a name
                // containing a double quote fails here, and the duplicate check is never run.
                if ( name.Contains("\\") || name.Contains("\"") )
                {
                    Utils.DisplayEVRELOROfficeError(_parentDialog, Utils.GetEVRELOROfficeString("MOZ_PERSONAL_ANSWER_NAME_CHARACTER_ERROR", new object[0]));
                    _bIsValid = false;
                    return _bIsValid;
                }
            }

            // The rejected name is passed as the message argument so the dialog can show it.
            if ( _bIsValid && checkForDuplicate && IsDuplicateSavedPromptAnswerName(_selectedPromptAnswer, name) )
            {
                Utils.DisplayEVRELOROfficeError(_parentDialog, Utils.GetEVRELOROfficeString("MOZ_PROMPT_SAVED_PROMPT_ANSWER_NAME_ERROR", new object[1]{name}));
                _bIsValid = false;
            }

            return _bIsValid;
        }

        /// <summary>
        /// Marks the prompt instance as closed by setting the existing cl attribute of ./mi/pif to
        /// 1. If the pif node or its cl attribute is absent, nothing changes, because no attribute
        /// is created. Any exception, such as a null PromptRootNode, is shown in an error dialog
        /// rather than thrown.
        /// </summary>
        internal void ClosePrompt()
        {
            try
            {
                XmlNode _promptInstanceNode = null;
                XmlNode _clscaseNode = null;

                _promptInstanceNode = PromptRootNode.SelectSingleNode("./mi/pif");
                if ( _promptInstanceNode != null )
                {
                    XmlNamedNodeMap _pifAttributes = _promptInstanceNode.Attributes;
                    _clscaseNode = _pifAttributes.GetNamedItem("cl");
                }

                if ( _clscaseNode != null )
                {
                    _clscaseNode.InnerText = "1";  // set close to true
                }
            }
            catch(Exception err)
            {
                Utils.DisplayEVRELOROfficeError(_parentDialog, err.Message);
            }
        }

        /// <summary>
        /// Returns the first pa node found in this order: a pa under the first user_answer that has
        /// one (skipped when prompt reuse is on); a pa with ia="1"; then, only with reuse off, a pa
        /// with ip="1" and finally a pa with isd="1". Returns null when nothing matches, or after
        /// logging any error.
        /// </summary>
        internal XmlNode GetAnswerNode()
        {
            XmlNode _answerNode = null;

            try
            {
                if ( ! _promptReuse )
                {
                    // look for user specified answer
                    XmlNodeList _userAnswerNodes = _promptRootNode.SelectNodes("./mi/pif/user_answers/user_answer");
                    if ( _userAnswerNodes != null )
                    {
                        // Stops at the first user_answer containing a pa child; later user answers
                        // are ignored.
                        for (int i = 0; i < _userAnswerNodes.Count && _answerNode == null; i++)
                        {
                            XmlNode _userAnswerNode = _userAnswerNodes.Item(i);
                            _answerNode = _userAnswerNode.SelectSingleNode("./pa");
                        }
                    }
                }

                // look for report system prompt answer
                if ( _answerNode == null )
                {
                    _answerNode = _promptRootNode.SelectSingleNode("./mi/pif/pa[@ia=\"1\"]");
                }

                // As a result, the ip and isd fallbacks below are reached only while prompt reuse
                // is off.
                if ( _answerNode == null && _promptReuse ) // no answer node when prompt reuse is turned on and no answer was set
                {
                    return null;
                }

                // look for last answer entered by the user
                if ( _answerNode == null )
                {
                    _answerNode = _promptRootNode.SelectSingleNode("./mi/pif/pa[@ip=\"1\"]");
                }

                // look for default prompt answer
                if ( _answerNode == null )
                {
                    _answerNode = _promptRootNode.SelectSingleNode("./mi/pif/pa[@isd=\"1\"]");
                }

                return _answerNode;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Prompt", "Error", "BelraBex.Prompt.GetAnswerNode",
					"Failed to find the default answer node: " + e.Message);

                return null;
            }
        }

        /// <summary>
        /// Fetches elements for the attribute from the document, RS document or report source,
        /// chosen by the flags with the document flag checked first. It passes startIndex, count
        /// and the restrictions through unchanged. This prompt is passed along, and null goes in
        /// the last argument, where the drill calls pass _parentDialog.
        /// </summary>
        public PromptElementInfos GetPromptElements(PromptAttributeInfo attribute, MozartAddIn.EVRELORWebServices.MWSElementRestriction[] elementRestrictions, string restrictions, int startIndex, int count)
        {
            PromptElementInfos elements = null;

            if ( _isDocumentPrompt )
            {
                elements = Kernel.GetDocumentPromptElements(_project, _reportID, _reportName, _messageID, _promptKey, attribute, elementRestrictions, restrictions, startIndex, count, this, null);
            }
            else if ( _isRSDocumentPrompt )
            {
                elements = Kernel.GetRSDocumentPromptElements(_project, _reportID, _reportName, _messageID, _promptKey, attribute, elementRestrictions, restrictions, startIndex, count, this, null);
            }
            else
            {
                elements = Kernel.GetReportPromptElements(_project, _reportID, _reportName, _messageID, _promptKey, attribute, elementRestrictions, restrictions, startIndex, count, this, null);
            }

            return elements;
        }

        /// <summary>
        /// Out-parameter overload that sends null element restrictions and otherwise forwards its
        /// arguments unchanged.
        /// </summary>
        public void GetPromptElements(PromptAttributeInfo attribute, string restrictions, int startIndex, int count, out PromptElementInfos elements)
        {
            elements = GetPromptElements(attribute, null, restrictions, startIndex, count);
        }

        /// <summary>
        /// Same three-way dispatch as GetPromptElements, but it starts from fromElements and also
        /// forwards the object instance and _parentDialog to the Kernel drill call.
        /// </summary>
        internal PromptElementInfos DrillPromptElement(PromptElementInfos fromElements, PromptAttributeInfo attribute, string restrictions, int startIndex, int count)
        {
            PromptElementInfos elements = null;

            if ( _isDocumentPrompt )
            {
                elements = Kernel.DrillDocumentPromptElement(_project, _reportID, _reportName, _messageID, _promptKey, fromElements, attribute, restrictions, startIndex, count, this, _objectInstance, _parentDialog);
            }
            else if ( _isRSDocumentPrompt )
            {
                elements = Kernel.DrillRSDocumentPromptElement(_project, _reportID, _reportName, _messageID, _promptKey, fromElements, attribute, restrictions, startIndex, count, this, _objectInstance, _parentDialog);
            }
            else
            {
                elements = Kernel.DrillReportPromptElement(_project, _reportID, _reportName, _messageID, _promptKey, fromElements, attribute, restrictions, startIndex, count, this, _objectInstance, _parentDialog);
            }

            return elements;
        }

        /// <summary>
        /// Gets the answer text from the handler chosen by PromptType. The four scalar types read
        /// PromptSimple.Answer directly; date, object/element, dimty, metric/custom/constant and
        /// SAP expression types call GetAnswerString on their handler. Any other type falls to
        /// default and yields string.Empty.
        /// </summary>
        internal string GetPromptAnswerString()
        {
            string _promptAnswerString = string.Empty;

            switch(_promptType)
            {
                case EnumMOIPromptType.MOIPromptTypeDouble:
                case EnumMOIPromptType.MOIPromptTypeLong:
                case EnumMOIPromptType.MOIPromptTypeString:
                case EnumMOIPromptType.MOIPromptTypeBigDecimal:
                    _promptAnswerString = _simplePrompt.Answer; 
                    break;

                case EnumMOIPromptType.MOIPromptTypeDate:
                    _promptAnswerString = _dateTimePrompt.GetAnswerString();
                    break;

                case EnumMOIPromptType.MOIPromptTypeObject:
                case EnumMOIPromptType.MOIPromptTypeElement:
                    _promptAnswerString = _objectPrompt.GetAnswerString();
                    break;

                case EnumMOIPromptType.MOIPromptTypeDimty:
                    _promptAnswerString = _levelPrompt.GetAnswerString();
                    break;

                // Metric, custom and constant prompts are all answered through the hierarchy
                // handler.
                case EnumMOIPromptType.MOIPromptTypeMetric: 
                case EnumMOIPromptType.MOIPromptTypeCustom:
                case EnumMOIPromptType.MOIPromptTypeConstant:
                    _promptAnswerString = _hierarchyPrompt.GetAnswerString();
                    break;

                case EnumMOIPromptType.MOIPromptTypeSAPExpression:
                    _promptAnswerString = _SAPExpressionPrompt.GetAnswerString();
                    break;

                default:
                    break;
            }
            return _promptAnswerString;
        }

        /// <summary>
        /// Builds the status text for the selected personal answer. When not saving on execution,
        /// restriction 1 gives MOZ_ACCESS_DELETE and any other value gives the do-not-save text.
        /// When saving, restriction -1 gives a message containing the answer name, chosen by
        /// whether it has a GUID; other values give the generic save message with an empty
        /// argument.
        /// </summary>
        internal string GetPromptPersonalAnswerString()
        {
            string _personalAnswerString = string.Empty;
            if ( SelectedPromptAnswer == null )
            {
                return _personalAnswerString;	
            }

            if ( SelectedPromptAnswer.SaveOnExecution )
            {
                if ( SavedAnswersRestriction == -1 )
                {
                    if ( SelectedPromptAnswer.GUID != null && SelectedPromptAnswer.GUID.Length > 0 )
                    {
                        _personalAnswerString = Utils.GetEVRELOROfficeString("MOZ_PERSONAL_ANSWERS_SAVE", new object[1]{SelectedPromptAnswer.Name});
                    }
                    else
                    {
                        _personalAnswerString = Utils.GetEVRELOROfficeString("MOZ_PERSONAL_ANSWERS_SAVE_NEW", new object[1]{SelectedPromptAnswer.Name});
                    }
                }
                else
                {
                    _personalAnswerString = Utils.GetEVRELOROfficeString("MOZ_PERSONAL_ANSWER_SAVE", new object[1]{string.Empty});
                }

                // A default reuse setting appends a space and a further text. Example: saving an
                // answer named X with restriction -1, no GUID and DefaultAndClose yields the
                // save-new text for X, a space, then the default-autoclose text.
                if ( SelectedPromptAnswer.Reuse == EnumPromptAnswerReuse.PromptAnswerReuseDefaultAndClose )
                {
                    _personalAnswerString += " " + Utils.GetEVRELOROfficeString("MOZ_PERSONAL_ANSWERS_DEFAULT_AUTOCLOSE", new object[0]);
                }
                else if ( SelectedPromptAnswer.Reuse == EnumPromptAnswerReuse.PromptAnswerReuseDefault )
                {
                    _personalAnswerString += " " + Utils.GetEVRELOROfficeString("MOZ_PERSONAL_ANSWERS_DEFAULT", new object[0]);
                }

            }
            else
            {
                if ( SavedAnswersRestriction == 1 )
                {
                    _personalAnswerString = Utils.GetEVRELOROfficeString("MOZ_ACCESS_DELETE", new object[0]);
                }
                else
                {
                    _personalAnswerString = Utils.GetEVRELOROfficeString("MOZ_PERSONAL_ANSWERS_DO_NOT_SAVE", new object[0]);
                }
            }

            return _personalAnswerString;
        }

        /// <summary>
        /// Pushes answerNode into the handler chosen by PromptType, using the same type grouping as
        /// GetPromptAnswerString. Scalar types copy the node's InnerText into PromptSimple.Answer,
        /// and the hierarchy-based types also receive promptRootNode. answerNode is dereferenced or
        /// handed on for every listed type and must not be null.
        /// </summary>
        internal void ResetDefaultAnswer(XmlNode answerNode, XmlNode promptRootNode)
        {
            switch(_promptType)
            {
                case EnumMOIPromptType.MOIPromptTypeDouble:
                case EnumMOIPromptType.MOIPromptTypeLong:
                case EnumMOIPromptType.MOIPromptTypeString:
                case EnumMOIPromptType.MOIPromptTypeBigDecimal:
                    _simplePrompt.Answer = answerNode.InnerText;
                    break;

                case EnumMOIPromptType.MOIPromptTypeDate:
                    _dateTimePrompt.SetDefaultAnswer(answerNode);
                    break;

                case EnumMOIPromptType.MOIPromptTypeObject:
                case EnumMOIPromptType.MOIPromptTypeElement:
                    _objectPrompt.ResetDefaultAnswer(answerNode);
                    break;

                case EnumMOIPromptType.MOIPromptTypeDimty:
                    _levelPrompt.ResetDefaultAnswer(answerNode);
                    break;

                case EnumMOIPromptType.MOIPromptTypeMetric:
                case EnumMOIPromptType.MOIPromptTypeCustom: 
                case EnumMOIPromptType.MOIPromptTypeConstant:
                    _hierarchyPrompt.ResetDefaultAnswer(answerNode, promptRootNode);
                    break;

                case EnumMOIPromptType.MOIPromptTypeSAPExpression:
                    _SAPExpressionPrompt.ResetDefaultAnswer(answerNode);
                    break;

                default:
                    break;
            }
        }

        internal static bool IsSearchTypeValid(PromptAttributeInfo attribute, ref string restrictions)
        {
            bool _bIsRestrictionValid = false;
            bool _bIsRestrictionNumeric = false;

            if (restrictions.Length > 0)
            {
                for (int i=0; i<attribute.AvailableQualifiers.Count && !_bIsRestrictionValid; i++)
                {
                    // DataType holds the enum's integer value as text, so it is parsed before the
                    // cast; a non-numeric DataType throws here, outside the per-case try blocks,
                    // and the exception reaches the caller.
                    int type = Convert.ToInt32(attribute.AvailableQualifiers.Item(i).DataType);
                    EnumXmlDataType rtype = (EnumXmlDataType)type;
                    switch (rtype)
                    {
                        case EnumXmlDataType.DATA_TYPE_INTEGER:
                        case EnumXmlDataType.DATA_TYPE_UNSIGNED:
                        case EnumXmlDataType.DATA_TYPE_NUMERIC:
                        case EnumXmlDataType.DATA_TYPE_DECIMAL:
                        case EnumXmlDataType.DATA_TYPE_REAL:
                        case EnumXmlDataType.DATA_TYPE_DOUBLE:
                        case EnumXmlDataType.DATA_TYPE_FLOAT:
                        case EnumXmlDataType.DATA_TYPE_SHORT:
                        case EnumXmlDataType.DATA_TYPE_LONG:
                        case EnumXmlDataType.DATA_TYPE_BIG_DECIMAL:

                            _bIsRestrictionNumeric = true;

                            try
                            {
                                double dtestValue = Convert.ToDouble(restrictions);
                                _bIsRestrictionValid = true;
                            }
                            catch (Exception e)
                            {
								Logger.WriteLogEntry("Prompt", "Error", "BelraBex.Prompt.IsSearchTypeValid", e.Message);
                            }
                            break;
                        case EnumXmlDataType.DATA_TYPE_DATE:
                            try
                            {
                                DateTime dtdtestValue = Convert.ToDateTime(restrictions);
                                // The loop stops on the first success, so the first qualifier that
                                // parses decides how restrictions is reformatted: short date here,
                                // short time (t) or general short date/time (g) below, all in the
                                // current culture.
                                restrictions = dtdtestValue.ToString("d");
                                _bIsRestrictionValid = true;
                            }
                            catch (Exception e)
                            {
								Logger.WriteLogEntry("Prompt", "Error", "BelraBex.Prompt.IsSearchTypeValid", e.Message);
                            }
                            break;
                        case EnumXmlDataType.DATA_TYPE_TIME:
                            try
                            {
                                DateTime dttestValue = Convert.ToDateTime(restrictions);
                                restrictions = dttestValue.ToString("t");
                                _bIsRestrictionValid = true;
                            }
                            catch (Exception e)
                            {
								Logger.WriteLogEntry("Prompt", "Error", "BelraBex.Prompt.IsSearchTypeValid", e.Message);                            
							}
                            break;
                        case EnumXmlDataType.DATA_TYPE_TIMESTAMP:
                            try
                            {
                                DateTime dttestValue = Convert.ToDateTime(restrictions);
                                restrictions = dttestValue.ToString("g");
                                _bIsRestrictionValid = true;
                            }
                            catch (Exception e)
                            {
								Logger.WriteLogEntry("Prompt", "Error", "BelraBex.Prompt.IsSearchTypeValid", e.Message);
                            }
                            break;
                        // Qualifier types outside the numeric and date groups, such as
                        // DATA_TYPE_CHAR, accept any text and end the loop.
                        default:
                            _bIsRestrictionValid = true;
                            break;
                    }
                }
            }
            else
            {
                _bIsRestrictionValid = true;
            }

            // Picks the numeric message if any numeric qualifier was tried, otherwise the date
            // message. This overload takes no owner window because the static method has no
            // _parentDialog.
            if (! _bIsRestrictionValid)
            {
                if (_bIsRestrictionNumeric)
                {
                    Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_FILTER_NUMERIC_TYPE_ERROR", new object[1]{attribute.DisplayName}));
                }
                else {
                    Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_FILTER_DATE_TYPE_ERROR", new object[1]{attribute.DisplayName}));
                }
            }

            return _bIsRestrictionValid;
        }

        /// <summary>
        /// Maps a form base data type code to the string form of an EnumXmlDataType value: 1
        /// timestamp, 2 integer, 3 char, 8 date, 9 time, 11 big decimal. Any other code, null
        /// included, is logged and mapped to integer, so the result is never null. Example: 11
        /// returns ((int)DATA_TYPE_BIG_DECIMAL).ToString(), while 5 logs and returns the integer
        /// code.
        /// </summary>
        internal static string ConvertBaseDataToDataType(string formDataType)
        {
            if (formDataType == "1")
            {
                return ((int)EnumXmlDataType.DATA_TYPE_TIMESTAMP).ToString();
            }
            else if (formDataType == "2") // Integer
            {
                return ((int)EnumXmlDataType.DATA_TYPE_INTEGER).ToString();
            }
            else if (formDataType == "3")
            {
                return ((int)EnumXmlDataType.DATA_TYPE_CHAR).ToString();
            }
            else if (formDataType == "8") // Date
            {
                return ((int)EnumXmlDataType.DATA_TYPE_DATE).ToString();
            }
            else if (formDataType == "9")
            {
                return ((int)EnumXmlDataType.DATA_TYPE_TIME).ToString();
            }
            else if (formDataType == "11") // Big Decimal
            {
                return ((int)EnumXmlDataType.DATA_TYPE_BIG_DECIMAL).ToString();
            }
            else
            {
            	Logger.WriteLogEntry("Prompt", "Error", "BelraBex.Prompt.ConvertBaseDataToDataType",
					"Internal error: Invalid form data type '" + formDataType + "'");

                return ((int)EnumXmlDataType.DATA_TYPE_INTEGER).ToString();
            }
        }

        /// <summary>
        /// Compares against the same string forms that ConvertBaseDataToDataType returns. Only
        /// integer and big decimal count as numeric, so timestamp, or another numeric enum value
        /// such as DATA_TYPE_DOUBLE, returns false.
        /// </summary>
        internal static bool IsNumericDataType(string dataType)
        {
            if (dataType == ((int)EnumXmlDataType.DATA_TYPE_INTEGER).ToString()
                || dataType == ((int)EnumXmlDataType.DATA_TYPE_BIG_DECIMAL).ToString()
            )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only DATA_TYPE_DATE matches; the time and timestamp strings return false.
        /// </summary>
        internal static bool IsDateDataType(string dataType)
        {
            if (dataType == ((int)EnumXmlDataType.DATA_TYPE_DATE).ToString())
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Backing field for PromptReuse, read by GetAnswerNode. It defaults to false, so user
        /// answers are considered unless it is set.
        /// </summary>
        private bool _promptReuse;

    }
    #endregion

    #region Prompts
    
    /// <summary>
    /// Represents a collection of <b>Prompt</b> objects.  Corresponds to CallaVia's <b>IMOIPrompts</b> object.
    /// </summary>
    /// <remarks>Index is a 0 based index.  If you refer to an item outside the bounds, an exception will be thrown.</remarks>
    [GuidAttribute("1DF0F81D-015E-4deb-96C5-ACBB88B5DCAD")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Prompts: CollectionBase, IMOIPrompts
    {
        #region public properties
        /// <summary>
        /// Gets a <b>Prompt</b> by index.
        /// </summary>
        public Prompt Item(int index)
        {
            return (Prompt)List[index];
        }

        /// <summary>
        /// Gets a <b>Prompt</b> by index. 
        /// </summary>
        /// <param name="index">The prompt index.</param>
        /// <param name="prompt">A variable of type <b>Prompt</b> to hold the object.</param>
        public void Item(int index, out Prompt prompt)
        {
            prompt = Item(index);
        }
        #endregion
        
        #region private methods

        /// <summary>
        /// No null or duplicate check, so the same Prompt can be added more than once.
        /// </summary>
        internal void Add(Prompt prompt)
        {
            List.Add(prompt);
        }

        /// <summary>
        /// An out-of-range index is ignored silently instead of throwing, unlike Item.
        /// </summary>
        internal void Remove(int index)
        {
            if (index <= Count - 1 && index >= 0)
            {
                List.RemoveAt(index);
            }
        }

        #endregion
    }
    #endregion

    #region PromptAnswer

    /// <summary>
    /// Holds one prompt's answer. PromptXML is a fragment that
    /// PromptAnswers.GenerateAnswerXMLString concatenates verbatim inside the answer document.
    /// </summary>
    [GuidAttribute("A6C38273-C0FD-45e8-915D-1EF28B3D1369")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PromptAnswer: IMOIPromptAnswer
    {
        private string _promptID;
        private string _promptName;
        private string _promptXML;
        private string _promptDisplayAnswer;

        #region constructor

        internal PromptAnswer ()
        {
        }
        #endregion

        #region public properties

        public string PromptID
        {
            get {return _promptID;}
            set {_promptID = value;}
        }

        public string PromptName
        {
            get {return _promptName;}
            set {_promptName = value;}
        }

        public string PromptXML
        {
            get {return _promptXML;}
            set {_promptXML = value;}
        }

        public string PromptDisplayAnswer
        {
            get {return _promptDisplayAnswer;}
            set {_promptDisplayAnswer = value;}
        }
        #endregion
    }
    #endregion

    #region PromptAnswers
    /// <summary>
    /// Represents a collection of <b>PromptAnswer</b> objects.  Corresponds to CallaVia's <b>IMOIPromptAnswers</b> object.
    /// </summary>
    [GuidAttribute("EF7311B3-A6B4-4cf7-9BA5-57140B141C27")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PromptAnswers: IMOIPromptAnswers
    {
        /// <summary>
        /// Keyed by a caller-supplied string. Hashtable keeps no insertion order, so the positions
        /// used by ItemAt and RemoveAt follow its internal order and may shift after any Add or
        /// Remove.
        /// </summary>
        private Hashtable _promptAnswers;

        #region constructor
        public PromptAnswers()
        {
            _promptAnswers = new Hashtable();
        }
        #endregion

        #region public methods
        /// <summary>
        /// Adds a <b>PromptAnswer</b> object to the <b>PromptAnswers</b> collection.
        /// </summary>
        /// <param name="key">The key to attribute to the new <b>PromptAnswer</b> object.</param>
        /// <param name="promptAnswer">The <b>PromptAnswer</b> object to add.</param>
        public void Add(string key, PromptAnswer promptAnswer)
        {
            // Hashtable.Add throws ArgumentException for a key already present and
            // ArgumentNullException for a null key.
            _promptAnswers.Add(key, promptAnswer);
        }

        /// <summary>
        /// Gets a <b>PromptAnswer</b> from the <b>PromptAnswers</b> collection based on its key.
        /// </summary>
        /// <param name="key">The key that identifies the <b>PromptAnswer</b> object to retrieve.</param>
        public PromptAnswer Item(string key)
        {
            // Returns null for a missing key rather than throwing.
            return (PromptAnswer)_promptAnswers[key];
        }

        /// <summary>
        /// Gets a <b>PromptAnswer</b> from the <b>PromptAnswers</b> collection based on its index.
        /// </summary>
        /// <param name="index">The index of the <b>PromptAnswer</b> object to retrieve.</param>
        public PromptAnswer Item(int index)
        {
            PromptAnswer _promptAnswer;
            ItemAt(index, out _promptAnswer);
            return _promptAnswer;
        }

        /// <summary>
        /// Gets a <b>PromptAnswer</b> from the <b>PromptAnswers</b> collection based on its key.
        /// </summary>
        /// <param name="key">The key that identifies the <b>PromptAnswer</b> object to retrieve.</param>
        /// <param name="thePromptAnswer">The <b>PromptAnswer</b> to return.</param>
        public void Item(string key, out PromptAnswer thePromptAnswer)
        {
            thePromptAnswer = (PromptAnswer)_promptAnswers[key];
        }

        /// <summary>
        /// Gets a <b>PromptAnswer</b> from the <b>PromptAnswers</b> collection based on its index.
        /// </summary>
        /// <param name="index">The index of the <b>PromptAnswer</b> object to retrieve.</param>
        /// <param name="thePromptAnswer">The <b>PromptAnswer</b> to return.</param>
        public void ItemAt(int index, out PromptAnswer thePromptAnswer)
        {
            // Walks the value enumerator index+1 steps, so lookup cost grows with index. Example:
            // index 2 calls MoveNext three times and returns the third value in enumeration order.
            // An out-of-range index yields null instead of an exception.
            IEnumerator _enumerator = CollectionEnumerator();
            if (index < 0 || index > (_promptAnswers.Count - 1))
            {
                thePromptAnswer = null;
                return;
            }
            _enumerator.MoveNext();
            for ( int i = 0; i < index; i++)
            {
                _enumerator.MoveNext();
            }
            thePromptAnswer = (PromptAnswer) _enumerator.Current;
        }

        internal IEnumerator CollectionEnumerator()
        {
            return _promptAnswers.Values.GetEnumerator();
        }

        /// <summary>
        /// Removes a <b>PromptAnswer</b> from the <b>PromptAnswers</b> collection based on its key.
        /// </summary>
        /// <param name="key">The key that identifies the <b>PromptAnswer</b> object to remove.</param>
        public void Remove(string key)
        {
            _promptAnswers.Remove(key);
        }

        /// <summary>
        /// Removes a <b>PromptAnswer</b> from the <b>PromptAnswers</b> collection based on its index.
        /// </summary>
        /// <param name="index">The index of the <b>PromptAnswer</b> object to remove.</param>
        public void RemoveAt(int index)
        {
            // Same bounds rule as ItemAt, but an out-of-range index does nothing.
            if (index <= Count - 1 && index >= 0)
            {
                IEnumerator _enumerator = CollectionEnumerator();
                _enumerator.MoveNext();
                for ( int i = 0; i < index; i++)
                {
                    _enumerator.MoveNext();
                }
                // Removes by the found answer's PromptID, which relies on entries having been
                // added with their PromptID as key; Hashtable.Remove does nothing for a key it
                // does not hold.
                _promptAnswers.Remove(((PromptAnswer) _enumerator.Current).PromptID);    
            }
        }

        /// <summary>
        /// Empties out the <b>PromptAnswers</b> collection.
        /// </summary>
        public void Clear()
        {
            _promptAnswers.Clear();
        }
        #endregion

        #region public properties
        /// <summary>
        /// Gets the number of items in the collection.
        /// </summary>
        public int Count
        {
            get {return _promptAnswers.Count;}
        }
        #endregion
        
        /// <summary>
        /// Concatenates every answer's PromptXML inside
        /// &lt;mi&gt;&lt;in&gt;...&lt;/in&gt;&lt;/mi&gt; in hashtable enumeration order, without
        /// escaping. An empty collection gives &lt;mi&gt;&lt;in&gt;&lt;/in&gt;&lt;/mi&gt;, and a
        /// null PromptXML adds nothing. Any exception during enumeration returns string.Empty
        /// instead of a partial document.
        /// </summary>
        public string GenerateAnswerXMLString()
        {
            string _xml = "<mi><in>";
            try
            {
                IEnumerator _enumerator = CollectionEnumerator();
                while (_enumerator.MoveNext())
                {
                    PromptAnswer _promptAnswer = (PromptAnswer) _enumerator.Current;
                    _xml += _promptAnswer.PromptXML;
                }
                _xml += "</in></mi>";
            }
            catch
            {
                return string.Empty;
            }
            return _xml;
        }
    }
    #endregion
}
