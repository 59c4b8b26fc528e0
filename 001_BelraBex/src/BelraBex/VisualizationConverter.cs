using System;
using System.Globalization;
using System.ComponentModel;

namespace BelraBex
{
    /// <summary>
    /// Shows a VisualizationProperties by its display name and offers the visualizations last
    /// fetched for a report (ReportProperties._ListofVisualizations) as the drop-down choices.
    /// </summary>
    public class VisualizationConverter: TypeConverter
    {
        //When we are called to put up a drop down list
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        // Only the listed visualizations can be chosen
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            if (ReportProperties._ListofVisualizations == null)
                return new StandardValuesCollection(new VisualizationProperties[0]);
            return new StandardValuesCollection(ReportProperties._ListofVisualizations);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return (true);
            return base.CanConvertTo(context, destinationType);
        }

        // The text of a visualization is its display name
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is VisualizationProperties)
            {
                return ((VisualizationProperties)value).DisplayName;
            }
            return (base.ConvertTo(context, culture, value, destinationType));
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// A display name becomes the listed visualization of that name; a name not in the list
        /// goes to the base converter, which rejects it.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string displayName = value as string;
            if (displayName != null && ReportProperties._ListofVisualizations != null)
            {
                foreach (VisualizationProperties visualization in ReportProperties._ListofVisualizations)
                {
                    if (visualization.DisplayName == displayName)
                        return visualization;
                }
            }
            return (base.ConvertFrom(context, culture, value));
        }
    }
}
