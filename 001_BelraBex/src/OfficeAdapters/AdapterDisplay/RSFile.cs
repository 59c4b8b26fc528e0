using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using BelraBex;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// Represents a saved CallaVia report file from Report Services.
    /// </summary>
    /// <remarks>
    /// This class can be used to encapsulate some, or a large amount of, 
    /// the work necessary to process a CallaVia Report Services document.
    /// </remarks>
    internal class RSFile
    {
        /// <summary>MHT comment block starting tag</summary>
        private const string OFFICE_INFO_HEADER_MHT = "EVRELOR Office";
        /// <summary>HTML comment block starting tag</summary>
        private const string OFFICE_INFO_HEADER_HTML = "EVRELOROffice";
        /// <summary>For parsing table dimensions</summary>
        private const string OFFICE_INFO_ROWSPAN = "rowspan=";
        /// <summary>For parsing table dimensions</summary>
        private const string OFFICE_INFO_COLSPAN = "colspan=";
        /// <summary>Finds the document information</summary>
        private const string OFFICE_INFO_XML_DOCUMENT_NODE = ".//document";
        /// <summary>Finds the sheet information</summary>
        private const string OFFICE_INFO_XML_SHEET_NODE = ".//sheet";
        /// <summary>
        /// Name of the package part, matched case-insensitively after unescaping and trimming
        /// slashes from the part URI, that holds the sheet layout XML in an OOXML result.
        /// </summary>
        private const string OFFICE_INFO_PACKAGE_PART = "xl/foroffice.xml";
        /// <summary>For parsing results.</summary>
        const string HTML_COMMENT_END_TAG = @"-->";

        /// <summary>
        /// Opened only while scanning the HTML file for the comment block; closed again in
        /// ExtractOfficeInformationFromHTML and also in DeleteFile.
        /// </summary>
        private StreamReader _txtReader;
        private string _fileName;
        /// <summary>
        /// Rebuilt on every successful LoadStream. It stays empty when the XML holds no document
        /// node.
        /// </summary>
        private List<RSExcelSheet> _rsExcelSheets;
        /// <summary>
        /// Set as a side effect of the HTML scan: true when the short HTML tag is found, false when
        /// the MHT tag is found. It is never set for OOXML input.
        /// </summary>
        private bool _singleSheetHTML;
        private RSDocumentInstance _rsInstance;

        /// <summary>Initializes a new <see cref="RSFile"/> object. </summary>
        internal RSFile(RSDocumentInstance rsInstance)
        {
            _fileName = string.Empty;
            _rsExcelSheets = new List<RSExcelSheet>();
            _txtReader = null;
            _singleSheetHTML = false;
            _rsInstance = rsInstance;
        }

        /// <summary>The physical file name that the HTML stream was written to.</summary>
        internal string FileName
        {
            get { return _fileName; }
        }

        /// <summary>Indicates that the document presented is a simple, 
        /// single sheet Excel document.</summary>
        internal bool IsSingleSheetHTML
        {
            get { return _singleSheetHTML; }
        }

        /// <summary>Provides access to the Excel sheets that comprise the document.</summary>
        /// <remarks>
        /// An Excel document can have more than one sheet.  This enumerator 
        /// gives access to each sheet in the document.</remarks>
        internal IEnumerator<RSExcelSheet> RSExcelSheetIterator
        {
            get { return _rsExcelSheets.GetEnumerator(); }
        }

        /// <summary>Indicates that the document has more than one sheet.</summary>
        /// <remarks>
        /// An Excel document can have more than one sheet.
        /// </remarks>
        internal bool IsRSDocumentMultiSheetOnCurrentState
        {
            // Reflects whatever the last LoadStream parsed, so this reads false before any load.
            get { return _rsExcelSheets.Count > 1; }
        }

        /// <summary>Deletes the temporary file where the MHT or HTML stream is stored. </summary>
        /// <returns>True if deletion successful; false otherwise.</returns>
        internal bool DeleteFile()
        {
            try
            {
                // An empty name means nothing was written yet, so there is nothing to delete. The
                // call still counts as success.
                if (_fileName.Length > 0)
                {
                    Utils.DeleteFile(_fileName);
                }
                return true;
            }
            catch (System.Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", 
                    "OfficeAdapters.AdapterDisplay.RSFile.DeleteFile", 
                    "Failed to delete temporary document file '" + _fileName + "': " + exc.Message);
                return false;
            }
            finally
            {
                // Runs whether or not the delete succeeded, so the reader is released even when
                // deletion throws.
                if (_txtReader != null)
                {
                    _txtReader.Close();
                }
            }
        }

        /// <summary>Loads the current HTML or OOXML document and parses information from the document comment block.</summary>
        /// <returns>True on success; false otherwise.</returns>
        internal bool LoadStream()
        {
            object objNull = Missing.Value;
            bool success = false;
            try
            {
                string strComment;
                if (_rsInstance.DataRepresentation == EnumMOIExecutionType.MOIOOXML)
                {
                    // OOXML results are used in place and not copied to the temp folder. Note that
                    // ExtractOfficeInformationFromOOXML opens OOXMLFileName, not this value.
                    _fileName = _rsInstance.ResultOOXML;
                }
                else
                {
                    // make sure temp path exists.  This path stores the document file that 
                    // Microsoft Excel will use.
                    if (!CheckTempDirectory())
                    {
                        return false;
                    }

                    // The time stamp has one-second resolution, for example
                    // "moirsdt.031524_142530.xls". Two loads in the same second would collide,
                    // hence the probe loop below.
                    _fileName = Path.Combine(Kernel.ConfigOptions.SaveReportXMLPath, "moirsdt." + DateTime.Now.ToString("MMddyy_HHmmss") + ".xls");

                    // make sure a file doesn't already exist at the intended name.
                    int fileNameMod = 1;
                    // Adds a counter suffix such as "_1" or "_2" until the name is free. The time
                    // stamp is re-read on each pass, so it may move forward during the loop.
                    while (File.Exists(_fileName))
                    {
                        _fileName = Path.Combine(Kernel.ConfigOptions.SaveReportXMLPath, "moirsdt." + DateTime.Now.ToString("MMddyy_HHmmss") + "_" + (fileNameMod++).ToString() + ".xls");
                    }

                    // write the results to the file
                    Utils.WriteHTMLResult(_rsInstance.ResultHTML, _fileName);
                    Logger.WriteLogEntry("Display", "Information", "OfficeAdapters.AdapterDisplay.RSFile.LoadStream", _rsInstance.Guid, "Wrote document HTML to temporary file '" + _fileName + "'");
                }

                // get the comment block from the HTML resultset.
                strComment = ExtractOfficeInformation();

                // if no info found...
                if (strComment.Length == 0)
                {
                    // Covers both a missing tag and any extraction error, because both paths
                    // return an empty string.
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RSFile.LoadStream", _rsInstance.Guid, "No comment block found in document '" + _rsInstance.DocumentName + "'.  No information available to prepare display.");
                    return false;
                }

                if (_singleSheetHTML)
                {
                    // create a RS sheet object
                    RSExcelSheet new_sheet = new RSExcelSheet();
                    // The single-sheet comment is expected to read like "rowspan=R colspan=C".
                    // After both prefixes are stripped and the text is trimmed, "rowspan=12
                    // colspan=5" gives rows 12 and columns 5.
                    string rowspan = OFFICE_INFO_ROWSPAN;
                    string colspan = OFFICE_INFO_COLSPAN;
                    string rowcol_spec = strComment.Replace(rowspan, string.Empty);
                    rowcol_spec = rowcol_spec.Replace(colspan, string.Empty);
                    rowcol_spec = rowcol_spec.Trim();
                    // Split uses single spaces only, so extra spaces or tabs between the two
                    // numbers give empty or wrong tokens. int.Parse then throws, and the catch
                    // below turns that into a false return.
                    string[] rowcolspec = rowcol_spec.Split(new char[] {' '});
                    new_sheet.NumberOfRows = int.Parse(rowcolspec[0]);
                    new_sheet.NumberOfColumns = int.Parse(rowcolspec[1]);
                    // The simple HTML form carries no sheet name, so the first sheet is assumed.
                    new_sheet.SheetName = "Sheet1";
                    _rsExcelSheets = new List<RSExcelSheet>(1);
                    _rsExcelSheets.Add(new_sheet);
                }
                else
                {
                    // parse the comment block.
                    XmlDocument xDoc = new XmlDocument();
                    // Malformed XML throws here and ends in the catch with a false return.
                    xDoc.LoadXml(strComment);
                    XPathNavigator xNav = xDoc.CreateNavigator();
                    XPathNavigator xDocNav = xNav.SelectSingleNode(OFFICE_INFO_XML_DOCUMENT_NODE);
                    // A missing document node is not an error: the load still succeeds, with zero
                    // sheets.
                    if (xDocNav != null)
                    {
                        string oNodeName = OFFICE_INFO_XML_SHEET_NODE;
                        XPathNodeIterator xSheetIter = xDocNav.Select(oNodeName);
                        int xCount = xSheetIter.Count;
                        _rsExcelSheets = new List<RSExcelSheet>(xCount);
                        while (xSheetIter.MoveNext())
                        {
                            // The iterator reuses its Current navigator, but LoadXML reads it
                            // before MoveNext advances, so each sheet sees its own node.
                            XPathNavigator xSheetNav = xSheetIter.Current as XPathNavigator;
                            RSExcelSheet new_sheet = new RSExcelSheet();
                            new_sheet.LoadXML(xSheetNav);
                            _rsExcelSheets.Add(new_sheet);
                        }
                    }
                }
                success = true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RSFile.LoadStream", _rsInstance.Guid, "Error processing document '" + _rsInstance.DocumentName + "': " + exc.Message);
                success = false;
            }
            return success;
        }

        /// <summary>Extracts the Office comment section from Report Services report.</summary>
        /// <returns>The comment section found.  Otherwise an empty string is returned.</returns>
        protected string ExtractOfficeInformation()
        {
            if (_rsInstance.DataRepresentation == EnumMOIExecutionType.MOIOOXML)
            {
                return ExtractOfficeInformationFromOOXML();
            }
            else
            {
                return ExtractOfficeInformationFromHTML();
            }
        }

        /// <summary>Extracts the Office comment section from Report Services report.</summary>
        /// <returns>The comment section found.  Otherwise an empty string is returned.</returns>
        protected string ExtractOfficeInformationFromOOXML()
        {
            StreamReader reader = null;
            try
            {
                // Opened read-only, so the result file is never modified. A missing or corrupt
                // package is logged and yields an empty string.
                using (Package doc = Package.Open(_rsInstance.OOXMLFileName, FileMode.Open, FileAccess.Read))
                {
                    foreach (PackagePart part in doc.GetParts())
                    {
                        // Part URIs begin with "/" and may be percent-escaped, so both are
                        // normalised before the case-insensitive compare.
                        if (string.Compare(System.Uri.UnescapeDataString(part.Uri.ToString()).Trim('/'), OFFICE_INFO_PACKAGE_PART, true) == 0)
                        {
                            reader = new StreamReader(part.GetStream());
                            // Returning here still runs the finally block and disposes the
                            // package, so the text is fully read before the stream is released.
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RSFile.ExtractOfficeInfoFromOOXML", _rsInstance.Guid, "Error extracting Office information from package part from document '" + _rsInstance.DocumentName + "': " + e.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return string.Empty;
        }

        /// <summary>Extracts the Office comment section from Report Services HTML document.</summary>
        /// <returns>The comment section found.  Otherwise an empty string is returned.</returns>
        /// <remarks>This method looks for the XML comment section in the HTML 
        /// document created by Report Services.  The comment section marks the 
        /// relationship between the HTML tables and sheets. </remarks>
        protected string ExtractOfficeInformationFromHTML()
        {
            string TaggedCommentStart = string.Empty;
            string strCurrentLine = string.Empty;
            try
            {
                // open a reader stream.
                _txtReader = new StreamReader(_fileName);

                // Scans line by line until one of the tags appears. The whole comment block must
                // therefore sit on that single line, because only that line is trimmed and
                // returned.
                do
                {
                    strCurrentLine = _txtReader.ReadLine();
                    if (strCurrentLine == null)
                    {
                        break;
                    }

                    // check for start of the comment block.
                    if (strCurrentLine.Contains(OFFICE_INFO_HEADER_MHT))
                    {
                        TaggedCommentStart = OFFICE_INFO_HEADER_MHT;
                        _singleSheetHTML = false;
                    }
                    else if (strCurrentLine.Contains(OFFICE_INFO_HEADER_HTML))
                    {
                        TaggedCommentStart = OFFICE_INFO_HEADER_HTML;
                        _singleSheetHTML = true;
                    }
                }
                while (TaggedCommentStart.Length == 0);

                // if found, then extract comment to return.
                if (TaggedCommentStart.Length > 0)
                {
                    // Drops everything up to and including the tag. For example
                    // "<!--EVRELOROffice rowspan=3 colspan=2-->" leaves " rowspan=3
                    // colspan=2-->".
                    strCurrentLine = strCurrentLine.Remove(0, strCurrentLine.IndexOf(TaggedCommentStart) + TaggedCommentStart.Length);
                    // If "-->" is absent from this line, IndexOf gives -1 and Remove throws. The
                    // catch then logs the error and returns an empty string.
                    strCurrentLine = strCurrentLine.Remove(strCurrentLine.IndexOf(HTML_COMMENT_END_TAG));
                    return strCurrentLine;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RSFile.ExtractOfficeInfoFromHTML", _rsInstance.Guid, "Error extracting Office comment block from document '" + _rsInstance.DocumentName + "': " + e.Message);
                return string.Empty;
            }
            finally
            {
                if (_txtReader != null)
                {
                    _txtReader.Close();
                }
            }
        }

        /// <summary>Verifies that the configured temporary directory exists.</summary>
        /// <returns>True if the configured temporary directory exists.</returns>
        /// <remarks>If the temporary folder does not exist then an attempt is made 
        /// to create it.</remarks>
        private bool CheckTempDirectory()
        {
            // The folder is created only when absent; an existing folder is accepted as is.
            if (!Directory.Exists(Kernel.ConfigOptions.SaveReportXMLPath))
            {
                try
                {
                    // attempt to create the path.
                    Directory.CreateDirectory(Kernel.ConfigOptions.SaveReportXMLPath);
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RSFile.CheckTempDirectory", 
                        "Failed to create missing temp directory: " + exc.Message);
                    return false;
                }
            }
            return true;
        }
    }
}
