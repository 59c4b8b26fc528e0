/*
 * Abstract base for report elements shown in Office documents. It holds a GUID identity, bit-flag
 * state, display settings, displayed pages and the executed ObjectInstance, and leaves loading,
 * prompting, refreshing and the individual XML pieces to derived classes. BuildXML is a template
 * method: it stitches the derived main, report-info, connection, update and query-string nodes
 * together with guid, rank and display-status attributes, and can add the pages. Refresh, display,
 * delete and persist requests go to Kernel.ApplicationAssistant, mostly wrapped in one-element
 * collections, and results are read back from the ObjectInstance status. The property get/save
 * helpers build a BlockLocation for this element and log failures instead of throwing.
 */
using System;
using System.Xml;
using MozartAddIn;
using System.Runtime.InteropServices;


namespace BelraBex
{
    /// <summary>
    /// Base Class For All displayed Objects in Excel and Word
    /// </summary>
    [Guid("966E0196-349E-414c-9374-EF9424C9386A")]
    [ClassInterface(ClassInterfaceType.None)]
    public abstract class ReportingElement : System.Attribute, IMOIReportingElement
    {
        /// <summary>
        /// Each element starts with a fresh random GUID. ReportingElements uses its N-format string
        /// as the dictionary key, so ResetGUID or SetGuid changes the element's identity there.
        /// </summary>
        protected System.Guid _guid = System.Guid.NewGuid();


        protected bool _hasPageBy = false;
        /// <summary>
        /// There is no setter here. When either element has this flag set, MatchingPersistence
        /// compares report identity fields instead of GUIDs.
        /// </summary>
        protected bool _comparePersistenceOld = false;
        /// <summary>
        /// Holds EnumReportingElementState values combined as bit flags; Refreshing and
        /// UpdatingPersistence each test one bit of it.
        /// </summary>
        protected int _state = (int)EnumReportingElementState.DISPLAYED;
        protected DisplaySettings _displaySettings;
        protected EnumDisplayStatus _displayStatus = EnumDisplayStatus.DISPLAY_STATUS_FULL;
        protected OfficeAdapters.ExportInformation _exportInfo = new OfficeAdapters.ExportInformation();
        protected string _lastUpdateTime = String.Empty;
        protected string _originalUpdateTime = String.Empty;
        /// <summary>
        /// Not initialized here. PageCount, BuildXML with buildPages true, and the Excel property
        /// helpers all dereference it, so it must be set first.
        /// </summary>
        protected OfficeAdapters.Pages _pages;
        /// <summary>
        /// Null until assigned. PDFFileName and MessageID check for null, but GetPDFResults,
        /// GetPrompts, Cancel, RefreshDisplay and RefreshReportDisplayPrompts dereference it
        /// directly.
        /// </summary>
        protected ObjectInstance _objectInstance = null;

        protected bool _explicitGuid = false;
		protected bool _hasPrompts = false;

        /// <summary>
        /// Written out as the rank attribute by BuildXML; the enum below names 0 as lowest and 1 as
        /// highest.
        /// </summary>
        protected int _rank = 0;

      
        // "0" for lowest rank.  "1"  for highest rank
        private enum EnumReportRank
        {

            HIGHEST = 1,
            LOWEST = 0,
        }

        protected const string NO_GUID_PERSISTED = "00000000-0000-0000-0000-000000000000";

        #region Microsoft Office Object Access CODE
        /// <summary>
        /// Abstract Function that loads a report element from an XML file
        /// </summary>
        /// <param name="xml">Path and filename to an xml file</param>
        /// <returns>True:  Load was successfull</returns>
        public abstract bool LoadFromXML(string xml);
        public abstract void AnswerPrompt(ref BelraBex.Prompts prompts, out EnumMOIErrorStatus status);
        public abstract void GetReportResults(out EnumMOIErrorStatus status);
        public abstract void DisplayDefaultInExcel(out EnumMOIErrorStatus status);

        public abstract void RefreshReport(bool showProgress, bool changeCurrentLocation, bool runAsync, bool noCache, bool rePrompt, out EnumMOIErrorStatus status);

        internal abstract bool PersistTo(OfficeAdapters.PersistenceManager persistMgr);
        internal abstract bool RemovePersistenceFrom(OfficeAdapters.PersistenceManager persistMgr);

