using System;
using System.ComponentModel;
using System.Resources;

namespace BelraBex
{
	/// <summary>
	/// GlobalizedDescriptionAttribute implements globalization for a 
	/// description attribute
	/// </summary>
	[AttributeUsage( AttributeTargets.Property,AllowMultiple=false, Inherited = true)]
	[System.Runtime.InteropServices.ComVisible(false)]
	internal class GlobalizedDescriptionAttribute : DescriptionAttribute
    {
		/// <summary>
		/// Only the string constructor sets this. With the parameterless constructor it stays null,
		/// and Description returns an empty string.
		/// </summary>
		string _descriptionMsgID ;

		/// <summary>
		/// Parameterless constructor
		/// </summary>
        public GlobalizedDescriptionAttribute() : base() 
		{
		}

		/// <summary>
		/// Constructor, passed the Message ID for the description
		/// </summary>
		/// <param name="name">A string that identifies the message ID</param>
        public GlobalizedDescriptionAttribute( string name ) : base( name ) 
		{
			_descriptionMsgID = name ;
		}

		/// <summary>
		/// A method that returns the description associated
		/// with this instance of the GlobalizedDescriptionAttribute.
		/// </summary>
		public override string Description 
		{ 
			// The resource is looked up on every read. The message ID passed to the base
			// constructor is never returned as the description.
			get 	 
			{			
				string esmString = null;

				if(!string.IsNullOrEmpty(_descriptionMsgID)) 
				{
					esmString = BelraBex.Utils.GetEVRELOROfficeString( _descriptionMsgID );
				}

				// A message ID with no resource string gives an empty description, not the ID.
				return esmString != null ? esmString : "";
			}
		}
    }
}
