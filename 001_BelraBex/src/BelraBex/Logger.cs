/*
 * Writes each log entry as one line holding an XML "li" element to a UTF-8 file that is opened
 * when first needed in the configured directory. The file is wrapped in an "mi" root element whose
 * closing tag is written only by CloseLogFile. Each entry can also be shown in a dialog, and
 * entries that carry an operation ID are kept in memory while an execution status dialog is
 * attached. GetErrorString reads that in-memory list back, and LoadLogFileIntoDOM reads a log file
 * into a DOM, adding the missing closing tag when the file is still being written. All state is
 * static and shared between callers, and no lock is taken around it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using BelraBex.DataHelpers;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace BelraBex
{
    internal class Logger
    {         
        /// <summary>
        /// Full path of the open log file, or empty when none is open; CloseLogFile and a failed
        /// open clear it, and LogFileDirectory and LogFileName fall back on that.
        /// </summary>
        private static string _logFilePath = string.Empty;
        /// <summary>
        /// Directory the current file was opened in. Each call compares it, ignoring case, with the
        /// configured directory, so a changed setting starts a new file.
        /// </summary>
        private static string _logFileDirectory = string.Empty;
        /// <summary>
        /// While this is non-null, entries with an operation ID are kept in _logMessages. "Error"
        /// entries with an ID are then handled even when logging is disabled.
        /// </summary>
        private static MineVio.ExecuteStatusDialog _executionStatusDialog = null;
        /// <summary>
        /// Each kept entry is the OuterXml string of its "li" element; GetErrorString parses these
        /// strings again.
        /// </summary>
        private static System.Collections.Generic.List<string> _logMessages = new List<string>();
        /// <summary>
        /// AutoFlush writer for the current file; null means no file is open.
        /// </summary>
        private static System.IO.StreamWriter _logTextStream = null;
        /// <summary>
        /// ThreadStatic, so the recursion guard in WriteLogEntry's catch block works per thread; it
        /// stops a failure while logging a failure from calling itself without end.
        /// </summary>
        [ThreadStatic]
        private static bool _inWriteErrorHandler;

        #region Performance Counters
        private static PerformanceCounter _pfMem = null;
        private static PerformanceCounter _pfG0 = null;
        private static PerformanceCounter _pfG1 = null;
        private static PerformanceCounter _pfG2 = null;
        private static PerformanceCounter _pfLOH = null;
        /// <summary>
        /// Set from ConfigOptions.LogMemoryInformation by the constructor, and cleared if any
        /// counter cannot be created; while it is true, every entry gets five memory attributes.
        /// </summary>
        private static bool _perfCountersEnabled = false;
        #endregion

        #region Log entry components and events
        /// <summary>
        /// Event names written to the "evt" attribute of a log entry.
        /// </summary>
        internal struct EventType
        {
            public const string Debug = LoggerEvent.EVENT_DEBUG;
            public const string Error = LoggerEvent.EVENT_ERROR;
            public const string Information = LoggerEvent.EVENT_INFO;
            public const string International = LoggerEvent.EVENT_I18N;
            public const string Security = LoggerEvent.EVENT_SECURITY;
            public const string Warning = LoggerEvent.EVENT_WARNING;
        }

        /// <summary>
        /// Component names written to the "cmp" attribute of a log entry.
        /// </summary>
        internal struct EventCategory
        {
            public const string Display = LoggerComponent.COMPONENT_DISPLAY;
            public const string Execution = LoggerComponent.COMPONENT_EXECUTION;
            public const string GUI = LoggerComponent.COMPONENT_GUI;
            public const string Miscellaneous = LoggerComponent.COMPONENT_MISC;
            public const string Office = LoggerComponent.COMPONENT_MICROSOFT_OFFICE;
            public const string SmartTag = LoggerComponent.COMPONENT_SMART_TAG;
        }

        /// <summary>
        /// Component names written to the "cmp" attribute of a log entry.
        /// </summary>
        internal struct LogType
        {
            public const string Display = LoggerComponent.COMPONENT_DISPLAY;
            public const string Execution = LoggerComponent.COMPONENT_EXECUTION;
            public const string Miscellaneous = LoggerComponent.COMPONENT_MISC;
            public const string Session = LoggerComponent.COMPONENT_SESSION;
        }

        /// <summary>
        /// Event names written to the "evt" attribute of a log entry.
        /// </summary>
        internal struct LogCategory
        {
            public const string Error = LoggerEvent.EVENT_ERROR;
            public const string Profile = LoggerEvent.EVENT_PROFILE;
            public const string Security = LoggerEvent.EVENT_SECURITY;
        }
        #endregion

        #region Properties
        internal static string LogFilePath
        {
            get
            {
                return Logger._logFilePath;
            }
        }
        internal static string LogFileDirectory
        {
            // With no file open, this reports the configured directory instead of the directory of
            // the last file.
            get { return Logger._logFilePath.Length == 0 ? Kernel.ConfigOptions.LogFileDirectory : System.IO.Path.GetDirectoryName(Logger._logFilePath); }
        }
        internal static string LogFileName
        {
            // Empty while no file is open.
            get { return Logger._logFilePath.Length == 0 ? string.Empty : System.IO.Path.GetFileName(Logger._logFilePath); }
        }
        internal static string LogFilePrefix
        {
            // Start of every generated file name; WriteLogEntry appends the current time as
            // MMddyy_HHmmss and then ".xml".
            get { return "moilog.";  }
        }
        internal static MineVio.ExecuteStatusDialog ExecutionStatusDialog
        {
            get { return Logger._executionStatusDialog; }
            set { Logger._executionStatusDialog = value; }
        }
        internal static List<string> LogMessages
        {
            get { return _logMessages; }
        }
        #endregion

        #region Construction
        /// <summary>
        /// An instance constructor that sets static state: the memory counters are only used after
        /// some Logger has been constructed.
        /// </summary>
        internal Logger()
        {
            _perfCountersEnabled = ConfigOptions.LogMemoryInformation;
        }
        #endregion

        #region Public
        /// <summary>
        /// Empties the kept entries and detaches the status dialog, so entries with an operation ID
        /// stop being kept until a new dialog is assigned.
        /// </summary>
        internal static void ClearExecutionLogMessages()
        {
            try
            {
                _logMessages.Clear();
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Logger.ClearExecutionLogMessages", exc.Message);
            }

            _executionStatusDialog = null;
        }
        #endregion

        #region Implementation

        /// <summary>
        /// Passes an empty operation ID, so an entry written through this overload is never kept in
        /// memory.
        /// </summary>
        internal static void WriteLogEntryToScreen(string logComponent, string logEvent, string logMethod, string logMessage)
        {
            WriteLogEntryToScreen(logComponent, logEvent, logMethod, string.Empty, logMessage);
        }

        /// <summary>
        /// Shows the method name and message in a warning box before logging. Because the entry
        /// then uses the configured LogToScreen, it can appear a second time in the log-to-screen
        /// prompt.
        /// </summary>
        internal static void WriteLogEntryToScreen(string logComponent, string logEvent, string logMethod, string operationID, string logMessage)
        {
            Utils.DisplayEVRELOROfficeError(logMethod + System.Environment.NewLine + System.Environment.NewLine + logMessage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            WriteLogEntry(logComponent, logEvent, logMethod, operationID, logMessage);
        }
 
        /// <summary>
        /// Both short overloads take the screen flag from the configuration; this one also passes
        /// an empty operation ID.
        /// </summary>
        internal static void WriteLogEntry(string logComponent, string logEvent, string logMethod, string logMessage)
        {
            WriteLogEntry(logComponent, logEvent, logMethod, string.Empty, logMessage, Kernel.ConfigOptions.LogToScreen);
        }
 
        internal static void WriteLogEntry(string logComponent, string logEvent, string logMethod, string operationID, string logMessage)
        {
            WriteLogEntry(logComponent, logEvent, logMethod, operationID, logMessage, Kernel.ConfigOptions.LogToScreen);
        }

        /// <summary>
        /// Main writer: it checks whether the entry may be written, creates the counters if needed,
        /// may show the entry, opens the file if needed, builds the element, then writes it to the
        /// file and/or keeps it in memory.
        /// </summary>
        internal static void WriteLogEntry(string logComponent, string logEvent, string logMethod, string operationID, string logMessage, bool logToScreen)
        {
            // An entry goes on when logging is enabled. When logging is disabled, it goes on only
            // if it is an "Error" with a non-empty operation ID while a status dialog is attached.
            // For example, a "Warning" with ID "42" is dropped when logging is off.
            bool logErrors = Kernel.ConfigOptions.EnableLogging || 
                (_executionStatusDialog != null && operationID != null && operationID.Length > 0 && logEvent == "Error");
            if(!logErrors)
                return;

            //only do this if we should
            if(_perfCountersEnabled && (_pfMem == null || _pfG0 == null || _pfG1 == null || _pfG2 == null || _pfLOH == null))
            {
                // Opens the five read-only counters for this process's instance of the .NET CLR
                // Memory category. If any of them fails, the flag is cleared, so later calls do
                // not retry unless the constructor sets the flag again.
                try
                {
                    _pfMem = new PerformanceCounter(".NET CLR Memory","# Bytes in all Heaps", System.Diagnostics.Process.GetCurrentProcess().ProcessName, true);
                    _pfG0 = new PerformanceCounter(".NET CLR Memory", "Gen 0 heap size", System.Diagnostics.Process.GetCurrentProcess().ProcessName, true);
                    _pfG1 = new PerformanceCounter(".NET CLR Memory", "Gen 1 heap size", System.Diagnostics.Process.GetCurrentProcess().ProcessName, true);
                    _pfG2 = new PerformanceCounter(".NET CLR Memory", "Gen 2 heap size", System.Diagnostics.Process.GetCurrentProcess().ProcessName, true);
                    _pfLOH = new PerformanceCounter(".NET CLR Memory", "Large Object Heap size", System.Diagnostics.Process.GetCurrentProcess().ProcessName, true);
                }
                catch
                {
                    _perfCountersEnabled = false;
                }
            }
            // Entries are shown only when logging itself is enabled, never on the errors-only
            // path. Choosing Cancel in the prompt sets LogToScreen to false in the configuration,
            // so later entries are not shown.
            if(Kernel.ConfigOptions.EnableLogging && logToScreen)
            {
                // The dialog text is two blank lines, then one line each for Component, Event,
                // Method and ID, a blank line, and the message.
                string message = System.Environment.NewLine + System.Environment.NewLine + 
                    "Component: "   + logComponent + System.Environment.NewLine +
                    "Event: "       + logEvent + System.Environment.NewLine +
                    "Method: "      + logMethod + System.Environment.NewLine +
                    "ID: "          + operationID + System.Environment.NewLine + System.Environment.NewLine + logMessage;
                if(Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_LOG_TO_SCREEN", new object[]{message}), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                {
                    Kernel.ConfigOptions.LogToScreen = false;
                }
            }

            // The document only serves to create the entry node; it is never saved.
            XmlDocument doc = new System.Xml.XmlDocument();
            //always write the log file now if errors are enabled
            if(Kernel.ConfigOptions.EnableLogging)
            {
                // The file is checked only when no writer exists or the configured directory has
                // changed since the file was opened.
                if(_logTextStream == null || string.Compare(_logFileDirectory, Kernel.ConfigOptions.LogFileDirectory, true) != 0)
                {
                    //create the log file directory if it doesnt already exist
                    if(!Directory.Exists(Kernel.ConfigOptions.LogFileDirectory))
                    {
                        try
                        {
                            // If the directory cannot be created, logging is disabled and the call
                            // returns without writing this entry anywhere, memory included.
                            Directory.CreateDirectory(Kernel.ConfigOptions.LogFileDirectory);
                        }
                        catch (Exception exc)
                        {
                            Kernel.ConfigOptions.EnableLogging = false;
                            Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_LOG_FILE_DIR_CREATE", new object[]{Kernel.ConfigOptions.LogFileDirectory, exc.Message}));
                            return;
                        }
                    }

                    //close the existing log file, if applicable
                    if(string.Compare(_logFileDirectory, Kernel.ConfigOptions.LogFileDirectory, true) != 0)
                    {
                        // The path is cleared here as well because CloseLogFile clears it only
                        // when a writer exists; this makes sure a new file is chosen for the new
                        // directory.
                        _logFilePath = string.Empty;
                        CloseLogFile();
                    }

                    //open the log file if needed
                    if(_logFilePath.Length == 0 || !System.IO.File.Exists(_logFilePath))
                    {
                        // The name is accurate to the second. A writer and header are created only
                        // when no file with that name exists yet.
                        _logFilePath = System.IO.Path.Combine(Kernel.ConfigOptions.LogFileDirectory, Logger.LogFilePrefix + System.DateTime.Now.ToString("MMddyy_HHmmss") + ".xml");
                        _logFileDirectory = Kernel.ConfigOptions.LogFileDirectory;
                        if(!System.IO.File.Exists(_logFilePath))
                        {
                            try
                            {
                                // Opens the file for appending and writes the header: the XML
                                // declaration, an optional stylesheet instruction, and the opening
                                // "mi" tag, which stays unclosed until CloseLogFile. AutoFlush
                                // makes each line reach the file as soon as it is written.
                                _logTextStream = new System.IO.StreamWriter(_logFilePath, true, Encoding.UTF8);
                                _logTextStream.AutoFlush = true;
                                _logTextStream.WriteLine("<?xml version=\"1.0\"?>");
                                if(ConfigOptions.LogTransformFile.Length > 0)
                                {
                                    string xmlDef = string.Format("<?xml-stylesheet type=\"text/xsl\" href=\"{0}\"?>", ConfigOptions.LogTransformFile); 
                                    _logTextStream.WriteLine(xmlDef);
                                }
                                _logTextStream.WriteLine(XMLHelper.GetOpenTag("mi"));
                            }
                            catch(Exception exc)
                            {
                                // On failure, logging is disabled and the path and writer are
                                // reset, so from then on only the errors-only path can run.
                                Kernel.ConfigOptions.EnableLogging = false;
                                Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_LOG_FILE_CREATE", new object[]{Kernel.ConfigOptions.LogFileDirectory, exc.Message}));
                                _logFilePath = string.Empty;
                                _logTextStream = null;
                                return;
                            }
                        }
                    }
                }
            }
            // Any failure while building, writing or keeping the entry is handled by the catch
            // block below.
            try
            {
                //create the entry
                XmlNode entry = doc.CreateNode(XmlNodeType.Element, "li", null);
                //set the schema version
                XmlAttribute attrib = (XmlAttribute)doc.CreateAttribute("ver");
                attrib.Value = "3";
                entry.Attributes.Append(attrib);

                //set the timestamp
                attrib = (XmlAttribute)doc.CreateAttribute("ts");
                // Joins the current culture's short date with the time in 24-hour form to
                // hundredths of a second, for example a date followed by " 14:20:05.37".
                attrib.Value = System.DateTime.Now.ToShortDateString() + System.DateTime.Now.ToString(" HH:mm:ss.ff");
                entry.Attributes.Append(attrib);

                //set the log component
                attrib = (XmlAttribute)doc.CreateAttribute("cmp");
                attrib.Value = logComponent;
                entry.Attributes.Append(attrib);

                //set the log event
                attrib = (XmlAttribute)doc.CreateAttribute("evt");
                attrib.Value = logEvent;
                entry.Attributes.Append(attrib);

                //set the log method
                attrib = (XmlAttribute)doc.CreateAttribute("mth");
                attrib.Value = logMethod;
                entry.Attributes.Append(attrib);

                //set the operation id
                attrib = (XmlAttribute)doc.CreateAttribute("id");
                attrib.Value = operationID;
                entry.Attributes.Append(attrib);

                // if we instrumenting memory usage
                if(_perfCountersEnabled)
                {
                    //set the total memory
                    attrib = (XmlAttribute)doc.CreateAttribute("mem");
                    // Each counter value is cast to uint, which drops the fraction, and formatted
                    // with group separators, so 12345678.9 becomes "12,345,678" in an en-US
                    // culture.
                    attrib.Value = ((uint)_pfMem.NextValue()).ToString("n0");
                    entry.Attributes.Append(attrib);

                    //set the gen 0 heap
                    attrib = (XmlAttribute)doc.CreateAttribute("g0");
                    attrib.Value = ((uint)_pfG0.NextValue()).ToString("n0");
                    entry.Attributes.Append(attrib);
            
                    //set the gen 1 heap
                    attrib = (XmlAttribute)doc.CreateAttribute("g1");
                    attrib.Value = ((uint)_pfG1.NextValue()).ToString("n0");
                    entry.Attributes.Append(attrib);

                    //set the gen 2 heap
                    attrib = (XmlAttribute)doc.CreateAttribute("g2");
                    attrib.Value = ((uint)_pfG2.NextValue()).ToString("n0");
                    entry.Attributes.Append(attrib);

                    //set the large object heap
                    attrib = (XmlAttribute)doc.CreateAttribute("loh");
                    attrib.Value = ((uint)_pfLOH.NextValue()).ToString("n0");
                    entry.Attributes.Append(attrib);
                }
                //set the message without line breaks
                entry.InnerText = Utils.StripLineBreaks(logMessage);

                //write it to file
                if(Kernel.ConfigOptions.EnableLogging && _logTextStream != null)
                {
                    // One line per entry. The file only becomes well-formed XML once CloseLogFile
                    // adds the closing tag, and LoadLogFileIntoDOM makes up for that on an open
                    // file.
                    _logTextStream.WriteLine(entry.OuterXml);
                }

                //keep it in memory
                if(_executionStatusDialog != null && operationID != null && operationID.Length > 0)
                {
                    //only do this if error logging or screen logging is enabled or
                    //if we are recording this error for later reporting in the active transaction
                    if(Kernel.ConfigOptions.EnableLogging || logEvent == "Error")
                        LogMessages.Add(entry.OuterXml);
                }
            }
            catch(Exception exc)
            {
                // The failure is logged once through WriteLogEntry; if that call fails too, the
                // per-thread flag makes the second failure be swallowed.
                if(!_inWriteErrorHandler)
                {
                    _inWriteErrorHandler = true;
                    try
                    {
                        Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Logger.WriteLogEntry", exc.Message);
                    }
                    finally
                    {
                        _inWriteErrorHandler = false;
                    }
                }
            }
        }
 
        /// <summary>
        /// Writes the closing "mi" tag. Even if that write fails, the writer is closed and the path
        /// cleared, so the next WriteLogEntry opens a new file with a new timestamp.
        /// </summary>
        internal static void CloseLogFile()
        {
            if(_logTextStream != null)
            {
                try
                {
                    _logTextStream.WriteLine(XMLHelper.GetCloseTag("mi"));
                }
                catch(Exception exc)
                {
                    Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Logger.CloseLogFile", exc.Message);
                }
                finally
                {
                    _logTextStream.Close();
                    _logTextStream = null;
                    _logFilePath = string.Empty;
                }
            }
        }

        /// <summary>
        /// Joins with newlines the text of every kept "Error" entry whose id attribute matches, in
        /// the order the entries were added; two matches "A" and "B" give "A", a newline, then "B".
        /// An empty ID returns an empty string at once, and an entry that fails to parse is logged
        /// and skipped.
        /// </summary>
        internal static string GetErrorString(string instanceID)
        {
            string errorString = string.Empty;
            if(instanceID.Length == 0)
                return errorString;

            XmlDocument doc = new XmlDocument();
            for(int i=0; i<Logger.LogMessages.Count; i++)
            {
                try
                {
                    string logMessage = (string)Logger.LogMessages[i];
                    doc.LoadXml(logMessage);
                    // Each kept string holds a single "li" element, so LastChild is that element.
                    XmlNode logEntry = doc.LastChild;
                    if(logEntry.Attributes.GetNamedItem("evt").InnerText == "Error" &&
                        logEntry.Attributes.GetNamedItem("id").InnerText == instanceID)
                    {
                        if(errorString.Length == 0)
                        {
                            errorString = logEntry.InnerText;
                        }
                        else
                        {
                            errorString += System.Environment.NewLine + logEntry.InnerText;
                        }
                    }
                }
                catch(Exception exc)
                {
                    Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Logger.GetErrorString", exc.Message);
                }
            }
            return errorString;
        }

        /// <summary>
        /// Loads a log file into a new DOM that has no XML resolver. A file other than the current
        /// one is loaded directly first. If that fails, or the file is the current one, it is read
        /// with ReadWrite sharing so the writer can keep it open, and the closing "mi" tag is
        /// appended because it is written only on close. Returns false only if this second attempt
        /// fails.
        /// </summary>
        internal static bool LoadLogFileIntoDOM(ref XmlDocument logDOM, string logFilePath)
        {
            //load the log file
            System.IO.FileStream fileStream = null;
            System.IO.StreamReader streamReader = null;
            //if this is not the current log file, just try to open it
            logDOM = new XmlDocument();
            logDOM.XmlResolver = null;
            // The paths are compared ignoring case, so a path that differs only in letter case
            // still counts as the current file.
            if (string.Compare(_logFilePath, logFilePath, true) != 0)
            {
                try
                {
                    logDOM.Load(logFilePath);
                    return true;
                }
                catch (Exception exc)
                {
                    //make note in the log moving forward
                    Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Logger.LoadLogFileIntoDOM", exc.Message);
                    //continue on to the next step of the processing
                }
            }
            
            //need to try to open the file with read while the current log file is being written to
            try
            {
                fileStream = new System.IO.FileStream(logFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                streamReader = new System.IO.StreamReader(fileStream, System.Text.Encoding.UTF8);
                logDOM.LoadXml(streamReader.ReadToEnd() + XMLHelper.GetCloseTag("mi"));
                return true;
            }
            catch
            {
                //if we couldnt open the file, we cant do anything about it
                return false;
            }
            finally
            {
                if(streamReader != null)
                    streamReader.Close();
                if(fileStream != null)
                    fileStream.Close();
            }
        }

        /// <summary>
        /// Maps a message-box icon to an event name; Warning gives "Warning", Information gives
        /// "Information", and icons not listed also give "Information".
        /// </summary>
        internal static string ToLoggerEvent(MessageBoxIcon icon)
        {
            if(icon == MessageBoxIcon.Error)
                return "Error";
            else if(icon == MessageBoxIcon.Warning)
                return "Warning";
            else if(icon == MessageBoxIcon.Information)
                return "Information";
            else if(icon == MessageBoxIcon.Stop)
                return "Fatal";
            else
                return "Information";
        }
        #endregion
    }
}
