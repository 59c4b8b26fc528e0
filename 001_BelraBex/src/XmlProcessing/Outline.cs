/*
 * Buffers outline definitions for one outline in a temporary CSV file and then reads them back.
 * Callers Add OutlineDef records one at a time: the first Add creates the file and writes a
 * header, each later Add appends one row, and running counts, the subtotal tally and the deepest
 * depth are updated as rows go in. OutlineDefintionReaderReset then closes the writer and opens a
 * reader past the header. GetNextOutlineDefinitionInfo parses one row per call into out values,
 * and the layout it expects is chosen by OutlineDefFileType. The Close methods release the streams
 * and can delete the file, so the writer, reader, file name and count are shared state that must
 * move through that order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using BelraBex;

namespace XmlProcessing
{
    /// <summary>
    /// Summary description for Outline.
    /// </summary>
    internal class Outline
    {
        /// <summary>
        /// Each member picks both the label put into the generated file name and the CSV layout
        /// that GetNextOutlineDefinitionInfo expects: 13 fields for ALL, 12 for ORIGINAL, 9 for
        /// WEB_STYLE, 8 for MIXED_SUBTOTALS, 7 for AUTO_GROUP_ONLY, 4 for MERGE_ROW_HEADERS, and
        /// none for UNKNOWN.
        /// </summary>
        internal enum EnumOutlineDefFileTypes
        {
            OUTLINE_DEF_ALL,
            OUTLINE_DEF_MIXED_SUBTOTALS,
            OUTLINE_DEF_AUTO_GROUP_ONLY,
            OUTLINE_DEF_WEB_STYLE,
            OUTLINE_DEF_ORIGINAL,
            OUTLINE_DEF_MERGE_ROW_HEADERS,
            OUTLINE_DEF_UNKNOWN
        }
        /// <summary>
        /// Numbering starts at 1, so TOP through NONE are 1 to 4 and the default value 0 matches no
        /// named member.
        /// </summary>
        internal enum EnumOutlinePosition
        {
            OUTLINE_POSITION_TOP = 1,      //DSSXMLConstants.EnumDSSXMLSubTotalsPosition.DssXmlSubTotalsPositionTop 
            OUTLINE_POSITION_BOTTOM,       //DSSXMLConstants.EnumDSSXMLSubTotalsPosition.DssXmlSubTotalsPositionBottom
            OUTLINE_POSITION_MIXED,        //guaranteed unique value
            OUTLINE_POSITION_NONE          //guaranteed unique value
        }

        /// <summary>
        /// Starts at 1 rather than 0, so records of depth 0 or 1 leave it at 1; it rises only when
        /// Add sees a larger depth, for example a record of depth 4 makes it 4.
        /// </summary>
        private int _deepestDepth = 1;   //ptoriginal=1
        private EnumOutlinePosition _outlinePosition = EnumOutlinePosition.OUTLINE_POSITION_BOTTOM;
        /// <summary>
        /// The parameterless form leaves the type UNKNOWN; such an outline can still write a file
        /// labelled [UNKNOWN], but every read of it fails because GetNextOutlineDefinitionInfo has
        /// no layout for that type.
        /// </summary>
        internal Outline()
        {
            _listSubtotalPositions = new List<int>();
            _outlineDefFileType=Outline.EnumOutlineDefFileTypes.OUTLINE_DEF_UNKNOWN;
        }
        /// <summary>
        /// Both constructors overwrite the field initializer's ORIGINAL value, so the type comes
        /// only from here or from the OutlineDefFileType setter.
        /// </summary>
        internal Outline(Outline.EnumOutlineDefFileTypes outlineDefFileType)
        {
            _listSubtotalPositions= new List<int>();
            _outlineDefFileType=outlineDefFileType;
        }

        internal EnumOutlinePosition OutlinePosition
        {
            get {return _outlinePosition;}
            set {_outlinePosition=value;}
        }
        internal bool HasSubtotals
        {
            get {return _hasSubtotals;}
            set {_hasSubtotals=value;}
        }
        /// <summary>
        /// Returns the live list rather than a copy, so callers can change the positions that
        /// AddSubtotalPosition stored.
        /// </summary>
        internal List<int> SubtotalPositions
        {
            get {return _listSubtotalPositions;}
        }
        internal bool MergedRows
        {
            get {return _mergedRows;}
            set {_mergedRows=value;}
        }
        /// <summary>
        /// Write-only, and it is read only by AddSubtotalPosition; positions added before it is set
        /// are shifted by 0.
        /// </summary>
        internal int DataOffsetRow
        {
            set {_dataOffsetRow=value;}
        }
        /// <summary>
        /// Counts records passed to Add since the file was created, including records whose CSV row
        /// came back empty and so were not written.
        /// </summary>
        internal int CountOD
        {
            get {return _countOD;}
        }
        internal int DeepestDepth
        {
            get {return _deepestDepth;}
        }
        /// <summary>
        /// Counts only the records whose IsSubtotal was true when they were added.
        /// </summary>
        internal int CountSubtotals
        {
            get {return _subtotalsCount;}
        }
        internal EnumOutlineDefFileTypes OutlineDefFileType
        {
            get {return _outlineDefFileType;}
            set {_outlineDefFileType=value;}
        }
        /// <summary>
        /// Empty until a file has been created, and empty again after a delete.
        /// </summary>
        internal string OutlineDefFileName
        {
            get {return _fileNameOD;}
        }

        #region Private methods
		
        //create a path to a file that is unique while always being reproducible
        internal bool CreateOutlineDefFile(OutlineDef od)
        {
            // An open writer means the header has already been written, so a repeated call keeps
            // the current file and returns success.
            if(_streamWriterOD!=null)
            {
                return true;
            }

            string OUTLINETYPE=string.Empty;

            // The label only marks the type in the file name; the bracketed numbers beside each
            // branch are not used by the code.
            if (_outlineDefFileType==EnumOutlineDefFileTypes.OUTLINE_DEF_ALL) {OUTLINETYPE="[All]";/*00*/ }
            else if (_outlineDefFileType==EnumOutlineDefFileTypes.OUTLINE_DEF_AUTO_GROUP_ONLY) {OUTLINETYPE="[AutoGroup]";/*22*/ }
            else if (_outlineDefFileType==EnumOutlineDefFileTypes.OUTLINE_DEF_MERGE_ROW_HEADERS) {OUTLINETYPE="[MergeRowHeaders]";/*55*/ }
            else if (_outlineDefFileType==EnumOutlineDefFileTypes.OUTLINE_DEF_MIXED_SUBTOTALS) {OUTLINETYPE="[MixedSubtotals]";/*11*/ }
            else if (_outlineDefFileType==EnumOutlineDefFileTypes.OUTLINE_DEF_ORIGINAL) {OUTLINETYPE="[Original]";/*44*/ }
            else if (_outlineDefFileType==EnumOutlineDefFileTypes.OUTLINE_DEF_WEB_STYLE) {OUTLINETYPE="[WebStyle]";/*33*/ }
            else if (_outlineDefFileType==EnumOutlineDefFileTypes.OUTLINE_DEF_UNKNOWN) {OUTLINETYPE="[UNKNOWN]"; /*66*/  }
            else return false;

            // Utils builds the full path from a prefix, the type label and the extension; if it
            // fails the name is cleared so no stale path stays behind.
            if (!BelraBex.Utils.DetermineResultFileName("OutlineDef", OUTLINETYPE, ".csv", out _fileNameOD))
            {
                _fileNameOD=string.Empty;
                return false;		
            }
            // The header text comes from the record itself and depends on the file type, so the
            // first record's header must match the rows written later.
            try
            {
                _streamWriterOD=new StreamWriter(_fileNameOD,false, OD_FILE_ENCODING);
                _streamWriterOD.WriteLine(od.ToCSVHeaderString(_outlineDefFileType));
            }
            catch(Exception ex)
            {		
                Logger.WriteLogEntry("Display","Error","XmlProcessing.Outline.CreateOutlineDefFile",ex.Message);
                _fileNameOD=string.Empty;
                return false;
            }
            finally
            {
                // Runs on success and on failure alike, so the record count always restarts at
                // zero with each attempt to create a file.
                _countOD=0;
            }
            return true;
        }

        /// <summary>
        /// Closing the writer first flushes every buffered row to disk before the same file is
        /// reopened for reading, and any earlier reader is closed so reading restarts from the top.
        /// </summary>
        private void InitOutlineDefintionReader()
        {
            try
            {
                if (_streamWriterOD != null)
                {
                    _streamWriterOD.Close();
                    _streamWriterOD = null;
                }
                if (_streamReaderOD != null)
                {
                    _streamReaderOD.Close();
                    _streamReaderOD = null;
                }
                // If the file name is empty or the open fails, the error is logged and the reader
                // stays null, which makes every later read return false.
                _streamReaderOD = new StreamReader(_fileNameOD, OD_FILE_ENCODING);
                // Skipping the header keeps the parser in GetNextOutlineDefinitionInfo from
                // treating the column names as data.
                _streamReaderOD.ReadLine(); //skip the header line
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error", "XmlProcessing.Outline.InitOutlineDefintionReader", ex.Message);
                _streamReaderOD = null;
            }
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Returns false on any failure after logging it; on success the row is written and the
        /// count, deepest depth and subtotal tally are updated.
        /// </summary>
        internal bool Add(OutlineDef od)
        {
            	try
                {
                    // The file is created lazily, on the first Add, and only while no name is set
                    // and no writer is open.
                    if(_fileNameOD.Length==0 && _streamWriterOD==null)
                    {
                        if(!CreateOutlineDefFile(od)) return false;
                    }
                    // An empty row string is skipped for the file but still counted below, so
                    // CountOD can exceed the number of data lines in the file.
                    string sRow=od.ToCSVRowString(_outlineDefFileType);
                    if(sRow.Length>0) _streamWriterOD.WriteLine(sRow) ;

                    _countOD++;
                    // For example, with the depth at 2, a record of depth 5 raises it to 5, while
                    // a later record of depth 3 leaves it at 5.
                    if(od.Depth>_deepestDepth) _deepestDepth=od.Depth;			
                    if(od.IsSubtotal)
                    {
                        _subtotalsCount++;
                    }
                    return true;
                }
                catch (System.Exception ex)
                {
                    Logger.WriteLogEntry("Display","Error","XmlProcessing.Outline.AddFile",ex.Message);
                    return false;
                }
        }


        /// <summary>
        /// The reader is closed first, then the writer, and each one runs its own delete step when
        /// deleteFile is true.
        /// </summary>
        internal void CloseOutlineDefintionFile(bool deleteFile)
        {
            CloseOutlineDefintionReader(deleteFile);
            CloseOutlineDefintionWriter(deleteFile);
        }

        /// <summary>
        /// A delete clears the name and the count, which lets the next Add create a new file.
        /// </summary>
        internal void CloseOutlineDefintionReader(bool deleteFile)
        {
            try
            {
                if (_streamReaderOD != null) _streamReaderOD.Close();
                if (deleteFile) { Utils.DeleteFile(_fileNameOD); _fileNameOD = string.Empty; _countOD = 0; }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error", "XmlProcessing.Outline.CloseOutlineDefintionReader", string.Format("Error closing file '{0}': {1}", _fileNameOD, ex.Message));
            }
        }
        /// <summary>
        /// Setting the writer to null here is what lets CreateOutlineDefFile open a new writer
        /// later instead of returning early.
        /// </summary>
        internal void CloseOutlineDefintionWriter(bool deleteFile)
        {
            try
            {
                if (_streamWriterOD != null) { _streamWriterOD.Close(); _streamWriterOD = null; }
                if (deleteFile) { Utils.DeleteFile(_fileNameOD); _fileNameOD = string.Empty; _countOD = 0; }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error", "XmlProcessing.Outline.CloseOutlineDefintionWriter", string.Format("Error closing file '{0}': {1}", _fileNameOD, ex.Message));
            }
        }

        /// <summary>
        /// All out values are reset first so that any field a layout does not carry reads as -1 or
        /// an empty string; a false result covers end of file, a missing reader, a wrong field
        /// count, an unparsable number and an unknown type.
        /// </summary>
        internal bool GetNextOutlineDefinitionInfo(out bool isSubtotal, //OD file type ODFT_00
                                                    out int insertRow, //OD file type ODFT_01,04
                                                    out int startOfRange, //OD file types all but 06
                                                    out int spanOfGroupRange, //OD file types ODFT_00,02,03,04
                                                    out int startOfTotalRange, //OD file types ODFT_00,05
                                                    out int spanOfTotalRange, //OD file types ODFT_00,02,03,05,06
                                                    out int columnPositionForValue, //OD file types ODFT_00,02,03,04,05
                                                    out int columnSpanForInsert, //OD file types ODFT_00,02,03,04,05
                                                    out int firstSubtotalRow, //OD file types ODFT_00,01,03,04
                                                    out int firstSubtotalColumn, //OD file types ODFT_00,01,03,04
                                                    out int depth, //OD file types ODFT_00,04
                                                    out string valueForInsert, //OD file types all 
                                                    out string styleForInsert)
                                                    //OD file types all
        {
            //Ranges are 0-based
            isSubtotal=false;
            insertRow=-1;
            startOfRange=-1;
            spanOfGroupRange=-1;
            startOfTotalRange=-1;
            spanOfTotalRange=-1;
            columnPositionForValue=-1;
            columnSpanForInsert=-1;
            firstSubtotalRow=-1;
            firstSubtotalColumn=-1;
            depth=-1;
            valueForInsert=string.Empty;
            styleForInsert=string.Empty;

            // A reader is present only after OutlineDefintionReaderReset has succeeded.
            if (_streamReaderOD==null) return false;

            try
            {
                // Running out of lines is reported as false, just as errors are, so callers stop
                // on either.
                if (_streamReaderOD.EndOfStream) return false;

                string line = _streamReaderOD.ReadLine(); //get a line
                // A plain comma split does no quoting, so a value or style that contains a comma
                // adds fields and the count check below rejects the line.
                string[] arrFields = line.Split(',');   //split by comma

                // The layout must match the one the writer used for the same type, because fields
                // are taken by position, not by name.
                switch (_outlineDefFileType)
                {
                    case EnumOutlineDefFileTypes.OUTLINE_DEF_ALL:

                        // Holds the full record: a subtotal flag written as 1 or 0, then ten
                        // integers, then the value and the style as text.
                        if (arrFields.Length== 13)
                        {
                            isSubtotal=int.Parse(arrFields[0])==1;
                            insertRow=int.Parse(arrFields[1]);
                            startOfRange=int.Parse(arrFields[2]);
                            spanOfGroupRange=int.Parse(arrFields[3]);
                            startOfTotalRange=int.Parse(arrFields[4]);
                            spanOfTotalRange=int.Parse(arrFields[5]);
                            columnPositionForValue=int.Parse(arrFields[6]);
                            columnSpanForInsert=int.Parse(arrFields[7]);
                            firstSubtotalRow=int.Parse(arrFields[8]);
                            firstSubtotalColumn=int.Parse(arrFields[9]);
                            depth=int.Parse(arrFields[10]);
                            valueForInsert=arrFields[11];
                            styleForInsert=arrFields[12];
                            return true;
                        }

                        Logger.WriteLogEntry("Display","Error","XmlProcessing.OutlineDef.GetNextOutlineDefintionInfo",
                            string.Format("Internal Error: Unexpected number of fields in CSV file '{0}' [found: {1}, expected {2}",_fileNameOD,arrFields.Length,13));
                        return false; //have risk
                    
                    // Carries only ranges, the column placement and the style; the subtotal flag,
                    // insert row, depth and value keep their reset defaults.
                    case EnumOutlineDefFileTypes.OUTLINE_DEF_AUTO_GROUP_ONLY:

                        if (arrFields.Length== 7)
                        {
                            startOfRange=int.Parse(arrFields[0]);
                            spanOfGroupRange=int.Parse(arrFields[1]);
                            startOfTotalRange=int.Parse(arrFields[2]);
                            spanOfTotalRange=int.Parse(arrFields[3]);
                            columnPositionForValue=int.Parse(arrFields[4]);
                            columnSpanForInsert=int.Parse(arrFields[5]);
                            styleForInsert=arrFields[6];
                            return true;
                        }
                        Logger.WriteLogEntry("Display","Error","XmlProcessing.OutlineDef.GetNextOutlineDefintionInfo",
                                string.Format("Internal Error: Unexpected number of fields in CSV file '{0}' [found: {1}, expected {2}",_fileNameOD,arrFields.Length,7));
                        return false; //have risk
                    
                    case EnumOutlineDefFileTypes.OUTLINE_DEF_MERGE_ROW_HEADERS:

                        // Four integers only, for the total range and the column placement, so
                        // both strings stay empty.
                        if (arrFields.Length== 4)
                        {
                            startOfTotalRange=int.Parse(arrFields[0]);
                            spanOfTotalRange=int.Parse(arrFields[1]);
                            columnPositionForValue=int.Parse(arrFields[2]);
                            columnSpanForInsert=int.Parse(arrFields[3]);
                            return true;
                        }
                        Logger.WriteLogEntry("Display","Error","XmlProcessing.OutlineDef.GetNextOutlineDefintionInfo",
                                string.Format("Internal Error: Unexpected number of fields in CSV file '{0}' [found: {1}, expected {2}",_fileNameOD,arrFields.Length,4));
                        return false; //have risk
                    
                    case EnumOutlineDefFileTypes.OUTLINE_DEF_MIXED_SUBTOTALS:
                        
                        // No flag, total range, depth or value; the style is the eighth field.
                        if (arrFields.Length== 8)
                        {
                            insertRow=int.Parse(arrFields[0]);
                            startOfRange=int.Parse(arrFields[1]);
                            spanOfGroupRange=int.Parse(arrFields[2]);
                            columnPositionForValue=int.Parse(arrFields[3]);
                            columnSpanForInsert=int.Parse(arrFields[4]);
                            firstSubtotalRow=int.Parse(arrFields[5]);
                            firstSubtotalColumn=int.Parse(arrFields[6]);
                            styleForInsert=arrFields[7];
                            return true;
                        }
                        Logger.WriteLogEntry("Display","Error","XmlProcessing.OutlineDef.GetNextOutlineDefintionInfo",
                                string.Format("Internal Error: Unexpected number of fields in CSV file '{0}' [found: {1}, expected {2}",_fileNameOD,arrFields.Length,8));
                        return false; //have risk
                    
                    case EnumOutlineDefFileTypes.OUTLINE_DEF_ORIGINAL:
                        
                        // Same order as ALL but without the value field, so the style moves from
                        // index 12 to index 11.
                        if (arrFields.Length== 12)
                        {
                            isSubtotal=int.Parse(arrFields[0])==1;
                            insertRow=int.Parse(arrFields[1]);
                            startOfRange=int.Parse(arrFields[2]);
                            spanOfGroupRange=int.Parse(arrFields[3]);
                            startOfTotalRange=int.Parse(arrFields[4]);
                            spanOfTotalRange=int.Parse(arrFields[5]);
                            columnPositionForValue=int.Parse(arrFields[6]);
                            columnSpanForInsert=int.Parse(arrFields[7]);
                            firstSubtotalRow=int.Parse(arrFields[8]);
                            firstSubtotalColumn=int.Parse(arrFields[9]);
                            depth=int.Parse(arrFields[10]);
                            styleForInsert=arrFields[11];
                            return true;
                        }
                        Logger.WriteLogEntry("Display","Error","XmlProcessing.OutlineDef.GetNextOutlineDefintionInfo",
                                string.Format("Internal Error: Unexpected number of fields in CSV file '{0}' [found: {1}, expected {2}",_fileNameOD,arrFields.Length,12));
                        return false; //have risk
                    
                    case EnumOutlineDefFileTypes.OUTLINE_DEF_WEB_STYLE:

                        // The total span is present but its start is not, so startOfTotalRange
                        // stays -1.
                        if (arrFields.Length== 9)
                        {
                            insertRow=int.Parse(arrFields[0]);
                            startOfRange=int.Parse(arrFields[1]);
                            spanOfGroupRange=int.Parse(arrFields[2]);
                            spanOfTotalRange=int.Parse(arrFields[3]);
                            columnPositionForValue=int.Parse(arrFields[4]);
                            columnSpanForInsert=int.Parse(arrFields[5]);
                            firstSubtotalRow=int.Parse(arrFields[6]);
                            firstSubtotalColumn=int.Parse(arrFields[7]);
                            styleForInsert=arrFields[8];
                            return true;
                        }
                        Logger.WriteLogEntry("Display","Error","XmlProcessing.OutlineDef.GetNextOutlineDefintionInfo",
                            string.Format("Internal Error: Unexpected number of fields in CSV file '{0}' [found: {1}, expected {2}",_fileNameOD,arrFields.Length,9));
                        return false ; //have risk 
              
                    // UNKNOWN has no layout, so a file written under that type can never be read
                    // back.
                    case EnumOutlineDefFileTypes.OUTLINE_DEF_UNKNOWN:
                        default:
                            //internal error
                        Logger.WriteLogEntry("Display","Error","XmlProcessing.OutlineDef.GetNextOutlineDefintionInfo",
                    "Internal Error: Unexpected outline type");
                        return false;
                }//end switch
            } // end try
            catch (Exception ex)
            {
                // A number that fails to parse lands here, so a single bad field makes the call
                // return false rather than give a partial result.
                Logger.WriteLogEntry("Display","Error","XmlProcessing.Outline.GetNextOutlineDefinitionInfo",ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Calling this again reopens the file and starts over from the first data row.
        /// </summary>
        internal void OutlineDefintionReaderReset()
        {
            InitOutlineDefintionReader();
        }

        internal void AddSubtotalPosition(int position)
        {
            // Positions are stored already shifted by the offset; for example with the offset 3, a
            // position of 5 is stored as 8.
            position+=_dataOffsetRow;
            _listSubtotalPositions.Add(position);
        }
        #endregion

        private bool _hasSubtotals;
        private int  _subtotalsCount;
        private int _countOD;
        private List<int> _listSubtotalPositions;
        private int _dataOffsetRow;
        /// <summary>
        /// Defaults to true and is read and written only through the MergedRows property.
        /// </summary>
        private bool _mergedRows=true; //Not used by macro, perhaps by the client. 
        private StreamWriter _streamWriterOD;
        private StreamReader _streamReaderOD;
        /// <summary>
        /// This initializer is always replaced by the constructors.
        /// </summary>
        private EnumOutlineDefFileTypes _outlineDefFileType=EnumOutlineDefFileTypes.OUTLINE_DEF_ORIGINAL;
        private string _fileNameOD=string.Empty;
        /// <summary>
        /// ASCII is used both for writing and for reading, so the two sides agree; characters
        /// outside ASCII are written as question marks by this encoding.
        /// </summary>
        private Encoding OD_FILE_ENCODING = Encoding.ASCII;
    }
}
