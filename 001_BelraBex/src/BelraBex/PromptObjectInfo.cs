/*
 * Holds the descriptive fields of one prompt object as a COM-visible component, through properties
 * that read and write backing fields directly. Type and ObjectType share one field: Type exposes
 * the raw string, while ObjectType converts it to and from the numeric EnumXmlObjectType.
 */
using System;

using System.Runtime.InteropServices;
using System.ComponentModel;

namespace BelraBex
{
    [GuidAttribute("6945C02F-9E70-4349-AFC8-6581E3DF1465")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PromptObjectInfo : Component, IMOIPromptObjectInfo
	{
        #region Member Variables

		protected string  _displayName;
		protected string  _objectID;
		protected string  _objectUID;
		protected string  _objectType;
		protected string _objectSubtype;
		protected string _state;
		protected string _abbreviation;
		protected string _path;
		protected string _folderID;
		protected string _description;
		protected PromptObjectInfos _childrenObjects;
		protected PromptAttributeInfos _attributes;
		#endregion

		/// <summary>
		/// Leaves every field null, including the child and attribute collections, so callers must
		/// assign those before use.
		/// </summary>
		public PromptObjectInfo()
		{
		}

        #region IMOIPromptObjectInfo Members
        public string DisplayName
		{
			get
			{			
				return _displayName; 
			}
			set
			{
				_displayName = value; 
			}
		}

		public string ObjectID
		{
			get
			{			
				return _objectID; 
			}
			set
			{
				_objectID = value; 
			}
		}

		public string ObjectUID
		{
			get
			{			
				return _objectUID; 
			}
			set
			{
				_objectUID = value; 
			}
		}

		/// <summary>
		/// Non-numeric text stored here makes the ObjectType getter throw.
		/// </summary>
		public string Type
		{
			get
			{			
				return _objectType; 
			}
			set
			{
				_objectType = value; 
			}
		}

		public string Subtype
		{
			get
			{			
				return _objectSubtype; 
			}
			set
			{
				_objectSubtype = value;
			}
		}

        public EnumXmlObjectType ObjectType
        {
            get
            {
                // A null string converts to 0 and non-numeric text throws FormatException; "5"
                // becomes 5 and is cast to the enum without a range check.
                int val = Convert.ToInt32(_objectType);
                return (EnumXmlObjectType) val;
            }
            set
            {
                int val = Convert.ToInt32(value);
                // Stores the enum's numeric value as decimal text, so a member valued 5 is saved
                // as "5".
                _objectType = val.ToString();
            }
        }

		public string State
		{
			get
			{			
				return _state; 
			}
			set
			{
				_state = value; 
			}
		}

		public string Abbreviation
		{
			get
			{			
				return _abbreviation; 
			}
			set
			{
				_abbreviation = value; 
			}
		}

		public string Path
		{
			get
			{			
				return _path; 
			}
			set
			{
				_path = value; 
			}
		}

		public string FolderID
		{
			get
			{			
				return _folderID; 
			}
			set
			{
				_folderID = value; 
			}
		}

		public string Description
		{
			get
			{			
				return _description; 
			}
			set
			{
				_description = value; 
			}
		}

		/// <summary>
		/// Each child is itself a PromptObjectInfo, so objects can nest into a tree.
		/// </summary>
		public PromptObjectInfos ChildrenObjects
		{
			get
			{			
				return _childrenObjects; 
			}
			set
			{
				_childrenObjects = value; 
			}
		}

		public PromptAttributeInfos Attributes
		{
			get
			{			
				return _attributes; 
			}
			set
			{
				_attributes = value; 
			}
		}
        #endregion
    }
}
