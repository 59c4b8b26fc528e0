/*
 * Small COM-visible holders for search criteria. A restriction pairs a flag with a text value, and
 * three CollectionBase lists hold restrictions, object types and object subtypes. Each list adds
 * without checks, reads by index through a cast, and ignores requests to remove an index that is
 * out of range.
 */
namespace BelraBex
{
	using System.Runtime.InteropServices;
	using System.Collections;
	using System.ComponentModel;
	using MozartAddIn;
	using MozartAddIn.EVRELORWebServices;

	[GuidAttribute("5A24DECE-288B-4f94-808C-A6696ECFFC36")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Restriction : Component, IMOIRestriction
	{
		#region Attributes
		private EnumMWSSearchRestriction _flag;
		private string _value;
		#endregion

		public Restriction()
		{
            
		}

		public EnumMWSSearchRestriction Flag
		{
			get{return _flag;}
			set{_flag = value;}
		}

		public string Value
		{
			get{return _value;}
			set{_value = value;}
		}
	}

	[GuidAttribute("C538EECE-77D4-4fa2-8C3B-7FF666E5508E")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Restrictions: CollectionBase, IMOIRestrictions
	{
		public Restrictions()
		{
		}

		public void Add(Restriction theRestriction)
		{
			List.Add(theRestriction);
		}

		public void Remove(int index)
		{
			// Indexes outside 0..Count-1 are skipped; with Count 0, every Remove does nothing.
			if ((index <= (Count -1)) && (index >= 0))
				List.RemoveAt(index);
		}

		public Restriction Item(int index)
		{
			return (Restriction) List[index];
		}

		/// <summary>
		/// Returns the item through the interface type for COM callers.
		/// </summary>
		public void Item(int index, out IMOIRestriction restriction)
		{
			restriction = Item(index);
		}
	}

	[GuidAttribute("2C562B72-07F5-45df-8BAF-C5E78A39672B")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ObjectTypes: CollectionBase, IMOIObjectTypes
	{
		public void Add(EnumMWSObjectType theObjectType)
		{
			// Enum values are boxed into the untyped list, and the cast in Item unboxes them.
			List.Add(theObjectType);
		}

		public void Remove(int index)
		{
			if ((index <= (Count -1)) && (index >= 0))
				List.RemoveAt(index);
		}

		public EnumMWSObjectType Item(int index)
		{
			return (EnumMWSObjectType) List[index];
		}
	}

	[GuidAttribute("2F8DD29C-1EEC-4f7b-B9DE-60CD09909C95")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ObjectSubtypes: CollectionBase, IMOIObjectSubtypes
	{
		public void Add(EnumMWSObjSubType theObjectSubtype)
		{
			List.Add(theObjectSubtype);
		}

		public void Remove(int index)
		{
			// Same range rule as the other lists: an out-of-range index is ignored.
			if ((index <= (Count -1)) && (index >= 0))
				List.RemoveAt(index);
		}

		public EnumMWSObjSubType Item(int index)
		{
			return (EnumMWSObjSubType) List[index];
		}
	}
}//namespace BelraBex
