/*
 * Carries the outcome of each asynchronous web service call to the handler of its completion
 * event. A call that returns a value has its own delegate and an AsyncCompletedEventArgs subclass.
 * That subclass keeps the raw results array, and its Result property first calls
 * RaiseExceptionIfNecessary, then casts slot 0 of the array to the call's return type.
 * RaiseExceptionIfNecessary throws a TargetInvocationException wrapping Error when the call
 * failed, or an InvalidOperationException when it was cancelled. Calls with no return value have
 * delegates that take the plain AsyncCompletedEventArgs. Every constructor here is internal, so
 * instances are created only inside this assembly.
 */
namespace MozartAddIn.EVRELORWebServices {
    /// <remarks/>
    public delegate void GetVisualizationListsCompletedEventHandler(object sender, GetVisualizationListsCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetVisualizationListsAsync.
    /// </summary>
    public partial class GetVisualizationListsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Holds the raw results of the finished call. Result reads only slot 0, so any further
        /// entries are never looked at.
        /// </summary>
        private object[] _results;

        /// <summary>
        /// The error, the cancel flag and the caller's state object go to the base class. It
        /// exposes them as Error, Cancelled and UserState, and those can be read without throwing,
        /// unlike Result.
        /// </summary>
        internal GetVisualizationListsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this._results = results;
        }

