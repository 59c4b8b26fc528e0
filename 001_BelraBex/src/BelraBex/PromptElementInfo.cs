/*
 * Holds one prompt element's data in settable properties, exposed to COM through
 * IMOIPromptElementInfo without a class interface. The out-parameter getters return the same
 * references the properties store.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// This class implements the PromptElementInfo interface
	/// </summary>
	[GuidAttribute("7FE3DF51-B0C0-453f-8652-3C0F5B64AB0E"),   ClassInterface(ClassInterfaceType.None)]
	public class PromptElementInfo : PromptObjectInfo, IMOIPromptElementInfo
	{		
		private PromptAttributeInfo     _attribute;		
		private PromptQualifierInfos	_elementNames;			
		/// <summary>
		/// Set on its own; nothing here keeps it equal to the number of entries in ElementNames.
		/// </summary>
		private int						_elementNameCount;
		
		public PromptElementInfo() { }

		public PromptAttributeInfo Attribute
		{
			get { return _attribute; }
			set { _attribute = value; }
		}

		public int ElementNameCount
		{
			get { return _elementNameCount; }
			set { _elementNameCount = value; }
		}

		public PromptQualifierInfos ElementNames
		{
			get { return _elementNames; }
			set { _elementNames = value; }
		}

		/// <summary>
		/// Stored in the inherited _objectUID field, so the element ID and the base object's UID
		/// are one value.
		/// </summary>
		public string ElementID
		{
			get { return _objectUID; }
			set { _objectUID = value; }
		}
		
		public void GetAttribute(out PromptAttributeInfo attribute)
		{
			attribute = _attribute;
		}
		
		public void GetElementNames(out PromptQualifierInfos elementNames)
		{
			elementNames = _elementNames;
		}
	}
}
