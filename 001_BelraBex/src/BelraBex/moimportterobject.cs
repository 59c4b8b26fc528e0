/*
 * Lets .NET property grids and other TypeConverter users show three enums (object types, paste
 * types, chart image types) as localized display text and parse that text back. Each converter
 * follows the same pattern. ConvertTo switches on the enum value and returns the text that
 * Utils.GetEVRELOROfficeString gives for a fixed resource key. ConvertFrom compares the incoming
 * string against the same lookups in a fixed order and returns the first enum value that matches.
 * Anything unmatched, null, or aimed at a type other than string is passed to the base
 * EnumConverter.
 */
using System;
namespace BelraBex
{
	/// <summary>
	/// Hidden from COM so only managed code, such as attribute-driven property descriptors, can use
	/// this converter.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class XmlObjectEnumConverter: System.ComponentModel.EnumConverter
	{
		/// <summary>
		/// The type argument is passed straight to EnumConverter, which uses it for its own value
		/// list and for name-based parsing whenever this class falls back to base.
		/// </summary>
		public XmlObjectEnumConverter(Type type): base( type)
		{
		}
		/// <summary>
		/// Returning true makes a property grid show a drop-down. The entries come from
		/// EnumConverter's list of enum values, and each entry is rendered through ConvertTo below,
		/// so users see the localized labels rather than member names.
		/// </summary>
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}
		/// <summary>
		/// String is claimed outright because ConvertTo handles it itself; every other destination
		/// keeps the base EnumConverter answer.
		/// </summary>
		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
		{
			if(destinationType == typeof(System.String))
			{
				return true;
			}
			else
			{
				return base.CanConvertTo(context,destinationType);
			}
		}
		/// <summary>
		/// Produces the localized label for one EnumXmlObjectType value. The string path never
		/// throws to the caller: any exception is reported through Utils.DisplayEVRELOROfficeError
		/// and null is returned instead.
		/// </summary>
		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			try
			{
				// Only string targets use the resource table; other destination types take the
				// else branch to EnumConverter.
				if(destinationType == typeof(System.String))
				{
					// A null value has nothing to switch on, so EnumConverter decides what null
					// becomes.
					if(value == null)
					{
						return base.ConvertTo(context,culture, value, destinationType);
					}
					// The unboxing cast requires an actual EnumXmlObjectType (or a value of the
					// same underlying type). Anything else throws InvalidCastException, which the
					// catch below turns into an error display and a null result.
					EnumXmlObjectType enumXmlObjType = (EnumXmlObjectType)value;
					// Each case maps to one resource key, and the key is looked up on every call.
					// The label therefore follows whatever Utils.GetEVRELOROfficeString returns at
					// that moment rather than a cached value.
					switch(enumXmlObjType)
					{
						case EnumXmlObjectType.OBJECT_TYPE_FILTER:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FILTER");
						case EnumXmlObjectType.OBJECT_TYPE_TEMPLATE:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_TEMPLATE");
						// The key here is MOZ_OBJECT_TYPE_REPORT, not a key spelled after
						// REPORT_DEFINITION. ConvertFrom checks the same key so the label converts
						// back to OBJECT_TYPE_REPORT_DEFINITION.
						case EnumXmlObjectType.OBJECT_TYPE_REPORT_DEFINITION:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_REPORT");
						case EnumXmlObjectType.OBJECT_TYPE_METRIC:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_METRIC");
						case EnumXmlObjectType.OBJECT_TYPE_AGG_METRIC:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_AGG_METRIC");
						case EnumXmlObjectType.OBJECT_TYPE_FOLDER:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FOLDER");
						case EnumXmlObjectType.OBJECT_TYPE_PROMPT:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_PROMPT");
						case EnumXmlObjectType.OBJECT_TYPE_FUNCTION:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FUNCTION");
						case EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_ATTRIBUTE");
						case EnumXmlObjectType.OBJECT_TYPE_FACT:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FACT");
						// DIMENSION is shown with the HIERARCHY key, and ConvertFrom maps the
						// HIERARCHY text back to OBJECT_TYPE_DIMENSION, so the pair round-trips.
						case EnumXmlObjectType.OBJECT_TYPE_DIMENSION:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_HIERARCHY");
						case EnumXmlObjectType.OBJECT_TYPE_TABLE:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_TABLE");
						// DATAMART is displayed with the DATAMART_REPORT key. ConvertFrom accepts
						// both that text and the MOZ_OBJECT_TYPE_DATAMART text as
						// OBJECT_TYPE_DATAMART.
						case EnumXmlObjectType.OBJECT_TYPE_DATAMART:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DATAMART_REPORT");
						case EnumXmlObjectType.OBJECT_TYPE_FACT_GROUP:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FACT_GROUP");
						case EnumXmlObjectType.OBJECT_TYPE_SHORTCUT:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SHORTCUT");
						case EnumXmlObjectType.OBJECT_TYPE_RESOLUTION:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_RESOLUTION");
						case EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTEFORM:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_ATTRIBUTE_FORM");
						case EnumXmlObjectType.OBJECT_TYPE_SCHEMA:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCHEMA");
						case EnumXmlObjectType.OBJECT_TYPE_CATALOG:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CATALOG");
						case EnumXmlObjectType.OBJECT_TYPE_CATALOG_DEFINITION:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CATALOG_DEFINITION");
						case EnumXmlObjectType.OBJECT_TYPE_COLUMN:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_COLUMN");
						case EnumXmlObjectType.OBJECT_TYPE_PROPERTY_SET:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_PROPERTY_SET");
						case EnumXmlObjectType.OBJECT_TYPE_DBROLE:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DB_ROLE");
						case EnumXmlObjectType.OBJECT_TYPE_DBLOGIN:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DB_LOGIN");
						case EnumXmlObjectType.OBJECT_TYPE_DBCONNECTION:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DB_CONNECTION");
						case EnumXmlObjectType.OBJECT_TYPE_PROJECT:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_PROJECT");
						case EnumXmlObjectType.OBJECT_TYPE_SERVERDEF:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SERVER_DEFINITION");
						case EnumXmlObjectType.OBJECT_TYPE_USER:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_USER");
						case EnumXmlObjectType.OBJECT_TYPE_CONFIGURATION:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CONFIGURATION");
						case EnumXmlObjectType.OBJECT_TYPE_REQUEST:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_REQUEST");
						case EnumXmlObjectType.OBJECT_TYPE_SCRIPT:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCRIPT");
						case EnumXmlObjectType.OBJECT_TYPE_SEARCH:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SEARCH");
						case EnumXmlObjectType.OBJECT_TYPE_SEARCHFOLDER:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SEARCH_FOLDER");
						case EnumXmlObjectType.OBJECT_TYPE_FUNCTION_PKG_DEF:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FUNCTION_PACKAGE_DEFINITION");
						case EnumXmlObjectType.OBJECT_TYPE_ROLE:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_ROLE");
						case EnumXmlObjectType.OBJECT_TYPE_SECURITY_ROLE:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SECURITY_ROLE");
						case EnumXmlObjectType.OBJECT_TYPE_CONSOLIDATION:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CONSOLIDATION");
						case EnumXmlObjectType.OBJECT_TYPE_CONSOLIDATION_ELEMENT:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CONSOLIDATION_ELEMENT");
						case EnumXmlObjectType.OBJECT_TYPE_SCHEDULE_EVENT:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCHEDULE_EVENT");
						case EnumXmlObjectType.OBJECT_TYPE_SCHEDULE_OBJECT:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCHEDULE_OBJECT");
						case EnumXmlObjectType.OBJECT_TYPE_SCHEDULE_TRIGGER:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCHEDULE_TRIGGER");
						case EnumXmlObjectType.OBJECT_TYPE_LINK:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_LINK");
						case EnumXmlObjectType.OBJECT_TYPE_DBTABLE:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DB_TABLE");
						case EnumXmlObjectType.OBJECT_TYPE_TABLE_SOURCE:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_TABLE_SOURCE");
						case EnumXmlObjectType.OBJECT_TYPE_DOCUMENT_DEFINITION:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DOCUMENT_DEFINITION");
						case EnumXmlObjectType.OBJECT_TYPE_DRILL_MAP:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DRILL_MAP");
						case EnumXmlObjectType.OBJECT_TYPE_DBMS:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DBMS");
						// Any value without its own case, including an integer cast to the enum
						// that names no member, is shown as the UNKNOWN label. ConvertFrom has no
						// branch for that text, so parsing it goes to EnumConverter.
						default:
							return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_UNKNOWN");
					}
				}
				else
				{
					// Non-string destinations keep EnumConverter behaviour, for example conversion
					// to InstanceDescriptor for designer serialization.
					return base.ConvertTo(context,culture, value, destinationType);
				}
			}
			catch(System.Exception ex)
			{
				// The error is shown to the user rather than rethrown, so callers must be ready
				// for ConvertTo to return null.
				Utils.DisplayEVRELOROfficeError(ex.Message);
				return null;
			}
		}
		/// <summary>
		/// Mirrors CanConvertTo: strings are handled here, and every other source type is left to
		/// EnumConverter.
		/// </summary>
		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
		{
			if(sourceType == typeof(System.String))
			{
				return true;
			}
			else
			{
				return base.CanConvertFrom( context,sourceType);
			}
		}
		/// <summary>
		/// Turns a localized label back into an EnumXmlObjectType by testing it against each label
		/// in turn. Unlike ConvertTo, this method has no try/catch, so exceptions reach the caller.
		/// </summary>
		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			// Null is not compared against any label; EnumConverter handles it.
			if(value == null)
			{
				return base.ConvertFrom(context, culture, value);
			}
			
			// The direct cast means any non-null value that is not a string throws
			// InvalidCastException here, uncaught.
			string strEnumXmlObjectType = (string)value;
			// The comparison is C# string equality, which is ordinal and case-sensitive. The text
			// must match the looked-up label exactly, and the culture argument plays no part in
			// the lookup. Because branches run top to bottom, if two keys ever resolve to the same
			// text, the earlier branch wins.
			if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FILTER"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_FILTER;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_TEMPLATE"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_TEMPLATE;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_REPORT"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_REPORT_DEFINITION;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_METRIC"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_METRIC;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_AGG_METRIC"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_AGG_METRIC;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FOLDER"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_FOLDER;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_PROMPT"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_PROMPT;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FUNCTION"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_FUNCTION;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_ATTRIBUTE"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FACT"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_FACT;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_HIERARCHY"))
			{
				// Example: a string equal to the lookup of MOZ_OBJECT_TYPE_HIERARCHY falls through
				// ten earlier comparisons and returns OBJECT_TYPE_DIMENSION, matching what
				// ConvertTo shows for that value.
				return EnumXmlObjectType.OBJECT_TYPE_DIMENSION;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_TABLE"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_TABLE;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DATAMART_REPORT"))
			{
				// First of two branches that yield OBJECT_TYPE_DATAMART. This one matches the
				// DATAMART_REPORT text that ConvertTo emits.
				return EnumXmlObjectType.OBJECT_TYPE_DATAMART;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FACT_GROUP"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_FACT_GROUP;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SHORTCUT"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_SHORTCUT;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_RESOLUTION"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_RESOLUTION;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_ATTRIBUTE_FORM"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTEFORM;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCHEMA"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_SCHEMA;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CATALOG"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_CATALOG;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CATALOG_DEFINITION"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_CATALOG_DEFINITION;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_COLUMN"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_COLUMN;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_PROPERTY_SET"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_PROPERTY_SET;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DB_ROLE"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_DBROLE;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DB_LOGIN"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_DBLOGIN;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DB_CONNECTION"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_DBCONNECTION;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_PROJECT"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_PROJECT;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SERVER_DEFINITION"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_SERVERDEF;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_USER"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_USER;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CONFIGURATION"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_CONFIGURATION;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_REQUEST"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_REQUEST;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCRIPT"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_SCRIPT;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SEARCH"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_SEARCH;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SEARCH_FOLDER"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_SEARCHFOLDER;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DATAMART"))
			{
				// Second route to OBJECT_TYPE_DATAMART, matching the MOZ_OBJECT_TYPE_DATAMART
				// text. ConvertTo never produces this text, so it only arrives from other sources.
				return EnumXmlObjectType.OBJECT_TYPE_DATAMART;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FUNCTION_PACKAGE_DEFINITION"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_FUNCTION_PKG_DEF;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_ROLE"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_ROLE;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SECURITY_ROLE"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_SECURITY_ROLE;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CONSOLIDATION"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_CONSOLIDATION;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CONSOLIDATION_ELEMENT"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_CONSOLIDATION_ELEMENT;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCHEDULE_EVENT"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_SCHEDULE_EVENT;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCHEDULE_OBJECT"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_SCHEDULE_OBJECT;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCHEDULE_TRIGGER"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_SCHEDULE_TRIGGER;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_LINK"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_LINK;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DB_TABLE"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_DBTABLE;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_TABLE_SOURCE"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_TABLE_SOURCE;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DOCUMENT_DEFINITION"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_DOCUMENT_DEFINITION;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DRILL_MAP"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_DRILL_MAP;
			}
			else if(strEnumXmlObjectType == Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DBMS"))
			{
				return EnumXmlObjectType.OBJECT_TYPE_DBMS;
			}
			else
			{
				// No label matched. EnumConverter then tries to read the string as enum member
				// names, so text such as OBJECT_TYPE_FACT can still parse even though it is not a
				// localized label.
				return base.ConvertFrom( context,culture, value);
			}
		}
	}
	/// <summary>
	/// Same converter pattern as above, applied to EnumPasteType with four localized labels.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class PasteEnumConverter: System.ComponentModel.EnumConverter
	{
		public PasteEnumConverter(Type type): base( type)
		{
		}
		/// <summary>
		/// As with the object-type converter, the drop-down lists EnumConverter's values, each
		/// labelled by ConvertTo.
		/// </summary>
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
		{
			if(destinationType == typeof(System.String))
			{
				return true;
			}
			else
			{
				return base.CanConvertTo(context,destinationType)  ;
			}
		}
		/// <summary>
		/// Returns the localized paste-type label, or null after showing an error if the value
		/// cannot be cast to EnumPasteType.
		/// </summary>
		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			try
			{
				if(destinationType == typeof(System.String))
				{
					if(value == null)
					{
						return base.ConvertTo(context,culture, value, destinationType);
					}
					// The unboxing cast throws for non-EnumPasteType values, and the catch below
					// then shows the error.
					EnumPasteType enumPasteType = (EnumPasteType)value;
					switch(enumPasteType)
					{
						case EnumPasteType.PASTE_OLE_OBJECT:
							return Utils.GetEVRELOROfficeString("MOZ_PASTETYPE_OLEOBJECT");
						case EnumPasteType.PASTE_PICTURE:
							return Utils.GetEVRELOROfficeString("MOZ_PASTETYPE_PICTURE");
						case EnumPasteType.PASTE_ENHANCED_METAFILE:
							return Utils.GetEVRELOROfficeString("MOZ_PASTETYPE_ENHANCED_METAFILE");
						case EnumPasteType.PASTE_BITMAP:
							return Utils.GetEVRELOROfficeString("MOZ_PASTETYPE_BITMAP");
						// Unlisted values are shown with the BITMAP label. Converting that label
						// back yields PASTE_BITMAP, so such a value does not survive a
						// display-and-parse round trip.
						default:
							return Utils.GetEVRELOROfficeString("MOZ_PASTETYPE_BITMAP");
					}
				}
				else
				{
					return base.ConvertTo(context,culture, value, destinationType);
				}
			}
			catch(System.Exception ex)
			{
				// Errors go to the user and null is returned, the same as in the other converters.
				Utils.DisplayEVRELOROfficeError(ex.Message);
				return null;
			}

		}


		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
		{
			if(sourceType == typeof(System.String))
			{
				return true;
			}
			else
			{
				return base.CanConvertFrom(context,sourceType);
			}
		}
		/// <summary>
		/// Parses a paste-type label by exact, case-sensitive comparison in the order OLE object,
		/// picture, enhanced metafile, bitmap. The first match wins.
		/// </summary>
		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if(value == null)
			{
				return base.ConvertFrom(context,culture,value);
			}
			
			// A non-string value throws InvalidCastException here, because ConvertFrom has no
			// catch.
			string strEnumPasteType = (string)value;
			if(strEnumPasteType == Utils.GetEVRELOROfficeString("MOZ_PASTETYPE_OLEOBJECT"))
			{
				return EnumPasteType.PASTE_OLE_OBJECT;
			}
			else if(strEnumPasteType == Utils.GetEVRELOROfficeString("MOZ_PASTETYPE_PICTURE"))
			{
				return EnumPasteType.PASTE_PICTURE;
			}
			else if(strEnumPasteType == Utils.GetEVRELOROfficeString("MOZ_PASTETYPE_ENHANCED_METAFILE"))
			{
				return EnumPasteType.PASTE_ENHANCED_METAFILE;
			}
			else if(strEnumPasteType == Utils.GetEVRELOROfficeString("MOZ_PASTETYPE_BITMAP"))
			{
				return EnumPasteType.PASTE_BITMAP;
			}
			else
			{
				// Text that matches no label is left to EnumConverter's name parsing.
				return base.ConvertFrom( context,culture, value);
			}
		}
	}
	/// <summary>
	/// Same converter pattern for EnumChartImageType. Its parse side accepts one more label than
	/// its display side produces.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ChartImageTypeEnumConverter: System.ComponentModel.EnumConverter
	{
		public ChartImageTypeEnumConverter(Type type): base( type)
		{
		}
		/// <summary>
		/// The drop-down is filled from EnumConverter's values and labelled through ConvertTo.
		/// </summary>
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
		{
			if(destinationType == typeof(System.String))
			{
				return true;
			}
			else
			{
				return base.CanConvertTo( context,destinationType);
			}
		}
		/// <summary>
		/// Gives the localized chart-image label, or shows the error and returns null if the value
		/// cannot be cast to EnumChartImageType.
		/// </summary>
		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			try
			{
				if(destinationType == typeof(System.String))
				{
					if(value == null)
					{
						return base.ConvertTo(context,culture, value, destinationType);
					}
					// The unboxing cast throws for values of another type, and that exception goes
					// to the catch below.
					EnumChartImageType enumChartImageType = (EnumChartImageType)value;
					switch(enumChartImageType)
					{
						case EnumChartImageType.CHART_IMAGE_TYPE_JPEG:
							return Utils.GetEVRELOROfficeString("MOZ_CHART_IMAGE_TYPE_JPEG");
						case EnumChartImageType.CHART_IMAGE_TYPE_PNG:
							return Utils.GetEVRELOROfficeString("MOZ_CHART_IMAGE_TYPE_PNG");
						case EnumChartImageType.CHART_IMAGE_TYPE_BMP:
							return Utils.GetEVRELOROfficeString("MOZ_CHART_IMAGE_TYPE_BMP");
						case EnumChartImageType.CHART_IMAGE_TYPE_DEFAULT:
							return Utils.GetEVRELOROfficeString("MOZ_CHART_IMAGE_TYPE_DEFAULT");
						// Values outside the four cases display as the DEFAULT label, which
						// ConvertFrom turns into CHART_IMAGE_TYPE_DEFAULT.
						default:
							return Utils.GetEVRELOROfficeString("MOZ_CHART_IMAGE_TYPE_DEFAULT");
					}
				}
				else
				{
					return base.ConvertTo(context,culture, value, destinationType);
				}
			}
			catch(System.Exception ex)
			{
				// The failure is reported to the user rather than propagated, so the caller
				// receives null.
				Utils.DisplayEVRELOROfficeError(ex.Message);
				return null;
			}

		}
		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
		{
			if(sourceType == typeof(System.String))
			{
				return true;
			}
			else
			{
				return base.CanConvertFrom(context,sourceType);
			}
		}
		/// <summary>
		/// Maps label text to EnumChartImageType in a fixed order of JPEG, GIF, PNG, BMP, DEFAULT.
		/// The first exact match wins.
		/// </summary>
		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if(value == null)
			{
				return base.ConvertFrom(context,culture,value);
			}
			
			string strEnumChartImageType = (string)value;
			if(strEnumChartImageType == Utils.GetEVRELOROfficeString("MOZ_CHART_IMAGE_TYPE_JPEG"))
			{
				return EnumChartImageType.CHART_IMAGE_TYPE_JPEG;
			}
			else if(strEnumChartImageType == Utils.GetEVRELOROfficeString("MOZ_CHART_IMAGE_TYPE_GIF"))
			{
				// Text equal to the GIF label converts to CHART_IMAGE_TYPE_PNG. ConvertTo never
				// emits the GIF label, so that text has to come from elsewhere.
				return EnumChartImageType.CHART_IMAGE_TYPE_PNG;
			}
			else if(strEnumChartImageType == Utils.GetEVRELOROfficeString("MOZ_CHART_IMAGE_TYPE_PNG"))
			{
				return EnumChartImageType.CHART_IMAGE_TYPE_PNG;
			}
			else if(strEnumChartImageType == Utils.GetEVRELOROfficeString("MOZ_CHART_IMAGE_TYPE_BMP"))
			{
				return EnumChartImageType.CHART_IMAGE_TYPE_BMP;
			}
			else if(strEnumChartImageType == Utils.GetEVRELOROfficeString("MOZ_CHART_IMAGE_TYPE_DEFAULT"))
			{
				return EnumChartImageType.CHART_IMAGE_TYPE_DEFAULT;
			}
			else
			{
				// Unmatched text, including member names such as CHART_IMAGE_TYPE_BMP, is handled
				// by EnumConverter's own parsing.
				return base.ConvertFrom(context,culture, value);
			}
		}
	}
}
