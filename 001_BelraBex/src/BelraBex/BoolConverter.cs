using System;
using System.Globalization;
using System.ComponentModel;

namespace BelraBex
{
    // Bool type converter (True or False)
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class BoolConverter: BooleanConverter
    {
        // Constructor
        public BoolConverter()
        {
        }

        // We have a selection of items
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
        {
            // True lets the grid offer true and false as a list of choices.
            return true; //Always return true
        }
    
        // Convert a bool to a string
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            try
            {
                if (destinationType == typeof(string))
                {
                    if (value != null)
                    {
                        bool myBool  =(bool) value;
                        // The localized word for the value is shown rather than the invariant True
                        // or False.
                        return (Utils.GetBooleanString(myBool));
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

        // Convert a string to a bool
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Only exact matches of the localized words are handled here; any other text goes to
            // the base converter.
            if (value != null)
            {
                // Get the required bool from the string
                string boolStr = (string) value;
                if (boolStr == Utils.GetBooleanString(true))
                    return (true);
                else if (boolStr == Utils.GetBooleanString(false))
                    return (false);
            }
            // The base converter still accepts the invariant True and False text.
            return (base.ConvertFrom(context, culture, value));
        }
    }
}
