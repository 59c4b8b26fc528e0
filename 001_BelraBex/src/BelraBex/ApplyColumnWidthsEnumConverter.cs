using System;
using System.Globalization;
using System.ComponentModel;

namespace BelraBex
{
    // Convert the apply column widths enum details to a string type and back again
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class ApplyColumnWidthsEnumConverter: EnumConverter
    {        
        // Constructor
        public ApplyColumnWidthsEnumConverter(Type type) : base(type)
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

        // Convert the apply column widths enum to a string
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
                        switch((EnumApplyColumnWidths) (value))
                        {
                            case EnumApplyColumnWidths.APPLY_DEFINED_COLUMN_WIDTH:
                                return (Utils.GetEVRELOROfficeString("MOZ_APPLY_COLUMN_WIDTHS"));
                            case EnumApplyColumnWidths.AUTOFIT_COLUMN_WIDTHS:
                                return (Utils.GetEVRELOROfficeString("MOZ_APPLY_COLUMN_WIDTHS_AUTOFIT"));
                            case EnumApplyColumnWidths.DEFAULT_COLUMN_WIDTHS:
                                return (Utils.GetEVRELOROfficeString("MOZ_APPLY_COLUMN_WIDTHS_DEFAULT"));
                            default:
                                // An unknown value shows the same text as
                                // APPLY_DEFINED_COLUMN_WIDTH, so converting that text back yields
                                // APPLY_DEFINED_COLUMN_WIDTH.
                                return (Utils.GetEVRELOROfficeString("MOZ_APPLY_COLUMN_WIDTHS"));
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

        // Convert the string to an enum type
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value != null)
            {
                string enumStr = (string) value;
                // The keys must match those used in ConvertTo so each displayed text turns back
                // into its own value.
                if (enumStr == Utils.GetEVRELOROfficeString("MOZ_APPLY_COLUMN_WIDTHS"))
                    return(EnumApplyColumnWidths.APPLY_DEFINED_COLUMN_WIDTH);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_APPLY_COLUMN_WIDTHS_AUTOFIT"))
                    return(EnumApplyColumnWidths.AUTOFIT_COLUMN_WIDTHS);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_APPLY_COLUMN_WIDTHS_DEFAULT"))
                    return(EnumApplyColumnWidths.DEFAULT_COLUMN_WIDTHS);
            }
            // Unmatched text is left to the base converter to parse or reject.
            return (base.ConvertFrom(context, culture, value));
        }
        
    }
}
