/*
 * Describes a shortcut and the object it points to. The shortcut's own ID and name live in the
 * inherited object fields, and the target's ID, name, type, subtype, folder, path, project and
 * display settings live in separate fields. GetTargetObject reads those target fields and builds a
 * new Report, Document, RSDocument or Folder. Other targets give null.
 */
using System;
using System.Runtime.InteropServices;

using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	#region Shortcut
	/// <summary>
	/// Summary description for Shortcut.
	/// </summary>
	[Guid("2DD9B5A6-5FBE-4e31-86B9-D98F53316738"),
		ClassInterfaceAttribute(ClassInterfaceType.None)]	
	public class Shortcut: ObjectInfo, IMOIShortcut
	{
		#region Constructor
		//constructor
		internal Shortcut()
		{
			// Only the shortcut's own type is set here. The type of the thing it points to is kept
			// apart in _targetType and decides what GetTargetObject builds.
			_type = EnumMWSObjectType.MWSShortcut;
		}
		#endregion
		#region Properties
        /// <summary>
        /// These two properties read and write the inherited ID and name, not the target fields, so
        /// setting ShortcutID does not change TargetID.
        /// </summary>
        public string ShortcutID
        {
            get { return _objectID; }
            set { _objectID = value; }
        }

        public string ShortcutName
        {
            get { return _objectName; }
            set { _objectName = value; }
        }
		//target name accessors
        public string TargetName
        {
			get {return _targetName;}
            set { _targetName = value; }
		}

		//target identifier accessor
        public string TargetID
        {
            get { return _targetID; }
			set {_targetID = value;}
		}

		//target type accessor
        public EnumMWSObjectType TargetType
        {
            get { return _targetType; }
			set {_targetType = value;}
		}

		//target subtype accessor
        public EnumMWSObjSubType TargetSubType
        {
            get { return _targetSubType; }
			set {_targetSubType = value;}
		}

		//target parent folder accessor
        public string TargetParentFolderID
        {
			get {return _targetParentFolderID;}
            set { _targetParentFolderID = value; }
		}

		//target path accessor
        public string TargetPath
        {
            get { return _targetPath; }
			set {_targetPath = value;}
		}

		//target project object
        public Project Project
        {
            get { return _project; }
			set { _project = value;}
		}

		public bool IsFlashEnabled
		{
			get{return _isFlashEnabled;}
			set{_isFlashEnabled = value;}
		}

		public EnumRWViewModes DefaultViewMode
		{
			get{return _defaultViewMode;}
			set{_defaultViewMode = value;}
		}

		public bool IsVisualizationEnabled
		{
			get{return _isVisualizationEnabled;}
			set{_isVisualizationEnabled = value;}
		}
		public int VisualizationViewMode
		{
			get{return _visualizationViewMode;}
			set{_visualizationViewMode = value;}
		}
		public bool IsCustomFlashEnabled
		{
			get{return _isCustomFlashEnabled;}
			set{_isCustomFlashEnabled = value;}
		}

        public string VisualizationList
        {
            get { return _visualizationList; }
            set { _visualizationList = value; }
        }

        public string DefaultVisualization
        {
            get { return _defaultVisualization; }
            set { _defaultVisualization = value; }
        }

        #endregion

		/// <summary>
		/// Each call builds a new object, and what it copies depends on the kind. For example, a
		/// shortcut with target type MWSReport returns a Report with the ID, name, subtype, project
		/// and visualization settings, but no flash or view mode.
		/// </summary>
		internal ObjectInfo GetTargetObject()
		{
			switch (_targetType)
			{
				case EnumMWSObjectType.MWSReport:
				{
					Report report = new Report();
					report.ReportID = _targetID;
					report.ReportName = _targetName;
					report.SubType = _targetSubType;
					report.Project = _project;
					report.IsVisualizationEnabled = _isVisualizationEnabled;
					report.IsCustomFlashEnabled = _isCustomFlashEnabled;
					report.DefaultVisualization = _defaultVisualization;
					report.VisualizationList = _visualizationList;
					report.VisualizationViewMode = _visualizationViewMode;
					return report;
				}
				case EnumMWSObjectType.MWSDocument:
				{
					// Only two document subtypes give an object: a document definition becomes a
					// plain Document with no display settings, and a report writing document
					// becomes an RSDocument.
					if (_targetSubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
					{
						Document document = new Document();
						document.DocumentID = _targetID;
						document.DocumentName = _targetName;
						document.SubType = _targetSubType;
						document.Project = _project;
						return document;
					}
					else if (_targetSubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
					{
						// RSDocument is the only result that gets IsFlashEnabled and
						// DefaultViewMode as well as the visualization settings.
						RSDocument rsDocument  = new RSDocument();
						rsDocument.DocumentID = _targetID;
						rsDocument.DocumentName= _targetName;
						rsDocument.SubType = _targetSubType;
						rsDocument.Project = _project;
						rsDocument.IsVisualizationEnabled = _isVisualizationEnabled;
						rsDocument.IsCustomFlashEnabled = _isCustomFlashEnabled;
						rsDocument.DefaultVisualization = _defaultVisualization;
						rsDocument.VisualizationList = _visualizationList;
						rsDocument.VisualizationViewMode = _visualizationViewMode;
						rsDocument.IsFlashEnabled = _isFlashEnabled;
						rsDocument.DefaultViewMode = _defaultViewMode;
						return rsDocument;
					}
					// A document with any other subtype leaves the switch here and ends at the
					// final return null.
					break;
				}
				case EnumMWSObjectType.MWSFolder:
				{
					// A folder gets its path and parent folder, but not the project or any display
					// settings.
					Folder  folder = new Folder();
					folder.FolderID = _targetID;
					folder.FolderName = _targetName;
					folder.Path = _targetPath;
					folder.ParentFolderID = _targetParentFolderID;
					return folder;
				}
			}
			// Any target type other than report, document or folder gives null, so callers must
			// check the result.
			return null;
		}
		#region Member Variables

		string _targetID;
		string _targetName;
		EnumMWSObjectType _targetType;
		EnumMWSObjSubType _targetSubType;
		string _targetParentFolderID;
		string _targetPath;

		Project _project;
		
		bool _isFlashEnabled ;
		bool _isVisualizationEnabled;
		int _visualizationViewMode;
		string _visualizationList;
		string _defaultVisualization;
		bool _isCustomFlashEnabled;
		/// <summary>
		/// Starts as static, so an RSDocument built from a shortcut whose view mode was never set
		/// opens in static mode.
		/// </summary>
		EnumRWViewModes _defaultViewMode = EnumRWViewModes.VIEW_MODE_STATIC;

		#endregion
	}
	#endregion
}
