/*
 * Converts EnumSmartTagType values to display text for a property editor and maps that text back
 * to the enum. Both directions use the same four keys with Utils.GetEVRELOROfficeString. Values
 * outside those four members get an unknown-type text, and ConvertFrom has no branch for that
 * text. Failures while producing text are shown through Utils.DisplayEVRELOROfficeError and give
 * null.
 */
using System;
using System.Globalization;
using System.ComponentModel;

namespace BelraBex
{
    // Smart tag tyoe enum converter class
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class SmartTagsTypeEnumConverter: EnumConverter
    {
        // Constructor
        public SmartTagsTypeEnumConverter(Type type) : base(type)
        {
        }

        /// <summary>
        /// Returning true makes the editor offer a drop-down, filled by the base EnumConverter with
        /// the enum's members and labelled through ConvertTo.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
        {
            return true; //Always return true
        }
    
        // Converts to a string type
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The try covers the cast in the switch, so a value of the wrong type is reported to
            // the user instead of thrown.
            try
            {
                if (destinationType == typeof(string))
                {
                    // Null skips the switch and goes to the base conversion.
                    if (value != null)
                    {
                        // Get the string name for the enum type
                        switch((EnumSmartTagType) (value))
                        {
                            case EnumSmartTagType.SMART_TAG_TYPE_REPORT:
                                return (Utils.GetEVRELOROfficeString("MOZ_SMART_TAG_REPORT_TYPE_DISPLAY"));
                            case EnumSmartTagType.SMART_TAG_TYPE_PROJECT:
                                return (Utils.GetEVRELOROfficeString("MOZ_SMART_TAG_PROJECT_TYPE_DISPLAY"));
                            case EnumSmartTagType.SMART_TAG_TYPE_DOCUMENT:
                                return (Utils.GetEVRELOROfficeString("MOZ_SMART_TAG_DOCUMENT_TYPE_DISPLAY"));
                            case EnumSmartTagType.SMART_TAG_TYPE_HTML_DOCUMENT:
                                return (Utils.GetEVRELOROfficeString("MOZ_SMART_TAG_HTML_DOCUMENT_TYPE_DISPLAY"));
                            // A value with no case gets the unknown-type text. Because ConvertFrom
                            // has no branch for that text, it does not map back through the
                            // if-chain.
                            default:
                                return (Utils.GetEVRELOROfficeString("MOZ_SMART_TAG_UNKNOWN_TYPE_DISPLAY"));
                        }
                    }
                }
                // Reached only for non-string destinations or a null value.
                return (base.ConvertTo(context, culture, value, destinationType));
            }
            catch(Exception ex)
            {
                // The exception message is shown and null is returned to the caller.
                Utils.DisplayEVRELOROfficeError(ex.Message);
                return null;
            }
        }

        // Convert from string type to an enum type
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Null input goes directly to the base converter.
            if (value != null)
            {
                // A non-string value makes this cast throw, with no handler in this method.
                string enumStr = (string) value;
                // Exact, case-sensitive comparisons are tried in order, and the first key whose
                // text equals the input decides the member.
                if (enumStr == Utils.GetEVRELOROfficeString("MOZ_SMART_TAG_REPORT_TYPE_DISPLAY"))
                    return(EnumSmartTagType.SMART_TAG_TYPE_REPORT);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_SMART_TAG_PROJECT_TYPE_DISPLAY"))
                    return(EnumSmartTagType.SMART_TAG_TYPE_PROJECT);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_SMART_TAG_DOCUMENT_TYPE_DISPLAY"))
                    return(EnumSmartTagType.SMART_TAG_TYPE_DOCUMENT);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_SMART_TAG_HTML_DOCUMENT_TYPE_DISPLAY"))
                    return(EnumSmartTagType.SMART_TAG_TYPE_HTML_DOCUMENT);
            }
            // Unmatched text, including the unknown-type text, is handled by the base
            // EnumConverter.
            return (base.ConvertFrom(context, culture, value));
        }
    }
}