        protected abstract XmlNode BuildMainNode(XmlDocument theDOM);
        protected abstract XmlNode BuildReportInfoNode(XmlDocument theDOM);
        protected abstract void BuildDisplaySettings(XmlNode mainNode);
        protected abstract XmlNode BuildConnectInfoNode(XmlDocument theDOM);
        protected abstract XmlNode BuildUpdateInfoNode(XmlDocument theDOM);
        protected abstract XmlNode BuildQueryStringNode(XmlDocument theDOM);
        internal abstract bool Refresh(bool noCache, bool rePrompt);

        public abstract string GetPromptAnswerXMLString();

        #endregion Microsot Office Accessor CODE
        
        /// <summary>
        /// Returns the GUID as a string
        /// </summary>
        public string Guid
        {
            // The N format gives 32 hexadecimal digits without hyphens. This string is the
            // dictionary key in ReportingElements.
            get {return _guid.ToString("N");}
        }



        /// <summary>
        /// Resets the GUID to a new GUID.
        /// </summary>
        public void ResetGUID()
        {
            // A collection that stored this element under its previous Guid string keeps that old
            // key after a reset.
            _guid = System.Guid.NewGuid();
        }

        #region IMOIReportingElement implementation
       
        /// <summary>
        /// Microsoft Office version of the Instance of the report that was executed
        /// </summary>
        public ObjectInstance ObjectInstance
        {
            get
            {
                return _objectInstance;
            }
            set
            {
                _objectInstance = value;
            }
        }
        #endregion
        
        public int State
        {
            get { return _state; }
            set { _state = value; }
        }

		public int PageCount
		{
			get { return _pages.Count; }
		}

        public bool Refreshing
        {
			// Masks out the REFRESHING bit, so the result is true whatever other bits are set, for
			// example when the state combines DISPLAYED and REFRESHING.
			get { return (_state & (int)EnumReportingElementState.REFRESHING) == (int)EnumReportingElementState.REFRESHING; }
		}
		public bool UpdatingPersistence
		{
			get { return (_state & (int)EnumReportingElementState.UPDATING_PERISTENCE) == (int)EnumReportingElementState.UPDATING_PERISTENCE; }
		}
        /// <summary>
        /// This base version always reports success. ReportingElements.Add with merge therefore
        /// keeps the stored element and drops the incoming one, unless an override returns false.
        /// </summary>
        public virtual bool MergeData(ReportingElement incomingElement)
        {
            return true;
       }

        internal OfficeAdapters.Pages DisplayedPages
        {
            get { return _pages; }
        }
       
        /// <summary>
        /// Load an arbitrary PersistedSavedPromptAnswers from an xml node.
        /// </summary>
        /// <param name="reportInfoNode">the xml node</param>
        /// <returns>PersistedSavedPromptAnswers</returns>
        internal PersistedSavedPromptAnswers LoadSavedPromptAnswer(XmlNode reportInfoNode)
        {
            // Selects ri/ans under the given node, then each pan child. Each answer is keyed by
            // its pk attribute, with aid stored as its GUID. Returns null when there is no ans
            // node or no pan children.
            PersistedSavedPromptAnswers savedPromptAnswer = null;
            try
            {
                string savedPromptAnswerPath = "ri/ans";
                XmlNode savedPromptAnswers = reportInfoNode.SelectSingleNode(savedPromptAnswerPath);
                if (savedPromptAnswers != null)
                {
                    savedPromptAnswerPath = "pan";
                    XmlNodeList savedPromptAnswerNodes = savedPromptAnswers.SelectNodes(savedPromptAnswerPath);
                    if (savedPromptAnswerNodes != null && savedPromptAnswerNodes.Count > 0)
                    {
                        savedPromptAnswer = new PersistedSavedPromptAnswers();
                        for (int i = 0; i < savedPromptAnswerNodes.Count; i++)
                        {
                            XmlNode savedPromptAnswerNode = savedPromptAnswerNodes.Item(i);
                            PersistedSavedPromptAnswer persistedSavedPromptAnswer = new PersistedSavedPromptAnswer();

                            // A missing pk or aid attribute makes GetNamedItem return null. The
                            // resulting exception is logged and the whole result becomes null,
                            // discarding answers already read.
                            persistedSavedPromptAnswer.PromptKey = savedPromptAnswerNode.Attributes.GetNamedItem("pk").InnerText;
                            persistedSavedPromptAnswer.GUID = savedPromptAnswerNode.Attributes.GetNamedItem("aid").InnerText;
                            savedPromptAnswer.Add(persistedSavedPromptAnswer.PromptKey, persistedSavedPromptAnswer);
                        }
                    }
                }
                return savedPromptAnswer;

            }
            catch (System.Exception ex)
            {
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportingElement.LoadSavedPromptAnswer", ex.ToString());
                return null;
            }
        }

