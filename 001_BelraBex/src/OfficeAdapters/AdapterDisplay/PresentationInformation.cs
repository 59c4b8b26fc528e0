/*
 * Base for the per-application presentation settings. It gives each subclass a grid size and two
 * XML methods, BuildXML to append its element and LoadFromXML to restore from it.
 * ExtractExcelInformation reaches the Excel settings whether it is given Word, PowerPoint or Excel
 * settings.
 */
using System.Xml;
using BelraBex;
using BelraBex.DataHelpers;

namespace OfficeAdapters.AdapterDisplay
{
    abstract class PresentationInformation
    {
        #region Internal members
        //area of the presentation area
        protected GridSize _areaOfPresentation;
        internal GridSize AreaOfPresentation
        {
            get { return _areaOfPresentation; }
            set { _areaOfPresentation = value; }
        }

        internal abstract void BuildXML(XmlNode parentXmlNode);
        internal abstract bool LoadFromXML(XmlNode parentXmlNode);
        //constructor
        internal PresentationInformation()
        {
            // Created here so every subclass's BuildXML and LoadFromXML can read and set Rows and
            // Columns without a null check.
            _areaOfPresentation = new GridSize();
        }
        internal bool Copy(PresentationInformation pi)
        {
            return true;
        }

        /// <summary>
        /// Tries casts in turn: Word, then Excel itself, then PowerPoint. A failed cast throws
        /// InvalidCastException, which is logged before the next try, so passing a
        /// PresentationPowerPoint writes two error entries before its PresentationExcel is
        /// returned. For null, the first cast succeeds but reading its member throws and is logged,
        /// then the second cast returns null. Any other subclass logs three errors and gets null.
        /// </summary>
        internal static PresentationExcel ExtractExcelInformation(PresentationInformation incoming)
        {
            //word
            PresentationWord pw = null;
            PresentationExcel pe = null;
            PresentationPowerPoint pp = null;
            try
            {
                pw = (PresentationWord)incoming;
                return pw.PresentationExcel;
            }
            catch (System.Exception exc)
            {
                Logger.WriteLogEntry(LogCategory.Miscellaneous, LogLevel.Error, "OfficeAdapters.AdapterDisplay.PresentationInformation.ExtractExcelInformation", exc.Message);
            }
            //if not word, try excel
            try
            {
                pe = (PresentationExcel)incoming;
                return pe;
            }
            catch (System.Exception exc)
            {
                Logger.WriteLogEntry(LogCategory.Miscellaneous, LogLevel.Error, "OfficeAdapters.AdapterDisplay.PresentationInformation.ExtractExcelInformation", exc.Message);
            }
            //if not word or excel, must be power point
            try
            {
                pp = (PresentationPowerPoint)incoming;
                return pp.PresentationExcel;
            }
            catch (System.Exception exc)
            {
                Logger.WriteLogEntry(LogCategory.Miscellaneous, LogLevel.Error, "OfficeAdapters.AdapterDisplay.PresentationInformation.ExtractExcelInformation", exc.Message);
            }
            return null;
        }

        #endregion

    }
}
