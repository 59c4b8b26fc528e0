using System;
using System.Globalization;
using System.ComponentModel;

namespace BelraBex
{
    // Convert the scale display option enum to a string type and back again
    public class DisplayOptionEnumConverter: EnumConverter
    {
        // Constructor
        public DisplayOptionEnumConverter(Type type) : base(type)
        {
        }

        //When we are called to put up a drop down list
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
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
        /// Shows fixed size and proportional under their localized names; any other value shows
        /// as proportional.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            try
            {
                if (destinationType == typeof(string))
                {
                    if (value != null)
                    {
                        switch((EnumScaleDisplayOption)(value))
                        {
                            case EnumScaleDisplayOption.SCALE_FIXED_SIZE:
                                return (Utils.GetEVRELOROfficeString("MOZ_DISPLAY_FIXED_SIZE"));
                            default:
                                return (Utils.GetEVRELOROfficeString("MOZ_DISPLAY_PROPORTIONAL"));
                        }
                    }
                }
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
                string enumStr = (string) value;
                if (enumStr == Utils.GetEVRELOROfficeString("MOZ_DISPLAY_FIXED_SIZE"))
                    return(EnumScaleDisplayOption.SCALE_FIXED_SIZE);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_DISPLAY_PROPORTIONAL"))
                    return(EnumScaleDisplayOption.SCALE_PROPORTIONAL);
            }
            return (base.ConvertFrom(context, culture, value));
        }
    }
}
