using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	/// <summary>
	/// Folder is a main component of 'Projects'. A folder holds the contents of a sub folder
	/// or a sub folder and objects (DSSInterface.cs Object). The Folder hold and initializes the
	/// bit flags and arrays used in 'Projects'. The 'Add' and 'Remove' is specific to 'Project' folders only.
	/// </summary>
    [GuidAttribute("E132D43E-4C92-41e4-A984-B03BEA4EC629")]
    [ClassInterface(ClassInterfaceType.None)]	
    public class Folder : ObjectInfo, IMOIFolder
	{
		#region Private Members
		private ObjectInfos _contents;
        private string _displayPath;
		#endregion

		#region Constructor
		internal Folder()
		{
            // The type is set to folder here and again in Initialize. Contents starts as an empty
            // collection.
            _type = EnumMWSObjectType.MWSFolder;
			_contents = new ObjectInfos();
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets the FolderID 
		/// </summary>
		public string FolderID 
		{
			// Through a Folder reference, FolderID is this folder's own ID. The base class's
			// FolderID holds the parent's ID and is reached through ParentFolderID; through an
			// ObjectInfo reference, FolderID yields the parent ID instead.
			get { return _objectID; }
			set { _objectID = value; } 
		}

		/// <summary>
		/// Gets the ParentFolderID 
		/// </summary>
		public string ParentFolderID 
		{
			get { return base.FolderID; }
			set { base.FolderID = value; } 
		}

		/// <summary>
		/// Gets the FolderName 
		/// </summary>
		public string FolderName 
		{
			get { return _objectName; }
			set { _objectName = value; } 
		}

		/// <summary>
		/// Gets a collection of ObjectInfo instances inside a Folder
		/// </summary>
		public ObjectInfos Contents 
		{
			get { return _contents; }
			set { _contents = value; } 
		}

        /// <summary>
        /// Gets the DisplayPath
        /// </summary>
        public string DisplayPath
        {
            get { return _displayPath; }
            set { _displayPath = value; } 
        }
		#endregion

		#region Public Methods and Functions
        /// <summary>
        /// Determines whether this folder can be displayed in an object browser
        /// asa browsable folder.
        /// </summary>
        /// <returns>If true, then this folder can be shown in an object browser as a possible 
        /// folder to be expanded.</returns>
        /// 
        public bool IsBrowsable()
        {
            // DisplayPath takes precedence over Path; a folder with neither is never browsable.
            if (DisplayPath != null)
            {
                return Utils.IsBrowsableFolderPath(DisplayPath);
            }
            else if (Path != null)
            {
                return Utils.IsBrowsableFolderPath(Path);
            }

            return false;
        }
		/// <summary>
		/// Gets the contents of a folder object
		/// </summary>
		/// <param name="project">Project containing the folder path</param>
		/// <param name="dialog">The dialog to display a wait message.</param>
		public bool GetContents(Project project, System.Windows.Forms.Form dialog)
		{
			return Kernel.GetContents(project, this, dialog);
		}

		/// <summary>
		/// Assigns a folder content specific variables with data.
		/// </summary>
		/// <param name="project">Root folder object</param>
		/// <param name="folderPath">Path of the current folder</param>
		public void Initialize(Project project, string folderPath)
		{
			// Uses an empty folder ID.
			Initialize(project, folderPath, "");
		}

		/// <summary>
		/// Assigns a folder content specific variables with data.
		/// </summary>
		/// <param name="project">Root folder object</param>
		/// <param name="folderPath">Path of the current folder</param>
		/// <param name="folderID">ID of the current folder</param>
		public void Initialize(Project project, string folderPath, string folderID)
		{
			// FolderName becomes the project name, not the last segment of folderPath. Access,
			// times and owner are copied from the project, and DisplayPath starts equal to Path.
			Access = project.Access;
			CreationTime = project.CreationTime;
			FolderName = project.ProjectName;
			FolderID = folderID;
			IsHidden = false;
			ModificationTime = project.ModificationTime;
			Owner = project.Owner;
			Path = folderPath;
			Type = EnumMWSObjectType.MWSFolder;
            _displayPath = folderPath;
		}	
	
		/// <summary>
		/// Sets a reference to the container holding the folder contents.
		/// </summary>
		/// <param name="objects">out-container</param>
		public void GetContents(out ObjectInfos objects)
		{
			// Out-parameter form of Contents, returning the collection currently held.
			objects = _contents;
		}
		#endregion
	}
}
