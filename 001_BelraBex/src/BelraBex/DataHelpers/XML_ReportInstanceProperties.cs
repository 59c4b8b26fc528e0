/*
 * Reads per-instance grid formatting settings from a report-instance XML fragment into internal
 * fields that other code reads directly. LoadXML runs two readers in turn, one for the "Template
 * Formatting" property group and one for "ColumnWidthProperties". Each reader locates its prs
 * group, walks its descendant pr elements and sets a field for each recognised "n" name whose "v"
 * value is non-empty. Fields keep their constructor defaults when a group or property is absent,
 * and a parse failure stops reading that group while keeping the values set before it.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using BelraBex;

namespace BelraBex.DataHelpers
{
    /// <summary>
    /// Helper class to parse the XML.
    /// </summary>
    class XML_ReportInstanceProperties
    {
        #region Fields

        /// <summary>
        /// Used here only to identify the instance in log entries.
        /// </summary>
        internal string _instanceGuid;
        /// <summary>
        /// -1 here and in _rowHeight marks a size not given in the XML; LoadColumnWidthProperties
        /// overwrites them only when a value is present.
        /// </summary>
        internal int _extraWidth;
        internal int _rowHeight;
        internal EnumShowLongNameStyle _showLongNamesStyle;
        internal bool _outlineMode = false;
        internal bool _outlineModeFullExpand = true;
        /// <summary>
        /// Stays 0 unless OutlineLevelExpanding is present.
        /// </summary>
        internal int _outlineModeDefaultLevel; 
        internal bool _mergeCells = false;
        internal bool _mergeColumns = false;
        internal bool _bandingOption = false;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        internal XML_ReportInstanceProperties()
        {
            _instanceGuid=string.Empty;
            _extraWidth=-1;
            _rowHeight=-1;
            _bandingOption=false;
            _showLongNamesStyle=EnumShowLongNameStyle.SHOW_LONG_NAME_STYLE_ORIGINAL;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Load the properties from the XML.
        /// </summary>
        /// <param name="reportInstanceNavigator"></param>
        /// <returns></returns>
        internal bool LoadXML(XPathNavigator reportInstanceNavigator)
        {
            try
            {
                // Both loaders catch and log their own exceptions, and their bool results are not
                // checked, so a failed group shows up only in the log, not in this return value.
                LoadTemplateFormatting(reportInstanceNavigator);
                LoadColumnWidthProperties(reportInstanceNavigator);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Template formatting properties.
        /// </summary>
        /// <param name="reportInstanceNavigator"></param>
        /// <returns></returns>
        protected bool LoadTemplateFormatting(XPathNavigator reportInstanceNavigator)
        {
            XPathNavigator tempNavigator = null;
            XPathNavigator tprNavigator = null;
            XPathNodeIterator prsIterator = null;

            // Matches the first prs named "Template Formatting" at any depth below the navigator;
            // .//pr then takes pr elements at any depth inside that group.
            string tempNavigatorTag = ".//report_instance_properties/report_instance_property_group/properties_xml/prs[@n=\"Template Formatting\"]";
            string tagSingleProperty = ".//pr";
            try
            {
                tempNavigator = reportInstanceNavigator.SelectSingleNode(tempNavigatorTag);
                // A missing group leaves every formatting field at its default and still counts as
                // success.
                if (tempNavigator == null)
                {
                    // not an error
                    return true;
                }
                prsIterator = tempNavigator.Select(tagSingleProperty);

                string temp;
                string name;
                while (prsIterator.MoveNext())
                {
                    tprNavigator = prsIterator.Current;
                    name = tprNavigator.GetAttribute("n", string.Empty);
                    // A property with an empty name or value is skipped and leaves its field
                    // unchanged; a repeated name is applied again, so the last occurrence wins.
                    if (!String.IsNullOrEmpty(name))
                    {
                        temp = tprNavigator.GetAttribute("v", string.Empty);
                        if (!String.IsNullOrEmpty(temp))
                        {
                            // Unrecognised names fall through the switch without effect.
                            switch (name)
                            {
                                case "Indented":
                                    // Any value other than "0" turns the flag on, so "1" and
                                    // "true" both give true.
                                    _outlineMode = temp == "0" ? false : true;
                                    break;
                                case "OutlineLevelsExpanded":
                                    _outlineModeFullExpand = temp == "0" ? false : true;
                                    break;
                                case "OutlineLevelExpanding":
                                    // A non-numeric value throws here; the outer catch logs it and
                                    // returns false, so the pr elements after it are not read
                                    // while earlier ones stay applied.
                                    _outlineModeDefaultLevel = int.Parse(temp);
                                    break;
                                case "MergeCells":
                                    _mergeCells = temp == "0" ? false : true;
                                    break;
                                case "MergeColumnCells":
                                    _mergeColumns = temp == "0" ? false : true;
                                    break;
                                case "BandingOptions":
                                    _bandingOption = temp == "0" ? false : true;
                                    break;
                                case "LongNames":
                                    // Parsed in its own try, so a bad LongNames value falls back
                                    // to the original style without ending the loop; a number
                                    // outside the enum's named members is still cast and stored.
                                    try
                                    {
                                        _showLongNamesStyle = (EnumShowLongNameStyle)int.Parse(temp);
                                    }
                                    catch
                                    {
                                        _showLongNamesStyle = EnumShowLongNameStyle.SHOW_LONG_NAME_STYLE_ORIGINAL;
                                    }
                                    break;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(
                    EnumLogLevel.Display, EnumLogLevel.Error, "BelraBex.DataHelpers.XML_ReportInstanceProperties.LoadTemplateFormatting", this._instanceGuid, exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Does the same walk as LoadTemplateFormatting, applied to the "ColumnWidthProperties"
        /// group and setting only the two size fields.
        /// </summary>
        protected bool LoadColumnWidthProperties(XPathNavigator reportInstanceNavigator)
        {
            XPathNavigator tempNavigator = null;
            XPathNavigator tprNavigator = null;
            XPathNodeIterator prsIterator = null;

            string tempNavigatorTag = ".//report_instance_properties/report_instance_property_group/properties_xml/prs[@n=\"ColumnWidthProperties\"]";
            string tagSingleProperty = ".//pr";
            try
            {
                tempNavigator = reportInstanceNavigator.SelectSingleNode(tempNavigatorTag);
                if (tempNavigator == null)
                {
                    // not an error
                    return true;
                }
                prsIterator = tempNavigator.Select(tagSingleProperty);

                string temp;
                string name;
                while (prsIterator.MoveNext())
                {
                    tprNavigator = prsIterator.Current;
                    name = tprNavigator.GetAttribute("n", string.Empty);
                    if (!String.IsNullOrEmpty(name))
                    {
                        temp = tprNavigator.GetAttribute("v", string.Empty);
                        if (!String.IsNullOrEmpty(temp))
                        {
                            switch (name)
                            {
                                case "ExtraWidth":
                                    // int.Parse rejects text such as "12px"; the outer catch then
                                    // logs and returns false, leaving -1 in any size not yet read.
                                    _extraWidth = int.Parse(temp);
                                    break;
                                case "RowHeight":
                                    _rowHeight = int.Parse(temp);
                                    break;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(
                    EnumLogLevel.Display, EnumLogLevel.Error, "BelraBex.DataHelpers.XML_ReportInstanceProperties.LoadColumnWidthProperties", this._instanceGuid, exc.Message);
                return false;
            }
        }
        #endregion Methods
    }
}
