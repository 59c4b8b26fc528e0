namespace MozartAddIn.EVRELORWebServices {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using Microsoft.Web.Services3;
    using System.Xml.Serialization;
    using static BelraBex.Kernel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MSTRWSSoap", Namespace="http://microstrategy.com/webservices/v1_0")]
    public class MSTRWS : Microsoft.Web.Services3.WebServicesClientProtocol {

        private MWSSoapHeader mWSSoapHeaderValueField;

        private System.Threading.SendOrPostCallback GetVisualizationListsOperationCompleted;

        private System.Threading.SendOrPostCallback GetDMXMetricFunctionPropertiesOperationCompleted;

        private System.Threading.SendOrPostCallback GetReportAnnotationsOperationCompleted;

        private System.Threading.SendOrPostCallback GetRSDocumentAnnotationsOperationCompleted;

        private System.Threading.SendOrPostCallback SetReportAnnotationsOperationCompleted;

        private System.Threading.SendOrPostCallback SetRSDocumentAnnotationsOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserPreferencesOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectPropertiesOperationCompleted;

        private System.Threading.SendOrPostCallback GetMWSIdentityOperationCompleted;

        private System.Threading.SendOrPostCallback GetMWSOfficeInstallInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetMWSInfoPropertiesOperationCompleted;

        private System.Threading.SendOrPostCallback GetMWSFunctionalityPropertiesOperationCompleted;

        private System.Threading.SendOrPostCallback GetMWSPropertiesOperationCompleted;

        private System.Threading.SendOrPostCallback ChangeUserPasswordOperationCompleted;

        private System.Threading.SendOrPostCallback ConnectOperationCompleted;

        private System.Threading.SendOrPostCallback ConnectToProjectOperationCompleted;

        private System.Threading.SendOrPostCallback DisconnectOperationCompleted;

        private System.Threading.SendOrPostCallback GetProjectSourcesOperationCompleted;

        private System.Threading.SendOrPostCallback GetProjectsOperationCompleted;

        private System.Threading.SendOrPostCallback GetContentsOperationCompleted;

        private System.Threading.SendOrPostCallback ExecuteIncrementalBrowseOperationCompleted;

        private System.Threading.SendOrPostCallback GetIncrementalBrowseResultsOperationCompleted;

        private System.Threading.SendOrPostCallback CancelBrowseOperationCompleted;

        private System.Threading.SendOrPostCallback GetHistoryOperationCompleted;

        private System.Threading.SendOrPostCallback ManipulateUserAnswerOperationCompleted;

        private System.Threading.SendOrPostCallback RenameHistoryListMessageOperationCompleted;

        private System.Threading.SendOrPostCallback ModifyHistoryListMessagesOperationCompleted;

        private System.Threading.SendOrPostCallback ExecuteReportOperationCompleted;

        private System.Threading.SendOrPostCallback SimpleExecuteReportOperationCompleted;

        private System.Threading.SendOrPostCallback SimpleGetReportResultsOperationCompleted;

        private System.Threading.SendOrPostCallback SimpleExecuteRSDocumentOperationCompleted;

        private System.Threading.SendOrPostCallback SimpleGetRSDocumentResultsOperationCompleted;

        private System.Threading.SendOrPostCallback ExecuteDocumentOperationCompleted;

        private System.Threading.SendOrPostCallback GetReportResultsOperationCompleted;

        private System.Threading.SendOrPostCallback CancelDocumentOperationCompleted;

        private System.Threading.SendOrPostCallback CancelReportOperationCompleted;

        private System.Threading.SendOrPostCallback GetDocumentResultsOperationCompleted;

        private System.Threading.SendOrPostCallback GetHierarchyAttributesOperationCompleted;

        private System.Threading.SendOrPostCallback GetAttributeChildrenOperationCompleted;

        private System.Threading.SendOrPostCallback GetAttributeParentsOperationCompleted;

        private System.Threading.SendOrPostCallback GetAttributeElementsOperationCompleted;

        private System.Threading.SendOrPostCallback GetReportPromptElementsOperationCompleted;

        private System.Threading.SendOrPostCallback GetDocumentPromptElementsOperationCompleted;

        private System.Threading.SendOrPostCallback GetRSDocumentPromptElementsOperationCompleted;

        private System.Threading.SendOrPostCallback DrillReportPromptElementOperationCompleted;

        private System.Threading.SendOrPostCallback DrillDocumentPromptElementOperationCompleted;

        private System.Threading.SendOrPostCallback DrillRSDocumentPromptElementOperationCompleted;

        private System.Threading.SendOrPostCallback ExecuteRSDocumentOperationCompleted;

        private System.Threading.SendOrPostCallback GetRSDocumentResultsOperationCompleted;

        private System.Threading.SendOrPostCallback CancelRSDocumentOperationCompleted;

        private System.Threading.SendOrPostCallback GetProjectFolderOperationCompleted;

        private System.Threading.SendOrPostCallback GetResourcesOperationCompleted;

        private System.Threading.SendOrPostCallback TestServiceOperationCompleted;

        private System.Threading.SendOrPostCallback EstablishTrustOperationCompleted;

        private System.Threading.SendOrPostCallback IsSessionValidOperationCompleted;

        private System.Threading.SendOrPostCallback TrustRelationshipExistsOperationCompleted;

        private System.Threading.SendOrPostCallback CreateFolderOperationCompleted;

        private System.Threading.SendOrPostCallback CreateShortcutsOperationCompleted;

        private System.Threading.SendOrPostCallback CopyObjectsOperationCompleted;

        private System.Threading.SendOrPostCallback MoveObjectsOperationCompleted;

        private System.Threading.SendOrPostCallback RenameObjectOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteObjectsOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public MSTRWS() {
            if (ConfigOptions.WebServicesURL != null && ConfigOptions.WebServicesURL.Length > 0) {
                this.Url = ConfigOptions.WebServicesURL;
            }
            else {
                this.Url = "http://localhost/MicroStrategyWS/mstrws.asmx";
            }
            base.Credentials = System.Net.CredentialCache.DefaultCredentials;
            RequireMtom = true;
        }

        private static System.Version _httpVersion = System.Net.HttpVersion.Version10;

        private static bool _keepAlive = true;

        public System.Version HTTPVersion {
            get {
                return _httpVersion;
            }
            set {
                _httpVersion = value;
            }
        }
        public bool KeepAlive {
            get {
                return _keepAlive;
            }
            set {
                _keepAlive = value;
            }
        }

        protected override System.Net.WebRequest GetWebRequest(System.Uri uri)
        {
            try
            {
                System.Net.WebRequest webRequest = base.GetWebRequest(uri);
                System.Net.HttpWebRequest httpWebRequest = webRequest as System.Net.HttpWebRequest;
                if (null == httpWebRequest)
                {
                    return webRequest;
                }
                httpWebRequest.ProtocolVersion = this.HTTPVersion;
                httpWebRequest.KeepAlive = KeepAlive;
                return webRequest;
            }
            catch
            {
                return base.GetWebRequest(uri);
            }
        }

        /// <remarks/>
        public MWSSoapHeader MWSSoapHeaderValue {
            get {
                return this.mWSSoapHeaderValueField;
            }
            set {
                this.mWSSoapHeaderValueField = value;
            }
        }

        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
        public event GetVisualizationListsCompletedEventHandler GetVisualizationListsCompleted;

        /// <remarks/>
        public event GetDMXMetricFunctionPropertiesCompletedEventHandler GetDMXMetricFunctionPropertiesCompleted;

        /// <remarks/>
        public event GetReportAnnotationsCompletedEventHandler GetReportAnnotationsCompleted;

        /// <remarks/>
        public event GetRSDocumentAnnotationsCompletedEventHandler GetRSDocumentAnnotationsCompleted;

        /// <remarks/>
        public event SetReportAnnotationsCompletedEventHandler SetReportAnnotationsCompleted;

        /// <remarks/>
        public event SetRSDocumentAnnotationsCompletedEventHandler SetRSDocumentAnnotationsCompleted;

        /// <remarks/>
        public event GetUserPreferencesCompletedEventHandler GetUserPreferencesCompleted;

        /// <remarks/>
        public event GetObjectPropertiesCompletedEventHandler GetObjectPropertiesCompleted;

        /// <remarks/>
        public event GetMWSIdentityCompletedEventHandler GetMWSIdentityCompleted;

        /// <remarks/>
        public event GetMWSOfficeInstallInfoCompletedEventHandler GetMWSOfficeInstallInfoCompleted;

        /// <remarks/>
        public event GetMWSInfoPropertiesCompletedEventHandler GetMWSInfoPropertiesCompleted;

        /// <remarks/>
        public event GetMWSFunctionalityPropertiesCompletedEventHandler GetMWSFunctionalityPropertiesCompleted;

        /// <remarks/>
        public event GetMWSPropertiesCompletedEventHandler GetMWSPropertiesCompleted;

        /// <remarks/>
        public event ChangeUserPasswordCompletedEventHandler ChangeUserPasswordCompleted;

        /// <remarks/>
        public event ConnectCompletedEventHandler ConnectCompleted;

        /// <remarks/>
        public event ConnectToProjectCompletedEventHandler ConnectToProjectCompleted;

        /// <remarks/>
        public event DisconnectCompletedEventHandler DisconnectCompleted;

        /// <remarks/>
        public event GetProjectSourcesCompletedEventHandler GetProjectSourcesCompleted;

        /// <remarks/>
        public event GetProjectsCompletedEventHandler GetProjectsCompleted;

        /// <remarks/>
        public event GetContentsCompletedEventHandler GetContentsCompleted;

        /// <remarks/>
        public event ExecuteIncrementalBrowseCompletedEventHandler ExecuteIncrementalBrowseCompleted;

        /// <remarks/>
        public event GetIncrementalBrowseResultsCompletedEventHandler GetIncrementalBrowseResultsCompleted;

        /// <remarks/>
        public event CancelBrowseCompletedEventHandler CancelBrowseCompleted;

        /// <remarks/>
        public event GetHistoryCompletedEventHandler GetHistoryCompleted;

        /// <remarks/>
        public event ManipulateUserAnswerCompletedEventHandler ManipulateUserAnswerCompleted;

        /// <remarks/>
        public event RenameHistoryListMessageCompletedEventHandler RenameHistoryListMessageCompleted;

        /// <remarks/>
        public event ModifyHistoryListMessagesCompletedEventHandler ModifyHistoryListMessagesCompleted;

        /// <remarks/>
        public event ExecuteReportCompletedEventHandler ExecuteReportCompleted;

        /// <remarks/>
        public event SimpleExecuteReportCompletedEventHandler SimpleExecuteReportCompleted;

        /// <remarks/>
        public event SimpleGetReportResultsCompletedEventHandler SimpleGetReportResultsCompleted;

        /// <remarks/>
        public event SimpleExecuteRSDocumentCompletedEventHandler SimpleExecuteRSDocumentCompleted;

        /// <remarks/>
        public event SimpleGetRSDocumentResultsCompletedEventHandler SimpleGetRSDocumentResultsCompleted;

        /// <remarks/>
        public event ExecuteDocumentCompletedEventHandler ExecuteDocumentCompleted;

        /// <remarks/>
        public event GetReportResultsCompletedEventHandler GetReportResultsCompleted;

        /// <remarks/>
        public event CancelDocumentCompletedEventHandler CancelDocumentCompleted;

        /// <remarks/>
        public event CancelReportCompletedEventHandler CancelReportCompleted;

        /// <remarks/>
        public event GetDocumentResultsCompletedEventHandler GetDocumentResultsCompleted;

        /// <remarks/>
        public event GetHierarchyAttributesCompletedEventHandler GetHierarchyAttributesCompleted;

        /// <remarks/>
        public event GetAttributeChildrenCompletedEventHandler GetAttributeChildrenCompleted;

        /// <remarks/>
        public event GetAttributeParentsCompletedEventHandler GetAttributeParentsCompleted;

        /// <remarks/>
        public event GetAttributeElementsCompletedEventHandler GetAttributeElementsCompleted;

        /// <remarks/>
        public event GetReportPromptElementsCompletedEventHandler GetReportPromptElementsCompleted;

        /// <remarks/>
        public event GetDocumentPromptElementsCompletedEventHandler GetDocumentPromptElementsCompleted;

        /// <remarks/>
        public event GetRSDocumentPromptElementsCompletedEventHandler GetRSDocumentPromptElementsCompleted;

        /// <remarks/>
        public event DrillReportPromptElementCompletedEventHandler DrillReportPromptElementCompleted;

        /// <remarks/>
        public event DrillDocumentPromptElementCompletedEventHandler DrillDocumentPromptElementCompleted;

        /// <remarks/>
        public event DrillRSDocumentPromptElementCompletedEventHandler DrillRSDocumentPromptElementCompleted;

        /// <remarks/>
        public event ExecuteRSDocumentCompletedEventHandler ExecuteRSDocumentCompleted;

        /// <remarks/>
        public event GetRSDocumentResultsCompletedEventHandler GetRSDocumentResultsCompleted;

        /// <remarks/>
        public event CancelRSDocumentCompletedEventHandler CancelRSDocumentCompleted;

        /// <remarks/>
        public event GetProjectFolderCompletedEventHandler GetProjectFolderCompleted;

        /// <remarks/>
        public event GetResourcesCompletedEventHandler GetResourcesCompleted;

        /// <remarks/>
        public event TestServiceCompletedEventHandler TestServiceCompleted;

        /// <remarks/>
        public event EstablishTrustCompletedEventHandler EstablishTrustCompleted;

        /// <remarks/>
        public event IsSessionValidCompletedEventHandler IsSessionValidCompleted;

        /// <remarks/>
        public event TrustRelationshipExistsCompletedEventHandler TrustRelationshipExistsCompleted;

        /// <remarks/>
        public event CreateFolderCompletedEventHandler CreateFolderCompleted;

        /// <remarks/>
        public event CreateShortcutsCompletedEventHandler CreateShortcutsCompleted;

        /// <remarks/>
        public event CopyObjectsCompletedEventHandler CopyObjectsCompleted;

        /// <remarks/>
        public event MoveObjectsCompletedEventHandler MoveObjectsCompleted;

        /// <remarks/>
        public event RenameObjectCompletedEventHandler RenameObjectCompleted;

        /// <remarks/>
        public event DeleteObjectsCompletedEventHandler DeleteObjectsCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetVisualizationLists", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSVisualizationList[] GetVisualizationLists(MWSConnectInfo cInfo, int viewMode) {
            object[] results = this.Invoke("GetVisualizationLists", new object[] {
                        cInfo,
                        viewMode});
            return ((MWSVisualizationList[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetVisualizationLists(MWSConnectInfo cInfo, int viewMode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetVisualizationLists", new object[] {
                        cInfo,
                        viewMode}, callback, asyncState);
        }

        /// <remarks/>
        public MWSVisualizationList[] EndGetVisualizationLists(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSVisualizationList[])(results[0]));
        }

        /// <remarks/>
        public void GetVisualizationListsAsync(MWSConnectInfo cInfo, int viewMode) {
            this.GetVisualizationListsAsync(cInfo, viewMode, null);
        }

        /// <remarks/>
        public void GetVisualizationListsAsync(MWSConnectInfo cInfo, int viewMode, object userState) {
            if ((this.GetVisualizationListsOperationCompleted == null)) {
                this.GetVisualizationListsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVisualizationListsOperationCompleted);
            }
            this.InvokeAsync("GetVisualizationLists", new object[] {
                        cInfo,
                        viewMode}, this.GetVisualizationListsOperationCompleted, userState);
        }

        private void OnGetVisualizationListsOperationCompleted(object arg) {
            if ((this.GetVisualizationListsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVisualizationListsCompleted(this, new GetVisualizationListsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetDMXMetricFunctionProperties", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSObjectInfoProperty[] GetDMXMetricFunctionProperties(MWSConnectInfo cInfo, string dmxMetricObjID) {
            object[] results = this.Invoke("GetDMXMetricFunctionProperties", new object[] {
                        cInfo,
                        dmxMetricObjID});
            return ((MWSObjectInfoProperty[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetDMXMetricFunctionProperties(MWSConnectInfo cInfo, string dmxMetricObjID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDMXMetricFunctionProperties", new object[] {
                        cInfo,
                        dmxMetricObjID}, callback, asyncState);
        }

        /// <remarks/>
        public MWSObjectInfoProperty[] EndGetDMXMetricFunctionProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSObjectInfoProperty[])(results[0]));
        }

        /// <remarks/>
        public void GetDMXMetricFunctionPropertiesAsync(MWSConnectInfo cInfo, string dmxMetricObjID) {
            this.GetDMXMetricFunctionPropertiesAsync(cInfo, dmxMetricObjID, null);
        }

        /// <remarks/>
        public void GetDMXMetricFunctionPropertiesAsync(MWSConnectInfo cInfo, string dmxMetricObjID, object userState) {
            if ((this.GetDMXMetricFunctionPropertiesOperationCompleted == null)) {
                this.GetDMXMetricFunctionPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDMXMetricFunctionPropertiesOperationCompleted);
            }
            this.InvokeAsync("GetDMXMetricFunctionProperties", new object[] {
                        cInfo,
                        dmxMetricObjID}, this.GetDMXMetricFunctionPropertiesOperationCompleted, userState);
        }

        private void OnGetDMXMetricFunctionPropertiesOperationCompleted(object arg) {
            if ((this.GetDMXMetricFunctionPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDMXMetricFunctionPropertiesCompleted(this, new GetDMXMetricFunctionPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetReportAnnotations", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetReportAnnotations(MWSConnectInfo cInfo, string reportObjID) {
            object[] results = this.Invoke("GetReportAnnotations", new object[] {
                        cInfo,
                        reportObjID});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetReportAnnotations(MWSConnectInfo cInfo, string reportObjID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReportAnnotations", new object[] {
                        cInfo,
                        reportObjID}, callback, asyncState);
        }

        /// <remarks/>
        public string EndGetReportAnnotations(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void GetReportAnnotationsAsync(MWSConnectInfo cInfo, string reportObjID) {
            this.GetReportAnnotationsAsync(cInfo, reportObjID, null);
        }

        /// <remarks/>
        public void GetReportAnnotationsAsync(MWSConnectInfo cInfo, string reportObjID, object userState) {
            if ((this.GetReportAnnotationsOperationCompleted == null)) {
                this.GetReportAnnotationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportAnnotationsOperationCompleted);
            }
            this.InvokeAsync("GetReportAnnotations", new object[] {
                        cInfo,
                        reportObjID}, this.GetReportAnnotationsOperationCompleted, userState);
        }

        private void OnGetReportAnnotationsOperationCompleted(object arg) {
            if ((this.GetReportAnnotationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReportAnnotationsCompleted(this, new GetReportAnnotationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetRSDocumentAnnotations", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRSDocumentAnnotations(MWSConnectInfo cInfo, string rsDocumentObjID) {
            object[] results = this.Invoke("GetRSDocumentAnnotations", new object[] {
                        cInfo,
                        rsDocumentObjID});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetRSDocumentAnnotations(MWSConnectInfo cInfo, string rsDocumentObjID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRSDocumentAnnotations", new object[] {
                        cInfo,
                        rsDocumentObjID}, callback, asyncState);
        }

        /// <remarks/>
        public string EndGetRSDocumentAnnotations(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void GetRSDocumentAnnotationsAsync(MWSConnectInfo cInfo, string rsDocumentObjID) {
            this.GetRSDocumentAnnotationsAsync(cInfo, rsDocumentObjID, null);
        }

        /// <remarks/>
        public void GetRSDocumentAnnotationsAsync(MWSConnectInfo cInfo, string rsDocumentObjID, object userState) {
            if ((this.GetRSDocumentAnnotationsOperationCompleted == null)) {
                this.GetRSDocumentAnnotationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRSDocumentAnnotationsOperationCompleted);
            }
            this.InvokeAsync("GetRSDocumentAnnotations", new object[] {
                        cInfo,
                        rsDocumentObjID}, this.GetRSDocumentAnnotationsOperationCompleted, userState);
        }

        private void OnGetRSDocumentAnnotationsOperationCompleted(object arg) {
            if ((this.GetRSDocumentAnnotationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRSDocumentAnnotationsCompleted(this, new GetRSDocumentAnnotationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/SetReportAnnotations", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetReportAnnotations(MWSConnectInfo cInfo, string reportObjID, string annotations) {
            this.Invoke("SetReportAnnotations", new object[] {
                        cInfo,
                        reportObjID,
                        annotations});
        }

        /// <remarks/>
        public System.IAsyncResult BeginSetReportAnnotations(MWSConnectInfo cInfo, string reportObjID, string annotations, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetReportAnnotations", new object[] {
                        cInfo,
                        reportObjID,
                        annotations}, callback, asyncState);
        }

        /// <remarks/>
        public void EndSetReportAnnotations(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void SetReportAnnotationsAsync(MWSConnectInfo cInfo, string reportObjID, string annotations) {
            this.SetReportAnnotationsAsync(cInfo, reportObjID, annotations, null);
        }

        /// <remarks/>
        public void SetReportAnnotationsAsync(MWSConnectInfo cInfo, string reportObjID, string annotations, object userState) {
            if ((this.SetReportAnnotationsOperationCompleted == null)) {
                this.SetReportAnnotationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetReportAnnotationsOperationCompleted);
            }
            this.InvokeAsync("SetReportAnnotations", new object[] {
                        cInfo,
                        reportObjID,
                        annotations}, this.SetReportAnnotationsOperationCompleted, userState);
        }

        private void OnSetReportAnnotationsOperationCompleted(object arg) {
            if ((this.SetReportAnnotationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetReportAnnotationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/SetRSDocumentAnnotations", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetRSDocumentAnnotations(MWSConnectInfo cInfo, string rsDocumentObjID, string annotations) {
            this.Invoke("SetRSDocumentAnnotations", new object[] {
                        cInfo,
                        rsDocumentObjID,
                        annotations});
        }

        /// <remarks/>
        public System.IAsyncResult BeginSetRSDocumentAnnotations(MWSConnectInfo cInfo, string rsDocumentObjID, string annotations, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetRSDocumentAnnotations", new object[] {
                        cInfo,
                        rsDocumentObjID,
                        annotations}, callback, asyncState);
        }

        /// <remarks/>
        public void EndSetRSDocumentAnnotations(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void SetRSDocumentAnnotationsAsync(MWSConnectInfo cInfo, string rsDocumentObjID, string annotations) {
            this.SetRSDocumentAnnotationsAsync(cInfo, rsDocumentObjID, annotations, null);
        }

        /// <remarks/>
        public void SetRSDocumentAnnotationsAsync(MWSConnectInfo cInfo, string rsDocumentObjID, string annotations, object userState) {
            if ((this.SetRSDocumentAnnotationsOperationCompleted == null)) {
                this.SetRSDocumentAnnotationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetRSDocumentAnnotationsOperationCompleted);
            }
            this.InvokeAsync("SetRSDocumentAnnotations", new object[] {
                        cInfo,
                        rsDocumentObjID,
                        annotations}, this.SetRSDocumentAnnotationsOperationCompleted, userState);
        }

        private void OnSetRSDocumentAnnotationsOperationCompleted(object arg) {
            if ((this.SetRSDocumentAnnotationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetRSDocumentAnnotationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetUserPreferences", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSUserPreference[] GetUserPreferences(MWSConnectInfo cInfo, MWSUserPreference[] preferences) {
            object[] results = this.Invoke("GetUserPreferences", new object[] {
                        cInfo,
                        preferences});
            return ((MWSUserPreference[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetUserPreferences(MWSConnectInfo cInfo, MWSUserPreference[] preferences, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserPreferences", new object[] {
                        cInfo,
                        preferences}, callback, asyncState);
        }

        /// <remarks/>
        public MWSUserPreference[] EndGetUserPreferences(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSUserPreference[])(results[0]));
        }

        /// <remarks/>
        public void GetUserPreferencesAsync(MWSConnectInfo cInfo, MWSUserPreference[] preferences) {
            this.GetUserPreferencesAsync(cInfo, preferences, null);
        }

        /// <remarks/>
        public void GetUserPreferencesAsync(MWSConnectInfo cInfo, MWSUserPreference[] preferences, object userState) {
            if ((this.GetUserPreferencesOperationCompleted == null)) {
                this.GetUserPreferencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserPreferencesOperationCompleted);
            }
            this.InvokeAsync("GetUserPreferences", new object[] {
                        cInfo,
                        preferences}, this.GetUserPreferencesOperationCompleted, userState);
        }

        private void OnGetUserPreferencesOperationCompleted(object arg) {
            if ((this.GetUserPreferencesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserPreferencesCompleted(this, new GetUserPreferencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetObjectProperties", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSObjectInfoPropertySetGroup[] GetObjectProperties(MWSConnectInfo cInfo, MWSObjectInfoPropertySetGroup[] propertyGrps) {
            object[] results = this.Invoke("GetObjectProperties", new object[] {
                        cInfo,
                        propertyGrps});
            return ((MWSObjectInfoPropertySetGroup[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetObjectProperties(MWSConnectInfo cInfo, MWSObjectInfoPropertySetGroup[] propertyGrps, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetObjectProperties", new object[] {
                        cInfo,
                        propertyGrps}, callback, asyncState);
        }

        /// <remarks/>
        public MWSObjectInfoPropertySetGroup[] EndGetObjectProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSObjectInfoPropertySetGroup[])(results[0]));
        }

        /// <remarks/>
        public void GetObjectPropertiesAsync(MWSConnectInfo cInfo, MWSObjectInfoPropertySetGroup[] propertyGrps) {
            this.GetObjectPropertiesAsync(cInfo, propertyGrps, null);
        }

        /// <remarks/>
        public void GetObjectPropertiesAsync(MWSConnectInfo cInfo, MWSObjectInfoPropertySetGroup[] propertyGrps, object userState) {
            if ((this.GetObjectPropertiesOperationCompleted == null)) {
                this.GetObjectPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectPropertiesOperationCompleted);
            }
            this.InvokeAsync("GetObjectProperties", new object[] {
                        cInfo,
                        propertyGrps}, this.GetObjectPropertiesOperationCompleted, userState);
        }

        private void OnGetObjectPropertiesOperationCompleted(object arg) {
            if ((this.GetObjectPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetObjectPropertiesCompleted(this, new GetObjectPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetMWSIdentity", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMWSIdentity() {
            object[] results = this.Invoke("GetMWSIdentity", new object[0]);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetMWSIdentity(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMWSIdentity", new object[0], callback, asyncState);
        }

        /// <remarks/>
        public string EndGetMWSIdentity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void GetMWSIdentityAsync() {
            this.GetMWSIdentityAsync(null);
        }

        /// <remarks/>
        public void GetMWSIdentityAsync(object userState) {
            if ((this.GetMWSIdentityOperationCompleted == null)) {
                this.GetMWSIdentityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMWSIdentityOperationCompleted);
            }
            this.InvokeAsync("GetMWSIdentity", new object[0], this.GetMWSIdentityOperationCompleted, userState);
        }

        private void OnGetMWSIdentityOperationCompleted(object arg) {
            if ((this.GetMWSIdentityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMWSIdentityCompleted(this, new GetMWSIdentityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetMWSOfficeInstallInfo", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSOfficeInstallInfo GetMWSOfficeInstallInfo() {
            object[] results = this.Invoke("GetMWSOfficeInstallInfo", new object[0]);
            return ((MWSOfficeInstallInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetMWSOfficeInstallInfo(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMWSOfficeInstallInfo", new object[0], callback, asyncState);
        }

        /// <remarks/>
        public MWSOfficeInstallInfo EndGetMWSOfficeInstallInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSOfficeInstallInfo)(results[0]));
        }

        /// <remarks/>
        public void GetMWSOfficeInstallInfoAsync() {
            this.GetMWSOfficeInstallInfoAsync(null);
        }

        /// <remarks/>
        public void GetMWSOfficeInstallInfoAsync(object userState) {
            if ((this.GetMWSOfficeInstallInfoOperationCompleted == null)) {
                this.GetMWSOfficeInstallInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMWSOfficeInstallInfoOperationCompleted);
            }
            this.InvokeAsync("GetMWSOfficeInstallInfo", new object[0], this.GetMWSOfficeInstallInfoOperationCompleted, userState);
        }

        private void OnGetMWSOfficeInstallInfoOperationCompleted(object arg) {
            if ((this.GetMWSOfficeInstallInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMWSOfficeInstallInfoCompleted(this, new GetMWSOfficeInstallInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetMWSInfoProperties", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSInfoProperty[] GetMWSInfoProperties(string clientWsdlVersion, string displayLocale) {
            object[] results = this.Invoke("GetMWSInfoProperties", new object[] {
                        clientWsdlVersion,
                        displayLocale});
            return ((MWSInfoProperty[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetMWSInfoProperties(string clientWsdlVersion, string displayLocale, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMWSInfoProperties", new object[] {
                        clientWsdlVersion,
                        displayLocale}, callback, asyncState);
        }

        /// <remarks/>
        public MWSInfoProperty[] EndGetMWSInfoProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSInfoProperty[])(results[0]));
        }

        /// <remarks/>
        public void GetMWSInfoPropertiesAsync(string clientWsdlVersion, string displayLocale) {
            this.GetMWSInfoPropertiesAsync(clientWsdlVersion, displayLocale, null);
        }

        /// <remarks/>
        public void GetMWSInfoPropertiesAsync(string clientWsdlVersion, string displayLocale, object userState) {
            if ((this.GetMWSInfoPropertiesOperationCompleted == null)) {
                this.GetMWSInfoPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMWSInfoPropertiesOperationCompleted);
            }
            this.InvokeAsync("GetMWSInfoProperties", new object[] {
                        clientWsdlVersion,
                        displayLocale}, this.GetMWSInfoPropertiesOperationCompleted, userState);
        }

        private void OnGetMWSInfoPropertiesOperationCompleted(object arg) {
            if ((this.GetMWSInfoPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMWSInfoPropertiesCompleted(this, new GetMWSInfoPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetMWSFunctionalityProperties", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSFunctionalityProperty[] GetMWSFunctionalityProperties(string clientWsdlVersion, string displayLocale) {
            object[] results = this.Invoke("GetMWSFunctionalityProperties", new object[] {
                        clientWsdlVersion,
                        displayLocale});
            return ((MWSFunctionalityProperty[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetMWSFunctionalityProperties(string clientWsdlVersion, string displayLocale, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMWSFunctionalityProperties", new object[] {
                        clientWsdlVersion,
                        displayLocale}, callback, asyncState);
        }

        /// <remarks/>
        public MWSFunctionalityProperty[] EndGetMWSFunctionalityProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSFunctionalityProperty[])(results[0]));
        }

        /// <remarks/>
        public void GetMWSFunctionalityPropertiesAsync(string clientWsdlVersion, string displayLocale) {
            this.GetMWSFunctionalityPropertiesAsync(clientWsdlVersion, displayLocale, null);
        }

        /// <remarks/>
        public void GetMWSFunctionalityPropertiesAsync(string clientWsdlVersion, string displayLocale, object userState) {
            if ((this.GetMWSFunctionalityPropertiesOperationCompleted == null)) {
                this.GetMWSFunctionalityPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMWSFunctionalityPropertiesOperationCompleted);
            }
            this.InvokeAsync("GetMWSFunctionalityProperties", new object[] {
                        clientWsdlVersion,
                        displayLocale}, this.GetMWSFunctionalityPropertiesOperationCompleted, userState);
        }

        private void OnGetMWSFunctionalityPropertiesOperationCompleted(object arg) {
            if ((this.GetMWSFunctionalityPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMWSFunctionalityPropertiesCompleted(this, new GetMWSFunctionalityPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/GetMWSProperties2", RequestElementName="GetMWSProperties2", RequestNamespace="http://microstrategy.com/webservices/", ResponseElementName="GetMWSProperties2Response", ResponseNamespace="http://microstrategy.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetMWSProperties2Result")]
        public MWSProperty[] GetMWSProperties(EnumMWSProperties eProps, MWSConnectProperty[] aConnectProps) {
            object[] results = this.Invoke("GetMWSProperties", new object[] {
                        eProps,
                        aConnectProps});
            return ((MWSProperty[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetMWSProperties(EnumMWSProperties eProps, MWSConnectProperty[] aConnectProps, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMWSProperties", new object[] {
                        eProps,
                        aConnectProps}, callback, asyncState);
        }

        /// <remarks/>
        public MWSProperty[] EndGetMWSProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSProperty[])(results[0]));
        }

        /// <remarks/>
        public void GetMWSPropertiesAsync(EnumMWSProperties eProps, MWSConnectProperty[] aConnectProps) {
            this.GetMWSPropertiesAsync(eProps, aConnectProps, null);
        }

        /// <remarks/>
        public void GetMWSPropertiesAsync(EnumMWSProperties eProps, MWSConnectProperty[] aConnectProps, object userState) {
            if ((this.GetMWSPropertiesOperationCompleted == null)) {
                this.GetMWSPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMWSPropertiesOperationCompleted);
            }
            this.InvokeAsync("GetMWSProperties", new object[] {
                        eProps,
                        aConnectProps}, this.GetMWSPropertiesOperationCompleted, userState);
        }

        private void OnGetMWSPropertiesOperationCompleted(object arg) {
            if ((this.GetMWSPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMWSPropertiesCompleted(this, new GetMWSPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/ChangeUserPassword", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ChangeUserPassword(MWSConnectInfo cInfo, string newPassword) {
            this.Invoke("ChangeUserPassword", new object[] {
                        cInfo,
                        newPassword});
        }

        /// <remarks/>
        public System.IAsyncResult BeginChangeUserPassword(MWSConnectInfo cInfo, string newPassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ChangeUserPassword", new object[] {
                        cInfo,
                        newPassword}, callback, asyncState);
        }

        /// <remarks/>
        public void EndChangeUserPassword(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void ChangeUserPasswordAsync(MWSConnectInfo cInfo, string newPassword) {
            this.ChangeUserPasswordAsync(cInfo, newPassword, null);
        }

        /// <remarks/>
        public void ChangeUserPasswordAsync(MWSConnectInfo cInfo, string newPassword, object userState) {
            if ((this.ChangeUserPasswordOperationCompleted == null)) {
                this.ChangeUserPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeUserPasswordOperationCompleted);
            }
            this.InvokeAsync("ChangeUserPassword", new object[] {
                        cInfo,
                        newPassword}, this.ChangeUserPasswordOperationCompleted, userState);
        }

        private void OnChangeUserPasswordOperationCompleted(object arg) {
            if ((this.ChangeUserPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeUserPasswordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/Connect", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Connect(MWSConnectInfo cInfo) {
            object[] results = this.Invoke("Connect", new object[] {
                        cInfo});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginConnect(MWSConnectInfo cInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Connect", new object[] {
                        cInfo}, callback, asyncState);
        }

        /// <remarks/>
        public string EndConnect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void ConnectAsync(MWSConnectInfo cInfo) {
            this.ConnectAsync(cInfo, null);
        }

        /// <remarks/>
        public void ConnectAsync(MWSConnectInfo cInfo, object userState) {
            if ((this.ConnectOperationCompleted == null)) {
                this.ConnectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConnectOperationCompleted);
            }
            this.InvokeAsync("Connect", new object[] {
                        cInfo}, this.ConnectOperationCompleted, userState);
        }

        private void OnConnectOperationCompleted(object arg) {
            if ((this.ConnectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConnectCompleted(this, new ConnectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/ConnectToProject", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSProjectSessionInfo ConnectToProject(MWSConnectInfo cInfo) {
            object[] results = this.Invoke("ConnectToProject", new object[] {
                        cInfo});
            return ((MWSProjectSessionInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginConnectToProject(MWSConnectInfo cInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConnectToProject", new object[] {
                        cInfo}, callback, asyncState);
        }

        /// <remarks/>
        public MWSProjectSessionInfo EndConnectToProject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSProjectSessionInfo)(results[0]));
        }

        /// <remarks/>
        public void ConnectToProjectAsync(MWSConnectInfo cInfo) {
            this.ConnectToProjectAsync(cInfo, null);
        }

        /// <remarks/>
        public void ConnectToProjectAsync(MWSConnectInfo cInfo, object userState) {
            if ((this.ConnectToProjectOperationCompleted == null)) {
                this.ConnectToProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConnectToProjectOperationCompleted);
            }
            this.InvokeAsync("ConnectToProject", new object[] {
                        cInfo}, this.ConnectToProjectOperationCompleted, userState);
        }

        private void OnConnectToProjectOperationCompleted(object arg) {
            if ((this.ConnectToProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConnectToProjectCompleted(this, new ConnectToProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/Disconnect", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Disconnect(string[] arrSessions) {
            this.Invoke("Disconnect", new object[] {
                        arrSessions});
        }

        /// <remarks/>
        public System.IAsyncResult BeginDisconnect(string[] arrSessions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Disconnect", new object[] {
                        arrSessions}, callback, asyncState);
        }

        /// <remarks/>
        public void EndDisconnect(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void DisconnectAsync(string[] arrSessions) {
            this.DisconnectAsync(arrSessions, null);
        }

        /// <remarks/>
        public void DisconnectAsync(string[] arrSessions, object userState) {
            if ((this.DisconnectOperationCompleted == null)) {
                this.DisconnectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDisconnectOperationCompleted);
            }
            this.InvokeAsync("Disconnect", new object[] {
                        arrSessions}, this.DisconnectOperationCompleted, userState);
        }

        private void OnDisconnectOperationCompleted(object arg) {
            if ((this.DisconnectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DisconnectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetProjectSources", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSProjectSourceInfo[] GetProjectSources() {
            object[] results = this.Invoke("GetProjectSources", new object[0]);
            return ((MWSProjectSourceInfo[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetProjectSources(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProjectSources", new object[0], callback, asyncState);
        }

        /// <remarks/>
        public MWSProjectSourceInfo[] EndGetProjectSources(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSProjectSourceInfo[])(results[0]));
        }

        /// <remarks/>
        public void GetProjectSourcesAsync() {
            this.GetProjectSourcesAsync(null);
        }

        /// <remarks/>
        public void GetProjectSourcesAsync(object userState) {
            if ((this.GetProjectSourcesOperationCompleted == null)) {
                this.GetProjectSourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProjectSourcesOperationCompleted);
            }
            this.InvokeAsync("GetProjectSources", new object[0], this.GetProjectSourcesOperationCompleted, userState);
        }

        private void OnGetProjectSourcesOperationCompleted(object arg) {
            if ((this.GetProjectSourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProjectSourcesCompleted(this, new GetProjectSourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetProjects", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSProjectInfo[] GetProjects(MWSConnectInfo cInfo) {
            object[] results = this.Invoke("GetProjects", new object[] {
                        cInfo});
            return ((MWSProjectInfo[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetProjects(MWSConnectInfo cInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProjects", new object[] {
                        cInfo}, callback, asyncState);
        }

        /// <remarks/>
        public MWSProjectInfo[] EndGetProjects(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSProjectInfo[])(results[0]));
        }

        /// <remarks/>
        public void GetProjectsAsync(MWSConnectInfo cInfo) {
            this.GetProjectsAsync(cInfo, null);
        }

        /// <remarks/>
        public void GetProjectsAsync(MWSConnectInfo cInfo, object userState) {
            if ((this.GetProjectsOperationCompleted == null)) {
                this.GetProjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProjectsOperationCompleted);
            }
            this.InvokeAsync("GetProjects", new object[] {
                        cInfo}, this.GetProjectsOperationCompleted, userState);
        }

        private void OnGetProjectsOperationCompleted(object arg) {
            if ((this.GetProjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProjectsCompleted(this, new GetProjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetContents", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSObjectInfo[] GetContents(MWSConnectInfo cInfo, string folderID, EnumMWSObjectType[] eTypes, EnumMWSObjSubType[] eSTypes, MWSObjectInfoPropertySetSpec[] propSetSpecs) {
            object[] results = this.Invoke("GetContents", new object[] {
                        cInfo,
                        folderID,
                        eTypes,
                        eSTypes,
                        propSetSpecs});
            return ((MWSObjectInfo[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetContents(MWSConnectInfo cInfo, string folderID, EnumMWSObjectType[] eTypes, EnumMWSObjSubType[] eSTypes, MWSObjectInfoPropertySetSpec[] propSetSpecs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetContents", new object[] {
                        cInfo,
                        folderID,
                        eTypes,
                        eSTypes,
                        propSetSpecs}, callback, asyncState);
        }

        /// <remarks/>
        public MWSObjectInfo[] EndGetContents(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSObjectInfo[])(results[0]));
        }

        /// <remarks/>
        public void GetContentsAsync(MWSConnectInfo cInfo, string folderID, EnumMWSObjectType[] eTypes, EnumMWSObjSubType[] eSTypes, MWSObjectInfoPropertySetSpec[] propSetSpecs) {
            this.GetContentsAsync(cInfo, folderID, eTypes, eSTypes, propSetSpecs, null);
        }

        /// <remarks/>
        public void GetContentsAsync(MWSConnectInfo cInfo, string folderID, EnumMWSObjectType[] eTypes, EnumMWSObjSubType[] eSTypes, MWSObjectInfoPropertySetSpec[] propSetSpecs, object userState) {
            if ((this.GetContentsOperationCompleted == null)) {
                this.GetContentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContentsOperationCompleted);
            }
            this.InvokeAsync("GetContents", new object[] {
                        cInfo,
                        folderID,
                        eTypes,
                        eSTypes,
                        propSetSpecs}, this.GetContentsOperationCompleted, userState);
        }

        private void OnGetContentsOperationCompleted(object arg) {
            if ((this.GetContentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetContentsCompleted(this, new GetContentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/ExecuteIncrementalBrowse", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSBrowseInfo ExecuteIncrementalBrowse(MWSConnectInfo cInfo, MWSRestriction[] aRestricts, EnumMWSObjectType[] eType, EnumMWSObjSubType[] eStype, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSSearchFlags> eFlags, MWSSyncCommunicationSetting[] aSyncSettings, int iStartIndex, int iCount, MWSObjectInfoPropertySetSpec[] propSetSpecs) {
            object[] results = this.Invoke("ExecuteIncrementalBrowse", new object[] {
                        cInfo,
                        aRestricts,
                        eType,
                        eStype,
                        eFlags,
                        aSyncSettings,
                        iStartIndex,
                        iCount,
                        propSetSpecs});
            return ((MWSBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginExecuteIncrementalBrowse(MWSConnectInfo cInfo, MWSRestriction[] aRestricts, EnumMWSObjectType[] eType, EnumMWSObjSubType[] eStype, System.Nullable<EnumMWSSearchFlags> eFlags, MWSSyncCommunicationSetting[] aSyncSettings, int iStartIndex, int iCount, MWSObjectInfoPropertySetSpec[] propSetSpecs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExecuteIncrementalBrowse", new object[] {
                        cInfo,
                        aRestricts,
                        eType,
                        eStype,
                        eFlags,
                        aSyncSettings,
                        iStartIndex,
                        iCount,
                        propSetSpecs}, callback, asyncState);
        }

        /// <remarks/>
        public MWSBrowseInfo EndExecuteIncrementalBrowse(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public void ExecuteIncrementalBrowseAsync(MWSConnectInfo cInfo, MWSRestriction[] aRestricts, EnumMWSObjectType[] eType, EnumMWSObjSubType[] eStype, System.Nullable<EnumMWSSearchFlags> eFlags, MWSSyncCommunicationSetting[] aSyncSettings, int iStartIndex, int iCount, MWSObjectInfoPropertySetSpec[] propSetSpecs) {
            this.ExecuteIncrementalBrowseAsync(cInfo, aRestricts, eType, eStype, eFlags, aSyncSettings, iStartIndex, iCount, propSetSpecs, null);
        }

        /// <remarks/>
        public void ExecuteIncrementalBrowseAsync(MWSConnectInfo cInfo, MWSRestriction[] aRestricts, EnumMWSObjectType[] eType, EnumMWSObjSubType[] eStype, System.Nullable<EnumMWSSearchFlags> eFlags, MWSSyncCommunicationSetting[] aSyncSettings, int iStartIndex, int iCount, MWSObjectInfoPropertySetSpec[] propSetSpecs, object userState) {
            if ((this.ExecuteIncrementalBrowseOperationCompleted == null)) {
                this.ExecuteIncrementalBrowseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteIncrementalBrowseOperationCompleted);
            }
            this.InvokeAsync("ExecuteIncrementalBrowse", new object[] {
                        cInfo,
                        aRestricts,
                        eType,
                        eStype,
                        eFlags,
                        aSyncSettings,
                        iStartIndex,
                        iCount,
                        propSetSpecs}, this.ExecuteIncrementalBrowseOperationCompleted, userState);
        }

        private void OnExecuteIncrementalBrowseOperationCompleted(object arg) {
            if ((this.ExecuteIncrementalBrowseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExecuteIncrementalBrowseCompleted(this, new ExecuteIncrementalBrowseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetIncrementalBrowseResults", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSBrowseInfo GetIncrementalBrowseResults(MWSConnectInfo cInfo, string sBrowseID, MWSSyncCommunicationSetting[] aSyncSettings, int iStartIndex, int iCount, MWSObjectInfoPropertySetSpec[] propSetSpecs) {
            object[] results = this.Invoke("GetIncrementalBrowseResults", new object[] {
                        cInfo,
                        sBrowseID,
                        aSyncSettings,
                        iStartIndex,
                        iCount,
                        propSetSpecs});
            return ((MWSBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetIncrementalBrowseResults(MWSConnectInfo cInfo, string sBrowseID, MWSSyncCommunicationSetting[] aSyncSettings, int iStartIndex, int iCount, MWSObjectInfoPropertySetSpec[] propSetSpecs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIncrementalBrowseResults", new object[] {
                        cInfo,
                        sBrowseID,
                        aSyncSettings,
                        iStartIndex,
                        iCount,
                        propSetSpecs}, callback, asyncState);
        }

        /// <remarks/>
        public MWSBrowseInfo EndGetIncrementalBrowseResults(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public void GetIncrementalBrowseResultsAsync(MWSConnectInfo cInfo, string sBrowseID, MWSSyncCommunicationSetting[] aSyncSettings, int iStartIndex, int iCount, MWSObjectInfoPropertySetSpec[] propSetSpecs) {
            this.GetIncrementalBrowseResultsAsync(cInfo, sBrowseID, aSyncSettings, iStartIndex, iCount, propSetSpecs, null);
        }

        /// <remarks/>
        public void GetIncrementalBrowseResultsAsync(MWSConnectInfo cInfo, string sBrowseID, MWSSyncCommunicationSetting[] aSyncSettings, int iStartIndex, int iCount, MWSObjectInfoPropertySetSpec[] propSetSpecs, object userState) {
            if ((this.GetIncrementalBrowseResultsOperationCompleted == null)) {
                this.GetIncrementalBrowseResultsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIncrementalBrowseResultsOperationCompleted);
            }
            this.InvokeAsync("GetIncrementalBrowseResults", new object[] {
                        cInfo,
                        sBrowseID,
                        aSyncSettings,
                        iStartIndex,
                        iCount,
                        propSetSpecs}, this.GetIncrementalBrowseResultsOperationCompleted, userState);
        }

        private void OnGetIncrementalBrowseResultsOperationCompleted(object arg) {
            if ((this.GetIncrementalBrowseResultsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIncrementalBrowseResultsCompleted(this, new GetIncrementalBrowseResultsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/CancelBrowse", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CancelBrowse(MWSConnectInfo cInfo, string sBrowseID) {
            this.Invoke("CancelBrowse", new object[] {
                        cInfo,
                        sBrowseID});
        }

        /// <remarks/>
        public System.IAsyncResult BeginCancelBrowse(MWSConnectInfo cInfo, string sBrowseID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelBrowse", new object[] {
                        cInfo,
                        sBrowseID}, callback, asyncState);
        }

        /// <remarks/>
        public void EndCancelBrowse(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void CancelBrowseAsync(MWSConnectInfo cInfo, string sBrowseID) {
            this.CancelBrowseAsync(cInfo, sBrowseID, null);
        }

        /// <remarks/>
        public void CancelBrowseAsync(MWSConnectInfo cInfo, string sBrowseID, object userState) {
            if ((this.CancelBrowseOperationCompleted == null)) {
                this.CancelBrowseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelBrowseOperationCompleted);
            }
            this.InvokeAsync("CancelBrowse", new object[] {
                        cInfo,
                        sBrowseID}, this.CancelBrowseOperationCompleted, userState);
        }

        private void OnCancelBrowseOperationCompleted(object arg) {
            if ((this.CancelBrowseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelBrowseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetHistory", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSHistoryInfo[] GetHistory(MWSConnectInfo cInfo) {
            object[] results = this.Invoke("GetHistory", new object[] {
                        cInfo});
            return ((MWSHistoryInfo[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetHistory(MWSConnectInfo cInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetHistory", new object[] {
                        cInfo}, callback, asyncState);
        }

        /// <remarks/>
        public MWSHistoryInfo[] EndGetHistory(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSHistoryInfo[])(results[0]));
        }

        /// <remarks/>
        public void GetHistoryAsync(MWSConnectInfo cInfo) {
            this.GetHistoryAsync(cInfo, null);
        }

        /// <remarks/>
        public void GetHistoryAsync(MWSConnectInfo cInfo, object userState) {
            if ((this.GetHistoryOperationCompleted == null)) {
                this.GetHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHistoryOperationCompleted);
            }
            this.InvokeAsync("GetHistory", new object[] {
                        cInfo}, this.GetHistoryOperationCompleted, userState);
        }

        private void OnGetHistoryOperationCompleted(object arg) {
            if ((this.GetHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHistoryCompleted(this, new GetHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/ManipulateUserAnswer", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ManipulateUserAnswer(MWSConnectInfo connectInfo, string commandXML) {
            object[] results = this.Invoke("ManipulateUserAnswer", new object[] {
                        connectInfo,
                        commandXML});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginManipulateUserAnswer(MWSConnectInfo connectInfo, string commandXML, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ManipulateUserAnswer", new object[] {
                        connectInfo,
                        commandXML}, callback, asyncState);
        }

        /// <remarks/>
        public string EndManipulateUserAnswer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void ManipulateUserAnswerAsync(MWSConnectInfo connectInfo, string commandXML) {
            this.ManipulateUserAnswerAsync(connectInfo, commandXML, null);
        }

        /// <remarks/>
        public void ManipulateUserAnswerAsync(MWSConnectInfo connectInfo, string commandXML, object userState) {
            if ((this.ManipulateUserAnswerOperationCompleted == null)) {
                this.ManipulateUserAnswerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnManipulateUserAnswerOperationCompleted);
            }
            this.InvokeAsync("ManipulateUserAnswer", new object[] {
                        connectInfo,
                        commandXML}, this.ManipulateUserAnswerOperationCompleted, userState);
        }

        private void OnManipulateUserAnswerOperationCompleted(object arg) {
            if ((this.ManipulateUserAnswerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ManipulateUserAnswerCompleted(this, new ManipulateUserAnswerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/RenameHistoryListMessage", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenameHistoryListMessage(MWSConnectInfo connectInfo, string sMsgID, string sName) {
            this.Invoke("RenameHistoryListMessage", new object[] {
                        connectInfo,
                        sMsgID,
                        sName});
        }

        /// <remarks/>
        public System.IAsyncResult BeginRenameHistoryListMessage(MWSConnectInfo connectInfo, string sMsgID, string sName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameHistoryListMessage", new object[] {
                        connectInfo,
                        sMsgID,
                        sName}, callback, asyncState);
        }

        /// <remarks/>
        public void EndRenameHistoryListMessage(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void RenameHistoryListMessageAsync(MWSConnectInfo connectInfo, string sMsgID, string sName) {
            this.RenameHistoryListMessageAsync(connectInfo, sMsgID, sName, null);
        }

        /// <remarks/>
        public void RenameHistoryListMessageAsync(MWSConnectInfo connectInfo, string sMsgID, string sName, object userState) {
            if ((this.RenameHistoryListMessageOperationCompleted == null)) {
                this.RenameHistoryListMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameHistoryListMessageOperationCompleted);
            }
            this.InvokeAsync("RenameHistoryListMessage", new object[] {
                        connectInfo,
                        sMsgID,
                        sName}, this.RenameHistoryListMessageOperationCompleted, userState);
        }

        private void OnRenameHistoryListMessageOperationCompleted(object arg) {
            if ((this.RenameHistoryListMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameHistoryListMessageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/ModifyHistoryListMessages", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ModifyHistoryListMessages(MWSConnectInfo connectInfo, string[] arrMsgIDs, EnumMWSHistoryListAction eType) {
            this.Invoke("ModifyHistoryListMessages", new object[] {
                        connectInfo,
                        arrMsgIDs,
                        eType});
        }

        /// <remarks/>
        public System.IAsyncResult BeginModifyHistoryListMessages(MWSConnectInfo connectInfo, string[] arrMsgIDs, EnumMWSHistoryListAction eType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ModifyHistoryListMessages", new object[] {
                        connectInfo,
                        arrMsgIDs,
                        eType}, callback, asyncState);
        }

        /// <remarks/>
        public void EndModifyHistoryListMessages(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void ModifyHistoryListMessagesAsync(MWSConnectInfo connectInfo, string[] arrMsgIDs, EnumMWSHistoryListAction eType) {
            this.ModifyHistoryListMessagesAsync(connectInfo, arrMsgIDs, eType, null);
        }

        /// <remarks/>
        public void ModifyHistoryListMessagesAsync(MWSConnectInfo connectInfo, string[] arrMsgIDs, EnumMWSHistoryListAction eType, object userState) {
            if ((this.ModifyHistoryListMessagesOperationCompleted == null)) {
                this.ModifyHistoryListMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModifyHistoryListMessagesOperationCompleted);
            }
            this.InvokeAsync("ModifyHistoryListMessages", new object[] {
                        connectInfo,
                        arrMsgIDs,
                        eType}, this.ModifyHistoryListMessagesOperationCompleted, userState);
        }

        private void OnModifyHistoryListMessagesOperationCompleted(object arg) {
            if ((this.ModifyHistoryListMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ModifyHistoryListMessagesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/ExecuteReport", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSExecuteInfo ExecuteReport(MWSConnectInfo cInfo, string sReportName, string sReportID, string sAnswerPrompt, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, string sStyle, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings) {
            object[] results = this.Invoke("ExecuteReport", new object[] {
                        cInfo,
                        sReportName,
                        sReportID,
                        sAnswerPrompt,
                        eFlags,
                        ResultsWindow,
                        sStyle,
                        eResults,
                        eSettings});
            return ((MWSExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginExecuteReport(MWSConnectInfo cInfo, string sReportName, string sReportID, string sAnswerPrompt, System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, string sStyle, System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExecuteReport", new object[] {
                        cInfo,
                        sReportName,
                        sReportID,
                        sAnswerPrompt,
                        eFlags,
                        ResultsWindow,
                        sStyle,
                        eResults,
                        eSettings}, callback, asyncState);
        }

        /// <remarks/>
        public MWSExecuteInfo EndExecuteReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public void ExecuteReportAsync(MWSConnectInfo cInfo, string sReportName, string sReportID, string sAnswerPrompt, System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, string sStyle, System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings) {
            this.ExecuteReportAsync(cInfo, sReportName, sReportID, sAnswerPrompt, eFlags, ResultsWindow, sStyle, eResults, eSettings, null);
        }

        /// <remarks/>
        public void ExecuteReportAsync(MWSConnectInfo cInfo, string sReportName, string sReportID, string sAnswerPrompt, System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, string sStyle, System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings, object userState) {
            if ((this.ExecuteReportOperationCompleted == null)) {
                this.ExecuteReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteReportOperationCompleted);
            }
            this.InvokeAsync("ExecuteReport", new object[] {
                        cInfo,
                        sReportName,
                        sReportID,
                        sAnswerPrompt,
                        eFlags,
                        ResultsWindow,
                        sStyle,
                        eResults,
                        eSettings}, this.ExecuteReportOperationCompleted, userState);
        }

        private void OnExecuteReportOperationCompleted(object arg) {
            if ((this.ExecuteReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExecuteReportCompleted(this, new ExecuteReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/SimpleExecuteReport", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSExecuteInfo SimpleExecuteReport(MWSConnectInfo cInfo, string sReportName, string sAnswerPrompt, string sStyle) {
            object[] results = this.Invoke("SimpleExecuteReport", new object[] {
                        cInfo,
                        sReportName,
                        sAnswerPrompt,
                        sStyle});
            return ((MWSExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSimpleExecuteReport(MWSConnectInfo cInfo, string sReportName, string sAnswerPrompt, string sStyle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SimpleExecuteReport", new object[] {
                        cInfo,
                        sReportName,
                        sAnswerPrompt,
                        sStyle}, callback, asyncState);
        }

        /// <remarks/>
        public MWSExecuteInfo EndSimpleExecuteReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public void SimpleExecuteReportAsync(MWSConnectInfo cInfo, string sReportName, string sAnswerPrompt, string sStyle) {
            this.SimpleExecuteReportAsync(cInfo, sReportName, sAnswerPrompt, sStyle, null);
        }

        /// <remarks/>
        public void SimpleExecuteReportAsync(MWSConnectInfo cInfo, string sReportName, string sAnswerPrompt, string sStyle, object userState) {
            if ((this.SimpleExecuteReportOperationCompleted == null)) {
                this.SimpleExecuteReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSimpleExecuteReportOperationCompleted);
            }
            this.InvokeAsync("SimpleExecuteReport", new object[] {
                        cInfo,
                        sReportName,
                        sAnswerPrompt,
                        sStyle}, this.SimpleExecuteReportOperationCompleted, userState);
        }

        private void OnSimpleExecuteReportOperationCompleted(object arg) {
            if ((this.SimpleExecuteReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SimpleExecuteReportCompleted(this, new SimpleExecuteReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/SimpleGetReportResults", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSExecuteInfo SimpleGetReportResults(MWSConnectInfo cInfo, string sAnswerPrompt, string sMsgID, string sStyle) {
            object[] results = this.Invoke("SimpleGetReportResults", new object[] {
                        cInfo,
                        sAnswerPrompt,
                        sMsgID,
                        sStyle});
            return ((MWSExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSimpleGetReportResults(MWSConnectInfo cInfo, string sAnswerPrompt, string sMsgID, string sStyle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SimpleGetReportResults", new object[] {
                        cInfo,
                        sAnswerPrompt,
                        sMsgID,
                        sStyle}, callback, asyncState);
        }

        /// <remarks/>
        public MWSExecuteInfo EndSimpleGetReportResults(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public void SimpleGetReportResultsAsync(MWSConnectInfo cInfo, string sAnswerPrompt, string sMsgID, string sStyle) {
            this.SimpleGetReportResultsAsync(cInfo, sAnswerPrompt, sMsgID, sStyle, null);
        }

        /// <remarks/>
        public void SimpleGetReportResultsAsync(MWSConnectInfo cInfo, string sAnswerPrompt, string sMsgID, string sStyle, object userState) {
            if ((this.SimpleGetReportResultsOperationCompleted == null)) {
                this.SimpleGetReportResultsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSimpleGetReportResultsOperationCompleted);
            }
            this.InvokeAsync("SimpleGetReportResults", new object[] {
                        cInfo,
                        sAnswerPrompt,
                        sMsgID,
                        sStyle}, this.SimpleGetReportResultsOperationCompleted, userState);
        }

        private void OnSimpleGetReportResultsOperationCompleted(object arg) {
            if ((this.SimpleGetReportResultsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SimpleGetReportResultsCompleted(this, new SimpleGetReportResultsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/SimpleExecuteRSDocument", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSObjectExecuteInfo SimpleExecuteRSDocument(MWSConnectInfo cInfo, string sDocName, string sAnswerPrompt, EnumMWSRSSimpleResultFlag eFormat) {
            object[] results = this.Invoke("SimpleExecuteRSDocument", new object[] {
                        cInfo,
                        sDocName,
                        sAnswerPrompt,
                        eFormat});
            return ((MWSObjectExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSimpleExecuteRSDocument(MWSConnectInfo cInfo, string sDocName, string sAnswerPrompt, EnumMWSRSSimpleResultFlag eFormat, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SimpleExecuteRSDocument", new object[] {
                        cInfo,
                        sDocName,
                        sAnswerPrompt,
                        eFormat}, callback, asyncState);
        }

        /// <remarks/>
        public MWSObjectExecuteInfo EndSimpleExecuteRSDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSObjectExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public void SimpleExecuteRSDocumentAsync(MWSConnectInfo cInfo, string sDocName, string sAnswerPrompt, EnumMWSRSSimpleResultFlag eFormat) {
            this.SimpleExecuteRSDocumentAsync(cInfo, sDocName, sAnswerPrompt, eFormat, null);
        }

        /// <remarks/>
        public void SimpleExecuteRSDocumentAsync(MWSConnectInfo cInfo, string sDocName, string sAnswerPrompt, EnumMWSRSSimpleResultFlag eFormat, object userState) {
            if ((this.SimpleExecuteRSDocumentOperationCompleted == null)) {
                this.SimpleExecuteRSDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSimpleExecuteRSDocumentOperationCompleted);
            }
            this.InvokeAsync("SimpleExecuteRSDocument", new object[] {
                        cInfo,
                        sDocName,
                        sAnswerPrompt,
                        eFormat}, this.SimpleExecuteRSDocumentOperationCompleted, userState);
        }

        private void OnSimpleExecuteRSDocumentOperationCompleted(object arg) {
            if ((this.SimpleExecuteRSDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SimpleExecuteRSDocumentCompleted(this, new SimpleExecuteRSDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/SimpleGetRSDocumentResults", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSObjectExecuteInfo SimpleGetRSDocumentResults(MWSConnectInfo cInfo, string sAnswerPrompt, string sMsgID, EnumMWSRSSimpleResultFlag eFormat) {
            object[] results = this.Invoke("SimpleGetRSDocumentResults", new object[] {
                        cInfo,
                        sAnswerPrompt,
                        sMsgID,
                        eFormat});
            return ((MWSObjectExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSimpleGetRSDocumentResults(MWSConnectInfo cInfo, string sAnswerPrompt, string sMsgID, EnumMWSRSSimpleResultFlag eFormat, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SimpleGetRSDocumentResults", new object[] {
                        cInfo,
                        sAnswerPrompt,
                        sMsgID,
                        eFormat}, callback, asyncState);
        }

        /// <remarks/>
        public MWSObjectExecuteInfo EndSimpleGetRSDocumentResults(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSObjectExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public void SimpleGetRSDocumentResultsAsync(MWSConnectInfo cInfo, string sAnswerPrompt, string sMsgID, EnumMWSRSSimpleResultFlag eFormat) {
            this.SimpleGetRSDocumentResultsAsync(cInfo, sAnswerPrompt, sMsgID, eFormat, null);
        }

        /// <remarks/>
        public void SimpleGetRSDocumentResultsAsync(MWSConnectInfo cInfo, string sAnswerPrompt, string sMsgID, EnumMWSRSSimpleResultFlag eFormat, object userState) {
            if ((this.SimpleGetRSDocumentResultsOperationCompleted == null)) {
                this.SimpleGetRSDocumentResultsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSimpleGetRSDocumentResultsOperationCompleted);
            }
            this.InvokeAsync("SimpleGetRSDocumentResults", new object[] {
                        cInfo,
                        sAnswerPrompt,
                        sMsgID,
                        eFormat}, this.SimpleGetRSDocumentResultsOperationCompleted, userState);
        }

        private void OnSimpleGetRSDocumentResultsOperationCompleted(object arg) {
            if ((this.SimpleGetRSDocumentResultsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SimpleGetRSDocumentResultsCompleted(this, new SimpleGetRSDocumentResultsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/ExecuteDocument", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSObjectExecuteInfo ExecuteDocument(MWSConnectInfo cInfo, string sDocName, string sDocID, string sAnswerPrompt, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings) {
            object[] results = this.Invoke("ExecuteDocument", new object[] {
                        cInfo,
                        sDocName,
                        sDocID,
                        sAnswerPrompt,
                        eFlags,
                        ResultsWindow,
                        eResults,
                        eSettings});
            return ((MWSObjectExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginExecuteDocument(MWSConnectInfo cInfo, string sDocName, string sDocID, string sAnswerPrompt, System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExecuteDocument", new object[] {
                        cInfo,
                        sDocName,
                        sDocID,
                        sAnswerPrompt,
                        eFlags,
                        ResultsWindow,
                        eResults,
                        eSettings}, callback, asyncState);
        }

        /// <remarks/>
        public MWSObjectExecuteInfo EndExecuteDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSObjectExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public void ExecuteDocumentAsync(MWSConnectInfo cInfo, string sDocName, string sDocID, string sAnswerPrompt, System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings) {
            this.ExecuteDocumentAsync(cInfo, sDocName, sDocID, sAnswerPrompt, eFlags, ResultsWindow, eResults, eSettings, null);
        }

        /// <remarks/>
        public void ExecuteDocumentAsync(MWSConnectInfo cInfo, string sDocName, string sDocID, string sAnswerPrompt, System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings, object userState) {
            if ((this.ExecuteDocumentOperationCompleted == null)) {
                this.ExecuteDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteDocumentOperationCompleted);
            }
            this.InvokeAsync("ExecuteDocument", new object[] {
                        cInfo,
                        sDocName,
                        sDocID,
                        sAnswerPrompt,
                        eFlags,
                        ResultsWindow,
                        eResults,
                        eSettings}, this.ExecuteDocumentOperationCompleted, userState);
        }

        private void OnExecuteDocumentOperationCompleted(object arg) {
            if ((this.ExecuteDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExecuteDocumentCompleted(this, new ExecuteDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetReportResults", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSExecuteInfo GetReportResults(MWSConnectInfo cInfo, string sPrompt, string sRptID, string sMsgID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, string sStyle, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings) {
            object[] results = this.Invoke("GetReportResults", new object[] {
                        cInfo,
                        sPrompt,
                        sRptID,
                        sMsgID,
                        eFlags,
                        ResultsWindow,
                        sStyle,
                        eResults,
                        eSettings});
            return ((MWSExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetReportResults(MWSConnectInfo cInfo, string sPrompt, string sRptID, string sMsgID, System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, string sStyle, System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReportResults", new object[] {
                        cInfo,
                        sPrompt,
                        sRptID,
                        sMsgID,
                        eFlags,
                        ResultsWindow,
                        sStyle,
                        eResults,
                        eSettings}, callback, asyncState);
        }

        /// <remarks/>
        public MWSExecuteInfo EndGetReportResults(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public void GetReportResultsAsync(MWSConnectInfo cInfo, string sPrompt, string sRptID, string sMsgID, System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, string sStyle, System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings) {
            this.GetReportResultsAsync(cInfo, sPrompt, sRptID, sMsgID, eFlags, ResultsWindow, sStyle, eResults, eSettings, null);
        }

        /// <remarks/>
        public void GetReportResultsAsync(MWSConnectInfo cInfo, string sPrompt, string sRptID, string sMsgID, System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, string sStyle, System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings, object userState) {
            if ((this.GetReportResultsOperationCompleted == null)) {
                this.GetReportResultsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportResultsOperationCompleted);
            }
            this.InvokeAsync("GetReportResults", new object[] {
                        cInfo,
                        sPrompt,
                        sRptID,
                        sMsgID,
                        eFlags,
                        ResultsWindow,
                        sStyle,
                        eResults,
                        eSettings}, this.GetReportResultsOperationCompleted, userState);
        }

        private void OnGetReportResultsOperationCompleted(object arg) {
            if ((this.GetReportResultsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReportResultsCompleted(this, new GetReportResultsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/CancelDocument", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CancelDocument(MWSConnectInfo cInfo, string sMsgID) {
            this.Invoke("CancelDocument", new object[] {
                        cInfo,
                        sMsgID});
        }

        /// <remarks/>
        public System.IAsyncResult BeginCancelDocument(MWSConnectInfo cInfo, string sMsgID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelDocument", new object[] {
                        cInfo,
                        sMsgID}, callback, asyncState);
        }

        /// <remarks/>
        public void EndCancelDocument(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void CancelDocumentAsync(MWSConnectInfo cInfo, string sMsgID) {
            this.CancelDocumentAsync(cInfo, sMsgID, null);
        }

        /// <remarks/>
        public void CancelDocumentAsync(MWSConnectInfo cInfo, string sMsgID, object userState) {
            if ((this.CancelDocumentOperationCompleted == null)) {
                this.CancelDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelDocumentOperationCompleted);
            }
            this.InvokeAsync("CancelDocument", new object[] {
                        cInfo,
                        sMsgID}, this.CancelDocumentOperationCompleted, userState);
        }

        private void OnCancelDocumentOperationCompleted(object arg) {
            if ((this.CancelDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelDocumentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/CancelReport", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CancelReport(MWSConnectInfo cInfo, string sMsgID) {
            this.Invoke("CancelReport", new object[] {
                        cInfo,
                        sMsgID});
        }

        /// <remarks/>
        public System.IAsyncResult BeginCancelReport(MWSConnectInfo cInfo, string sMsgID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelReport", new object[] {
                        cInfo,
                        sMsgID}, callback, asyncState);
        }

        /// <remarks/>
        public void EndCancelReport(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void CancelReportAsync(MWSConnectInfo cInfo, string sMsgID) {
            this.CancelReportAsync(cInfo, sMsgID, null);
        }

        /// <remarks/>
        public void CancelReportAsync(MWSConnectInfo cInfo, string sMsgID, object userState) {
            if ((this.CancelReportOperationCompleted == null)) {
                this.CancelReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelReportOperationCompleted);
            }
            this.InvokeAsync("CancelReport", new object[] {
                        cInfo,
                        sMsgID}, this.CancelReportOperationCompleted, userState);
        }

        private void OnCancelReportOperationCompleted(object arg) {
            if ((this.CancelReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelReportCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetDocumentResults", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSObjectExecuteInfo GetDocumentResults(MWSConnectInfo cInfo, string sPrompt, string sDocID, string sMsgID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings) {
            object[] results = this.Invoke("GetDocumentResults", new object[] {
                        cInfo,
                        sPrompt,
                        sDocID,
                        sMsgID,
                        eFlags,
                        ResultsWindow,
                        eResults,
                        eSettings});
            return ((MWSObjectExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentResults(MWSConnectInfo cInfo, string sPrompt, string sDocID, string sMsgID, System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentResults", new object[] {
                        cInfo,
                        sPrompt,
                        sDocID,
                        sMsgID,
                        eFlags,
                        ResultsWindow,
                        eResults,
                        eSettings}, callback, asyncState);
        }

        /// <remarks/>
        public MWSObjectExecuteInfo EndGetDocumentResults(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSObjectExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public void GetDocumentResultsAsync(MWSConnectInfo cInfo, string sPrompt, string sDocID, string sMsgID, System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings) {
            this.GetDocumentResultsAsync(cInfo, sPrompt, sDocID, sMsgID, eFlags, ResultsWindow, eResults, eSettings, null);
        }

        /// <remarks/>
        public void GetDocumentResultsAsync(MWSConnectInfo cInfo, string sPrompt, string sDocID, string sMsgID, System.Nullable<EnumMWSExecutionFlags> eFlags, MWSResultsWindow ResultsWindow, System.Nullable<EnumMWSResultFlags> eResults, MWSExecutionSettings eSettings, object userState) {
            if ((this.GetDocumentResultsOperationCompleted == null)) {
                this.GetDocumentResultsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentResultsOperationCompleted);
            }
            this.InvokeAsync("GetDocumentResults", new object[] {
                        cInfo,
                        sPrompt,
                        sDocID,
                        sMsgID,
                        eFlags,
                        ResultsWindow,
                        eResults,
                        eSettings}, this.GetDocumentResultsOperationCompleted, userState);
        }

        private void OnGetDocumentResultsOperationCompleted(object arg) {
            if ((this.GetDocumentResultsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentResultsCompleted(this, new GetDocumentResultsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetHierarchyAttributes", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSHierarchyAttributeInfo[] GetHierarchyAttributes(MWSConnectInfo cInfo, string sHierarchyID, EnumMWSAttributeFormsSetting eForms) {
            object[] results = this.Invoke("GetHierarchyAttributes", new object[] {
                        cInfo,
                        sHierarchyID,
                        eForms});
            return ((MWSHierarchyAttributeInfo[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetHierarchyAttributes(MWSConnectInfo cInfo, string sHierarchyID, EnumMWSAttributeFormsSetting eForms, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetHierarchyAttributes", new object[] {
                        cInfo,
                        sHierarchyID,
                        eForms}, callback, asyncState);
        }

        /// <remarks/>
        public MWSHierarchyAttributeInfo[] EndGetHierarchyAttributes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSHierarchyAttributeInfo[])(results[0]));
        }

        /// <remarks/>
        public void GetHierarchyAttributesAsync(MWSConnectInfo cInfo, string sHierarchyID, EnumMWSAttributeFormsSetting eForms) {
            this.GetHierarchyAttributesAsync(cInfo, sHierarchyID, eForms, null);
        }

        /// <remarks/>
        public void GetHierarchyAttributesAsync(MWSConnectInfo cInfo, string sHierarchyID, EnumMWSAttributeFormsSetting eForms, object userState) {
            if ((this.GetHierarchyAttributesOperationCompleted == null)) {
                this.GetHierarchyAttributesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHierarchyAttributesOperationCompleted);
            }
            this.InvokeAsync("GetHierarchyAttributes", new object[] {
                        cInfo,
                        sHierarchyID,
                        eForms}, this.GetHierarchyAttributesOperationCompleted, userState);
        }

        private void OnGetHierarchyAttributesOperationCompleted(object arg) {
            if ((this.GetHierarchyAttributesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHierarchyAttributesCompleted(this, new GetHierarchyAttributesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetAttributeChildren", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSHierarchyAttributeInfo[] GetAttributeChildren(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, EnumMWSAttributeFormsSetting eForms) {
            object[] results = this.Invoke("GetAttributeChildren", new object[] {
                        cInfo,
                        attributeInfo,
                        eForms});
            return ((MWSHierarchyAttributeInfo[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetAttributeChildren(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, EnumMWSAttributeFormsSetting eForms, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAttributeChildren", new object[] {
                        cInfo,
                        attributeInfo,
                        eForms}, callback, asyncState);
        }

        /// <remarks/>
        public MWSHierarchyAttributeInfo[] EndGetAttributeChildren(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSHierarchyAttributeInfo[])(results[0]));
        }

        /// <remarks/>
        public void GetAttributeChildrenAsync(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, EnumMWSAttributeFormsSetting eForms) {
            this.GetAttributeChildrenAsync(cInfo, attributeInfo, eForms, null);
        }

        /// <remarks/>
        public void GetAttributeChildrenAsync(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, EnumMWSAttributeFormsSetting eForms, object userState) {
            if ((this.GetAttributeChildrenOperationCompleted == null)) {
                this.GetAttributeChildrenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAttributeChildrenOperationCompleted);
            }
            this.InvokeAsync("GetAttributeChildren", new object[] {
                        cInfo,
                        attributeInfo,
                        eForms}, this.GetAttributeChildrenOperationCompleted, userState);
        }

        private void OnGetAttributeChildrenOperationCompleted(object arg) {
            if ((this.GetAttributeChildrenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAttributeChildrenCompleted(this, new GetAttributeChildrenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetAttributeParents", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSHierarchyAttributeInfo[] GetAttributeParents(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, EnumMWSAttributeFormsSetting eForms) {
            object[] results = this.Invoke("GetAttributeParents", new object[] {
                        cInfo,
                        attributeInfo,
                        eForms});
            return ((MWSHierarchyAttributeInfo[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetAttributeParents(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, EnumMWSAttributeFormsSetting eForms, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAttributeParents", new object[] {
                        cInfo,
                        attributeInfo,
                        eForms}, callback, asyncState);
        }

        /// <remarks/>
        public MWSHierarchyAttributeInfo[] EndGetAttributeParents(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSHierarchyAttributeInfo[])(results[0]));
        }

        /// <remarks/>
        public void GetAttributeParentsAsync(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, EnumMWSAttributeFormsSetting eForms) {
            this.GetAttributeParentsAsync(cInfo, attributeInfo, eForms, null);
        }

        /// <remarks/>
        public void GetAttributeParentsAsync(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, EnumMWSAttributeFormsSetting eForms, object userState) {
            if ((this.GetAttributeParentsOperationCompleted == null)) {
                this.GetAttributeParentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAttributeParentsOperationCompleted);
            }
            this.InvokeAsync("GetAttributeParents", new object[] {
                        cInfo,
                        attributeInfo,
                        eForms}, this.GetAttributeParentsOperationCompleted, userState);
        }

        private void OnGetAttributeParentsOperationCompleted(object arg) {
            if ((this.GetAttributeParentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAttributeParentsCompleted(this, new GetAttributeParentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetAttributeElements", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSElementBrowseInfo GetAttributeElements(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount) {
            object[] results = this.Invoke("GetAttributeElements", new object[] {
                        cInfo,
                        attributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount});
            return ((MWSElementBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetAttributeElements(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAttributeElements", new object[] {
                        cInfo,
                        attributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount}, callback, asyncState);
        }

        /// <remarks/>
        public MWSElementBrowseInfo EndGetAttributeElements(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSElementBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public void GetAttributeElementsAsync(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount) {
            this.GetAttributeElementsAsync(cInfo, attributeInfo, arrayRestrictions, eFlags, iBlockBegin, iBlockCount, null);
        }

        /// <remarks/>
        public void GetAttributeElementsAsync(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, object userState) {
            if ((this.GetAttributeElementsOperationCompleted == null)) {
                this.GetAttributeElementsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAttributeElementsOperationCompleted);
            }
            this.InvokeAsync("GetAttributeElements", new object[] {
                        cInfo,
                        attributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount}, this.GetAttributeElementsOperationCompleted, userState);
        }

        private void OnGetAttributeElementsOperationCompleted(object arg) {
            if ((this.GetAttributeElementsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAttributeElementsCompleted(this, new GetAttributeElementsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetReportPromptElements", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSElementBrowseInfo GetReportPromptElements(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML) {
            object[] results = this.Invoke("GetReportPromptElements", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        attributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount,
                        dataSourcesXML});
            return ((MWSElementBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetReportPromptElements(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReportPromptElements", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        attributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount,
                        dataSourcesXML}, callback, asyncState);
        }

        /// <remarks/>
        public MWSElementBrowseInfo EndGetReportPromptElements(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSElementBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public void GetReportPromptElementsAsync(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML) {
            this.GetReportPromptElementsAsync(cInfo, oSpec, promptKey, attributeInfo, arrayRestrictions, eFlags, iBlockBegin, iBlockCount, dataSourcesXML, null);
        }

        /// <remarks/>
        public void GetReportPromptElementsAsync(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML, object userState) {
            if ((this.GetReportPromptElementsOperationCompleted == null)) {
                this.GetReportPromptElementsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportPromptElementsOperationCompleted);
            }
            this.InvokeAsync("GetReportPromptElements", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        attributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount,
                        dataSourcesXML}, this.GetReportPromptElementsOperationCompleted, userState);
        }

        private void OnGetReportPromptElementsOperationCompleted(object arg) {
            if ((this.GetReportPromptElementsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReportPromptElementsCompleted(this, new GetReportPromptElementsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetDocumentPromptElements", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSElementBrowseInfo GetDocumentPromptElements(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML) {
            object[] results = this.Invoke("GetDocumentPromptElements", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        attributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount,
                        dataSourcesXML});
            return ((MWSElementBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentPromptElements(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentPromptElements", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        attributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount,
                        dataSourcesXML}, callback, asyncState);
        }

        /// <remarks/>
        public MWSElementBrowseInfo EndGetDocumentPromptElements(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSElementBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public void GetDocumentPromptElementsAsync(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML) {
            this.GetDocumentPromptElementsAsync(cInfo, oSpec, promptKey, attributeInfo, arrayRestrictions, eFlags, iBlockBegin, iBlockCount, dataSourcesXML, null);
        }

        /// <remarks/>
        public void GetDocumentPromptElementsAsync(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML, object userState) {
            if ((this.GetDocumentPromptElementsOperationCompleted == null)) {
                this.GetDocumentPromptElementsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentPromptElementsOperationCompleted);
            }
            this.InvokeAsync("GetDocumentPromptElements", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        attributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount,
                        dataSourcesXML}, this.GetDocumentPromptElementsOperationCompleted, userState);
        }

        private void OnGetDocumentPromptElementsOperationCompleted(object arg) {
            if ((this.GetDocumentPromptElementsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentPromptElementsCompleted(this, new GetDocumentPromptElementsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetRSDocumentPromptElements", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSElementBrowseInfo GetRSDocumentPromptElements(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML) {
            object[] results = this.Invoke("GetRSDocumentPromptElements", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        attributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount,
                        dataSourcesXML});
            return ((MWSElementBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetRSDocumentPromptElements(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRSDocumentPromptElements", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        attributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount,
                        dataSourcesXML}, callback, asyncState);
        }

        /// <remarks/>
        public MWSElementBrowseInfo EndGetRSDocumentPromptElements(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSElementBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public void GetRSDocumentPromptElementsAsync(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML) {
            this.GetRSDocumentPromptElementsAsync(cInfo, oSpec, promptKey, attributeInfo, arrayRestrictions, eFlags, iBlockBegin, iBlockCount, dataSourcesXML, null);
        }

        /// <remarks/>
        public void GetRSDocumentPromptElementsAsync(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML, object userState) {
            if ((this.GetRSDocumentPromptElementsOperationCompleted == null)) {
                this.GetRSDocumentPromptElementsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRSDocumentPromptElementsOperationCompleted);
            }
            this.InvokeAsync("GetRSDocumentPromptElements", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        attributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount,
                        dataSourcesXML}, this.GetRSDocumentPromptElementsOperationCompleted, userState);
        }

        private void OnGetRSDocumentPromptElementsOperationCompleted(object arg) {
            if ((this.GetRSDocumentPromptElementsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRSDocumentPromptElementsCompleted(this, new GetRSDocumentPromptElementsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/DrillReportPromptElement", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSElementBrowseInfo DrillReportPromptElement(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount) {
            object[] results = this.Invoke("DrillReportPromptElement", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        fromElementFilters,
                        toAttributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount});
            return ((MWSElementBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginDrillReportPromptElement(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DrillReportPromptElement", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        fromElementFilters,
                        toAttributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount}, callback, asyncState);
        }

        /// <remarks/>
        public MWSElementBrowseInfo EndDrillReportPromptElement(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSElementBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public void DrillReportPromptElementAsync(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount) {
            this.DrillReportPromptElementAsync(cInfo, oSpec, promptKey, fromElementFilters, toAttributeInfo, arrayRestrictions, eFlags, iBlockBegin, iBlockCount, null);
        }

        /// <remarks/>
        public void DrillReportPromptElementAsync(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, object userState) {
            if ((this.DrillReportPromptElementOperationCompleted == null)) {
                this.DrillReportPromptElementOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDrillReportPromptElementOperationCompleted);
            }
            this.InvokeAsync("DrillReportPromptElement", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        fromElementFilters,
                        toAttributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount}, this.DrillReportPromptElementOperationCompleted, userState);
        }

        private void OnDrillReportPromptElementOperationCompleted(object arg) {
            if ((this.DrillReportPromptElementCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DrillReportPromptElementCompleted(this, new DrillReportPromptElementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/DrillDocumentPromptElement", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSElementBrowseInfo DrillDocumentPromptElement(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount) {
            object[] results = this.Invoke("DrillDocumentPromptElement", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        fromElementFilters,
                        toAttributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount});
            return ((MWSElementBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginDrillDocumentPromptElement(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DrillDocumentPromptElement", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        fromElementFilters,
                        toAttributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount}, callback, asyncState);
        }

        /// <remarks/>
        public MWSElementBrowseInfo EndDrillDocumentPromptElement(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSElementBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public void DrillDocumentPromptElementAsync(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount) {
            this.DrillDocumentPromptElementAsync(cInfo, oSpec, promptKey, fromElementFilters, toAttributeInfo, arrayRestrictions, eFlags, iBlockBegin, iBlockCount, null);
        }

        /// <remarks/>
        public void DrillDocumentPromptElementAsync(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, object userState) {
            if ((this.DrillDocumentPromptElementOperationCompleted == null)) {
                this.DrillDocumentPromptElementOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDrillDocumentPromptElementOperationCompleted);
            }
            this.InvokeAsync("DrillDocumentPromptElement", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        fromElementFilters,
                        toAttributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount}, this.DrillDocumentPromptElementOperationCompleted, userState);
        }

        private void OnDrillDocumentPromptElementOperationCompleted(object arg) {
            if ((this.DrillDocumentPromptElementCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DrillDocumentPromptElementCompleted(this, new DrillDocumentPromptElementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/DrillRSDocumentPromptElement", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSElementBrowseInfo DrillRSDocumentPromptElement(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount) {
            object[] results = this.Invoke("DrillRSDocumentPromptElement", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        fromElementFilters,
                        toAttributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount});
            return ((MWSElementBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginDrillRSDocumentPromptElement(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DrillRSDocumentPromptElement", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        fromElementFilters,
                        toAttributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount}, callback, asyncState);
        }

        /// <remarks/>
        public MWSElementBrowseInfo EndDrillRSDocumentPromptElement(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSElementBrowseInfo)(results[0]));
        }

        /// <remarks/>
        public void DrillRSDocumentPromptElementAsync(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount) {
            this.DrillRSDocumentPromptElementAsync(cInfo, oSpec, promptKey, fromElementFilters, toAttributeInfo, arrayRestrictions, eFlags, iBlockBegin, iBlockCount, null);
        }

        /// <remarks/>
        public void DrillRSDocumentPromptElementAsync(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, System.Nullable<EnumMWSElementSourceFlags> eFlags, int iBlockBegin, int iBlockCount, object userState) {
            if ((this.DrillRSDocumentPromptElementOperationCompleted == null)) {
                this.DrillRSDocumentPromptElementOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDrillRSDocumentPromptElementOperationCompleted);
            }
            this.InvokeAsync("DrillRSDocumentPromptElement", new object[] {
                        cInfo,
                        oSpec,
                        promptKey,
                        fromElementFilters,
                        toAttributeInfo,
                        arrayRestrictions,
                        eFlags,
                        iBlockBegin,
                        iBlockCount}, this.DrillRSDocumentPromptElementOperationCompleted, userState);
        }

        private void OnDrillRSDocumentPromptElementOperationCompleted(object arg) {
            if ((this.DrillRSDocumentPromptElementCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DrillRSDocumentPromptElementCompleted(this, new DrillRSDocumentPromptElementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/ExecuteRSDocument", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSObjectExecuteInfo ExecuteRSDocument(MWSConnectInfo cInfo, string sDocName, string sDocID, string sAnswerPrompt, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSRSExecutionFlags> eFlags, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSRSResultFlags> eFormat, MWSRSExecutionSettings eSettings) {
            object[] results = this.Invoke("ExecuteRSDocument", new object[] {
                        cInfo,
                        sDocName,
                        sDocID,
                        sAnswerPrompt,
                        eFlags,
                        eFormat,
                        eSettings});
            return ((MWSObjectExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginExecuteRSDocument(MWSConnectInfo cInfo, string sDocName, string sDocID, string sAnswerPrompt, System.Nullable<EnumMWSRSExecutionFlags> eFlags, System.Nullable<EnumMWSRSResultFlags> eFormat, MWSRSExecutionSettings eSettings, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExecuteRSDocument", new object[] {
                        cInfo,
                        sDocName,
                        sDocID,
                        sAnswerPrompt,
                        eFlags,
                        eFormat,
                        eSettings}, callback, asyncState);
        }

        /// <remarks/>
        public MWSObjectExecuteInfo EndExecuteRSDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSObjectExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public void ExecuteRSDocumentAsync(MWSConnectInfo cInfo, string sDocName, string sDocID, string sAnswerPrompt, System.Nullable<EnumMWSRSExecutionFlags> eFlags, System.Nullable<EnumMWSRSResultFlags> eFormat, MWSRSExecutionSettings eSettings) {
            this.ExecuteRSDocumentAsync(cInfo, sDocName, sDocID, sAnswerPrompt, eFlags, eFormat, eSettings, null);
        }

        /// <remarks/>
        public void ExecuteRSDocumentAsync(MWSConnectInfo cInfo, string sDocName, string sDocID, string sAnswerPrompt, System.Nullable<EnumMWSRSExecutionFlags> eFlags, System.Nullable<EnumMWSRSResultFlags> eFormat, MWSRSExecutionSettings eSettings, object userState) {
            if ((this.ExecuteRSDocumentOperationCompleted == null)) {
                this.ExecuteRSDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteRSDocumentOperationCompleted);
            }
            this.InvokeAsync("ExecuteRSDocument", new object[] {
                        cInfo,
                        sDocName,
                        sDocID,
                        sAnswerPrompt,
                        eFlags,
                        eFormat,
                        eSettings}, this.ExecuteRSDocumentOperationCompleted, userState);
        }

        private void OnExecuteRSDocumentOperationCompleted(object arg) {
            if ((this.ExecuteRSDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExecuteRSDocumentCompleted(this, new ExecuteRSDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetRSDocumentResults", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSObjectExecuteInfo GetRSDocumentResults(MWSConnectInfo cInfo, string sAnswerPrompt, string sDocID, string sMsgID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSRSExecutionFlags> eFlags, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<EnumMWSRSResultFlags> eFormat, MWSRSExecutionSettings eSettings) {
            object[] results = this.Invoke("GetRSDocumentResults", new object[] {
                        cInfo,
                        sAnswerPrompt,
                        sDocID,
                        sMsgID,
                        eFlags,
                        eFormat,
                        eSettings});
            return ((MWSObjectExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetRSDocumentResults(MWSConnectInfo cInfo, string sAnswerPrompt, string sDocID, string sMsgID, System.Nullable<EnumMWSRSExecutionFlags> eFlags, System.Nullable<EnumMWSRSResultFlags> eFormat, MWSRSExecutionSettings eSettings, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRSDocumentResults", new object[] {
                        cInfo,
                        sAnswerPrompt,
                        sDocID,
                        sMsgID,
                        eFlags,
                        eFormat,
                        eSettings}, callback, asyncState);
        }

        /// <remarks/>
        public MWSObjectExecuteInfo EndGetRSDocumentResults(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSObjectExecuteInfo)(results[0]));
        }

        /// <remarks/>
        public void GetRSDocumentResultsAsync(MWSConnectInfo cInfo, string sAnswerPrompt, string sDocID, string sMsgID, System.Nullable<EnumMWSRSExecutionFlags> eFlags, System.Nullable<EnumMWSRSResultFlags> eFormat, MWSRSExecutionSettings eSettings) {
            this.GetRSDocumentResultsAsync(cInfo, sAnswerPrompt, sDocID, sMsgID, eFlags, eFormat, eSettings, null);
        }

        /// <remarks/>
        public void GetRSDocumentResultsAsync(MWSConnectInfo cInfo, string sAnswerPrompt, string sDocID, string sMsgID, System.Nullable<EnumMWSRSExecutionFlags> eFlags, System.Nullable<EnumMWSRSResultFlags> eFormat, MWSRSExecutionSettings eSettings, object userState) {
            if ((this.GetRSDocumentResultsOperationCompleted == null)) {
                this.GetRSDocumentResultsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRSDocumentResultsOperationCompleted);
            }
            this.InvokeAsync("GetRSDocumentResults", new object[] {
                        cInfo,
                        sAnswerPrompt,
                        sDocID,
                        sMsgID,
                        eFlags,
                        eFormat,
                        eSettings}, this.GetRSDocumentResultsOperationCompleted, userState);
        }

        private void OnGetRSDocumentResultsOperationCompleted(object arg) {
            if ((this.GetRSDocumentResultsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRSDocumentResultsCompleted(this, new GetRSDocumentResultsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/CancelRSDocument", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CancelRSDocument(MWSConnectInfo cInfo, string sMsgID) {
            this.Invoke("CancelRSDocument", new object[] {
                        cInfo,
                        sMsgID});
        }

        /// <remarks/>
        public System.IAsyncResult BeginCancelRSDocument(MWSConnectInfo cInfo, string sMsgID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelRSDocument", new object[] {
                        cInfo,
                        sMsgID}, callback, asyncState);
        }

        /// <remarks/>
        public void EndCancelRSDocument(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void CancelRSDocumentAsync(MWSConnectInfo cInfo, string sMsgID) {
            this.CancelRSDocumentAsync(cInfo, sMsgID, null);
        }

        /// <remarks/>
        public void CancelRSDocumentAsync(MWSConnectInfo cInfo, string sMsgID, object userState) {
            if ((this.CancelRSDocumentOperationCompleted == null)) {
                this.CancelRSDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelRSDocumentOperationCompleted);
            }
            this.InvokeAsync("CancelRSDocument", new object[] {
                        cInfo,
                        sMsgID}, this.CancelRSDocumentOperationCompleted, userState);
        }

        private void OnCancelRSDocumentOperationCompleted(object arg) {
            if ((this.CancelRSDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelRSDocumentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MWSSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetProjectFolder", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSObjectInfo GetProjectFolder(MWSConnectInfo cInfo, EnumMWSProjectFolder eFolder) {
            object[] results = this.Invoke("GetProjectFolder", new object[] {
                        cInfo,
                        eFolder});
            return ((MWSObjectInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetProjectFolder(MWSConnectInfo cInfo, EnumMWSProjectFolder eFolder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProjectFolder", new object[] {
                        cInfo,
                        eFolder}, callback, asyncState);
        }

        /// <remarks/>
        public MWSObjectInfo EndGetProjectFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSObjectInfo)(results[0]));
        }

        /// <remarks/>
        public void GetProjectFolderAsync(MWSConnectInfo cInfo, EnumMWSProjectFolder eFolder) {
            this.GetProjectFolderAsync(cInfo, eFolder, null);
        }

        /// <remarks/>
        public void GetProjectFolderAsync(MWSConnectInfo cInfo, EnumMWSProjectFolder eFolder, object userState) {
            if ((this.GetProjectFolderOperationCompleted == null)) {
                this.GetProjectFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProjectFolderOperationCompleted);
            }
            this.InvokeAsync("GetProjectFolder", new object[] {
                        cInfo,
                        eFolder}, this.GetProjectFolderOperationCompleted, userState);
        }

        private void OnGetProjectFolderOperationCompleted(object arg) {
            if ((this.GetProjectFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProjectFolderCompleted(this, new GetProjectFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/GetResources", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MWSResourceReturnInfo[] GetResources(MWSResourceRequestInfo[] arrResources) {
            object[] results = this.Invoke("GetResources", new object[] {
                        arrResources});
            return ((MWSResourceReturnInfo[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetResources(MWSResourceRequestInfo[] arrResources, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResources", new object[] {
                        arrResources}, callback, asyncState);
        }

        /// <remarks/>
        public MWSResourceReturnInfo[] EndGetResources(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MWSResourceReturnInfo[])(results[0]));
        }

        /// <remarks/>
        public void GetResourcesAsync(MWSResourceRequestInfo[] arrResources) {
            this.GetResourcesAsync(arrResources, null);
        }

        /// <remarks/>
        public void GetResourcesAsync(MWSResourceRequestInfo[] arrResources, object userState) {
            if ((this.GetResourcesOperationCompleted == null)) {
                this.GetResourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResourcesOperationCompleted);
            }
            this.InvokeAsync("GetResources", new object[] {
                        arrResources}, this.GetResourcesOperationCompleted, userState);
        }

        private void OnGetResourcesOperationCompleted(object arg) {
            if ((this.GetResourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResourcesCompleted(this, new GetResourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/TestService", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TestService(string Server, string ProjectName, string Login, string Password) {
            object[] results = this.Invoke("TestService", new object[] {
                        Server,
                        ProjectName,
                        Login,
                        Password});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginTestService(string Server, string ProjectName, string Login, string Password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TestService", new object[] {
                        Server,
                        ProjectName,
                        Login,
                        Password}, callback, asyncState);
        }

        /// <remarks/>
        public string EndTestService(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void TestServiceAsync(string Server, string ProjectName, string Login, string Password) {
            this.TestServiceAsync(Server, ProjectName, Login, Password, null);
        }

        /// <remarks/>
        public void TestServiceAsync(string Server, string ProjectName, string Login, string Password, object userState) {
            if ((this.TestServiceOperationCompleted == null)) {
                this.TestServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestServiceOperationCompleted);
            }
            this.InvokeAsync("TestService", new object[] {
                        Server,
                        ProjectName,
                        Login,
                        Password}, this.TestServiceOperationCompleted, userState);
        }

        private void OnTestServiceOperationCompleted(object arg) {
            if ((this.TestServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestServiceCompleted(this, new TestServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/EstablishTrust", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EstablishTrust(MWSConnectInfo cInfo, bool bDelete) {
            this.Invoke("EstablishTrust", new object[] {
                        cInfo,
                        bDelete});
        }

        /// <remarks/>
        public System.IAsyncResult BeginEstablishTrust(MWSConnectInfo cInfo, bool bDelete, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EstablishTrust", new object[] {
                        cInfo,
                        bDelete}, callback, asyncState);
        }

        /// <remarks/>
        public void EndEstablishTrust(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void EstablishTrustAsync(MWSConnectInfo cInfo, bool bDelete) {
            this.EstablishTrustAsync(cInfo, bDelete, null);
        }

        /// <remarks/>
        public void EstablishTrustAsync(MWSConnectInfo cInfo, bool bDelete, object userState) {
            if ((this.EstablishTrustOperationCompleted == null)) {
                this.EstablishTrustOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEstablishTrustOperationCompleted);
            }
            this.InvokeAsync("EstablishTrust", new object[] {
                        cInfo,
                        bDelete}, this.EstablishTrustOperationCompleted, userState);
        }

        private void OnEstablishTrustOperationCompleted(object arg) {
            if ((this.EstablishTrustCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EstablishTrustCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/IsSessionValid", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsSessionValid(MWSConnectInfo cInfo) {
            object[] results = this.Invoke("IsSessionValid", new object[] {
                        cInfo});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginIsSessionValid(MWSConnectInfo cInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsSessionValid", new object[] {
                        cInfo}, callback, asyncState);
        }

        /// <remarks/>
        public bool EndIsSessionValid(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void IsSessionValidAsync(MWSConnectInfo cInfo) {
            this.IsSessionValidAsync(cInfo, null);
        }

        /// <remarks/>
        public void IsSessionValidAsync(MWSConnectInfo cInfo, object userState) {
            if ((this.IsSessionValidOperationCompleted == null)) {
                this.IsSessionValidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsSessionValidOperationCompleted);
            }
            this.InvokeAsync("IsSessionValid", new object[] {
                        cInfo}, this.IsSessionValidOperationCompleted, userState);
        }

        private void OnIsSessionValidOperationCompleted(object arg) {
            if ((this.IsSessionValidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsSessionValidCompleted(this, new IsSessionValidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/TrustRelationshipExists", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TrustRelationshipExists(string serverName) {
            object[] results = this.Invoke("TrustRelationshipExists", new object[] {
                        serverName});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginTrustRelationshipExists(string serverName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TrustRelationshipExists", new object[] {
                        serverName}, callback, asyncState);
        }

        /// <remarks/>
        public bool EndTrustRelationshipExists(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void TrustRelationshipExistsAsync(string serverName) {
            this.TrustRelationshipExistsAsync(serverName, null);
        }

        /// <remarks/>
        public void TrustRelationshipExistsAsync(string serverName, object userState) {
            if ((this.TrustRelationshipExistsOperationCompleted == null)) {
                this.TrustRelationshipExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTrustRelationshipExistsOperationCompleted);
            }
            this.InvokeAsync("TrustRelationshipExists", new object[] {
                        serverName}, this.TrustRelationshipExistsOperationCompleted, userState);
        }

        private void OnTrustRelationshipExistsOperationCompleted(object arg) {
            if ((this.TrustRelationshipExistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TrustRelationshipExistsCompleted(this, new TrustRelationshipExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/CreateFolder", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateFolder(MWSConnectInfo cInfo, string parentFolderID, string folderName, string folderDesc) {
            object[] results = this.Invoke("CreateFolder", new object[] {
                        cInfo,
                        parentFolderID,
                        folderName,
                        folderDesc});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCreateFolder(MWSConnectInfo cInfo, string parentFolderID, string folderName, string folderDesc, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateFolder", new object[] {
                        cInfo,
                        parentFolderID,
                        folderName,
                        folderDesc}, callback, asyncState);
        }

        /// <remarks/>
        public string EndCreateFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void CreateFolderAsync(MWSConnectInfo cInfo, string parentFolderID, string folderName, string folderDesc) {
            this.CreateFolderAsync(cInfo, parentFolderID, folderName, folderDesc, null);
        }

        /// <remarks/>
        public void CreateFolderAsync(MWSConnectInfo cInfo, string parentFolderID, string folderName, string folderDesc, object userState) {
            if ((this.CreateFolderOperationCompleted == null)) {
                this.CreateFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFolderOperationCompleted);
            }
            this.InvokeAsync("CreateFolder", new object[] {
                        cInfo,
                        parentFolderID,
                        folderName,
                        folderDesc}, this.CreateFolderOperationCompleted, userState);
        }

        private void OnCreateFolderOperationCompleted(object arg) {
            if ((this.CreateFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFolderCompleted(this, new CreateFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/CreateShortcuts", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateShortcuts(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes) {
            this.Invoke("CreateShortcuts", new object[] {
                        cInfo,
                        targetFolderID,
                        objectIDs,
                        objectTypes});
        }

        /// <remarks/>
        public System.IAsyncResult BeginCreateShortcuts(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateShortcuts", new object[] {
                        cInfo,
                        targetFolderID,
                        objectIDs,
                        objectTypes}, callback, asyncState);
        }

        /// <remarks/>
        public void EndCreateShortcuts(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void CreateShortcutsAsync(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes) {
            this.CreateShortcutsAsync(cInfo, targetFolderID, objectIDs, objectTypes, null);
        }

        /// <remarks/>
        public void CreateShortcutsAsync(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes, object userState) {
            if ((this.CreateShortcutsOperationCompleted == null)) {
                this.CreateShortcutsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateShortcutsOperationCompleted);
            }
            this.InvokeAsync("CreateShortcuts", new object[] {
                        cInfo,
                        targetFolderID,
                        objectIDs,
                        objectTypes}, this.CreateShortcutsOperationCompleted, userState);
        }

        private void OnCreateShortcutsOperationCompleted(object arg) {
            if ((this.CreateShortcutsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateShortcutsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/CopyObjects", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CopyObjects(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes) {
            this.Invoke("CopyObjects", new object[] {
                        cInfo,
                        targetFolderID,
                        objectIDs,
                        objectTypes});
        }

        /// <remarks/>
        public System.IAsyncResult BeginCopyObjects(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CopyObjects", new object[] {
                        cInfo,
                        targetFolderID,
                        objectIDs,
                        objectTypes}, callback, asyncState);
        }

        /// <remarks/>
        public void EndCopyObjects(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void CopyObjectsAsync(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes) {
            this.CopyObjectsAsync(cInfo, targetFolderID, objectIDs, objectTypes, null);
        }

        /// <remarks/>
        public void CopyObjectsAsync(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes, object userState) {
            if ((this.CopyObjectsOperationCompleted == null)) {
                this.CopyObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyObjectsOperationCompleted);
            }
            this.InvokeAsync("CopyObjects", new object[] {
                        cInfo,
                        targetFolderID,
                        objectIDs,
                        objectTypes}, this.CopyObjectsOperationCompleted, userState);
        }

        private void OnCopyObjectsOperationCompleted(object arg) {
            if ((this.CopyObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CopyObjectsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/MoveObjects", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MoveObjects(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes) {
            this.Invoke("MoveObjects", new object[] {
                        cInfo,
                        targetFolderID,
                        objectIDs,
                        objectTypes});
        }

        /// <remarks/>
        public System.IAsyncResult BeginMoveObjects(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MoveObjects", new object[] {
                        cInfo,
                        targetFolderID,
                        objectIDs,
                        objectTypes}, callback, asyncState);
        }

        /// <remarks/>
        public void EndMoveObjects(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void MoveObjectsAsync(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes) {
            this.MoveObjectsAsync(cInfo, targetFolderID, objectIDs, objectTypes, null);
        }

        /// <remarks/>
        public void MoveObjectsAsync(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes, object userState) {
            if ((this.MoveObjectsOperationCompleted == null)) {
                this.MoveObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveObjectsOperationCompleted);
            }
            this.InvokeAsync("MoveObjects", new object[] {
                        cInfo,
                        targetFolderID,
                        objectIDs,
                        objectTypes}, this.MoveObjectsOperationCompleted, userState);
        }

        private void OnMoveObjectsOperationCompleted(object arg) {
            if ((this.MoveObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MoveObjectsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/RenameObject", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenameObject(MWSConnectInfo cInfo, string objectID, EnumMWSObjectType objectType, string newName) {
            this.Invoke("RenameObject", new object[] {
                        cInfo,
                        objectID,
                        objectType,
                        newName});
        }

        /// <remarks/>
        public System.IAsyncResult BeginRenameObject(MWSConnectInfo cInfo, string objectID, EnumMWSObjectType objectType, string newName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameObject", new object[] {
                        cInfo,
                        objectID,
                        objectType,
                        newName}, callback, asyncState);
        }

        /// <remarks/>
        public void EndRenameObject(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void RenameObjectAsync(MWSConnectInfo cInfo, string objectID, EnumMWSObjectType objectType, string newName) {
            this.RenameObjectAsync(cInfo, objectID, objectType, newName, null);
        }

        /// <remarks/>
        public void RenameObjectAsync(MWSConnectInfo cInfo, string objectID, EnumMWSObjectType objectType, string newName, object userState) {
            if ((this.RenameObjectOperationCompleted == null)) {
                this.RenameObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameObjectOperationCompleted);
            }
            this.InvokeAsync("RenameObject", new object[] {
                        cInfo,
                        objectID,
                        objectType,
                        newName}, this.RenameObjectOperationCompleted, userState);
        }

        private void OnRenameObjectOperationCompleted(object arg) {
            if ((this.RenameObjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameObjectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microstrategy.com/webservices/v1_0/DeleteObjects", RequestNamespace="http://microstrategy.com/webservices/v1_0", ResponseNamespace="http://microstrategy.com/webservices/v1_0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteObjects(MWSConnectInfo cInfo, string[] objectIDs, EnumMWSObjectType[] objectTypes) {
            this.Invoke("DeleteObjects", new object[] {
                        cInfo,
                        objectIDs,
                        objectTypes});
        }

        /// <remarks/>
        public System.IAsyncResult BeginDeleteObjects(MWSConnectInfo cInfo, string[] objectIDs, EnumMWSObjectType[] objectTypes, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteObjects", new object[] {
                        cInfo,
                        objectIDs,
                        objectTypes}, callback, asyncState);
        }

        /// <remarks/>
        public void EndDeleteObjects(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void DeleteObjectsAsync(MWSConnectInfo cInfo, string[] objectIDs, EnumMWSObjectType[] objectTypes) {
            this.DeleteObjectsAsync(cInfo, objectIDs, objectTypes, null);
        }

        /// <remarks/>
        public void DeleteObjectsAsync(MWSConnectInfo cInfo, string[] objectIDs, EnumMWSObjectType[] objectTypes, object userState) {
            if ((this.DeleteObjectsOperationCompleted == null)) {
                this.DeleteObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteObjectsOperationCompleted);
            }
            this.InvokeAsync("DeleteObjects", new object[] {
                        cInfo,
                        objectIDs,
                        objectTypes}, this.DeleteObjectsOperationCompleted, userState);
        }

        private void OnDeleteObjectsOperationCompleted(object arg) {
            if ((this.DeleteObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteObjectsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
