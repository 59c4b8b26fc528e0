/*
 * Converts EnumOfficeChartType values to and from the display text that
 * Utils.GetEVRELOROfficeString returns for a fixed resource key per chart type. ConvertTo picks
 * the key with a switch. ConvertFrom compares the incoming string against each key's text in turn,
 * so the two directions round-trip as long as every key yields distinct text. Anything the switch
 * or the comparison chain does not handle is passed to the base EnumConverter. Errors in ConvertTo
 * are shown through Utils.DisplayEVRELOROfficeError and turned into a null result, while
 * ConvertFrom lets its exceptions reach the caller.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Globalization;
using System;

namespace BelraBex
{
    /// <summary>
    /// ComVisible(false) hides this converter from COM clients even if the assembly itself is
    /// exposed to COM.
    /// </summary>
    [ComVisible(false)]
    public class ChartTypeEnumConverter : EnumConverter
    {
        /// <summary>
        /// The enum type is handed to the base class, which uses it for the standard value list and
        /// for every fallback conversion below.
        /// </summary>
        public ChartTypeEnumConverter(Type type) : base(type) { }

        /// <summary>
        /// Returning true tells a property grid that a list of standard values exists. The values
        /// come from the base GetStandardValues, and each one is displayed through ConvertTo.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Strings are always accepted here, since ConvertTo produces them itself instead of
            // relying on the base enum naming.
            if (destinationType == typeof(string))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            try
            {
                if (destinationType == typeof(string))
                {
                    // A null value skips the enum cast, which would otherwise throw, and lets the
                    // base decide the result.
                    if (value == null)
                        return base.ConvertTo(context, culture, value, destinationType);
                    
                    // The unboxing cast requires a boxed EnumOfficeChartType. Another boxed type,
                    // such as a plain int, throws InvalidCastException, which the catch below
                    // turns into null.
                    switch ((EnumOfficeChartType)value) 
                    {
                        case EnumOfficeChartType.OFFICE_CHART_BAR : 
                            return Utils.GetEVRELOROfficeString("MOZ_BAR_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_COLUMN : 
                            return Utils.GetEVRELOROfficeString("MOZ_COLUMN_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_LINE : 
                            return Utils.GetEVRELOROfficeString("MOZ_LINE_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_PIE : 
                            return Utils.GetEVRELOROfficeString("MOZ_PIE_CHART");
                        case EnumOfficeChartType.OFFICE_CHART_AREA : 
                            return Utils.GetEVRELOROfficeString("MOZ_AREA_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_BUBBLE : 
                            return Utils.GetEVRELOROfficeString("MOZ_BUBBLE_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_RADAR : 
                            return Utils.GetEVRELOROfficeString("MOZ_RADAR_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_SCATTER : 
                            return Utils.GetEVRELOROfficeString("MOZ_SCATTER_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_SURFACE : 
                            return Utils.GetEVRELOROfficeString("MOZ_SURFACE_CHART");
                        case EnumOfficeChartType.OFFICE_CHART_3D_COLUMN : 
                            return Utils.GetEVRELOROfficeString("MOZ_3D_COLUMN_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_3D_LINE : 
                            return Utils.GetEVRELOROfficeString("MOZ_3D_LINE_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_3D_PIE : 
                            return Utils.GetEVRELOROfficeString("MOZ_3D_PIE_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_3D_AREA : 
                            return Utils.GetEVRELOROfficeString("MOZ_3D_AREA_CHART");
                        case EnumOfficeChartType.OFFICE_CHART_DOUGHNUT : 
                            return Utils.GetEVRELOROfficeString("MOZ_DOUGHNUT_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_3D_SURFACE : 
                            return Utils.GetEVRELOROfficeString("MOZ_3D_SURFACE_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_3D_CYLINDER : 
                            return Utils.GetEVRELOROfficeString("MOZ_3D_CYLINDER_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_3D_CONE : 
                            return Utils.GetEVRELOROfficeString("MOZ_3D_CONE_CHART");
                        case EnumOfficeChartType.OFFICE_CHART_3D_PYRAMID : 
                            return Utils.GetEVRELOROfficeString("MOZ_3D_PYRAMID_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_STOCK : 
                            return Utils.GetEVRELOROfficeString("MOZ_STOCK_CHART"); 
                        case EnumOfficeChartType.OFFICE_CHART_NONE : 
                            return Utils.GetEVRELOROfficeString("MOZ_NONE"); 
                        // Values with no named case, such as an integer cast to the enum, display
                        // as the same text as OFFICE_CHART_NONE. Converting that text back
                        // therefore yields OFFICE_CHART_NONE, not the original number.
                        default : 
                            return Utils.GetEVRELOROfficeString("MOZ_NONE");
                    }
                }

                // Destinations other than string, such as an enum descriptor or the underlying
                // integer, use the base EnumConverter.
                return base.ConvertTo(context, culture, value, destinationType);
            }
            catch (Exception ex)
            {                
                // Every exception from the conversion is reported to the user and swallowed, so
                // callers receive null instead of an exception and must tolerate a null display
                // value.
                Utils.DisplayEVRELOROfficeError(ex.Message);
                return null;
            }
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // This mirrors CanConvertTo so that text typed or selected in a grid can be parsed
            // back into the enum.
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // A null value is forwarded before the string cast, and the base class decides how to
            // handle it.
            if (value == null)
                return base.ConvertFrom(context, culture, value);

            // The direct cast means a non-string value throws InvalidCastException here. Unlike
            // ConvertTo, this method has no catch block.
            String strValue = (String)value;

            // The comparison uses ordinal, case-sensitive string equality, and the key text is
            // fetched again for each test. The first match wins, so if two keys ever return the
            // same text, the earlier enum member in this chain is chosen.
            if (strValue == Utils.GetEVRELOROfficeString("MOZ_BAR_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_BAR;
            }
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_COLUMN_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_COLUMN;
            }
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_LINE_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_LINE;
            }
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_PIE_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_PIE;
            } 
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_AREA_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_AREA;
            }
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_BUBBLE_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_BUBBLE;
            }
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_RADAR_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_RADAR;
            }
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_SCATTER_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_SCATTER;
            }
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_SURFACE_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_SURFACE;
            } 
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_3D_COLUMN_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_3D_COLUMN;
            }
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_3D_LINE_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_3D_LINE;
            }
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_3D_PIE_CHART") ) { 
                return EnumOfficeChartType.OFFICE_CHART_3D_PIE;
            } 
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_3D_AREA_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_3D_AREA;
            }
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_DOUGHNUT_CHART") ) { 
                return EnumOfficeChartType.OFFICE_CHART_DOUGHNUT;
            }
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_3D_SURFACE_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_3D_SURFACE;
            } 
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_3D_CYLINDER_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_3D_CYLINDER;
            }
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_3D_CONE_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_3D_CONE;
            }
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_3D_PYRAMID_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_3D_PYRAMID;
            } 
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_STOCK_CHART") ) {
                return EnumOfficeChartType.OFFICE_CHART_STOCK;
            }
            else if (strValue == Utils.GetEVRELOROfficeString("MOZ_NONE") ) { 
                return EnumOfficeChartType.OFFICE_CHART_NONE; 
            }
            else {
                // Text that matches no key falls to the base EnumConverter. The base parses enum
                // member names, so "OFFICE_CHART_PIE" still converts, and any other text makes the
                // base throw a FormatException.
                return base.ConvertFrom(context, culture, value);
            }
         }
    }
}
