using System;
using System.ComponentModel;
using System.Resources;
namespace BelraBex
{
	/// <summary>
	/// GlobalizedCategoryAttribute implements globalization for a 
	/// category attribute
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, AllowMultiple=false, Inherited=true)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class GlobalizedCategoryAttribute : CategoryAttribute
    {
		/// <summary>
		/// Base constructor
		/// </summary>
        public GlobalizedCategoryAttribute() : base() {}
		/// <summary>
		/// Overloaded constructor
		/// </summary>
		/// <param name="name">The ID of the Category name in the resource file</param>
        public GlobalizedCategoryAttribute( string name ) : base( name ) {}

		/// <summary>
		/// Overridden method that retrieves a string from the assembly's 
		/// string resource file, based on the category name
		/// </summary>
		/// <param name="value">Category name</param>
        protected override string GetLocalizedString( string value ) 
		{
			try 
			{
				string esmString = null;
				// An empty name, or a lookup that returns null, yields an empty string rather than
				// the name. Only an exception falls back to the raw name.
				if ( value.Length > 0 ) 
				{
					esmString = BelraBex.Utils.GetEVRELOROfficeString( value );
				}
				return esmString != null ? esmString : "" ;
			} 
			catch(System.Exception) 
			{
				return value;
			}
		}
    }
}