        #region Base Class Properties

        #region Properties Available at the BaseReport Level

        /// <summary>
        /// This overridable property returns the Object ID for the ReportingElement
        /// </summary>
        public virtual string ObjectID
		{
			// At this level there is no object ID or name, so both answer with an empty string.
			get { return String.Empty; }
		}

        /// <summary>
        /// This overridable property returns the Object Name for the ReportingElement
        /// </summary>
        public virtual string Name
		{
			get { return String.Empty; }
		}

		#endregion

		#endregion
        #region Properties

        /// <summary>
        /// Given a GUID, this function sets the element GUID to this GUID.
        /// </summary>
        /// <param name="guidString">Given GUID in string form</param>
        protected void SetGuid(string guidString)
        {
            // Throws if guidString is null or not in a GUID format. Any accepted format is stored,
            // and Guid then reports it in N form.
            _guid = new System.Guid(guidString);
        }

        /// <summary>
        /// This function is used to get the file name of the pdf that is downloaded
        /// for the reporting element.
        /// </summary>
        /// <param name="status">status of the execution</param>
        /// <returns>file name of the downloaded pdf file</returns>
        public string GetPDFResults(out EnumMOIErrorStatus status)
        {
            // Only a completed execution is converted. The instance is switched to PDF before
            // GetReportResults fetches the results, so the file name is read afterwards. For any
            // other status the method returns an empty string while status still says MOISuccess.
            status = EnumMOIErrorStatus.MOISuccess;
            string strPdfFileName = "";
            if (_objectInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
            {
                _objectInstance.PresentAs = EnumPresentAs.PRESENTAS_PDF;
                _objectInstance.DataRepresentation = EnumMOIExecutionType.MOIPDF;
                GetReportResults(out status);
                strPdfFileName = _objectInstance.PDFFileName;
            }
            return strPdfFileName;
        }

        public void GetPrompts(out Prompts prompts)
        {
            prompts = _objectInstance.Prompts;
		}

        public void Persist()
        {
            // Persistence is handled entirely by the application assistant, which receives this
            // element.
            Kernel.ApplicationAssistant.Persist(this);
        }
        /// <summary>
        /// Cancels an execution in a background thread
        /// </summary>
        public void Cancel()
        {
            _objectInstance.Cancel();
        }

        internal virtual bool ClearDisplay(OfficeAdapters.AdapterDisplay.DisplayEVRELORData displayHelper, bool clearAll)
        {
            return true;
        }

        internal virtual DisplaySettings DisplaySettings
        {
            get { return _displaySettings; }
            set { _displaySettings = value; }
        }

        internal virtual EnumDisplayStatus DisplayStatus
        {
            get { return _displayStatus; }
            set { _displayStatus = value; }
        }

        internal virtual bool HasPrompts
        {
            get { return _hasPrompts; }
            set { _hasPrompts = value; }
        }

        internal virtual OfficeAdapters.ExportInformation ExportInfo
        {
            get { return _exportInfo; }
            set { _exportInfo = value; }
        }
        #endregion
        #region Properties Available only after a report was refreshed

        /// <summary>
        /// This property returns the file name of the resulting pdf after an execution
        /// </summary>
		public string PDFFileName
		{
			get
			{
				if (_objectInstance != null)
					return _objectInstance.PDFFileName;
				else
					return String.Empty;
			}
		}
		#endregion

        internal string LastUpdateTime
        {
            get { return _lastUpdateTime; }
            set { _lastUpdateTime = value; }
        }
        /// <summary>
        /// MessageID for Intelligence Server
        /// </summary>
        public string MessageID
        {
            get
            {
                if (_objectInstance != null)
                    return _objectInstance.MessageID;
                return "";

            }
        }
        internal string OriginalUpdateTime
        {
            get { return _originalUpdateTime; }
            set { _originalUpdateTime = value; }
        }

        public void GetReportLocation(out ReportLocation reportLocation)
        {
            // Returns this element typed as ReportLocation when it is one, otherwise null;
            // GetRSLocation below does the same for RSLocation.
            if (this is ReportLocation)
            {
                reportLocation = (ReportLocation)this;
                return;
            }
            reportLocation = null;

        }
        public void GetRSLocation(out RSLocation rsLocation)
        {
            if (this is RSLocation)
            {
                rsLocation = (RSLocation)this;
                return;
            }
            rsLocation = null;
        }
        public void  GetDisplaySettings(out DisplaySettings displaySettings)
        {
            displaySettings = _displaySettings;
        }






        internal bool ComparePersistenceOld
        {
            get { return _comparePersistenceOld; }
        
        }
		#region Build XML for Self methods
        /// <summary>
        /// At this level nothing is extracted: it returns false and leaves modifiedList untouched.
        /// </summary>
        public virtual bool ExtractReportInformationFromFile(string xmlFileName, ref System.Collections.Generic.List<BelraBex.DetailsItem> modifiedList)
        {
            return false;
        }
		/// <summary>
		/// Returns the query string of the element; empty at this level
		/// </summary>
		public virtual string QueryString
		{
			get
			{
				return String.Empty;
			}
		}

		/// <summary>
		/// Build the XML node for this object.  This is the parent method, the method
		/// must be overridden by subclasses to provided a method to build the XML 
		/// node for a report
		/// </summary>
		/// <param name="theDOM">xml document to hold the xml node</param>
		/// <param name="buildPages">true if the XML node should include page information</param>
		/// <returns>XML version of node</returns>
        internal virtual XmlNode BuildXML(XmlDocument theDOM, bool buildPages)
		{
			// All BuildXML Methods for ReportingElements are similar;  There is a
			// main node that is subclass dependent.  All but the Grid+Chart(default)
			// nodes contain a child node to describe what MOI uses for each element,
			// a child node for CallaVia report information, and pages.
			// The main node is subclass dependent
			// The MOI Info child node is common for all elements and is build in the
			// ReportingElement base Class
			// The report info child node is subclass dependent
			// The pages child node is common for all elements and is build in the
			// ReportingElement base Class
            XmlNode resultNode = BuildMainNode(theDOM);
            // The guid, rank and ds attributes all go on the main node. ds is the display status
            // written as its integer value.
            XmlAttribute attribute = theDOM.CreateAttribute("guid");
			attribute.Value = this.Guid;
			resultNode.Attributes.Append(attribute);

			attribute = theDOM.CreateAttribute("rank");
			attribute.Value = _rank.ToString();
			resultNode.Attributes.Append(attribute);

			attribute = theDOM.CreateAttribute("ds");
			attribute.Value = ((int)_displayStatus).ToString();
			resultNode.Attributes.Append(attribute);

            // Connection info, update info and the optional query string become children of the
            // report-info node, not the main node, and are appended in that order.
            XmlNode reportInfoNode = BuildReportInfoNode(theDOM);
			resultNode.AppendChild(reportInfoNode);

            XmlNode connectInfoNode = BuildConnectInfoNode(theDOM);
			reportInfoNode.AppendChild(connectInfoNode);

            XmlNode updateInfoNode = BuildUpdateInfoNode(theDOM);
			reportInfoNode.AppendChild(updateInfoNode);

            XmlNode queryStringNode = BuildQueryStringNode(theDOM);
            // A null query-string node is skipped, so the element is written without one.
            if (queryStringNode != null)
            {
                reportInfoNode.AppendChild(queryStringNode);
            }

				// Display settings go onto the main node after the report info and before any
				// pages.
				BuildDisplaySettings(resultNode);

			// _pages must be set when buildPages is true.
			if (buildPages)
            {
                XmlNode pagesNode = _pages.BuildXML(theDOM, true);
                resultNode.AppendChild(pagesNode);
            }

			return resultNode;
		}

		/// <summary>
		/// Builds the node in the parent's owning document, which AppendChild requires, and adds it
		/// as the parent's last child. An XmlDocument passed as the parent has a null
		/// OwnerDocument.
		/// </summary>
		internal virtual void BuildXML(XmlNode parentXMLNode, bool buildPages)
		{
			XmlDocument theDOM;
			XmlNode newXMLNode;

            theDOM = parentXMLNode.OwnerDocument;
			newXMLNode = BuildXML(theDOM, buildPages);
			parentXMLNode.AppendChild(newXMLNode);
		}
  
		#endregion
        internal virtual bool IsChart()
        {
            return false;
        }

        public void RefreshReportDisplayPrompts(bool showProgress, bool displayPrompts, bool changeCurrentLocation, bool runAsync, bool noCache, bool rePrompt, out Prompts prompts, out EnumMOIErrorStatus status)
        {
            prompts = null;
            status = EnumMOIErrorStatus.MOIError;
            // Refreshes only this element, through a one-element collection added without merging.
            ReportingElements reportLocationColl = new ReportingElements();
            reportLocationColl.Add(this, false);
            bool returnValue = Kernel.ApplicationAssistant.RefreshLocations(reportLocationColl, 
                                           showProgress,
                                           displayPrompts,
                                           changeCurrentLocation,
                                           runAsync,
                                           noCache, rePrompt);
             // The instance status is checked before the assistant's return value. Pending prompts
             // therefore win: prompts come back with MOIPromptAnswerRequired even when the refresh
             // call returned true. Otherwise true maps to MOISuccess and false to
             // MOIErrorExecutingReport.
             if (_objectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
            {
                prompts = _objectInstance.Prompts;
                status = EnumMOIErrorStatus.MOIPromptAnswerRequired;
            }
             else if (returnValue == true)
            {
                status = EnumMOIErrorStatus.MOISuccess;
            }
            else
            {
                status = EnumMOIErrorStatus.MOIErrorExecutingReport;
            }
             return;
        }

        ///<summary>
        /// This function refreshes the display of a report element and returns a status MOISuccess
		/// This should be called when you retrieve the location from the active workbook and want to update
		/// the style of that report element
        ///</summary>
        ///<param name="status">One of BelraBex.MisciEnumerations.EnumMOIErrorStatus</param>
        public void RefreshDisplay(out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOISuccess;
			bool returnValue = false;

			// The checks run in sequence and later ones overwrite earlier ones. For example, a
			// null assistant with a cancelled instance yields MOIExecutionCancelled, not
			// MOIApplicationNotInitialized.
			if (Kernel.ApplicationAssistant == null)
            {
                status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
            }

            if (_objectInstance.Status == EnumProcessStatus.ERROR_DURING_EXECUTION)
            {
                status = EnumMOIErrorStatus.MOIErrorExecutingReport;
            }
            
            if (_objectInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
            {
                status = EnumMOIErrorStatus.MOIPromptAnswerRequired;
            }
            
            if (_objectInstance.Status == EnumProcessStatus.CANCEL_DURING_EXECUTION)
            {
                status = EnumMOIErrorStatus.MOIExecutionCancelled;
            }

            // Runs only if no check above set an error. Any other unfinished status, such as still
            // executing, is reported as MOIReportStillExecuting.
            if (status == EnumMOIErrorStatus.MOISuccess && _objectInstance.Status != EnumProcessStatus.EXECUTION_COMPLETE)
            {
                status = EnumMOIErrorStatus.MOIReportStillExecuting;
            }

            if (status == EnumMOIErrorStatus.MOISuccess)
            {
                try
                {
                    // DISPLAYING is set before the display call. The final status is written
                    // afterwards only if it is still COMPLETE or DISPLAYING, so a status changed
                    // during display is left alone.
                    _objectInstance.Status = EnumProcessStatus.DISPLAYING;

                    // Only ReportLocation and RSLocation are displayed. Any other derived type
                    // leaves returnValue false and ends as ERROR_DURING_DISPLAY with
                    // MOIDisplayError.
                    if (this is ReportLocation)
					{
					    returnValue = Kernel.ApplicationAssistant.DisplayRefreshed((ReportLocation)this);
					}
					else if(this is RSLocation)
					{
						returnValue = Kernel.ApplicationAssistant.DisplayRefreshed((RSLocation)this);
					}

                    if (_objectInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE || _objectInstance.Status == EnumProcessStatus.DISPLAYING)
                    {
                        if (returnValue)
                        {
                            _objectInstance.Status = EnumProcessStatus.DISPLAY_COMPLETE;
                        }
                        else
                        {
                            _objectInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                        	status = EnumMOIErrorStatus.MOIDisplayError;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Only the message is logged, and the display is reported as failed.
                    Logger.WriteLogEntry("Execution", "Error", "BelraBex.ReportingElement.RefreshDisplay", ex.Message);
                    _objectInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                    status = EnumMOIErrorStatus.MOIDisplayError;
                }
                finally
                {
                    // The message ID is released after every display attempt, successful or not.
                    // It is not released when an earlier check prevented the display.
                    _objectInstance.ReleaseMessageID();
                }
            }

        }

        public void Delete(bool deletePersistence)
		{
            ReportingElements reportLocationColl = new ReportingElements();
		    reportLocationColl.Add(this, false);
            // deletePersistence chooses between deleting the location through the assistant and
            // only clearing it; both paths use a one-element collection added without merging.
            if (deletePersistence)
            {
                Kernel.ApplicationAssistant.DeleteLocations(reportLocationColl, false);
            }
            else
            {
                Kernel.ApplicationAssistant.ClearLocations(reportLocationColl, false);
            }

		}
        public void GetReportProperties(out ReportProperties reportProperties)
        {
            // A new properties object is always returned. If building the block location or
            // populating it fails, the error is logged and the object keeps whatever was filled
            // before the failure.
            reportProperties = new ReportProperties();
            try
            {
                OfficeAdapters.BlockLocation reportBlockLocation;
                // Uses page 0 and second index 0; only the Excel variants take a page argument.
                reportBlockLocation = new OfficeAdapters.BlockLocation(this, 0, 0);
                reportProperties.PopulateReportProperties(reportBlockLocation);
            }
            catch(System.Exception ex)
            {
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportElement.GetExcelReportProperties", "Failed to retrieve report properties: " + ex.ToString());
            }

        }
        public void SaveReportProperties(ReportProperties reportProperties)
        {
            try
            {
                OfficeAdapters.BlockLocation reportBlockLocation;

                reportBlockLocation = new OfficeAdapters.BlockLocation(this, 0, 0);
                reportProperties.SaveReportProperties(this, reportBlockLocation.PresentationInformation);
            }
            catch (System.Exception ex)
            {
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportElement.SaveReportProperties", "Failed to save the report properties: " + ex.ToString());
            }

        }
        public void GetExcelReportProperties(int pageIndex, out ExcelReportProperties reportProperties)
        {
            reportProperties = new ExcelReportProperties();
            try
            {
                // An index at or past the page count falls back to page 0; for example, index 3
                // with 2 displayed pages uses page 0. Negative indexes pass through unchanged.
                if (pageIndex >= this.DisplayedPages.Count)
                {
                    // so previewing the report does not override the last page being displayed                    
                    pageIndex = 0;//set to the first page
                }

                OfficeAdapters.BlockLocation cellRangeLocPresentInfo = new OfficeAdapters.BlockLocation(this, pageIndex, 0);
                reportProperties.PopulateReportProperties(cellRangeLocPresentInfo);
            }
            catch (System.Exception ex)
            {
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportElement.GetExcelReportProperties", "Failed to retrieve report properties: " + ex.ToString());
            }

        }
        public void SaveExcelReportProperties(int pageIndex, ExcelReportProperties reportProperties)
        {
            try
            {
                // Applies the same fallback as GetExcelReportProperties, so loading and saving
                // address the same page for a given index.
                if (pageIndex >= this.DisplayedPages.Count)
                {
                    // so previewing the report does not override the last page being displayed                    
                    pageIndex = 0;//set to the first page
                }

                OfficeAdapters.BlockLocation cellRangeLocPresentInfo = new OfficeAdapters.BlockLocation(this, pageIndex, 0);
                reportProperties.SaveReportProperties(this, cellRangeLocPresentInfo.PresentationInformation);
            }
            catch (System.Exception ex)
            {
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportElement.SaveExcelReportProperties", "Failed to save the report properties: " + ex.ToString());
            }

        }


        public void GetPowerPointReportProperties(out PowerPointReportProperties reportProperties)
        {
            // Same pattern as GetReportProperties but fills the PowerPoint-specific properties
            // type; the Word pair below follows it as well.
            reportProperties = new PowerPointReportProperties();
            try
            {
                OfficeAdapters.BlockLocation reportBlockLocation;
                reportBlockLocation = new OfficeAdapters.BlockLocation(this, 0, 0);
                reportProperties.PopulateReportProperties(reportBlockLocation);
            }
            catch(System.Exception ex)
            {
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportElement.GetPowerPointReportProperties", "Failed to retrieve report properties: " + ex.ToString());
            }

        }
        public void SavePowerPointReportProperties(PowerPointReportProperties reportProperties)
        {
            try
            {
                OfficeAdapters.BlockLocation reportBlockLocation;

                reportBlockLocation = new OfficeAdapters.BlockLocation(this, 0, 0);
                reportProperties.SaveReportProperties(this, reportBlockLocation.PresentationInformation);
            }
            catch (System.Exception ex)
            {
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportElement.SavePowerPointReportProperties", "Failed to save the report properties: " + ex.ToString());
            }

        }
        public void GetWordReportProperties(out WordReportProperties reportProperties)
        {
            reportProperties = new WordReportProperties();
            try
            {
                OfficeAdapters.BlockLocation reportBlockLocation;
                reportBlockLocation = new OfficeAdapters.BlockLocation(this, 0, 0);
                reportProperties.PopulateReportProperties(reportBlockLocation);
            }
            catch(System.Exception ex)
            {
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportElement.GetWordReportProperties", "Failed to retrieve report properties: " + ex.ToString());
            }

        }
        public void SaveWordReportProperties(WordReportProperties reportProperties)
        {
            try
            {
                OfficeAdapters.BlockLocation reportBlockLocation;

                reportBlockLocation = new OfficeAdapters.BlockLocation(this, 0, 0);
                reportProperties.SaveReportProperties(this, reportBlockLocation.PresentationInformation);
            }
            catch (System.Exception ex)
            {
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportElement.SaveWordReportProperties", "Failed to save the report properties: " + ex.ToString());
            }

        }



        internal static bool MatchingPersistence(ReportingElement location1, ReportingElement location2)
        {
            // GUIDs are compared case-insensitively when neither element uses old-style
            // comparison. Otherwise the elements match only when object ID, last update time,
            // project source name and server (both case-insensitive), project name
            // (case-sensitive) and presentation all agree. That path requires ObjectInstance, its
            // project and DisplaySettings on both elements.
            if (!location1.ComparePersistenceOld && !location2.ComparePersistenceOld)
            {
                return (location1.Guid.ToLower() == location2.Guid.ToLower());
            }
            if (location1.ObjectInstance.ObjectID == location2.ObjectInstance.ObjectID
                && location1.LastUpdateTime == location2.LastUpdateTime
                && location1.ObjectInstance.Project.ProjectSource.ProjectSourceName.ToLower() == location2.ObjectInstance.Project.ProjectSource.ProjectSourceName.ToLower()
                && location1.ObjectInstance.Project.ProjectSource.ServerName.ToLower() == location2.ObjectInstance.Project.ProjectSource.ServerName.ToLower()
                && location1.ObjectInstance.Project.ProjectName == location2.ObjectInstance.Project.ProjectName && location1.DisplaySettings.PresentAs == location2.DisplaySettings.PresentAs)
            {
                return true;
            }
            return false;

        }


        public static RSLocation CastRS(ReportingElement re)
        {
            // A failed cast is caught and turned into null; a null argument also returns null,
            // because casting a null reference succeeds.
            try
            {
                RSLocation castRS = (RSLocation)re;
                return castRS;
            }
            catch
            {
                return null;
            }
        }
        public static BelraBex.ReportLocation CastReport(ReportingElement re)
        {
           
            // Same null-on-failure cast as CastRS, for ReportLocation.
            try
            {
                ReportLocation castReport = (ReportLocation)re;
                return castReport;
            }
            catch
            {
                return null;
            }
        }

		#region Properties


        public bool HasPageBy
        {
            get { return _hasPageBy; } 
            set { _hasPageBy = value; }
        }

		public bool ExplicitGuid
		{
			get { return _explicitGuid; }
			set { _explicitGuid = value; }
		}
        public int Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
		#endregion


    }
}
