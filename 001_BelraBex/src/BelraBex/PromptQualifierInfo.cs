/*
 * Describes one qualifier offered for an attribute prompt, holding its ID, UID, type, display
 * name, attribute form name, data type and form category as plain fields behind get/set. An
 * instance starts with null strings and a zero-valued form category. Initialize sets the six
 * string fields in one call but leaves FormCategories untouched, so that value must be assigned
 * separately.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// Derives from Component, and with ClassInterfaceType.None COM clients use it only through
	/// IMOIPromptQualifierInfo.
	/// </summary>
	[Guid("AB0110AC-20A5-41a4-83B6-2B462FAC24C7"), ClassInterface(ClassInterfaceType.None)]
	public class PromptQualifierInfo : System.ComponentModel.Component, IMOIPromptQualifierInfo
	{
		private string _qualifierID;
		private string _qualifierUID;
		private string _type;
		private string _displayName;
		private string _attributeFormName;
		private string _dataType;
        private MozartAddIn.EVRELORWebServices.EnumMWSAttributeFormCategories _formCategories;


        public PromptQualifierInfo()
		{
		}


		public string QualifierUID
		{
			get
			{
				return  _qualifierUID;
			}
			set
			{
				 _qualifierUID = value;
			}
		}

		public string QualifierID
		{
			get
			{
				return _qualifierID;
			}
			set
			{
				_qualifierID = value;
			}
		}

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

		public string Type
		{
			get
			{
				return  _type;
			}
			set
			{
				_type = value;
			}
		}

		public string DataType
		{
			get
			{
				return _dataType;
			}
			set
			{
				_dataType = value;
			}
		}

		public string AttributeFormName
		{
			get
			{
				return _attributeFormName;
			}
			set
			{
				_attributeFormName = value;
			}
		}

        public MozartAddIn.EVRELORWebServices.EnumMWSAttributeFormCategories FormCategories
        {
            get
            {
                return _formCategories;
            }
            set
            {
                _formCategories = value;
            }
        }


        /// <summary>
        /// The name argument becomes DisplayName, and FormCategories keeps whatever value it
        /// already had.
        /// </summary>
        public void Initialize(string qualifierID, string qualifierUID, string type, string name, string attributeFormName, string dataType)
		{
			_qualifierID = qualifierID;
			_qualifierUID = qualifierUID;
			_type = type;
			_displayName = name;
			_attributeFormName = attributeFormName;
			_dataType = dataType;
		}
	}
}
