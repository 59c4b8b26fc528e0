/*
 * Converts EnumScaleFixedSizeUnit values to and from localized names from
 * Utils.GetEVRELOROfficeString, for display in a property grid. ConvertTo maps each of the five
 * units to a resource string, and ConvertFrom compares incoming text with the same five strings.
 * Anything unmatched goes to the EnumConverter base. Both directions look up the strings on each
 * call, so they agree as long as they use the same keys.
 */
using System;
using System.Globalization;
using System.ComponentModel;

namespace BelraBex
{
    // Convert the fixed size unit enum to a string type and back again
    public class FixedSizeUnitEnumConverter: EnumConverter
    {
        // Constructor
        public FixedSizeUnitEnumConverter(Type type) : base(type)
        {
        }

        //When we are called to put up a drop down list
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // The values offered come from the EnumConverter base, which lists the enum's members;
            // each is then shown through ConvertTo.
            return true;
        }

        // We only support conversion to a string
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return (true);

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Shows each unit under the localized name the options pages use for it; an unknown
        /// value goes to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Any exception is shown to the user as an error, and null is returned instead of
            // propagating to the caller.
            try
            {
                if (destinationType == typeof(string))
                {
                    if (value != null)
                    {
                        // A value of another type throws InvalidCastException here, which the
                        // catch below handles.
                        switch((EnumScaleFixedSizeUnit)(value))
                        {
                            case EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL:
                                return (Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_PIXELS"));
                            case EnumScaleFixedSizeUnit.FIXED_SIZE_POINT:
                                return (Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_POINTS"));
                            case EnumScaleFixedSizeUnit.FIXED_SIZE_INCH:
                                return (Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_INCHES"));
                            case EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER:
                                return (Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CENTIMETERS"));
                            case EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL:
                                return (Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CELLS"));
                        }
                    }
                }
                // Reached for a null value, a destination other than string, or a number outside
                // the five units, which the base converter formats itself.
                return (base.ConvertTo(context, culture, value, destinationType));
            }
            catch(Exception ex)
            {
                Utils.DisplayEVRELOROfficeError(ex.Message);
                return null;
            }
        }

        // We only support conversion from a string
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context,sourceType);
        }

        // Convert from the localized name back to the enum value
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value != null)
            {
                // Assumes any non-null input is a string, as CanConvertFrom advertises. Another
                // type throws here, outside any catch.
                string enumStr = (string) value;
                // Matching is exact and case-sensitive against the current language's strings.
                // Text written under another language falls through to the base converter.
                if (enumStr == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_PIXELS"))
                    return(EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_POINTS"))
                    return(EnumScaleFixedSizeUnit.FIXED_SIZE_POINT);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_INCHES"))
                    return(EnumScaleFixedSizeUnit.FIXED_SIZE_INCH);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CENTIMETERS"))
                    return(EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CELLS"))
                    return(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL);
            }
            // The base converter tries to parse unmatched text as an enum member name and throws
            // if that fails.
            return (base.ConvertFrom(context, culture, value));
        }
    }
}
