/*
 * Converts EnumGridAutoFormat values to display text and back for a property editor's drop-down.
 * Single members each have their own key for Utils.GetEVRELOROfficeString. The numbered families
 * (classic, accounting, colorful, list, 3D effect) share one key per family and pass the variant
 * number as a second argument. ConvertFrom builds the same key-and-number text and compares it in
 * order, so every case in the switch needs a matching branch in the chain. A failed conversion to
 * text is reported through Utils.DisplayEVRELOROfficeError and returns null, and text that matches
 * nothing goes to the base EnumConverter.
 */
using System;
using System.Globalization;
using System.ComponentModel;

namespace BelraBex
{
    // Convert the grid auto format enum details to a string type and back again
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class GridAutoFormatEnumConverter: EnumConverter
    {        
        // Constructor
        public GridAutoFormatEnumConverter(Type type) : base(type)
        {
        }

        //When we are called to put up a drop down list 
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
        {
            // True makes the editor show a drop-down; the base EnumConverter supplies the enum's
            // members as the list, and ConvertTo supplies each label.
            return true; //Always return true
        }
    
        // We only support conversion to a string
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
        {
            //We only support conversion to a string
            if (destinationType == typeof(string))
                return (true);

            // Destination types other than string are left to the base EnumConverter.
            return base.CanConvertTo(context, destinationType);
        }

        // Convert the grid auto format enum to a string
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The try also covers the cast to EnumGridAutoFormat, so a value that cannot be
            // unboxed is reported to the user and produces null instead of an exception.
            try
            {
                //Is the destination type we are converting to string?
                if (destinationType == typeof(string))
                {
                    // A null value bypasses the switch and reaches the base conversion below.
                    if (value != null)
                    {
                        // Get the string name for the enum type
                        switch ((EnumGridAutoFormat) (value))
                        {
                            // Each case returns directly, so only one lookup runs per call.
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_SIMPLE:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_SIMPLE"));
                            // The three classic variants share one key and differ only by the
                            // number argument (1, 2 or 3). They round-trip only if the helper
                            // gives different text for different numbers.
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_CLASSIC_1:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_CLASSIC_X", 1));
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_CLASSIC_2:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_CLASSIC_X", 2));
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_CLASSIC_3:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_CLASSIC_X", 3));
                            // The accounting family runs from 1 to 4, one more variant than
                            // classic; ConvertFrom has a branch for number 4 as well.
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_ACCOUNTING_1:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_ACCOUNTING_X", 1));
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_ACCOUNTING_2:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_ACCOUNTING_X", 2));
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_ACCOUNTING_3:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_ACCOUNTING_X", 3));
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_ACCOUNTING_4:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_ACCOUNTING_X", 4));
                            // Colorful and list each have three variants, numbered 1 to 3 with the
                            // same shared-key pattern.
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_COLORFUL_1:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_COLORFUL_X", 1));
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_COLORFUL_2:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_COLORFUL_X", 2));
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_COLORFUL_3:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_COLORFUL_X", 3));
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_LIST_1:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_LIST_X", 1));
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_LIST_2:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_LIST_X", 2));
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_LIST_3:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_LIST_X", 3));
                            // The 3D effect family stops at 2, so its key is only ever passed 1 or
                            // 2 here.
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_3D_EFFECT_1:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_3D_EFFECT_X", 1));
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_3D_EFFECT_2:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_3D_EFFECT_X", 2));
                            // NONE has its own key with no number.
                            case EnumGridAutoFormat.GRID_AUTOFORMAT_NONE:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_NONE"));
                            // Any value without a case, such as an integer that matches no listed
                            // member, gets the NONE text. ConvertFrom then maps that text back to
                            // GRID_AUTOFORMAT_NONE, not to the original value.
                            default:
                                return (Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_NONE"));
                        }
                    }
                }
                // Reached only for non-string destinations or a null value, because every non-null
                // value returns from the switch.
                return (base.ConvertTo(context, culture, value, destinationType)); // do default processing
            }
            catch(Exception ex)
            {
                // The message goes to the user and null goes back to the caller.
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
            // Non-string source types get the base EnumConverter's answer.
            return base.CanConvertFrom(context,sourceType);
        }

        // Convert the string to an enum type
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Null input is passed straight to the base converter.
            if (value != null)
            {
                // A non-string value makes this cast throw, and no handler in this method catches
                // it.
                string enumStr = (string) value;
                // Each branch rebuilds the text exactly as ConvertTo does and compares with
                // case-sensitive equality; the first equal entry wins. For example, text equal to
                // the ACCOUNTING_X lookup with 4 returns GRID_AUTOFORMAT_ACCOUNTING_4.
                if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_SIMPLE"))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_SIMPLE);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_CLASSIC_X", 1))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_CLASSIC_1);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_CLASSIC_X", 2))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_CLASSIC_2);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_CLASSIC_X", 3))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_CLASSIC_3);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_ACCOUNTING_X", 1))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_ACCOUNTING_1);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_ACCOUNTING_X", 2))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_ACCOUNTING_2);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_ACCOUNTING_X", 3))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_ACCOUNTING_3);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_ACCOUNTING_X", 4))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_ACCOUNTING_4);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_COLORFUL_X", 1))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_COLORFUL_1);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_COLORFUL_X", 2))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_COLORFUL_2);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_COLORFUL_X", 3))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_COLORFUL_3);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_LIST_X", 1))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_LIST_1);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_LIST_X", 2))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_LIST_2);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_LIST_X", 3))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_LIST_3);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_3D_EFFECT_X", 1))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_3D_EFFECT_1);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_3D_EFFECT_X", 2))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_3D_EFFECT_2);
                else if (enumStr == Utils.GetEVRELOROfficeString("MOZ_GRID_AUTOFORMAT_NONE"))
                    return(EnumGridAutoFormat.GRID_AUTOFORMAT_NONE);
            }
            // Text matching none of the entries is left to the base EnumConverter.
            return (base.ConvertFrom(context, culture, value));
        }
        
    }
}
