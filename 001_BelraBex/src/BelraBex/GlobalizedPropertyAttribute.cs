using System;
namespace BelraBex
{
	/// <summary>
	/// Attribute that specifies a resource name for a particular property.
	/// This resource name is used to look up the associate string in the 
	/// appropriate resource file.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property,AllowMultiple=false, Inherited = true)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class GlobalizedPropertyAttribute : Attribute
	{
		/// <summary>
		/// ReadOnly defaults to false when not set where the attribute is applied.
		/// </summary>
		bool _resourceReadOnly ;
		string _resourceName = "" ;
		/// <summary>
		/// Description and Category hold resource names, not display text. They default to empty
		/// strings rather than null when left unset.
		/// </summary>
		string _resourceDescription = "" ;
		string _resourceCategory = "" ;
		/// <summary>
		/// Constructor for GlobalizedPropertyAttribute
		/// </summary>
		/// <param name="name">The resource name for the property.</param>
		public GlobalizedPropertyAttribute(string name)
		{
			// The name is stored as given, with no check for null or empty.
			_resourceName = name ;	
		}

		/// <summary>
		/// Gets or sets the Resource name for the Property
		/// </summary>
		public string Name 
		{
			get
			{
				return _resourceName;
			}
			set
			{
				_resourceName = value;
			}
			
		}
		/// <summary>
		/// Gets or sets the Resource name for the Property's Description
		/// </summary>
		public string Description 
		{
			get
			{
				return _resourceDescription;
			}
			set 
			{
				_resourceDescription = value;
			}
		}
		/// <summary>
		/// Gets or sets the Resource name for the Property's Category
		/// </summary>
		public string Category 
		{
			get 
			{
				return _resourceCategory;
			}
			set 
			{
				_resourceCategory = value;
			}
		}
		/// <summary>
		/// Gets or sets the a Boolean value for determining if this property
		/// is read only.
		/// </summary>
		public bool ReadOnly 
		{
			get 
			{
				return _resourceReadOnly;
			}
			set 
			{
				_resourceReadOnly = value;
			}
		}
	}
}
