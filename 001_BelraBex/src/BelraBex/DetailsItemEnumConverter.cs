/*
 * Maps each EnumDetailsItem member to display text and back, so a property editor can show and
 * accept that text. ConvertTo looks up the text with Utils.GetEVRELOROfficeString, using a fixed
 * key for each member. ConvertFrom compares incoming text against the same keys, so the pair
 * round-trips only while both the switch and the if-chain use the same key for each member.
 * Anything not matched on either path goes to the base EnumConverter. Errors while converting to
 * text are reported through Utils.DisplayEVRELOROfficeError and give null instead of an exception.
 */
using System;
using System.Globalization;
using System.ComponentModel;

namespace BelraBex
{
    // Convert the details item enum details to a string type and back again
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    internal class DetailsItemEnumConverter: EnumConverter
    {        
        // Constructor
        public DetailsItemEnumConverter(Type type) : base(type)
        {
        }

        //When we are called to put up a drop down list 
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
        {
            // Returning true lets a property editor offer a drop-down; the base EnumConverter
            // supplies the enum's members as the list, and each entry's label comes from
            // ConvertTo.
            return true; //Always return true
        }
    
        // We only support conversion to a string
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
        {
            //We only support conversion to a string
            if (destinationType == typeof(string))
                return (true);

            // Any other destination type gets whatever answer the base EnumConverter gives.
            return base.CanConvertTo(context, destinationType);
        }

        // Convert the display item enum to a string
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The try covers the unboxing cast in the switch as well as the lookups, so a failure
            // is shown to the user and null is returned rather than thrown.
            try
            {
                //Is the destination type we are converting to string?
                if (destinationType == typeof(string))
                {
                    // A null value skips the switch and is left to the base conversion below.
                    if (value != null)
                    {
                        // Get the string name for the enum type
                        switch((EnumDetailsItem) (value))
                        {
                            // There is no default case, so a value matching none of these members
                            // leaves the switch and falls through to the base conversion below.
                            case EnumDetailsItem.PROJECT_HEADER:
                                return (Utils.GetEVRELOROfficeString("MOZ_PROJECT_HEADER"));
                            case EnumDetailsItem.EXPORT_HEADER:
                                return (Utils.GetEVRELOROfficeString("MOZ_EXPORT_HEADER"));
                            case EnumDetailsItem.REPORT_TITLE:
                                return (Utils.GetEVRELOROfficeString("MOZ_REPORT_TITLE"));
                            case EnumDetailsItem.REPORT_DESCRIPTION:
                                return (Utils.GetEVRELOROfficeString("MOZ_REPORT_DESCRIPTION"));
                            case EnumDetailsItem.REPORT_FILTER:
                                return (Utils.GetEVRELOROfficeString("MOZ_REPORT_FILTER"));
                            case EnumDetailsItem.LAST_UPDATE_TIME:
                                return (Utils.GetEVRELOROfficeString("MOZ_LAST_UPDATE_TIME"));
                            // REPORT_DATA and REPORT_LIMITS use keys whose names differ from the
                            // member names; ConvertFrom has to test those same keys for the text
                            // to map back.
                            case EnumDetailsItem.REPORT_DATA:
                                return (Utils.GetEVRELOROfficeString("MOZ_REPORT_DETAIL_DATA"));
                            case EnumDetailsItem.REPORT_LIMITS:
                                return (Utils.GetEVRELOROfficeString("MOZ_REPORT_LIMIT"));
                            case EnumDetailsItem.PAGE_DETAILS:
                                return (Utils.GetEVRELOROfficeString("MOZ_PAGE_DETAILS"));
                            case EnumDetailsItem.EXPORT_FOOTER:
                                return (Utils.GetEVRELOROfficeString("MOZ_EXPORT_FOOTER"));
                            case EnumDetailsItem.PROJECT_FOOTER:
                                return (Utils.GetEVRELOROfficeString("MOZ_PROJECT_FOOTER"));
                        }
                    }
                }
                // Reached for non-string destinations, for null values and for any member without
                // a case above.
                return (base.ConvertTo(context, culture, value, destinationType)); // do default processing
            }
            catch(Exception ex)
            {
                // Only the exception message is shown; the caller receives null.
                Utils.DisplayEVRELOROfficeError(ex.Message);
                return null;
            }
        }

        // We only support conversion from a string
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
        {
            //We only support conveting from a sting
            if (sourceType == typeof(string)) 
                return true;

            // Other source types get the base EnumConverter's answer.
            return base.CanConvertFrom(context,sourceType);
        }

        // Convert the string to the required enum type
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // A null value goes straight to the base converter.
            if (value != null)
            {
                // A non-string value makes this cast throw, and this method has no handler, so
                // that exception reaches the caller.
                string enumStr = (string) value;
                // The comparison is exact, case-sensitive string equality, and the keys are tried
                // in order, so the first match wins. If two keys ever gave the same text, the
                // earlier member would be returned. For example, the text for MOZ_REPORT_LIMIT
                // maps back to REPORT_LIMITS.
                if (enumStr == Utils.GetEVRELOROfficeString("MOZ_PROJECT_HEADER"))
                    return(EnumDetailsItem.PROJECT_HEADER);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_EXPORT_HEADER"))
                    return(EnumDetailsItem.EXPORT_HEADER);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_REPORT_TITLE"))
                    return(EnumDetailsItem.REPORT_TITLE);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_REPORT_DESCRIPTION"))
                    return(EnumDetailsItem.REPORT_DESCRIPTION);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_REPORT_FILTER"))
                    return(EnumDetailsItem.REPORT_FILTER);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_LAST_UPDATE_TIME"))
                    return(EnumDetailsItem.LAST_UPDATE_TIME);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_REPORT_DETAIL_DATA"))
                    return(EnumDetailsItem.REPORT_DATA);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_REPORT_LIMIT"))
                    return(EnumDetailsItem.REPORT_LIMITS);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_PAGE_DETAILS"))
                    return(EnumDetailsItem.PAGE_DETAILS);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_EXPORT_FOOTER"))
                    return(EnumDetailsItem.EXPORT_FOOTER);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_PROJECT_FOOTER"))
                    return(EnumDetailsItem.PROJECT_FOOTER);
            }
            // Text that matches none of the keys is handled by the base EnumConverter under its
            // own rules.
            return (base.ConvertFrom(context, culture, value));
        }        
    }
}