        /// <remarks/>
        public MWSVisualizationList[] Result {
            get {
                // This check must come before the cast. On a failed or cancelled call it throws
                // the stored failure. If the cast ran first, a null or empty array would throw
                // NullReferenceException or IndexOutOfRangeException and hide the real error.
                this.RaiseExceptionIfNecessary();
                // Casts object to the array type. A slot holding some other type throws
                // InvalidCastException, while a null slot passes through as a null array.
                return ((MWSVisualizationList[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetDMXMetricFunctionPropertiesCompletedEventHandler(object sender, GetDMXMetricFunctionPropertiesCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetDMXMetricFunctionPropertiesAsync.
    /// </summary>
    public partial class GetDMXMetricFunctionPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Only the reference is stored and the array is not copied, so any later change to the
        /// array passed in shows through Result.
        /// </summary>
        private object[] _results;

        internal GetDMXMetricFunctionPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Nothing is checked here. A null or empty results array is accepted and only fails
            // when Result is read on a call that neither failed nor was cancelled.
            this._results = results;
        }

        /// <remarks/>
        public MWSObjectInfoProperty[] Result {
            get {
                // The check and the cast run again on every read of Result, so reading it twice on
                // a failed call throws twice. Handlers that test Error and Cancelled first avoid
                // the exception entirely.
                this.RaiseExceptionIfNecessary();
                return ((MWSObjectInfoProperty[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetReportAnnotationsCompletedEventHandler(object sender, GetReportAnnotationsCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetReportAnnotationsAsync.
    /// </summary>
    public partial class GetReportAnnotationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetReportAnnotationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The same pattern as the other args types: the array is kept as given, and the three
            // status values are handed to the base constructor unchanged.
            this._results = results;
        }

        /// <remarks/>
        public string Result {
            get {
                // The check tests Error before Cancelled, so a call that both failed and was
                // cancelled reports the failure, wrapped in TargetInvocationException.
                this.RaiseExceptionIfNecessary();
                // A string cast of a null slot yields null instead of throwing, so a handler must
                // test the returned string for null as well as checking Error.
                return ((string)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetRSDocumentAnnotationsCompletedEventHandler(object sender, GetRSDocumentAnnotationsCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetRSDocumentAnnotationsAsync.
    /// </summary>
    public partial class GetRSDocumentAnnotationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetRSDocumentAnnotationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The same shape as the report annotations args. This separate type gives the document
            // annotations call its own handler delegate signature.
            this._results = results;
        }

        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The result is returned as the string stored in slot 0, without any parsing or
                // trimming.
                return ((string)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void SetReportAnnotationsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void SetRSDocumentAnnotationsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void GetUserPreferencesCompletedEventHandler(object sender, GetUserPreferencesCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetUserPreferencesAsync.
    /// </summary>
    public partial class GetUserPreferencesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetUserPreferencesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The userState passed here is the object the caller supplied when starting the call.
            // A handler can compare it to tell apart several calls that share one handler.
            this._results = results;
        }

        /// <remarks/>
        public MWSUserPreference[] Result {
            get {
                // Cancellation wins over any data: when Cancelled is true this throws even if slot
                // 0 already holds an array.
                this.RaiseExceptionIfNecessary();
                // The array instance from the results is returned as is. Callers that change its
                // elements change what later reads of Result return.
                return ((MWSUserPreference[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetObjectPropertiesCompletedEventHandler(object sender, GetObjectPropertiesCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetObjectPropertiesAsync.
    /// </summary>
    public partial class GetObjectPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetObjectPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The constructor does no work beyond storing the array, so building the args is cheap
            // and cannot fail on bad results.
            this._results = results;
        }

        /// <remarks/>
        public MWSObjectInfoPropertySetGroup[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the grouped property sets as one array; grouping lives inside each
                // element, not across slots of the results array.
                return ((MWSObjectInfoPropertySetGroup[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetMWSIdentityCompletedEventHandler(object sender, GetMWSIdentityCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetMWSIdentityAsync.
    /// </summary>
    public partial class GetMWSIdentityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetMWSIdentityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The results array arrives already filled. This type only wraps it for the handler
            // and does not call the service itself.
            this._results = results;
        }

        /// <remarks/>
        public string Result {
            get {
                // For example, a call that completed with Error null, Cancelled false and results
                // {"x"} passes this check, and Result returns "x".
                this.RaiseExceptionIfNecessary();
                return ((string)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetMWSOfficeInstallInfoCompletedEventHandler(object sender, GetMWSOfficeInstallInfoCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetMWSOfficeInstallInfoAsync.
    /// </summary>
    public partial class GetMWSOfficeInstallInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetMWSOfficeInstallInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The stored array is the only state this object holds besides what the base class
            // keeps.
            this._results = results;
        }

        /// <remarks/>
        public MWSOfficeInstallInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The result here is a single object, not an array, so a null slot gives a null
                // reference that the handler must check before use.
                return ((MWSOfficeInstallInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetMWSInfoPropertiesCompletedEventHandler(object sender, GetMWSInfoPropertiesCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetMWSInfoPropertiesAsync.
    /// </summary>
    public partial class GetMWSInfoPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetMWSInfoPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // This constructor receives the info-property results in the same four-argument form
            // as every other args type in this file.
            this._results = results;
        }

        /// <remarks/>
        public MWSInfoProperty[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the web server's info properties. The kinds of facts they can name are
                // listed in EnumMWSInfoProperty.
                return ((MWSInfoProperty[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetMWSFunctionalityPropertiesCompletedEventHandler(object sender, GetMWSFunctionalityPropertiesCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetMWSFunctionalityPropertiesAsync.
    /// </summary>
    public partial class GetMWSFunctionalityPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetMWSFunctionalityPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Like the other constructors, this one is internal, so handler code outside the
            // assembly can read these args but not create them.
            this._results = results;
        }

        /// <remarks/>
        public MWSFunctionalityProperty[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The properties returned here are the functionality group.
                // EnumMWSFunctionalityProperty lists the functions they can name.
                return ((MWSFunctionalityProperty[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetMWSPropertiesCompletedEventHandler(object sender, GetMWSPropertiesCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetMWSPropertiesAsync.
    /// </summary>
    public partial class GetMWSPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetMWSPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the results of the combined properties call. Which groups those results cover
            // depends on the EnumMWSProperties flags the call was made with.
            this._results = results;
        }

        /// <remarks/>
        public MWSProperty[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // One array covers every group that was asked for, so a handler tells info
                // properties from functionality properties by their content, not their position in
                // the results.
                return ((MWSProperty[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void ChangeUserPasswordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ConnectCompletedEventHandler(object sender, ConnectCompletedEventArgs e);

    /// <summary>
    /// Outcome of ConnectAsync.
    /// </summary>
    public partial class ConnectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal ConnectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The array comes from a connect call. This object only passes it on and keeps no
            // session state of its own.
            this._results = results;
        }

        /// <remarks/>
        public string Result {
            get {
                // A failed connect surfaces here as a TargetInvocationException. Its
                // InnerException is the original error, such as a SOAP fault.
                this.RaiseExceptionIfNecessary();
                // What the returned string holds is fixed by the service call. This getter only
                // casts it.
                return ((string)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void ConnectToProjectCompletedEventHandler(object sender, ConnectToProjectCompletedEventArgs e);

    /// <summary>
    /// Outcome of ConnectToProjectAsync.
    /// </summary>
    public partial class ConnectToProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal ConnectToProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The constructor stores the project connection results unchanged for Result to read.
            this._results = results;
        }

        /// <remarks/>
        public MWSProjectSessionInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A single session info object is returned. If slot 0 is null and the call
                // succeeded, the handler gets null rather than an exception.
                return ((MWSProjectSessionInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void DisconnectCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void GetProjectSourcesCompletedEventHandler(object sender, GetProjectSourcesCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetProjectSourcesAsync.
    /// </summary>
    public partial class GetProjectSourcesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetProjectSourcesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The source list array is held as passed; no sorting or filtering happens here.
            this._results = results;
        }

        /// <remarks/>
        public MWSProjectSourceInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // An empty array and a null array are both possible shapes of this result; the
                // cast leaves either as it is.
                return ((MWSProjectSourceInfo[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetProjectsCompletedEventHandler(object sender, GetProjectsCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetProjectsAsync.
    /// </summary>
    public partial class GetProjectsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetProjectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The project list results go unchanged into the private field for Result.
            this._results = results;
        }

        /// <remarks/>
        public MWSProjectInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the projects in the order the results array holds them; this getter does
                // no reordering.
                return ((MWSProjectInfo[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetContentsCompletedEventHandler(object sender, GetContentsCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetContentsAsync.
    /// </summary>
    public partial class GetContentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetContentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the folder contents results, whose first slot Result later casts.
            this._results = results;
        }

        /// <remarks/>
        public MWSObjectInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns many objects as an array, unlike the project folder args further down,
                // which returns one MWSObjectInfo.
                return ((MWSObjectInfo[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void ExecuteIncrementalBrowseCompletedEventHandler(object sender, ExecuteIncrementalBrowseCompletedEventArgs e);

    /// <summary>
    /// Outcome of ExecuteIncrementalBrowseAsync.
    /// </summary>
    public partial class ExecuteIncrementalBrowseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal ExecuteIncrementalBrowseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the results of starting an incremental browse; the follow-up results call
            // uses its own args type below.
            this._results = results;
        }

        /// <remarks/>
        public MWSBrowseInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The start of a browse and the later fetch of its results both yield
                // MWSBrowseInfo, so one routine can handle both events.
                return ((MWSBrowseInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetIncrementalBrowseResultsCompletedEventHandler(object sender, GetIncrementalBrowseResultsCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetIncrementalBrowseResultsAsync.
    /// </summary>
    public partial class GetIncrementalBrowseResultsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetIncrementalBrowseResultsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The same constructor shape as for starting a browse; only the delegate and event
            // this type serves differ.
            this._results = results;
        }

        /// <remarks/>
        public MWSBrowseInfo Result {
            get {
                // Throws InvalidOperationException if the fetch was cancelled, before any browse
                // info is read.
                this.RaiseExceptionIfNecessary();
                return ((MWSBrowseInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void CancelBrowseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void GetHistoryCompletedEventHandler(object sender, GetHistoryCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetHistoryAsync.
    /// </summary>
    public partial class GetHistoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetHistoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The history list results are kept as given for the getter.
            this._results = results;
        }

        /// <remarks/>
        public MWSHistoryInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns one MWSHistoryInfo per entry in the array; the array's length is the
                // number of messages the results held.
                return ((MWSHistoryInfo[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void ManipulateUserAnswerCompletedEventHandler(object sender, ManipulateUserAnswerCompletedEventArgs e);

    /// <summary>
    /// Outcome of ManipulateUserAnswerAsync.
    /// </summary>
    public partial class ManipulateUserAnswerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal ManipulateUserAnswerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the results of the user answer call; only slot 0 is ever used.
            this._results = results;
        }

        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The string comes back uninterpreted; a null slot yields null.
                return ((string)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void RenameHistoryListMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ModifyHistoryListMessagesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ExecuteReportCompletedEventHandler(object sender, ExecuteReportCompletedEventArgs e);

    /// <summary>
    /// Outcome of ExecuteReportAsync.
    /// </summary>
    public partial class ExecuteReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal ExecuteReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The report execution results are held here until a handler reads Result.
            this._results = results;
        }

        /// <remarks/>
        public MWSExecuteInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns MWSExecuteInfo, the same type as the simple execute, simple results and
                // report results calls, so their handlers can share code.
                return ((MWSExecuteInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void SimpleExecuteReportCompletedEventHandler(object sender, SimpleExecuteReportCompletedEventArgs e);

    /// <summary>
    /// Outcome of SimpleExecuteReportAsync.
    /// </summary>
    public partial class SimpleExecuteReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal SimpleExecuteReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The same storage as the full execute args, but this instance serves the simple
            // execute event.
            this._results = results;
        }

        /// <remarks/>
        public MWSExecuteInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Applies the same error-then-cancel check as the full execute before casting.
                return ((MWSExecuteInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void SimpleGetReportResultsCompletedEventHandler(object sender, SimpleGetReportResultsCompletedEventArgs e);

    /// <summary>
    /// Outcome of SimpleGetReportResultsAsync.
    /// </summary>
    public partial class SimpleGetReportResultsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal SimpleGetReportResultsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the results of fetching simple report results.
            this._results = results;
        }

        /// <remarks/>
        public MWSExecuteInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast target matches the two execute calls above, so results fetched later
                // have the same type as results returned at execution.
                return ((MWSExecuteInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void SimpleExecuteRSDocumentCompletedEventHandler(object sender, SimpleExecuteRSDocumentCompletedEventArgs e);

    /// <summary>
    /// Outcome of SimpleExecuteRSDocumentAsync.
    /// </summary>
    public partial class SimpleExecuteRSDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal SimpleExecuteRSDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Holds document execution results, which use a different type than the report calls.
            this._results = results;
        }

        /// <remarks/>
        public MWSObjectExecuteInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Casts to MWSObjectExecuteInfo, the type shared by the document and report
                // services document calls, not MWSExecuteInfo.
                return ((MWSObjectExecuteInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void SimpleGetRSDocumentResultsCompletedEventHandler(object sender, SimpleGetRSDocumentResultsCompletedEventArgs e);

    /// <summary>
    /// Outcome of SimpleGetRSDocumentResultsAsync.
    /// </summary>
    public partial class SimpleGetRSDocumentResultsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal SimpleGetRSDocumentResultsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the simple document results array.
            this._results = results;
        }

        /// <remarks/>
        public MWSObjectExecuteInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // This has the same result type as the simple document execute, so one handler
                // body can serve both events.
                return ((MWSObjectExecuteInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void ExecuteDocumentCompletedEventHandler(object sender, ExecuteDocumentCompletedEventArgs e);

    /// <summary>
    /// Outcome of ExecuteDocumentAsync.
    /// </summary>
    public partial class ExecuteDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal ExecuteDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Another document execution args type; only the delegate it is raised through sets it
            // apart from the simple one.
            this._results = results;
        }

        /// <remarks/>
        public MWSObjectExecuteInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A cancelled document execution throws InvalidOperationException here, even
                // though the results array may still be set.
                return ((MWSObjectExecuteInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetReportResultsCompletedEventHandler(object sender, GetReportResultsCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetReportResultsAsync.
    /// </summary>
    public partial class GetReportResultsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetReportResultsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the report results array for the getter.
            this._results = results;
        }

        /// <remarks/>
        public MWSExecuteInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the same MWSExecuteInfo type that the execute calls return.
                return ((MWSExecuteInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void CancelDocumentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CancelReportCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void GetDocumentResultsCompletedEventHandler(object sender, GetDocumentResultsCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetDocumentResultsAsync.
    /// </summary>
    public partial class GetDocumentResultsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetDocumentResultsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the document results array.
            this._results = results;
        }

        /// <remarks/>
        public MWSObjectExecuteInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Document results use MWSObjectExecuteInfo, matching the document execute args
                // above.
                return ((MWSObjectExecuteInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetHierarchyAttributesCompletedEventHandler(object sender, GetHierarchyAttributesCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetHierarchyAttributesAsync.
    /// </summary>
    public partial class GetHierarchyAttributesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetHierarchyAttributesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the hierarchy attribute results.
            this._results = results;
        }

        /// <remarks/>
        public MWSHierarchyAttributeInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // This args type and the children and parents args below all yield
                // MWSHierarchyAttributeInfo arrays, so a tree can be built from any of them with
                // one routine.
                return ((MWSHierarchyAttributeInfo[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetAttributeChildrenCompletedEventHandler(object sender, GetAttributeChildrenCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetAttributeChildrenAsync.
    /// </summary>
    public partial class GetAttributeChildrenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetAttributeChildrenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The children results are kept unchanged for Result.
            this._results = results;
        }

        /// <remarks/>
        public MWSHierarchyAttributeInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the attribute's children as an array, in the order the results hold
                // them.
                return ((MWSHierarchyAttributeInfo[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetAttributeParentsCompletedEventHandler(object sender, GetAttributeParentsCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetAttributeParentsAsync.
    /// </summary>
    public partial class GetAttributeParentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetAttributeParentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The parents results are kept unchanged for Result.
            this._results = results;
        }

        /// <remarks/>
        public MWSHierarchyAttributeInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The same cast as for children; the result type itself does not say which
                // direction was walked.
                return ((MWSHierarchyAttributeInfo[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetAttributeElementsCompletedEventHandler(object sender, GetAttributeElementsCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetAttributeElementsAsync.
    /// </summary>
    public partial class GetAttributeElementsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetAttributeElementsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores element browse results.
            this._results = results;
        }

        /// <remarks/>
        public MWSElementBrowseInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Attribute element browsing and all six prompt element and drill args below
                // return MWSElementBrowseInfo, so one element-list handler can serve every one of
                // these events.
                return ((MWSElementBrowseInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetReportPromptElementsCompletedEventHandler(object sender, GetReportPromptElementsCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetReportPromptElementsAsync.
    /// </summary>
    public partial class GetReportPromptElementsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetReportPromptElementsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the report prompt element results.
            this._results = results;
        }

        /// <remarks/>
        public MWSElementBrowseInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The same error-then-cancel order as everywhere in this file, then a cast to the
                // element browse type.
                return ((MWSElementBrowseInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetDocumentPromptElementsCompletedEventHandler(object sender, GetDocumentPromptElementsCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetDocumentPromptElementsAsync.
    /// </summary>
    public partial class GetDocumentPromptElementsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetDocumentPromptElementsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the document prompt element results.
            this._results = results;
        }

        /// <remarks/>
        public MWSElementBrowseInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The value returned is whatever slot 0 holds, with no copying of the browse info.
                return ((MWSElementBrowseInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetRSDocumentPromptElementsCompletedEventHandler(object sender, GetRSDocumentPromptElementsCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetRSDocumentPromptElementsAsync.
    /// </summary>
    public partial class GetRSDocumentPromptElementsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetRSDocumentPromptElementsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the report services document prompt element results.
            this._results = results;
        }

        /// <remarks/>
        public MWSElementBrowseInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null slot on a successful call gives null rather than an empty browse info.
                return ((MWSElementBrowseInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void DrillReportPromptElementCompletedEventHandler(object sender, DrillReportPromptElementCompletedEventArgs e);

    /// <summary>
    /// Outcome of DrillReportPromptElementAsync.
    /// </summary>
    public partial class DrillReportPromptElementCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal DrillReportPromptElementCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the results of drilling a report prompt element.
            this._results = results;
        }

        /// <remarks/>
        public MWSElementBrowseInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A drill returns the same element browse type as a plain element fetch, so
                // drilled elements can replace the current list directly.
                return ((MWSElementBrowseInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void DrillDocumentPromptElementCompletedEventHandler(object sender, DrillDocumentPromptElementCompletedEventArgs e);

    /// <summary>
    /// Outcome of DrillDocumentPromptElementAsync.
    /// </summary>
    public partial class DrillDocumentPromptElementCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal DrillDocumentPromptElementCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the results of drilling a document prompt element.
            this._results = results;
        }

        /// <remarks/>
        public MWSElementBrowseInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast from object is checked at run time; a mismatched slot throws
                // InvalidCastException.
                return ((MWSElementBrowseInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void DrillRSDocumentPromptElementCompletedEventHandler(object sender, DrillRSDocumentPromptElementCompletedEventArgs e);

    /// <summary>
    /// Outcome of DrillRSDocumentPromptElementAsync.
    /// </summary>
    public partial class DrillRSDocumentPromptElementCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal DrillRSDocumentPromptElementCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the results of drilling a report services document prompt element.
            this._results = results;
        }

        /// <remarks/>
        public MWSElementBrowseInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The last of the element-returning args types; it is identical in shape to the
                // two drill types above.
                return ((MWSElementBrowseInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void ExecuteRSDocumentCompletedEventHandler(object sender, ExecuteRSDocumentCompletedEventArgs e);

    /// <summary>
    /// Outcome of ExecuteRSDocumentAsync.
    /// </summary>
    public partial class ExecuteRSDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal ExecuteRSDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the report services document execution results.
            this._results = results;
        }

        /// <remarks/>
        public MWSObjectExecuteInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns MWSObjectExecuteInfo, the type used for every document and report
                // services document execution and results call here.
                return ((MWSObjectExecuteInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetRSDocumentResultsCompletedEventHandler(object sender, GetRSDocumentResultsCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetRSDocumentResultsAsync.
    /// </summary>
    public partial class GetRSDocumentResultsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetRSDocumentResultsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the report services document results array.
            this._results = results;
        }

        /// <remarks/>
        public MWSObjectExecuteInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A failure comes out as TargetInvocationException with the original error as its
                // InnerException.
                return ((MWSObjectExecuteInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void CancelRSDocumentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void GetProjectFolderCompletedEventHandler(object sender, GetProjectFolderCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetProjectFolderAsync.
    /// </summary>
    public partial class GetProjectFolderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetProjectFolderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the project folder results.
            this._results = results;
        }

        /// <remarks/>
        public MWSObjectInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A single folder object is returned, unlike GetContents, which returns an array
                // of objects.
                return ((MWSObjectInfo)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetResourcesCompletedEventHandler(object sender, GetResourcesCompletedEventArgs e);

    /// <summary>
    /// Outcome of GetResourcesAsync.
    /// </summary>
    public partial class GetResourcesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal GetResourcesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the resource results array.
            this._results = results;
        }

        /// <remarks/>
        public MWSResourceReturnInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the resource infos as an array, with no lookup or merging here.
                return ((MWSResourceReturnInfo[])(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void TestServiceCompletedEventHandler(object sender, TestServiceCompletedEventArgs e);

    /// <summary>
    /// Outcome of TestServiceAsync.
    /// </summary>
    public partial class TestServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal TestServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the test call's results.
            this._results = results;
        }

        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The string reply is returned without any check of its content.
                return ((string)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void EstablishTrustCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void IsSessionValidCompletedEventHandler(object sender, IsSessionValidCompletedEventArgs e);

    /// <summary>
    /// Outcome of IsSessionValidAsync.
    /// </summary>
    public partial class IsSessionValidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal IsSessionValidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the session check results. For a bool result, slot 0 holds a boxed value.
            this._results = results;
        }

        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing to bool is strict: a null slot throws NullReferenceException and a
                // boxed value of another type throws InvalidCastException. So a successful call
                // must put a real bool in slot 0.
                return ((bool)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void TrustRelationshipExistsCompletedEventHandler(object sender, TrustRelationshipExistsCompletedEventArgs e);

    /// <summary>
    /// Outcome of TrustRelationshipExistsAsync.
    /// </summary>
    public partial class TrustRelationshipExistsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal TrustRelationshipExistsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the trust check results, which are also a boxed bool.
            this._results = results;
        }

        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The same strict unboxing as the session check. False comes only from a stored
                // false, never from a missing value.
                return ((bool)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void CreateFolderCompletedEventHandler(object sender, CreateFolderCompletedEventArgs e);

    /// <summary>
    /// Outcome of CreateFolderAsync.
    /// </summary>
    public partial class CreateFolderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] _results;

        internal CreateFolderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the results of the folder creation call.
            this._results = results;
        }

        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The new folder's result comes back as a string; a null slot gives null instead
                // of an exception.
                return ((string)(this._results[0]));
            }
        }
    }

    /// <remarks/>
    public delegate void CreateShortcutsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CopyObjectsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void MoveObjectsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void RenameObjectCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void DeleteObjectsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
