using System.Runtime.InteropServices;

using System.Windows.Forms;
using Microsoft.Win32;

using MozartAddIn;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    /// <summary>
    /// Summary description for Document.
    /// </summary>
    [GuidAttribute("D2571660-1F8D-4ed7-AAE0-6038250ECDA4"),
    ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class Document : ObjectInfo, IMOIDocument
    {
        private Project _project;

        public Document()
        {
            _type = EnumMWSObjectType.MWSDocumentDefinition;
            _subType = EnumMWSObjSubType.MWSSubTypeDocumentDefinition;
        }

        public string DocumentID
        {
            get {return _objectID;}
            set {_objectID = value;}
        }

        public string DocumentName
        {
            get {return _objectName;}
            set {_objectName = value;}
        }

        public Project Project
        {
            get{return _project;}
            set{_project = value;}
        }

        /// <summary>
        /// Initialize this instance of the document object with the specified
        /// Document ID or Name, use this method when manually creating a document 
        /// object.  If the Document Name is not supplied the Document ID will
        /// be used as the Document Name.
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="authMode"></param>
        /// <param name="projectName"></param>
        /// <param name="loginID"></param>
        /// <param name="password"></param>
        /// <param name="documentID"></param>
        /// <param name="documentName"></param>
        /// <param name="status"></param>
        public void Initialize(string serverName, EnumMWSAuthMode authMode, string projectName, string loginID, string password, string documentID, string documentName, out EnumMOIErrorStatus status)
        {
            Project tempProject = null;
            EnumFindProjectStatus findStatus = EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT_SOURCE;

            status = EnumMOIErrorStatus.MOIProjectSourceNotFound;

            // Status starts as project-source-not-found and becomes success only when the lookup
            // succeeds; any other find result leaves every field of this document unchanged.
            findStatus = Kernel.FindProject(null, serverName, string.Empty, projectName, null, loginID, password, authMode, out tempProject);
            if(findStatus == EnumFindProjectStatus.FIND_PROJECT_SUCCESS)
            {
                _project = tempProject;

                // An empty or null document name falls back to the ID.
                if (documentName == null || documentName.Length == 0)
                {
                    _objectName = documentID;
                }
                else
                {
                    _objectName = documentName;
                }

                _objectID = documentID;
                
                status = EnumMOIErrorStatus.MOISuccess;
            }
        }

        public ReportingElement ExecuteAndDisplayDocument(ReportLocation prevLocation, EnumPresentAs presentAs, bool toHistory, bool firstInGroup)
        {
            ReportingElement reportingElement = null;
            ObjectInfos objs = new ObjectInfos();
            // The single document is wrapped in a collection so it can go through the same
            // multi-object execution path that Documents uses.
            objs.Add(this);
            
            // The firstInGroup argument is not passed on. Cache bypass and re-prompting are always
            // off on this path.
            reportingElement = Kernel.ApplicationAssistant.ExecuteAndDisplayObjects(objs, prevLocation, presentAs, toHistory, false, false);
            return reportingElement;
        }
    }
}
