/*
 * Keeps one smart tag's report or project connection details and stores them as child elements of
 * the "mi" root in a smart tag XML file, while SmartTags rebuilds a list of tags from that file.
 * CreateSmartTagFile makes a file when none exists, either by copying the file at
 * Utils.GetSmartTagXMLFilePathOriginal or by writing an empty root. SaveToXML and LoadFromXML
 * share one element and attribute layout: the element name encodes the tag type, and the
 * attributes hold the fields. Saving and removing both identify a stored tag by the pair of object
 * ID and alias, compared exactly. SaveToXML, RemoveFromXML and LoadFromXML each load and parse the
 * whole file on every call.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using System.IO;
using System.Runtime.InteropServices;

namespace BelraBex
{
    /// <summary>
    /// DefaultProperty makes a property grid select AliasName first, and ComVisible(false) keeps
    /// this class out of COM type exposure.
    /// </summary>
    [DefaultProperty("AliasName")]
    [ComVisible(false)]
    public class SmartTag : GlobalizedObject
    {
        #region Member Attributes

        // The ID of the Report
        private string _objectID;

        // The name of the Report
        private string _objectName;

        /// <summary>
        /// Paired with _objectID, this forms the identity used by SmartTagExists and RemoveFromXML,
        /// so two tags for one report may coexist when their aliases differ.
        /// </summary>
        private string _aliasName;

        /// <summary>
        /// These connection fields go to the ps, srv, prj, prjID and li attributes when saved;
        /// project-type tags do not write prj or prjID.
        /// </summary>
        private string _projectSourceName;
        private string _serverName;
        private string _projectName;
        private string _projectID;
        private string _loginID;
        /// <summary>
        /// Converted to and from its XML text form with WebServicesHelper for the am attribute.
        /// </summary>
        private MozartAddIn.EVRELORWebServices.EnumMWSAuthMode _authenticationMode;

        /// <summary>
        /// Chooses the element name written by SaveToXML (ri, pi, di or hi) and is read back from
        /// that name by LoadFromXML.
        /// </summary>
        private EnumSmartTagType _type;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of SmartTag.  
        /// </summary>
        public SmartTag( EnumSmartTagType type,
            string objectID,
            string objectName,
            string aliasName,
            string projectSourceName,
            string serverName,
            string projectName,
            string projectID,
            string loginID,
            MozartAddIn.EVRELORWebServices.EnumMWSAuthMode authMode)
        {

            // Values are stored exactly as passed, with no checks, so null strings reach SaveToXML
            // unchanged.
            _type = type;
            _objectID = objectID;
            _objectName = objectName;      
            _aliasName = aliasName;
            _projectSourceName = projectSourceName;
            _serverName = serverName;
            _projectName = projectName;
            _projectID = projectID;
            _loginID = loginID;
            _authenticationMode = authMode;

        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Returns the ID of the report associated with this smart tag.
        /// </summary>
        [GlobalizedProperty("MOZ_SMART_TAG_COL_OBJECT_ID", Description = "MOZ_SMART_TAG_PROPERTIES_OBJECT_ID_DESC", Category = "MOZ_REPORT_PROPERTIES_SMART_TAGS_OBJECT_CATEGORY")]
        [GlobalizedDescription("MOZ_SMART_TAG_PROPERTIES_OBJECT_ID_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_SMART_TAGS_OBJECT_CATEGORY")]
        [ReadOnly(true)]
        public string ObjectID
        {
            get
            {
                return _objectID;
            }
        }

        /// <summary>
        /// Returns the name of the report associated with this smart tag.
        /// </summary>
        [GlobalizedProperty("MOZ_SMART_TAG_COL_OBJECT_NAME", Description = "MOZ_SMART_TAG_PROPERTIES_OBJECT_NAME_DESC", Category = "MOZ_REPORT_PROPERTIES_SMART_TAGS_OBJECT_CATEGORY")]
        [GlobalizedDescription("MOZ_SMART_TAG_PROPERTIES_OBJECT_NAME_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_SMART_TAGS_OBJECT_CATEGORY")]
        [ReadOnly(true)]
        public string ObjectName
        {
            get
            {
                return _objectName;
            }
        }

        /// <summary>
        /// Gets/Sets the name of this smart tag
        /// </summary>
        [GlobalizedProperty("MOZ_SMART_TAG_COL_SMART_TAG", Description = "MOZ_SMART_TAG_PROPERTIES_SMART_TAG_DESC", Category = "MOZ_REPORT_PROPERTIES_SMART_TAGS_OBJECT_CATEGORY")]
        [GlobalizedDescription("MOZ_SMART_TAG_PROPERTIES_SMART_TAG_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_SMART_TAGS_OBJECT_CATEGORY")]
        public string AliasName
        {
            get
            {
                return _aliasName;
            }
            // RemoveFromXML matches on the current alias, so after renaming a saved tag, the
            // stored node under the old alias is no longer found unless the old value is restored
            // first.
            set
            {
                _aliasName = value;
            }
        }

        /// <summary>
        /// Returns the project source name where the report is located
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_PROJECT_SOURCE", Description = "MOZ_REPORT_PROPERTIES_PROJECT_SOURCE_DESC", Category = "MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_PROJECT_SOURCE_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
        public string ProjectSourceName
        {
            get
            {
                return _projectSourceName;
            }
            set
            {
                _projectSourceName = value;
            }
        }

        /// <summary>
        /// Returns the server name where the report is located
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_SERVER", Description = "MOZ_REPORT_PROPERTIES_SERVER_DESC", Category = "MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_SERVER_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
        public string ServerName
        {
            get
            {
                return _serverName;
            }
            set
            {
                _serverName = value;
            }
        }

        /// <summary>
        /// Returns the project name where the report is located
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_PROJECT", Description = "MOZ_REPORT_PROPERTIES_PROJECT_DESC", Category = "MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_PROJECT_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
        public string ProjectName
        {
            get
            {
                return _projectName;
            }
            set
            {
                _projectName = value;
            }
        }

        /// <summary>
        /// Returns the project ID where the report is located
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_PROJECT_ID", Description = "MOZ_REPORT_PROPERTIES_PROJECT_ID_DESC", Category = "MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_PROJECT_ID_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
        public string ProjectID
        {
            get
            {
                return _projectID;
            }
            // For project-type tags this value is not saved, and LoadFromXML sets it to null, so a
            // value set here does not survive a save and reload.
            set
            {
                _projectID = value;
            }
        }

        /// <summary>
        /// Returns the login ID used to log into the report's source
        /// </summary>
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_LOGIN_ID", Description = "MOZ_REPORT_PROPERTIES_LOGIN_ID_DESC", Category = "MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_LOGIN_ID_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
        public string LoginID
        {
            get
            {
                return _loginID;
            }
            // Saved only while Kernel.ConfigOptions.PersistSmartTagLoginID is true; otherwise an
            // empty li attribute is written and an empty login comes back on load.
            set
            {
                _loginID = value;
            }
        }

        /// <summary>
        /// Returns the authentication mode
        /// </summary>
        [TypeConverter("BelraBex.AuthModeEnumConverter")]
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_AUTH_MODE", Description = "MOZ_REPORT_PROPERTIES_AUTH_MODE_DESC", Category = "MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_AUTH_MODE_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY")]
        public MozartAddIn.EVRELORWebServices.EnumMWSAuthMode AuthenticationMode
        {
            get
            {
                return _authenticationMode;
            }
            // The AuthModeEnumConverter named on this property handles how the value is shown and
            // edited in the grid; the file stores the code from WebServicesHelper.ToXMLCode.
            set
            {
                _authenticationMode = value;
            }
        }

        /// <summary>
        /// Returns the smart tag type for this tag
        /// </summary>
        [GlobalizedProperty("MOZ_SMART_TAG_COL_TYPE", Description = "MOZ_SMART_TAG_PROPERTIES_TYPE_DESC", Category = "MOZ_REPORT_PROPERTIES_SMART_TAGS_OBJECT_CATEGORY")]
        [GlobalizedDescription("MOZ_SMART_TAG_PROPERTIES_TYPE_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_SMART_TAGS_OBJECT_CATEGORY")]
        [ReadOnly(true)]
        public EnumSmartTagType Type
        {
            get
            {
                return _type;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Creates an empty Smart Tag file at the specified location
        /// </summary>
        /// <param name="smartTagFile"></param>
        /// <returns></returns>
        internal static void CreateSmartTagFile(string smartTagFile)
        {
            // Any failure here is logged and swallowed, so callers go on to Load a file that may
            // be missing and must handle that failure themselves.
            try
            {
                // The folder must exist first, or both the copy and the FileStream below would
                // fail for a new profile path.
                if (!Directory.Exists(Path.GetDirectoryName(smartTagFile)))
                    Directory.CreateDirectory(Path.GetDirectoryName(smartTagFile));

                // When the file at this path exists, a copy of it is preferred over an empty root,
                // so new users get its tags.
                string originalSmartTagFilePath = Utils.GetSmartTagXMLFilePathOriginal();
                if (File.Exists(originalSmartTagFilePath))
                {
                    // Copy over the original smart tag file
                    try
                    {
                        // File.Copy without overwrite throws if the destination already exists;
                        // that case and any other copy failure fall through to writing a fresh
                        // empty file.
                        System.IO.File.Copy(originalSmartTagFilePath, smartTagFile);
                        return;
                    }
                    catch
                    {
                        // If we fail for some reason, then simply continue
                    }
                }

                // FileMode.Create truncates any existing file, so this branch always leaves only
                // the declaration and an empty root element.
                FileStream fs = new FileStream(smartTagFile, FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine("<?xml version=\"1.0\"?>");
                sw.WriteLine(DataHelpers.XMLHelper.GetOpenTag("mi"));       // Our prolog
                sw.WriteLine(DataHelpers.XMLHelper.GetCloseTag("mi"));
                sw.Close();
            }
            catch (Exception e)
            {
                // Logged as information only; nothing is shown to the user here.
                Logger.WriteLogEntry("Smart Tag", "Information", "BelraBex.SmartTag.CreateSmartTagFile", "Could not create Smart Tags file '" + smartTagFile + "': " + e.Message);
            }
        }

        /// <summary>
        /// Saves the smart tag to a smart tag XML file.  Creates a new document if it doesn't exist
        /// </summary>
        /// <param name="smartTagFile"></param>
        /// <returns></returns>
        public bool SaveToXML(string smartTagFile)
        {
            XmlNode root, nodeSmartTags, newChild;
            XmlAttribute attrib;
            // A new DOM is loaded per call, so edits made to the file by other instances since the
            // last load are kept rather than overwritten.
            XmlDocument smartTagDOM = new XmlDocument();

            // Creating the file first lets a first save succeed on a machine with no smart tag
            // file yet.
            if (!File.Exists(smartTagFile))
                CreateSmartTagFile(smartTagFile);

            // A file that exists but is not valid XML ends the save here with false, before
            // anything is added or written.
            try
            {
                // Load the smart tags from the smart tag file
                smartTagDOM.Load(smartTagFile);
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Miscellaneous",
                    "Information",
                    "BelraBex.SmartTag.SaveToXML",
                    Utils.GetEVRELOROfficeString("MOZ_WARN_SMART_TAGS_LOAD", new object[] { smartTagFile, e.Message }));
                // Just return since we were unable to open the file
                return false;
            }

            try
            {
                root = smartTagDOM.DocumentElement;
                // If the document root is not "mi", this is null, SmartTagExists hits an exception
                // and reports true, and no node is appended.
                nodeSmartTags = root.SelectSingleNode("/mi");
                // Do not allow duplicates
                if (!SmartTagExists(nodeSmartTags))
                {

                    // Any type outside the four listed is saved as "ri", so on reload it comes
                    // back as a report tag.
                    if (_type == EnumSmartTagType.SMART_TAG_TYPE_REPORT)
                        newChild = smartTagDOM.CreateNode(XmlNodeType.Element, "ri", null);
                    else if (_type == EnumSmartTagType.SMART_TAG_TYPE_PROJECT)
                        newChild = smartTagDOM.CreateNode(XmlNodeType.Element, "pi", null);
                    else if (_type == EnumSmartTagType.SMART_TAG_TYPE_DOCUMENT)
                        newChild = smartTagDOM.CreateNode(XmlNodeType.Element, "di", null);
                    else if (_type == EnumSmartTagType.SMART_TAG_TYPE_HTML_DOCUMENT)
                        newChild = smartTagDOM.CreateNode(XmlNodeType.Element, "hi", null);
                    else
                        newChild = smartTagDOM.CreateNode(XmlNodeType.Element, "ri", null);
                    // Create the version attribute                        
                    attrib = smartTagDOM.CreateAttribute("ver");
                    // Written as the fixed text "1"; LoadFromXML does not read this attribute.
                    attrib.Value = 1.ToString();
                    newChild.Attributes.Append(attrib);            

                    attrib = smartTagDOM.CreateAttribute("name");
                    attrib.Value = _objectName;
                    newChild.Attributes.Append(attrib);     
                   
                    attrib = smartTagDOM.CreateAttribute("id");
                    attrib.Value = _objectID;
                    newChild.Attributes.Append(attrib);     

                    attrib = smartTagDOM.CreateAttribute("ps");
                    attrib.Value = _projectSourceName;
                    newChild.Attributes.Append(attrib);            

                    attrib = smartTagDOM.CreateAttribute("srv");
                    attrib.Value = _serverName;
                    newChild.Attributes.Append(attrib);     

                    // Example: a project tag named "P" is saved with name="P" and no prj
                    // attribute, and on load its project name is taken from name, giving "P"
                    // again.
                    if (_type != EnumSmartTagType.SMART_TAG_TYPE_PROJECT)
                    {
                        attrib = smartTagDOM.CreateAttribute("prj");
                        attrib.Value = _projectName;
                        newChild.Attributes.Append(attrib);            

                        attrib = smartTagDOM.CreateAttribute("prjID");
                        attrib.Value = _projectID;
                        newChild.Attributes.Append(attrib);            
                    }                        

                    attrib = smartTagDOM.CreateAttribute("li");
                    // Reading this option on each save means a change to it only affects tags
                    // saved afterwards; tags already in the file keep whatever li they had.
                    if (Kernel.ConfigOptions.PersistSmartTagLoginID)
                        attrib.Value = _loginID;
                    else
                        attrib.Value = "";
                    newChild.Attributes.Append(attrib);            

                    attrib = smartTagDOM.CreateAttribute("am");
                    // LoadFromXML passes this text to WebServicesHelper.FromXMLCode, so the two
                    // helpers must stay inverse to each other.
                    attrib.Value = WebServicesHelper.ToXMLCode(_authenticationMode);
                    newChild.Attributes.Append(attrib);            

                    attrib = smartTagDOM.CreateAttribute("alias");
                    attrib.Value = _aliasName;
                    newChild.Attributes.Append(attrib);            
                    
                    // The new element goes last, so file order is save order, and LoadFromXML
                    // keeps that order in the list.
                    nodeSmartTags.AppendChild(newChild);

                }
            }
            catch (Exception e)
            {
                // Errors while building the node are shown to the user and the file is not
                // written, so a half-built element never reaches disk.
                Utils.DisplayEVRELOROfficeError(e.Message);
                return false;
            }

            try
            {
                // WriteSmartTagFile logs and swallows save errors itself, so true here means the
                // DOM was updated, not that the file write succeeded.
                WriteSmartTagFile(smartTagDOM, smartTagFile);
                return true;
            }
            catch (Exception e)
            {
                Utils.DisplayEVRELOROfficeError(e.Message);
                return false;
            }

        }
        /// <summary>
        /// Removes the smart tag from the file
        /// </summary>
        /// <param name="smartTagFile"></param>
        public void RemoveFromXML(string smartTagFile)
        {
            // Every failure, such as a missing file or a child element without an id or alias
            // attribute, ends the method silently with the file untouched.
            try
            {
                XmlNode root, attrib, nodeSmartTags;
                XmlNodeList listSmartTags;
                XmlDocument smartTagDOM = new XmlDocument();

                // Load the smart tags from the smart tag file
                smartTagDOM.Load(smartTagFile);

                root = smartTagDOM.DocumentElement;
                nodeSmartTags = root.SelectSingleNode("/mi");

                listSmartTags = nodeSmartTags.SelectNodes("./*");
                for (int i = 0; i < listSmartTags.Count; i++)
                {
                    // GetNamedItem returns null for an absent attribute, so one element lacking id
                    // or alias throws here and stops the search for every later element.
                    attrib = listSmartTags.Item(i).Attributes.GetNamedItem("id");
                    string reportID = attrib.InnerText;
                    attrib = listSmartTags.Item(i).Attributes.GetNamedItem("alias");
                    string smartTag = attrib.InnerText;
                    if (_objectID == reportID && _aliasName == smartTag)
                    {
                        // Only the first element matching both id and alias is removed and the
                        // file is written once; duplicates further down stay in the file.
                        nodeSmartTags.RemoveChild(listSmartTags.Item(i));
                        WriteSmartTagFile(smartTagDOM, smartTagFile);
                        break;
                    }
                }  
            }
            catch { }
        }

        /// <summary>
        /// Writes the smart tag DOM out to the smart tag file.
        /// </summary>
        /// <param name="smartTagDOM"></param>
        /// <param name="smartTagFile"></param>
        private static void WriteSmartTagFile(XmlDocument smartTagDOM, string smartTagFile)
        {
            try
            {
                // Saving replaces the entire file with the current DOM, including elements this
                // class did not create.
                smartTagDOM.Save(smartTagFile);
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Smart Tag", "Information", "BelraBex.ConfigOptions.WriteSmartTagFile", "Could not write Smart Tags file '" + smartTagFile + "': " + e.Message);
            }
        }

        /// <summary>
        /// Obtains a string value for the passed in smart tag type.
        /// </summary>     
        public static string ToString(EnumSmartTagType type)
        {
            // TypeDescriptor returns the converter registered for the enum type; with no custom
            // converter attribute this is the standard EnumConverter, which yields the member
            // name.
            TypeConverter converter = TypeDescriptor.GetConverter(type);
            return (string)converter.ConvertTo(type, typeof(String));
        }

        /// <summary>
        /// Check whether the node contains a smart tag with the same object id and alias name as this one
        /// This is to prevent duplicate smart tags that are for the same report/project
        /// </summary>
        /// <param name="nodeTerms"></param>
        /// <returns></returns>
        private bool SmartTagExists(XmlNode nodeTerms)
        {
            try
            {
                XmlNode attrNode;
                // Only the direct children of the given node are checked, whatever their element
                // name.
                XmlNodeList listSmartTags = nodeTerms.SelectNodes("./*");
                for (int i = 0; i < listSmartTags.Count; i++)
                {
                    attrNode = listSmartTags.Item(i).Attributes.GetNamedItem("id");
                    string reportID = attrNode.InnerText;
                    attrNode = listSmartTags.Item(i).Attributes.GetNamedItem("alias");
                    string smartTag = attrNode.InnerText;
                    // String == is an exact, case-sensitive comparison: a stored id "A1" with
                    // alias "Sales" blocks a new tag with id "A1" and alias "Sales", but not one
                    // with alias "sales".
                    if (this._objectID == reportID && this._aliasName == smartTag)
                        return true;
                }
            }
            catch
            {
                // An exception, such as a null node or a child without an id or alias attribute,
                // counts as a duplicate, so SaveToXML adds nothing but still rewrites the file and
                // returns true.
                return true;
            }
            // Not already in the node
            return false;
        }


        #endregion

    }

    #region SmartTags Collection
    /// <summary>
    /// CollectionBase supplies the backing List and Count; the members here add typed access for
    /// SmartTag items.
    /// </summary>
    internal class SmartTags : CollectionBase
    {
        internal void Add(ReportInstance theSmartTag)
        {
            this.List.Add(theSmartTag);
        }

        /// <summary>
        /// An index outside 0 to Count-1 is ignored instead of throwing, so a stale index from a UI
        /// selection does nothing.
        /// </summary>
        internal void Remove(int index)
        {
            // Check to make sure there is something to delete
            if (index > Count - 1 || index < 0)
            {
                return;
            }
            else
            {
                List.RemoveAt(index);
            }
        }


        /// <summary>
        /// The cast throws InvalidCastException if the item at that index is not a SmartTag.
        /// </summary>
        internal SmartTag Item(int index)
        {
            return (SmartTag)List[index];
        }

        internal void LoadFromXML(string smartTagFile)
        {
            try
            {
                // A missing file is created first, so loading from a new path yields an empty list
                // rather than an exception.
                if (!File.Exists(smartTagFile))
                    SmartTag.CreateSmartTagFile(smartTagFile);

                XmlAttribute XMLAttribute;
                string objectID, objectName, projectSourceName, serverName, projectName, projectID, alias, loginID;
                EnumSmartTagType smartTagType;
                XmlNode root, nodeSmartTags, childNode;
                XmlNamedNodeMap attributes;
                // The list is cleared before parsing, so any failure later in this method leaves
                // only the tags read up to that point.
                List.Clear();

                XmlDocument smartTagDOM = new XmlDocument();
                smartTagDOM.Load(smartTagFile);

                root = smartTagDOM.DocumentElement;
                nodeSmartTags = root.SelectSingleNode("/mi");

                XmlNodeList listReportNodes = nodeSmartTags.SelectNodes("./*");

                // Element names are lowered before comparison, so "RI" and "ri" both load as
                // reports; elements with any other name are skipped without error.
                for (int i = 0; i < listReportNodes.Count; i++)
                {
                    // Obtain the smart tag type
                    childNode = listReportNodes.Item(i);
                    //Skip this item if it is not a type of smart tag
                    if (childNode.Name.ToLower() == "ri")
                        smartTagType = EnumSmartTagType.SMART_TAG_TYPE_REPORT;
                    else if (childNode.Name.ToLower() == "pi")
                        smartTagType = EnumSmartTagType.SMART_TAG_TYPE_PROJECT;
                    else if (childNode.Name.ToLower() == "di")
                        smartTagType = EnumSmartTagType.SMART_TAG_TYPE_DOCUMENT;
                    else if (childNode.Name.ToLower() == "hi")
                        smartTagType = EnumSmartTagType.SMART_TAG_TYPE_HTML_DOCUMENT;
                    else
                        continue;
                        
                    // The name, id, ps, srv, li, am and alias attributes are required: if one is
                    // absent the cast gives null, InnerText throws, and loading stops at this
                    // element.
                    attributes = childNode.Attributes;
                    XMLAttribute = (XmlAttribute)attributes.GetNamedItem("name");
                    objectName = XMLAttribute.InnerText;

                    XMLAttribute = (XmlAttribute)attributes.GetNamedItem("id");
                    objectID = XMLAttribute.InnerText;

                    XMLAttribute = (XmlAttribute)attributes.GetNamedItem("ps");
                    projectSourceName = XMLAttribute.InnerText;

                    XMLAttribute = (XmlAttribute)attributes.GetNamedItem("srv");
                    serverName = XMLAttribute.InnerText;

                    // Project tags carry no prj or prjID attributes when saved, so the object name
                    // doubles as the project name and the ID stays null.
                    if (smartTagType == EnumSmartTagType.SMART_TAG_TYPE_PROJECT)
                    {
                        projectName = objectName;
                        projectID = null;
                    }
                    else
                    {
                        XMLAttribute = (XmlAttribute)attributes.GetNamedItem("prj");
                        projectName = XMLAttribute.InnerText;
                        // prjID is read as optional, so older entries that lack it still load,
                        // with a null project ID.
                        XmlNode projectIDNode = attributes.GetNamedItem("prjID");
                        if (projectIDNode != null)
                            projectID = projectIDNode.InnerText;
                        else
                            projectID = null;
                    }

                    XMLAttribute = (XmlAttribute)attributes.GetNamedItem("li");
                    loginID = XMLAttribute.InnerText;

                    XMLAttribute = (XmlAttribute)attributes.GetNamedItem("am");
                    // The am text is turned back into the enum here; a value FromXMLCode rejects
                    // would end the load at this element.
                    MozartAddIn.EVRELORWebServices.EnumMWSAuthMode authMode = WebServicesHelper.FromXMLCode(XMLAttribute.InnerText);
                    
                    XMLAttribute = (XmlAttribute)attributes.GetNamedItem("alias");
                    alias = XMLAttribute.InnerText;


                    // Arguments follow the constructor's order, with alias placed before the
                    // connection fields and not where it sits in the file.
                    SmartTag smartTag = new SmartTag(smartTagType, objectID, objectName, alias, projectSourceName, serverName, projectName,
                                                     projectID, loginID, authMode);

                    // Tags are added in file order, so list indexes used by Remove and Item follow
                    // the order of elements in the file.
                    this.List.Add(smartTag);

                }

            }
            catch { }
        }

 
    }
    #endregion
}
