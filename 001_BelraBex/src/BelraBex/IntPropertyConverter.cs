/*
 * Sits between a property grid style caller and the base integer converter: every conversion first
 * goes to the base class, and any exception it raises becomes an error message and a null result.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace BelraBex
{
    /// <summary>
    /// Integer converter for property values that reports invalid input to the user
    /// instead of throwing.
    /// </summary>
    public class IntPropertyConverter : Int32Converter
    {
        #region Constructor
        public IntPropertyConverter()
        {
        }
        #endregion

        #region Methods
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            try
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
            catch
            {
                Utils.DisplayEVRELOROfficeError("Property must be an integer value");
                // A null result here means the conversion failed, so callers must check for null
                // rather than expect an exception.
                return null;
            }
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            try
            {
                // Text such as "12a" cannot be parsed by the base converter, so it throws; the
                // catch below turns that into the message and a null value.
                return base.ConvertFrom(context, culture, value);
            }
            catch
            {
                Utils.DisplayEVRELOROfficeError("Property must be an integer value");
                return null;
            }
        }
        #endregion
    }
}
