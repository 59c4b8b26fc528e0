using System;
using System.Globalization;
using System.ComponentModel;

namespace BelraBex
{
    // Convert the apply row heights enum details to a string type and back again
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class ApplyRowHeightsEnumConverter: EnumConverter
    {        
        // Constructor
        public ApplyRowHeightsEnumConverter(Type type) : base(type)
        {
        }

        //When we are called to put up a drop down list 
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
        {
            // True makes the grid offer the enum values as a drop-down list.
            return true; //Always return true
        }
    
        // We only support conversion to a string
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
        {
            //We only support conversion to a string
            if (destinationType == typeof(string))
                return (true);

            // Other target types fall back to the base EnumConverter checks.
            return base.CanConvertTo(context, destinationType);
        }

        // Convert the apply row heights enum to a string
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Errors are shown to the user and null is returned rather than thrown into the grid.
            try
            {
                //Is the destination type we are converting to string?
                if (destinationType == typeof(string))
                {
                    // A null value skips the switch and goes to the base converter.
                    if (value != null)
                    {
                        // Get the string name for the enum type
                        switch((EnumApplyRowHeights) (value))
                        {
                            case EnumApplyRowHeights.APPLY_DEFINED_ROW_HEIGHT:
                                return (Utils.GetEVRELOROfficeString("MOZ_APPLY_ROW_HEIGHTS"));
                            case EnumApplyRowHeights.AUTOFIT_ROW_HEIGHTS:
                                return (Utils.GetEVRELOROfficeString("MOZ_APPLY_ROW_HEIGHTS_AUTOFIT"));
                            case EnumApplyRowHeights.DEFAULT_ROW_HEIGHTS:
                                return (Utils.GetEVRELOROfficeString("MOZ_APPLY_ROW_HEIGHTS_DEFAULT"));
                            default:
                                // An unknown value shows the DEFAULT_ROW_HEIGHTS text, so
                                // converting it back yields DEFAULT_ROW_HEIGHTS.
                                return (Utils.GetEVRELOROfficeString("MOZ_APPLY_ROW_HEIGHTS_DEFAULT"));
                        }
                    }
                }
                // Reached only for non-string targets or a null value.
                return (base.ConvertTo(context, culture, value, destinationType)); // do default processing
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
            //We only support conveting from a sting
            if (sourceType == typeof(string)) 
                return true;
            // Other source types fall back to the base EnumConverter checks.
            return base.CanConvertFrom(context,sourceType);
        }

        // Needed for when returning some old value from the registry
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value != null)
            {
                string enumStr = (string) value;
                // The keys must match those used in ConvertTo so each displayed text turns back
                // into its own value.
                if (enumStr == Utils.GetEVRELOROfficeString("MOZ_APPLY_ROW_HEIGHTS"))
                    return(EnumApplyRowHeights.APPLY_DEFINED_ROW_HEIGHT);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_APPLY_ROW_HEIGHTS_AUTOFIT"))
                    return(EnumApplyRowHeights.AUTOFIT_ROW_HEIGHTS);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_APPLY_ROW_HEIGHTS_DEFAULT"))
                    return(EnumApplyRowHeights.DEFAULT_ROW_HEIGHTS);
            }
            // Unmatched text, such as a stored enum name, is left to the base converter to parse
            // or reject.
            return (base.ConvertFrom(context, culture, value));
        }
        
    }
}
