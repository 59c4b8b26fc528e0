using System;
using System.Globalization;
using System.ComponentModel;

namespace BelraBex
{
    // Convert the display status enum details to a string type and back again
    public class DisplayStatusEnumConverter: EnumConverter
    {        
        // Constructor
        public DisplayStatusEnumConverter(Type type) : base(type)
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

        // Convert the display status enum to a string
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
                        switch((EnumDisplayStatus)(value))
                        {
                            case EnumDisplayStatus.DISPLAY_STATUS_NONE:
                                return (Utils.GetEVRELOROfficeString("MOZ_DISPLAY_STATUS_NONE"));
                            case EnumDisplayStatus.DISPLAY_STATUS_FULL:
                                return (Utils.GetEVRELOROfficeString("MOZ_DISPLAY_STATUS_FULL"));
                            case EnumDisplayStatus.DISPLAY_STATUS_PARTIAL:
                                return (Utils.GetEVRELOROfficeString("MOZ_DISPLAY_STATUS_PARTIAL"));
                            default:
                                // An unknown value shows the DISPLAY_STATUS_NONE text, so
                                // converting it back yields DISPLAY_STATUS_NONE.
                                return (Utils.GetEVRELOROfficeString("MOZ_DISPLAY_STATUS_NONE"));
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

        // Convert from a string type - needed for when we return back a
        // wrong type due to an old value being in the registry
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value != null)
            {
                string enumStr = (string) value;
                // The keys must match those used in ConvertTo so each displayed text turns back
                // into its own value.
                if (enumStr == Utils.GetEVRELOROfficeString("MOZ_DISPLAY_STATUS_NONE"))
                    return(EnumDisplayStatus.DISPLAY_STATUS_NONE);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_DISPLAY_STATUS_FULL"))
                    return(EnumDisplayStatus.DISPLAY_STATUS_FULL);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_DISPLAY_STATUS_PARTIAL"))
                    return(EnumDisplayStatus.DISPLAY_STATUS_PARTIAL);
            }
            // Unmatched text is left to the base converter to parse or reject.
            return (base.ConvertFrom(context, culture, value));
        }
        
    }
}
