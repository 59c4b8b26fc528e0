/*
 * Holds the prompt data for one attribute as a COM-visible object. The attribute's UID and ID live
 * in fields inherited from PromptObjectInfo, and this class adds hierarchy name and id, lock
 * settings, an entry-point flag, a display form category, and collections of child attributes,
 * elements and qualifiers. Every member is a plain get/set over a field with no checks, so callers
 * fill the object in by assigning properties. Only the qualifier collection and the form category
 * get starting values, and the child attribute and element collections stay null until set.
 */
using System;
using System.Runtime.InteropServices;


namespace BelraBex
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM clients reach members
	/// only through IMOIPromptAttributeInfo, and the Guid fixes the CLSID.
	/// </summary>
	[Guid("D13B8096-DFEF-45aa-85CE-905248E356AF"), ClassInterface(ClassInterfaceType.None)]
	public class PromptAttributeInfo : PromptObjectInfo, IMOIPromptAttributeInfo
	{
		#region Constructors

		/// <summary>
		/// AvailableQualifiers starts as an empty collection rather than null, and the form
		/// category defaults to the base attribute form.
		/// </summary>
		public PromptAttributeInfo()
		{
			this._availableQualifiers = new PromptQualifierInfos();
            this._displayFormCategories = MozartAddIn.EVRELORWebServices.EnumMWSAttributeFormCategories.MWSBaseAttributeForm;
        }

		#endregion
		


		#region Properties Functions

		public string AttributeUID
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

		public string AttributeID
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

		/// <summary>
		/// The ID-named property reads and writes the _hierarchyUID field.
		/// </summary>
		public string HierarchyID
		{
			get
			{
				return _hierarchyUID;
			}
			set
			{
				_hierarchyUID = value;
			}
		}

		public string HierarchyName
		{
			get
			{
				return _hierarchyName;
			}
			set
			{
				_hierarchyName = value;
			}
		}

		public MozartAddIn.EVRELORWebServices.EnumMWSAttributeLockType LockType
		{
			get
			{
				return _lockType;
			}
			set
			{
				_lockType = value;
			}
		}

		public int LockLimit
		{
			get
			{
				return _lockLimit;
			}
			set
			{
				_lockLimit = value;
			}
		}

		public string LockReason
		{
			get
			{
				return _lockReason;
			}
			set
			{
				_lockReason = value;
			}
		}

		public bool EntryPoint
		{
			get
			{
				return _entryPoint;
			}
			set
			{
				_entryPoint = value;
			}
		}

		public MozartAddIn.EVRELORWebServices.EnumMWSAttributeFormCategories DisplayFormCategories
		{
			get
			{
				return this._displayFormCategories;
			}
			set
			{
				this._displayFormCategories = value;
			}
		}

		public PromptAttributeInfos ChildrenAttributes
		{
			get
			{
				return _childrenAttributes;
			}
			set
			{
				_childrenAttributes = value;
			}
		}
		public PromptElementInfos Elements
		{
			get
			{
				return _elements;
			}
			set
			{
				_elements = value;
			}
		}

		public PromptQualifierInfos AvailableQualifiers
		{
			get
			{
				return _availableQualifiers;
			}
			set
			{
				_availableQualifiers = value;
			}
		}


		/// <summary>
		/// Out-parameter form of AvailableQualifiers; it hands back the same collection reference,
		/// so changes the caller makes show up in this object.
		/// </summary>
		public void GetAvailableQualifiers(out PromptQualifierInfos qualifiers)
		{
			qualifiers = this._availableQualifiers;
		}
		#endregion


		#region Private vars
		private PromptQualifierInfos _availableQualifiers;
		private string _hierarchyName;
		private string _hierarchyUID;
		private PromptAttributeInfos _childrenAttributes;
		private PromptElementInfos _elements;
		private MozartAddIn.EVRELORWebServices.EnumMWSAttributeLockType _lockType;
		private int _lockLimit;
		private string _lockReason;
		private bool _entryPoint;
        private MozartAddIn.EVRELORWebServices.EnumMWSAttributeFormCategories _displayFormCategories;
        #endregion
    }
}
