/*
 * Two type converters turn the EnumPresentAs and EnumMWSAuthMode values into localized display
 * strings and back, so a property grid or list can show and accept the text from
 * Utils.GetEVRELOROfficeString. ConvertTo maps each known value to its resource string, and
 * ConvertFrom compares the incoming text with the same resource strings in a fixed order,
 * returning the first match. Anything not matched falls back to the base EnumConverter, which
 * works with the enum member names. GetPresentAs goes through the converter registered for
 * EnumPresentAs and, for RS documents, swaps the grid labels for view labels.
 */
using System;
using System.Runtime.InteropServices;

using MozartAddIn.EVRELORWebServices;
using MozartAddIn;

namespace BelraBex
{
	/// <summary>
    /// A custom type converter for EnumPresentAs.
    /// </summary>
    [ComVisible(false)]
	public class PresentEnumConverter : System.ComponentModel.EnumConverter
	{
		public PresentEnumConverter(Type type) : base(type)
		{
		}

		/// <summary>
		/// True, so callers offer a fixed list from GetStandardValues.
		/// </summary>
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Only the display modes are offered, once each; the export formats and the other names
		/// of modes (PRESENTAS_DEFAULT, PRESENTAS_UNKNOWN) are left out.
		/// </summary>
		public override StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			System.Collections.ArrayList values = new System.Collections.ArrayList();
			// The range relies on the numeric order of the enum members; changing their values
			// changes which modes are offered.
			for (EnumPresentAs value = EnumPresentAs.PRESENTAS_GRID; value <= EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT; value++)
			{
				values.Add(value);
			}
			return new StandardValuesCollection(values);
		}

		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// A failure while converting shows an error message and yields null instead of
			// throwing.
			try
			{
				if (destinationType == typeof(string))
				{
					// A null value skips the lookup and is left to the base converter.
					if (value == null)
					{
						return base.ConvertTo(context, culture, value, destinationType);
					}

					switch ((EnumPresentAs)value)
					{
						case EnumPresentAs.PRESENTAS_CHART:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_CHART") ;
						case EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_CHART_IMPLICIT");
						case EnumPresentAs.PRESENTAS_IMPLICIT:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_IMPLICIT");
						case EnumPresentAs.PRESENTAS_FLATTENED:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_FLATTENED");
						case EnumPresentAs.PRESENTAS_GRID:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_GRID");
						case EnumPresentAs.PRESENTAS_GRID_IMPLICIT:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_GRID_IMPLICIT");
						case EnumPresentAs.PRESENTAS_PIVOTCHART:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_PIVOTCHART");
						case EnumPresentAs.PRESENTAS_PIVOTTABLE:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_PIVOTTABLE");
						case EnumPresentAs.PRESENTAS_OUTLINE_MODE:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_OUTLINE");
						case EnumPresentAs.PRESENTAS_GRID_CHART:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_GRID_CHART");
						case EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_GRID_CHART_IMPLICIT");
						case EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_PIVOTTABLE_PIVOTCHART");
						case EnumPresentAs.PRESENTAS_CSV_GRID:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_CSV_GRID");
						case EnumPresentAs.PRESENTAS_FLASH:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_FLASH");
						case EnumPresentAs.PRESENTAS_FLASH_IMPLICIT:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_FLASH_IMPLICIT");
						case EnumPresentAs.PRESENTAS_PDF:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_PDF");
						case EnumPresentAs.PRESENTAS_CUSTOM_FLASH:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_CUSTOM_FLASH");
						case EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_CUSTOM_FLASH_IMPLICIT");
						// Any value without its own case is shown with the implicit label, so
						// ConvertFrom turns that text back into PRESENTAS_IMPLICIT.
						default:
							return Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_IMPLICIT");
					}
				}

				return base.ConvertTo(context, culture, value, destinationType);
			}
			catch (Exception exc)
			{
				Utils.DisplayEVRELOROfficeError(exc.Message);
				return null;
			}
		}

		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			// Null is passed to the base converter, which decides how to reject it.
			if (value == null)
			{
				return base.ConvertFrom(context, culture, value);
			}

			// Matching is exact and ordinal against the current localized strings; text with
			// different case or spacing falls through to the base converter.
			string presentAs = (string)value;

			if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_CHART"))
			{
				return EnumPresentAs.PRESENTAS_CHART;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_CHART_IMPLICIT"))
			{
				return EnumPresentAs.PRESENTAS_CHART_IMPLICIT;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_IMPLICIT"))
			{
				return EnumPresentAs.PRESENTAS_IMPLICIT;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_FLATTENED"))
			{
				return EnumPresentAs.PRESENTAS_FLATTENED;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_GRID"))
			{
				return EnumPresentAs.PRESENTAS_GRID;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_GRID_IMPLICIT"))
			{
				return EnumPresentAs.PRESENTAS_GRID_IMPLICIT;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_PIVOTCHART"))
			{
				return EnumPresentAs.PRESENTAS_PIVOTCHART;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_PIVOTTABLE"))
			{
				return EnumPresentAs.PRESENTAS_PIVOTTABLE;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_OUTLINE"))
			{
				return EnumPresentAs.PRESENTAS_OUTLINE_MODE;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_GRID_CHART"))
			{
				return EnumPresentAs.PRESENTAS_GRID_CHART;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_GRID_CHART_IMPLICIT"))
			{
				return EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_PIVOTTABLE_PIVOTCHART"))
			{
				return EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_CSV_GRID"))
			{
				return EnumPresentAs.PRESENTAS_CSV_GRID;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_FLASH"))
			{
				return EnumPresentAs.PRESENTAS_FLASH;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_FLASH_IMPLICIT"))
			{
				return EnumPresentAs.PRESENTAS_FLASH_IMPLICIT;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_PDF"))
			{
				return EnumPresentAs.PRESENTAS_PDF;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_CUSTOM_FLASH"))
			{
				return EnumPresentAs.PRESENTAS_CUSTOM_FLASH;
			}
			else if (presentAs == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_CUSTOM_FLASH_IMPLICIT"))
			{
				return EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT;
			}

			// Unmatched text goes to EnumConverter, which parses enum member names and throws for
			// text it cannot parse.
			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// Converts through whatever converter TypeDescriptor reports for EnumPresentAs, so the
		/// result is display text rather than a resource ID despite the variable name.
		/// </summary>
		internal static string GetPresentAs(EnumPresentAs presentAs, bool isRSDocument)
		{
			string presentationStringResourceId = (string)System.ComponentModel.TypeDescriptor.GetConverter(presentAs).ConvertTo(presentAs, typeof(string));
			// For RS documents only the two grid labels change: GRID becomes VIEW and
			// GRID_IMPLICIT becomes VIEW_IMPLICIT; every other label is returned as is.
			if(isRSDocument)
			{
				if(presentationStringResourceId == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_GRID"))
				{
					presentationStringResourceId = Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_VIEW");
				}
				else if(presentationStringResourceId == Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_GRID_IMPLICIT"))
				{
					presentationStringResourceId = Utils.GetEVRELOROfficeString("MOZ_PRESENT_AS_VIEW_IMPLICIT");
				}
			}
		   return presentationStringResourceId;
       }
	}

    /// <summary>
    /// A custom type converter for MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.
    /// </summary>
    [ComVisible(false)]
    public class AuthModeEnumConverter : System.ComponentModel.EnumConverter
	{
		public AuthModeEnumConverter(Type type) : base(type)
		{
		}

		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Unlike the presentation converter, null is checked before the destination type, so a
		/// null value always goes to the base converter.
		/// </summary>
		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			try
			{
				if(value == null)
                {
                    return base.ConvertTo(context, culture, value, destinationType);
                }

                if (destinationType == typeof(string))
				{
					// Modes without a case fall out of the switch and reach base.ConvertTo, which
					// gives the enum member name.
					switch ((MozartAddIn.EVRELORWebServices.EnumMWSAuthMode)value)
					{
						case MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSStandard:
							return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_STANDARD");
                        case MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSNTCredential:
                            return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_NT");
                        case MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSLDAP:
                            return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_LDAP");
                        case MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSAnonymous:
                            return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_GUEST");
                        case MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSPassThru:
							return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_PASSTHROUGH");
						case MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSWarehousePassthru:
							return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_WAREHOUSE_PASSTHROUGH");
						case MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSIntegrated:
							// The resource key is spelled MOZ_AUTHENTICAION_INTEGRATED and must
							// stay in step with the same key in ConvertFrom and the string table.
							return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICAION_INTEGRATED");
						case MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSSimpleSecurityPlugIn:
							return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_SIMPLE_SECURITY_PLUGIN");
					}
				}

				return base.ConvertTo(context, culture, value, destinationType);
			}
			catch (Exception exc)
			{
				Utils.DisplayEVRELOROfficeError(exc.Message);
				return null;
			}
		}

		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if (value == null)
			{
				return base.ConvertFrom(context, culture, value);
			}

			// Compared in the same order as ConvertTo's cases; if two modes had identical
			// localized text, the earlier one here would win.
			string authenticationMode = (string)value;

			if (authenticationMode == Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_STANDARD"))
			{
				return MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSStandard;
            }
            else if (authenticationMode == Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_NT"))
			{
				return MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSNTCredential;
            }
            else if (authenticationMode == Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_LDAP"))
            {
                return MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSLDAP;
            }
            else if (authenticationMode == Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_GUEST"))
            {
                return MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSAnonymous;
            }
            else if (authenticationMode == Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_PASSTHROUGH"))
			{
				return MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSPassThru;
			}
			else if (authenticationMode == Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_WAREHOUSE_PASSTHROUGH"))
			{
				return MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSWarehousePassthru;
			}
			else if (authenticationMode == Utils.GetEVRELOROfficeString("MOZ_AUTHENTICAION_INTEGRATED"))
			{
				return MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSIntegrated;
			}
			else if (authenticationMode == Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_SIMPLE_SECURITY_PLUGIN"))
			{
				return MozartAddIn.EVRELORWebServices.EnumMWSAuthMode.MWSSimpleSecurityPlugIn;
			}
			// Text that matches no localized label, such as an enum member name, is handed to
			// EnumConverter to parse.
			return base.ConvertFrom(context, culture, value);
		}
	}
}
