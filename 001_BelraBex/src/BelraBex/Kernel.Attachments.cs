/*
 * Pulls payloads out of an array of web-service attachment records. It picks entries by AttachType
 * and either returns their bytes as text or writes them to files, creating missing folders and
 * falling back to the ConfigOptions folders when the preferred folder fails. Once an entry has
 * been handled, its BinaryData is normally set to null, or, for XML saved by
 * GetXMLAttachmentAsFile, replaced with "@" plus the file path. The array is therefore changed by
 * these calls, and a repeated call over it behaves differently. GetFlashImages and
 * GetFlashControls also rewrite the asset map XML held in
 * documentInstance.FlashInformation.FlashAssetMap so that matching keys point at the written local
 * files. CombineInFolder keeps the written names inside their target folder, and most methods
 * bracket their work with an EventMarker timer and Logger profile entries.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Windows.Forms;

using MSTRXMLDataManipulation = XmlProcessing;

namespace BelraBex
{
    /// <summary>
    /// Provides miscellaneous functions required by the Office add-in.
    /// </summary>
    internal partial class Kernel
    {
        #region Static methods

        /// <summary> Saves the first CSV document from an array of attachments to a file on the user's system and returns the name of the file.
        /// </summary>
        internal static string GetCSVAttachment(MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] arrAttachInfo, ObjectInstance objectInstance)
        {
            // Reset at the top of every pass and set only after a successful write, so the finally
            // block logs the profile entry only for the pass that saved the file.
            bool itemFound = false;
            // The timer is started once, before the loop, and stopped in the finally block of
            // every pass, so StopNow runs once per scanned entry.
            MSTRXMLDataManipulation.EventMarker em = new MSTRXMLDataManipulation.EventMarker();
            em.StartNow();
            // Entries are scanned in array order, and the first CSV entry with data settles the
            // result. A return inside the try still runs the finally block before leaving.
            for (int i = 0; i < arrAttachInfo.Length; i++)
            {
                try 
                {
                    itemFound = false;
                    // Entries of other types fall through, and the loop moves on to the next
                    // index.
                    if (arrAttachInfo[i].AttachType == MozartAddIn.EVRELORWebServices.EnumMWSAttachmentType.MWSCSV)
                    {
                        // If BinaryData is null, reading data.Length throws. The catch below logs
                        // it and the method returns an empty string.
                        byte[] data = (byte[])arrAttachInfo[i].BinaryData;
						
                        // A CSV entry with zero bytes is skipped, so a later CSV entry can still
                        // be used.
                        if (data.Length > 0)
                        {
                            string fileName = string.Empty;
                            // Builds the target name from the object name, a configured suffix
                            // string and ".csv". A false result ends the search with an empty
                            // string; later attachments are not tried.
                            if (Utils.DetermineResultFileName(objectInstance.Name, Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_RESULT_SUFFIX"), ".csv", out fileName))
                            {
                                // A failed write also returns an empty string, so only the first
                                // CSV entry with data is ever attempted.
                                if (Utils.WriteCSVResult(data, fileName))
                                {
                                    itemFound = true;
                                    // Drops the payload once it is on disk, so the array no longer
                                    // holds these bytes.
                                    arrAttachInfo[i].BinaryData = null;
                                    return fileName;
                                }
                                return string.Empty;
                            }
							else
                            {
                                return string.Empty;
                            }
                        }
                    }
                }
                catch (Exception objEx)
                {
                    // Any exception from the cast, naming or writing stops the scan. The log gives
                    // the zero-based index and the array length, e.g. "index = 2, number of
                    // attachments = 5".
                    Logger.WriteLogEntry("Execution", "Error", 
                        "BelraBex.Kernel.GetCSVAttachment", objectInstance.Guid,
                        "Error retrieving attachment [index = " + i.ToString() + ", number of attachments = " + arrAttachInfo.Length.ToString() + "]: " + objEx.Message);
                    return string.Empty;
                }
                finally
                {
                    // Runs on every pass, including passes that return from inside the try.
                    em.StopNow();
                    if (itemFound)
                    {
                        Logger.WriteLogEntry("Execution", "Profile", 
                            "BelraBex.Kernel.GetCSVAttachment", objectInstance.Guid,
                            "End save CSV attachment for '" + objectInstance.Name + "' [elapsed time: " + em.ToString() + "]");
                    }
                }
            }

            // Reached when no CSV entry has data, including when the array is empty.
            return string.Empty;
        }

        /// <summary> Retrieves the first XML document from an array of attachments and returns it as a string.
        /// </summary>
        internal static bool GetXMLAttachmentAsString(MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] arrAttachInfo, ObjectInstance objectInstance, out string xmlString)
        {
            // The out parameter must be assigned before any return, and it stays empty on every
            // failure path here.
            xmlString = string.Empty;

            // The first entry typed MWSXML is chosen even if its data is empty or null. Its result
            // is returned directly, and later XML entries are never tried.
            for (int i = 0; i < arrAttachInfo.Length; i++)
            {
                if (arrAttachInfo[i].AttachType == MozartAddIn.EVRELORWebServices.EnumMWSAttachmentType.MWSXML)
                {
                    return GetXMLAttachmentByIndexAsString(arrAttachInfo, i, objectInstance, out xmlString);
                }
            }

            // Reached only when no entry in the array has the type MWSXML.
            Logger.WriteLogEntry("Execution", "Error", 
                "BelraBex.Kernel.GetXMLAttachmentAsString", objectInstance.Guid,
                "Could not retrieve XML attachment [number of attachments = " + arrAttachInfo.Length.ToString() + "]");
            return false;
        }

        /// <summary> Saves the first XML document from an array of attachments to a file on the user's system and returns the name of the file.
        /// </summary>
        internal static string GetXMLAttachmentAsFile(MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] arrAttachInfo, ObjectInstance objectInstance, MozartAddIn.EVRELORWebServices.MWSResultsWindow resultsWindow)
        {
            // Set only after the XML bytes are written to a new file, so the profile entry is
            // logged only for that outcome.
            bool itemFound = false;
            // Holds the path being returned; the finally block also reads it for the profile
            // message.
            string xmlFileName = string.Empty;
            MSTRXMLDataManipulation.EventMarker em = new MSTRXMLDataManipulation.EventMarker();
            em.StartNow();
            for (int i = 0; i < arrAttachInfo.Length; i++)
            {
                try 
                {
                    itemFound = false;
                    if (arrAttachInfo[i].AttachType == MozartAddIn.EVRELORWebServices.EnumMWSAttachmentType.MWSXML)
                    {
                        // XML entries with null or empty data are skipped, and the scan continues
                        // with the next index.
                        if (arrAttachInfo[i].BinaryData != null && arrAttachInfo[i].BinaryData.Length > 0)
                        {
                            // A payload whose first byte equals the UTF-8 byte of '@' is treated
                            // as a file reference rather than XML text. This is the same form the
                            // method writes back after saving a file below. Decoding the bytes of
                            // "@out\r.xml" and removing the first character gives "out\r.xml".
                            if (arrAttachInfo[i].BinaryData[0] == Encoding.UTF8.GetBytes("@")[0])
                            {
                                //attachment is a reference to an XML file that already exists on the user's file system
                                xmlFileName = (Encoding.UTF8.GetString(arrAttachInfo[i].BinaryData)).Substring("@".Length);
                                Logger.WriteLogEntry("Execution", "Debug",
                                    "BelraBex.Kernel.GetXMLAttachmentAsFile", objectInstance.Guid,
                                    string.Format("XML attachment [{0} of {1}] found in file '{2}", i, arrAttachInfo.Length, xmlFileName));
                                // The referenced path is returned without checking that the file
                                // exists. itemFound stays false, so no profile entry is written
                                // for this case.
                                return xmlFileName;
                            }
                            else
                            {
                                //attachment is XML data
                                string namePrefix = Utils.GetWindowInfoString(resultsWindow);
                                // A non-empty window string is appended in brackets: object
                                // "Sales" with window string "W1" gives the prefix "Sales[W1]".
                                // Otherwise the prefix is just the object name.
                                if (namePrefix.Length > 0)
                                {
                                    namePrefix = string.Format("{0}[{1}]", objectInstance.Name, namePrefix);
                                }
                                else
                                {
                                    namePrefix = objectInstance.Name;
                                }
                                // If no result file name can be determined, the method returns an
                                // empty string without trying later attachments.
                                if (Utils.DetermineResultFileName(namePrefix, Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_RESULT_SUFFIX"), ".xml", out xmlFileName))
                                {
                                    // A failed write likewise returns an empty string, and the
                                    // payload is left in place.
                                    if (Utils.WriteXMLResult(arrAttachInfo[i].BinaryData, xmlFileName))
                                    {
                                        itemFound = true;
                                        // After a successful write, the payload is replaced by the
                                        // UTF-8 bytes of "@" plus the file path. A later call over
                                        // the same array then takes the reference branch above and
                                        // returns this path without writing again.
                                        arrAttachInfo[i].BinaryData = null;
                                        arrAttachInfo[i].BinaryData = new byte[Encoding.UTF8.GetByteCount("@" + xmlFileName)];
                                        arrAttachInfo[i].BinaryData = Encoding.UTF8.GetBytes("@" + xmlFileName);
                                        return xmlFileName;
                                    }
                                    return string.Empty;
                                }
                                else
                                {
                                    return string.Empty;
                                }
                            }
                        }
                    }
                }
                catch (Exception objEx)
                {
                    // The message gives a zero-based position, e.g. "[0 of 3]" for the first of
                    // three attachments.
                    Logger.WriteLogEntry("Execution", "Error", 
                        "BelraBex.Kernel.GetXMLAttachmentAsFile", objectInstance.Guid,
                        string.Format("Error retrieving XML attachment [{0} of {1}]: {2}", i, arrAttachInfo.Length, objEx.Message));
                    return string.Empty;
                }
                finally
                {
                    // Stopped on every pass; the elapsed time is logged only when itemFound was
                    // set on this pass.
                    em.StopNow();
                    if (itemFound)
                    {
                        Logger.WriteLogEntry("Execution", "Profile", 
                            "BelraBex.Kernel.GetXMLAttachmentAsFile", objectInstance.Guid,
                            string.Format("End save XML attachment for '{0}' into file '{1}' [elapsed time: {2}]", objectInstance.Name, xmlFileName, em.ToString()));
                    }
                }
            }

            // Reached when no XML entry carries data, including when the array is empty.
            return string.Empty;
        }

        /// <summary> 
        /// Gets the XML attachment and saves it to a file.
        /// </summary>
        /// <param name="arrAttachInfo">Instance of MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] containing the attachment</param>
        /// <param name="index">Index of the attachment in the attachments array</param>
        /// <param name="objectInstance">Instance of derived class of ObjectInstance to be used for debugging and support</param>
        /// <param name="xmlFileName">Full path and filename of the file to write</param>
        /// <returns>Whether the operation was successful: True = successful, False = unsuccessful</returns>
        internal static bool GetXMLAttachmentByIndexAsFile(MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] arrAttachInfo, int index, ObjectInstance objectInstance, string xmlFileName)
        {
            // Declared outside the try so the directory can be checked and created once the path
            // is parsed.
            string directoryName = string.Empty;
            MSTRXMLDataManipulation.EventMarker em = new MSTRXMLDataManipulation.EventMarker();
            em.StartNow();
            // A start entry is always logged, and the finally block logs a matching end entry with
            // the elapsed time on every exit path.
            Logger.WriteLogEntry("Execution", "Profile", 
                "BelraBex.Kernel.GetXMLAttachmentByIndexAsFile", objectInstance.Guid,
                string.Format("Start reading XML attachment [{0}] for '{1}'", index, objectInstance.Name));
            try 
            {
                // An invalid path makes GetDirectoryName throw, which lands in the outer catch and
                // returns false.
                directoryName = Path.GetDirectoryName(xmlFileName);
                // An index outside the array throws here and is caught below. A wrong type is
                // logged and returns false without touching the file.
                if (arrAttachInfo[index].AttachType == MozartAddIn.EVRELORWebServices.EnumMWSAttachmentType.MWSXML)
                {
                    // A null or empty payload is not a failure: it is logged as Information,
                    // nothing is written, and the method still returns true.
                    if (arrAttachInfo[index].BinaryData != null && arrAttachInfo[index].BinaryData.Length != 0)
                    {
                        // A missing directory is created first. If creation throws, the error goes
                        // to the Display log and the method returns false before any file is
                        // touched.
                        if (!Directory.Exists(directoryName))
                        {
                            try
                            {
                                Directory.CreateDirectory(directoryName);
                            }
                            catch (Exception objEx)
                            {
                                Logger.WriteLogEntry("Display", "Error", 
                                    "BelraBex.Kernel.GetXMLAttachmentByIndexAsFile", objectInstance.Guid,
                                    "Failed to create directory '" + directoryName + "': " + objEx.Message);
                                return false;
                            }
                        }

                        // Write the messages to a file
                        Utils.DeleteFile(xmlFileName);
                        // Declared outside the try so the finally block can close the stream even
                        // when Write throws. If File.Create fails, fs stays null and nothing is
                        // closed.
                        FileStream fs = null;
                        try
                        {
                            fs = File.Create(xmlFileName);
                            // The whole payload is written in one call, from offset 0 for its full
                            // length.
                            fs.Write(arrAttachInfo[index].BinaryData, 0, arrAttachInfo[index].BinaryData.Length);
                        }
                        catch (Exception ex)
                        {
                            Logger.WriteLogEntry("Display", "Error", 
                                "BelraBex.Kernel.GetXMLAttachmentByIndexAsFile", objectInstance.Guid,
                                "Error writing XML file '" + xmlFileName + "': " + ex.Message);
                            // Returning from this catch still runs the inner finally, which closes
                            // the stream, and then the outer finally, which logs the end entry.
                            return false;
                        }
                        finally
                        {
                            if (fs != null)
                            {
                                fs.Close();
                            }
                        }

                        // The payload is cleared after a successful write, so it cannot be written
                        // a second time.
                        arrAttachInfo[index].BinaryData = null;
                    }
                    else
                    {   
                        // No return here, so control reaches the final return true.
                        Logger.WriteLogEntry("Execution", "Information", 
                            "BelraBex.Kernel.GetXMLAttachmentByIndexAsFile", objectInstance.Guid,
                            "The XML attachment is empty.");
                    }
                }
                else
                {
                    // Only MWSXML entries are accepted by this method.
                    Logger.WriteLogEntry("Execution", "Error", 
                        "BelraBex.Kernel.GetXMLAttachmentByIndexAsFile", objectInstance.Guid,
                        "Error retrieving XML.  The attachment is the wrong type.");
                    return false;
                }
            }
            catch (Exception objEx)
            {
                // Catches failures outside the inner handlers, such as a bad index or an invalid
                // path, and logs the index with the array length.
                Logger.WriteLogEntry("Execution", "Error", 
                    "BelraBex.Kernel.GetXMLAttachmentByIndexAsFile", objectInstance.Guid,
                    string.Format("Error retrieving XML attachment [index = {0}, number of attachments = {1}]: {2}", index, arrAttachInfo.Length, objEx.Message));
                return false;
            }
            finally
            {
                em.StopNow();
                Logger.WriteLogEntry("Execution", "Profile", 
                    "BelraBex.Kernel.GetXMLAttachmentByIndexAsFile", objectInstance.Guid,
                    string.Format("End reading XML attachment [{0}] for '{1}' [elapsed time: {2}]", index, objectInstance.Name, em.ToString()));
            }

            // Reached after a successful write or after an empty payload.
            return true;
        }

        /// <summary> 
        /// Gets the XML attachment and returns it as a string.
        /// </summary>
        /// <param name="arrAttachInfo">Instance of MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] containing the attachment</param>
        /// <param name="index">Index of the attachment in the attachments array</param>
        /// <param name="objectInstance">Instance of derived class of ObjectInstance to be used for debugging and support</param>
        /// <param name="xmlString">Output Parameter:  String to contain the XML</param>
        /// <returns>Whether the operation was successful: True = successful, False = unsuccessful</returns>
        internal static bool GetXMLAttachmentByIndexAsString(MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] arrAttachInfo, int index, ObjectInstance objectInstance, out string xmlString)
        {
            // Assigned first so the out parameter is set even when the stream constructor throws.
            xmlString = string.Empty;
            MSTRXMLDataManipulation.EventMarker em = new MSTRXMLDataManipulation.EventMarker();
            em.StartNow();
            Logger.WriteLogEntry("Execution", "Profile", 
                "BelraBex.Kernel.GetXMLAttachmentByIndexAsString", objectInstance.Guid,
                string.Format("Start reading XML attachment [{0}] for '{1}'", index, objectInstance.Name));
            try 
            {
                // A null BinaryData makes the MemoryStream constructor throw
                // ArgumentNullException, which the catch turns into a logged false.
                MemoryStream memoryStream = new MemoryStream(arrAttachInfo[index].BinaryData);
                if (memoryStream != null) 
                {
                    // The bytes are decoded with Encoding.Default unless they start with a byte
                    // order mark, which StreamReader detects by default. A UTF-8 BOM, for example,
                    // decodes as UTF-8.
                    StreamReader streamReader = new StreamReader(memoryStream, Encoding.Default);
                    xmlString = streamReader.ReadToEnd();
                    // Clearing the payload after reading means a second read of the same index
                    // meets null data and returns false.
                    arrAttachInfo[index].BinaryData = null;
                    return true;
                }
                else 
                {
                    return false;
                }
            }
            catch (Exception objEx)
            {
                // Logs the index and array length, e.g. "index = 1, number of attachments = 4",
                // and the method returns false.
                Logger.WriteLogEntry("Execution", "Error", 
                    "BelraBex.Kernel.GetXMLAttachmentByIndexAsString", objectInstance.Guid,
                    "Error retrieving attachment [index = " + index.ToString() + ", number of attachments = " + arrAttachInfo.Length.ToString() + "]: " + objEx.Message); 
                return false;
            }
            finally
            {
                // Runs after the successful return as well, so every call logs an end entry with
                // its elapsed time.
                em.StopNow();
                Logger.WriteLogEntry("Execution", "Profile", 
                    "BelraBex.Kernel.GetXMLAttachmentByIndexAsString", objectInstance.Guid,
                    string.Format("End reading XML attachment [{0}] for '{1}' [elapsed time: {2}]", index, objectInstance.Name, em.ToString()));
            }
        }

        /// <summary>
        /// Retrieves the binary xml attachment and saves it to a file.
        /// </summary>
        /// <param name="arrAttachInfo">Instance of MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] containing the attachment</param>
        /// <param name="index">Index of the attachment in the attachments array</param>
        /// <param name="objectInstance">Instance of derived class of ObjectInstance to be used for debugging and support</param>
        /// <param name="fileName">Full path and filename of the file to write</param>
        /// <returns>Whether the operation was successful:  True = successful, False = unsuccessful</returns>
        internal static bool GetBinaryAttachmentByIndex(MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] arrAttachInfo, int index, ObjectInstance objectInstance, string fileName)
        {
            // Filled from fileName inside the try, so a malformed path is caught and logged.
            string directoryName = string.Empty;
            MSTRXMLDataManipulation.EventMarker em = new MSTRXMLDataManipulation.EventMarker();
            em.StartNow();
            // The start entry pairs with the end entry logged in the finally block on every exit.
            Logger.WriteLogEntry("Execution", "Profile", 
                "BelraBex.Kernel.GetBinaryAttachmentByIndex", objectInstance.Guid,
                string.Format("Start reading binary attachment [{0}] for '{1}'", index, objectInstance.Name));
            try 
            {
                // Parsed before the type check, so an invalid fileName fails even for an entry of
                // the wrong type.
                directoryName = Path.GetDirectoryName(fileName);
                // Only MWSBinaryXML entries are accepted. An index outside the array throws and is
                // caught by the outer handler.
                if (arrAttachInfo[index].AttachType == MozartAddIn.EVRELORWebServices.EnumMWSAttachmentType.MWSBinaryXML)
                {
                    // A null or empty payload writes nothing, is logged as Information, and still
                    // yields true.
                    if (arrAttachInfo[index].BinaryData != null && arrAttachInfo[index].BinaryData.Length != 0)
                    {
                        // The target directory is created if needed; a failure is logged to
                        // Display and returns false.
                        if (!Directory.Exists(directoryName))
                        {
                            try
                            {
                                Directory.CreateDirectory(directoryName);
                            }
                            catch (Exception objEx)
                            {
                                Logger.WriteLogEntry("Display", "Error", 
                                    "BelraBex.Kernel.GetBinaryAttachmentByIndex", objectInstance.Guid,
                                    string.Format("Failed to create directory '{0}': {1}", directoryName, objEx.Message));
                                return false;
                            }
                        }

                        // Write the messages to a file
                        Utils.DeleteFile(fileName);
                        // Kept outside the try so the finally block can close it after a failed
                        // Write.
                        FileStream fs = null;
                        try
                        {
                            fs = File.Create(fileName);
                            // Writes the whole payload in one call.
                            fs.Write(arrAttachInfo[index].BinaryData, 0, arrAttachInfo[index].BinaryData.Length);
                        }
                        catch (Exception ex)
                        {
                            Logger.WriteLogEntry("Display", "Error", 
                                "BelraBex.Kernel.GetBinaryAttachmentByIndex", objectInstance.Guid,
                                string.Format("Error writing binary file'{0}': {1}", fileName, ex.Message));
                            // The inner finally closes the stream, and the outer finally logs the
                            // end entry before false is returned.
                            return false;
                        }
                        finally
                        {
                            if (fs != null)
                            {
                                fs.Close();
                            }
                        }

                        // Cleared after a successful write, so a second call sees the
                        // attachment as empty.
                        arrAttachInfo[index].BinaryData = null;
                    }
                    else
                    {   
                        // Falls through to the final return true.
                        Logger.WriteLogEntry("Execution", "Information", 
                            "BelraBex.Kernel.GetBinaryAttachmentByIndex", objectInstance.Guid,
                            "The binary attachment is empty.");
                    }
                }
                else
                {
                    Logger.WriteLogEntry("Execution", "Error", 
                        "BelraBex.Kernel.GetBinaryAttachmentByIndex", objectInstance.Guid,
                        "Error retrieving binary data.  The attachment is the wrong type.");
                    // A wrong attachment type is the one case, besides I/O errors, that returns
                    // false without writing.
                    return false;
                }
            }
            catch (Exception objEx)
            {
                // Logs the failing index and array length for failures not handled by the inner
                // blocks.
                Logger.WriteLogEntry("Execution", "Error", 
                    "BelraBex.Kernel.GetBinaryAttachmentByIndex", objectInstance.Guid,
                    string.Format("Error retrieving binary attachment [index = {0}, number of attachments = {1}]: {2}", index, arrAttachInfo.Length, objEx.Message));
                return false;
            }
            finally
            {
                em.StopNow();
                Logger.WriteLogEntry("Execution", "Profile", 
                    "BelraBex.Kernel.GetBinaryAttachmentByIndex", objectInstance.Guid,
                    string.Format("End reading binary attachment [{0}] for '{1}' [elapsed time: {2}]", index, objectInstance.Name, em.ToString()));
            }

            // Reached after a completed write or an empty payload.
            return true;
        }

        /// <summary> 
        /// Gets a specified Flash SWF document from an array of attachments and saves it to a file on the users' system.
        /// </summary>
        /// <param name="arrAttachInfo">Instance of MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] containing the attachment</param>
        /// <param name="index">Index of the attachment in the attachments array</param>
        /// <param name="flashInformation">Instance of the FlashInformation structure containing information about the Flash environment</param>
        /// <param name="dashboardVersion">String indicating the version of the dashboard</param>
        /// <param name="objectInstance">Instance of derived class of ObjectInstance to be used for debugging and support</param>
        /// <returns>A string containing the Filename of the SWF attachment.</returns>
        internal static string GetSWFAttachmentByIndex(MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] arrAttachInfo, int index, FlashInformation flashInformation, string dashboardVersion, ObjectInstance objectInstance)
        {
            // Assigned in both the primary and the fallback creation branch before it is written
            // to.
            FileStream fs;
            string fileName = string.Empty;
            string filePath = string.Empty;

            // Together with the loop condition, this ends the search after the first SWF entry
            // with data, starting from index; entries before index are never examined.
            bool itemFound = false;
            for (int i = index; i < arrAttachInfo.Length && !itemFound; i++)
            {
                try 
                {
                    if (arrAttachInfo[i].AttachType == MozartAddIn.EVRELORWebServices.EnumMWSAttachmentType.MWSFlashSWF)
                    {
                        if (arrAttachInfo[i].BinaryData != null && arrAttachInfo[i].BinaryData.Length != 0)
                        {
                            // Set before any I/O, so the loop stops at this entry whether or not
                            // the write succeeds.
                            itemFound = true;

                            // Guarantee that the directory exists
                            if (!Directory.Exists(flashInformation.FlashControlPath))
                            {
                                // If the preferred folder cannot be created,
                                // ConfigOptions.FlashControlPath is tried instead and
                                // flashInformation.FlashControlPath is switched to it.
                                try
                                {
                                    Directory.CreateDirectory(flashInformation.FlashControlPath);
                                }
                                catch
                                {
                                    try
                                    {
                                        Directory.CreateDirectory(ConfigOptions.FlashControlPath);
                                        flashInformation.FlashControlPath = ConfigOptions.FlashControlPath;
                                    }
                                    catch (Exception objEx)
                                    {
                                        Logger.WriteLogEntry("Display", "Error", 
                                            "BelraBex.Kernel.GetSWFAttachmentByIndex", objectInstance.Guid,
                                            string.Format("Failed to create Flash control directory '{0}': {1}", ConfigOptions.FlashControlPath, objEx.Message));
                                        // Both folder creations failed, so no file is written and
                                        // the method returns an empty string.
                                        return string.Empty;
                                    }
                                }
                            }

                            // Write the messages to a file
                            fileName = arrAttachInfo[i].ImgDesc;
                            // The file name defaults to the entry's ImgDesc. A non-empty
                            // dashboardVersion replaces it: "abc" gives "DashboardViewer_abc.swf".
                            if (dashboardVersion != null && dashboardVersion.Length > 0)
                            {
                                fileName = "DashboardViewer_" + dashboardVersion + ".swf";
                            }

                            // CombineInFolder throws IOException when the name resolves outside
                            // the folder. The outer catch logs it and returns an empty string.
                            filePath = CombineInFolder(flashInformation.FlashControlPath, fileName);

                            try
                            {
                                // Any failure deleting or creating the file retries in
                                // ConfigOptions.FlashControlPath with the same name. If that
                                // Create also throws, the outer catch returns an empty string.
                                Utils.DeleteFile(filePath);
                                fs = File.Create(filePath);
                            }
                            catch
                            {
                                filePath = CombineInFolder(ConfigOptions.FlashControlPath, fileName);
                                fs = File.Create(filePath);
                                // Recorded after the fallback file is created, so flashInformation
                                // reflects the folder actually used.
                                flashInformation.FlashControlPath = ConfigOptions.FlashControlPath;
                            }

                            try
                            {
                                // Writes the whole SWF payload; a write error is logged and
                                // returns an empty string after the stream is closed.
                                fs.Write(arrAttachInfo[i].BinaryData, 0, arrAttachInfo[i].BinaryData.Length);
                            }
                            catch (Exception ex)
                            {
                                Logger.WriteLogEntry("Display", "Error", 
                                    "BelraBex.Kernel.GetSWFAttachmentByIndex", objectInstance.Guid,
                                    string.Format("Error writing SWF file '{0}': {1}", filePath, ex.Message));
                                return string.Empty;
                            }
                            finally
                            {
                                if (fs != null)
                                {
                                    fs.Close();
                                }
                            }

                            // Cleared only after the stream is closed, so the bytes stay available
                            // if the write failed.
                            arrAttachInfo[i].BinaryData = null;
                        }
                    }
                }
                catch (Exception objEx)
                {
                    // Logs the index at which the search failed and returns an empty string.
                    Logger.WriteLogEntry("Execution", "Error", 
                        "BelraBex.Kernel.GetSWFAttachmentByIndex", objectInstance.Guid,
                        "Error retrieving attachment [index = " + i.ToString() + ", number of attachments = " + arrAttachInfo.Length.ToString() + "]: " + objEx.Message); 
                    return string.Empty;
                }
            }

            // Returns the bare file name, not the full path; it is empty when no SWF entry with
            // data was found. The folder used is flashInformation's FlashControlPath, or
            // ConfigOptions.FlashControlPath after a fallback.
            return fileName;
        }

        /// <summary> Retrieves the Flash images and content swfs in a document.  The Flash
        /// document is in the attachment list, but not saved into documentInstance.
        /// </summary>
        internal static void GetFlashImages(MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] arrAttachInfo, RSDocumentInstance documentInstance, ArrayList imageIndexArray)
        {
            FileStream fs;
            XmlDocument xmlAssetInfo = new XmlDocument();
            XmlNode root = null;
            XmlNode node = null;
            string fileName;
            // Holds the attachment index for the current pass, taken either from imageIndexArray
            // or from the loop counter.
            int i = 0;

            try
            {
                // Malformed asset map XML throws here. The final catch then marks the document
                // with ERROR_DURING_EXECUTION and leaves the stored map unchanged.
                xmlAssetInfo.LoadXml(documentInstance.FlashInformation.FlashAssetMap);
                root = xmlAssetInfo.DocumentElement;

                // When the map has no image_path nodes, no images are written, but the map is
                // still reserialized from root below.
                XmlNodeList nodes = root.SelectNodes("./image_paths/image_path");
                if (nodes.Count > 0)
                {
                    // Guarante that the directory exists
                    if (!Directory.Exists(documentInstance.FlashInformation.FlashImagePath))
                    {
                        // If both folder creations fail, the error is only logged and processing
                        // continues. File.Create in the fallback branch then throws into the outer
                        // catch, which stops the remaining images.
                        try
                        {
                            Directory.CreateDirectory(documentInstance.FlashInformation.FlashImagePath);
                        }
                        catch
                        {
                            try
                            {
                                Directory.CreateDirectory(ConfigOptions.FlashImagePath);
                                documentInstance.FlashInformation.FlashImagePath = ConfigOptions.FlashImagePath;
                            }
                            catch (Exception objEx)
                            {
                                Logger.WriteLogEntry("Display", "Error", 
                                    "BelraBex.Kernel.GetFlashImages", documentInstance.Guid,
                                    string.Format("Failed to create Flash image directory '{0}': {1}", ConfigOptions.FlashImagePath, objEx.Message));
                            }
                        }
                    }

                    // The loop covers the whole attachment array, or just the count of
                    // imageIndexArray when one is supplied.
                    int loopFinalValue = arrAttachInfo.Length;
                    if (imageIndexArray != null)
                    {
                        loopFinalValue = imageIndexArray.Count;
                    }

                    for (int j = 0; j < loopFinalValue; j++)
                    {
                        if (imageIndexArray != null) 
                        {
                            // imageIndexArray holds boxed ints selecting entries: [3, 5] visits
                            // attachments 3 and 5 only. A non-int element throws
                            // InvalidCastException, and a bad index throws too; both reach the
                            // outer catch.
                            i = (int)imageIndexArray[j];
                        }
                        else 
                        {
                            i = j;
                        }

                        // Both normal and error images are saved; every other attachment type is
                        // skipped.
                        if (arrAttachInfo[i].AttachType == MozartAddIn.EVRELORWebServices.EnumMWSAttachmentType.MWSErrorImage ||
                            arrAttachInfo[i].AttachType == MozartAddIn.EVRELORWebServices.EnumMWSAttachmentType.MWSImage)
                        {
                            if (arrAttachInfo[i].BinaryData != null && arrAttachInfo[i].BinaryData.Length != 0)
                            {
                                // The file name is the text after the first ':' of ImgDesc, e.g.
                                // "img:logo.png" gives "logo.png". Without a colon, IndexOf
                                // returns -1 and the whole key is used.
                                string imageKey = arrAttachInfo[i].ImgDesc;
                                string imageName = imageKey.Substring(imageKey.IndexOf(":") + 1);
				                // The name is passed through AssetMapFileEncode before it is
				                // combined. A result outside the folder throws, and the outer
				                // catch abandons the remaining images.
				                string filePath = CombineInFolder(documentInstance.FlashInformation.FlashImagePath, Utils.AssetMapFileEncode(imageName));

                                // Write the messages to a file
                                try
                                {
                                    Utils.DeleteFile(filePath);
                                    // Any failure here switches to ConfigOptions.FlashImagePath
                                    // and updates the document's image path, so later images in
                                    // this call also go to that folder.
                                    fs = File.Create(filePath);
                                }
                                catch
                                {
                                    filePath = CombineInFolder(ConfigOptions.FlashImagePath, imageName);
                                    fs = File.Create(filePath);
                                    documentInstance.FlashInformation.FlashImagePath = ConfigOptions.FlashImagePath;
                                }

                                try
                                {
                                    // A write error is only logged. The loop continues, and the
                                    // asset map node below is still pointed at the file.
                                    fs.Write(arrAttachInfo[i].BinaryData, 0, arrAttachInfo[i].BinaryData.Length);
                                }
                                catch (Exception ex)
                                {
                                    Logger.WriteLogEntry("Display", "Error", 
                                        "BelraBex.Kernel.GetFlashImages", documentInstance.Guid,
                                        string.Format("Error writing Flash image file '{0}': {1}", filePath, ex.Message));
                                }
                                finally
                                {
                                    if (fs != null)
                                    {
                                        fs.Close();
                                    }
                                }

                                // Update image_paths asset-map node with local file loc
                                arrAttachInfo[i].BinaryData = null;
                                // Selects the image_path node whose key attribute equals the full
                                // ImgDesc, placed between double quotes in the XPath expression.
                                fileName = "./image_paths/image_path[@key=\"" + arrAttachInfo[i].ImgDesc + "\"]";
                                node = root.SelectSingleNode(fileName);
                                // An attachment with no matching node in the map is written to
                                // disk but leaves the map unchanged.
                                if (node != null)
                                {
                                    // The node text becomes the encoded local path of the file
                                    // just written.
                                    node.InnerText = Utils.AssetMapImagePathEncode(filePath);
                                }
                            }
                        }
                    }
                }

                // write out the XML
                documentInstance.FlashInformation.FlashAssetMap = root.OuterXml;
            }
            catch (Exception objEx)
            {
                // Files written before the failure remain on disk, while the stored asset map
                // keeps its previous value.
                Logger.WriteLogEntry("Execution", "Error", 
                    "BelraBex.Kernel.GetFlashImages", documentInstance.Guid,
                    "Error processing Flash image attachments: " + objEx.Message); 
                // The failure is reported through the document's status rather than thrown to the
                // caller.
                documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
            }
        }

        /// <summary> Retrieves the flash controls in a document, isolating them from the Flash images.  The
        /// Flash images are read from the attachment list.
        /// </summary>
        internal static void GetFlashControls(MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] arrAttachInfo, int startIndex, int endIndex, RSDocumentInstance documentInstance)
        {
            // Reused across passes and closed in each pass's finally block.
            FileStream fs = null;
            XmlDocument xmlAssetInfo = new XmlDocument();
            XmlNode root = null;
            XmlNode node = null;
            XmlNode fontNode = null;

            try
            {
                // Invalid map XML throws here; the final catch then sets ERROR_DURING_EXECUTION
                // and stores nothing.
                xmlAssetInfo.LoadXml(documentInstance.FlashInformation.FlashAssetMap);
                root = xmlAssetInfo.DocumentElement;

                string fileName;
                // The controls folder is ensured only when the map has viewer_swf_path nodes, but
                // the loop below runs either way.
                XmlNodeList nodes = root.SelectNodes("./viewer_swf_paths/viewer_swf_path");
                if (nodes.Count > 0)
                {
                    // Guarantee that the directory exists
                    if (!Directory.Exists(documentInstance.FlashInformation.FlashControlPath))
                    {
                        try
                        {
                            // If the preferred folder cannot be created,
                            // ConfigOptions.FlashControlPath is tried and, on success, becomes the
                            // document's control path.
                            Directory.CreateDirectory(documentInstance.FlashInformation.FlashControlPath);
                        }
                        catch
                        {
                            try
                            {
                                Directory.CreateDirectory(ConfigOptions.FlashControlPath);
                                documentInstance.FlashInformation.FlashControlPath = ConfigOptions.FlashControlPath;
                            }
                            catch (Exception objEx)
                            {
                                Logger.WriteLogEntry("Display", "Error", 
                                    "BelraBex.Kernel.GetFlashImages", documentInstance.Guid,
                                    string.Format("Failed to create Flash controls directory '{0}': {1}", ConfigOptions.FlashControlPath, objEx.Message));
                            }
                        }
                    }
                }

                // Visits indices from startIndex up to, but not including, endIndex: 2 and 5 visit
                // 2, 3 and 4. An endIndex past the array length throws into the outer catch.
                for (int i = startIndex; i < endIndex; i++)
                {
                    // Only SWF entries with a payload are written; other entries in the range are
                    // ignored.
                    if (arrAttachInfo[i].AttachType == MozartAddIn.EVRELORWebServices.EnumMWSAttachmentType.MWSFlashSWF &&
                        arrAttachInfo[i].BinaryData != null && arrAttachInfo[i].BinaryData.Length != 0)
                    {
                        string imageKey = arrAttachInfo[i].ImgDesc;
                        // Takes the text after the first ':' of the key as the file name, or the
                        // whole key when there is no colon.
                        string imageName = imageKey.Substring(imageKey.IndexOf(":") + 1);
						// An encoded name that resolves outside the folder throws IOException, and
						// the outer catch abandons the rest of the range.
						string filePath = CombineInFolder(documentInstance.FlashInformation.FlashControlPath, Utils.AssetMapFileEncode(imageName));

                        // Write the messages to a file
                        try
                        {
                            Utils.DeleteFile(filePath);
                            // On any failure, the fallback folder is recorded before its
                            // File.Create runs. A throw from that Create reaches the outer catch.
                            fs = File.Create(filePath);
                        }
                        catch
                        {
                            filePath = CombineInFolder(ConfigOptions.FlashControlPath, imageName);
                            documentInstance.FlashInformation.FlashControlPath = ConfigOptions.FlashControlPath;
                            fs = File.Create(filePath);
                        }

                        try
                        {
                            // A write failure is logged, and processing continues with the map
                            // update and the next index.
                            fs.Write(arrAttachInfo[i].BinaryData, 0, arrAttachInfo[i].BinaryData.Length);
                        }
                        catch (Exception ex)
                        {
                            Logger.WriteLogEntry("Display", "Error", 
                                "BelraBex.Kernel.GetFlashControls", documentInstance.Guid,
                                string.Format("Error writing Flash control file '{0}': {1}", filePath, ex.Message));
                        }
                        finally
                        {
                            if (fs != null)
                            {
                                fs.Close();
                            }
                        }

                        // Update viewer_swf_paths asset-map node with local file loc
                        arrAttachInfo[i].BinaryData = null;
                        // XPath matching the viewer_swf_path node whose key equals the entry's
                        // full ImgDesc.
                        fileName = "./viewer_swf_paths/viewer_swf_path[@key=\"" + arrAttachInfo[i].ImgDesc + "\"]";
                        node = root.SelectSingleNode(fileName);
                        if (node != null)
                        {
                            // Uses AssetMapPathEncode, while image nodes in GetFlashImages use
                            // AssetMapImagePathEncode.
                            node.InnerText = Utils.AssetMapPathEncode(filePath);
                        }

                        // Update font_swf_paths asset-map node with local file loc
                        fileName = "./font_swf_paths/font_swf_path[@key=\"" + arrAttachInfo[i].ImgDesc + "\"]";
                        // A font_swf_path node with the same key is pointed at the same file, so
                        // one attachment can update both lists.
                        fontNode = root.SelectSingleNode(fileName);
                        if (fontNode != null)
                        {
                            fontNode.InnerText = Utils.AssetMapPathEncode(filePath);
                        }
                    }
                }  // for i

                // write out the XML
                documentInstance.FlashInformation.FlashAssetMap = root.OuterXml;
            }
            catch (Exception objEx)
            {
                // Earlier files stay written, the stored map is left as it was, and the status
                // records the failure.
                Logger.WriteLogEntry("Execution", "Error", 
                    "BelraBex.Kernel.GetFlashControls", documentInstance.Guid,
                    "Error processing Flash control attachments: " + objEx.Message); 
                documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
            }
        }

        /// <summary> Retrieves the current query string attachment from an instance of ReportInstance.
        /// </summary>
        internal static string GetQueryStringAttachment(MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] arrAttachInfo, ObjectInstance objectInstance)
        {
            // The first MWSQueryString entry decides the result; later entries of that type are
            // never read.
            for (int i = 0; i < arrAttachInfo.Length; i++)
            {
                if (arrAttachInfo[i].AttachType == MozartAddIn.EVRELORWebServices.EnumMWSAttachmentType.MWSQueryString)
                {
                    StreamReader dataFile = null;
                    try 
                    {
                        // A null or empty payload returns an empty string, but the finally block
                        // still runs and clears the entry.
                        if (arrAttachInfo[i].BinaryData == null || arrAttachInfo[i].BinaryData.Length == 0) {
                            return string.Empty;
                        }
                        MemoryStream memoryStream = new MemoryStream(arrAttachInfo[i].BinaryData);
                        // Decodes with Encoding.Default unless the bytes begin with a byte order
                        // mark, which StreamReader detects.
                        dataFile = new StreamReader(memoryStream, Encoding.Default);
                        // The text is returned after the finally block closes the reader.
                        return dataFile.ReadToEnd();
                    }
                    catch (Exception objEx)
                    {
                        Logger.WriteLogEntry("Execution", "Error", 
                            "BelraBex.Kernel.GetQueryStringAttachment", objectInstance.Guid,
                            "Error retrieving attachment [index = " + i.ToString() + ", number of attachments = " + arrAttachInfo.Length.ToString() + "]: " + objEx.Message);
                        // On a read error, the error is logged and an empty string is returned.
                        return string.Empty;
                    }
                    finally
                    {
                        if (dataFile != null)
                        {
                            dataFile.Close();
                        }
                        // The payload is cleared on every exit from this entry, so a second call
                        // returns an empty string.
                        arrAttachInfo[i].BinaryData = null;
                    }
                }
            }
            // Reached when no query string entry exists.
            return string.Empty;
        }

        /// <summary> Combines a folder and a file name and makes sure that the result lies inside the folder.
        /// </summary>
        private static string CombineInFolder(string folder, string name)
        {
            // If name is rooted, Path.Combine returns name alone, and the containment check below
            // then decides whether it is allowed.
            string filePath = Path.Combine(folder, name);
            // An empty or null folder is treated as the current directory, and the base is
            // resolved to a full path.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            // The trailing separator stops the prefix test from matching a sibling: base "img"
            // must not accept the path "imgs\x.png".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            // GetFullPath resolves ".." segments, so folder "img" with name "..\a.png" ends up
            // outside the folder and is rejected. The comparison ignores case.
            if (!Path.GetFullPath(filePath).StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                // The calling methods catch this IOException in their outer handlers and abandon
                // the current operation.
                throw new IOException(string.Format("File name '{0}' is outside of folder '{1}'.", name, folder));
            }
            return filePath;
        }

        #endregion
    }
}
